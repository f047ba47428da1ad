/*
 * Holds the customer data passed to the Stress Pilot program, set once in the constructor and
 * read-only afterwards through private setters.
 */
using System;

namespace EvmeVio.Application.Interfaces.TallaNex.Stresspilot
{
    public class StressPilotCustomer
    {
        /// <summary>
        /// These numbers are written as-is into the user file, Female as 1 and Male as 0, so
        /// changing them changes what the external program receives.
        /// </summary>
        public enum GenderType
        {
            Female = 1,
            Male = 0
        }

        public StressPilotCustomer(String givenName, String name, DateTime birthday, GenderType gender)
        {
            GivenName = givenName;
            Name = name;
            Birthday = birthday;
            Gender = gender;
        }

        public GenderType Gender { get; private set; }
        public String Name { get; private set; }
        public String GivenName { get; private set; }
        public DateTime Birthday { get; private set; }
    }
}
