/*
 * Stores a named period template with a master period type, begin date and XML payload in the
 * PeriodTemplates table. Save inserts or updates depending on whether the object already has a
 * database id. GetAvailablePeriodTemplates loads every template sorted by title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.CustomerRelationManagement
{
    [DataTable("PeriodTemplates")]
    public class PeriodTemplate : AbstractDataObject
    {
        [DataField("PeriodTemplateID", true, DataFieldTypes.VarChar,40)]
        public string PeriodTemplateID;

        [DataField("Title", false, DataFieldTypes.Text)]
        public string Title;

        [DataField("MasterPeriodType", true, DataFieldTypes.Integer)]
        public PeriodTypes MasterPeriodType;

        [DataField("BeginDate", true, DataFieldTypes.Date)]
        public DateTime BeginDate;

        [DataField("XmlData", false, DataFieldTypes.Text)]
        public string XmlData;

        [DataField("Trainingsziel", false, DataFieldTypes.VarChar, 32)]
        public string Trainingsziel;

        public void Save()
        {
            // Opens and disposes its own session for callers that hold none.
            using (var session = new DatabaseSession())
            {
                Save(session.SessionId);
            }
        }

        public void Save(int session)
        {
            // A positive DBId is taken as an already stored row and updated; otherwise a new row
            // is inserted.
            if (DBId > 0)
            {
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, this);
            }
            else
            {
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, this);
            }
        }

        public static List<PeriodTemplate> GetAvailablePeriodTemplates()
        {
            if (EvmeVioApplication.Instance != null)
            {
                // The filter stays empty, so null is passed and every template is selected.
                string serverSql = "";
                if (EvmeVioApplication.Instance != null)
                {
                    var templates =
                        EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(PeriodTemplate),
                                                                                  serverSql == string.Empty ? null : serverSql, "Title").Cast<PeriodTemplate>().
                            ToList();
                    // Re-sorted in memory with ordinal comparison, so uppercase sorts before
                    // lowercase: Zeta comes before alpha.
                    templates.Sort(CompareTemplates);
                    return templates;
                }
            }
            // Without an application instance, an empty list is returned instead of running a
            // query.
            return new List<PeriodTemplate>();
        }

        private static int CompareTemplates(PeriodTemplate t1, PeriodTemplate t2)
        {
            // Ordinal comparison; a null Title sorts before any text.
            return string.Compare(t1.Title, t2.Title, StringComparison.Ordinal);
        }
    }

    
}
