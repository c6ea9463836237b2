namespace dorsanor
{
    /// <summary>A strut carries the same foil data as a rudder: number, chord, thickness and area.</summary>
    public class Strut : Rudder
    {
        public Strut()
        {
        }

        public Strut(string units, int num, double chord, double thickness, double area)
            : base(units, num, chord, thickness, area)
        {
        }
    }

}
