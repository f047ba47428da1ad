/*
 * Keeps the latest customer, height and activity and writes them into device user parameters.
 * Updated marks whether the current values have already been sent.
 */
#region

using System;
using HMSDK;
using EvmeVio.Application.DataObjects;

#endregion

namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    internal class HMUserCheckParams
    {
        private int _currentHeight;
        private Customer _customer;
        private bool _updated;
        private PhysicalActivity _currentActivity = PhysicalActivity.Average;

        public bool Updated
        {
            get { return _updated; }
            set { _updated = value; }
        }

        public void SetParams(ref UserParameters p)
        {
            // Needs a customer from OnTallaNexUserSettingsChanged; before that _customer is null
            // and this throws.
            p.age = _customer.GetAge();
            // Gender 0 maps to Male, and every other value maps to Female.
            p.gender = _customer.Gender == 0 ? Gender.Male : Gender.Female;
            p.height = _currentHeight;
            p.pysicalActivity = _currentActivity;
        }

        public void OnTallaNexUserSettingsChanged(Customer customer, int activity, double height)
        {
            _updated = false;

            // A height of -1 is sent as 0.
            if (height == -1)
            {
                height = 0;
            }

            // Math.Round uses banker's rounding, so 180.4 gives 180, 174.5 gives 174 and 175.5
            // gives 176.
            _currentHeight = (int) Math.Round(height, 0);
            
            _customer = customer;

            // The values 0, 1 and 2 map to Low, Average and Intensive. Any other value keeps the
            // previous activity, which starts as Average.
            switch (activity)
            {
                case 0:
                    _currentActivity = PhysicalActivity.Low;
                    break;
                case 1:
                    _currentActivity = PhysicalActivity.Average;
                    break;
                case 2:
                    _currentActivity = PhysicalActivity.Intensive;
                    break;
            }
        }
    }
}
