/*
 * Lets the user build a question template: a tree lists question types by category,
 * double-clicking one appends a new question control to a scrolling panel, and a toolbar text box
 * holds the template name. Initialize must run first; it fills the tree, adopts or creates the
 * template and loads its questions into the panel. The panel's child order is the question order:
 * the move and delete handlers change that order, and DoLayout restacks the controls and renumbers
 * them afterwards. GetTemplate writes the name and panel order back into the same template, and
 * CheckData cancels a submit when either is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.TreeView;
using EvmeVio.GUI.Controls.Common.TreeView.TreeNodes;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using TreeNode = EvmeVio.GUI.Controls.Common.TreeView.TreeNode;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI
{
    public class CatalogControl : UserControl
    {
        /// <summary>
        /// Set by Initialize and then changed in place by GetTemplate, which returns this same
        /// instance; null before Initialize runs.
        /// </summary>
        private Template template;

        internal void Initialize(Dictionary<string, Dictionary<string, Type>> types, Template template)
        {
            this.template = template;

            RootTreeNode root = new RootTreeNode();
            int categoryNr = 0;
            foreach (string category in types.Keys)
            {
                HeadlineTreeNode headline = new HeadlineTreeNode(category, true);
                root.AddChild(headline);

                // Only the first category, in the dictionary's key order, starts expanded; every
                // later one starts collapsed.
                if (categoryNr == 0)
                {
                    headline.Open();
                }
                else
                {
                    headline.Close();
                }
                categoryNr++;
                foreach (string categoryName in types[category].Keys)
                {
                    // Entries whose instance cannot be created or does not implement IQuestionType
                    // are skipped without any message.
                    IQuestionType type = types[category][categoryName].TryCreateInstance() as IQuestionType;
                    if (type != null)
                    {
                        headline.AddChild(new ConfigurationQuestionElement(type));
                    }
                }
            }
            _treeView.RootNode = root;

            // Clears the panel so that calling Initialize again does not stack a second set of
            // question controls.
            _panelQuestions.Controls.ClearAndDispose();

            // With no template given, a new one gets a fresh Id, an empty name and zero questions,
            // so the loop below and GetTemplate still work.
            if (this.template == null)
            {
                this.template = new Template();
                this.template.Id = ApplicationHelperTools.CreateId();
                this.template.Name = "";
                this.template.Questions = new Question[0];
            }
            _tbName.Text = this.template.Name;

            foreach (Question q in this.template.Questions)
            {
                AppendQuestion(q);
            }

            ApplicationHelperTools.SvensDebugs("Added Questions: " + this.template.Questions.Length + " in template, " + _panelQuestions.Controls.Count + " in panel.");
            DoLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The label is localized only when an application instance exists; otherwise the
            // designer text stays.
            if (EvmeVioApplication.Instance != null)
            {
                this._toolLabelName.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "labelname");
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Gets the template.
        /// </summary>
        public Template GetTemplate()
        {
            // Questions are collected in panel child order, so the order the move handlers leave
            // is the order that gets saved; a control the user deleted is no longer in the panel
            // and is dropped.
            this.template.Name = _tbName.Text;

            List<Question> questions = new List<Question>();
            foreach (BaseDisplayControl control in _panelQuestions.Controls)
            {
                questions.Add(control.Question);
            }

            this.template.Questions = questions.ToArray();
            return this.template;
        }

        private void AppendQuestion(Question q)
        {
            // The question builds its own display control; assigning Question back links the
            // control to the data that GetTemplate later reads.
            BaseDisplayControl control = q.CreateDisplayControl();
            control.Question = q;

            AppendControl(control);
        }

        private BaseDisplayControl AppendControl(BaseDisplayControl control)
        {
            // Called from another thread, the call is marshalled to the UI thread through Invoke
            // and that result is returned.
            if (this.InvokeRequired)
            {
                return (BaseDisplayControl)Invoke(new Func<BaseDisplayControl, BaseDisplayControl>(AppendControl), control);
            }
            else
            {
                control.EditMode = true;
                _panelQuestions.Controls.Add(control);
                control.Width = _panelQuestions.Width;
                control.Left = 0;
                // This top is only provisional, because DoLayout below restacks every control.
                control.Top = GetTopPos();
                control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                control.DeleteRequested += control_DeleteRequested;
                control.MoveDownRequested += control_MoveDownRequested;
                control.MoveUpRequested += control_MoveUpRequested;
                control.MoveToPositionRequested += control_MoveToPositionRequested;
                control.ItemLayoutChanged += control_ItemLayoutChanged;

                DoLayout();

                return control;
            }
        }

        void control_ItemLayoutChanged(object sender, EventArgs e)
        {
            DoLayout();
        }

        void control_MoveUpRequested(object sender, EventArgs e)
        {
            // Index 0 is the topmost control, because DoLayout stacks controls in child order.
            // Example: a control at index 2 moves to 1, and the first control does not move.
            int index = _panelQuestions.Controls.GetChildIndex((Control)sender);
            if (index > 0)
            {
                _panelQuestions.Controls.SetChildIndex((Control)sender, index - 1);
            }
            DoLayout();
        }

        void control_MoveDownRequested(object sender, EventArgs e)
        {
            int index = _panelQuestions.Controls.GetChildIndex((Control)sender);
            // The last control, at index Count - 1, stays where it is.
            if (index < _panelQuestions.Controls.Count - 1)
            {
                _panelQuestions.Controls.SetChildIndex((Control)sender, index + 1);
            }
            DoLayout();
        }

        void control_MoveToPositionRequested(object sender, EventArgs e)
        {
            // A move needs at least two controls; otherwise a notice is shown and nothing changes.
            int count = _panelQuestions.Controls.Count;
            if (count <= 1)
            {
                EvmeVioUI.Instance.ShowConfirm(this, GlobalizationManager.Instance.GetUIString(this.GetType(), "cantMove"));
                return;
            }
            int min = 1;
            int max = GetMaxQuestionNumber();
            int i;
            string s = EvmeVioUI.Instance.ShowQuery(this, GlobalizationManager.Instance.GetUIString(this.GetType(), "moveToPosition", min, max), "");
            // The user enters a displayed question number, not a child index. Example: the counted
            // controls are numbered 1 to 3 and the user enters 2; the sender takes the child index
            // of the control numbered 2.
            if (int.TryParse(s, out i) && i >= min && i <= max)
            {
                _panelQuestions.Controls.SetChildIndex((Control)sender, GetTargetChildIndex(i));
                DoLayout();
                _panelQuestions.ScrollControlIntoView((Control)sender);
            }
            else
            {
                EvmeVioUI.Instance.ShowConfirm(this, GlobalizationManager.Instance.GetUIString(this.GetType(), "moveError", min, max));
            }
        }

        private int GetMaxQuestionNumber()
        {
            // Returns -1 when no counted control exists, so every entry then falls outside the
            // range and shows the error.
            int max = -1;
            foreach (Control control in _panelQuestions.Controls)
            {
                BaseDisplayControl c = control as BaseDisplayControl;
                if (c != null && c.Count > max)
                {
                    max = c.Count;
                }
            }
            return max;
        }

        private int GetTargetChildIndex(int questionTargetIndex)
        {
            // Looks up the control whose number equals the target; if none matches, index 0 is
            // returned.
            foreach (Control control in _panelQuestions.Controls)
            {
                BaseDisplayControl c = control as BaseDisplayControl;
                if (c != null && c.Count == questionTargetIndex)
                {
                    return _panelQuestions.Controls.GetChildIndex(c);
                }
            }
            return 0;
        }

        private void control_DeleteRequested(object sender, EventArgs e)
        {
            // The question is deleted only when the user answers Yes.
            if (EvmeVioUI.Instance.ShowQuestion(GlobalizationManager.Instance.GetUIString(this.GetType(), "question")) == DialogResult.Yes)
            {
                DeleteQuestion((BaseDisplayControl)sender);
            }
        }

        private void DeleteQuestion(BaseDisplayControl baseDisplayControl)
        {
            // The control is removed from the panel and then disposed; DoLayout then closes the
            // gap and renumbers the remaining questions.
            _panelQuestions.Controls.Remove(baseDisplayControl);
            baseDisplayControl.Dispose();

            DoLayout();
        }

        private BaseDisplayControl AppendQuestion(Type t)
        {
            // The display control is created from the type picked in the tree. Its new Question
            // gets a fresh Id, empty text and ShowInReChecks set, and it stores the control's full
            // type name in DisplayControl.
            BaseDisplayControl question = (BaseDisplayControl)t.TryCreateInstance();
            Question newQuestion = new Question()
            {
                Id = ApplicationHelperTools.CreateId(),
                ShowInReChecks = true,
                Text = "",
                DisplayControl = question.GetType().ToString()
            };
            question.Question = newQuestion;

            return AppendControl(question);
        }

        private int GetTopPos()
        {
            // AutoScrollPosition.Y is zero or negative when scrolled, so positions are relative to
            // the visible area. The sum includes every current child, without spacing.
            int position = _panelQuestions.AutoScrollPosition.Y;
            foreach (Control c in _panelQuestions.Controls)
            {
                position += c.Height;
            }
            return position;
        }

        private void DoLayout()
        {
            _panelQuestions.SuspendLayout();
            // Restacks the controls in child order with a 10-pixel gap and numbers only IsCounted
            // controls consecutively. Example: with no scroll, heights 50 and 30 give tops 0 and
            // 60; if the first is not counted, the second is numbered 1.
            int position = _panelQuestions.AutoScrollPosition.Y;
            int questionCount = 1;
            foreach (BaseDisplayControl c in _panelQuestions.Controls)
            {
                c.Top = position;
                position += c.Height + 10;
                if (c.IsCounted)
                {
                    c.Count = questionCount;
                    questionCount++;
                }
            }
            _panelQuestions.ResumeLayout();
        }

        private void _treeView_TreeNodeDoubleClicked(TreeNode node)
        {
            // Double-clicking a headline does nothing; only question elements append a new
            // question, which is then scrolled into view and focused.
            if (node is ConfigurationQuestionElement)
            {
                Control c = AppendQuestion(((ConfigurationQuestionElement)node).QuestionType.QuestionType);
                this._panelQuestions.ScrollControlIntoView(c);
                c.Focus();
            }
        }

        public void CheckData(EvmeVioDialog dialog, SubmitEventArgs args)
        {
            // Both checks always run, so an empty name and an empty panel show two messages before
            // the submit is cancelled.
            if (this._tbName.Text == string.Empty)
            {
                EvmeVioUI.Instance.ShowConfirm(GlobalizationManager.Instance.GetUIString(this.GetType(), "confirm1"));
                args.Cancel = true;
            }
            if (this._panelQuestions.Controls.Count == 0)
            {
                EvmeVioUI.Instance.ShowConfirm(GlobalizationManager.Instance.GetUIString(this.GetType(), "confirm2"));
                args.Cancel = true;
            }
        }

        public CatalogControl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        private void InitializeComponent()
        {
            this._treeViewPanel = new System.Windows.Forms.Panel();
            this._treeView = new EvmeVio.GUI.Controls.Common.TreeView.TreeViewControl();
            this._panelQuestions = new System.Windows.Forms.Panel();
            this._toolStrip = new EvmeVio.GUI.Controls.Common.EvmeVioToolStrip();
            this._toolLabelName = new System.Windows.Forms.ToolStripLabel();
            this._tbName = new System.Windows.Forms.ToolStripTextBox();
            this._treeViewPanel.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _treeViewPanel
            // 
            this._treeViewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this._treeViewPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._treeViewPanel.Controls.Add(this._treeView);
            this._treeViewPanel.Location = new System.Drawing.Point(3, 3);
            this._treeViewPanel.Name = "_treeViewPanel";
            this._treeViewPanel.Size = new System.Drawing.Size(326, 487);
            this._treeViewPanel.TabIndex = 0;
            // 
            // _treeView
            // 
            this._treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeView.Location = new System.Drawing.Point(0, 0);
            this._treeView.Name = "_treeView";
            this._treeView.RootNode = null;
            this._treeView.Size = new System.Drawing.Size(324, 485);
            this._treeView.TabIndex = 0;
            this._treeView.TreeNodeDoubleClicked += new EvmeVio.GUI.Controls.Common.TreeView.TreeNodeEventHandler(this._treeView_TreeNodeDoubleClicked);
            // 
            // _panelQuestions
            // 
            this._panelQuestions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelQuestions.AutoScroll = true;
            this._panelQuestions.Location = new System.Drawing.Point(333, 41);
            this._panelQuestions.Name = "_panelQuestions";
            this._panelQuestions.Size = new System.Drawing.Size(553, 448);
            this._panelQuestions.TabIndex = 1;
            // 
            // _toolStrip
            // 
            this._toolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._toolStrip.AutoSize = false;
            this._toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolLabelName,
            this._tbName});
            this._toolStrip.Location = new System.Drawing.Point(333, 5);
            this._toolStrip.Name = "_toolStrip";
            this._toolStrip.Size = new System.Drawing.Size(566, 33);
            this._toolStrip.TabIndex = 2;
            // 
            // _toolLabelName
            // 
            this._toolLabelName.ForeColor = System.Drawing.Color.Black;
            this._toolLabelName.Name = "_toolLabelName";
            this._toolLabelName.Size = new System.Drawing.Size(80, 30);
            this._toolLabelName.Text = "Katalogname:";
            this._toolLabelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbName
            // 
            this._tbName.AutoSize = false;
            this._tbName.Name = "_tbName";
            this._tbName.Size = new System.Drawing.Size(300, 25);
            // 
            // CatalogControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._toolStrip);
            this.Controls.Add(this._panelQuestions);
            this.Controls.Add(this._treeViewPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CatalogControl";
            this.Size = new System.Drawing.Size(899, 490);
            this._treeViewPanel.ResumeLayout(false);
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        private Panel _treeViewPanel;
        private TreeViewControl _treeView;
        /// <summary>
        /// Holds only BaseDisplayControl children, one per question, and their child index is the
        /// question order.
        /// </summary>
        private Panel _panelQuestions;
        private EvmeVioToolStrip _toolStrip;
        private ToolStripLabel _toolLabelName;
        /// <summary>
        /// The template name: GetTemplate copies it into the template, and CheckData rejects an
        /// empty value.
        /// </summary>
        private ToolStripTextBox _tbName;
    }
}
