using IntelliLock.Bridges;
using IntelliLock.Serialization;

namespace dorsanor
{
    public class Trimtab
    {
        public string units;
        public int num;
        public double chord;
        public double span;
        public double deflection;

        public Trimtab()
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            units = FieldWrapperBridge.CountWrapper(474);
            num = 0;
            chord = 0.0;
            span = 0.0;
            deflection = 0.0;
        }

        public Trimtab(string units, int num, double chord, double span, double deflection)
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            this.units = units;
            this.num = num;
            this.chord = chord;
            this.span = span;
            this.deflection = deflection;
        }
    }

}
