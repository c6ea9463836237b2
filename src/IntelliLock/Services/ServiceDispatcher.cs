using IntelliLock.Bridges;
using System;

namespace IntelliLock.Services
{
    // SKELETON
    internal class ServiceDispatcher
    {
        public ServiceDispatcher(dorsanor.Boat boat, double waterDensity, double kinematicViscosity, double correlationAllowance, double airDragCoefficient, double resistanceMargin, double propulsiveEfficiency, bool lower) => throw new NotImplementedException();
        public PrinterWrapperBridge StopComparator(double speed) => throw new NotImplementedException();
    }
}
