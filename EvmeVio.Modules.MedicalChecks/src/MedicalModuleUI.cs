/*
 * Builds a vertical stack of finding-element controls from the module's configured elements,
 * creating each one by type name and keying it by element id in _elementHook. That map carries all
 * the data flow. FillData pushes stored rows into the matching controls by TestId, and CollectData
 * rebuilds the rows from the controls. Value changes and print requests turn element summaries
 * into body-view entries. Element heights set the panel height, and the panel height sets the size
 * of this control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls.Modules;


namespace EvmeVio.Modules.MedicalChecks
{
	public class MedicalModuleUI : ModuleUIBase
	{
		internal static string CurrentHelp;

		/// <summary>
		/// Null when built with the parameterless constructor; element setup and the data methods
		/// dereference it, so they need the module constructor.
		/// </summary>
		private readonly Module _module;
		private bool _focused;
		/// <summary>
		/// Maps element id to its control; it is cleared and refilled on each Reset, and Add throws
		/// if two configured elements share an id.
		/// </summary>
		private readonly Dictionary<string, FindingBaseElement> _elementHook = new Dictionary<string, FindingBaseElement>();

		#region constructor
		public MedicalModuleUI()
		{
			InitializeComponent();
		}

		public MedicalModuleUI(Module module)
		{
			_module = module;
			InitializeComponent();
		}

		#endregion

		#region initialization

		public override bool Reset(string id, ModuleInfo info)
		{
			InitializeElements();
			return base.Reset(id, info);
		}

		private void InitializeElements()
		{
			// Off the panel's UI thread, the build is handed to InvokeSafe instead of running
			// here.
			if (_panelElements.InvokeRequired)
			{
				_panelElements.InvokeSafe(DoInitializeElements);
				return;
			}

			DoInitializeElements();
		}

		private void DoInitializeElements()
		{
			// Old element controls are disposed, not just removed.
			_panelElements.Controls.ClearAndDispose();

			var top = 0;
			var cnt = 0;

			_elementHook.Clear();

			foreach (var element in _module.Config.Elements)
			{
				// An entry whose type does not yield a FindingBaseElement is skipped and gets no
				// hook, so FillData ignores stored data for its id.
				var gui = Type.GetType(element.FindingElementInplementation).TryCreateInstance() as FindingBaseElement;

				if (gui != null)
				{
					_panelElements.Controls.Add(gui);

					gui.DisplayName = element.DisplayName;
					gui.Id = element.Id;
					gui.HelpId = element.Help;
					gui.Configure(element.Configuration);
					// Elements stack top to bottom: heights 40 and 60 give tops 0 and 40 and a
					// panel height of 100.
					gui.Top = top;
					top += gui.Height;
					gui.Left = 0;
					gui.Width = _panelElements.Width;
					gui.Resize += gui_Resize;
					// Striping counts only the elements that were created, so skipped entries do
					// not break the alternation.
					gui.BackColor = cnt % 2 == 1 ? GUITools.GetColor(EvmeVioColors.GrayLightLight) : GUITools.GetColor(EvmeVioColors.Background);
					gui.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;

					gui.ValueChanged += new EventHandler(gui_ValueChanged);

					_elementHook.Add(element.Id, gui);
					cnt++;
				}
			}

			// Setting the height fires _panelElements_Resize, which resizes this control.
			_panelElements.Height = top;
		}

		void gui_ValueChanged(object sender, EventArgs e)
		{
			var el = sender as FindingBaseElement;
			if (el != null)
				FillSummary(el.Id, el.SummaryHeadline, el.SummaryDescription);
		}
		
		private void FillSummary(string id, string header, string data)
		{
			// Does nothing without a BodyViewController instance; a fresh data object is created
			// only to ask for this module's remark region.
			if (BodyViewController.Instance != null)
			{
				BodyViewController.Instance.SetSummaryData(id, ((MedicalModuleData)_module.CreateDataObject()).GetRemarkRegion(), header, data);
			}
		}

		#endregion

		#region IModuleUI Member

		public override bool FocusFirstElement()
		{
			return _panelElements.Controls.Count > 0 && _panelElements.Controls[0].Focus();
		}

		/// <summary>
		/// Also targets the first element, the same as FocusFirstElement.
		/// </summary>
		public override bool FocusCurrentElement()
		{
			return _panelElements.Controls.Count > 0 && _panelElements.Controls[0].Focus();
		}

		/// <summary>
		/// Empty and without a base call, so clicks raise no Click event.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
		}

		#endregion

		private void gui_Resize(object sender, EventArgs e)
		{
			LayoutElements();
		}

		/// <summary>
		/// Restacks the elements in panel order after one changes height; the foreach cast throws
		/// if the panel holds any other control type.
		/// </summary>
		private void LayoutElements()
		{
			var top = 0;

			foreach (FindingBaseElement gui in _panelElements.Controls)
			{
				gui.Top = top;
				top += gui.Height;
			}

			_panelElements.Height = top;
		}

		private void _panelElements_Resize(object sender, EventArgs e)
		{
			// Height is the panel bottom plus a 10-pixel margin: panel top 38 and height 100 give
			// 148.
			Height = _panelElements.Top + _panelElements.Height + 10;
		}

		#region datahandling

		public override bool PrepareData(List<ModuleDataSet> datasets)
		{
			return FillData(datasets);
		}

		public override bool FillData(List<ModuleDataSet> datasets)
		{
			if (datasets != null)
			{
				foreach (var set in datasets)
				{
					// Only uses sets whose DataType equals the runtime type of this module's data
					// object; it skips rows whose TestId has no hook.
					if (set.DataType == _module.CreateDataObject().GetType() && set.DataSet != null)
					{
						foreach (MedicalModuleData data in set.DataSet)
						{
							if (_elementHook.ContainsKey(data.TestId))
								_elementHook[data.TestId].SetData(data.Data);
						}
					}
				}
			}

			return base.FillData(datasets);
		}

		public override bool CollectData(List<ModuleDataSet> datasets)
		{
			if (datasets != null)
			{
				foreach (var set in datasets)
				{
					if (set.DataType == (_module.CreateDataObject()).GetType() && set.DataSet != null)
					{
						// Empties the set and writes one new row per element, each with a fresh
						// InternalId, so earlier rows are replaced.
						set.DataSet.Clear();
						foreach (string id in _elementHook.Keys)
						{
							var data = (MedicalModuleData)_module.CreateDataObject(); 
							data.InternalId = ApplicationHelperTools.CreateId();
							data.TestId = id;
							data.Data = _elementHook[id].GetData();
							set.DataSet.Add(data);
						}
					}
				}
			}
			return base.CollectData(datasets);
		}

		/// <summary>
		/// Reads stored rows, not the live controls: the headline comes from the element, the
		/// description from GetSummaryPrintDescription. Always returns true.
		/// </summary>
		public virtual bool SetBodyViewPrintData(List<ModuleDataSet> datasets, BodyViewData data)
		{
			if (datasets != null)
			{
				foreach (var set in datasets)
				{
					if (set.DataType == _module.CreateDataObject().GetType() && set.DataSet != null)
					{
						foreach (MedicalModuleData mData in set.DataSet)
						{
							if (_elementHook.ContainsKey(mData.TestId))
							{
								var elem = _elementHook[mData.TestId];
								data.SetSummaryData(elem.Id, ((MedicalModuleData)_module.CreateDataObject()).GetRemarkRegion(), elem.SummaryHeadline, elem.GetSummaryPrintDescription(mData.Data));
							}
						}
					}
				}
			}

			return true;
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private IContainer components;
		private Panel _panelElements;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			_panelElements = new System.Windows.Forms.Panel();
			SuspendLayout();
			// 
			// _panelElements
			// 
			_panelElements.Anchor = System.Windows.Forms.AnchorStyles.Top;
			_panelElements.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			_panelElements.Location = new System.Drawing.Point(85, 38);
			_panelElements.Name = "_panelElements";
			_panelElements.Size = new System.Drawing.Size(524, 166);
			_panelElements.TabIndex = 1;
			_panelElements.Resize += new System.EventHandler(_panelElements_Resize);
			// 
			// MedicalModuleUI
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(_panelElements);
			Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Name = "MedicalModuleUI";
			Size = new System.Drawing.Size(691, 216);
			Controls.SetChildIndex(_panelElements, 0);
			ResumeLayout(false);

		}

		#endregion

		private delegate void InitializeInvoker();

	}
}
