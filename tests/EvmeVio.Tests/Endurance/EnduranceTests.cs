/*
 * Runs the endurance jobs once through EnduranceJobs, an xUnit class fixture whose single
 * EnduranceResult every EnduranceTests test reads, so the modules are entered and saved only once
 * and each test only checks stored numbers. EnduranceRuleTests calls the calculators directly
 * instead: PWC interpolation and rating on small step tests that Steps builds, and the Karvonen
 * zones through reflection on a non-public static method.
 */
using System;
using System.IO;
using System.Reflection;
using EvmeVio.Modules.Endurance.Auswertung;
using EvmeVio.Modules.Endurance.Pulsgrenzen;
using EvmeVio.Modules.Endurance.Stufentest;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.Endurance
{
    /// <summary>Runs the endurance jobs once in the program's domain; each test reads its job's part.</summary>
    public sealed class EnduranceJobs : IDisposable
    {
        /// <summary>
        /// A new Guid in the name gives each fixture its own data folder, which Dispose removes
        /// again.
        /// </summary>
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-endurance-" + Guid.NewGuid().ToString("N"));
        public readonly EnduranceResult Result;

        public EnduranceJobs()
        {
            // The whole run happens in the fixture's constructor, so if it throws, every test of
            // EnduranceTests fails.
            Result = DesktopStart.CreateDomain<EnduranceRun>().EnterSaveShow(_dataFolder);
        }

        public void Dispose()
        {
            // Only IOException is swallowed, so a file still held open does not fail the run;
            // other exceptions still pass through.
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }
    }

    public class EnduranceTests : IClassFixture<EnduranceJobs>
    {
        private readonly EnduranceResult _result;

        public EnduranceTests(EnduranceJobs jobs)
        {
            _result = jobs.Result;
        }

        [Fact]
        public void StepTestIsSavedAndTheEvaluationRatesItsPwc()
        {
            Assert.Empty(_result.SchemaErrors);
            // EnduranceRun entered four steps, so all four must come back from storage.
            Assert.Equal(4, _result.StoredSteps);
            // PWC 130 lies between 100 W at 120/min and 150 W at 140/min: 125 W, at 80 kg 1.56 W/kg.
            Assert.Equal(130, _result.StoredPWCType);
            // 125 W / 80 kg is 1.5625, so this exact comparison holds only if the stored value is
            // already rounded to two places.
            Assert.Equal(1.56, _result.StoredPWCPerKilogramm);
            Assert.Equal(1, _result.StoredPWCScale);
            // Scale 1 trains at 160 - age (46) for a man.
            Assert.Contains("114", _result.StoredRecommendation);
        }

        [Fact]
        public void PulseLimitsAreSentTheZonesOfTheStepTest()
        {
            // 4 mmol/l is reached at 180 W and 152/min; GA1 is 70-80 % of 180 W: 126-144 W, 130-138/min.
            Assert.True(_result.ZonesSent);
            Assert.Equal(152, _result.IANSPuls);
            Assert.Equal(130, _result.GA1Lower);
            Assert.Equal(138, _result.GA1Upper);
            // The printed chart holds the same zones: GA1 up to 144 W.
            Assert.Equal(2100, _result.PrintedChartWidth);
            Assert.Equal(144, _result.PrintedGA1Load);
        }

        [Fact]
        public void AStepTestWithoutStepsIsChartedWithoutThresholds()
        {
            // EnduranceRun records -1 when drawing throws IndexOutOfRangeException, so 700 means
            // the chart was drawn at the requested width with no step.
            Assert.Equal(700, _result.NoStepsChartWidth);
        }

        [Fact]
        public void CooperTestIsRatedAndSaved()
        {
            Assert.Equal(2500, _result.StoredStrecke);
            Assert.Equal(2, _result.StoredCooperIndex);
            Assert.Equal(45.1, _result.StoredO2);
        }

        [Fact]
        public void HarvardStepTestIsRatedAndSaved()
        {
            // (70 + 120 + 90 - 200) / 10
            Assert.Equal(8, _result.StoredHarvardIndex);
            Assert.Equal(4, _result.StoredHarvardScale);
            // (50 + 85 + 60 - 200) / 10 is below 0: the top rating, not none.
            Assert.Equal(4, _result.FitHarvardScale);
        }

        [Fact]
        public void SpirometryIsComparedWithTheNormOfHeightAndAge()
        {
            Assert.Equal(4.5, _result.StoredVolume);
            // 5.2 * 1.80 m - 0.022 * 46 - 3.60 = 4.748 l; 4.5 l is 94.8 % of it.
            Assert.Equal(4.748, _result.StoredNorm, 3);
            Assert.Equal(4, _result.StoredLungScale);
        }

        [Fact]
        public void ClueMedicalBalanceIsSavedWithItsFraction()
        {
            Assert.Equal(2.5, _result.StoredBalance);
        }
    }

    public class EnduranceRuleTests
    {
        private static StufentestDataset Steps(params int[] pulses)
        {
            // Step i lasts to 2(i+1) minutes at 50(i+1) W; for example, Steps(100, 120, 140) gives
            // 50, 100 and 150 W at 2, 4 and 6 minutes.
            var set = new StufentestDataset { ShowPWC = true, PWCType = 130, Entries = new EntryData[pulses.Length] };
            for (int i = 0; i < pulses.Length; i++)
                set.Entries[i] = new EntryData { Number = i + 1, Time = 2 * (i + 1), Power = 50 * (i + 1), Puls = pulses[i] };
            return set;
        }

        [Fact]
        public void PwcIsInterpolatedAtTheFirstCrossingOfThePwcPulse()
        {
            // Pulse 130 is first passed between 100 W at 120/min and 150 W at 140/min: 100 + 50 *
            // 10/20 = 125 W, and 5 lies halfway between 4 and 6 minutes; the later drop to 125/min
            // must not move it.
            var info = PWCCalculator.CalcPWC(Steps(100, 120, 140, 125, 160));
            Assert.Equal(125, info.PWCPower);
            Assert.Equal(5, info.PWCxPos);

            // Never reached, or not shown: no PWC.
            Assert.Equal(-1, PWCCalculator.CalcPWC(Steps(100, 110, 120)).PWCPower);
            var hidden = Steps(100, 120, 140);
            hidden.ShowPWC = false;
            // With ShowPWC off, the PWC type itself comes back as -1.
            Assert.Equal(-1, PWCCalculator.CalcPWC(hidden).PWCType);
        }

        [Fact]
        public void PwcScaleDependsOnPulseBandAndGender()
        {
            // Value and pulse are the same in both calls; only the last argument differs, and the
            // scale changes from 2 to 3.
            Assert.Equal(2, PWCCalculator.CalcPWCScaleValue(2.5, 150, -1, 0));
            Assert.Equal(3, PWCCalculator.CalcPWCScaleValue(2.5, 150, -1, 1));
            // The lowest band has no scale 3.
            Assert.Equal(4, PWCCalculator.CalcPWCScaleValue(2.95, 100, -1, 0));
            // A zero value and zero pulse give no rating.
            Assert.Equal(-1, PWCCalculator.CalcPWCScaleValue(0, 0, -1, 0));
        }

        [Fact]
        public void KarvonenZonesLieBetweenRestingAndMaximalPulse()
        {
            var set = new PulsgrenzenSet { RuhePuls = 60 };
            var calc = typeof(KarvonenformelCalculator);
            var args = new object[] { set, 40 };
            // Invoke writes a ref parameter back into the argument array, so the result is read
            // from args[0] and not from the local set.
            calc.GetMethod("CalcKarvonenformel", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
            set = (PulsgrenzenSet)args[0];
            // Maximal pulse 208 - 0.7 * 40 = 180; GA1 is 50-60 %, GA4 85-100 % of the reserve.
            Assert.Equal(180, set.MaxPulse);
            // The reserve is 180 - 60 = 120: 50 % gives 60 + 60 = 120, 60 % gives 132, 85 % gives
            // 162 and 100 % gives 180.
            Assert.Equal(120, set.GA1LowerPuls1);
            Assert.Equal(132, set.GA1UpperPuls1);
            Assert.Equal(162, set.GA4LowerPuls1);
            Assert.Equal(180, set.GA4UpperPuls1);
        }
    }
}
