/*
 * Edits a CRMProgramScheme as a top-down list of CRMProgramCommandControl rows inside
 * _commandListControl, with the add button kept as the last child. SetProgram builds one row per
 * command, and the Program getter reads the rows back, in collection order, into the same scheme
 * object. Adding, inserting and deleting rows all end in Renumber, which restores consecutive line
 * numbers, tab order, positions and the maximum line number, and moves the add button below the
 * last row. Insert and delete also call CorrectGotoValuesInCommandControls so that each row can
 * shift its goto targets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.Application.CustomerRelationManagement;

namespace EvmeVio.GUI.Controls.Configuration.CRMProgram
{
    public partial class CRMProgramEditor : UserControl
    {
        private Control _addCommandButton = null;
        /// <summary>
        /// The scheme last passed to SetProgram; null means no program is loaded. The getter
        /// overwrites its CRMCommands, so the caller's object is changed in place.
        /// </summary>
        private CRMProgramScheme _currentProgram = null;
        private System.Windows.Forms.ToolTip _toolTip;

        public CRMProgramEditor()
        {
            this.InitializeComponent();
            this._addCommandButton = _mbAddCommandButton;
            _currentProgram = null;
        }

        /// <summary>
        /// SetProgram runs right after InitializeComponent, so the rows exist before the control is
        /// shown.
        /// </summary>
        public CRMProgramEditor(CRMProgramScheme program)
        {
            this.InitializeComponent();
            this.SetProgram(program);
            this._addCommandButton = _mbAddCommandButton;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            _toolTip = new ToolTip();
            _toolTip.SetToolTip(_mbAddCommandButton, Localization.Application.CRMConfig_CRMProgramConfigAddCRMProgramLine);
        }

        public CRMProgramScheme Program
        {
            get
            {
                // Without a loaded program there is nothing to compose into, so no rows are read.
                if (_currentProgram == null) { return null; }

                // Rows may have been added, moved or deleted since SetProgram, so the command list
                // is rebuilt from the controls on every read.
                ComposeProgram();
                return _currentProgram;
            }

            set
            {
                this.SetProgram(value);
            }
        }

        private void ComposeProgram()
        {
            List<CRMProgramCommand> commands = new List<CRMProgramCommand>();
            for (int i = 0; i < _commandListControl.Controls.Count; i++)
            {
                // The exact-type check skips the add button and also any subclass of
                // CRMProgramCommandControl.
                if (_commandListControl.Controls[i].GetType() == typeof(CRMProgramCommandControl))
                {
                    CRMProgramCommandControl current = (CRMProgramCommandControl)_commandListControl.Controls[i];
                    commands.Add(current.GetCommand());
                }
            }

            _currentProgram.CRMCommands = commands;
        }

        internal void SetProgram(CRMProgramScheme program)
        {
            // A null program clears every child, including the add button, so the editor stays
            // empty until a program is set.
            if (program == null)
            {
                _currentProgram = null;
                this.RemoveOldControls();
                return;
            }

            _currentProgram = program;

            int co_itemMargin = 5;
            // Old rows are dropped first, so calling SetProgram again does not duplicate rows.
            RemoveOldControls();

            int location = 1;
            this.SuspendLayout();

            // Line numbers start at 1 and TabIndex starts at 0. With rows 30 pixels high and the
            // margin of 5, the row tops are 1, 36 and 71.
            for (int i = 0; i < program.CRMCommands.Count; i++)
            {
                CRMProgramCommandControl commandControl = new CRMProgramCommandControl(program.CRMCommands[i]);

                commandControl.LineNumber = i + 1;
                commandControl.TabIndex = i;
                commandControl.Location = new System.Drawing.Point(1, location);
                location += commandControl.Height + co_itemMargin;

                this._commandListControl.Controls.Add(commandControl);

                // Both handlers are wired on every row, including rows created in the handlers
                // below, because structural changes reach the editor only through these events.
                commandControl.KillmeClicked += this.DeleteControlHandler;
                commandControl.InsertAboveClicked += this.InsertControlAboveCurrentHandler;
            }
            this.SetMaxLineNumberInCommandControls(program.CRMCommands.Count);

            // Right-aligns the button. With the designer width of 1326 and a button 28 wide, x is
            // 1326 - 5 - 28 = 1293, and y is just below the last row. Adding it after the rows
            // keeps it last in the flow.
            this._mbAddCommandButton.Location = new System.Drawing.Point(this._commandListControl.Width - co_itemMargin - this._mbAddCommandButton.Width, location);
            this._commandListControl.Controls.Add(this._mbAddCommandButton);

            this.ResumeLayout();
        }

        /// <summary>
        /// Takes the add button out and then clears the panel, leaving it with no children. Callers
        /// that need the button must add it again.
        /// </summary>
        private void RemoveOldControls()
        {
            if (_commandListControl != null)
            {
                if (_commandListControl.Contains(this._mbAddCommandButton)) {             _commandListControl.Controls.Remove(this._mbAddCommandButton); }

                _commandListControl.Controls.Clear(); 
            }
        }

        #region control events

        /// <summary>
        /// Rebuilds the child list in its current order and puts a new empty row directly before
        /// the sending row. For example, rows 1, 2 and 3 with a click on row 2 become 1, new 2, old
        /// 2 as 3 and old 3 as 4. The add button is left out of the rebuilt list.
        /// </summary>
        private void InsertControlAboveCurrentHandler(object sender, EventArgs e)
        {
            try
            {
                // A sender of another type throws InvalidCastException, which the catch below
                // ignores, so that click changes nothing.
                CRMProgramCommandControl sendingControl = (CRMProgramCommandControl)sender;
                if (sendingControl != null)
                {
                    int f_LineNumberOfSendingControl = sendingControl.LineNumber;
                    this.SuspendLayout();
                    List<Control> control = new List<Control>();

                    for (int i = 0; i < _commandListControl.Controls.Count; i++)
                    {
                        if (_commandListControl.Controls[i].GetType() == typeof(CRMProgramCommandControl))
                        {
                            if (((CRMProgramCommandControl)_commandListControl.Controls[i]).LineNumber < f_LineNumberOfSendingControl)
                            {
                                control.Add(_commandListControl.Controls[i]);
                            }
                            else if (((CRMProgramCommandControl)_commandListControl.Controls[i]).LineNumber > f_LineNumberOfSendingControl)
                            {
                                ((CRMProgramCommandControl)_commandListControl.Controls[i]).LineNumber += 1;
                                control.Add(_commandListControl.Controls[i]);
                            }
                            else if (((CRMProgramCommandControl)_commandListControl.Controls[i]).LineNumber == f_LineNumberOfSendingControl)
                            {
                                // The new row starts with type None and empty text, a success
                                // trigger, and OnSuccessGoto set to the sending row's line number
                                // before that row moves down.
                                CRMProgramCommandControl new_control = new CRMProgramCommandControl(new CRMProgramCommand((CRMProgramCommandTypes.None), "")
                                    {
                                        TriggerType = CRMProgramTriggerTypes.SuccessCondition,
                                        OnSuccessGoto = sendingControl.LineNumber
                                    });

                                new_control.LineNumber = sendingControl.LineNumber;

                                new_control.KillmeClicked += this.DeleteControlHandler;

                                new_control.InsertAboveClicked += this.InsertControlAboveCurrentHandler;

                                control.Add(new_control);

                                ((CRMProgramCommandControl)_commandListControl.Controls[i]).LineNumber += 1;
                                control.Add(_commandListControl.Controls[i]);
                            }
                        }
                    }

                    // Clearing and refilling the panel applies the new order. Renumber then sets
                    // the line numbers from position, replacing the values set in the loop.
                    RemoveOldControls();
                    this._commandListControl.Controls.AddRange(control.ToArray());

                    Renumber();
                    // Runs after Renumber with the sending row's old line number and +1, so goto
                    // targets can follow the rows that moved down.
                    CorrectGotoValuesInCommandControls(f_LineNumberOfSendingControl, 1);
                    this.ResumeLayout();
                }
            }
            catch (InvalidCastException) { }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Removes the sending row and renumbers the remaining rows by position. It then passes the
        /// removed row's old line number with -1, so goto targets can follow the rows that moved
        /// up.
        /// </summary>
        private void DeleteControlHandler(object sender, EventArgs e)
        {
            try
            {
                CRMProgramCommandControl sendingControl = (CRMProgramCommandControl)sender;
                if (sendingControl != null)
                {
                    int f_LineNumberOfSendingControl = sendingControl.LineNumber;
                    this._commandListControl.Controls.Remove(sendingControl);

                    Renumber();
                    CorrectGotoValuesInCommandControls(f_LineNumberOfSendingControl, -1);
                }
            }
            catch (InvalidCastException) { }
            catch (Exception ex) { throw ex; }
        }

        public delegate void RenumberDelegate();

        /// <summary>
        /// Walks the children in order and gives each row the next line number from 1, a TabIndex
        /// one lower, and a top 5 pixels below the previous row. It then sets MaxLineNumber to the
        /// row count and moves the add button below the last row. A call from another thread is run
        /// again on the UI thread through Invoke.
        /// </summary>
        private void Renumber()
        {
            if (this.InvokeRequired) { this.Invoke(new RenumberDelegate(this.Renumber)); return; }

            int co_itemMargin = 5;

            int location = 1;
            this.SuspendLayout();

            int lineCounter = 0;

            for (int i = 0; i < _commandListControl.Controls.Count; i++)
            {
                try
                {
                    if (_commandListControl.Controls[i].GetType() == typeof(CRMProgramCommandControl))
                    {
                        CRMProgramCommandControl current = (CRMProgramCommandControl)_commandListControl.Controls[i];
                        if (current != null)
                        {
                            lineCounter++;
                            current.LineNumber = lineCounter;
                            current.TabIndex = lineCounter - 1;
                            current.Location = new System.Drawing.Point(1, location);
                            location += current.Height + co_itemMargin;
                        }
                    }
                }
                catch (InvalidCastException) 
                {
                    var controlType = _commandListControl.Controls[i].GetType();
                    var buttonType = this._mbAddCommandButton.GetType();
                }
                catch (Exception ex) { throw ex; }
            }
            SetMaxLineNumberInCommandControls(lineCounter);

            System.Drawing.Point p = new System.Drawing.Point(this._commandListControl.Width - co_itemMargin - this._mbAddCommandButton.Width, location);
            
            // The button is removed and added again only when its target point differs, which also
            // makes it the last child so that it appears after the rows.
            if(_mbAddCommandButton.Location != p)
            {
                this._commandListControl.Controls.Remove(_mbAddCommandButton);
                this._mbAddCommandButton.Location = p;
                this._commandListControl.Controls.Add(_mbAddCommandButton);
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Gives every row the same upper bound, for example 4 after a row is inserted into three
        /// rows.
        /// </summary>
        private void SetMaxLineNumberInCommandControls(int lineNumber)
        {
            foreach (object element in _commandListControl.Controls)
            {
                if (element.GetType() == typeof(CRMProgramCommandControl))
                {
                    ((CRMProgramCommandControl)element).MaxLineNumber = lineNumber;
                }
            }
        }

        /// <summary>
        /// Passes each row the line where the change happened and the shift, +1 for insert or -1
        /// for delete. Each row's CorrectGotoValues decides what changes.
        /// </summary>
        private void CorrectGotoValuesInCommandControls(int currentLineNumber, int value)
        {
            foreach (object control in _commandListControl.Controls)
            {
                if (control.GetType() == typeof(CRMProgramCommandControl))
                {
                    ((CRMProgramCommandControl)control).CorrectGotoValues(currentLineNumber, value);
                }
            }
        }

        /// <summary>
        /// Appends a NoteDialog row with empty text. Its first LineNumber is the child count
        /// including the add button, so it is 4 when three rows exist. Renumber then sets the final
        /// number and puts the button back last. No goto correction is needed because no existing
        /// row moves.
        /// </summary>
        private void AddCommandClicked(object sender, EventArgs e)
        {
            this.SuspendLayout();

            CRMProgramCommandControl commandControl = new CRMProgramCommandControl(new CRMProgramCommand((CRMProgramCommandTypes.NoteDialog), ""));

            commandControl.LineNumber = _commandListControl.Controls.Count;
            commandControl.TabIndex = commandControl.LineNumber;
            commandControl.Location = new System.Drawing.Point(1, 0);

            this._commandListControl.Controls.Add(commandControl);

            commandControl.KillmeClicked += this.DeleteControlHandler;
            commandControl.InsertAboveClicked += this.InsertControlAboveCurrentHandler;

            this.Renumber();

            this.ResumeLayout();
        }

        #endregion

        //inherited properties: Visible,Name,Width,Height,Location,Tag,Parent,...

        #region IDisposable und CS

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


    }

}
