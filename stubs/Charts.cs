// Stand-in for DevExpress, which no package registry serves: a chart control that draws its first series
// as a pie with titles and a legend (no labels on the slices), painted with GDI+.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum PaletteScaleMode { Repeat, Extrapolate }
    public enum PointView { Argument, Values, ArgumentAndValues }

    public class PaletteEntry
    {
        internal readonly Color Color, Color2;
        public PaletteEntry(Color color, Color color2) { Color = color; Color2 = color2; }
    }

    public class Palette
    {
        internal readonly PaletteEntry[] Entries;
        /// <summary>
        /// The name and scale mode are dropped in this stub, while DevExpress's Palette keeps both;
        /// only the entries are used for colours.
        /// </summary>
        public Palette(string name, PaletteScaleMode scaleMode, PaletteEntry[] entries) { Entries = entries ?? new PaletteEntry[0]; }
    }

    public class PaletteRepository
    {
        private readonly Dictionary<string, Palette> _palettes = new Dictionary<string, Palette>();
        public void Add(string name, Palette palette) => _palettes[name] = palette;
        internal Palette Find(string name) => name != null && _palettes.TryGetValue(name, out Palette p) ? p : null;
    }

    public class SimpleDiagram
    {
        /// <summary>
        /// Stored only: this stub draws a single pie from the first series, whereas DevExpress lays
        /// out one pie per series in a grid sized by Dimension.
        /// </summary>
        public int Dimension { get; set; }
    }

    public class ChartTitle
    {
        public Font Font { get; set; } = new Font("Tahoma", 12F);
        public string Text { get; set; }
    }

    public class ChartTitleCollection : ObservableCollection<ChartTitle>
    {
        public void AddRange(ChartTitle[] titles) { foreach (ChartTitle t in titles) Add(t); }
    }

    public class PieSeriesView : ISupportInitialize
    {
        /// <summary>
        /// Neither exploding setting affects drawing in this stub, which paints every slice at the
        /// centre; DevExpress offsets exploded slices by ExplodedDistancePercentage.
        /// </summary>
        public bool RuntimeExploding { get; set; }
        public double ExplodedDistancePercentage { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PieSeriesLabel : ISupportInitialize
    {
        /// <summary>
        /// Labels are never drawn on slices in this stub, whatever Visible holds; DevExpress draws
        /// them when it is true.
        /// </summary>
        public bool Visible { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PercentOptions
    {
        public bool ValueAsPercent { get; set; } = true;
    }

    public class PiePointOptions
    {
        public PercentOptions PercentOptions { get; } = new PercentOptions();
        public PointView PointView { get; set; } = PointView.ArgumentAndValues;
    }

    public class SeriesPoint
    {
        internal readonly string Argument;
        internal readonly double Value;
        public SeriesPoint(string argument, double[] values) { Argument = argument; Value = values?.FirstOrDefault() ?? 0; }
        /// <summary>
        /// The id is ignored and only the first value is kept, whereas DevExpress's SeriesPoint
        /// keeps the id and every value.
        /// </summary>
        public SeriesPoint(string argument, object[] values, int id) : this(argument, values?.Select(v => Convert.ToDouble(v)).ToArray()) { }
    }

    public class SeriesPointCollection : ObservableCollection<SeriesPoint>
    {
        public void AddRange(SeriesPoint[] points) { foreach (SeriesPoint p in points) Add(p); }
    }

    public class Series : ISupportInitialize
    {
        internal ChartControl Owner;

        public Series() { Points.CollectionChanged += delegate { Owner?.Invalidate(); }; }

        public string Name { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public PieSeriesView View { get; set; } = new PieSeriesView();
        public PieSeriesLabel Label { get; set; } = new PieSeriesLabel();
        public PiePointOptions PointOptions { get; set; } = new PiePointOptions();
        public void BeginInit() { }
        public void EndInit() => Owner?.Invalidate();

        internal string PointText(SeriesPoint p, double total)
        {
            PiePointOptions o = PointOptions ?? new PiePointOptions();
            string value = o.PercentOptions.ValueAsPercent ? (total > 0 ? p.Value / total : 0).ToString("P0") : p.Value.ToString("G");
            return o.PointView == PointView.Argument ? p.Argument : o.PointView == PointView.Values ? value : p.Argument + ": " + value;
        }
    }

    /// <summary>
    /// Draws its titles, then the first series as a pie, its slices coloured from the palette named by
    /// PaletteName (a built-in one when the repository does not have it), and a legend.
    /// </summary>
    public class ChartControl : Control, ISupportInitialize
    {
        private static readonly Color[] BuiltIn = {
            Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162),
            Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70), Color.FromArgb(119, 44, 42), Color.FromArgb(77, 93, 28) };
        private string _paletteName;

        public ChartControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Series.CollectionChanged += delegate { foreach (Series s in Series) s.Owner = this; Invalidate(); };
            Titles.CollectionChanged += delegate { Invalidate(); };
        }

        public ObservableCollection<Series> Series { get; } = new ObservableCollection<Series>();
        public Series[] SeriesSerializable
        {
            get => Series.ToArray();
            set { Series.Clear(); foreach (Series s in value ?? new Series[0]) Series.Add(s); }
        }
        public Series SeriesTemplate { get; } = new Series();
        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
        public PaletteRepository PaletteRepository { get; } = new PaletteRepository();
        public string PaletteName { get => _paletteName; set { _paletteName = value; Invalidate(); } }
        /// <summary>
        /// Stored but never applied in this stub; DevExpress restyles the chart from the named
        /// appearance.
        /// </summary>
        public string AppearanceName { get; set; }
        public SimpleDiagram Diagram { get; set; } = new SimpleDiagram();
        public void BeginInit() { }
        public void EndInit() => Invalidate();

        private PaletteEntry ColorAt(int index)
        {
            Palette p = PaletteRepository.Find(_paletteName);
            if (p != null && p.Entries.Length > 0) return p.Entries[index % p.Entries.Length];
            Color c = BuiltIn[index % BuiltIn.Length];
            return new PaletteEntry(c, c);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = Rectangle.Inflate(ClientRectangle, -4, -4);
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            using (Brush text = new SolidBrush(ForeColor))
            {
                foreach (ChartTitle t in Titles.Where(t => !string.IsNullOrEmpty(t.Text)))
                {
                    int h = (int)Math.Ceiling(g.MeasureString(t.Text, t.Font, r.Width).Height);
                    g.DrawString(t.Text, t.Font, text, new RectangleF(r.X, r.Y, r.Width, h), center);
                    r = new Rectangle(r.X, r.Y + h + 2, r.Width, r.Height - h - 2);
                }
                if (Series.Count == 0 || r.Width < 10 || r.Height < 10) return;

                Series s = Series[0];
                SeriesPoint[] points = s.Points.ToArray();
                double total = points.Sum(p => Math.Max(0, p.Value));
                string[] texts = points.Select(p => s.PointText(p, total)).ToArray();
                int line = Font.Height + 2;
                int legend = texts.Length == 0 ? 0 : Math.Min(r.Width / 2, (int)texts.Max(t => g.MeasureString(t, Font).Width) + line + 6);
                Rectangle area = new Rectangle(r.X, r.Y, r.Width - legend, r.Height);
                int d = Math.Max(4, Math.Min(area.Width, area.Height) - 4);
                Rectangle pie = new Rectangle(area.X + (area.Width - d) / 2, area.Y + (area.Height - d) / 2, d, d);

                if (total <= 0) g.DrawEllipse(SystemPens.ControlDark, pie);
                float angle = -90;
                for (int i = 0; i < points.Length && total > 0; i++)
                {
                    float sweep = (float)(360 * Math.Max(0, points[i].Value) / total);
                    if (sweep <= 0) continue;
                    PaletteEntry c = ColorAt(i);
                    using (Brush b = new LinearGradientBrush(pie, c.Color, c.Color2, 45f)) g.FillPie(b, pie, angle, sweep);
                    g.DrawPie(Pens.White, pie, angle, sweep);
                    angle += sweep;
                }

                int y = r.Y + Math.Max(0, (r.Height - line * points.Length) / 2);
                for (int i = 0; i < points.Length; i++, y += line)
                {
                    using (Brush b = new SolidBrush(ColorAt(i).Color)) g.FillRectangle(b, area.Right + 4, y + 2, line - 4, line - 4);
                    g.DrawString(texts[i], Font, text, new RectangleF(area.Right + line + 4, y, legend - line - 4, line));
                }
            }
        }
    }
}
