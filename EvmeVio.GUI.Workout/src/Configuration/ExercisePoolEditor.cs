/*
 * Lists the exercise pools of one pool type with a picture and an activation state, lets the user
 * switch all exercises of a pool on or off, and opens a separate editor window for the selected
 * pool. FillPoolList builds one ExercisePoolListItem per non-empty pool from WorkoutManager's
 * factory. Selecting an item enables the toolbar and shows that pool's help page. While the editor
 * window is open, the list and the edit and export buttons are disabled until the EditPoolFinished
 * callback runs. Importing or resetting exercise overrides goes through the factory, and the list
 * is then rebuilt from the Internal pools.
 */
using System;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;
using System.Windows.Forms;

namespace EvmeVio.GUI.Workout.Configuration
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	using EvmeVio.Application;
	using EvmeVio.Application.Configuration;
	using EvmeVio.Application.Workout;
	using EvmeVio.Application.Workout.Exercises;
	using EvmeVio.GUI.Controls;
	using EvmeVio.GUI.Controls.Common;
	using EvmeVio.GUI.Style.Controls;
	using EvmeVio.GUI.Style.Controls.Toolbar;

	using EvmeVio.GUI.Workout.Properties;
	using System.Linq;
using System.ComponentModel;

	/// <summary>
	/// Zur Bearbeitung der Übungspools im evmevio
	/// </summary>
	public class ExercisePoolEditor : UserConfigurationControl
	{
		#region Methods

		/// <summary>
		/// Designer controls are created first; Init must come after InitializeComponent because
		/// the buttons it relabels don't exist before that.
		/// </summary>
		public ExercisePoolEditor()
		{
			InitializeComponent();
			Init();
		}

		/// <summary>
		/// Button texts come from localization and replace the designer's German defaults.
		/// </summary>
		private void Init()
		{
			_buttonDeactivate.Text = Localization.Application.ExercisePoolEditor_Disable;
			_buttonActivate.Text = Localization.Application.ExercisePoolEditor_Enable;
			_buttonEdit.Text = Localization.Common.Edit;
		}

		/// <summary>
		/// Bild für Übungspools laden
		/// </summary>
		private static Image GetPoolImage(ExercisePool pool)
		{
			// The logo path is the application folder plus exercises\logos\ plus the pool name
			// with illegal characters replaced by "_" and ".png" added. For example, a pool named
			// "A/B" gives "A_B.png".
			string imageFilename =
				System.IO.Path.Combine(ApplicationHelperTools.GetApplicationPath(), "exercises\\logos\\");
			imageFilename =
				System.IO.Path.Combine(imageFilename,
				                       ApplicationHelperTools.RemoveIllegalCharacters(pool.Name, "_") + ".png");
			// A logo file that is missing or can't be read throws here. The exception is swallowed
			// so the first exercise's thumbnail is used instead.
			try
			{
				// eigene LogoImage
				return new Bitmap(imageFilename);
			}
			catch (Exception)
			{
			}
			// default
			return WorkoutManager.Instance.Factory.GetThumbnail(pool.Exercises[0], -1);
		}

		/// <summary>
		/// FillPoolList uses this to keep empty pools out of the list.
		/// </summary>
		private static bool PoolHasExercises(ExercisePool pool)
		{
			return pool.Exercises.Length > 0;
		}

		/// <summary>
		/// Existing items are discarded and the list is rebuilt from the factory's current pools of
		/// the given type, in the order the factory returns them.
		/// </summary>
		protected void FillPoolList(ExercisePool.PoolTypes type)
		{
			_listBox.Items.Clear();

			foreach (ExercisePool pool in WorkoutManager.Instance.Factory.GetExercisePools(type))
			{
				// A pool counts as active when at least one of its exercises is active. For
				// example, exercises with IsActive false, true, false give true. An empty pool
				// gives false, but empty pools are skipped just below.
				var aggregate = pool.Exercises.Aggregate(false, (current, info) => current | info.IsActive);
				// Pools without exercises are never listed. This also keeps GetPoolImage safe,
				// because its fallback reads Exercises[0].
				if (PoolHasExercises(pool))
				{
					// The pool's own LogoImage wins when it is set; otherwise GetPoolImage
					// supplies a logo file or the first exercise's thumbnail.
					ExercisePoolListItem item = new ExercisePoolListItem(
						pool.LogoImage ??
						(pool.Exercises.Length > 0 ? GetPoolImage(pool) : null),
						pool.Name, pool){RoundImage = false, IsActive = aggregate};

					// When the user toggles the item, this handler writes the new state to every
					// exercise of the pool.
					item.ActivationChanged += ElementActivationChanged;
					_listBox.Items.Add(item);
				}
			}
			if (_listBox.Items.Count > 0)
			{
				// Selecting the first item raises SelectedIndexChanged, which enables the buttons
				// and shows that pool's help page.
				_listBox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// The handler can only clear Ok, never set it, so a false from any handler vetoes the
		/// change. PoolActivation returns false when the item has no pool.
		/// </summary>
		private void ElementActivationChanged(object sender, EventArgs e)
		{
			((ExercisePoolActivationEventArgs) e).Ok &= PoolActivation((ExercisePoolListItem) sender);
		}

		/// <summary>
		/// Wired to SelectedIndexChanged in InitializeComponent. This runs for both programmatic
		/// and user selection changes.
		/// </summary>
		private void ListBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			// Activate, deactivate, edit and export are enabled only while an item is selected.
			var hasSelectedItem = _listBox.SelectedIndex >= 0;
			_buttonActivate.Enabled = hasSelectedItem;
			_buttonDeactivate.Enabled = hasSelectedItem;
			_buttonEdit.Enabled = hasSelectedItem;
			buttonExportExerciseOverrides.Enabled = hasSelectedItem;
			var pool = GetSelectedPool();
			if (pool != null)
			{
				ShowHelp(pool);
			}
		}

		private void ShowHelp(ExercisePool pool)
		{
			// The pool's HelpUri is passed to the info browser unchanged.
			var url = pool.HelpUri;
			_infoBrowser.ShowUrl(url);
		}

		private ExercisePool GetSelectedPool()
		{
			// Returns null when nothing is selected. Callers that use the result directly depend
			// on a selection existing.
			if (_listBox.SelectedItem == null)
			{
				return null;
			}
			// The cast holds because FillPoolList only adds ExercisePoolListItem objects.
			return ((ExercisePoolListItem)_listBox.SelectedItem).DataItem;
		}

		/// <summary>
		/// Activate and deactivate share PoolActivation. The direction comes from item.IsActive,
		/// not from which button was clicked. Both rely on being enabled only while an item is
		/// selected.
		/// </summary>
		private void ButtonActivateClick(object sender, EventArgs e)
		{
			var item = (ExercisePoolListItem)_listBox.SelectedItem;
			PoolActivation(item);
		}

		private void ButtonDeactivateClick(object sender, EventArgs e)
		{
			var item = (ExercisePoolListItem)_listBox.SelectedItem;
			PoolActivation(item);
		}

		/// <summary>
		/// item.IsActive already holds the state the user asked for, and every exercise is set to
		/// match it. The exercises changed are those of the pool stored in item. Returns true
		/// only when item has a pool.
		/// </summary>
		private bool PoolActivation(ExercisePoolListItem item)
		{
			// Example: IsActive is true and the pool has three exercises, so all three are set to
			// true and the method returns true. With IsActive false the same three are set to
			// false instead.
			if (item.IsActive)
			{
				var pool = item.DataItem;
				if (pool != null)
				{
					foreach (var info in pool.Exercises)
					{
						info.IsActive = true;
					}
					// The list is repainted right away so the item shows the new activation state.
					_listBox.Invalidate(); _listBox.Refresh();
					return true;
				}
			}
			else
			{
				var pool = item.DataItem;
				if (pool != null)
				{
					foreach (var info in pool.Exercises)
					{
						info.IsActive = false;
					}
					_listBox.Invalidate(); _listBox.Refresh();
					return true;
				}
			}
			// Reached only when the item carries no pool, so ElementActivationChanged then clears
			// Ok.
			return false;
		}

		private void ButtonEditClick(object sender, EventArgs e)
		{
			EditPool();
		}

		/// <summary>
		/// Called from the edit button and from a double click on the list.
		/// </summary>
		public void EditPool()
		{
			// The list and the edit and export buttons stay disabled while the editor window is
			// open. EditPoolFinished turns them back on when that window closes.
			if (GetSelectedPool() == null)
			{
				return;
			}
			_buttonEdit.Enabled = false;
			_listBox.Enabled = false;
			buttonExportExerciseOverrides.Enabled = false;
			// The selection is read again after the list is disabled, so it can no longer change
			// before the editor gets the pool.
			ExercisePool pool = GetSelectedPool();
			// Zusätzliche editoren
			ExercisesEditView editor = new ExercisesEditView();
			// aktuell ausgewählten Pool übergeben, sodass nur dieser bearbeitet wird
			editor.Initialize(pool);
			// Editor anzeigen
			EvmeVioUI.Instance.ShowForm(editor, Localization.Application.ExercisePoolEditor_ExercisePool + " " + pool.Name,
			                              1024, 768, EditPoolFinished);
		}

		/// <summary>
		/// Passed to ShowForm as the close callback. The activate and deactivate buttons aren't
		/// touched because EditPool never disables them.
		/// </summary>
		public void EditPoolFinished()
		{
			ResumeLayout();
			_buttonEdit.Enabled = true;
			_listBox.Enabled = true;
			buttonExportExerciseOverrides.Enabled = true;
		}

		private void ListBoxMouseDoubleClick(object sender, MouseEventArgs e)
		{
			EditPool();
		}

		/// <summary>
		/// Returns the pools in list order. Empty pools never appear here because FillPoolList
		/// skips them.
		/// </summary>
		protected ExercisePool[] GetCurrentPools()
		{
			return
				_listBox.Items.Cast<ExercisePoolListItem>().Select(item => item.DataItem).ToArray();
		}

		/// <summary>
		/// selectedPool is used without a null check, so this depends on the export button being
		/// enabled only while a pool is selected.
		/// </summary>
		private void buttonExportExerciseOverrides_Click(object sender, EventArgs e)
		{
			var selectedPool = GetSelectedPool();
			var saveFileDialog = new SaveFileDialog
			                     	{
			                     		CheckPathExists = true,
			                     		Filter = "evmevio Übungsanpassungen *.mep|*.mep",
			                     		DefaultExt = "mep",
			                     		RestoreDirectory = true,
			                     		ValidateNames = true,
			                     		Title = Localization.Application.ExercisePoolEditor_ExportOverrides
			                     	};
			// A new dialog normally has an empty FileName, so the else branch suggests "<pool
			// name>.mep" with illegal characters replaced by "_".
			if (!String.IsNullOrEmpty(saveFileDialog.FileName))
			{
				saveFileDialog.FileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(saveFileDialog.FileName),
																 ApplicationHelperTools.RemoveIllegalCharacters(selectedPool.Name + ".mep", "_"));
			}
			else
			{
				// Example: pool "Core: Basic" becomes "Core_ Basic.mep" once illegal characters
				// are replaced by "_".
				saveFileDialog.FileName = ApplicationHelperTools.RemoveIllegalCharacters(selectedPool.Name + ".mep", "_");
			}
			// Nothing is exported if the user cancels.
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// The factory writes the selected pool's overrides to the path the user chose.
			WorkoutManager.Instance.Factory.ExportExerciseOverrides(selectedPool, saveFileDialog.FileName);
		}

		private void buttonImportExerciseOverrides_Click(object sender, EventArgs e)
		{
			// CheckFileExists makes the dialog return OK only for a file that exists.
			var openFileDialog = new OpenFileDialog
			                     	{
			                     		Filter = "evmevio Übungsanpassungen *.mep|*.mep",
			                     		CheckFileExists = true,
			                     		CheckPathExists = true,
			                     		DefaultExt = "mep",
			                     		RestoreDirectory = true,
			                     		ValidateNames = true,
			                     		Multiselect = false,
			                     		Title = Localization.Application.ExercisePoolEditor_ImportOverrides
			                     	};
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// The overrides file is handed to the factory as chosen, before the list is rebuilt.
			WorkoutManager.Instance.Factory.ImportExerciseOverrides(openFileDialog.FileName);
			// The list is rebuilt after an import so that the activation states and pictures
			// reflect the imported settings. Only Muscular pools are reloaded.
			FillPoolList(ExercisePool.PoolTypes.Internal);
		}

		/// <summary>
		/// The selection handler never enables or disables this button, so the null check is the
		/// only guard against an empty selection.
		/// </summary>
		private void buttonResetOverridesForPool_Click(object sender, EventArgs e)
		{
			if (GetSelectedPool() == null)
			{
				return;
			}
			// The pool name is inserted into the localized question text through String.Format.
			var answer = EvmeVioUI.Instance.ShowQuestion(
				String.Format(Localization.Application.ExerciseEditor_RevertOverridesPoolDescription, GetSelectedPool().Name));
			if (answer == DialogResult.Yes)
			{
				// Selection can't change during the modal question, so every GetSelectedPool call
				// here returns the same pool.
				WorkoutManager.Instance.Factory.ResetExerciseOverrides(GetSelectedPool());
				// The list is rebuilt after the reset so the shown states match the reset
				// settings.
				FillPoolList(ExercisePool.PoolTypes.Internal);
			}
		}

		/// <summary>
		/// Needs no selection because it resets overrides for all pools at once.
		/// </summary>
		private void buttonGlobalOverrideReset_Click(object sender, EventArgs e)
		{
			var answer =
				EvmeVioUI.Instance.ShowQuestion(
					Localization.Application.ExerciseEditor_RevertOverridesGlobalDescription);
			if (answer == DialogResult.Yes)
			{
				WorkoutManager.Instance.Factory.ResetGlobalExerciseOverrides();
				// This resets the settings of all pools, not just the selected one, so the whole
				// list is rebuilt.
				FillPoolList(ExercisePool.PoolTypes.Internal);
			}
		}
		#endregion


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Holds only ExercisePoolListItem entries, drawn owner-draw with a row height set in
		/// OnLoad.
		/// </summary>
		private EvmeVioListBox _listBox;
		/// <summary>
		/// Shows the HelpUri page of the selected pool.
		/// </summary>
		private InformationBrowserView _infoBrowser;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
		/// <summary>
		/// Starts disabled in the designer and is enabled by the first selection.
		/// </summary>
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonEdit;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonDeactivate;
		/// <summary>
		/// Activate and deactivate start hidden in the designer and nothing in the code shown makes
		/// them visible, so users toggle activation on the items themselves.
		/// </summary>
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonActivate;
		private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace2;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton buttonImportExerciseOverrides;
		/// <summary>
		/// Starts disabled in the designer, like the edit button, until a pool is selected.
		/// </summary>
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton buttonExportExerciseOverrides;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton buttonResetOverridesForPool;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton buttonGlobalOverrideReset;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override void OnLoad(EventArgs e)
		{
			// Styling is skipped in the designer and before the application instance exists,
			// because both branches would access runtime objects.
			if (!DesignMode && EvmeVioApplication.Instance != null)
			{
				// Layout is suspended so that the height and colour changes cause a single
				// relayout.
				this.SuspendLayout();

				// Each row is 85 pixels high, matching the OwnerDrawVariable draw mode set in the
				// designer.
				_listBox.ItemHeight = 85;
				_listBox.BackColor = GUITools.GetColor(EvmeVioColors.Background);
				_listBox.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

				this.BackColor = GUITools.GetColor(EvmeVioColors.Background);

				// These runtime icons replace the images assigned in InitializeComponent.
				buttonExportExerciseOverrides.Image = Resources.icon_export;
				buttonImportExerciseOverrides.Image = Resources.IconPaste23;

				this.ResumeLayout(true);
			}
			// base.OnLoad raises the Load event, so it runs last and Load subscribers see the
			// styled control.
			base.OnLoad(e);
		}


		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExercisePoolEditor));
			this._listBox = new EvmeVioListBox();
			this._infoBrowser = new InformationBrowserView();
			this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
			this.buttonResetOverridesForPool = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
			this.buttonGlobalOverrideReset = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this.buttonImportExerciseOverrides = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this.buttonExportExerciseOverrides = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._buttonDeactivate = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._buttonActivate = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this._buttonEdit = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this.verticalControlSpace2 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
			this._evmeVioToolPanel.SuspendLayout();
			this.evmeVioToolBar1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _listBox
			// 
			this._listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left));
			this._listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this._listBox.FocusOnMouseOver = false;
			this._listBox.IntegralHeight = false;
			this._listBox.Location = new System.Drawing.Point(0, 60);
			this._listBox.Name = "_listBox";
			this._listBox.ShowHiddenItems = false;
			this._listBox.Size = new System.Drawing.Size(380, 511);
			this._listBox.TabIndex = 0;
			this._listBox.SelectedIndexChanged += new System.EventHandler(this.ListBoxSelectedIndexChanged);
			this._listBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListBoxMouseDoubleClick);
			// 
			// _infoBrowser
			// 
			this._infoBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._infoBrowser.Location = new System.Drawing.Point(402, 70);
			this._infoBrowser.Name = "_infoBrowser";
			this._infoBrowser.Padding = new System.Windows.Forms.Padding(30);
			this._infoBrowser.Size = new System.Drawing.Size(751, 501);
			this._infoBrowser.TabIndex = 25;
			// 
			// _evmeVioToolPanel
			// 
			this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._evmeVioToolPanel.Controls.Add(this.buttonResetOverridesForPool);
			this._evmeVioToolPanel.Controls.Add(this.evmeVioToolBar1);
			this._evmeVioToolPanel.Controls.Add(this.buttonExportExerciseOverrides);
			this._evmeVioToolPanel.Controls.Add(this._buttonDeactivate);
			this._evmeVioToolPanel.Controls.Add(this._buttonActivate);
			this._evmeVioToolPanel.Controls.Add(this._buttonEdit);
			this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._evmeVioToolPanel.DrawBackground = true;
			this._evmeVioToolPanel.DrawBottomLine = false;
			this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
			this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
			this._evmeVioToolPanel.Size = new System.Drawing.Size(1153, 60);
			this._evmeVioToolPanel.TabIndex = 50;
			// 
			// buttonResetOverridesForPool
			// 
			this.buttonResetOverridesForPool.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.buttonResetOverridesForPool.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ArrowBack;
			this.buttonResetOverridesForPool.CenterText = false;
			this.buttonResetOverridesForPool.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonResetOverridesForPool.ForeColor = System.Drawing.Color.White;
			this.buttonResetOverridesForPool.GlobalShortCut = System.Windows.Forms.Keys.None;
			this.buttonResetOverridesForPool.Image = global::EvmeVio.GUI.Workout.Properties.Resources.icon_export;
			this.buttonResetOverridesForPool.ImageId = "icon_export";
			this.buttonResetOverridesForPool.IsSelected = false;
			this.buttonResetOverridesForPool.Location = new System.Drawing.Point(956, 0);
			this.buttonResetOverridesForPool.Name = "buttonResetOverridesForPool";
			this.buttonResetOverridesForPool.ProcessGlobalKeyEvents = true;
			this.buttonResetOverridesForPool.Size = new System.Drawing.Size(140, 40);
			this.buttonResetOverridesForPool.TabIndex = 53;
			this.buttonResetOverridesForPool.Text = "Anpassungen zurücksetzen";
			this.buttonResetOverridesForPool.UseVisualStyleBackColor = true;
			this.buttonResetOverridesForPool.Click += new System.EventHandler(this.buttonResetOverridesForPool_Click);
			// 
			// evmeVioToolBar1
			// 
			this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.evmeVioToolBar1.Controls.Add(this.buttonGlobalOverrideReset);
			this.evmeVioToolBar1.Controls.Add(this.buttonImportExerciseOverrides);
			this.evmeVioToolBar1.DrawBackground = true;
			this.evmeVioToolBar1.DrawBottomLine = true;
			this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
			this.evmeVioToolBar1.Name = "evmeVioToolBar1";
			this.evmeVioToolBar1.Size = new System.Drawing.Size(380, 60);
			this.evmeVioToolBar1.TabIndex = 52;
			// 
			// buttonGlobalOverrideReset
			// 
			this.buttonGlobalOverrideReset.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.buttonGlobalOverrideReset.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ArrowBack;
			this.buttonGlobalOverrideReset.CenterText = false;
			this.buttonGlobalOverrideReset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonGlobalOverrideReset.ForeColor = System.Drawing.Color.White;
			this.buttonGlobalOverrideReset.GlobalShortCut = System.Windows.Forms.Keys.None;
			this.buttonGlobalOverrideReset.Image = global::EvmeVio.GUI.Workout.Properties.Resources.IconPaste23;
			this.buttonGlobalOverrideReset.ImageId = "icon_paste23";
			this.buttonGlobalOverrideReset.IsSelected = false;
			this.buttonGlobalOverrideReset.Location = new System.Drawing.Point(59, 0);
			this.buttonGlobalOverrideReset.Name = "buttonGlobalOverrideReset";
			this.buttonGlobalOverrideReset.ProcessGlobalKeyEvents = true;
			this.buttonGlobalOverrideReset.Size = new System.Drawing.Size(169, 40);
			this.buttonGlobalOverrideReset.TabIndex = 8;
			this.buttonGlobalOverrideReset.Text = "alle Anpassungen zurücksetzen";
			this.buttonGlobalOverrideReset.UseVisualStyleBackColor = true;
			this.buttonGlobalOverrideReset.Click += new System.EventHandler(this.buttonGlobalOverrideReset_Click);
			// 
			// buttonImportExerciseOverrides
			// 
			this.buttonImportExerciseOverrides.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.buttonImportExerciseOverrides.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ArrowBack;
			this.buttonImportExerciseOverrides.CenterText = false;
			this.buttonImportExerciseOverrides.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonImportExerciseOverrides.ForeColor = System.Drawing.Color.White;
			this.buttonImportExerciseOverrides.GlobalShortCut = System.Windows.Forms.Keys.None;
			this.buttonImportExerciseOverrides.Image = global::EvmeVio.GUI.Workout.Properties.Resources.IconPaste23;
			this.buttonImportExerciseOverrides.ImageId = "icon_paste23";
			this.buttonImportExerciseOverrides.IsSelected = false;
			this.buttonImportExerciseOverrides.Location = new System.Drawing.Point(234, 0);
			this.buttonImportExerciseOverrides.Name = "buttonImportExerciseOverrides";
			this.buttonImportExerciseOverrides.ProcessGlobalKeyEvents = true;
			this.buttonImportExerciseOverrides.Size = new System.Drawing.Size(140, 40);
			this.buttonImportExerciseOverrides.TabIndex = 7;
			this.buttonImportExerciseOverrides.Text = "Anpassungen importieren";
			this.buttonImportExerciseOverrides.UseVisualStyleBackColor = true;
			this.buttonImportExerciseOverrides.Click += new System.EventHandler(this.buttonImportExerciseOverrides_Click);
			// 
			// buttonExportExerciseOverrides
			// 
			this.buttonExportExerciseOverrides.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.buttonExportExerciseOverrides.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ArrowBack;
			this.buttonExportExerciseOverrides.CenterText = false;
			this.buttonExportExerciseOverrides.Enabled = false;
			this.buttonExportExerciseOverrides.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonExportExerciseOverrides.ForeColor = System.Drawing.Color.White;
			this.buttonExportExerciseOverrides.GlobalShortCut = System.Windows.Forms.Keys.None;
			this.buttonExportExerciseOverrides.Image = global::EvmeVio.GUI.Workout.Properties.Resources.icon_export;
			this.buttonExportExerciseOverrides.ImageId = "icon_export";
			this.buttonExportExerciseOverrides.IsSelected = false;
			this.buttonExportExerciseOverrides.Location = new System.Drawing.Point(810, 0);
			this.buttonExportExerciseOverrides.Name = "buttonExportExerciseOverrides";
			this.buttonExportExerciseOverrides.ProcessGlobalKeyEvents = true;
			this.buttonExportExerciseOverrides.Size = new System.Drawing.Size(140, 40);
			this.buttonExportExerciseOverrides.TabIndex = 6;
			this.buttonExportExerciseOverrides.Text = "Anpassungen exportieren";
			this.buttonExportExerciseOverrides.UseVisualStyleBackColor = true;
			this.buttonExportExerciseOverrides.Click += new System.EventHandler(this.buttonExportExerciseOverrides_Click);
			// 
			// _buttonDeactivate
			// 
			this._buttonDeactivate.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._buttonDeactivate.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ArrowBack;
			this._buttonDeactivate.CenterText = false;
			this._buttonDeactivate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonDeactivate.ForeColor = System.Drawing.Color.White;
			this._buttonDeactivate.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._buttonDeactivate.Image = ((System.Drawing.Image)(resources.GetObject("_buttonDeactivate.Image")));
			this._buttonDeactivate.ImageId = "icon_edit";
			this._buttonDeactivate.IsSelected = false;
			this._buttonDeactivate.Location = new System.Drawing.Point(674, 0);
			this._buttonDeactivate.Name = "_buttonDeactivate";
			this._buttonDeactivate.ProcessGlobalKeyEvents = true;
			this._buttonDeactivate.Size = new System.Drawing.Size(130, 40);
			this._buttonDeactivate.TabIndex = 7;
			this._buttonDeactivate.Text = "Deaktivieren";
			this._buttonDeactivate.UseVisualStyleBackColor = true;
			this._buttonDeactivate.Visible = false;
			this._buttonDeactivate.Click += new System.EventHandler(this.ButtonDeactivateClick);
			// 
			// _buttonActivate
			// 
			this._buttonActivate.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._buttonActivate.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ArrowBack;
			this._buttonActivate.CenterText = false;
			this._buttonActivate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonActivate.ForeColor = System.Drawing.Color.White;
			this._buttonActivate.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._buttonActivate.Image = ((System.Drawing.Image)(resources.GetObject("_buttonActivate.Image")));
			this._buttonActivate.ImageId = "icon_edit";
			this._buttonActivate.IsSelected = false;
			this._buttonActivate.Location = new System.Drawing.Point(538, 0);
			this._buttonActivate.Name = "_buttonActivate";
			this._buttonActivate.ProcessGlobalKeyEvents = true;
			this._buttonActivate.Size = new System.Drawing.Size(130, 40);
			this._buttonActivate.TabIndex = 6;
			this._buttonActivate.Text = "Aktivieren";
			this._buttonActivate.UseVisualStyleBackColor = true;
			this._buttonActivate.Visible = false;
			this._buttonActivate.Click += new System.EventHandler(this.ButtonActivateClick);
			// 
			// _buttonEdit
			// 
			this._buttonEdit.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._buttonEdit.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.ArrowBack;
			this._buttonEdit.CenterText = false;
			this._buttonEdit.Enabled = false;
			this._buttonEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._buttonEdit.ForeColor = System.Drawing.Color.White;
			this._buttonEdit.GlobalShortCut = System.Windows.Forms.Keys.None;
			this._buttonEdit.Image = ((System.Drawing.Image)(resources.GetObject("_buttonEdit.Image")));
			this._buttonEdit.ImageId = "icon_edit";
			this._buttonEdit.IsSelected = false;
			this._buttonEdit.Location = new System.Drawing.Point(402, 0);
			this._buttonEdit.Name = "_buttonEdit";
			this._buttonEdit.ProcessGlobalKeyEvents = true;
			this._buttonEdit.Size = new System.Drawing.Size(130, 40);
			this._buttonEdit.TabIndex = 5;
			this._buttonEdit.Text = "Bearbeiten";
			this._buttonEdit.UseVisualStyleBackColor = true;
			this._buttonEdit.Click += new System.EventHandler(this.ButtonEditClick);
			// 
			// verticalControlSpace2
			// 
			this.verticalControlSpace2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.verticalControlSpace2.Location = new System.Drawing.Point(380, 0);
			this.verticalControlSpace2.Name = "verticalControlSpace2";
			this.verticalControlSpace2.Size = new System.Drawing.Size(10, 580);
			this.verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.BackgroundColor;
			this.verticalControlSpace2.TabIndex = 51;
			this.verticalControlSpace2.Text = "verticalControlSpace2";
			// 
			// ExercisePoolEditor
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.verticalControlSpace2);
			this.Controls.Add(this._evmeVioToolPanel);
			this.Controls.Add(this._infoBrowser);
			this.Controls.Add(this._listBox);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ExercisePoolEditor";
			this.Size = new System.Drawing.Size(1153, 571);
			this._evmeVioToolPanel.ResumeLayout(false);
			this.evmeVioToolBar1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
