// Stand-in for DevExpress.Utils, DevExpress.Data and friends: the appearance, format and menu types that SyroNix uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Locations { Default, Top, Bottom, Left, Right }
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        public string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType != FormatType.None && FormatString.Length > 0 && value is IFormattable)
                return ((IFormattable)value).ToString(FormatString, null);
            return value.ToString();
        }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public Image Image { get; set; }
        public bool BeginGroup { get; set; }
        public event EventHandler Click;

        internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        internal ContextMenuStrip Strip;

        /// <summary>
        /// Shows the items as a plain WinForms ContextMenuStrip that is built again on each call.
        /// The DevExpress popup shows nested submenus, but here the items of a DXSubMenuItem entry
        /// are never added, so only the top level appears.
        /// </summary>
        internal void Show(Control control, Point point)
        {
            HidePopup();
            Strip = new ContextMenuStrip();
            foreach (DXMenuItem item in Items)
            {
                if (item.BeginGroup && Strip.Items.Count > 0) Strip.Items.Add(new ToolStripSeparator());
                DXMenuItem current = item;
                var mi = new ToolStripMenuItem(item.Caption, item.Image, (s, e) => current.RaiseClick());
                mi.Enabled = item.Enabled;
                Strip.Items.Add(mi);
            }
            Strip.Show(control, point);
        }

        public void HidePopup()
        {
            if (Strip != null && Strip.Visible) Strip.Close();
        }
    }

    public interface IDXMenuManager
    {
        void ShowPopupMenu(DXPopupMenu menu, Control control, Point pos);
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.DataAccess.Sql
{
    public class SqlDataSource : Component
    {
        public SqlDataSource() { }
        public SqlDataSource(IContainer container) { container.Add(this); }
        public string Name { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
    }

    public class BarDockControl : Control { }

    public class BarManager : Component, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        public BarManager() { }
        public BarManager(IContainer container) { container.Add(this); }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public bool ShowFullMenusAfterDelay { get; set; }
        public bool ShowScreenTipsInToolbars { get; set; }
        public bool ShowShortcutInScreenTips { get; set; }

        public void ShowPopupMenu(DevExpress.Utils.Menu.DXPopupMenu menu, Control control, Point pos)
        {
            menu.Show(control, pos);
        }

        /// <summary>
        /// Both methods do nothing here. The real BarManager uses BeginInit and EndInit to hold
        /// back its layout until the designer code has finished setting it up.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
