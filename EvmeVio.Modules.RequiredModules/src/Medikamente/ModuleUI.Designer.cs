using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;
using EvmeVio.Modules.RequiredModules.Medikamente.Controls;
using EvmeVio.Modules.RequiredModules.Medikamente.Datenbank;

using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.RequiredModules.Medikamente
{
    public class ModuleUI : ModuleUIBase
    {
        readonly Module _module;
        Betablocker _currentBetablocker;
        bool _dontParse;
        string _entered_Medikament = string.Empty;
        string _fittingMedikament = string.Empty;
        bool _medikamentChanged;
        readonly MedicalMaxPulseWatcher _watcher;

        private Datenbank.Medikamente _medikamente;

        /// <summary>
        ///     Erforderlicher Designervariable.
        /// </summary>
        IContainer components;
        private Panel _backpanel;
        private Label label1;
        private OskTextBox _textMedikament;
        private Button _buttonNetDoctor;
        private ListBox _lvPossibleMedikamente;
        private ContentGroupBox _groupBetablocker;
        private ContentGroupBox _group;
        private Timer _timer_VKParser;
        private ContentPanel _betablockerPanel;
        private Label _labelKeinBetablocker;
        private EvmeVioListBox _lvMedikamente;
        private Button _buttonDelete;
        private Label _labelMaxpuls;
        private Label _labelBetablocker;
        private Button _buttonDelBetablocker;
        private OskTextBox _textMaxpuls;
        private Label _labelBetablockerHeader;

        public ModuleUI()
        {
            InitializeComponent();
        }

        public ModuleUI(Module module, MedicalMaxPulseWatcher watcher)
        {
            _watcher = watcher;
            _module = module;
            InitializeComponent();

            if (EvmeVioApplication.Instance != null)
            {
                _labelBetablockerHeader.Text = Localization.Application.Medikamente_HeaderText;
            }
        }

        internal string BestMatchMedikament
        {
            get { return _fittingMedikament; }
            set
            {
                _timer_VKParser.Stop();
                _dontParse = true;
                _fittingMedikament = value;

                if (_fittingMedikament != string.Empty)
                {
                    // überschreibe alten text, wenn möglich mit speziellen einladendem text
                    Medikament m = _medikamente.GetMedikamentByName(_fittingMedikament);
                    _textMedikament.Text = m.ToString();
                    _textMedikament.Select(_entered_Medikament.Length, _fittingMedikament.Length - _entered_Medikament.Length);
                }

                _medikamentChanged = false;
                _dontParse = false;
                _timer_VKParser.Start();
            }
        }

        Betablocker Betablocker
        {
            get { return _currentBetablocker; }
            set
            {
                Betablocker oldBetablocker = _currentBetablocker;

                _currentBetablocker = value;

                if (_currentBetablocker == null)
                {
                    _buttonDelBetablocker.Visible = _labelBetablocker.Visible = _labelMaxpuls.Visible = _textMaxpuls.Visible = false;
                    _labelKeinBetablocker.Visible = true;
                    _textMaxpuls.Text = "";
                    _labelBetablocker.Text = "";

                    if (!_dontParse)
                        _watcher.OnDataChange(_module, -1, false);
                }
                else if (!_dontParse)
                {
                    var betablockerMaxpuls = new BetablockerMaxpuls();
                    betablockerMaxpuls.MaxPulse = _currentBetablocker.MaxPuls;

                    if (EvmeVioUI.Instance.ShowDialog(betablockerMaxpuls, betablockerMaxpuls.CheckDialogFinished, GlobalizationManager.Instance.GetUIString(GetType(), "Maximalpuls"), betablockerMaxpuls.Width + 155, betablockerMaxpuls.Height + 122, true) == DialogResult.Cancel)
                    {
                        _currentBetablocker = oldBetablocker;
                    }
                    else
                    {
                        _buttonDelBetablocker.Visible = _labelBetablocker.Visible = _labelMaxpuls.Visible = _textMaxpuls.Visible = true;
                        _labelKeinBetablocker.Visible = false;

                        _textMaxpuls.Text = betablockerMaxpuls.MaxPulse.ToString();
                        _labelBetablocker.Text = _currentBetablocker.Name;

                        if (!_dontParse)
                            _watcher.OnDataChange(_module, betablockerMaxpuls.MaxPulse, false);
                    }
                }
                else
                {
                    _buttonDelBetablocker.Visible = _labelBetablocker.Visible = _labelMaxpuls.Visible = _textMaxpuls.Visible = true;
                    _labelKeinBetablocker.Visible = false;

                    _textMaxpuls.Text = _currentBetablocker.MaxPuls.ToString();
                    _labelBetablocker.Text = _currentBetablocker.Name;
                }

                ProcessData();
            }
        }

        internal void Initialize(Datenbank.Medikamente medikamente)
        {
            _medikamente = medikamente;
            _betablockerPanel.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _betablockerPanel.BorderColor = GUITools.GetColor(EvmeVioColors.Gray);
            _betablockerPanel.FillColor = GUITools.GetColor(EvmeVioColors.GrayLightLight);
            _betablockerPanel.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

            _lvMedikamente.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _lvMedikamente.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

            _buttonNetDoctor.Text = GlobalizationManager.Instance.GetUIString(GetType(), "ButtonNetDoctor");
            label1.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Medikamentlabel");
            _labelKeinBetablocker.Text = GlobalizationManager.Instance.GetUIString(GetType(), "KeinBetablocker");
            _labelMaxpuls.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Maxpuls");
            _group.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Listentitel");
            _groupBetablocker.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Betablockertitel");
            _buttonDelete.Text = GlobalizationManager.Instance.GetUIString(GetType(), "ButtonMedikamentloeschen");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.netdoktor.de/medikamente/index.shtml");
        }

        private void _textMedikament_TextChanged(object sender, EventArgs e)
        {
            if (!_dontParse)
                _medikamentChanged = true;
        }

        void ChangeList()
        {
            _timer_VKParser.Stop();

            if (_medikamente != null)
            {
                var meds = new List<Medikament>(_medikamente.GetMedikamenteByString(_textMedikament.Text));
                _lvPossibleMedikamente.Items.Clear();

                _lvPossibleMedikamente.SuspendLayout();

                if (meds.Count > 0)
                {
                    meds.Sort(SortByName);

                    int c = 0;
                    foreach (Medikament medikament in meds)
                    {
                        if (c == 0 && _medikamentChanged)
                            BestMatchMedikament = medikament.ToString();

                        _lvPossibleMedikamente.Items.Add(medikament);
                        c++;
                    }
                }

                _lvPossibleMedikamente.ResumeLayout();

                _lvPossibleMedikamente.Visible = meds.Count > 0;

                _timer_VKParser.Start();
            }
        }

        int SortByName(Medikament m1, Medikament m2)
        {
            return m1.Name.CompareTo(m2.Name);
        }

        void SelectMedikament(string medikament)
        {
            if (medikament != string.Empty)
            {
                Medikament med = _medikamente.GetMedikamentByName(medikament);

                if (med != null)
                {
                    if (med is Betablocker)
                    {
                        Betablocker = med as Betablocker;
                    }
                    else
                    {
                        var i = new MedikamentenListItem(med.ToString());
                        _lvMedikamente.Items.Add(i);
                        CalcHeights();
                    }
                }
                else
                {
                    var i = new MedikamentenListItem(medikament);
                    _lvMedikamente.Items.Add(i);
                    CalcHeights();
                }

                _textMedikament.Text = "";
                ChangeList();
                ProcessData();
                _textMedikament.Focus();
            }
        }

        public override bool Reset(string id, ModuleInfo info)
        {
            _dontParse = true;
            _lvMedikamente.Items.Clear();
            _textMedikament.Text = "";
            _lvPossibleMedikamente.Visible = false;

            Betablocker = null;
            CalcHeights();

            _dontParse = false;

            return base.Reset(id, info);
        }

        void timer_restart(object sender, KeyEventArgs a)
        {
            _timer_VKParser.Stop();

            if (a != null)
            {
                if (a.KeyCode == Keys.Back && sender == _textMedikament)
                {
                    _medikamentChanged = false;
                    ChangeList();
                }

                if (a.KeyCode == Keys.Down && sender == _textMedikament && _textMedikament.Text != string.Empty && _lvPossibleMedikamente.Items.Count > 0)
                {
                    _lvPossibleMedikamente.Focus();
                    _lvPossibleMedikamente.SelectedIndex = 0;
                }

                if (a.KeyCode == Keys.Return && sender == _textMedikament)
                {
                    _medikamentChanged = false;
                    a.Handled = true;
                    a.SuppressKeyPress = true;
                    _textMedikament.Text = _textMedikament.Text.Trim();
                    SelectMedikament(_textMedikament.Text);
                }

                if (a.KeyCode == Keys.Escape && sender == _textMedikament)
                {
                    _medikamentChanged = false;
                    a.Handled = true;
                    a.SuppressKeyPress = true;
                    _textMedikament.Text = "";
                    ChangeList();
                }
            }

            _timer_VKParser.Start();
        }

        void keypress_catcher(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                e.Handled = true;
        }

        void _timer_VKParser_Tick(object sender, EventArgs e)
        {
            if (_medikamentChanged & !_dontParse)
            {
                _entered_Medikament = _textMedikament.Text;
                ChangeList();
                _medikamentChanged = false;
            }
        }

        private void _lvPossibleMedikamente_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        void _lvPossibleMedikamente_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13 && _lvPossibleMedikamente.SelectedIndex >= 0)
                SelectMedikament(_lvPossibleMedikamente.Items[_lvPossibleMedikamente.SelectedIndex].ToString());
           
        }

        void CalcHeights()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(CalcHeights));
                return;
            }

            int newHeight = _lvMedikamente.Items.Count * _lvMedikamente.ItemHeight*2 + _lvMedikamente.ItemHeight;
            _lvMedikamente.Height = newHeight;
            _buttonDelete.Top = _lvMedikamente.Bottom + 10;
            Height = _buttonDelete.Bottom + 25;
            Size = new Size(Width, _buttonDelete.Bottom + 25);

            if (Parent != null)
                Parent.Height = Top + _buttonDelete.Bottom + 30;

            Invalidate();
        }

        private void _buttonDelBetablocker_Click(object sender, EventArgs e)
        {
            Betablocker = null;
            ProcessData();
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                ModuleDataSet dataset = datasets[0];

                if(dataset.DataSet.Count == 0)
                    dataset.DataSet.Add(new ModuleData());

                var data = dataset.DataSet[0] as ModuleData;
                string medikamente = CreateMedikamenteString();
                data.Medikamente = medikamente;
                data.Betablocker = _labelBetablocker.Text;
                data.Maxpuls = _textMaxpuls.Text == string.Empty ? -1 : double.Parse(_textMaxpuls.Text);
            }

            return true;
        }

        String CreateBetablockerString()
        {
            if (_currentBetablocker == null)
                return "";

            return CreateBetablockerString(_currentBetablocker.Name, _textMaxpuls.Text);
        }

        // bei der Volltextsuche werden Medikament und Betablocker in 2 verschiedene Felder geschrieben
        internal String CreateBetablockerString(String betablocker, String maxpuls)
        {
            if (betablocker == string.Empty)
                return "";
            return betablocker + ", " + GlobalizationManager.Instance.GetUIString(GetType(), "Maximalpuls") + ": " + maxpuls + " / min";
        }

        internal string CreateMedikamenteString()
        {
            string medikamente = _lvMedikamente.Items.Count > 0 ? ((MedikamentenListItem) _lvMedikamente.Items[0]).Medikament : "";

            for (int i = 1; i < _lvMedikamente.Items.Count; i++)
                medikamente += ", " + ((MedikamentenListItem) _lvMedikamente.Items[i]).Medikament;

            return medikamente;
        }

        public override bool FocusFirstElement()
        {
            return _textMedikament.Focus();
        }

        public override bool CheckDataValid()
        {
            if (_textMaxpuls.Text == string.Empty)
                return true; // kann leer sein, wird automatisch berechnet

            double num;
            if (double.TryParse(_textMaxpuls.Text, out num))
                _labelMaxpuls.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            else
            {
                _labelMaxpuls.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                return false;
            }

            return true;
        }

        private void ProcessData()
        {
            if (!_dontParse)
            {
                string medikament = CreateMedikamenteString();
                string betablocker = CreateBetablockerString();
                RefreshSummary(medikament, betablocker);
            }
        }

        void RefreshSummary(string medikamente, string betablocker)
        {
            if (BodyViewController.Instance != null)
                BodyViewController.Instance.SetMedikamente(medikamente, betablocker);
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            _dontParse = true;

            _lvMedikamente.Items.Clear();

            Betablocker = null;
            _currentBetablocker = null;

            if (datasets != null && datasets.Count > 0)
            {
                ModuleDataSet dataset  = datasets[0];
                if (dataset.DataSet != null && dataset.DataSet.Count > 0)
                {
                    var data = dataset.DataSet[0] as ModuleData;

                    if (!string.IsNullOrEmpty(data.Medikamente))
                    {
                        string[] meds = data.Medikamente.Split(",".ToCharArray());
                        foreach (string s in meds)
                        {
                            var i = new MedikamentenListItem(s.Trim());
                            _lvMedikamente.Items.Add(i);
                        }
                    }

                    if (data.Betablocker != null && data.Betablocker != string.Empty)
                    {
                        Betablocker = _medikamente.GetMedikamentByName(data.Betablocker) as Betablocker;
                        _textMaxpuls.Text = data.Maxpuls.ToString();
                    }
                }
            }

            CalcHeights();

            string medikament = CreateMedikamenteString();
            string betablocker = CreateBetablockerString();
            RefreshSummary(medikament, betablocker);

            _dontParse = false;

            return true;
        }

        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
            {
                ModuleDataSet dataset = datasets[0];
                if (dataset.DataSet != null && dataset.DataSet.Count > 0)
                {
                    var data = dataset.DataSet[0] as ModuleData;

                    string medikament = data.Medikamente != null ? data.Medikamente : "";
                    string betablocker = data.Betablocker != null ? CreateBetablockerString(data.Betablocker, data.Maxpuls.ToString()) : "";
                    RefreshSummary(medikament, betablocker);
                }
            }

            return true;
        }

        private void _lvMedikamente_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_lvMedikamente.SelectedIndices.Count > 0)
                _buttonDelete.Enabled = true;
            else
                _buttonDelete.Enabled = false;
        }

        private void _buttonDelete_Click(object sender, EventArgs e)
        {
            _lvMedikamente.Items.RemoveAt(_lvMedikamente.SelectedIndex);
            ProcessData();
            CalcHeights();
        }

        void _textMedikament_Enter(object sender, EventArgs e)
        {
            OnGotFocus(new EventArgs());
        }

        void _textMedikament_Leave(object sender, EventArgs e)
        {
            OnLostFocus(new EventArgs());
        }

        void _lvPossibleMedikamente_DoubleClick(object sender, EventArgs e)
        {
            if(_lvPossibleMedikamente.SelectedItems.Count > 0)
                SelectMedikament(_lvPossibleMedikamente.Items[_lvPossibleMedikamente.SelectedIndex].ToString());
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        ///     Bereinigung aller verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">
        ///     true, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._lvPossibleMedikamente = new System.Windows.Forms.ListBox();
            this._group = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._timer_VKParser = new System.Windows.Forms.Timer(this.components);
            this._lvMedikamente = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._backpanel = new System.Windows.Forms.Panel();
            this._betablockerPanel = new EvmeVio.GUI.Controls.Common.ContentPanel();
            this._labelKeinBetablocker = new System.Windows.Forms.Label();
            this._buttonDelBetablocker = new System.Windows.Forms.Button();
            this._textMaxpuls = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelMaxpuls = new System.Windows.Forms.Label();
            this._labelBetablocker = new System.Windows.Forms.Label();
            this._groupBetablocker = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._buttonNetDoctor = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this._textMedikament = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._buttonDelete = new System.Windows.Forms.Button();
            this._labelBetablockerHeader = new System.Windows.Forms.Label();
            this._backpanel.SuspendLayout();
            this._betablockerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lvPossibleMedikamente
            // 
            this._lvPossibleMedikamente.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._lvPossibleMedikamente.Location = new System.Drawing.Point(67, 127);
            this._lvPossibleMedikamente.Name = "_lvPossibleMedikamente";
            this._lvPossibleMedikamente.Size = new System.Drawing.Size(347, 121);
            this._lvPossibleMedikamente.TabIndex = 3;
            this._lvPossibleMedikamente.Visible = false;
            this._lvPossibleMedikamente.SelectedIndexChanged += new System.EventHandler(this._lvPossibleMedikamente_SelectedIndexChanged);
            this._lvPossibleMedikamente.DoubleClick += new System.EventHandler(this._lvPossibleMedikamente_DoubleClick);
            this._lvPossibleMedikamente.Enter += new System.EventHandler(this._textMedikament_Enter);
            this._lvPossibleMedikamente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._lvPossibleMedikamente_KeyPress);
            this._lvPossibleMedikamente.Leave += new System.EventHandler(this._textMedikament_Leave);
            // 
            // _group
            // 
            this._group.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._group.Clickable = true;
            this._group.DrawLine = true;
            this._group.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._group.Location = new System.Drawing.Point(50, 259);
            this._group.Name = "_group";
            this._group.Size = new System.Drawing.Size(581, 14);
            this._group.TabIndex = 6;
            this._group.TabStop = false;
            this._group.Text = "Dokumentierte Medikamente";
            // 
            // _timer_VKParser
            // 
            this._timer_VKParser.Interval = 500;
            this._timer_VKParser.Tick += new System.EventHandler(this._timer_VKParser_Tick);
            // 
            // _lvMedikamente
            // 
            this._lvMedikamente.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._lvMedikamente.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lvMedikamente.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._lvMedikamente.FocusOnMouseOver = false;
            this._lvMedikamente.ItemHeight = 20;
            this._lvMedikamente.Location = new System.Drawing.Point(67, 280);
            this._lvMedikamente.Name = "_lvMedikamente";
            this._lvMedikamente.Size = new System.Drawing.Size(564, 100);
            this._lvMedikamente.TabIndex = 7;
            this._lvMedikamente.SelectedIndexChanged += new System.EventHandler(this._lvMedikamente_SelectedIndexChanged);
            this._lvMedikamente.Enter += new System.EventHandler(this._textMedikament_Enter);
            this._lvMedikamente.Leave += new System.EventHandler(this._textMedikament_Leave);
            // 
            // _backpanel
            // 
            this._backpanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._backpanel.Controls.Add(this._labelBetablockerHeader);
            this._backpanel.Controls.Add(this._betablockerPanel);
            this._backpanel.Controls.Add(this._groupBetablocker);
            this._backpanel.Controls.Add(this._buttonNetDoctor);
            this._backpanel.Controls.Add(this.label1);
            this._backpanel.Controls.Add(this._textMedikament);
            this._backpanel.Location = new System.Drawing.Point(50, 41);
            this._backpanel.Name = "_backpanel";
            this._backpanel.Size = new System.Drawing.Size(581, 212);
            this._backpanel.TabIndex = 1;
            // 
            // _betablockerPanel
            // 
            this._betablockerPanel.ActiveBorderColor = System.Drawing.Color.Red;
            this._betablockerPanel.ActiveFillColor = System.Drawing.Color.Pink;
            this._betablockerPanel.BorderColor = System.Drawing.Color.DarkGray;
            this._betablockerPanel.Controls.Add(this._labelKeinBetablocker);
            this._betablockerPanel.Controls.Add(this._buttonDelBetablocker);
            this._betablockerPanel.Controls.Add(this._textMaxpuls);
            this._betablockerPanel.Controls.Add(this._labelMaxpuls);
            this._betablockerPanel.Controls.Add(this._labelBetablocker);
            this._betablockerPanel.FillColor = System.Drawing.Color.Gray;
            this._betablockerPanel.IsActive = false;
            this._betablockerPanel.Location = new System.Drawing.Point(18, 141);
            this._betablockerPanel.Name = "_betablockerPanel";
            this._betablockerPanel.Size = new System.Drawing.Size(349, 48);
            this._betablockerPanel.TabIndex = 8;
            // 
            // _labelKeinBetablocker
            // 
            this._labelKeinBetablocker.BackColor = System.Drawing.Color.Transparent;
            this._labelKeinBetablocker.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelKeinBetablocker.Location = new System.Drawing.Point(51, 5);
            this._labelKeinBetablocker.Name = "_labelKeinBetablocker";
            this._labelKeinBetablocker.Size = new System.Drawing.Size(241, 36);
            this._labelKeinBetablocker.TabIndex = 0;
            this._labelKeinBetablocker.Text = "Keine Einnahme eines Betablockers";
            this._labelKeinBetablocker.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _buttonDelBetablocker
            // 
            this._buttonDelBetablocker.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonDelBetablocker.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.cross;
            this._buttonDelBetablocker.Location = new System.Drawing.Point(2, 3);
            this._buttonDelBetablocker.Name = "_buttonDelBetablocker";
            this._buttonDelBetablocker.Size = new System.Drawing.Size(28, 24);
            this._buttonDelBetablocker.TabIndex = 9;
            this._buttonDelBetablocker.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonDelBetablocker.UseVisualStyleBackColor = false;
            this._buttonDelBetablocker.Visible = false;
            this._buttonDelBetablocker.Click += new System.EventHandler(this._buttonDelBetablocker_Click);
            this._buttonDelBetablocker.Enter += new System.EventHandler(this._textMedikament_Enter);
            this._buttonDelBetablocker.Leave += new System.EventHandler(this._textMedikament_Leave);
            // 
            // _textMaxpuls
            // 
            this._textMaxpuls.Font = new System.Drawing.Font("Tahoma", 12F);
            this._textMaxpuls.Location = new System.Drawing.Point(258, 19);
            this._textMaxpuls.Name = "_textMaxpuls";
            this._textMaxpuls.Size = new System.Drawing.Size(88, 27);
            this._textMaxpuls.TabIndex = 3;
            this._textMaxpuls.Visible = false;
            this._textMaxpuls.Enter += new System.EventHandler(this._textMedikament_Enter);
            this._textMaxpuls.Leave += new System.EventHandler(this._textMedikament_Leave);
            // 
            // _labelMaxpuls
            // 
            this._labelMaxpuls.BackColor = System.Drawing.Color.Transparent;
            this._labelMaxpuls.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelMaxpuls.Location = new System.Drawing.Point(256, 0);
            this._labelMaxpuls.Name = "_labelMaxpuls";
            this._labelMaxpuls.Size = new System.Drawing.Size(89, 21);
            this._labelMaxpuls.TabIndex = 2;
            this._labelMaxpuls.Text = "Maximalpuls:";
            this._labelMaxpuls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._labelMaxpuls.Visible = false;
            // 
            // _labelBetablocker
            // 
            this._labelBetablocker.BackColor = System.Drawing.Color.Transparent;
            this._labelBetablocker.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelBetablocker.Location = new System.Drawing.Point(51, 5);
            this._labelBetablocker.Name = "_labelBetablocker";
            this._labelBetablocker.Size = new System.Drawing.Size(185, 36);
            this._labelBetablocker.TabIndex = 1;
            this._labelBetablocker.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._labelBetablocker.Visible = false;
            // 
            // _groupBetablocker
            // 
            this._groupBetablocker.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._groupBetablocker.Clickable = true;
            this._groupBetablocker.DrawLine = true;
            this._groupBetablocker.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupBetablocker.Location = new System.Drawing.Point(18, 124);
            this._groupBetablocker.Name = "_groupBetablocker";
            this._groupBetablocker.Size = new System.Drawing.Size(349, 11);
            this._groupBetablocker.TabIndex = 7;
            this._groupBetablocker.TabStop = false;
            this._groupBetablocker.Text = "Einnahme eines Betablocker";
            // 
            // _buttonNetDoctor
            // 
            this._buttonNetDoctor.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonNetDoctor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonNetDoctor.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.world_link;
            this._buttonNetDoctor.Location = new System.Drawing.Point(394, 58);
            this._buttonNetDoctor.Name = "_buttonNetDoctor";
            this._buttonNetDoctor.Size = new System.Drawing.Size(175, 43);
            this._buttonNetDoctor.TabIndex = 2;
            this._buttonNetDoctor.Text = "online nach Medikament suchen...";
            this._buttonNetDoctor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonNetDoctor.UseVisualStyleBackColor = true;
            this._buttonNetDoctor.Visible = false;
            this._buttonNetDoctor.Click += new System.EventHandler(this.button1_Click);
            this._buttonNetDoctor.Enter += new System.EventHandler(this._textMedikament_Enter);
            this._buttonNetDoctor.Leave += new System.EventHandler(this._textMedikament_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Medikament";
            // 
            // _textMedikament
            // 
            this._textMedikament.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textMedikament.Location = new System.Drawing.Point(17, 60);
            this._textMedikament.Name = "_textMedikament";
            this._textMedikament.Size = new System.Drawing.Size(347, 23);
            this._textMedikament.TabIndex = 0;
            this._textMedikament.TextChanged += new System.EventHandler(this._textMedikament_TextChanged);
            this._textMedikament.Enter += new System.EventHandler(this._textMedikament_Enter);
            this._textMedikament.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keypress_catcher);
            this._textMedikament.KeyUp += new System.Windows.Forms.KeyEventHandler(this.timer_restart);
            this._textMedikament.Leave += new System.EventHandler(this._textMedikament_Leave);
            // 
            // _buttonDelete
            // 
            this._buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonDelete.Enabled = false;
            this._buttonDelete.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.cross;
            this._buttonDelete.Location = new System.Drawing.Point(67, 384);
            this._buttonDelete.Name = "_buttonDelete";
            this._buttonDelete.Size = new System.Drawing.Size(141, 34);
            this._buttonDelete.TabIndex = 8;
            this._buttonDelete.Text = "Medikament löschen";
            this._buttonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonDelete.UseVisualStyleBackColor = true;
            this._buttonDelete.Click += new System.EventHandler(this._buttonDelete_Click);
            this._buttonDelete.Enter += new System.EventHandler(this._textMedikament_Enter);
            this._buttonDelete.Leave += new System.EventHandler(this._textMedikament_Leave);
            // 
            // _labelBetablockerHeader
            // 
            this._labelBetablockerHeader.Location = new System.Drawing.Point(14, 11);
            this._labelBetablockerHeader.Name = "_labelBetablockerHeader";
            this._labelBetablockerHeader.Size = new System.Drawing.Size(552, 30);
            this._labelBetablockerHeader.TabIndex = 9;
            this._labelBetablockerHeader.Text = "Bitte tragen Sie hier alle dauerhaft eingenommen Medikamente, insbesondere Betabl" +
    "ocker, ein:";
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._lvPossibleMedikamente);
            this.Controls.Add(this._backpanel);
            this.Controls.Add(this._group);
            this.Controls.Add(this._lvMedikamente);
            this.Controls.Add(this._buttonDelete);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 434);
            this.Controls.SetChildIndex(this._buttonDelete, 0);
            this.Controls.SetChildIndex(this._lvMedikamente, 0);
            this.Controls.SetChildIndex(this._group, 0);
            this.Controls.SetChildIndex(this._backpanel, 0);
            this.Controls.SetChildIndex(this._lvPossibleMedikamente, 0);
            this._backpanel.ResumeLayout(false);
            this._backpanel.PerformLayout();
            this._betablockerPanel.ResumeLayout(false);
            this._betablockerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
