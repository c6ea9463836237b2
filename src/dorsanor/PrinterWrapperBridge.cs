using IntelliLock.Bridges;

namespace dorsanor
{
    /// <summary>
    /// One row of results, in the order of the grid's 14 columns. The calculations run in lbf, ft
    /// and hp; the row shows kN and kW when the boat's units are SI.
    /// </summary>
    public class PrinterWrapperBridge
    {
        public double objectDispatcher;        // speed [kn]
        public double _AnnotationDispatcher;   // Froude number on length
        public double m_HelperDispatcher;      // Froude number on volume
        public double _InvocationDispatcher;   // bare hull resistance
        public double m_AccountDispatcher;     // appendage resistance
        public double _ConfigDispatcher;       // air drag
        public double importerDispatcher;      // resistance margin
        public double poolDispatcher;          // total resistance
        public double testDispatcher;          // effective power
        public double configurationDispatcher; // shaft power
        public double _ResolverDispatcher;     // engine power, shaft power over the drive loss
        public double reponseDispatcher;       // Froude number on beam
        public double _RecordDispatcher;       // trim [deg]
        public string classDispatcher;         // comments

        public PrinterWrapperBridge(resResult result, string units, double speed, double lengthFroude, double volumeFroude, double beamFroude, double drive_loss)
        {
            double force = 1.0;
            double power = 1.0;

            if (units == FieldWrapperBridge.CountWrapper(474))
            {
                force = 0.004448; // kilonewtons per lbf
                power = 0.7457; // kilowatts per hp
            }

            objectDispatcher = speed;
            _AnnotationDispatcher = lengthFroude;
            m_HelperDispatcher = volumeFroude;
            _InvocationDispatcher = result.bare_hull_res * force;
            m_AccountDispatcher = result.appendage_res * force;
            _ConfigDispatcher = result.air_drag * force;
            importerDispatcher = result.margin_res * force;
            poolDispatcher = result.total_res * force;
            testDispatcher = result.effective_power * power;
            configurationDispatcher = result.shaft_power * power;
            _ResolverDispatcher = result.shaft_power / drive_loss * power;
            reponseDispatcher = beamFroude;
            _RecordDispatcher = result.trim;
            classDispatcher = result.comments;
        }
    }
}
