using IntelliLock.Bridges;
using System;

namespace IntelliLock.Services
{
    // SKELETON
    internal class ParamService
    {
        public ParamService(dorsanor.Boat boat, double waterDensity, double kinematicViscosity, double airDragCoefficient, double resistanceMargin, double propulsiveEfficiency, double filterValue) => throw new NotImplementedException();
        public PrinterWrapperBridge EnableComparator(double speed) => throw new NotImplementedException();
    }
}
