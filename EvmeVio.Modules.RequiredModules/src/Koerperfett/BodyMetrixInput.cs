/*
 * Carries one client record for the external program; WriteFile writes each field as one key line,
 * and GENDER, FID, FLock and MS use the codes in BodyMetrix.Definitions.
 */
namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
	public struct BodyMetrixInput
	{
		public int MS;
		public string Name;
		public string PID;
		public string Gender;
		public double Weight;
		public double Height;
		public int Age;
		public int FID;
		public int FLock;

		public BodyMetrixInput(int ms, string name, string pid, string gender, double weight, double height, int age, int fid, int flock)
		{
			this.MS = ms;
			this.Name = name;
			this.PID = pid;
			this.Gender = gender;
			this.Weight = weight;
			this.Height = height;
			this.Age = age;
			this.FID = fid;
			this.FLock = flock;
		}
	}
}
