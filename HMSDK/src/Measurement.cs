/*
 * A common base holds the session, user and timestamp parts of a reading. Each subclass adds the
 * values of one kind of measurement.
 */
using System;

namespace HMSDK
{
    public class Measurement
    {
        public int sessionId;
        public int month;
        public int day;
        public int year;
        public int minute;
        public int transmittedDataSet;
        public int user;
        public int hourOfDay;

        public DateTime DateTime
        {
            get
            {
                // Seconds are always zero. On a new instance, year, month and day are all 0; each
                // must be at least 1, so the getter throws ArgumentOutOfRangeException.
                return new DateTime(this.year, this.month, this.day, this.hourOfDay, this.minute, 0);
            }
        }
    }

    public class BloodPressure : Measurement
    {
        public int systolic;
        public int diastolic;
        public int pulse;
    }

    public class BloodGlucose : Measurement
    {
        public int glucose;
    }

    public class BodyfatBodywaterMusclemass : Measurement
    {
        public double bodyFat;
        public double bodyWater;
        public double muscleMass;
    }

    public class WeightImpedance : Measurement
    {
        public double weight;
        public double impedance;
    }
}
