using IntelliLock.Bridges;
using IntelliLock.Serialization;

namespace dorsanor
{
    public class Shaft
    {
        public string units;
        public int num;
        public double diameter;
        public double length;

        public Shaft()
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            units = FieldWrapperBridge.CountWrapper(474);
            num = 0;
            diameter = 0.0;
            length = 0.0;
        }

        public Shaft(string units, int num, double diameter, double length)
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            this.units = units;
            this.num = num;
            this.diameter = diameter;
            this.length = length;
        }
    }

}
