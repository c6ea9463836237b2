using IntelliLock.Bridges;

namespace dorsanor
{
    /// <summary>
    /// One row of results, in the order of the grid's 14 columns. The calculations run in lbf, ft
    /// and hp; the row shows kN and kW when the boat's units are SI.
    /// </summary>
    public class ResultRow
    {
        public double speed;           // [kn]
        public double length_froude;
        public double volume_froude;
        public double bare_hull_res;
        public double appendage_res;
        public double air_drag;
        public double margin_res;      // resistance margin
        public double total_res;
        public double effective_power;
        public double shaft_power;
        public double engine_power;    // shaft power over the drive loss
        public double beam_froude;
        public double trim;            // [deg]
        public string comments;

        public ResultRow(resResult result, string units, double speed, double lengthFroude, double volumeFroude, double beamFroude, double drive_loss)
        {
            double force = 1.0;
            double power = 1.0;

            if (units == FieldWrapperBridge.CountWrapper(474))
            {
                force = 0.004448; // kilonewtons per lbf
                power = 0.7457; // kilowatts per hp
            }

            this.speed = speed;
            length_froude = lengthFroude;
            volume_froude = volumeFroude;
            bare_hull_res = result.bare_hull_res * force;
            appendage_res = result.appendage_res * force;
            air_drag = result.air_drag * force;
            margin_res = result.margin_res * force;
            total_res = result.total_res * force;
            effective_power = result.effective_power * power;
            shaft_power = result.shaft_power * power;
            engine_power = result.shaft_power / drive_loss * power;
            beam_froude = beamFroude;
            trim = result.trim;
            comments = result.comments;
        }
    }
}
