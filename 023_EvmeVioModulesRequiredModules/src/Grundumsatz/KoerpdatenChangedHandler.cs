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
            // Args of any other type, or not yet entered, are ignored without error.
            var a = args as KoerperdatenChangedEventArgs;

            if (a != null && a.Entered)
            {
                _ui.SetKoerperdaten(a.Size, a.Weight, a.BMI);
            }
        }

        /// <summary>
        /// Forwards the step-test result to the UI; any other args type is ignored.
        /// </summary>
        public void GrundumsatzChanged(object sender, DataChangeEventArgs args)
        {
            var a = args as GrundumsatzData;

            if (a != null)
            {
                _ui.SetGrundumsatz(a.Sender, a.Value, a.Evalutation);
            }
        }
    }
}
