/*
 * Obtains an Auth from the license API. It tries a cookie saved by an earlier run first, then
 * falls back to authenticating by id and then by serial. ApiException failures are gathered into
 * an ApiExceptionList, and a successful Auth is written back to the cookie file for the next call.
 * Non-API exceptions from the id/serial path propagate to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using log4net;
using EvmeVio.License.API;
using EvmeVio.License.API.API;
using EvmeVio.License.API.Authentication;
using EvmeVio.License.API.Exceptions;

namespace EvmeVio.Components.Licensing
{
    public static class Authentication
    {
        /// <summary>
        /// Overwrites the cookie file (append false) with the Auth's string form, which
        /// Authenticate later reads back through Auth.FromString; a null Auth leaves any existing
        /// file untouched.
        /// </summary>
        private static void SaveAuth(Auth auth, string datapath)
        {
            if (auth == null)
            {
                return;
            }
            using (var sw = new StreamWriter(CreateAuthCookieFileName(datapath), false, Encoding.UTF8))
            {
                sw.Write(auth.ToString());
            }
        }

        internal static Auth Authenticate(string id, IEnumerable<byte> serial, string datapath)
        {
            var exceptions = new ApiExceptionList();
            var authFilename = CreateAuthCookieFileName(datapath);
            Auth auth = null;
            if (File.Exists(authFilename))
            {
                LogManager.GetLogger("License").Info("License server auth by file " + authFilename);
                try
                {
                    using (var sr = new StreamReader(authFilename, Encoding.UTF8))
                    {
                        // Trimmed so that a trailing newline in the file does not reach
                        // Auth.FromString.
                        auth = new AuthAPI(Auth.FromString(sr.ReadToEnd().Trim())).Authenticate();
                    }
                }
                catch (Exception e)
                {
                    // Any failure of the cookie path falls through to the id/serial attempt,
                    // including an unreadable file or a non-API error; only ApiException instances
                    // are kept for reporting.
                    var apiException = e as ApiException;
                    if (apiException != null)
                    {
                        exceptions.Add(apiException);
                    }

                    try
                    {
                        auth = AuthenticateByIdOrSerial(id, serial);
                    }
                    catch (Exception f)
                    {
                        apiException = f as ApiException;
                        if (apiException != null)
                        {
                            exceptions.Add(apiException);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            else
            {
                try
                {
                    LogManager.GetLogger("License").Info("License server auth by id and serial");
                    auth = AuthenticateByIdOrSerial(id, serial);
                }
                catch (Exception e)
                {
                    var apiException = e as ApiException;
                    if (apiException != null)
                    {
                        exceptions.Add(apiException);
                    }
                    else
                    {
                        throw;
                    }
                }
            }

            // The collected list is thrown only when no Auth was obtained, so a failed cookie
            // attempt followed by a successful fallback still returns normally.
            if (auth == null && exceptions.Count > 0)
            {
                throw exceptions;
            }

            SaveAuth(auth, datapath);
            return auth;
        }

        private static Auth AuthenticateByIdOrSerial(string id, IEnumerable<byte> serial)
        {
            try
            {
                // The id is tried first, and only an ApiException from it leads to the serial
                // attempt; any other exception leaves this method directly.
                return new AuthAPI(id).Authenticate();
            }
            catch (ApiException)
            {
                if (serial == null)
                {
                    throw new Exception("No serial available. Cannot get license");
                }

                return new AuthAPI(serial).Authenticate();
            }
        }

        private static string CreateAuthCookieFileName(string datapath)
        {
            return Path.Combine(datapath, "authcookie.dat");
        }
    }
}
