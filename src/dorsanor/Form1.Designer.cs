namespace dorsanor
{
    // SKELETON
    public partial class Form1
    {
        private void CalcComparator()
        {
        }
    }
}
