/*
 * Represents one user's work shift from Begin to End, stored as a row of the WorkShift table, with
 * the UserId, DateBegin, DateEnd and IsDeleted columns indexed. Its category is resolved by Id
 * from the application's work shift category configuration. UpdateDb either opens its own
 * DatabaseSession or uses a session key from the caller, inserting the row when DBId is not
 * positive and updating it otherwise.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Database;
using Attributes = EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Calendar
{
    [Attributes.DataTable("WorkShift")]
    public class WorkShift : AbstractDataObject, ICloneable
    {
        #region PublicVariable

        [Attributes.DataField("WorkShiftId", false, DataFieldTypes.VarChar, 36)]
        public String WorkShiftId;

        [Attributes.DataFieldIndex("UserIdx", false)]
        [Attributes.DataField("UserId", false, DataFieldTypes.VarChar, 36)]
        public String UserId;

        [Attributes.DataFieldIndex("DateBegin", false)]
        [Attributes.DataField("DateBegin", false, DataFieldTypes.Date)]
        public DateTime Begin;

        [Attributes.DataFieldIndex("DateEnd", false)]
        [Attributes.DataField("DateEnd", false, DataFieldTypes.Date)]
        public DateTime End;

        [Attributes.DataField("Category", false, DataFieldTypes.VarChar, 36)]
        public String CategoryId;

        [Attributes.DataFieldIndex("DeletedIdx", false)]
        [Attributes.DataField("IsDeleted", false, DataFieldTypes.Boolean)]
        public Boolean IsDeleted;

        #endregion

        #region Constructor

        public WorkShift()
        {
            WorkShiftId = Guid.NewGuid().ToString();
            IsDeleted = false;
        }

        #endregion

        #region Property

        /// <summary>
        /// The getter never returns null: it falls back to WorkShiftCategory.Empty when there is no
        /// application instance, no CategoryId, or no configured category with that Id. Assigning
        /// null stores an empty Id.
        /// </summary>
        public WorkShiftCategory Category
        {
            get
            {
                if (EvmeVioApplication.Instance == null || String.IsNullOrEmpty(CategoryId))
                    return WorkShiftCategory.Empty;

                return EvmeVioApplication.Instance.CalendarManager.WorkShiftCategoryConfiguration.Categories.
                    FirstOrDefault(c => c.Id == CategoryId) ??
                    WorkShiftCategory.Empty;
            }
            set { CategoryId = value==null?String.Empty:value.Id; }
        }

        public TimeSpan Duration
        {
            // Negative when End lies before Begin.
            get { return End - Begin; }
        }
        #endregion

        #region Method

        internal void UpdateDb()
        {
            // The session is disposed once the single write has finished.
            using (var db = new DatabaseSession())
            {
                UpdateDb(db.SessionId);
            }
        }

        internal void UpdateDb(int sessionKey)
        {
            if (DBId > 0)
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(sessionKey, true, this);
            else
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(sessionKey, this);
        }

        /// <summary>
        /// True only when this shift lies wholly inside the range, with both bounds inclusive.
        /// </summary>
        public bool IsBetween(DateTime begin, DateTime end)
        {
            return begin <= Begin && end >= End;
        }

        /// <summary>
        /// For this shift 08:00–12:00, the shift 07:00–09:00 matches the first test and 11:00–13:00
        /// matches the second. The shift 12:00–14:00 matches neither, so shifts that only touch do
        /// not count as intersecting.
        /// </summary>
        public bool IntersectsWith(WorkShift workShift)
        {
            if (workShift.Begin <= Begin && workShift.End > Begin)
                return true;

            if (workShift.Begin < End && workShift.End >= End)
                return true;

            return false;
        }

        public object Clone()
        {
            // The copy gets a fresh WorkShiftId from the constructor, and only the fields listed
            // below are carried over.
            var ws = new WorkShift();
            ws.UserId = UserId;
            ws.Begin = Begin;
            ws.End = End;
            ws.CategoryId = CategoryId;
            ws.IsDeleted = IsDeleted;

            return ws;
        }

        #endregion
    }
}
