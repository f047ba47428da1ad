/*
 * Plugs database-backed license storage into the licensing component and refreshes the license
 * when the component initializes.
 */
using Autofac;
using EvmeVio.ApplicationFramework.Database;

namespace EvmeVio.Components.Licensing.NHibernate
{
    public class LicensingNHibernateComponent : LicensingComponent
    {
        private ILicenseStorage _storage;

        /// <summary>
        /// Builds the storage on first read from Context, then keeps returning that same cached
        /// instance.
        /// </summary>
        protected override ILicenseStorage LicenseStorage => _storage ?? CreateStorage();

        public LicensingNHibernateComponent()
        {
        }

        protected override void InitializeComponent()
        {
            base.UpdateLicense();
        }

        private ILicenseStorage CreateStorage()
        {
            return _storage ?? (_storage = new NHibernateLicenseStorage(Context));
        }
    }
}
