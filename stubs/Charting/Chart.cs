namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control { public void SaveImage(string f, ChartImageFormat g) { } }
    public enum ChartImageFormat { Png }
}
