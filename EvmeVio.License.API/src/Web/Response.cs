/*
 * Holds a code-and-message pair from server replies; Code "API_500" with Message "No response"
 * prints as "Code(API_500): No response".
 */
using EvmeVio.License.Common;
using Newtonsoft.Json;

namespace EvmeVio.License.API.Web
{
    public class Response
    {
        public string Code { get; set; }
        public string Message { get; set; }

        public override string ToString()
        {
            return "Code(" + Code + "): " + Message;
        }

        public string ToJson()
        {
            return new { Code, Message }.Json();
        }
    }
}
