// Stand-in for DevExpress.XtraEditors (forms, buttons, editors and repository items), built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Delete, Ellipsis, OK, Close }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ShowDropDown { Never, SingleClick, DoubleClick }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public int Index { get; internal set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        public new void Add(EditorButton button) { button.Index = Count; base.Add(button); }
        public new void AddRange(IEnumerable<EditorButton> buttons) { foreach (var b in buttons) Add(b); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value, int imageIndex) { Value = value; Description = value?.ToString(); ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() { return Description; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool ReadOnly { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public event ButtonPressedEventHandler ButtonClick;

        public void RaiseButtonClick(object sender, EditorButton button)
        {
            ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
        }

        /// <summary>
        /// These bodies are empty, so nothing is deferred between BeginUpdate and EndUpdate or
        /// between BeginInit and EndInit. In DevExpress these calls postpone repainting and the
        /// applying of changes until the closing call.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The text a grid cell shows for a value.</summary>
        public virtual string GetDisplayText(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        /// <summary>
        /// MaxLength is only stored. TextEdit copies ReadOnly and the font to its TextBox but never
        /// this value, so typing is not limited here, unlike DevExpress, which stops input at
        /// MaxLength.
        /// </summary>
        public int MaxLength { get; set; }
        public FormatInfo EditFormat { get; } = new FormatInfo();
        /// <summary>
        /// No editor reads the mask, so EditMask shapes no input here, whereas DevExpress editors
        /// enforce it.
        /// </summary>
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class MaskProperties
    {
        public string EditMask { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public string NullText { get; set; }
        public bool ShowMenu { get; set; } = true;
        public PictureSizeMode SizeMode { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItem
    {
        public List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();
        public ImageList SmallImages { get; set; }
        public ImageList LargeImages { get; set; }
        public int DropDownRows { get; set; }
        public bool PopupSizeable { get; set; }

        public ImageComboBoxItem FindItem(object value)
        {
            return Items.Find(i => Equals(i.Value, value));
        }

        public override string GetDisplayText(object value)
        {
            var item = FindItem(value);
            return item == null ? "" : item.Description;
        }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItem
    {
        public object DataSource { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public string NullText { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; set; } = new DevExpress.XtraGrid.Views.Grid.GridView();

        /// <summary>Rows of the lookup source as (value, display text) pairs.</summary>
        public List<KeyValuePair<object, string>> GetPairs()
        {
            var list = new List<KeyValuePair<object, string>>();
            var table = DataSource as System.Data.DataTable;
            // Only a DataTable source yields pairs; a DataView, BindingSource or list gives none,
            // so GetDisplayText falls back to NullText. DevExpress lookups read any bound list.
            if (table == null || ValueMember == null || DisplayMember == null) return list;
            foreach (System.Data.DataRow row in table.Rows)
                list.Add(new KeyValuePair<object, string>(row[ValueMember], row[DisplayMember].ToString()));
            return list;
        }

        public override string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return NullText ?? "";
            foreach (var pair in GetPairs())
                if (pair.Key != DBNull.Value && pair.Key.ToString() == value.ToString()) return pair.Value;
            return NullText ?? "";
        }
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Repository;

    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, BottomCenter }

    public class XtraForm : Form
    {
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    }
    public class XtraUserControl : UserControl { }

    public class SimpleButton : Button
    {
        public ImageLocation ImageLocation { get; set; }
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
    }

    public class SplitterControl : Splitter { }

    /// <summary>Base of the single-value editors: EditValue, EditValueChanged and Properties.</summary>
    public class BaseEdit : UserControl
    {
        private object editValue;
        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                OnEditValueChanged();
            }
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class TextEdit : BaseEdit
    {
        protected readonly TextBox box = new TextBox();

        public TextEdit()
        {
            box.Dock = DockStyle.Fill;
            Controls.Add(box);
            Height = 20;
            box.TextChanged += (s, e) => base.EditValue = box.Text;
        }

        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            // Setting box.Text first runs the TextChanged handler, which stores the text. For a
            // non-string value such as 5, EditValueChanged therefore fires twice, first with "5"
            // and then with 5, where DevExpress raises it once.
            set { box.Text = value?.ToString() ?? ""; base.EditValue = value; }
        }

        public override Color ForeColor
        {
            get { return box.ForeColor; }
            set { box.ForeColor = value; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            box.ReadOnly = Properties.ReadOnly;
            if (Properties.Appearance.Font != null) box.Font = Properties.Appearance.Font;
            base.OnLayout(e);
        }
    }

    public class SpinEdit : BaseEdit
    {
        private readonly NumericUpDown spin = new NumericUpDown();

        public SpinEdit()
        {
            spin.Dock = DockStyle.Fill;
            spin.Maximum = decimal.MaxValue;
            Controls.Add(spin);
            Height = 20;
            spin.ValueChanged += (s, e) => base.EditValue = spin.Value;
        }

        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();

        public override object EditValue
        {
            get { return base.EditValue; }
            // Properties.MinValue and MaxValue are never applied, and the NumericUpDown keeps its
            // minimum of 0. A negative value therefore throws ArgumentOutOfRangeException here,
            // while DevExpress, with both limits left at 0, accepts any value.
            set { base.EditValue = value; if (value != null) spin.Value = Convert.ToDecimal(value); }
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemTextEdit
    {
        public bool IsFloatValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            ThreeState = false;
            Properties.CaptionChanged += () => Text = Properties.Caption;
        }

        public RepositoryItemCheckEditProperties Properties { get; } = new RepositoryItemCheckEditProperties();
    }

    public class RepositoryItemCheckEditProperties : RepositoryItemCheckEdit
    {
        internal event Action CaptionChanged;
        public new string Caption
        {
            get { return base.Caption; }
            set { base.Caption = value; CaptionChanged?.Invoke(); }
        }
    }

    /// <summary>A colour box that opens the colour dialog on click.</summary>
    public class ColorEdit : BaseEdit
    {
        public ColorEdit()
        {
            Height = 20;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            MouseClick += (s, e) =>
            {
                if (ClientRectangle.Contains(e.Location))
                    using (var dialog = new ColorDialog { Color = Color })
                        if (dialog.ShowDialog(this) == DialogResult.OK) Color = dialog.Color;
            };
        }

        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();

        public Color Color
        {
            get { return EditValue is Color ? (Color)EditValue : Color.Empty; }
            set { EditValue = value; }
        }

        protected override void OnEditValueChanged()
        {
            BackColor = Color.IsEmpty ? SystemColors.Window : Color;
            base.OnEditValueChanged();
        }
    }

    public class ColorPickEdit : ColorEdit { }

    public class PictureEdit : PictureBox
    {
        public PictureEdit() { SizeMode = PictureBoxSizeMode.Zoom; }
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        public object StyleController { get; set; }
    }

    /// <summary>A drop-down list of ImageComboBoxItems with their SmallImages, and a delete button when Properties.Buttons has a second one.</summary>
    public class ImageComboBoxEdit : UserControl
    {
        private readonly ComboBox combo = new ComboBox();
        private readonly Button deleteButton = new Button();

        public ImageComboBoxEdit()
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.DrawMode = DrawMode.OwnerDrawFixed;
            combo.ItemHeight = 32;
            combo.Dock = DockStyle.Fill;
            combo.DrawItem += DrawItem;
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (!reloading) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            };
            deleteButton.Text = "X";
            deleteButton.Width = 24;
            deleteButton.Dock = DockStyle.Right;
            deleteButton.Visible = false;
            // Only Buttons[1] gets a control and raises ButtonClick, and that control is shown
            // only when the collection has more than one button. DevExpress shows and raises every
            // button in Properties.Buttons.
            deleteButton.Click += (s, e) => Properties.RaiseButtonClick(this, Properties.Buttons[1]);
            Controls.Add(combo);
            Controls.Add(deleteButton);
            Height = 40;
            Properties.Items.Changed += Reload;
        }

        public RepositoryItemImageComboBoxEdit Properties { get; } = new RepositoryItemImageComboBoxEdit();
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return combo.SelectedIndex; }
            set { combo.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return combo.SelectedItem; }
            set { combo.SelectedItem = value; }
        }

        private bool reloading;

        private void Reload()
        {
            reloading = true;
            object selected = combo.SelectedItem;
            combo.Items.Clear();
            foreach (var item in Properties.Items) combo.Items.Add(item);
            if (selected != null && combo.Items.Contains(selected)) combo.SelectedItem = selected;
            reloading = false;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            deleteButton.Visible = Properties.Buttons.Count > 1;
            base.OnLayout(e);
        }

        private void DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0) return;
            var item = (ImageComboBoxItem)combo.Items[e.Index];
            int x = e.Bounds.X + 2;
            var images = Properties.SmallImages;
            if (images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count)
            {
                e.Graphics.DrawImage(images.Images[item.ImageIndex], x, e.Bounds.Y);
                x += images.ImageSize.Width + 4;
            }
            TextRenderer.DrawText(e.Graphics, item.Description, e.Font, new Point(x, e.Bounds.Y + 8), e.ForeColor);
        }
    }

    public class ImageComboBoxItemCollection : List<ImageComboBoxItem>
    {
        internal event Action Changed;
        public new void Add(ImageComboBoxItem item) { base.Add(item); Changed?.Invoke(); }
        public new bool Remove(ImageComboBoxItem item) { bool r = base.Remove(item); Changed?.Invoke(); return r; }
        public void Remove(object item) { Remove(item as ImageComboBoxItem); }
        public new void Clear() { base.Clear(); Changed?.Invoke(); }
    }

    public class RepositoryItemImageComboBoxEdit : RepositoryItem
    {
        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public ImageList SmallImages { get; set; }
        public ImageList LargeImages { get; set; }
        public int DropDownRows { get; set; }
        public bool PopupSizeable { get; set; }
    }
}
