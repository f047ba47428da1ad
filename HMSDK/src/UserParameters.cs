/*
 * Holds the per-user settings for a device, using the enums Users, Gender, PhysicalActivity and
 * Unit.
 */
namespace HMSDK
{
    public class UserParameters
    {
        public Users user;
        public Gender gender;
        public PhysicalActivity pysicalActivity;
        public int age;
        public int height;
        public Unit units;
        public bool displayBodyFat;
        public bool displayBodyWater;
        public bool displayMuscleMass;
    }
}
