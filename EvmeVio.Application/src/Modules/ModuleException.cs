using System;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Application.Modules
{
	/// <summary>
	/// Exception mit Fehlern von Modulen.
	/// </summary>
	public class ModuleException : EvmeVioException
	{
        /// <summary>
        /// Erstellt eine Instanz.
        /// </summary>
        /// <param name="errorcode">Der ausgelöste Fehlercode.</param>
        /// <param name="parameter">Array mit Parametern für den Fehler.</param>
        public ModuleException(int errorcode, params Object[] parameter)
			:
			base(errorcode, parameter)
		{
		}

        /// <summary>
        /// Erstellt eine Instanz.
        /// </summary>
        /// <param name="errorcode">Der ausgelöste Fehlercode.</param>
        /// <param name="innerException">Die innere Exception des Fehlers.</param>
        /// <param name="parameter">Array mit Parametern für den Fehler.</param>
        public ModuleException(int errorcode, Exception innerException, params Object[] parameter)
			:
			base(errorcode, innerException, parameter)
		{
		}

        /// <summary>
        /// Name der Fehlergruppe für diese Exception.
        /// </summary>
        public override string ErrorGroupName
		{
			// Group name under which error codes of this exception are looked up.
			get
			{
				return "modulemanager";
			}
		}
	}
}
