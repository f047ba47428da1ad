/*
 * Request for a user lookup; Id is search text or "*".
 */
using System;

namespace EvmeVio.Inbody.Domain.Models
{
    public class GetUserInfoRequestModel
    {
        public String Id { get; set; }
    }
}
