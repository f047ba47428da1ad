// Stand-in for Nancy (not served): the user of a request.
using System.Collections.Generic;

namespace Nancy.Security
{
    public interface IUserIdentity
    {
        string UserName { get; }

        IEnumerable<string> Claims { get; }
    }
}
