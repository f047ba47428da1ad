/*
 * Turns a customer's workouts into entries for the customer history. WorkoutHistoryProvider loads
 * the workouts of a customer and hands each one the subset of supplied PDF records whose CustomId
 * equals the workout's Id. It wraps each workout in a WorkoutHistoryItem, which keeps at most one
 * attached document and exposes the workout's block start, creator and Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Workout;
using EvmeVio.Localization;

namespace EvmeVio.Application.Workout
{
    public class WorkoutHistoryItem : AbstractCustomerHistoryItem
    {
        private readonly Workout _workout;
        /// <summary>
        /// With null documents the item has no documents. Otherwise only the first record whose
        /// PrintType equals the string form of PrintType.Workout is copied; the break stops the
        /// scan, so any further matches are dropped.
        /// </summary>
        public WorkoutHistoryItem(Workout workout, PDFDatabaseObject[] documents)
        {
            _workout = workout;
            if (documents == null)
            {
                Documents=new HistoryItemDocument[0];
                return;
            }
            List<HistoryItemDocument> items=new List<HistoryItemDocument>();
            foreach (var pdfDatabaseObject in documents)
            {
                if (pdfDatabaseObject.PrintType == PrintType.Workout.ToString())
                {
                    items.Add(new HistoryItemDocument()
                    {
                        DocumentId = pdfDatabaseObject.InternalId,
                        DocumentParentId = pdfDatabaseObject.CustomId,
                        DocumentTitle = pdfDatabaseObject.DocumentTitle,
                        LastChange = pdfDatabaseObject.LastChange,
                        DocumentType = PrintType.Workout.ToString()
                    });
                    break;
                }
            }
            Documents=items.ToArray();
        }
        #region Overrides of AbstractCustomerHistoryItem

        public override string TypeId
        {
            get { return "Workout"; }
        }

        public override DateTime Created
        {
            // The date shown for the entry is the start of the workout's block.
            get { return _workout.Block.Start; }
        }

        public override string CreatedBy
        {
            get { return _workout.CreatedBy; }
        }

        public override string Text
        {
            get { return Common.Workout; }
        }

        public override string Id
        {
            get { return _workout.Id; }
        }

        #endregion
    }

    public class WorkoutHistoryProvider : ICustomerHistoryDataProvider
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WorkoutHistoryProvider));
        #region Implementation of ICustomerHistoryDataProvider

        public ICustomerHistoryItem[] GetItemsForCustomer(int session, string id, PDFDatabaseObject[] documents)
        {
            // Resolves the customer by its string id within the same session, then delegates to
            // the overload below.
            return GetItemsForCustomer(session, Customer.GetCustomerById(session, id), documents);
        }

        public ICustomerHistoryItem[] GetItemsForCustomer(int session, Customer customer, PDFDatabaseObject[] documents)
        {
            List<ICustomerHistoryItem> items = new List<ICustomerHistoryItem>();
            try
            {
                // Workouts are fetched by the customer's internal id, not by the id string the
                // first overload receives.
                var workouts = Workout.GetWorkoutsForCustomer(session, customer.Internal.InternalId);
                for (int i = 0; i < workouts.Length; i++)
                {
                    // The null-conditional passes null when no documents were supplied, which the
                    // item turns into an empty array. ToArray runs immediately, so the loop
                    // variable captured by the lambda still holds the current index.
                    WorkoutHistoryItem item = new WorkoutHistoryItem(workouts[i],
                                                                     documents?.Where(d => d.CustomId == workouts[i].Id)
                                                                              .ToArray());
                    if (item != null) items.Add(item);
                }
            }
            catch (Exception e)
            {
                // Any failure, including a null customer or a failing query, is logged, and the
                // items built up to that point are returned instead of an exception.
                Logger.Error(e);
            }
            return items.ToArray();
        }
        #endregion
    }
}
