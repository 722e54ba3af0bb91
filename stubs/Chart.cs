// Stand-in for the chart control (System.Windows.Forms.DataVisualization.Charting), built only off
// Windows: Mono's copy throws in every member that FormMainPage uses, and only those members are
// here. It draws each series as a line in its chart area, scaled between the axes' Minimum and
// Maximum, over the X axis grid.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { Solid, Dash }

    public enum AxisEnabled { True, False }

    public enum SeriesChartType { Line }

    /// <summary>
    /// Unlike the library chart, this one never scales axes from the data. Points are placed only
    /// by each axis's Minimum and Maximum, which start at 0 here rather than at the library's
    /// automatic NaN. Legends, axis labels and the Y axis grid are not drawn.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            DoubleBuffered = true;
        }

        public ChartAreaCollection ChartAreas { get; }
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public Collection<Series> Series { get; } = new Collection<Series>();
        public Color BorderlineColor { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (ChartArea area in ChartAreas)
            {
                // Every area fills the whole control, whereas the library lays out several areas
                // separately.
                Rectangle box = new Rectangle(0, 0, Width - 1, Height - 1);
                using (Brush back = new SolidBrush(area.BackColor))
                    e.Graphics.FillRectangle(back, box);
                using (Pen border = new Pen(BorderlineColor))
                    e.Graphics.DrawRectangle(border, box);

                Grid grid = area.AxisX.MajorGrid;
                if (grid.Enabled && grid.Interval > 0)
                {
                    using (Pen pen = new Pen(Color.Gray) { DashStyle = grid.LineDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid })
                    {
                        for (double x = area.AxisX.Minimum; x <= area.AxisX.Maximum; x += grid.Interval)
                        {
                            float px = Scale(x, area.AxisX, box.Left, box.Right);
                            e.Graphics.DrawLine(pen, px, box.Top, px, box.Bottom);
                        }
                    }
                }

                e.Graphics.SetClip(box);
                foreach (Series series in Series)
                {
                    if (series.ChartArea != area.Name || series.Points.Count < 2)
                        continue;
                    PointF[] line = new PointF[series.Points.Count];
                    for (int i = 0; i < line.Length; i++)
                    {
                        line[i] = new PointF(Scale(series.Points[i].XValue, area.AxisX, box.Left, box.Right),
                            Scale(series.Points[i].YValues[0], area.AxisY, box.Bottom, box.Top));
                    }
                    using (Pen pen = new Pen(series.Color, series.BorderWidth))
                        e.Graphics.DrawLines(pen, line);
                }
                e.Graphics.ResetClip();
            }
        }

        private static float Scale(double value, Axis axis, float from, float to)
        {
            return (float)(from + (value - axis.Minimum) / (axis.Maximum - axis.Minimum) * (to - from));
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        public ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class ChartArea
    {
        internal Chart Chart;

        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Color BackColor { get; set; } = Color.White;
        public ChartDashStyle BorderDashStyle { get; set; }
        public string Name { get; set; }

        /// <summary>Redraws the chart with the axes' current Minimum and Maximum.</summary>
        public void RecalculateAxesScale()
        {
            Chart?.Invalidate();
        }
    }

    public class Axis
    {
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public AxisEnabled Enabled { get; set; }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class Legend
    {
        public StringAlignment Alignment { get; set; }
        public bool Enabled { get; set; } = true;
        public string Name { get; set; }
    }

    public class Series
    {
        public DataPointCollection Points { get; } = new DataPointCollection();
        public int BorderWidth { get; set; } = 1;
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public string Name { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
        }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }
}
