/*
 * Obtains an Auth for a license by trying, in order, a token saved in a file under the data path,
 * then the license id, then the serial. Whichever attempt succeeds is written back to that file.
 * ApiException failures are gathered in an ApiExceptionList, which is thrown only when no Auth was
 * obtained; other exceptions from the id/serial path propagate. SaveAuth and Authenticate both get
 * the file location from the same helper, so reads and writes use one file per data path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EvmeVio.License.API;
using EvmeVio.License.API.API;
using EvmeVio.License.API.Authentication;
using EvmeVio.License.API.Exceptions;

namespace EvmeVio.Service.Api
{
    public static class Authentication
    {
        /// <summary>
        /// Replaces the whole cookie file (append is false) with the Auth's string form; a null
        /// result leaves any existing file untouched.
        /// </summary>
        private static void SaveAuth(Auth auth, string datapath)
        {
            if (auth == null)
                return;
            using (var writer = new StreamWriter(CreateAuthCookieFileName(datapath), false, Encoding.UTF8))
            {
                writer.Write(auth.ToString());
            }
        }

        internal static Auth Authenticate(string id, IEnumerable<byte> serial, string datapath)
        {
            // Holds the ApiException from each failed attempt so the caller sees every reason
            // together.
            var exception = new ApiExceptionList();
            var cookieFile = CreateAuthCookieFileName(datapath);
            Auth result = null;
            if (File.Exists(cookieFile))
            {
                try
                {
                    using (var reader = new StreamReader(cookieFile, Encoding.UTF8))
                    {
                        // Parses the trimmed file text and re-authenticates with it; any failure
                        // here, including an unreadable token, falls through to the id/serial
                        // attempt below.
                        result = new AuthAPI(Auth.FromString(reader.ReadToEnd()?.Trim())).Authenticate();
                    }
                }
                catch (Exception exc)
                {
                    {
                        // Only ApiExceptions are kept; other errors from the saved token are
                        // dropped because a fallback follows.
                        if (exc is ApiException)
                            exception.Add(exc as ApiException);
                    }
                    try
                    {
                        result = AuthenticateByIdOrSerial(id, serial);
                    }
                    catch (Exception exc2)
                    {
                        // A non-API error from the fallback is rethrown unchanged instead of being
                        // added to the list.
                        var apiException = exc2 as ApiException;
                        if (apiException != null)
                            exception.Add(apiException);
                        else
                            throw;
                    }
                }
            }
            else
            {
                try
                {
                    result = AuthenticateByIdOrSerial(id, serial);
                }
                catch (Exception exc)
                {
                    var apiException = exc as ApiException;
                    if (apiException != null)
                        exception.Add(apiException);
                    else
                        throw;
                }
            }

            // The list is thrown only when nothing succeeded; a null result with no recorded
            // ApiException returns null and saves nothing.
            if ((result == null) && (exception.Count > 0))
                throw exception;

            SaveAuth(result, datapath);
            return result;
        }

        /// <summary>
        /// Tries the license id first and retries with the serial only on ApiException; an
        /// exception from the serial attempt escapes, so the id failure is not reported.
        /// </summary>
        private static Auth AuthenticateByIdOrSerial(string id, IEnumerable<byte> serial)
        {
            try
            {
                return new AuthAPI(id).Authenticate();
            }
            catch (ApiException)
            {
                return new AuthAPI(serial).Authenticate();
            }
        }

        private static string CreateAuthCookieFileName(string datapath)
        {
            return Path.Combine(datapath, "authcookie.dat");
        }
    }

    /// <summary>
    /// Exception carrying several ApiExceptions; Authenticate throws it and LicenseUpdater
    /// enumerates it to build its error report.
    /// </summary>
    internal class ApiExceptionList : Exception, IEnumerable<ApiException>
    {
        private readonly List<ApiException> _exceptions = new List<ApiException>();

        public void Add(ApiException exception)
        {
            _exceptions.Add(exception);
        }

        public int Count => _exceptions.Count;
        public IEnumerator<ApiException> GetEnumerator()
        {
            return _exceptions.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
