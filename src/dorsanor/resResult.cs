using IntelliLock.Serialization;

namespace dorsanor
{
    /// <summary>Resistance and power of the hull at one speed, in lbf, ft, degrees and hp.</summary>
    public class resResult
    {
        public double hull_friction_res;
        public double bare_hull_res;
        public double rudders_fr_res;
        public double struts_fr_res;
        public double shafts_fr_res;
        public double trim_tabs_res;
        public double trim_tabs_lift;
        public double appendage_res;
        public double air_drag;
        public double margin_res;
        public double total_res;
        public double trim;
        public double lcp;
        public double cr_trim;
        public double lambda_ratio;
        public double wet_keel_length;
        public double draught_at_keel;
        public double effective_power;
        public double shaft_power;
        public string comments;

        public resResult(double hull_friction_res, double bare_hull_res, double rudders_fr_res, double struts_fr_res, double shafts_fr_res, double trim_tabs_res, double trim_tabs_lift, double appendage_res, double air_drag, double margin_res, double total_res, double trim, double lcp, double cr_trim, double lambda_ratio, double wet_keel_length, double draught_at_keel, double effective_power, double shaft_power, string comments)
        {
            PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            this.hull_friction_res = hull_friction_res;
            this.bare_hull_res = bare_hull_res;
            this.rudders_fr_res = rudders_fr_res;
            this.struts_fr_res = struts_fr_res;
            this.shafts_fr_res = shafts_fr_res;
            this.trim_tabs_res = trim_tabs_res;
            this.trim_tabs_lift = trim_tabs_lift;
            this.appendage_res = appendage_res;
            this.air_drag = air_drag;
            this.margin_res = margin_res;
            this.total_res = total_res;
            this.trim = trim;
            this.lcp = lcp;
            this.cr_trim = cr_trim;
            this.lambda_ratio = lambda_ratio;
            this.wet_keel_length = wet_keel_length;
            this.draught_at_keel = draught_at_keel;
            this.effective_power = effective_power;
            this.shaft_power = shaft_power;
            this.comments = comments;
        }

        // the row of a method that gives the bare hull resistance alone (in lbf, speed in ft/s): margin, air drag and powers added, appendages not computed
        internal static resResult Hull(double bare_hull_res, double hull_friction_res, double windageArea, double airDragCoefficient, double marginPercent, double velocity, double propulsiveEfficiency, double trim, double lambda_ratio, string comments)
        {
            double air = 0.5 * 0.0023769 * velocity * velocity * windageArea * airDragCoefficient; // air density at sea level in slugs per cubic ft
            double margin = bare_hull_res * marginPercent / 100;
            double total = bare_hull_res + margin + air;
            double effective = total * velocity / 550;
            return new resResult(hull_friction_res, bare_hull_res, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, air, margin, total, trim, double.NaN, double.NaN, lambda_ratio, double.NaN, double.NaN, effective, effective / (propulsiveEfficiency / 100), comments);
        }

        // the row of a method whose inputs are out of its range
        internal static resResult Failed(string comments)
        {
            return new resResult(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, comments);
        }
    }

}
