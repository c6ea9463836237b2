/*
 * Holds a rudder description as five public fields with no behaviour of its own. The parameterless
 * constructor sets units from CountWrapper(474) and zeroes the rest, while the other constructor
 * stores its arguments without converting them.
 */
using IntelliLock.Bridges;
using IntelliLock.Serialization;
using IntelliLock.Common;

namespace dorsanor
{
    public class Rudder
    {
        public string units;
        public int num;
        public double chord;
        public double thickness;
        public double area;

        public Rudder()
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            units = FieldWrapperBridge.CountWrapper(474);
            num = 0;
            chord = 0.0;
            thickness = 0.0;
            area = 0.0;
        }

        public Rudder(string units, int num, double chord, double thickness, double area)
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            this.units = units;
            this.num = num;
            this.chord = chord;
            this.thickness = thickness;
            this.area = area;
        }
    }

}
