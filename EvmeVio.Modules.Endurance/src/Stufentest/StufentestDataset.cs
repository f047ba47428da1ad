/*
 * Holds one step test's state as public fields. These are its template, the device and analysis
 * choice, the load schedule, which measurements to show, the PWCi settings, optional Aerolution
 * results and the recorded entries. AerolutionWorkoutData groups the fat-max, RQ1 and
 * training-band values, together with a result image.
 */
using System.Drawing;

using EvmeVio.Application;
using EvmeVio.Application.Interfaces.PWCi;
using EvmeVio.Application.Interfaces.Aerolution;

namespace EvmeVio.Modules.Endurance.Stufentest
{
    public class StufentestDataset
    {
        public PropertiesTemplate Template;


        /// <summary>
        /// For these fields, -1 means nothing has been chosen yet.
        /// </summary>
        public int DeviceType = -1;
        public int AnalysisType = -1;

        // Properties
        public double PowerAtStartup = 25;
        /// <summary>
        /// Stufendauer is a double here but an int in PropertiesTemplate, so copying it from a
        /// template needs no cast.
        /// </summary>
        public double PowerIncrement = 25;
        public double Stufendauer = 2;
        public int PWCType = -1;

        public int PowerUnit;
        public bool ShowPWC;
        public bool ShowLaktat;
        public bool ShowBlutdruck;
        public bool ShowBorg;
        public int BorgType = -1;
        public bool StartWithZero;
        public bool ShowSpiro;
        public bool ShowAsPulseTime;
        public DataSource MeasureDataSource;

        public bool PWCi;
        /// <summary>
        /// -1 is cast to the enum to mark an unset level, even if the enum defines no such member.
        /// </summary>
        public PWCiConfiguratorParameterSet.Trainlevels Trainlevel = (PWCiConfiguratorParameterSet.Trainlevels)(-1);
        public int PWCiTargetPulse = -1;

        public bool ShowEnergy;

        public AerolutionWorkoutData AerolutionWorkoutData = null;
        
        // entries
        public EntryData[] Entries = new EntryData[] { };

        public bool IsCollapsed;
    }

    public class AerolutionWorkoutData
    {
        public double LoadFatMax;
        public double HeartRateFatMax;
        public double FatMax; // g/Min.
        public double LoadRQ1;
        public double HeartRateRQ1;

        public bool TBRegSet;
        public double TBRegLoadMax;
        public double TBRegPulsMax;

        public double TB1LoadMax;
        public double TB1PulsMax;
        public double TB2LoadMax;
        public double TB2PulsMax;
        public double TB3LoadMax;
        public double TB3PulsMax;

        public Image ResultImage;

    }
}
