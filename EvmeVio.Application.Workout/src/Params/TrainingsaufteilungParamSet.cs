using System;
using System.Collections.Generic;
using EvmeVio.GUI.Controls;
using System.Xml.Serialization;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Workout.Exercises;

namespace EvmeVio.Application.Workout.Params
{
	/// <summary>
	/// Keyed by WorkoutId plus SetId; a workout stores one row per exercise set.
	/// </summary>
	[DataTable( "TrainingsaufteilungParams" )]
	public class TrainingsaufteilungDB : AbstractDataObject 
	{
		#region Variables
		[ DataField( "WorkoutId", true, DataFieldTypes.VarChar,36)]
		[XmlIgnore()]
		public string WorkoutId;
		
		[ DataField( "SetId", true, DataFieldTypes.VarChar,36)]
		[XmlAttribute( "setId" ),]
		public string SetId;
		
		[ DataField( "DataValue", false, DataFieldTypes.Double)]
		[XmlAttribute( "value" ), ]
		public double Value = -1;
		#endregion
		public TrainingsaufteilungDB() 
		{}
		public TrainingsaufteilungDB( double value, string workoutId, string setId) 
		{
			Value = value;
			WorkoutId = workoutId;
			SetId = setId;
		}
	}
	public class TrainingsaufteilungParamSet
	{
		private readonly List<TrainingsaufteilungDB> _elements = new List<TrainingsaufteilungDB>();
		public TrainingsaufteilungParamSet() {}
		public TrainingsaufteilungParamSet(TrainingsaufteilungDB[] data) : this()
		{
			_elements = new List<TrainingsaufteilungDB>( data );
		}
		/// <summary>
		/// Returns the first match, or -1 when the set has no entry.
		/// </summary>
		public double GetValueForSet(string id)
		{
			foreach ( TrainingsaufteilungDB element in _elements )
			{
				if ( element.SetId == id ) 
				{
					return element.Value;
				}
			}
			return -1;
		}

		/// <summary>
		/// Updates every entry with this id, and appends a new one if none exists; the new entry
		/// gets its WorkoutId only on SaveToDb.
		/// </summary>
		public void SetValueForSet( string id, double v )
		{
			bool found = false;
			foreach ( TrainingsaufteilungDB element in _elements )
			{
				if ( element.SetId == id ) 
				{
					element.Value = v;
					found = true;
				}
			}
			if ( !found ) 
			{
				TrainingsaufteilungDB newEntry = new TrainingsaufteilungDB();
				newEntry.SetId = id;
				newEntry.Value = v;
				_elements.Add(newEntry);
			}
		}

		public TrainingsaufteilungDB[] ToTrainingsaufteilungDB()
		{
			if ( _elements == null ) 
			{
				return new TrainingsaufteilungDB[0];
			}
			else
			{
				return _elements.ToArray();
			}
		}
		public void SaveToDb( int session, string workoutId )
		{
			// Replaces all rows of the workout: existing rows are deleted before the current
			// elements are inserted, and each element is stamped with this workout id.
			EvmeVioApplication.Instance.Datalayer.DeleteDataObjects( session, typeof(TrainingsaufteilungDB), "WorkoutId='" + EscapeSql( workoutId ) + "'" );
			foreach ( TrainingsaufteilungDB element in _elements )
			{
				element.WorkoutId = workoutId;
				EvmeVioApplication.Instance.Datalayer.InsertDataObject( session, element );
			}
		}

		public static TrainingsaufteilungParamSet LoadFromDB( int session, string workoutId )
		{
			TrainingsaufteilungParamSet paramSet = new TrainingsaufteilungParamSet();
			paramSet._elements.Clear();
			foreach ( TrainingsaufteilungDB element in EvmeVioApplication.Instance.Datalayer.SelectDataObjects( session, typeof(TrainingsaufteilungDB), "WorkoutId='" + EscapeSql( workoutId ) + "'", null, false ) )
			{
				paramSet._elements.Add( element );
			}
			return paramSet;
		}

		internal void DeleteFromDb(int session, string workoutId)
		{
			EvmeVioApplication.Instance.Datalayer.DeleteDataObjects( session, typeof(TrainingsaufteilungDB), "WorkoutId='" + EscapeSql( workoutId ) + "'" );
		}

		/// <summary>
		/// Doubles single quotes so the id stays inside the quoted filter literal, e.g. "a'b"
		/// becomes "a''b"; null becomes an empty string.
		/// </summary>
		private static string EscapeSql( string value )
		{
			if ( value == null )
				return "";
			return value.Replace( "'", "''" );
		}
	}
}
