/*
 * Event data holding an access code, a QR code image and an error note (empty by default), all
 * fixed at construction; only Error can be set afterwards.
 */
using System;
using System.Drawing;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class ApiCustomerAuthorizedEventArgs : EventArgs
    {
        public ApiCustomerAuthorizedEventArgs(Guid accessCode, Image qrCode, string errorNote = "")
        {
            this.AccessCode = accessCode;
            this.QrCode = qrCode;
            this.ErrorNote = errorNote;
        }

        public Guid AccessCode { get; private set; }
        public Image QrCode { get; private set; }
        public string ErrorNote { get; private set; }
        public Exception Error { get; set; }
    }
}
