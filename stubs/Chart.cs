// Stand-in for the chart control of System.Windows.Forms.DataVisualization, compiled only into the
// Mono build: Mono's own Chart throws NotImplementedException from BeginInit, so no sensor control
// could be created. It holds just the members that the designers and the sensor controls call, and
// paints each series as a line in its colour, scaled to its area's axis range, inside a frame.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Only Line is defined here, while the library's enumeration has many chart types;
    /// Series.ChartType is stored but never read, so every series is painted as a line.
    /// </summary>
    public enum SeriesChartType
    {
        Line
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            DoubleBuffered = true;
            ChartAreas = new ChartElements<ChartArea>(this);
            Legends = new ChartElements<Legend>(this);
            Series = new ChartElements<Series>(this);
        }

        public ChartElements<ChartArea> ChartAreas { get; private set; }
        public ChartElements<Legend> Legends { get; private set; }
        public ChartElements<Series> Series { get; private set; }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        // The plot lies 70 px from the left and 20 px from the top, 425 × 275 px in a 625 × 335
        // chart: the frame that the controls' zoom and pan maths assume.
        private Rectangle PlotArea
        {
            get { return new Rectangle(70, 20, Math.Max(1, Width - 200), Math.Max(1, Height - 60)); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle plot = PlotArea;
            Graphics g = e.Graphics;
            g.FillRectangle(Brushes.White, plot);
            g.DrawRectangle(Pens.Black, plot);
            if (ChartAreas.Count == 0) return;

            Axis x = ChartAreas[0].AxisX, y = ChartAreas[0].AxisY;
            g.DrawString(y.Maximum.ToString(), Font, Brushes.Black, 2, plot.Top - 6);
            g.DrawString(y.Minimum.ToString(), Font, Brushes.Black, 2, plot.Bottom - 6);
            g.DrawString(x.Minimum.ToString(), Font, Brushes.Black, plot.Left, plot.Bottom + 4);
            g.DrawString(x.Maximum.ToString(), Font, Brushes.Black, plot.Right - 20, plot.Bottom + 4);

            Region clip = g.Clip;
            g.SetClip(plot);
            foreach (Series series in Series)
            {
                ChartArea area = ChartAreas.Find(series.ChartArea) ?? ChartAreas[0];
                double spanX = area.AxisX.Maximum - area.AxisX.Minimum;
                double spanY = area.AxisY.Maximum - area.AxisY.Minimum;
                if (spanX <= 0 || spanY <= 0 || series.Points.Count < 2) continue;

                var line = new PointF[series.Points.Count];
                for (int i = 0; i < line.Length; i++)
                {
                    DataPoint p = series.Points[i];
                    line[i] = new PointF(
                        (float)(plot.Left + (p.XValue - area.AxisX.Minimum) * plot.Width / spanX),
                        (float)(plot.Bottom - (p.YValue - area.AxisY.Minimum) * plot.Height / spanY));
                }
                using (var pen = new Pen(series.Color))
                {
                    g.DrawLines(pen, line);
                }
            }
            g.Clip = clip;

            int row = 0;
            foreach (Series series in Series)
            {
                using (var brush = new SolidBrush(series.Color))
                {
                    g.DrawString(series.Name, Font, brush, plot.Right + 10, plot.Top + 15 * row++);
                }
            }
        }
    }

    public abstract class ChartElement
    {
        internal Chart Owner;

        public string Name { get; set; }

        protected void Changed()
        {
            if (Owner != null) Owner.Invalidate();
        }
    }

    public class ChartElements<T> : IEnumerable<T> where T : ChartElement
    {
        private readonly Chart owner;
        private readonly List<T> items = new List<T>();

        internal ChartElements(Chart owner)
        {
            this.owner = owner;
        }

        public int Count { get { return items.Count; } }

        public T this[int index] { get { return items[index]; } }

        public void Add(T item)
        {
            item.Owner = owner;
            items.Add(item);
            owner.Invalidate();
        }

        internal T Find(string name)
        {
            return items.Find(item => item.Name == name);
        }

        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ChartArea : ChartElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }

        internal void AxisChanged() { Changed(); }
    }

    public class Axis
    {
        private readonly ChartArea area;
        /// <summary>
        /// Both limits start at 0 and nothing rescales them, so a series in an area whose range is
        /// never set is not drawn, because OnPaint skips a zero span. The library's axes start at
        /// NaN and fit themselves to the data.
        /// </summary>
        private double minimum, maximum;

        internal Axis(ChartArea area)
        {
            this.area = area;
        }

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; area.AxisChanged(); }
        }

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; area.AxisChanged(); }
        }
    }

    public class Legend : ChartElement
    {
    }

    public class Series : ChartElement
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public DataPointCollection Points { get; private set; }

        internal void PointsChanged() { Changed(); }
    }

    public class DataPoint
    {
        /// <summary>
        /// The library's DataPoint keeps its Y values in a YValues array; this stub has a single
        /// YValue instead, and AddXY is the only way points get in.
        /// </summary>
        public double XValue { get; set; }
        public double YValue { get; set; }
    }

    public class DataPointCollection
    {
        private readonly Series series;
        private readonly List<DataPoint> points = new List<DataPoint>();

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        public int Count { get { return points.Count; } }

        public DataPoint this[int index] { get { return points[index]; } }

        public void Clear()
        {
            points.Clear();
            series.PointsChanged();
        }

        public void AddXY(double xValue, double yValue)
        {
            points.Add(new DataPoint { XValue = xValue, YValue = yValue });
            series.PointsChanged();
        }
    }
}
