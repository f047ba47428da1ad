/*
 * Event data for the controller's progress messages: a progress state and, optionally, a serial
 * port error.
 */
using System;
using System.IO.Ports;

namespace EvmeVio.Application.Interfaces.InBody2017
{
    public class InbodyProgressEventArgs : EventArgs
    {
        public InbodyProgress Progress = InbodyProgress.Unknown;
        /// <summary>
        /// Keeps its default value when the single-argument constructor is used.
        /// </summary>
        public SerialError Error;
        public InbodyProgressEventArgs(InbodyProgress progress)
        {
            this.Progress = progress;
        }
        public InbodyProgressEventArgs(InbodyProgress progress, SerialError error)
            : this(progress)
        {
            this.Progress = progress;
            this.Error = error;
        }
    }
}
