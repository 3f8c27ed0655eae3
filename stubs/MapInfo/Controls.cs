// Stand-in for MapInfo.Windows.Controls and MapInfo.Mapping: controls that paint a list of fill patterns over a back colour.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MapInfo.Styles;

namespace MapInfo.Mapping
{
    /// <summary>The map of a MapControl: the patterns it shows and their colours.</summary>
    public class Map
    {
        public List<int> Patterns { get; } = new List<int>();
        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
        public event EventHandler Changed;

        public void Draw(Graphics g, Rectangle bounds)
        {
            FillPatterns.Paint(g, bounds, Patterns, BackColor, ForeColor);
        }

        public void Invalidate() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace MapInfo.Windows.Controls
{
    using MapInfo.Mapping;

    public class MapTools
    {
        public object LeftButtonTool { get; set; }
        public object MiddleButtonTool { get; set; }
        public object RightButtonTool { get; set; }
    }

    public class MapControl : Control
    {
        public MapControl()
        {
            DoubleBuffered = true;
            Map.Changed += (s, e) => Invalidate();
        }

        public Map Map { get; } = new Map();
        public MapTools Tools { get; } = new MapTools();
        public bool IgnoreLostFocusEvent { get; set; }

        /// <summary>
        /// Paints only the map's pattern list over its back colour. The real MapControl renders the
        /// map's layers and acts on the tools set in Tools, which this stub only stores.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Map.Draw(e.Graphics, ClientRectangle);
        }
    }

    /// <summary>A sample box of a fill style: its patterns over its back colour.</summary>
    public class StyleSample : Control
    {
        public StyleSample() { DoubleBuffered = true; }

        public List<int> Patterns { get; } = new List<int>();
        public bool IgnoreLostFocusEvent { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            FillPatterns.Paint(e.Graphics, ClientRectangle, Patterns, BackColor, ForeColor);
        }
    }

    /// <summary>Lists every fill pattern as a sample to pick.</summary>
    public class FillPatternListBox : UserControl
    {
        private readonly List<int> patterns = new List<int>();
        private readonly List<PictureBox> items = new List<PictureBox>();
        private int selectedIndex = -1;

        public ImageList Images { get; set; }
        public string Label { get; set; }
        public int Columns { get; set; } = 8;
        public int Rows { get; set; } = 1;
        public int ColumnSpacing { get; set; } = 4;
        public int RowSpacing { get; set; } = 4;
        public Size SampleSize { get; set; } = new Size(32, 32);
        public Color SelectedBorderColor { get; set; } = Color.Red;
        public event EventHandler SelectionChanged;

        /// <summary>Builds the samples, one per pattern, in rows of Columns.</summary>
        public void DisplayImages()
        {
            Controls.Clear();
            items.Clear();
            patterns.Clear();
            Images = new ImageList { ImageSize = SampleSize, ColorDepth = ColorDepth.Depth32Bit };
            for (int pattern = FillPatterns.First; pattern <= FillPatterns.Last; pattern++)
            {
                int index = patterns.Count;
                patterns.Add(pattern);
                Images.Images.Add(pattern.ToString(), FillPatterns.Sample(pattern));
                var box = new PictureBox
                {
                    Image = Images.Images[index],
                    Size = new Size(SampleSize.Width + 4, SampleSize.Height + 4),
                    Location = new Point(index % Columns * (SampleSize.Width + 4 + ColumnSpacing), index / Columns * (SampleSize.Height + 4 + RowSpacing)),
                    SizeMode = PictureBoxSizeMode.CenterImage,
                    Name = "pattern" + pattern
                };
                box.Click += (s, e) => SelectedIndex = index;
                items.Add(box);
                Controls.Add(box);
            }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex >= 0 && selectedIndex < items.Count) items[selectedIndex].BackColor = Color.Transparent;
                selectedIndex = value >= 0 && value < items.Count ? value : -1;
                if (selectedIndex >= 0) items[selectedIndex].BackColor = SelectedBorderColor;
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The selected pattern number; -1 when the number set is not in the list.</summary>
        public int SelectedPattern
        {
            get { return selectedIndex >= 0 ? patterns[selectedIndex] : -1; }
            set { SelectedIndex = patterns.IndexOf(value); }
        }

        public Control SelectedItem() { return selectedIndex >= 0 ? items[selectedIndex] : null; }
        public Image SelectedImage() { return selectedIndex >= 0 ? Images.Images[selectedIndex] : null; }
    }
}
