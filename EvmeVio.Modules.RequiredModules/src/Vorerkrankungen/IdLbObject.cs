/*
 * Small holder classes pairing a display name with an integer id; each ToString returns the name,
 * so any control that lists these objects through ToString shows just the name. The fields are
 * internal, so only this assembly can fill them.
 */
using System;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen.Dataobjects;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen
{
	#region DataContainer
	internal class IdLbObject
	{
		internal string Name = string.Empty;
		/// <summary>
		/// -1 marks an id that has not been assigned.
		/// </summary>
		internal int ID = -1;

		#region Overrides of Object

		public override string ToString()
		{
			return Name;
		}

		#endregion
	}
	public class JointIdLbObject
	{
		internal string JointName = string.Empty;
		internal int JointID = -1;

		#region Overrides of Object

		public override string ToString()
		{
			return JointName;
		}

		#endregion
	}
	public class BoneIdLbObject
	{
		internal string BoneName = string.Empty;
		/// <summary>
		/// The bone, muscle and fracture holders keep their id in a field named JointID.
		/// </summary>
		internal int JointID = -1;

		#region Overrides of Object

		public override string ToString()
		{
			return BoneName;
		}

		#endregion
	}
	public class MuscleIdLbObject
	{
		internal string MuscleName = string.Empty;
		internal int JointID = -1;

		#region Overrides of Object

		public override string ToString()
		{
			return MuscleName;
		}

		#endregion
	}

	public class FractureIdLbObject
	{
		internal string FractureName = string.Empty;
		internal int JointID = -1;

		#region Overrides of Object

		public override string ToString()
		{
			return FractureName;
		}

		#endregion
	}

	public class OpIdLbObject
	{

	}
	#endregion
}
