/*
 * Builds and reads the framed character messages exchanged with the scale over a serial port. A
 * frame is a start character, a one-character command code, optional data and a terminator.
 * Instances are made either from a received frame or from a command plus data, and Send writes the
 * frame to an open port byte by byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;

using log4net;

namespace EvmeVio.Application.Interfaces.InBody2017
{
    internal class Inbody2017Command
    {
        private char[] RawData;

        #region Create Command

        /// <summary>
        /// Wraps a received frame as it is; nothing is checked until IsValid is read.
        /// </summary>
        internal Inbody2017Command(char[] rawData)
        {
            this.RawData = rawData;
        }

        /// <summary>
        /// The command's numeric value becomes the second character, so an empty data array yields
        /// a three-character frame.
        /// </summary>
        internal Inbody2017Command(InbodyCommand command, char[] data)
        {
            List<char> listRawData = new List<char>()
            {
                Inbody2017Controller.CommandStartChar,
                (char)command
            };

            listRawData.AddRange(data);
            listRawData.Add(Inbody2017Controller.CommandTerminateChar);

            RawData = listRawData.ToArray();
        }

        #endregion

        #region Properties

        public bool IsValid
        {
            get
            {
                // Three characters is the shortest valid frame: start, command code and
                // terminator.
                return (RawData.Length > 2 &&
                        RawData[0] == Inbody2017Controller.CommandStartChar &&
                        RawData[RawData.Length - 1] == Inbody2017Controller.CommandTerminateChar);
            }
        }

        public InbodyCommand CommandType
        {
            get
            {
                if (RawData != null && RawData.Length > 1)
                {
                    // Only 'c', 'd' and 'u' are recognised; any other code, or a frame shorter
                    // than two characters, gives Unknown.
                    if (RawData[1] == 'c')
                    {
                        return InbodyCommand.Status;
                    }
                    else if (RawData[1] == 'd')
                    {
                        return InbodyCommand.Result;
                    }
                    else if (RawData[1] == 'u')
                    {
                        return InbodyCommand.Info;
                    }
                }

                return InbodyCommand.Unknown;
            }
            set
            {
                // Negative values are ignored, and so is a frame too short to hold a command code.
                if ((int)value < 0)
                {
                    return;
                }
                if (RawData.Length > 1)
                {
                    RawData[1] = (char)value;
                }
            }
        }

        public string Data
        {
            get
            {
                if (RawData.Length < 3)
                {
                    return String.Empty;
                }

                string convertedString = new string(RawData);
                // Drops the start and command characters and the final character, whether or not
                // it is the terminator; start, 'c', '0', terminator gives "0".
                return convertedString.Substring(2, convertedString.Length - 3);
            }
        }

        internal bool Send(SerialPort port)
        {
            try
            {
                // A closed port writes nothing and still reports true; only an exception,
                // including one from a null port, yields false.
                if (port.IsOpen)
                {
                    byte[] comArray = ConvertToSerialData(RawData);
                    port.Write(comArray, 0, comArray.Length);
                }
            }
            catch (Exception unknownException)
            {
                ILog log = LogManager.GetLogger(GetType());
                log.Error(unknownException.ToString());
                return false;
            }

            return true;
        }

        private byte[] ConvertToSerialData(char[] rawData)
        {
            List<byte> comArray = new List<byte>();
            foreach (char c in rawData)
            {
                // Each character is cast to its low byte, so only codes up to 255 go out
                // unchanged.
                comArray.Add((byte)c);
            }

            return comArray.ToArray();
        }

        #endregion
    }
}
