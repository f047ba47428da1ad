using System;
namespace EvmeVio.Modules.MuscleChecks {
    /// <summary>
    /// GetModuleDataDelegate Delegate
    /// </summary>
    /// <param name="customerId"></param>
    /// <returns></returns>
    public delegate IMCPrintDataProvider GetModuleData(String customerId);
}
