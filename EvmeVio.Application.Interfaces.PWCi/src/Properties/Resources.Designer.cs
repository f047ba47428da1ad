#pragma warning disable 1591

namespace EvmeVio.Application.Interfaces.PWCi.Properties {
	/// 
	///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
	/// 
	// Diese Klasse wurde von der StronglyTypedResourceBuilder-Klasse
	// generiert. Die Klasse wurde mit ResGen oder aus dem Visual Studio heraus über ein Projekt
	// wie z.B. Hinzufügen/Entfernen von Ressourcen automatisch
	// erstellt.
	// Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie Ihre .ResX-Datei und führen
	// anschließend ResGen erneut aus (mit der /str-Option) oder erstellen Ihr VS-Projekt
	// erneut.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources {
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources() { }

		/// 
		///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
		/// 
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvmeVio.Application.Interfaces.PWCi.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// 
		///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen
		///   Threads für alle Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
		/// 
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		internal static System.Drawing.Bitmap add {
			get {
				object obj = ResourceManager.GetObject("add", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// 
		///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
		/// 
		internal static System.Drawing.Bitmap delete {
			get {
				object obj = ResourceManager.GetObject("delete", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// 
		///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
		/// 
		internal static System.Drawing.Bitmap Icon_Einspaltig2 {
			get {
				object obj = ResourceManager.GetObject("Icon-Einspaltig2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
	}
}
#pragma warning restore 1591
