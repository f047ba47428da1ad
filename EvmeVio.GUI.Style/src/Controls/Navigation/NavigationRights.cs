using System;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Style.Controls.Navigation
{
    /// <summary>
    /// Decides whether a navigation entry is shown to a user: the user needs at least the entry's
    /// minimum right, and the current licence's product must be one of the entry's licence types.
    /// </summary>
    public static class NavigationRights
    {
        /// <summary>
        /// Licence type of entries shown with every product.
        /// </summary>
        public const string ALL_TYPES = "all";

        /// <summary>
        /// User states from the least to the most rights: guest, user (or the user of a closed
        /// licence), administrator.
        /// </summary>
        private static readonly string[][] Ranks = { new[] { "GU" }, new[] { "US", "SL" }, new[] { "AD" } };

        private static int Rank(string state)
        {
            for (int i = Ranks.Length - 1; i > 0; i--)
            {
                if (Ranks[i].Contains(state))
                {
                    return i;
                }
            }
            // Unknown states count as guest.
            return 0;
        }

        /// <summary>
        /// Whether the user's state reaches the given minimum right, e.g. an administrator ("AD")
        /// has "US", a guest ("GU") has not.
        /// </summary>
        public static bool HasMinRight(this User user, string minRight)
        {
            return Rank(user.State) >= Rank(minRight);
        }

        /// <summary>
        /// No user sees nothing. The licence types are a comma separated list of product
        /// identifiers, e.g. "reha,fw"; without an application instance the product is reha, as
        /// elsewhere in the style.
        /// </summary>
        public static bool HasRight(User user, string minRight, string licenseType)
        {
            if (user == null)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(minRight) && !user.HasMinRight(minRight))
            {
                return false;
            }
            if (string.IsNullOrEmpty(licenseType) || licenseType == ALL_TYPES)
            {
                return true;
            }
            string product;
            try
            {
                product = EvmeVioApplication.Instance == null || EvmeVioApplication.Instance.UserManager == null ? EvmeVioStyle.Reha : EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier;
            }
            catch (Exception)
            {
                product = EvmeVioStyle.Reha;
            }
            return licenseType.Split(',').Select(t => t.Trim()).Contains(product, StringComparer.OrdinalIgnoreCase);
        }
    }
}
