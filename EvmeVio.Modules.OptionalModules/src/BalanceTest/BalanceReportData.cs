/*
 * Stores four composite scores and eight side-difference percentages as public double fields, with
 * no logic; every field reads zero until a caller sets it.
 */
namespace EvmeVio.Modules.OptionalModules.BalanceTest {
    public class BalanceReportData {
        public double CompositeScoreObenLinks;
        public double CompositeScoreObenRechts;
        public double CompositeScoreUntenLinks;
        public double CompositeScoreUntenRechts;
        /// <summary>
        /// The percentage fields are stored as given: nothing here limits their range or derives
        /// them from the composite scores.
        /// </summary>
        public double SeitendifferenzPMPercent;
        public double SeitendifferenzANPercent;
        public double SeitendifferenzPLPercent;
        public double SeitendifferenzMEPercent;
        public double SeitendifferenzSLPercent;
        public double SeitendifferenzILPercent;
        public double SeitendifferenzALPercent;
        public double SeitendifferenzBLPercent;

    }
}
