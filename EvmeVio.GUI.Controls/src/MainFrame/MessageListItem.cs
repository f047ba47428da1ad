/*
 * A list row showing one message: its date and text as a link, its icon, and its description in a
 * label the designer hides. Clicking the link hands the message URL to iexplore.exe when one is
 * set; a null message leaves every part empty.
 */
using EvmeVio.Application.Messaging;
using System.Drawing;
using System.Windows.Forms;
using Message = EvmeVio.Application.Messaging.Message;

namespace EvmeVio.GUI.Controls.MainFrame {
    public partial class MessageListItem : UserControl {

        private string _url;

		public MessageListItem() {
            InitializeComponent();
        }

        public MessageListItem(Message msg)
        {
            InitializeComponent();     
        
            if (msg != null)
            {
                _labelText.Text = msg.Description == null ? "" : msg.Description;
                // Reads as short date, a dash, then the message text, with the date in the current
                // culture's short format.
                _linkLabelHelp.Text = msg.DateTime.ToShortDateString() + " - " + msg.MessageText;
                _pictureIcon.Image = msg.Icon;
                _url = msg.Url;
            }
            else
            {
                _labelText.Text = _linkLabelHelp.Text = "";              
                _pictureIcon.Image = null;
                _url = null;
            }

            
        }

        private void _linkLabelHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_url != null) {
                System.Diagnostics.Process.Start("iexplore.exe", _url);
            }

        }

        public void ProcessSize()
        {
            this.Height = 30;
        }
    }
}
