using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;

using EvmeVio.Application;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Params;


namespace EvmeVio.GUI.Workout.Params
{
    public partial class Trainingsaufteilung : UserControl
    {
        #region Components

        private IContainer components = null;
        private Panel _itemList;
        private PictureBox _diagramm;

        #endregion

        #region Construction

        public Trainingsaufteilung()
        {
            InitializeComponent();
            Initialize();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._diagramm = new System.Windows.Forms.PictureBox();
            this._itemList = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this._diagramm)).BeginInit();
            this.SuspendLayout();
            // 
            // diagramm
            // 
            this._diagramm.BackColor = System.Drawing.Color.White;
            this._diagramm.Location = new System.Drawing.Point(370, 20);
            this._diagramm.Name = "_diagramm";
            this._diagramm.Size = new System.Drawing.Size(246, 200);
            this._diagramm.TabIndex = 2;
            this._diagramm.TabStop = false;
            // 
            // _itemList
            // 
            this._itemList.BackColor = System.Drawing.Color.White;
            this._itemList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._itemList.Location = new System.Drawing.Point(10, 20);
            this._itemList.Name = "_itemList";
            this._itemList.Size = new System.Drawing.Size(353, 200);
            this._itemList.TabIndex = 1;
            // 
            // Trainingsaufteilung
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._diagramm);
            this.Controls.Add(this._itemList);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Trainingsaufteilung";
            this.Size = new System.Drawing.Size(634, 250);
            ((System.ComponentModel.ISupportInitialize)(this._diagramm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region Attributes

        private TrainingsaufteilungParamSet _paramset = new TrainingsaufteilungParamSet();

        private int _height = 0;

        #endregion

        #region Public Properties

        public TrainingsaufteilungParamSet ParamSet
        {
            get
            {
                foreach(TrainingsaufteilungItem item in _itemList.Controls)
                {
                    DiagrammValue val = item.Value;

                    if (val == null)
                        _paramset.SetValueForSet(item.SetId, -1);
                    else
                        _paramset.SetValueForSet(item.SetId, val.Value);
                }

                return _paramset;
            }

            set
            {
                _paramset = value;

                if (_paramset != null)
                {
                    foreach (TrainingsaufteilungItem item in _itemList.Controls)
                    {
                        item.SetValue(_paramset.GetValueForSet(item.SetId));
                    }
                }

                RenderDiagram();
            }
        }

        #endregion

        #region Initializing

        private void Initialize()
        {
            _itemList.Controls.Clear();

            //
            // Configuration
            //
            int lastTop = 0;

            if (WorkoutManager.Configuration != null)
            {
                foreach (WorkoutSetConfiguration wsc in WorkoutManager.Configuration.WorkoutClassicSets)
                {
                    if (wsc.Id != "tools" && wsc.Id != "functional")
                    {
                        TrainingsaufteilungItem item = new TrainingsaufteilungItem();
                        item.SetConfig = wsc;
                        item.Top = lastTop;
                        item.Left = 0;
                        item.Height = 35;
                        item.Width = _itemList.Width;
                        item.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                        item.ValueChanged += new EventHandler(item_ValueChanged);

                        lastTop += item.Height + 5;

                        _itemList.Controls.Add(item);
                    }
                }
            }

            _height = lastTop + 20;
            _itemList.Height = _height;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                if (EvmeVioApplication.Instance != null)
                {
                    BackColor = GUITools.GetColor(EvmeVioColors.Background);
                    _itemList.BackColor = GUITools.GetColor(EvmeVioColors.Background);

                    RenderDiagram();

                    _itemList.Height = _height;
                }
            }

            base.OnLoad(e);
        }

        #endregion
 
        #region Diagram Rendering

        private void RenderDiagram()
        {
            if (_itemList.Enabled)
            {
                List<DiagrammValue> values = new List<DiagrammValue>();

                double sum = 0;

                foreach (TrainingsaufteilungItem item in _itemList.Controls)
                {
                    if (item.Value != null)
                    {
                        if (item.SetId != "warmupcooldown")
                        {
                            values.Add(item.Value);
                            sum += item.Value.Value;
                        }
                    }
                }

                if (sum > 0 && sum <= 100)
                {
                    _diagramm.Image = DiagrammRenderer.RenderTorte(values.ToArray(), _diagramm.Width, _diagramm.Height, 1);
                }
                else
                {
                    _diagramm.Image = DiagrammRenderer.RenderTorte(null, _diagramm.Width, _diagramm.Height, 1);                
                }            
            }
            else
            {
                _diagramm.Image = DiagrammRenderer.RenderTorte(null, _diagramm.Width, _diagramm.Height, 1);
            }
        }

        #endregion

        #region Events

        private void item_ValueChanged(object sender, EventArgs e)
        {
            RenderDiagram();
        }

        #endregion
    }
}
