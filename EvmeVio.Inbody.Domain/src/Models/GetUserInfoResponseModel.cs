/*
 * Reply to a user lookup: a success flag, an error code text and the matched users.
 */
using System;
using System.Collections.Generic;

namespace EvmeVio.Inbody.Domain.Models
{
    public class GetUserInfoResponseModel
    {
        public Boolean IsResult { get; set; }
        public String ErrorMsg { get; set; }
        public List<InbodyUser> Users { get; set; }
    }
}
