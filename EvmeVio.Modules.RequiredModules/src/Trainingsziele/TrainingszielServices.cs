/*
 * Delegates that return all training goal configurations, or the training goal data for one
 * customer id.
 */
using EvmeVio.Application;
using System.Windows.Forms;
namespace EvmeVio.Modules.RequiredModules.Trainingsziele
{
    public delegate TrainingszielConfig[] TrainingszielConfigService();

    public delegate TrainingszielDaten TrainingszielService(string customerId);
}
