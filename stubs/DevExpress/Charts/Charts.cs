// Stand-in for DevExpress (XtraCharts): a chart control whose series take their points from a data source and are drawn
// as plain lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum ScaleType { Qualitative, Numerical, DateTime, Auto }
    public enum ViewType { Bar, Line, Point, Pie, Area, Spline, StackedBar }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values) { Argument = argument; Values = values; }
        public object Argument { get; }
        public double[] Values { get; }
    }

    public class ValueDataMemberCollection : List<string>
    {
        public void AddRange(string[] members) { base.AddRange(members); }
    }

    public class Series
    {
        public Series() { }
        public Series(string name, ViewType viewType) { Name = name; ViewType = viewType; }
        public string Name { get; set; } = "";
        public ViewType ViewType { get; set; } = ViewType.Line;
        public object DataSource { get; set; }
        public string ArgumentDataMember { get; set; } = "";
        public ValueDataMemberCollection ValueDataMembers { get; } = new ValueDataMemberCollection();
        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public List<SeriesPoint> Points { get; } = new List<SeriesPoint>();
        public bool Visible { get; set; } = true;
        public object View { get; set; }
        public Color Color { get; set; }

        /// <summary>The points: from the data source when it is set, else the ones added.</summary>
        internal List<SeriesPoint> GetPoints()
        {
            // A series with no DataSource of its own uses only its added points in this stub; in
            // DevExpress it takes the chart's DataSource, which this stub never reads.
            if (DataSource == null) return Points;
            var list = ListBindingHelper.GetList(DataSource) as IEnumerable;
            var pts = new List<SeriesPoint>();
            if (list == null) return pts;
            foreach (var item in list)
            {
                var props = TypeDescriptor.GetProperties(item);
                object arg = props.Find(ArgumentDataMember, true)?.GetValue(item);
                var vals = ValueDataMembers.Select(m => { var v = props.Find(m, true)?.GetValue(item); try { return v == null || v is DBNull ? 0d : Convert.ToDouble(v); } catch (FormatException) { return 0d; } }).ToArray();
                pts.Add(new SeriesPoint(arg, vals));
            }
            return pts;
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        public void AddRange(Series[] items) { foreach (var s in items) Add(s); }
        public Series this[string name] { get { return this.FirstOrDefault(s => s.Name == name); } }
    }

    public class ChartControl : Control, ISupportInitialize
    {
        static readonly Color[] palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.DarkOrange, Color.MediumPurple };
        public ChartControl() { DoubleBuffered = true; BackColor = Color.White; }
        public SeriesCollection Series { get; } = new SeriesCollection();
        public object DataSource { get; set; }
        public object Diagram { get; set; }
        public object Legend { get; set; }
        public List<object> Titles { get; } = new List<object>();
        public void BeginInit() { }
        public void EndInit() { }
        public void RefreshData() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Every series is drawn as a line of its first values, spaced evenly, whatever its
            // ViewType or argument scale, unlike DevExpress, which draws bars, pies and other
            // views and places points by their arguments.
            var series = Series.Where(s => s.Visible).Select(s => s.GetPoints()).ToList();
            var all = series.SelectMany(p => p).Where(p => p.Values.Length > 0).ToList();
            if (all.Count == 0) return;
            double max = Math.Max(1e-9, all.Max(p => p.Values[0])), min = Math.Min(0, all.Min(p => p.Values[0]));
            var area = new Rectangle(40, 10, Math.Max(1, Width - 50), Math.Max(1, Height - 30));
            e.Graphics.DrawRectangle(Pens.Gray, area);
            e.Graphics.DrawString(max.ToString("0.##"), Font, Brushes.Black, 0, area.Top);
            for (int i = 0; i < series.Count; i++)
            {
                var pts = series[i].Where(p => p.Values.Length > 0).ToList();
                if (pts.Count < 2) continue;
                var line = pts.Select((p, k) => new PointF(area.Left + area.Width * k / (float)(pts.Count - 1),
                    area.Bottom - (float)((p.Values[0] - min) / (max - min) * area.Height))).ToArray();
                using (var pen = new Pen(palette[i % palette.Length], 2)) e.Graphics.DrawLines(pen, line);
            }
        }
    }
}
