/*
 * Adds inline tag autocompletion to an on-screen-keyboard text box. SetAutoCompletion fills two
 * index-aligned lists of tag names from the workout factory: one keeps the original spelling and
 * one is lower-cased. As the user types, the TextChanged handler matches the word after the last
 * space by case-insensitive prefix. It writes the first match into the text and selects the
 * appended part, so the next keystroke overwrites it. Up and Down in KeyDown cycle through the
 * other matches, while Backspace and Delete switch completion off until the next printable key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Application;
using EvmeVio.Application.Workout;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    public class ExerciseTagSearchTextBox : OskTextBox
    {
        #region Private members
        /// <summary>
        /// True while the control writes Text itself, so the TextChanged handler ignores its own
        /// assignments instead of starting another completion pass.
        /// </summary>
        private bool _autocompleting;
        /// <summary>
        /// Starts true, so nothing is completed until a printable key is pressed. Backspace and
        /// Delete set it again and KeyPress clears it.
        /// </summary>
        private bool _acDisabled = true;
        /// <summary>
        /// _completions and _completionsLow are index-aligned: entry i of the lower-cased list is
        /// matched, and entry i of this list is what gets inserted.
        /// </summary>
        private List<string> _completions = new List<string>();
        private List<string> _completionsLow = new List<string>();
        /// <summary>
        /// Matches for the current word in tag order, rebuilt on every completion pass. Index 0 is
        /// what TextChanged inserts.
        /// </summary>
        private readonly List<string> _possibleCompletions = new List<string>();
        /// <summary>
        /// Index into _possibleCompletions of the match now shown. It is reset to 0 after each
        /// TextChanged pass and wrapped at both ends by Up and Down.
        /// </summary>
        private int _currentCompletion;
        /// <summary>
        /// Tag names never offered. They are removed once by exact match and once by lower-case
        /// comparison.
        /// </summary>
        private static string[] BLACKLIST = new[] { "BOSU®" };
        #endregion

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="ExerciseTagSearchTextBox"/> class.
        /// </summary>
        public ExerciseTagSearchTextBox()
        {
            TextChanged += ExerciseTagSearchTextBox_TextChanged;
            KeyPress += ExerciseTagSearchTextBox_KeyPress;
            KeyDown += ExerciseTagSearchTextBox_KeyDown;

            TabStop = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the auto completion.
        /// </summary>
        public void SetAutoCompletion()
        {
            // Without an application instance the lists keep their previous contents, which are
            // empty on first use, so no completion is found.
            if (EvmeVioApplication.Instance == null)
            {
                return;
            }

            // Except removes exact blacklist matches. Because it is a set operation, it also
            // collapses duplicate tags.
            List<string> tags = WorkoutManager.Instance.Factory.GetTags().Except(BLACKLIST).ToList();
            if (tags == null || tags.Count < 1)
            {
                return;
            }
            _completions = new List<string>();
            _completionsLow = new List<string>();
            // This lower-cased check also drops blacklisted tags that differ only in case.
            var blackList = BLACKLIST.Select(w => w.ToLowerInvariant()).ToList();
            foreach (string tag in tags)
            {
                if (!blackList.Contains(tag.ToLowerInvariant()))
                {
                    _completions.Add(tag);
                    _completionsLow.Add(tag.ToLowerInvariant());
                }
            }
            // The constructor sets TabStop to true. It is turned off only once tags have actually
            // been loaded.
            TabStop = false;
        }
        #endregion

        #region Overrides of Control
        void ExerciseTagSearchTextBox_TextChanged(object sender, EventArgs e)
        {
            // On Backspace, KeyDown sets _acDisabled and the following KeyPress carries a control
            // character, which leaves it set. This keeps a deletion from immediately re-completing
            // the text just removed.
            if (_autocompleting || _acDisabled)
            {
                return;
            }

            string text = Text;
            if (text.Length == 0)
            {
                return;
            }
            // Completion runs only while the caret is at the end of the text, so edits in the
            // middle are left alone.
            if (text.Length != SelectionStart)
            {
                return;
            }
            var selectionStart = SelectionStart;
            var firstchunk = text.Substring(0, selectionStart);


            // Despite its name, lastCommaIndex holds the position of the last space. Everything
            // after it is the word being completed.
            var lastCommaIndex = firstchunk.LastIndexOf(" ", StringComparison.Ordinal);

            if (lastCommaIndex == -1)
            {
                // single term

                firstchunk = firstchunk.ToLower();
                _possibleCompletions.Clear();
                int i = 0;
                foreach (var completionLow in _completionsLow)
                {
                    // Both sides are lower-cased, so the prefix match ignores case. The inserted
                    // tag keeps its own casing, so typing "rü" is shown as "Rü…".
                    if (completionLow.StartsWith(firstchunk))
                    {
                        _possibleCompletions.Add(_completions[i]);
                    }
                    i++;
                }
                if (_possibleCompletions.Count < 1)
                {
                    return;
                }
                // Example: typing "rü" with the caret at 2 and a tag "Rücken" gives Text "Rücken",
                // SelectionStart 2 and SelectionLength 4, so the next key replaces "cken".
                _autocompleting = true;
                Text = _possibleCompletions[0];
                _autocompleting = false;

                SelectionStart = selectionStart;
                SelectionLength = Text.Length - selectionStart;
            }
            else
            {
                // multi term

                string lastTerm = firstchunk.Substring(lastCommaIndex + 1);
                // An empty last word, as right after typing a space, leaves the text untouched.
                if (lastTerm.Trim().Length < 1)
                {
                  return;
                }
                string trim;
                // trimOut splits off any leading whitespace that survived the split on spaces,
                // such as a tab. That whitespace is put back in front of the match.
                lastTerm = trimOut(lastTerm, out trim);
                lastTerm = lastTerm.ToLower();
                string first = firstchunk.Substring(0, lastCommaIndex + 1);

                _possibleCompletions.Clear();
                int i = 0;
                foreach (var completionLow in _completionsLow)
                {
                    if (completionLow.StartsWith(lastTerm))
                    {
                        _possibleCompletions.Add(_completions[i]);
                    }
                    i++;
                }
                if (_possibleCompletions.Count < 1)
                {
                    return;
                }
                _autocompleting = true;
                // Example: "Knie Sch" with the caret at 8 and the last space at 4 gives first
                // "Knie " and trim "". The match "Schulter" yields "Knie Schulter" with the 5
                // characters "ulter" selected.
                Text = first + trim + _possibleCompletions[0];
                _autocompleting = false;
                SelectionStart = selectionStart;
                SelectionLength = Text.Length - selectionStart + trim.Length;
            }
            _currentCompletion = 0;
        }

        /// <summary>
        /// For one key, KeyDown runs before KeyPress and before the resulting TextChanged. This
        /// lets Backspace and Delete disable completion before the deletion reaches the TextChanged
        /// handler.
        /// </summary>
        void ExerciseTagSearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                _acDisabled = true;
            }

            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                if (_acDisabled || _possibleCompletions.Count < 1)
                {
                    return;
                }
                // The arrow key is consumed only while a completion is active. With a single match
                // it is swallowed but nothing changes.
                e.Handled = true;
                if (_possibleCompletions.Count < 2)
                {
                    return;
                }
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        // Up steps back and Down steps forward, both wrapping. With three matches,
                        // Up from 0 goes to 2 and Down from 2 goes to 0.
                        _currentCompletion--;
                        if (_currentCompletion < 0)
                        {
                            _currentCompletion = _possibleCompletions.Count - 1;
                        }
                        break;
                    case Keys.Down:
                        _currentCompletion++;
                        if (_currentCompletion >= _possibleCompletions.Count)
                        {
                            _currentCompletion = 0;
                        }
                        break;
                }
                // After a completion, the selection starts at the end of what the user typed, so
                // this prefix is the typed text rather than the inserted tag.
                var selectionStart = SelectionStart;
                var firstchunk = Text.Substring(0, selectionStart);


                var lastCommaIndex = firstchunk.LastIndexOf(" ", StringComparison.Ordinal);

                if (lastCommaIndex == -1)
                {
                    // single term
                    selectionStart--;
                    // With the caret at position 0 there is no typed prefix, and the text stays
                    // unchanged.
                    if (selectionStart < 0)
                    {
                        return;
                    }
                    firstchunk = Text.Substring(0, selectionStart);
                    _autocompleting = true;
                    // The text is rebuilt from the typed prefix minus its last character, plus the
                    // candidate from that offset on. Math.Min covers candidates shorter than the
                    // prefix. Example: "ru" shown as "Rücken" becomes "R" + "umpf" = "Rumpf" on
                    // Down, with the selection starting at 2.
                    Text = firstchunk + _possibleCompletions[_currentCompletion].Substring(Math.Min(firstchunk.Length, _possibleCompletions[_currentCompletion].Length));
                    _autocompleting = false;

                    SelectionStart = selectionStart + 1;
                    SelectionLength = Text.Length - selectionStart;
                }
                else
                {
                    // multi term

                    string lastTerm = firstchunk.Substring(lastCommaIndex + 1);
                    if (lastTerm.Trim().Length < 1)
                    {
                        return;
                    }
                    
                    string trim;
                    lastTerm = trimOut(lastTerm, out trim);
                    lastTerm = lastTerm.ToLower();
                    string first = firstchunk.Substring(0, lastCommaIndex + 1);

                    _autocompleting = true;
                    // The candidate replaces the last word whole, in its own casing, after any
                    // leading whitespace that was split off.
                    Text = first + trim + _possibleCompletions[_currentCompletion];
                    _autocompleting = false;
                    SelectionStart = selectionStart;
                    SelectionLength = Text.Length - selectionStart + trim.Length;

                    
                }
            }
        }

        void ExerciseTagSearchTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters, Backspace among them, leave the flag unchanged. A printable
            // character re-enables completion before the TextChanged it causes.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            _acDisabled = false;
        }

        /// <summary>
        /// Returns toTrim without its leading whitespace and outputs the removed part, so "\tab"
        /// gives "ab" with trim "\t". Callers reject whitespace-only input before calling.
        /// </summary>
        private string trimOut(string toTrim, out string trim)
        {
            var res = toTrim.TrimStart();
            var cut = toTrim.IndexOf(res, StringComparison.Ordinal);
            trim = toTrim.Substring(0, cut);
            return res;
        }
        #endregion
    }
}
