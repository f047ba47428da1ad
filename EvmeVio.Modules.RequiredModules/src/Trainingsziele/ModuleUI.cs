/*
 * Hosts the editing UI of the training-goal module: a panel with a header strip and one
 * Trainingsziel row per configured goal. DoLayout builds the rows and stores the configuration. It
 * must run before the data overrides, because RefreshSummary and CollectData read _layout.
 * FillData pushes stored ModuleData into rows matched by Id, and CollectData pulls row state back
 * into the dataset by position. PrepareData and the row events both feed RefreshSummary, which
 * writes the primary and secondary goal texts into the summary controller. The _submitChanged flag
 * silences row events while rows are filled or cleared in bulk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Modules.RequiredModules.Trainingsziele.Controls;

namespace EvmeVio.Modules.RequiredModules.Trainingsziele
{
	public class ModuleUI : ModuleUIBase
	{
		#region Member

		/// <summary>
		/// Configuration from the last DoLayout call; null until DoLayout has run.
		/// </summary>
		private TrainingszieleConfiguration _layout;
		/// <summary>
		/// While false, row events neither enforce the single-primary rule nor refresh the summary.
		/// Reset and FillData clear it around bulk updates so that a row change does not rebuild
		/// the summary each time.
		/// </summary>
		private bool _submitChanged = true;

		#endregion

		#region Constructor

		public ModuleUI()
		{
			InitializeComponent();

			IEvmeVioApplication ap = EvmeVioApplication.Instance;
		}
		#endregion

		#region Class UI management

		/// <summary>
		/// Clearing the panel drops the previous rows before rebuilding. Rows stack downward from
		/// below the 30-pixel header. For example, three rows of height 25 end at 105, which
		/// becomes the panel height, and the module's height becomes panel top plus 105 plus 10.
		/// </summary>
		internal void DoLayout(TrainingszieleConfiguration layout)
		{
			_trainingsziele.SuspendLayout();
			_trainingsziele.Controls.Clear();

			_layout = layout;

			_trainingsziele.Controls.Add(new TrainingszielHeadline
			                             	{
			                             		Top = 0,
			                             		Width = _trainingsziele.Width,
																	Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right),
																	Left = 0,
																	BackColor = System.Drawing.Color.Transparent
                                          
			                             	});

			int top = 30;

			// A null layout still adds the header and sizes the panel to the header height alone.
			if (layout != null)
			{
				foreach (TrainingszielConfig config in layout.Trainingsziele)
				{
					var trainingsziel = new Trainingsziel(config);
					_trainingsziele.Controls.Add(trainingsziel);
					trainingsziel.Top = top;
					trainingsziel.Width = _trainingsziele.Width;
					trainingsziel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
					trainingsziel.Left = 0;
					trainingsziel.PrimaryChecked += new EventHandler(ziel_PrimaryChecked);
					trainingsziel.SecundaryChanged += new EventHandler(ziel_SecundaryChanged);
					trainingsziel.BackColor = System.Drawing.Color.Transparent;
					trainingsziel.Enter += new EventHandler(ziel_Enter);
					trainingsziel.Leave += new EventHandler(ziel_Leave);
					
					top += trainingsziel.Height;
				}
			}
			_trainingsziele.Height = top;
			Height = (_trainingsziele.Top + _trainingsziele.Height) + 10;

			_trainingsziele.ResumeLayout();
		}
		#endregion

		private void ziel_Leave(object sender, EventArgs e)
		{
		}

		#region Method overrides

		/// <summary>
		/// Focuses whatever control sits at index 0 of this control's own collection. With no child
		/// controls it returns true without focusing anything.
		/// </summary>
		public override bool FocusFirstElement()
		{
			if (Controls.Count > 0)
				return Controls[0].Focus();
			else
				return true;
		}
		#endregion

		#region events

		/// <summary>
		/// Entering any row raises this control's GotFocus, so focus on a row also counts as focus
		/// on the module.
		/// </summary>
		void ziel_Enter(object sender, EventArgs e)
		{
			OnGotFocus(new EventArgs());
		}

		void ziel_SecundaryChanged(object sender, EventArgs e)
		{
			if (_submitChanged == true)
				RefreshSummary(GetTempDataSet());
		}
		/// <summary>
		/// Builds a throwaway snapshot of the current row states, with one fresh ModuleData per row
		/// in panel order, used only to rebuild the summary.
		/// </summary>
		ModuleData[] GetTempDataSet()
		{
			List<Trainingsziel> controls = _trainingsziele.Controls.OfType<Trainingsziel>().ToList();
			var moduldata = new ModuleData[controls.Count];
			for (int i = 0; i < controls.Count; i++)
			{
				moduldata[i] = new ModuleData();
				controls[i].CollectData(moduldata[i]);
			}
			return moduldata;
		}

		/// <summary>
		/// Keeps at most one primary goal: when a row is checked as primary, every other row is
		/// unchecked before the summary is rebuilt.
		/// </summary>
		void ziel_PrimaryChecked(object sender, EventArgs e)
		{
			if (_submitChanged)
			{
				foreach (Trainingsziel ziel in _trainingsziele.Controls.OfType<Trainingsziel>())
				{
					if (ziel != sender)
						ziel.UncheckPrimary();
				}
				RefreshSummary(GetTempDataSet());
			}
		}
		#endregion

		/// <summary>
		/// The text is the configured name, or the edited name for editable goals, followed by the
		/// extra text in parentheses when the text field is visible. For example, edited name
		/// "Walking", text "30" and unit "min" give "Walking (30 min)"; an empty unit gives
		/// "Walking (30)".
		/// </summary>
		string CreateZieltext(TrainingszielConfig config, ModuleData data)
		{
			string retVale = config.Name;
			if (config.Editable)
			{
				retVale = data.EditedName;
			}
			if (config.TextField.Visible)
			{
				retVale += " (" + data.AdditionalText;
				if (config.TextField.Unit != string.Empty)
				{
					retVale += " " + config.TextField.Unit;
				}
				retVale += ")";
			}
			return retVale;
		}

		/// <summary>
		/// Each record is matched to its configuration by Id. A primary record sets
		/// "trainingsziel.primaer", and if several records are primary the last match overwrites
		/// the earlier ones. Primary records are never listed as secondary. Secondary texts are
		/// joined with ", ", so goals A and B give "A, B". Keys with nothing to show are set to
		/// null.
		/// </summary>
		void RefreshSummary(ModuleData[] data)
		{
			string secunarTrainingszel = "";
			var hasZielPrimary = false;

			bool isFirst = true;
			foreach (var patData in data)
			{
				if (patData.Primary)
				{
					foreach (var config in _layout.Trainingsziele)
					{
						if (config.Id == patData.Id)
						{
							EvmeVioUI.Instance.SummaryController.SetValue("trainingsziel.primaer", CreateZieltext(config, patData));
						}
					}
					hasZielPrimary = true;
				}
				else
					if (patData.Secundary)
					{
						foreach (var config in _layout.Trainingsziele)
						{
							if (config.Id == patData.Id)
							{
								if (!isFirst)
									secunarTrainingszel += ", ";
								else
									isFirst = false;
								secunarTrainingszel += CreateZieltext(config, patData);
							}
						}
					}
			}
			if (!hasZielPrimary)
				EvmeVioUI.Instance.SummaryController.SetValue("trainingsziel.primaer", null);
			if (secunarTrainingszel == string.Empty)
				EvmeVioUI.Instance.SummaryController.SetValue("trainingsziel.sonstige", null);
			else
				EvmeVioUI.Instance.SummaryController.SetValue("trainingsziel.sonstige", secunarTrainingszel);
		}

		#region overrides
		/// <summary>
		/// Clears every row while events are suppressed, so the summary is not rebuilt once per
		/// row, then defers to the base reset.
		/// </summary>
		public override bool Reset(string id, Application.Modules.ModuleInfo info)
		{
			_submitChanged = false;
			foreach (var ziel in _trainingsziele.Controls.OfType<Trainingsziel>())
			{
				ziel.Clear();
			}
			_submitChanged = true;
			return base.Reset(id, info);
		}

		/// <summary>
		/// Rebuilds the summary from stored data without touching the rows. Each ModuleData dataset
		/// triggers a full rebuild, so with several such datasets the last one determines the
		/// summary.
		/// </summary>
		public override bool PrepareData(List<ModuleDataSet> datasets)
		{
			if (datasets != null)
			{
				foreach (ModuleDataSet dataset in datasets)
				{
					if (dataset.DataSet != null && dataset.DataType == typeof(ModuleData))
					{
						var moduleData = new List<ModuleData>();
						foreach (ModuleData data in dataset.DataSet)
						{
							moduleData.Add(data);
						}
						RefreshSummary(moduleData.ToArray());
					}
				}
			}
			
			return base.PrepareData(datasets);
		}

		/// <summary>
		/// Rows are matched to records by Id, not by position. A record whose Id matches no row is
		/// ignored, and a row that matches several records receives each of them in turn.
		/// </summary>
		public override bool FillData(List<ModuleDataSet> datasets)
		{
			_trainingsziele.SuspendLayout();
			_submitChanged = false;

			if (datasets != null)
			{
				foreach (ModuleDataSet dataset in datasets)
				{
					if (dataset.DataSet != null && dataset.DataType == typeof(ModuleData))
					{
						foreach (ModuleData data in dataset.DataSet)
						{
							var trainingsZielSet = _trainingsziele.Controls.OfType<Trainingsziel>().ToList();
							for (int i = 0; i < trainingsZielSet.Count; i++)
							{
								var dt = (trainingsZielSet[i].Id == data.Id) ? trainingsZielSet[i] : null;
								if (dt != null)
								{
									dt.FillData(data);
								}
							}
						}
					}
				}
			}
			_submitChanged = true;
			_trainingsziele.ResumeLayout();
			return base.FillData(datasets);
		}
		/// <summary>
		/// Rows write into records by position, so the dataset is first resized to the number of
		/// configured goals, which equals the row count built by DoLayout. Missing records are
		/// appended with fresh internal ids, and surplus records are removed from the front. For
		/// example, 5 records and 3 goals drop the first two records, then row i writes into record
		/// i.
		/// </summary>
		public override bool CollectData(List<ModuleDataSet> datasets)
		{
			if (datasets != null)
			{
				foreach (ModuleDataSet dataset in datasets)
				{
					if (dataset.DataSet != null && dataset.DataType == typeof(ModuleData))
					{
						if (dataset.DataSet.Count != _layout.Trainingsziele.Length)
						{
							while (dataset.DataSet.Count < _layout.Trainingsziele.Length)
							{
								var data = new ModuleData();
								data.InternalId = ApplicationHelperTools.CreateId();
								dataset.DataSet.Add(data);
							}
							while (dataset.DataSet.Count > _layout.Trainingsziele.Length)
								dataset.DataSet.RemoveAt(0);
						}
						// merge data with controls.
						List<Trainingsziel> controls = _trainingsziele.Controls.OfType<Trainingsziel>().ToList();
						for (int i = 0; i < controls.Count; i++)
						{
							controls[i].CollectData(dataset.DataSet[i] as ModuleData);
						}
					}
				}
			}
			return base.CollectData(datasets);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._trainingsziele = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// _trainingsziele
			// 
			this._trainingsziele.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._trainingsziele.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this._trainingsziele.Location = new System.Drawing.Point(22, 32);
			this._trainingsziele.Name = "_trainingsziele";
			this._trainingsziele.Size = new System.Drawing.Size(564, 77);
			this._trainingsziele.TabIndex = 1;
			// 
			// ModuleUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._trainingsziele);
			this.Name = "ModuleUI";
			this.Size = new System.Drawing.Size(609, 122);
			this.Controls.SetChildIndex(this._trainingsziele, 0);
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel _trainingsziele;
		#endregion
	}
}
