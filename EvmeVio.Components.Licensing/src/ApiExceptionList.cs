/*
 * Collects the ApiException failures of several authentication attempts into one exception that
 * can be thrown as a whole, so the catcher can enumerate each failure in the order it was added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EvmeVio.License.API.Exceptions;

namespace EvmeVio.Components.Licensing
{
    internal class ApiExceptionList : Exception, IEnumerable<ApiException>
    {
        /// <summary>
        /// Keeps failures in the order Add was called, with no deduplication and no null check.
        /// </summary>
        private readonly List<ApiException> _exceptions = new List<ApiException>();

        public int Count
        {
            get { return _exceptions.Count; }
        }

        public IEnumerator<ApiException> GetEnumerator()
        {
            return _exceptions.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Add(ApiException exception)
        {
            _exceptions.Add(exception);
        }
    }
}
