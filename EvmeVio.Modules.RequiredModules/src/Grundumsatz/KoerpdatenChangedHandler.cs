/*
 * Routes two broker data-change events into the module's UI. Body data reaches the UI only when it
 * is a KoerperdatenChangedEventArgs marked as entered. Basal rate data reaches it only when it is
 * a GrundumsatzData. Any other argument type is ignored. The UI is fixed at construction.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Modules.RequiredModules.Koerperdaten;

namespace EvmeVio.Modules.RequiredModules.Grundumsatz
{
    public class KoerpdatenChangedHandler
    {
        ModuleUI _ui;
        
        
        internal KoerpdatenChangedHandler(ModuleUI ui)
        {
            this._ui = ui;
        }


        public void KoerperdatenChanged(object sender, DataChangeEventArgs args)
        {
            var koerperdaten = args as KoerperdatenChangedEventArgs;

            if (koerperdaten != null && koerperdaten.Entered)
            {
                _ui.SetKoerperdaten(koerperdaten.Size, koerperdaten.Weight, koerperdaten.BMI);
            }
        }

        public void GrundumsatzChanged(object sender, DataChangeEventArgs args)
        {
            var grundumsatz = args as GrundumsatzData;

            if (grundumsatz != null)
            {
                _ui.SetGrundumsatz(grundumsatz.Sender, grundumsatz.Value, grundumsatz.Evalutation);
            }
        }
    }
}
