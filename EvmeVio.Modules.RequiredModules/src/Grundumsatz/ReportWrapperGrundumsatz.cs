/*
 * Adapts a stored Grundumsatz record for reporting. FromWrappedData copies the record's identity
 * fields and value onto this wrapper, and ToReportParameter then exposes that value without a
 * report scale.
 */
using System;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.RequiredModules.Blutdruck;
using EvmeVio.Application.Interfaces.TallaNex;

namespace EvmeVio.Modules.RequiredModules.Grundumsatz
{
	public class ReportWrapperGrundumsatz : ModuleData
	{
		public override Type WrappedType
		{
			get
			{
				return typeof( ModuleData );
			}
		}

		public override void FromWrappedData( AbstractModuleData data )
		{
			// The cast throws if data is not a ModuleData.
			ModuleData wrappedData = ( ModuleData )data;
			CheckId = wrappedData.CheckId;
			CustomerId = wrappedData.CustomerId;
			DBId = wrappedData.DBId;
			InternalId = wrappedData.InternalId;

			Grundumsatz = wrappedData.Grundumsatz;
		}

		public override IScale CreateReportScale()
		{
			return null;
		}

		public override IReportParameter ToReportParameter( string providerId, Customer customer, Check relatedCheck )
		{
			if( relatedCheck == null || relatedCheck.IsDeleted )
			{
				return null;
			}

			// -1 marks an unset value. It yields no parameter, the same as a missing or deleted
			// check.
			if( Grundumsatz == -1 )
			{
				return null;
			}

			// The scale value -1 matches the missing scale from CreateReportScale.
			return new ReportParameter( InternalId, relatedCheck.CheckDate, Grundumsatz.GetType(), Grundumsatz, -1 );
		}
	}
}
