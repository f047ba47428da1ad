using System;

namespace EvmeVio.GUI.Controls.BodyView
{
    /// <summary>
    /// defines a warning or notification for the BodyView class
    /// </summary>
    public class Warning
    {
        #region WarningLevel enum

        /// <summary>
        /// defines the severity level of this warning
        /// </summary>
        public enum WarningLevel
        {
            /// <summary>
            /// no warning. not displayed
            /// </summary>
            None,

            /// <summary>
            /// low level warning. e.g. due to medication
            /// </summary>
            Low,

            /// <summary>
            /// normal warning. e.g. due to influence of previous measurements.
            /// </summary>
            Normal,

            /// <summary>
            /// high importance warning.
            /// </summary>
            High,

            /// <summary>
            /// critical warning. e.g. due to acute pain
            /// </summary>
            VeryHigh
        }

        #endregion

        /// <summary>
        /// The sender and level are set only by the constructor; the instance never changes
        /// afterward.
        /// </summary>
        private Object _sender;
        private WarningLevel _level = WarningLevel.Normal;
        private String _text = "";

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="sender">the object causing this warning</param>
        /// <param name="level">the severity level of this warning</param>
        /// <param name="text">the warning text</param>
        public Warning(Object sender, WarningLevel level, String text)
        {
            this._text = text;
            this._level = level;
            this._sender = sender;
        }

        /// <summary>
        /// gets the warning message
        /// </summary>
        public String Text
        {
            get { return this._text; }
        }

        /// <summary>
        /// gets the object causing this warning
        /// </summary>
        public Object Sender
        {
            get { return this._sender; }
        }

        /// <summary>
        /// gets the severity level of this warning
        /// </summary>
        public WarningLevel Level
        {
            get { return this._level; }
        }
    }

    /// <summary>
    /// This is a plain holder for one remark; Region decides in which numbered group it is printed.
    /// </summary>
    public class RemarkInfo
    {
        public string Desciption;
        public RemarkRegion Region;
        public string Text;
    }
}
