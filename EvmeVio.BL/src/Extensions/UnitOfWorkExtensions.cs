/*
 * Stores and reads per-unit-of-work state in the IUnitOfWork Context dictionary under fixed string
 * keys. ConfigureBusinessdata must run first: it copies the application context's current user,
 * and that user's MandatorId, into the dictionary. After that, MandatorId and CurrentUser return
 * those values. Each reader returns null or false when its key is missing.
 */
using EvmeVio.BL.Authorization;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Database;

namespace EvmeVio.BL.Extensions
{
    public static class UnitOfWorkExtensions
    {
        #region Fields

        private const string FilterByMandatorKey = "filter-by-mandator";
        private const string MandatorIdKey = "mandator-id";
        private const string CurrentUserKey = "current-user";

        #endregion

        public static void ConfigureBusinessdata(this IUnitOfWork unitOfWork, IApplicationContext context)
        {
            var mcUser = context.GetCurrentUser();
            if (mcUser == null)
            {
                throw new MCAuthorizationException(
                    "No valid user found. Please authorize application context first!");
            }

            // Removing any earlier value first lets a second call on the same unit of work replace
            // the stored mandator and user instead of adding to an existing key.
            if (unitOfWork.Context.ContainsKey(MandatorIdKey))
            {
                unitOfWork.Context.Remove(MandatorIdKey);
            }

            unitOfWork.Context.Add(MandatorIdKey, mcUser.MandatorId);
            if (unitOfWork.Context.ContainsKey(CurrentUserKey))
            {
                unitOfWork.Context.Remove(CurrentUserKey);
            }

            unitOfWork.Context.Add(CurrentUserKey, mcUser);
        }

        /// <summary>
        /// False when the key is absent; a stored value that is not a bool makes the cast throw.
        /// </summary>
        public static bool FilterByMandator(this IUnitOfWork unitOfWork)
        {
            return unitOfWork.Context.ContainsKey(FilterByMandatorKey) && (bool) unitOfWork.Context[FilterByMandatorKey];
        }

        public static string MandatorId(this IUnitOfWork unitOfWork)
        {
            return unitOfWork.Context.ContainsKey(MandatorIdKey) ? (string) unitOfWork.Context[MandatorIdKey] : null;
        }

        public static MCUser CurrentUser(this IUnitOfWork unitOfWork)
        {
            return unitOfWork.Context.ContainsKey(CurrentUserKey)
                ? (MCUser) unitOfWork.Context[CurrentUserKey]
                : null;
        }
    }
}
