/*
 * Maps one check-in or check-out record per row of CheckInOutData. Each of the four columns has
 * its own index. The direction is stored as an integer and read back as an enum by a plain cast.
 * Rows default to the location id "default" and to the application's minimum date.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.CustomerRelationManagement
{
    [DataTable("CheckInOutData")]
    public class CustomerCheckInOut : AbstractDataObject
    {
        [DataField("CustomerId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex("CheckInOutData_CustomerId", false)]
        public string CustomerId;

        [DataFieldIndex("CheckInOutData_CheckInOrOut", false)]
        [DataField("CheckInOutType", true, DataFieldTypes.Integer)]
        public int CheckInOrOut;

        /// <summary>
        /// The cast does not check the value, so an integer with no matching enum member gives an
        /// undefined enum value.
        /// </summary>
        public CheckInOutType CheckInOutType => (CheckInOutType)CheckInOrOut;

        [DataField("CRMLocationId", false, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex("CheckInOutData_CRMLocationId", false)]
        public string CRMLocationId = "default";

        [DataField("CheckInOutDate", false, DataFieldTypes.Date)]
        [DataFieldIndex("CheckInOutData_CheckInOutDate", false)]
        public DateTime CheckInOutDate = ApplicationHelperTools.DateTimeMinValue;
    }
}
