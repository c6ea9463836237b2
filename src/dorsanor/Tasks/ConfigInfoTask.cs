using IntelliLock.Bridges;
using System;

namespace dorsanor.Tasks
{
    // SKELETON
    internal class ConfigInfoTask
    {
        public ConfigInfoTask(Boat boat, double waterDensity, double kinematicViscosity, double correlationAllowance, double airDragCoefficient, double resistanceMargin, double propulsiveEfficiency) => throw new NotImplementedException();
        public PrinterWrapperBridge FillComparator(double speed) => throw new NotImplementedException();
    }
}
