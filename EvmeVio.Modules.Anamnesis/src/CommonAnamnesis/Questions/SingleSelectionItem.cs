
/*
 * One radio-button row in an answer list. Hovering sets Over and repaints, focus entering the
 * radio is passed on as the item's own focus, and each checked change calls OnSelectedChanged.
 * SingleSelectionQuestion subscribes to the item's SelectedChanged to keep just one item checked.
 */
namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    public partial class SingleSelectionItem : AnswerListBaseItem
    {
        public SingleSelectionItem()
        {
            InitializeComponent();
        }


        private void _radio_MouseEnter(object sender, System.EventArgs e)
        {
            Over = true;
            Invalidate();
        }

        private void _radio_MouseLeave(object sender, System.EventArgs e)
        {
            Over = false;
            Invalidate();
        }

        private void _radio_Enter(object sender, System.EventArgs e)
        {
            OnGotFocus(e);
        }

        public override void SetListItem(Answer answer)
        {
            // The radio text is set before the base class processes the answer.
            _radio.Text = answer.Text;

            base.SetListItem(answer);
        }

        public override bool Checked
        {
            get { return _radio.Checked; }
            set { _radio.Checked = value; }
        }

        protected override void SetChecked(bool isChecked)
        {
            _radio.Checked = isChecked;
        }

        private void _radio_CheckedChanged(object sender, System.EventArgs e)
        {
            OnSelectedChanged();
        }
    }
}
