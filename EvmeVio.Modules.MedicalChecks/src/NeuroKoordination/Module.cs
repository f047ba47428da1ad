/*
 * Reuses the medical checks module but returns a fixed activation code instead of asking its data
 * object.
 */
#region Using directives

using EvmeVio.Application;
using EvmeVio.Application.Modules;

#endregion

namespace EvmeVio.Modules.MedicalChecks.NeuroKoordination
{
    public class Module : EvmeVio.Modules.MedicalChecks.Module
    {
        public override long ActivationCode
        {
            get { return 8480; }
        }
    }
}
