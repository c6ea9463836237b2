// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's build of that assembly throws
// NotImplementedException as soon as a ChartArea or Series is added, and no package serves a working
// one. Only the members the program calls are here; the chart draws its series as lines with
// System.Drawing, on screen and into a PNG file.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartImageFormat { Png }

    public enum SeriesChartType { Line }

    public class Axis
    {
        public string Title = "";
    }

    public class ChartArea
    {
        public Axis AxisX = new Axis();
        public Axis AxisY = new Axis();
    }

    public class DataPoint
    {
        public double XValue;
        public double[] YValues;
    }

    public class DataPointCollection : List<DataPoint>
    {
        public void AddXY(double x, double y) => Add(new DataPoint { XValue = x, YValues = new[] { y } });
    }

    public class Series
    {
        public string Name;
        public SeriesChartType ChartType;
        public DataPointCollection Points = new DataPointCollection();
    }

    public class SeriesCollection : List<Series>
    {
        public Series Add(string name)
        {
            Series series = new Series { Name = name };
            Add(series);
            return series;
        }
    }

    public class Chart : Control
    {
        private static readonly Color[] Palette = { Color.RoyalBlue, Color.Firebrick, Color.ForestGreen, Color.DarkOrange, Color.Purple, Color.Teal, Color.Olive, Color.DeepPink };

        public SeriesCollection Series { get; } = new SeriesCollection();

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public void SaveImage(string fileName, ChartImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(Width, 100), Math.Max(Height, 100)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    Draw(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                bitmap.Save(fileName, ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            g.Clear(Color.White);
            Font font = Font;
            Rectangle plot = new Rectangle(bounds.Left + 70, bounds.Top + 25, bounds.Width - 200, bounds.Height - 70);
            if (plot.Width < 10 || plot.Height < 10)
                return;
            ChartArea area = ChartAreas.FirstOrDefault() ?? new ChartArea();

            List<DataPoint> points = Series.SelectMany(s => s.Points).ToList();
            double xMin = points.Count > 0 ? points.Min(p => p.XValue) : 0, xMax = points.Count > 0 ? points.Max(p => p.XValue) : 1;
            double yMin = points.Count > 0 ? Math.Min(0, points.Min(p => p.YValues[0])) : 0, yMax = points.Count > 0 ? points.Max(p => p.YValues[0]) : 1;
            if (xMax <= xMin) xMax = xMin + 1;
            if (yMax <= yMin) yMax = yMin + 1;
            Func<double, double, PointF> map = (x, y) => new PointF(
                plot.Left + (float)((x - xMin) / (xMax - xMin) * plot.Width),
                plot.Bottom - (float)((y - yMin) / (yMax - yMin) * plot.Height));

            for (int i = 0; i <= 5; i++)
            {
                float px = plot.Left + plot.Width * i / 5f, py = plot.Bottom - plot.Height * i / 5f;
                g.DrawLine(Pens.Gainsboro, px, plot.Top, px, plot.Bottom);
                g.DrawLine(Pens.Gainsboro, plot.Left, py, plot.Right, py);
                g.DrawString((xMin + (xMax - xMin) * i / 5).ToString("G4"), font, Brushes.Black, px - 10, plot.Bottom + 4);
                string yLabel = (yMin + (yMax - yMin) * i / 5).ToString("G4");
                g.DrawString(yLabel, font, Brushes.Black, plot.Left - 6 - g.MeasureString(yLabel, font).Width, py - 7);
            }
            g.DrawRectangle(Pens.Black, plot);
            g.DrawString(area.AxisX.Title, font, Brushes.Black, plot.Left + plot.Width / 2f - 20, plot.Bottom + 22);
            g.DrawString(area.AxisY.Title, font, Brushes.Black, bounds.Left + 4, bounds.Top + 4);

            for (int s = 0; s < Series.Count; s++)
            {
                using (Pen pen = new Pen(Palette[s % Palette.Length], 2))
                {
                    PointF[] line = Series[s].Points.Select(p => map(p.XValue, p.YValues[0])).ToArray();
                    if (line.Length > 1)
                        g.DrawLines(pen, line);
                    g.DrawLine(pen, plot.Right + 10, plot.Top + 10 + s * 18, plot.Right + 30, plot.Top + 10 + s * 18);
                }
                g.DrawString(Series[s].Name, font, Brushes.Black, plot.Right + 34, plot.Top + 3 + s * 18);
            }
        }
    }
}
