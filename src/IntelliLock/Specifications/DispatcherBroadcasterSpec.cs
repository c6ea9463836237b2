using IntelliLock.Bridges;
using System;

namespace IntelliLock.Specifications
{
    // SKELETON
    internal class DispatcherBroadcasterSpec
    {
        public DispatcherBroadcasterSpec(dorsanor.Boat boat, double waterDensity, double kinematicViscosity, double airDragCoefficient, double resistanceMargin, double propulsiveEfficiency) => throw new NotImplementedException();
        public PrinterWrapperBridge FindWrapper(double speed) => throw new NotImplementedException();
    }
}
