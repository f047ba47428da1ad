/*
 * Refreshes one instance's license file and logo from the license server. Run checks that
 * license.lic exists in the instance's data path and, unless forced, skips it when the file was
 * already written today. UpdateLicense authenticates with the license's id and serial, downloads a
 * replacement license, and downloads the logo when the local image is missing or its checksum
 * disagrees. The license is replaced via a .bak copy that is restored if the new file cannot be
 * parsed. API_403 and API_404 authentication failures are reported by email. Run catches and logs
 * every exception.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using EvmeVio.License.API;
using EvmeVio.License.API.API;
using EvmeVio.License.API.Authentication;
using EvmeVio.License.API.Exceptions;

namespace EvmeVio.Service.Api.LicenseService
{
    internal class LicenseUpdater
    {
        private readonly InstanceData _instance;
        private readonly ILogger _logger;

        public LicenseUpdater(InstanceData instance, ILogger logger)
        {
            _instance = instance;
            _logger = logger;
        }

        public void Run(bool isFirst = false)
        {
            if (_instance == null)
                return;
            try
            {
                string file = Path.Combine(_instance.DataPath, "license.lic");
                if (!File.Exists(file))
                {
                    return;
                }

                var lastUpdate = new FileInfo(file);
                // Example: a file last written at 08:00 today makes a 14:00 tick return, while the
                // first tick after midnight proceeds. The write time changes only when the license
                // is rewritten, so a failed update is retried on every tick.
                if (lastUpdate.LastWriteTime.Date == DateTime.Now.Date && !isFirst)
                {
                    return;
                }

                var lizenz = new LicenseFileParser(file);
                UpdateLicense(lizenz);
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        private void UpdateLicense(LicenseFileParser licFile)
        {
            // Logs the assembly version at the start of each update.
            _logger.Log("Begin update process: " + GetType().Assembly.GetName().Version?.ToString());

            Auth auth = null;

            try
            {
                // The catch below handles an ApiException or an ApiExceptionList and rethrows
                // anything else to Run.
                auth = Authentication.Authenticate(licFile.LicenseId, licFile.Serial, _instance.DataPath);
            }
            catch (Exception exc)
            {
                var exception = exc as ApiException;

                if (exception != null)
                {
                    // An ApiException without a response ends the update; one with a response is
                    // logged and, unless its code is API_403, processing continues with auth still
                    // null.
                    if (exception.Response != null)
                    {
                        _logger.Log("Api Exception:" + exception.Response.Code);
                    }
                    else
                    {
                        _logger.Log("Unexpected error while retrieving Authentication: " + exception);
                        return;
                    }

                    if (exception.Response != null)
                    {
                        // An API_403 response is mailed and ends the update; other codes fall
                        // through to the download with auth null.
                        if (exception.Response.Code != "API_404" && exception.Response.Code == "API_403")
                        {
                            SendFailEmail(licFile, exception.Response.ToJson());
                            _logger.Log("Error while authentication: " + exception.Response.ToJson());
                            return;
                        }
                    }
                }
                else
                {
                    var apiExceptions = exc as ApiExceptionList;

                    if (apiExceptions != null)
                    {
                        var list = apiExceptions;

                        var errors = new StringBuilder();
                        // Only API_403 and API_404 responses go into the mail text, each followed
                        // by a dashed separator; every error in the list is logged either way, and
                        // the download below still runs with auth null.
                        foreach (ApiException ex in list)
                        {
                            if (ex.Response != null)
                            {
                                if (ex.Response.Code == "API_404" || ex.Response.Code == "API_403")
                                {
                                    errors.Append(ex.Response.ToJson()).Append(" - - - - - - - - ");
                                }
                            }
                        }
                        _logger.Log("Error while authentication: " + string.Join(Environment.NewLine, list.Select(a => a.ToString())));

                        if (errors.Length > 0)
                        {
                            SendFailEmail(licFile, errors.ToString());
                        }

                    }
                    else
                    {
                        // Any other exception type goes up to Run, which logs it.
                        throw;
                    }
                }
            }

            _logger.Log("Retrieve new license file");
            // Returns the re-read new license, or null when the download, the check or the write
            // failed.
            var license = UpdateLicenseFile(auth, licFile);

            if(license == null)
            {
                _logger.Log("License is null. Logo check cancelled!");
                return;
            }

            // LogoName comes from the new license; a null name makes Path.Combine throw, which Run
            // logs.
            var imageFilename = Path.Combine(_instance.DataPath, license.LogoName);
            var ms = new MemoryStream();
            string checksum = string.Empty;
            if (File.Exists(imageFilename))
            {
                try
                {
                    using (var img = new Bitmap(imageFilename))
                    {
                        // The image is re-encoded as BMP before hashing, so the checksum covers
                        // the BMP form of the decoded image, not the file's bytes. An image that
                        // fails to load leaves the checksum empty.
                        img.Save(ms, ImageFormat.Bmp);
                        ms.Flush();
                        ms.Position = 0;
                        byte[] hash = new SHA256Managed().ComputeHash(ms);
                        // Each hash byte becomes two lowercase hex digits, so a 32-byte SHA-256
                        // gives a 64-character string.
                        checksum = string.Join("", hash.Select(i => i.ToString("X2"))).ToLower();
                    }
                }
                catch (Exception e)
                {
                    _logger.Error(e);
                }
            }
            
            // Downloads the logo when the file is missing, when the checksum listed in the new
            // license differs from the old one, or when the local hash differs from the new one.
            // Example: both licenses list X and the image hashes to X, so nothing is downloaded;
            // if it hashes to Y, the logo is fetched.
            if (!File.Exists(imageFilename) || license.LogoCheckSum != licFile.LogoCheckSum || checksum != license.LogoCheckSum.ToLower())
            {
                UpdateLogo(auth, imageFilename);
            }
        }

        /// <summary>
        /// Sends the error text as the subject and the current license's licensee details as the
        /// body; a failed send is only logged. The serial is shown as colon-separated hex: {12,
        /// 255} gives "0C:FF".
        /// </summary>
        private void SendFailEmail(LicenseFileParser licFile, string error)
        {
            try
            {
                new SmtpClient("mail.vendor.example")
                {
                    Credentials = new NetworkCredential("licservice@vendor.example", "<SMTP_PASSWORD>"),
                    EnableSsl = false
                }.Send(
                    "licservice@vendor.example",
                    "info@vendor.example",
                    "Error from license service: " + error,
                    "Serial: " + string.Join(":", licFile.Serial.Select(b => b.ToString("X2")).ToArray()) + Environment.NewLine +
                    "License Id: " + licFile.LicenseId + Environment.NewLine +
                    "Name: " + licFile.LicenseName + Environment.NewLine +
                    "Firma: " + licFile.LicenseCompany + Environment.NewLine +
                    "Valid from: " + licFile.ValidFrom + Environment.NewLine +
                    "Valid to: " + licFile.ValidTo
                );
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        /// <summary>
        /// A failed download or write is logged and ends the method before the success log.
        /// </summary>
        private void UpdateLogo(Auth auth, string imageFilename)
        {
            _logger.Log("loading logofile");
            try
            {
                var license = new LicenseApi(auth);

                byte[] file;
                try
                {
                    file = license.RetrieveImageFile();
                }
                catch (Exception e)
                {
                    _logger.Error(e);
                    throw;
                }

                if (File.Exists(imageFilename))
                {
                    // Clears read-only and other attributes so FileMode.Create can truncate and
                    // overwrite the file.
                    File.SetAttributes(imageFilename, FileAttributes.Normal);
                }

                using (var writer = new FileStream(imageFilename, FileMode.Create, FileAccess.Write))
                {
                    writer.Write(file, 0, file.Length);
                    writer.Flush();
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                return;
            }
            _logger.Log("logo file has been updated");
        }

        /// <summary>
        /// Returns a parser for the newly written file, or null; the outer catch logs every
        /// failure, so nothing is thrown. Steps: download, check it parses with the same LicenseId,
        /// reject an empty download, back up, overwrite, re-read. A failed re-read restores the
        /// backup.
        /// </summary>
        private LicenseFileParser UpdateLicenseFile(Auth auth, LicenseFileParser licFile)
        {
            try
            {
                var liclicense = new LicenseApi(auth);
                byte[] file;
                try
                {
                    file = liclicense.RetreieveLicenseFile();

                    // Parsing the bytes here shows the download decrypts and belongs to the same
                    // license before the file on disk is touched; a mismatch is logged by both
                    // catches.
                    var parser = new LicenseFileParser(file);
                    if (parser == null)
                        throw new Exception("License download failed, license unreadable.");
                    if (parser?.LicenseId != licFile?.LicenseId)
                        throw new Exception("Downloaded license didn't match current license.");
                }
                catch (Exception e)
                {
                    _logger.Error(e);
                    throw;
                }
                // An empty download leaves the existing file untouched.
                if (file.Length == 0)
                {
                    _logger.Log("Received zero length license file!");
                    return null;
                }

                // Clearing attributes lets a read-only license file be overwritten.
                File.SetAttributes(licFile.Filename, FileAttributes.Normal);

                var backupFile = licFile.Filename + ".bak";
                try
                {
                    if (File.Exists(backupFile))
                        File.Delete(backupFile);
                    // A backup failure is only logged, so the overwrite goes ahead with nothing to
                    // restore.
                    File.Copy(licFile.Filename, backupFile);
                }
                catch (Exception e)
                {
                    _logger.Error(e);
                }


                using (var writer = new FileStream(licFile.Filename, FileMode.Create, FileAccess.Write))
                {
                    writer.Write(file, 0, file.Length);
                    writer.Flush();
                }
                _logger.Log("license file has been updated");

                try
                {
                    // Re-reading from disk confirms that the written file decrypts and parses; on
                    // success the backup is removed.
                    var lic = new LicenseFileParser(licFile.Filename);
                    if (File.Exists(backupFile))
                        File.Delete(backupFile);
                    return lic;
                }
                catch (Exception e)
                {
                    _logger.Error(e);
                    if (File.Exists(backupFile))
                    {
                        // Restores the previous license over the new file, then rethrows to the
                        // outer catch, which returns null.
                        File.Copy(backupFile, licFile.Filename, true);
                        File.Delete(backupFile);
                    }
                    throw;
                }
            }
            catch (Exception e)
            {
                _logger.Log("Unable to fetch license file.\r\n" + e);
            }
            return null;
        }
    }
}
