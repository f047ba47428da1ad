using System;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.DataExchange;

namespace EvmeVio.Application.Modules
{
    /// <summary>
    /// Bridge für Interface zu GUI.
    /// </summary>
    class ModuleGuiAccess : IModuleInputProcessAccess
    {
        /// <summary>
        /// Kept from construction; none of the members shown here reads it.
        /// </summary>
        private EvmeVioApplication _application = null;

        /// <summary>
        /// Erstellt eine Instanz.
        /// </summary>
        internal ModuleGuiAccess(EvmeVioApplication app)
        {
            _application = app;
        }

        /// <summary>
        /// Gibt den aktuellen User zurück.
        /// </summary>
        public User User { get; set; }

        /// <summary>
        /// Gibt den aktuellen Kunden zurück.
        /// </summary>
        public Customer Customer { get; set; }

        /// <summary>
        /// Gibt das aktuelle Studio zurück.
        /// </summary>
        public Studio Studio { get; set; }

        /// <summary>
        /// Gibt den aktuellen Check zurück.
        /// </summary>
        public Check Check { get; set; }

        /// <summary>
        /// Holt ein Geräteobjekt.
        /// </summary>
        /// <param name="name">Name des Geräts.</param>
        /// <returns>Instanz des Geräts oder <b>null</b>.</returns>
        public IDataDevice GetDataDevice(string name)
        {
            throw new Exception("zu implementieren");
        }
    }
}
