/*
 * Implements the module that records a customer's previous illnesses (ailments) against an ailment
 * catalogue loaded from a language-specific embedded XML file. The UI calls EnterSelectedAilment
 * or EnterSelectedAilmentByICD10 to start an entry. That opens a type-specific dialog and turns
 * the result into an AilmentDO. The AilmentDO is stored in the customer's module data, reported to
 * the ailment watcher, and pushed to the warnings and body-view summaries. Acute orthopaedic
 * entries are also merged into a contraindication list. Other modules reach the same data through
 * broker services registered in RegisterWatchers. Configure must run before any of these, since
 * every lookup goes through _ailmentStructure, which Init fills.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Tools.WebServer;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Modules.RequiredModules.Properties;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen.Dataobjects;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen.HTTPServices;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using Contraindication = PrideVo.EvmeVio.Vorerkrankungen.Data.Contraindication;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;
using System.IO;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups;


namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen {
	/// <summary>
	/// Das Modul "Vorerkrankungen".
	/// </summary>
	public class Module : AbstractModule {
		/// <summary>
		/// Die Maximal-Puls-Watcher-Instanz.
		/// </summary>
		private readonly MedicalMaxPulseWatcher _watcher;

		/// <summary>
		/// The lock module watcher.
		/// </summary>
		private readonly LockModuleWatcher _lockModuleWatcher;

		/// <summary>
		/// Die Ailment-Watcher-Instanz.
		/// </summary>
		private readonly AilmentWatcher _ailmentWatcher;

		/// <summary>
		/// Die gesammelten Kontraindikationen.
		/// </summary>
		private readonly List<Contraindication> _globalContraindications = new List<Contraindication>();

		/// <summary>
		/// Holds the same MedicalMaxPulseWatcher and LockModuleWatcher instances that
		/// RegisterWatchers hands to the broker. The UI and the broker therefore observe identical
		/// watcher objects.
		/// </summary>
		private readonly ModuleUI _ui;

		/// <summary>
		/// Die aktuelle Struktur der Vorerkrankungen-Datei.
		/// </summary>
		public IDataStructure _ailmentStructure;

		private List<String> _lockedModules;

		/// <summary>
		/// Creates the watchers before the UI because the UI's object initializer copies two of
		/// them. The ailment watcher is not passed to the UI; this class drives it directly through
		/// ProcessAilment and AilmentDeleted.
		/// </summary>
		public Module() {
			_watcher = new MedicalMaxPulseWatcher();
			_lockModuleWatcher = new LockModuleWatcher();
			_ailmentWatcher = new AilmentWatcher();
			_ui = new ModuleUI( this ) {
				LockModuleWatcher = _lockModuleWatcher,
				Watcher           = _watcher,
			};
			_lockedModules = new List<string>();
		}

		/// <summary>
		/// Gets the module icon.
		/// </summary>
		/// <value>The icon.</value>
		public override Image Icon {
			get { return Resources.vorerkrankungen; }
		}

		/// <summary>
		/// Holt den Activation-Code.
		/// </summary>
		/// <value>Activation code.</value>
		public override long ActivationCode {
			get { return 8482; }
		}

		/// <summary>
		/// Wird das Modul benötigt?
		/// </summary>
		/// <value><c>true</c> falls das Modul benötigt wird, oder <c>false</c> falls es nicht benötigt wird.</value>
		public override bool Required {
			get { return false; }
		}

		/// <summary>
		/// Pass-through to the UI, so the flag is only as current as the UI's own state.
		/// </summary>
		internal bool AilmentListIsVisisble {
			get { return _ui.AilmentListIsVisisble; }
		}

		internal bool ICD10ListVisible {
			get { return _ui.ICD10ListVisible; }
		}

		/// <summary>
		/// Initializes this instance.
		/// Inits the Module and reads the configurations.
		/// </summary>
		private void Init() {
			// The resource name depends on the current language. For a language code "DE" it
			// lowers to "Datenbank.de.Vorerkrankungen.xml".
			String filename = "Datenbank." + GlobalizationManager.LanguageCode.ToLower() + ".Vorerkrankungen.xml";

			// The Type overload of GetManifestResourceStream prefixes the name with the namespace
			// of Module. The XML file must therefore be embedded under this module's namespace.
			// The stream is disposed after parsing, so DataStructure.FromXml has to read
			// everything it needs before the using block ends.
			using ( Stream data = typeof( Module ).Assembly.GetManifestResourceStream( typeof( Module ), filename ) ) {
				_ailmentStructure = DataStructure.FromXml( data );
				// Attaches a fresh DataLogger each time Init runs, replacing the structure of any
				// previous load.
				_ailmentStructure.Logfile = new DataLogger();
			}
		}

		/// <summary>
		/// Erzeugt die Liste der Abhängigkeiten.
		/// </summary>
		/// <returns>The dependencies.</returns>
		protected override List<ModuleDependency> CreateDependencies() {
			return null;
		}

		/// <summary>
		/// Registers the watchers.
		/// </summary>
		/// <param name="broker">Broker.</param>
		protected override void RegisterWatchers( IModuleBroker broker ) {
			// The three watchers are keyed "default", "lockmodules" and "ailment" under this
			// module's ID. Other modules must use these exact keys to subscribe.
			broker.AddModuleDataWatcher( ID, "default", this._watcher );
			broker.AddModuleDataWatcher( ID, "lockmodules", this._lockModuleWatcher );
			broker.AddModuleDataWatcher( ID, "ailment", this._ailmentWatcher );
			// These command processors are added to the application-wide HTTP service. ShowHelp
			// builds its help URL against the port of that same service.
			EvmeVioApplication.Instance.HttpService.AddCommandProcessor( new AilmentHelpTextProcessor() );
			EvmeVioApplication.Instance.HttpService.AddCommandProcessor( new AilmentHelpCSSProcessor() );
			EvmeVioApplication.Instance.HttpService.AddCommandProcessor( new AilmentHelpGraphicProcessor() );

			// Each service name is the module ID plus a suffix, so callers look them up as ID +
			// ".Kontraindikationen" and so on. DeleteAilment reuses the AddAilmentDelegate type
			// because both map an ailment name to an AilmentDO.
			broker.AddModuleService( ID + ".Kontraindikationen", new GetContraindicationsForCustomerHandler( GetContraindicationsForCustomer ) );
			broker.AddModuleService( ID + ".bodyview", new SetBodyViewPrintDataService( SetAilmentDataToPrintBodyView ) );
			broker.AddModuleService( ID + ".AddAilment", new AddAilmentDelegate( AddAilment ) );
			broker.AddModuleService( ID + ".DeleteAilment", new AddAilmentDelegate( DeleteAilment ) );
			broker.AddModuleService( ID + ".Ailments", new GetAilmentsForCustomerHandler( GetAilmentsForCustomer ) );
			broker.AddModuleService( ID + ".Ailment", new GetAilmentFromAilmentDoHandler( GetAilmentFromAilmentDo ) );
			broker.AddModuleService( ID + ".CompleteAilmentList", new GetCompleteAilmentNameListHandler( GetCompleteAilmentNameList ) );
		}

		/// <summary>
		/// Resolves only by AilmentName. Entries created through the unknown-ailment dialog carry a
		/// free-text name, which the catalogue may not contain.
		/// </summary>
		private Ailment GetAilmentFromAilmentDo( AilmentDO ado ) {
			return _ailmentStructure.GetAilmentByName( ado.AilmentName );
		}

		/// <summary>
		/// Returns the entries of the first AilmentDO data set that is non-null, copied into a new
		/// array, and ignores any later sets. It returns null, not an empty array, when the
		/// customer has no module data or no such set.
		/// </summary>
		private AilmentDO[] GetAilmentsForCustomer( Customer customer ) {
			List<ModuleDataSet> ailments = Controller.GetModuleData( customer.Internal.InternalId );

			if (ailments!=null) {
				foreach (ModuleDataSet mds in ailments) {
					if (mds.DataType==typeof(AilmentDO) && mds.DataSet!=null) {
						List<AilmentDO> output = new List<AilmentDO>();
						foreach (AilmentDO ado in mds.DataSet) {
							output.Add(ado);
						}
						return output.ToArray();
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Gets a complete list of possible ailment names without any ICD10-keys.
		/// </summary>
		/// <returns>An array with names.</returns>
		private String[] GetCompleteAilmentNameList() {
			return _ailmentStructure.GetPossibleAilments( "" );
		}

		/// <summary>
		/// Holt die Kontraindikationen für einen Kunden.
		/// </summary>
		/// <returns>The contraindications.</returns>
		/// <param name="customer">Customer.</param>
		private Contraindication[] GetContraindicationsForCustomer( Customer customer ) {
			// Rebuilds the contraindications from the customer's stored entries. Unlike
			// GenerateContraindications, it uses a fresh local list rather than
			// _globalContraindications.
			List<ModuleDataSet> ailments = Controller.GetModuleData( customer.Internal.InternalId );
			List<Contraindication> retValue = new List<Contraindication>();

			if ( ailments != null ) {
				foreach ( ModuleDataSet mds in ailments ) {
					if ( mds.DataType == typeof(AilmentDO) && mds.DataSet != null ) {
						foreach ( AilmentDO ado in mds.DataSet ) {
							// Parameter2 and Parameter3 hold the joint/bone/muscle/fracture ID and
							// the location ID written by EnterSelectedAilment. That is why they
							// are passed here as the joint and location arguments.
							Ailment a = _ailmentStructure.GetAilmentByName( ado.AilmentName );
							if ( a is OrthopedicAilment ) {
								OrthopedicAilment orth = a as OrthopedicAilment;
								// Only orthopaedic ailments contribute, and only when the
								// catalogue marks them always acute or the stored entry was
								// flagged acute.
								if ( orth.AlwaysAcute || ado.Akut ) {
									foreach ( Contraindication ci in _ailmentStructure.GetJointContraindications( orth.TypeId, orth, ado.Parameter2, ado.Parameter3 ) ) {
										bool add = true;
										foreach ( Contraindication contr in retValue ) {
											// A contraindication counts as a duplicate when both
											// ContraIndikation and Joint match. The existing entry
											// is kept and the new one is dropped.
											if ( ci.ContraIndikation == contr.ContraIndikation && ci.Joint == contr.Joint ) {
												// The kept entry's Orientation widens to 0 when the
												// new one is 0, or when the two are 1 and 2 in
												// either order. Example: an existing entry with 1
												// meets a new one with 2, so the existing becomes 0.
												// An existing 1 meeting a new 1 stays 1.
												if ( ( ( ci.Orientation == 0 && contr.Orientation != 0 ) || ( ci.Orientation == 1 && contr.Orientation == 2 ) || ( ci.Orientation == 2 && contr.Orientation == 1 ) ) ) {
													contr.Orientation = 0;
												}
												add = false;
												break;
											}
										}
										if ( add ) {
											retValue.Add( ci );
										}
									}
								}
							}

						}
					}
				}
			}

			return retValue.ToArray();
		}

		internal void ShowHelp( Ailment a, Control sender ) {
			if ( a != null ) {
				// An ailment with a help file opens that page through the local HTTP service. An
				// ailment with an empty help file, or a null ailment, falls back to the check-up
				// summary for the same sender.
				if ( !String.IsNullOrEmpty( a.HelpFile ) ) {
					EvmeVioUI.Instance.CheckUpController.ShowHelp( "http://localhost:" + EvmeVioApplication.Instance.HttpService.Port + "/ailmentHelpText:" + a.HelpFile, sender );
				}
				else {
					EvmeVioUI.Instance.CheckUpController.ShowSummary( sender );
				}
			}
			else {
				EvmeVioUI.Instance.CheckUpController.ShowSummary( sender );
			}
		}
		/// <summary>
		/// Registert die Watchers, welche auf unseren Modul zugreifen sollen.
		/// </summary>
		/// <param name="broker">Die Broker-Instanz.</param>
		public override void RegisterToWatchers( IModuleBroker broker ) {
		}

		/// <summary>
		/// Configures the specified config.
		/// </summary>
		/// <param name="config">Config.</param>
		protected override void Configure( XmlNode config ) {
			// The config node is not read. Configure only triggers loading of the ailment
			// catalogue, which all later lookups require.
			Init();
		}

		/// <summary>
		/// Erzeugt die Benutzerschnittstelle des Moduls.
		/// </summary>
		/// <returns>Die Benutzerschnittstelle.</returns>
		protected override IModuleUI CreateUserInterface() {
			return this._ui;
		}

		internal string GetBestFitForAilment( string ailmentstring ) {
			// Layout is suspended while the suggestion list is cleared and refilled. Every exit
			// passes through ResumeLayout, because there is no early return.
			_ui.SuspendLayout();
			_ui.ClearPossibleAilments();
			string retValue = String.Empty;
			int count = 0;
			// An empty search string leaves the suggestion list cleared and returns String.Empty.
			// Non-empty input fills the list with every match and returns the first match in
			// catalogue order as the best fit.
			if ( ailmentstring.Length > 0 ) {
				String[] possibleAilments = _ailmentStructure.GetPossibleAilments( ailmentstring );
				foreach ( string s in possibleAilments ) {
					if ( retValue == String.Empty ) {
						retValue = s;
					}
					count++;
					_ui.AddPossibleAilmentName( s );
				}
			}
			_ui.ResumeLayout();
			return retValue;
		}
		
		/// <summary>
		/// Mirrors GetBestFitForAilment but fills the ICD number list from the ICD-10 lookup. It
		/// returns the first match, or String.Empty for empty input or no matches.
		/// </summary>
		internal string GetBestFitForICD10( string ICD10 ) {
			_ui.SuspendLayout();
			_ui.ClearPossibleICDNumbers();
			string retValue = String.Empty;
			int count = 0;
			if ( ICD10.Length > 0 ) {
				String[] possibleAilments = _ailmentStructure.GetPossibleAilmentsByICDC10( ICD10 );
				foreach ( string s in possibleAilments ) {
					if ( retValue == String.Empty ) {
						retValue = s;
					}
					count++;
					_ui.AddPossibleICDNumber( s );
				}
			}
			_ui.ResumeLayout();
			return retValue;
		}

		internal void FocusTextbox( SenderType senderType ) {
			_ui.FocusTextbox( senderType );
		}

		/// <summary>
		/// Values pair up per spine section, with even numbers for joint and odd numbers for bone:
		/// generalised 0/1, HWS 2/3, BWS 4/5, LWS 6/7.
		/// </summary>
		public enum WSControlMode {
			GeneralisedJoint = 0, 
			GeneralisedBone = 1, 
			HWSJoint = 2, 
			HWSBone = 3, 
			BWSJoint = 4, 
			BWSBone = 5, 
			LWSJoint = 6, 
			LWSBone = 7
		}

		/// <summary>
		/// Setzt die Daten auf einem zu erstellenden BodyView-Bogen.
		/// </summary>
		/// <returns></returns>
		private bool SetAilmentDataToPrintBodyView( string customerId, BodyViewData data ) {
			// When the module is not in use, it reports true without touching the print data.
			bool retValue = true;
			if ( !InUse ) {
				return retValue;
			}

			// Because retValue stays true, this becomes true as soon as one stored entry is
			// written to the print data. A customer with no AilmentDO entries yields false.
			bool particalResult = false;

			List<ModuleDataSet> ailments = Controller.GetModuleData( customerId );

			if ( ailments != null ) {
				foreach ( ModuleDataSet module in ailments ) {
					if ( module.DataType == typeof( AilmentDO ) ) {
						foreach ( AilmentDO ado in module.DataSet ) {
							Ailment a = this._ailmentStructure.GetAilmentByName( ado.AilmentName );
							// The entry's own advice text wins. The catalogue Remark is used only
							// when the advice text is exactly String.Empty and the ailment name
							// still resolves in the catalogue.
							String hintText = ado.AlternativeAdviceText;
							if ( a != null && hintText == String.Empty ) {
								hintText = a.Remark;
							}
							particalResult |= retValue;
							data.SetSummaryData( ado.ToAilmentID(), TranslateRegionID( ado.Parameter7 ), ado.ToString(), hintText );
						}
					}
				}
			}
			return particalResult;
		}

		/// <summary>
		/// Entries whose name is not in the catalogue are skipped silently, so no warning or
		/// body-view summary is set for them.
		/// </summary>
		internal void SetAilmentDataToSummary( AilmentDO ailmentDO ) {
			Ailment ailment = _ailmentStructure.GetAilmentByName( ailmentDO.AilmentName );
			if ( ailment != null ) {
				SetAilmentDataToSummary( ailmentDO, ailment );
			}
		}

		internal void SetAilmentDataToSummary( AilmentDO ailmentDO, Ailment ailment ) {
			String adviceText = ailmentDO.AlternativeAdviceText;

			// A non-empty advice text becomes a very-high warning prefixed with the entry's string
			// form, e.g. "entry: text". The warning is keyed by ToAilmentID, so re-entering the
			// same ID replaces it.
			if ( adviceText != String.Empty ) {
				adviceText = ailmentDO + ": " + adviceText;
				WarningsController.Instance.SetWarning( ailmentDO.ToAilmentID(), new Warning( this, Warning.WarningLevel.VeryHigh, adviceText ) );
			}
			// The body-view region comes from Parameter7, translated by TranslateRegionID. The
			// remark argument is left empty here.
			BodyViewController.Instance.SetSummaryData( ailmentDO.ToAilmentID(), TranslateRegionID( ailmentDO.Parameter7 ), "" + ailmentDO, "" );

		}

		/// <summary>
		/// Used for unknown ailments, where the region is passed in directly instead of read from
		/// Parameter7. The advice check uses IsNullOrEmpty, so a null advice text also skips the
		/// warning.
		/// </summary>
		internal void SetAilmentDataToSummary( AilmentDO ailmentDO, int RegionID ) {

			if ( !String.IsNullOrEmpty( ailmentDO.AlternativeAdviceText ) ) {
				String remark = ailmentDO.AlternativeAdviceText;
				remark = ailmentDO + ": " + remark;
				WarningsController.Instance.SetWarning( ailmentDO.ToAilmentID(), new Warning( this, Warning.WarningLevel.VeryHigh, remark ) );
			}
			BodyViewController.Instance.SetSummaryData( ailmentDO.ToAilmentID(), TranslateRegionID( RegionID ), "" + ailmentDO, "" );
		}

		internal void AilmentDeleted( AilmentDO ailmentDo ) {
			// Passing null clears the warning keyed by this entry's ID. The following call clears
			// its body-view summary under the general region.
			WarningsController.Instance.SetWarning( ailmentDo.ToAilmentID(), null );
			BodyViewController.Instance.SetSummaryData( ailmentDo.ToAilmentID(), RemarkRegion.Allgemein, null, null );
			CheckMaxPulse();
			List<ModuleDataSet> myBasicData = Controller.GetModuleData( ModuleBroker.Instance.CurrentCustomer.Internal.InternalId );
			if ( ( ailmentDo != null ) && ( myBasicData != null ) ) {
				foreach ( ModuleDataSet ab in myBasicData ) {
					if ( ( ab != null ) && ( ab.DataType == typeof(AilmentDO) ) ) {
						// Removes the entry from every AilmentDO data set of the current customer.
						// Remove relies on AilmentDO equality, so the caller must pass the stored
						// instance or an equal one.
						ab.DataSet.Remove( ailmentDo );
					}
				}
			}
			// The watcher is notified only when the UI is not in its DontParse state. This is the
			// same guard that ProcessAilment uses for additions.
			if ( ( _ui != null ) && !_ui.DontParse ) {
				_ailmentWatcher.OnDataChange( AilmentEventArgs.Action.Remove, ailmentDo, null );
			}
		}

		internal void ProcessAilment( AilmentDO ailmentDo, Ailment ailment ) {
			List<ModuleDataSet> myBasicData = Controller.GetModuleData( ModuleBroker.Instance.CurrentCustomer.Internal.InternalId );
			if ( ( ailmentDo != null ) && ( myBasicData != null ) ) {
				foreach ( ModuleDataSet ab in myBasicData ) {
					if ( ( ab != null ) && ( ab.DataType == typeof(AilmentDO) ) ) {
						// A new InternalId is assigned for each matching data set before the add.
						// If several AilmentDO sets exist, the same object is added to each and
						// keeps the last ID assigned.
						ailmentDo.InternalId = ApplicationHelperTools.CreateId();
						if ( ab.DataSet != null ) {
							ab.DataSet.Add( ailmentDo );
						}
					}
				}
			}

			// Subscribers of the "ailment" watcher receive the catalogue Ailment alongside the
			// entry. It is null for unknown ailments.
			if ( ( _ui != null ) && !_ui.DontParse ) {
				_ailmentWatcher.OnDataChange( AilmentEventArgs.Action.Add, ailmentDo, ailment );
			}
		}

		/// <summary>
		/// Runs the full interactive entry path with no ICD-10 code, so a broker caller gets a
		/// dialog. It gets null if the user cancels or the type has no dialog.
		/// </summary>
		private AilmentDO AddAilment( string name ) {
			return EnterSelectedAilment( name, String.Empty );
		}

		private AilmentDO DeleteAilment( string name ) {
			Ailment ailment = _ailmentStructure.GetAilmentByName( name );
			List<ModuleDataSet> myBasicData = Controller.GetModuleData( ModuleBroker.Instance.CurrentCustomer.Internal.InternalId );
			AilmentDO ailmentDO = null;
			if ( myBasicData != null ) {
				foreach ( ModuleDataSet ab in myBasicData ) {
					if ( ( ab != null ) && ( ab.DataType == typeof(AilmentDO) ) ) {
						// The break leaves only the inner loop. With several AilmentDO sets, the
						// match from the last set that contains one wins. A name missing from the
						// catalogue never matches, so the method returns null.
						foreach ( AilmentDO a in ab.DataSet ) {
							if ( ailment != null && a.AilmentName == ailment.Name ) {
								ailmentDO = a;
								break;
							}
						}
					}
				}
			}
			if ( ailmentDO != null ) {
				this.AilmentDeleted( ailmentDO );
				return ailmentDO;
			}
			else {
				return null;
			}
		}

		internal AilmentDO EnterSelectedAilment( string ailmentstring, string ICD10 ) {
			Ailment ailment = _ailmentStructure.GetAilmentByName( ailmentstring );
			AilmentDO retValue = null;
			// The UI text boxes are filled before the dialog opens, whether or not the ailment is
			// in the catalogue.
			_ui.FillInSelectedAilment( ailmentstring, ICD10 );

			if ( ailment != null ) {
				// When the typed text resolves to a synonym, the synonym becomes enteredSynonyme;
				// the canonical name leaves it empty. A non-empty ICD10 argument then overrides
				// both, so ICD entries store the code as the synonym.
				String correctname = _ailmentStructure.GetCorrectName( ailmentstring, ailment );
				String enteredSynonyme;
				if ( ailment.Name == correctname ) {
					enteredSynonyme = "";
				}
				else {
					enteredSynonyme = correctname;
				}


				if ( ICD10 != String.Empty ) {
					enteredSynonyme = ICD10;
					correctname = ICD10;
				}

				String newName = ailment.Name;

				String KrankheitsTyp = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString( this.GetType(), "Krankheitstyp.Unbekannt" );
				if ( enteredSynonyme != "" ) {
					newName = newName + " (" + enteredSynonyme + ")";
				}

				// TypeId selects the dialog and the meaning of Parameter2 to Parameter6.
				// Parameter2 and Parameter3 always feed GetImageId and GenerateContraindications.
				// A TypeId outside 0 to 7 opens nothing and returns null.
				switch ( ailment.TypeId ) {
					case 0:
						VKControl4Table vKControl4TableVKK = new VKControl4Table( ailment, 0, this );
						vKControl4TableVKK.EnteredSynonyme = enteredSynonyme;
						KrankheitsTyp = GlobalizationManager.Instance.GetUIString( this.GetType(), "Krankheitstyp.Gelenkerkrankung" );
						newName = KrankheitsTyp + ": " + newName;
						// Cancelling any dialog leaves retValue null and stores nothing. After OK,
						// each branch adds the entry to the UI list, stores it and notifies the
						// watcher (ProcessAilment), sets the summaries, then merges
						// contraindications.
						if ( EvmeVioUI.Instance.ShowDialog( vKControl4TableVKK, new EvmeVioDialogSubmitEventHandler( vKControl4TableVKK.CheckDialogFinished ), KrankheitsTyp, ( vKControl4TableVKK.Width + 5 ), ( vKControl4TableVKK.Height + 122 ), true ) == DialogResult.OK ) {
							retValue = new AilmentDO();
							retValue.AilmentName = ailment.Name;
							retValue.EnteredSynonym = enteredSynonyme;
							retValue.AlternativeAdviceText = vKControl4TableVKK.AlternateAdviceText;
							retValue.Parameter2 = vKControl4TableVKK.JointID;
							retValue.Parameter3 = vKControl4TableVKK.LokationID;
							retValue.Parameter4 = vKControl4TableVKK.AilmentAge;
							retValue.Parameter5 = vKControl4TableVKK.TreatmentType;
							retValue.Parameter6 = vKControl4TableVKK.IntravertebralID;
							retValue.Parameter7 = _ailmentStructure.GetImageId( 0, ailment, vKControl4TableVKK.JointID );
							retValue.AilmentType = KrankheitsTyp;
							retValue.Akut = vKControl4TableVKK.IsAkut;
							retValue.AilmentDescription = vKControl4TableVKK.AdditionalDescription;
							retValue.AilmentType = KrankheitsTyp;
							_ui.AddAilmentToList( retValue );
							this.ProcessAilment( retValue, ailment );
							SetAilmentDataToSummary( retValue, ailment );
							GenerateContraindications( ailment, vKControl4TableVKK.JointID, vKControl4TableVKK.LokationID, vKControl4TableVKK.IsAkut, enteredSynonyme );
						}

						break;
					case 1:
						VKControl4Table vKControl4TableVK = new VKControl4Table( ailment, 1, this );
						vKControl4TableVK.EnteredSynonyme = enteredSynonyme;
						KrankheitsTyp = GlobalizationManager.Instance.GetUIString( this.GetType(), "Krankheitstyp.Knochenerkrankung" );
						newName = KrankheitsTyp + ": " + newName;
						if ( EvmeVioUI.Instance.ShowDialog( vKControl4TableVK, new EvmeVioDialogSubmitEventHandler( vKControl4TableVK.CheckDialogFinished ), KrankheitsTyp, ( vKControl4TableVK.Width + 5 ), ( vKControl4TableVK.Height + 122 ), true ) == DialogResult.OK ) {
							retValue = new AilmentDO();
							retValue.AilmentName = ailment.Name;
							retValue.EnteredSynonym = enteredSynonyme;
							retValue.AlternativeAdviceText = vKControl4TableVK.AlternateAdviceText;
							retValue.Parameter2 = vKControl4TableVK.BoneID;
							retValue.Parameter3 = vKControl4TableVK.LokationID;
							retValue.Parameter4 = vKControl4TableVK.AilmentAge;
							retValue.Parameter5 = vKControl4TableVK.TreatmentType;
							retValue.Parameter6 = vKControl4TableVK.WirbelID;
							retValue.Parameter7 = _ailmentStructure.GetImageId( 1, ailment, vKControl4TableVK.BoneID );
							retValue.Akut = vKControl4TableVK.IsAkut;
							retValue.AilmentDescription = vKControl4TableVK.AdditionalDescription;
							retValue.AilmentType = KrankheitsTyp;
							_ui.AddAilmentToList( retValue );
							this.ProcessAilment( retValue, ailment );
							SetAilmentDataToSummary( retValue, ailment );
							GenerateContraindications( ailment, vKControl4TableVK.BoneID, vKControl4TableVK.LokationID, vKControl4TableVK.IsAkut, enteredSynonyme );
						}
						break;
					case 2:
						VKControl4Table vKControl4TableVM = new VKControl4Table( ailment, 2, this );
						vKControl4TableVM.EnteredSynonyme = enteredSynonyme;
						KrankheitsTyp = GlobalizationManager.Instance.GetUIString( this.GetType(), "Krankheitstyp.Muskelerkrankung" );
						newName = KrankheitsTyp + ": " + newName;
						if ( EvmeVioUI.Instance.ShowDialog( vKControl4TableVM, new EvmeVioDialogSubmitEventHandler( vKControl4TableVM.CheckDialogFinished ), KrankheitsTyp, ( vKControl4TableVM.Width + 5 ), ( vKControl4TableVM.Height + 122 ), true ) == DialogResult.OK ) {
							retValue = new AilmentDO();
							retValue.AilmentName = ailment.Name;
							retValue.EnteredSynonym = enteredSynonyme;
							retValue.AlternativeAdviceText = vKControl4TableVM.AlternateAdviceText;
							retValue.Parameter2 = vKControl4TableVM.MuscleID;
							retValue.Parameter3 = vKControl4TableVM.LokationID;
							retValue.Parameter4 = vKControl4TableVM.AilmentAge;
							retValue.Parameter5 = vKControl4TableVM.TreatmentType;
							retValue.Parameter6 = 0;
							retValue.Parameter7 = _ailmentStructure.GetImageId( 2, ailment, vKControl4TableVM.MuscleID );
							retValue.Akut = vKControl4TableVM.IsAkut;
							retValue.AilmentDescription = vKControl4TableVM.AdditionalDescription;
							retValue.AilmentType = KrankheitsTyp;
							_ui.AddAilmentToList( retValue );
							this.ProcessAilment( retValue, ailment );
							SetAilmentDataToSummary( retValue, ailment );
							GenerateContraindications( ailment, vKControl4TableVM.MuscleID, vKControl4TableVM.LokationID, vKControl4TableVM.IsAkut, enteredSynonyme );
						}
						break;
					case 3:
						VKControl4Table vKControl4TableVF = new VKControl4Table( ailment, 3, this );
						vKControl4TableVF.EnteredSynonyme = enteredSynonyme;
						KrankheitsTyp = GlobalizationManager.Instance.GetUIString( this.GetType(), "Krankheitstyp.Fraktur" );
						newName = KrankheitsTyp + ": " + newName;
						if ( EvmeVioUI.Instance.ShowDialog( vKControl4TableVF, new EvmeVioDialogSubmitEventHandler( vKControl4TableVF.CheckDialogFinished ), KrankheitsTyp, ( vKControl4TableVF.Width + 5 ), ( vKControl4TableVF.Height + 122 ), true ) == DialogResult.OK ) {
							retValue = new AilmentDO();
							retValue.AilmentName = ailment.Name;
							retValue.EnteredSynonym = enteredSynonyme;
							retValue.AlternativeAdviceText = vKControl4TableVF.AlternateAdviceText;
							retValue.Parameter2 = vKControl4TableVF.FractureID;
							retValue.Parameter3 = vKControl4TableVF.LokationID;
							retValue.Parameter4 = vKControl4TableVF.AilmentAge;
							retValue.Parameter5 = vKControl4TableVF.TreatmentType;
							retValue.Parameter6 = vKControl4TableVF.WirbelID;
							retValue.Parameter7 = _ailmentStructure.GetImageId( 3, ailment, vKControl4TableVF.FractureID );
							retValue.Akut = vKControl4TableVF.IsAkut;
							retValue.AilmentDescription = vKControl4TableVF.AdditionalDescription;
							retValue.AilmentType = KrankheitsTyp;
							_ui.AddAilmentToList( retValue );
							this.ProcessAilment( retValue, ailment );
							SetAilmentDataToSummary( retValue, ailment );
							GenerateContraindications( ailment, vKControl4TableVF.FractureID, vKControl4TableVF.LokationID, vKControl4TableVF.IsAkut, enteredSynonyme );
						}
						break;
					case 4:
						EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups.OP oPOperation = new EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups.OP();
						KrankheitsTyp = GlobalizationManager.Instance.GetUIString( this.GetType(), "Krankheitstyp.Operation" );
						newName = KrankheitsTyp + ": " + newName;
						oPOperation.AilmentStructure = this._ailmentStructure;
						oPOperation.Ailment = ailment;
						if ( EvmeVioUI.Instance.ShowDialog( oPOperation, new EvmeVioDialogSubmitEventHandler( oPOperation.CheckDialogFinished ), KrankheitsTyp, ( oPOperation.Width + 5 ), ( oPOperation.Height + 122 ), true ) == DialogResult.OK ) {
							retValue = new AilmentDO();
							retValue.AilmentName = ailment.Name;
							retValue.EnteredSynonym = enteredSynonyme;
							retValue.AlternativeAdviceText = oPOperation.AlternateAdviceText;
							retValue.Parameter2 = oPOperation.OPTypeID;
							retValue.Parameter3 = oPOperation.LocationID;
							retValue.Parameter4 = oPOperation.AilmentAge;
							retValue.Parameter5 = oPOperation.MaxPulse;
							retValue.Parameter6 = oPOperation.Facharzt;
							retValue.Parameter7 = _ailmentStructure.GetImageId( 4, ailment, oPOperation.OPTypeID );
							retValue.Akut = oPOperation.IsAkut;
							retValue.AilmentDescription = oPOperation.AdditionalDescription;
							retValue.AilmentType = KrankheitsTyp;
							_ui.AddAilmentToList( retValue );
							// For operations the maximum-pulse check runs before the entry is
							// stored. In the cardio branch it runs after storage and the summary.
							CheckMaxPulse();
							this.ProcessAilment( retValue, ailment );
							SetAilmentDataToSummary( retValue, ailment );
							GenerateContraindications( ailment, oPOperation.OPTypeID, oPOperation.LocationID, oPOperation.IsAkut, enteredSynonyme );
						}
						break;
					case 5:
						Other oTHER = new Other();
						KrankheitsTyp = GlobalizationManager.Instance.GetUIString( this.GetType(), "Krankheitstyp.Sonstige" );
						newName = KrankheitsTyp + ": " + newName;
						oTHER.AilmentStructure = this._ailmentStructure;
						oTHER.Ailment = ailment;
						if ( EvmeVioUI.Instance.ShowDialog( oTHER, new EvmeVioDialogSubmitEventHandler( oTHER.CheckDialogFinished ), KrankheitsTyp, ( oTHER.Width + 5 ), ( oTHER.Height + 122 ), true ) == DialogResult.OK ) {
							retValue = new AilmentDO();
							retValue.AilmentName = ailment.Name;
							retValue.EnteredSynonym = enteredSynonyme;
							retValue.AlternativeAdviceText = oTHER.AlternateAdviceText;
							retValue.Parameter2 = 0;
							retValue.Parameter3 = 0;
							retValue.Parameter4 = oTHER.AilmentAge;
							retValue.Parameter5 = oTHER.TreatmentType;
							retValue.Parameter6 = 0;
							retValue.Parameter7 = _ailmentStructure.GetImageId( 5, ailment, 0 );
							retValue.Akut = oTHER.IsAkut;
							retValue.AilmentDescription = oTHER.AdditionalDescription;
							retValue.AilmentType = KrankheitsTyp;
							_ui.AddAilmentToList( retValue );
							this.ProcessAilment( retValue, ailment );
							SetAilmentDataToSummary( retValue, ailment );
							GenerateContraindications( ailment, 0, 0, oTHER.IsAkut, enteredSynonyme );
						}
						break;
					case 6:
						EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups.Cardio cardio = new EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups.Cardio();
						KrankheitsTyp = GlobalizationManager.Instance.GetUIString( this.GetType(), "Krankheitstyp.Herzerkrankung" );
						newName = KrankheitsTyp + ": " + newName;
						cardio.AilmentStructure = this._ailmentStructure;
						cardio.Ailment = ailment;
						if ( EvmeVioUI.Instance.ShowDialog( cardio, new EvmeVioDialogSubmitEventHandler( cardio.CheckDialogFinished ), KrankheitsTyp, ( cardio.Width + 5 ), ( cardio.Height + 122 ), true ) == DialogResult.OK ) {
							retValue = new AilmentDO();
							retValue.AilmentName = ailment.Name;
							retValue.EnteredSynonym = enteredSynonyme;
							retValue.AlternativeAdviceText = cardio.AlternateAdviceText;
							// For heart ailments Parameter2 and Parameter3 hold the maximum pulse
							// and the specialist value, not a body-part ID. The contraindication
							// call therefore receives 0 and 0.
							retValue.Parameter2 = cardio.MaxPulse;
							retValue.Parameter3 = cardio.Facharzt;
							retValue.Parameter4 = cardio.AilmentAge;
							retValue.Parameter5 = cardio.TreatmentType;
							retValue.Parameter6 = 0;
							retValue.Parameter7 = _ailmentStructure.GetImageId( 6, ailment, 0 );
							retValue.Akut = cardio.IsAkut;
							retValue.AilmentDescription = cardio.AdditionalDescription;
							retValue.AilmentType = KrankheitsTyp;
							_ui.AddAilmentToList( retValue );
							this.ProcessAilment( retValue, ailment );
							SetAilmentDataToSummary( retValue, ailment );
							CheckMaxPulse();
							GenerateContraindications( ailment, 0, 0, cardio.IsAkut, enteredSynonyme );
						}
						break;
					case 7:
						VKDiabetes vKDiabetes = new VKDiabetes();
						KrankheitsTyp = GlobalizationManager.Instance.GetUIString( this.GetType(), "Krankheitstyp.Diabetes" );
						newName = KrankheitsTyp;
						vKDiabetes.Ailment = ailment;
						vKDiabetes.AilmentStructure = this._ailmentStructure;
						if ( EvmeVioUI.Instance.ShowDialog( vKDiabetes, new EvmeVioDialogSubmitEventHandler( vKDiabetes.CheckDialogFinished ), KrankheitsTyp, ( vKDiabetes.Width + 5 ), ( vKDiabetes.Height + 122 ), true ) == DialogResult.OK ) {
							retValue = new AilmentDO();
							retValue.AilmentName = ailment.Name;
							retValue.EnteredSynonym = enteredSynonyme;
							retValue.AlternativeAdviceText = vKDiabetes.AlternateAdviceText;
							retValue.Parameter2 = vKDiabetes.DiabetesType;
							// Diabetes entries use -1 for the unused location and sub-ID
							// parameters, and Parameter2 holds the diabetes type.
							retValue.Parameter3 = -1;
							retValue.Parameter4 = vKDiabetes.AilmentAge;
							retValue.Parameter5 = vKDiabetes.TreatmentType;
							retValue.Parameter6 = -1;
							retValue.Parameter7 = _ailmentStructure.GetImageId( 7, ailment, vKDiabetes.DiabetesType );
							retValue.Akut = vKDiabetes.IsAkut;
							retValue.AilmentDescription = vKDiabetes.AdditionalDescription;
							retValue.AilmentType = KrankheitsTyp;
							// When the selected ailment is not itself "Typ I" or "Typ II", the
							// summary uses the catalogue ailment named by the chosen diabetes
							// type. A type other than 1 or 2 sets no summary. Unlike the other
							// branches, the summary is set before the entry is stored and listed.
							if ( ( ailment.Name != "Typ I" ) && ( ailment.Name != "Typ II" ) ) {
								switch ( retValue.Parameter2 ) {
									case 1:
										SetAilmentDataToSummary( retValue, this._ailmentStructure.GetAilmentByName( "Diabetes Typ I" ) );
										break;
									case 2:
										SetAilmentDataToSummary( retValue, this._ailmentStructure.GetAilmentByName( "Diabetes Typ II" ) );
										break;
								}
							}
							else {
								SetAilmentDataToSummary( retValue, ailment );
							}

							this.ProcessAilment( retValue, ailment );

							_ui.AddAilmentToList( retValue );
							GenerateContraindications( ailment, vKDiabetes.DiabetesType, -1, vKDiabetes.IsAkut, enteredSynonyme );
						}
						break;

					default:
						break;
				}
			}
			else {
				// Text that matches no catalogue ailment opens the unknown-ailment dialog. The
				// user's text is the initial name, and the name the dialog returns is stored.
				EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups.Unknown uNKNOWNOperation = new EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups.Unknown();
				String KrankheitsTypUnbekannt = GlobalizationManager.Instance.GetUIString( this.GetType(), "Krankheitstyp.Unbekannt" );
				String title = KrankheitsTypUnbekannt + ": " + ailmentstring;
				uNKNOWNOperation.Ailment = ailmentstring;
				if ( EvmeVioUI.Instance.ShowDialog( uNKNOWNOperation, new EvmeVioDialogSubmitEventHandler( uNKNOWNOperation.CheckDialogFinished ), KrankheitsTypUnbekannt, ( uNKNOWNOperation.Width + 5 ), ( uNKNOWNOperation.Height + 122 ), true ) == DialogResult.OK ) {
					retValue = new AilmentDO();
					retValue.AilmentName = uNKNOWNOperation.Ailment;
					retValue.EnteredSynonym = String.Empty;
					retValue.AlternativeAdviceText = uNKNOWNOperation.AlternateAdviceText;
					retValue.Parameter2 = 0;
					retValue.Parameter3 = uNKNOWNOperation.LokationID;
					retValue.Parameter4 = uNKNOWNOperation.AilmentAge;
					retValue.Parameter5 = uNKNOWNOperation.TreatmentType;
					retValue.Parameter6 = 0;
					// Here Parameter7 is the area chosen in the dialog rather than a catalogue
					// image ID. The same value is passed as the region to the summary overload.
					retValue.Parameter7 = uNKNOWNOperation.AreaID;
					retValue.Akut = uNKNOWNOperation.IsAkut;
					retValue.AilmentDescription = uNKNOWNOperation.AdditionalDescription;
					retValue.AilmentType = KrankheitsTypUnbekannt;
					_ui.AddAilmentToList( retValue );
					this.ProcessAilment( retValue, ailment );
					// Only the warning and summary are set for unknown ailments. No
					// contraindications are generated because there is no catalogue ailment to
					// derive them from.
					SetAilmentDataToSummary( retValue, uNKNOWNOperation.AreaID );
				}
			}
			return retValue;
		}
		
		private void CheckMaxPulse() {
			_ui.CheckMaxPulse();
		}

		/// <summary>
		/// Maps the stored region id to a body-chart region: 1 is spine, 2 is lower-body limbs, 3
		/// is upper-body limbs and 4 is organs; organs and every other value go to the general region.
		/// </summary>
		private RemarkRegion TranslateRegionID( int regionID ) {
			// Callers pass Parameter7, or the area ID for unknown ailments. For example,
			// Parameter7 = 3 yields the shoulder region.
			switch ( regionID ) {
				case 1:
					return RemarkRegion.WS;
				case 3:
					return RemarkRegion.Schulter;
				case 2:
					return RemarkRegion.Knie;
				case 4:
					return RemarkRegion.Allgemein;
				default:
					return RemarkRegion.Allgemein;
			}
		}

		/// <summary>
		/// Adds the contraindications of one newly entered ailment to _globalContraindications,
		/// using the same duplicate and orientation-widening rule as
		/// GetContraindicationsForCustomer. A non-orthopaedic ailment, or one not acute in either
		/// sense, adds nothing.
		/// </summary>
		private void GenerateContraindications( Ailment ailment, int jointID, int lokationID, bool isAkut, string enteredSynonyme ) {
			OrthopedicAilment oa = ailment as OrthopedicAilment;
			if ( oa != null && ( oa.AlwaysAcute || isAkut ) ) {
				foreach ( Contraindication ci in _ailmentStructure.GetJointContraindications( oa.TypeId, oa, jointID, lokationID ) ) {
					bool add = true;
					foreach ( Contraindication contr in _globalContraindications ) {
						if ( ci.ContraIndikation == contr.ContraIndikation && ci.Joint == contr.Joint ) {
							if ( ( ( ci.Orientation == 0 && contr.Orientation != 0 ) || ( ci.Orientation == 1 && contr.Orientation == 2 ) || ( ci.Orientation == 2 && contr.Orientation == 1 ) ) ) {
								contr.Orientation = 0;
							}
							add = false;
							break;
						}
					}
					if ( add ) {
						_globalContraindications.Add( ci );
					}
				}
			}
		}

		internal void EnterSelectedAilmentByICD10( string icdnumber ) {
			// Resolves the catalogue ailment by ICD-10 code, and does nothing when no ailment
			// matches.
			Ailment myAilment = _ailmentStructure.GetAilmentByICDC10( icdnumber );
			if ( myAilment != null ) {
				string icd10Neu = myAilment.ICD10;
				// Keeps only the text before the parenthesis, minus the one character just before
				// it. Example: "M17 (x)" has "(" at index 4, so Substring(0, 3) gives "M17". This
				// requires at least one character before the parenthesis.
				if ( icd10Neu.Contains( "(" ) ) {
					icd10Neu = icd10Neu.Substring( 0, icd10Neu.IndexOf( "(" ) - 1 );
				}
				// Enters the ailment by its canonical name, with the trimmed code as the ICD10
				// argument. The stored synonym therefore becomes the code.
				EnterSelectedAilment( myAilment.Name, icd10Neu );
			}
		}
		
		
		/// <summary>
		/// Passed to FocusTextbox so the UI can choose between the ailment-name input and the
		/// ICD-10 input.
		/// </summary>
		public enum SenderType {
			Vorerkrankung,
			ICD10
		}
	}
}
