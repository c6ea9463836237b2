using IntelliLock.Bridges;

namespace dorsanor
{
    /// <summary>
    /// Factors from the boat's units to the units the calculations run in: ft, ft^2, lbf, slug/ft^3
    /// and ft^2/s (a kinematic viscosity converts as an area). SI lengths are in m, forces in kN.
    /// </summary>
    internal class UsCustomary
    {
        internal readonly double length = 1.0;
        internal readonly double area = 1.0;
        internal readonly double force = 1.0;
        internal readonly double density = 1.0;

        internal UsCustomary(string units)
        {
            if (units == FieldWrapperBridge.CountWrapper(474))
            {
                length = 3.28084;
                area = 10.7639;
                force = 224.809;
                density = 0.00194032;
            }
        }
    }
}
