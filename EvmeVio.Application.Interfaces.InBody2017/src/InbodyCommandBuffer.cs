using System.Collections.Generic;

namespace EvmeVio.Application.Interfaces.InBody2017
{
    /// <summary>
    /// Contains all Commands received from the Scale
    /// </summary>
    internal class InbodyCommandBuffer
    {
        /// <summary>
        /// Commands are kept in arrival order; GetNextCommand takes from the front.
        /// </summary>
        private List<string> buffer = new List<string>();

        /// <summary>
        /// Adds a new command to the buffer
        /// </summary>
        /// <param name="command">Command Received</param>
        public void AddCommand(string command)
        {
            this.buffer.Add(command);
        }

        /// <summary>
        /// Gets the number of parsed commands so far.
        /// </summary>
        public int Count
        {
            get
            {
                return this.buffer.Count;
            }
        }

        /// <summary>
        /// Initiates the return of the next parsed command (in received order)
        /// </summary>
        /// <returns>The next parsed command, string.Empty if no command was available</returns>
        public string GetNextCommand()
        {
            // An empty string doubles as the "no command" marker, so an empty command in the
            // buffer cannot be told apart from an empty buffer.
            if (this.buffer.Count < 1)
            {
                return string.Empty;
            }
            string retVal = this.buffer[0];
            // Remove deletes the first item equal to that string, which is index 0 here, so FIFO
            // order is kept even with duplicate commands.
            this.buffer.Remove(this.buffer[0]);
            return retVal;
        }

        /// <summary>
        /// Clears the buffer
        /// </summary>
        internal void Clear()
        {
            // Replaces the list instead of emptying it; any other reference to the old list keeps
            // its contents.
            buffer = new List<string>();
        }
    }
}
