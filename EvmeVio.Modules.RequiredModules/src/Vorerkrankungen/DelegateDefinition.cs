using System;
using EvmeVio.Application.DataObjects;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using Contraindication = PrideVo.EvmeVio.Vorerkrankungen.Data.Contraindication;

using AilmentDO = EvmeVio.Modules.RequiredModules.Vorerkrankungen.Dataobjects.AilmentDO;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen
{
    /// <summary>
    /// Delegate to get Contraindications for a given customer
    /// </summary>
    public delegate Contraindication[] GetContraindicationsForCustomerHandler(Customer customer);

    /// <summary>
    /// Delegate to get Ailments for a given customer
    /// </summary>
    public delegate AilmentDO[] GetAilmentsForCustomerHandler(Customer customer);

    /// <summary>
    /// Returns the names of all known ailments, independent of any customer.
    /// </summary>
    public delegate string[] GetCompleteAilmentNameListHandler();

    /// <summary>
    /// Creates an ailment from the given name and returns it as the shared data object.
    /// </summary>
    public delegate AilmentDO AddAilmentDelegate(string name);

    /// <summary>
    /// Converts the shared data object back into the ailment type of the pre-existing conditions
    /// library.
    /// </summary>
    public delegate Ailment GetAilmentFromAilmentDoHandler(AilmentDO ado);
}
