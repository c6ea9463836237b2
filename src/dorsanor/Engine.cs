using IntelliLock.Bridges;
using IntelliLock.Serialization;

namespace dorsanor
{
    public class Engine
    {
        public string units;
        public int num_of_engines;
        public string name;
        public int maxRpm;
        public int minRpm;
        public double power;
        public double torque;

        public Engine()
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            units = FieldWrapperBridge.CountWrapper(474);
            num_of_engines = 1;
            name = "";
            maxRpm = 0;
            minRpm = 700;
            power = 0.0;
            torque = 0.0;
        }

        public Engine(string units, int num_of_engines, string name, int maxRpm, int minRpm, double power, double torque)
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            this.units = units;
            this.num_of_engines = num_of_engines;
            this.name = name;
            this.maxRpm = maxRpm;
            this.minRpm = minRpm;
            this.power = power;
            this.torque = torque;
        }
    }

}
