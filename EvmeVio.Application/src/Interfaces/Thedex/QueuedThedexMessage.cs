using System;
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.Thedex
{
    //! \brief class for queued Thedex Messages and Acknowledges
    public class QueuedThedexMessage
    {
        #region private members

        //! \brief field for the filename
        private string _filename;

        //! \brief field for the last access time
        private DateTime _timestamp;

        #endregion

        #region constructor

        //! \brief it's just a constructor
        //! \param filename file name of the thedex message
        //! \param timestamp last access time of the thedex message file
        public QueuedThedexMessage(string filename, DateTime timestamp)
        {
            // The timestamp is taken from the caller and is never refreshed from the file.
            _filename = filename;
            _timestamp = timestamp;
        }
        #endregion

        #region public properties

        //! \brief property for file name
        public string Filename
        {
            get { return _filename; }
        }

        //! \brief property for the timestamp
        public DateTime Timestamp
        {
            get { return _timestamp; }
        }

        //! \brief property for existence
        public bool Exists
        {
            // Checked on every access, so the result can change between calls.
            get { return File.Exists(_filename); }
        }

        //! \brief property for the age of the message
        public TimeSpan Age
        {
            // Measured from local time now, so it turns negative if the timestamp lies in the
            // future.
            get { return new TimeSpan(DateTime.Now.Subtract(_timestamp).Ticks); }
        }
        #endregion
    }
}
