/*
 * Base for the component that hands out the current License, with subclasses choosing where the
 * license bytes are stored. Every read goes through LoadLocalLicense: it serves the cached license
 * while that is unexpired, and otherwise decrypts the stored bytes, running an update first if
 * storage is empty. RunUpdate takes its paths, serial, key and server address from the application
 * settings, downloads through LicenseHelper and saves the result to LicenseStorage.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using log4net;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Components;
using EvmeVio.License.API;

namespace EvmeVio.Components.Licensing
{
    public abstract class LicensingComponent : AbstractComponent, ILicenseComponent
    {
        /// <summary>
        /// Static, so every instance shares one cached license; it is assigned only after a license
        /// passes the expiry check.
        /// </summary>
        private static License _currentLicense = null;
        private DateTime _lastUpdateFromApi = DateTime.MinValue;

        protected abstract ILicenseStorage LicenseStorage { get; }

        
        public License GetLicense()
        {
            var license = LoadLocalLicense();
            if (license != null)
            {
                return license;
            }

            RunUpdate();
            return LoadLocalLicense();
        }

        public void UpdateLicense()
        {
            RunUpdate();
        }

        /// <summary>
        /// RunUpdate refreshes storage, but LoadLocalLicense is called without forceUpdate, so a
        /// cached license that is still valid is returned instead of the freshly stored bytes.
        /// </summary>
        public License GetLicense(bool forceUpdate)
        {
            if (forceUpdate)
            {
                RunUpdate();
            }
            return LoadLocalLicense();
        }

        public byte[] GetLogo()
        {
            // Looks for Userlogo.bmp in the expanded datapath setting, and returns null when the
            // file is not there.
            var localLogoFile = Path.Combine(Environment.ExpandEnvironmentVariables(Context.Settings["application", "datapath"]), "Userlogo.bmp");
            if (File.Exists(localLogoFile))
            {
                return LoadLogoFromLocalFile(localLogoFile);
            }
            return null;
        }

        /// <summary>
        /// Re-encodes any image Image.FromFile can open as PNG bytes.
        /// </summary>
        private static byte[] LoadLogoFromLocalFile(string filename)
        {
            using (var img = Image.FromFile(filename))
            {
                using (var ms = new MemoryStream())
                {
                    img.Save(ms, ImageFormat.Png);
                    ms.Position = 0;
                    return ms.ToArray();
                }
            }
        }

        protected override string GetDisplayName()
        {
            return "Licensing";
        }

        protected override void InitializeComponent()
        {
            LoadLocalLicense(false);
        }

        protected override void RegisterDisposables(IApplicationDisposer disposer)
        {
        }
        
        private void RunUpdate()
    {
        var datapath = Context.Settings["application", "datapath"];
        var serial = Context.Settings["application", "serial"];
        var key = Context.Settings["application", "licensekey"];
        // The licence server address comes from the setting application.licenseserverurl where
        // one is given.
        var licenseServerUrl = Context.Settings["application", "licenseserverurl"];
        if (!string.IsNullOrEmpty(licenseServerUrl))
            ApiConfiguration.BaseUrl = licenseServerUrl;

        UpdateLocalLicense(datapath, serial, key);
        _lastUpdateFromApi = DateTime.Now;
    }

        private License LoadLocalLicense(bool forceUpdate = false)
        {
            // A cached license stays in use through the whole of its ValidTill day: with ValidTill
            // on the 10th, every call on the 10th returns it, and the first call on the 11th
            // reloads from storage.
            var cached = _currentLicense;
            if (!forceUpdate && cached != null)
            {
                if (cached.ValidTill.Date >= DateTime.Now.Date)
                {
                    return cached;
                }
            }

            var data = LicenseStorage.GetLicense();
            // Empty storage triggers one download attempt; if storage is still empty afterwards,
            // the call fails with InvalidLicenseException rather than retrying.
            if (data == null)
            {
                RunUpdate();
                data = LicenseStorage.GetLicense();
                if (data == null)
                {
                    Logger.Warn("no license found");
                    throw new InvalidLicenseException("license data not found");
                }
            }

            var license = LicenseHelper.CreateLicenseFromBytes(data);
            // An expired stored license is rejected and not cached, so any previously cached
            // license stays as it was.
            if (license.ValidTill.Date < DateTime.Now.Date)
            {
                var msg = $"license valid until {license.ValidTill.ToShortDateString()}";
                Logger.Warn(msg);
                throw new InvalidLicenseException(msg);
            }

            _currentLicense = license;
            return _currentLicense;
        }
        
        private void UpdateLocalLicense(string dataPath, string serial, string key)
        {
            var license = _currentLicense;
            // Without a cached license, the licensekey setting is used as the id. With one, the
            // contractor id and serial hash from that license are used instead, so later updates
            // follow the license's own data.
            using (var l = license == null ? LicenseHelper.DownloadLicense(dataPath, key, serial) : LicenseHelper.DownloadLicense(dataPath, license))
            {
                // A null stream from the helper leaves storage untouched; otherwise storage
                // receives the full downloaded bytes.
                if (l == null)
                {
                    LogManager.GetLogger("License").Warn("Cannot load license from Server");
                    return;
                }
                using (var ms = new MemoryStream())
                {
                    l.CopyTo(ms);
                    ms.Position = 0;
                    LicenseStorage.SaveLicense(ms.ToArray());
                }
                LogManager.GetLogger("License").Info("License has been updated");
            }
        }
    }
}
