using IntelliLock.Bridges;
using IntelliLock.Serialization;

namespace dorsanor
{
    public class Boat
    {
        public string units;
        public double lwl;
        public double bwl;
        public double draught;
        public double bc;
        public double beta;
        public double chine_length;
        public double ap;
        public double at;
        public double ax;
        public double ie;
        public double disp;
        public double lcg;
        public double vcg;
        public double lce;
        public double vce;
        public double thrust_angle;
        public double cross_area;
        public double vcp;
        public double wake_fraction;
        public double thrust_deduction;
        public double relative_rotative;
        public Rudder rudders;
        public Shaft shafts;
        public Strut struts;
        public Trimtab trim_tabs;
        public Propeller propeller;
        public Engine engine;
        public double drive_loss;

        public Boat()
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            units = FieldWrapperBridge.CountWrapper(474);
            lwl = 0.0;
            bwl = 0.0;
            draught = 0.0;
            bc = 0.0;
            beta = 0.0;
            chine_length = 0.0;
            ap = 0.0;
            at = 0.0;
            ax = 0.0;
            ie = 0.0;
            disp = 0.0;
            lcg = 0.0;
            vcg = 0.0;
            lce = 0.0;
            vce = 0.0;
            thrust_angle = 0.0;
            cross_area = 0.0;
            vcp = 0.0;
            wake_fraction = 1.0;
            thrust_deduction = 1.0;
            relative_rotative = 1.0;
            rudders = new Rudder();
            shafts = new Shaft();
            struts = new Strut();
            trim_tabs = new Trimtab();
            propeller = new Propeller();
            engine = new Engine();
            drive_loss = 1.0;
        }

        public Boat(string units, double lwl, double bwl, double draught, double bc, double beta, double chine_length, double ap, double at, double ax, double ie, double disp, double lcg, double vcg, double lce, double vce, double thrust_angle, double cross_area, double vcp, double wake_fraction, double thrust_deduction, double relative_rotative, Rudder rudders, Shaft shafts, Strut struts, Trimtab trim_tabs, Propeller propeller, Engine engine, double drive_loss)
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            this.units = units;
            this.lwl = lwl;
            this.bwl = bwl;
            this.draught = draught;
            this.bc = bc;
            this.beta = beta;
            this.chine_length = chine_length;
            this.ap = ap;
            this.at = at;
            this.ax = ax;
            this.ie = ie;
            this.disp = disp;
            this.lcg = lcg;
            this.vcg = vcg;
            this.lce = lce;
            this.vce = vce;
            this.thrust_angle = thrust_angle;
            this.cross_area = cross_area;
            this.vcp = vcp;
            this.wake_fraction = wake_fraction;
            this.thrust_deduction = thrust_deduction;
            this.relative_rotative = relative_rotative;
            this.rudders = rudders;
            this.shafts = shafts;
            this.struts = struts;
            this.trim_tabs = trim_tabs;
            this.propeller = propeller;
            this.engine = engine;
            this.drive_loss = drive_loss;
        }
    }

}
