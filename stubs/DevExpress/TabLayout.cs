// Stand-in for DevExpress.XtraTab and DevExpress.XtraLayout: tab pages and a layout that places each item's control under its caption.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }


        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }
    }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { UseParentOptions, AlignWithChildren, AutoSize, CustomSize }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class BaseLayoutItem : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public bool AllowHotTrack { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public TextAlignModeItem TextAlignMode { get; set; }
        public Locations TextLocation { get; set; }
        public int TextToControlDistance { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }
    }

    /// <summary>Places each item's control at the item's location, under a caption label of the item's text height.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        private readonly List<Label> captions = new List<Label>();
        public LayoutControlGroup Root { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        /// <summary>
        /// Only the direct LayoutControlItem children of Root that have a control are placed, and
        /// the caption always goes above the control. TextLocation, TextVisible, TextAlignMode,
        /// nested groups and empty space items are ignored. DevExpress instead lays out the whole
        /// item tree and honours those options.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Root == null) return;
            int index = 0;
            foreach (BaseLayoutItem item in Root.Items)
            {
                var layoutItem = item as LayoutControlItem;
                if (layoutItem == null || layoutItem.Control == null) continue;
                if (captions.Count <= index)
                {
                    var label = new Label { AutoSize = false };
                    captions.Add(label);
                    Controls.Add(label);
                }
                Label caption = captions[index++];
                int textHeight = layoutItem.TextSize.Height;
                caption.Text = layoutItem.Text;
                caption.Bounds = new Rectangle(layoutItem.Location.X + 5, layoutItem.Location.Y + 5, layoutItem.Size.Width - 10, textHeight);
                layoutItem.Control.Bounds = new Rectangle(layoutItem.Location.X + 5,
                    layoutItem.Location.Y + 5 + textHeight + layoutItem.TextToControlDistance,
                    layoutItem.Size.Width - 10, layoutItem.Size.Height - textHeight - layoutItem.TextToControlDistance - 10);
            }
        }
    }
}
