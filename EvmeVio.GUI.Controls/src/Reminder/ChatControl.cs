/*
 * Hosts a chat with one customer: a WebBrowser shows the conversation, loaded from the
 * application's local HTTP service, and a text box with send and finish buttons sits below it.
 * Initialize must run after ShowFinishedButton is set and before Close, because it sizes the
 * controls, loads the page, subscribes to ChatService and creates PollingTimer. Sending a message,
 * an incoming message for this customer or a polling tick all reload the current browser URL. Each
 * page load then scrolls the page to its end. Unsent text is kept per customer in
 * ChatMessageTempstore, so a draft survives closing and reopening the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.SyncServices.Chat;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Localization;

#pragma warning disable 1591  // Missing XML comment for publicly visible type or member
#pragma warning disable 0108  // The keyword new is required on '...' because it hides inherited member '...'.

namespace EvmeVio.GUI.Controls.Reminder
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    public partial class ChatControl : UserControl
    {
        /// <summary>
        /// Backing field for Sending. Use the property instead, so the inputs and the cursor stay
        /// in step with it.
        /// </summary>
        private bool _sending;

        /// <summary>
        /// Initialize chat control.
        /// </summary>
        public ChatControl()
        {
            InitializeComponent();

            // Draws the separator line above the input area on every repaint.
            Paint += ChatControl_Paint;
        }

        /// <summary>
        /// The parameterless constructor leaves Customer null, and Initialize then stops after
        /// laying out the controls.
        /// </summary>
        public ChatControl(Customer customer) : this()
        {
            // The online service user id is refreshed before the customer is stored, so the sender
            // check in IncomingLanvaRio3Message compares against the current id.
            customer.RefreshOnlineServiceUserId();
            Customer = customer;
        }
        
        /// <summary>
        /// Read only by SetControls, so it must be set before Initialize to have any effect.
        /// </summary>
        public bool ShowFinishedButton { get; set; }
        Customer Customer { get; }

        public bool Sending
        {
            get => _sending;
            // While true, the send button, the finish button and the text box are disabled and the
            // wait cursor is shown. This blocks a second send while one is in flight.
            set
            {
                _sending = value;
                _buttonSend.Enabled = !_sending;
                _buttonFinish.Enabled = !_sending;
                _textBoxMessage.Enabled = !_sending;
                Cursor = _sending ? Cursors.WaitCursor : Cursors.Default;
            }
        }

        private void ChatControl_Paint(object sender, PaintEventArgs e)
        {
            Color borderColor = EvmeVioStyle.Gray_20;
            // The line is 29 units above the bottom edge, scaled by the control's
            // AutoScaleDimensions.
            using (Pen borderPen = new Pen(borderColor))
                e.Graphics.DrawLine(borderPen, 0, Height - this.AutoScaleWidth(29, AutoScaleDimensions), Width, Height - this.AutoScaleHeight(29, AutoScaleDimensions));
        }

        public System.Timers.Timer PollingTimer { get; private set; }

        public event EventHandler ReminderFinished;

        public void Initialize()
        {
            SetControls();
            if (Customer == null) return;

            // Builds the chat page URL on the loopback address from the HTTP service port and the
            // customer's internal id. Only this first navigation adds ",file"; later reloads reuse
            // _browser.Url.
            var url = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port + "/getChat:customerId=" + Customer.Internal.InternalId;
            _browser.Navigate(url + ",file");
            // Restores any unsent draft for this customer.
            _textBoxMessage.Text = EvmeVioApplication.Instance.ChatMessageTempstore.GetLastMessage(Customer.Internal.InternalId);
            _textBoxMessage.Focus();

            ChatService.Instance.IncomingMessage += IncomingLanvaRio3Message;

            // Repeats every 15 seconds but is created disabled, so it does not tick until
            // something enables it.
            PollingTimer = new System.Timers.Timer(15*1000) {AutoReset = true, Enabled = false};
            PollingTimer.Elapsed += OnPollingTimerElapsed;
        }

        private void OnPollingTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Reloads the page that is already shown, which picks up new messages.
            _browser.Navigate(_browser.Url);
        }

        /// <summary>
        /// Needs Initialize to have run first, because it stops and disposes PollingTimer and
        /// unsubscribes from ChatService.
        /// </summary>
        public void Close()
        {
            PollingTimer.Stop();
            PollingTimer.Enabled = false;
            PollingTimer.Dispose();

            ChatService.Instance.IncomingMessage -= IncomingLanvaRio3Message;
        }

        private void IncomingLanvaRio3Message(object sender, IncomingMessageEventArgs messageEventArgs)
        {
            // Any incoming message stops polling, but only a message from this customer's online
            // user id reloads the page.
            PollingTimer.Enabled = false;
            PollingTimer.Stop();

            if (messageEventArgs.OnlineServiceUserId == Customer.OnlineServiceUserId)
                _browser.Navigate(_browser.Url);
        }

        private void SetControls()
        {
            _buttonFinish.Visible = ShowFinishedButton;
            // The width passed to AutoScaleWidth is the control width minus the visible buttons
            // and a 32-unit allowance. With a width of 637, a 70-wide send button and a 90-wide
            // finish button, it is 637 - 70 - 90 - 2 - 30 = 445, and 535 without the finish
            // button.
            if (ShowFinishedButton)
                _textBoxMessage.Width = this.AutoScaleWidth(Width - _buttonSend.Width - _buttonFinish.Width - 2 - 30, AutoScaleDimensions);
            else
                _textBoxMessage.Width = this.AutoScaleWidth(Width - _buttonSend.Width - 2 - 30, AutoScaleDimensions);
        }

        private void ButtonSendClick(object sender, EventArgs e)
        {
            SendMessage(_textBoxMessage.Text);
            // The box and the stored draft are cleared right away, without waiting for the send to
            // finish.
            _textBoxMessage.Text = string.Empty;
            EvmeVioApplication.Instance.ChatMessageTempstore.SetMessage(Customer.Internal.InternalId, string.Empty);
        }

        private void ButtonFinishClick(object sender, EventArgs e) => ReminderFinished?.Invoke(this, new EventArgs());

        private void SendMessage(string text)
        {
            // Empty or null text sends nothing.
            if (string.IsNullOrEmpty(text)) return;

            var message = new ChatMessage
            {
                CustomerId = Customer.Internal.InternalId,
                Lanvario3CustomerId = Customer.OnlineServiceUserId,
                SendOnDateTime = DateTime.Now,
                IsReceivedMessage = false,
                SenderName = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false)?.DisplayName,
                ServerTimestamp = DateTime.Now,
                Text = text,
                MessageType = (int)EvmeVio.Application.SyncServices.ApiConnector.DTOs.MessageType.text
            };
            // The hash is generated after every field is set.
            message.GenerateHash();

            try
            {
                Sending = true;
                // The callback runs through Invoke on the UI thread. It refreshes the reminder
                // list, reloads the page and clears Sending. The catch below only handles
                // exceptions thrown synchronously by SendMessageAsync.
                ChatService.Instance.SendMessageAsync(message, Customer, timestamp => Invoke((Action) (() =>
                {
                    EvmeVioApplication.Instance.Reminder.RefreshReminderItems(Customer);
                    _browser.Navigate(_browser.Url);
                    ScrollDown();
                    Sending = false;
                })));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(ChatControl)).Error(ex);
                EvmeVioUI.Instance.ShowError(EvmeVio.Localization.Application.ChatControl_SendMessageErrorHeadline, EvmeVio.Localization.Application.ChatControl_SendMessageError, ex, true);
                Sending = false;
            }
        }

        private void BrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            ScrollDown();
        }

        private void BrowserNavigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            ScrollDown();
        }

        private void ScrollDown()
        {
            _browser.Document?.Body?.ScrollIntoView(false);
        }

        private void TextBoxMessageKeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown fires before the key changes the text, so the saved draft does not include
            // this keystroke.
            EvmeVioApplication.Instance.ChatMessageTempstore.SetMessage(Customer.Internal.InternalId, _textBoxMessage?.Text);

            // on enter send message instead of put into text box
            if (e.KeyCode == Keys.Return && !e.Shift && !_textBoxMessage.Multiline)
            {
                SendMessage(_textBoxMessage.Text);
                EvmeVioApplication.Instance.ChatMessageTempstore.SetMessage(Customer.Internal.InternalId, string.Empty);
                _textBoxMessage.Text = string.Empty;

                _textBoxMessage.Focus();

                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            // on new line (with shift+enter) enlarge text box
            else if (e.KeyCode == Keys.Return && e.Shift && !_textBoxMessage.Multiline)
            {
                _textBoxMessage.Multiline = true;
                _textBoxMessage.Height += this.AutoScaleHeight(100, AutoScaleDimensions);

                _browser.Height -= this.AutoScaleHeight(100, AutoScaleDimensions);
                _flowPanel.Height += this.AutoScaleHeight(100, AutoScaleDimensions);
                _flowPanel.Top -= this.AutoScaleHeight(100, AutoScaleDimensions);

                _textBoxMessage.AppendText(Environment.NewLine);
            }
        }
    }
}
