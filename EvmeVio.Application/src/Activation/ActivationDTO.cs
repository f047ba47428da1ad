/*
 * Transfer form of an activation. Activation.ToDTO fills the hardware key, database id and license
 * id with public-key encrypted text, and the hardware fields with plain values.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EvmeVio.Application.Activation
{
    public class ActivationDTO
    {
        public string HardwareKey { get; set; }
        public string DatabaseId { get; set; }
        public string LicenseId { get; set; }

        public string CpuId { get; set; }
        public string BiosId { get; set; }
        public string GpuId { get; set; }

        public List<string> DiskIds { get; set; }
        public List<string> MacAddresses { get; set; }

        public bool Virtual { get; set; }
    }
}
