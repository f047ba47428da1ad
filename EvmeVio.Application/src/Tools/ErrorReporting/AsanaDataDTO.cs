/*
 * Plain data holders: a wrapper whose Data property carries one task record with name, project and
 * tag lists, timestamps, notes in plain and HTML form, and a workspace.
 */
using System;

namespace EvmeVio.Application.Tools.ErrorReporting
{
    public class AsanaDataDTO
    {
        public AsanaTaskDTO Data { get; set; }
    }

    public class AsanaTaskDTO
    {
        public string Name { get; set; }

        /// <summary>
        /// Projects and Tags start as empty arrays, so they are null only when a caller explicitly
        /// assigns null.
        /// </summary>
        public string[] Projects { get; set; } = new string[0];

        public string[] Tags { get; set; } = new string[0];

        public DateTime CreatedAt { get; set; }

        public DateTime DueOn { get; set; }

        public DateTime DueAt { get; set; }

        public string Notes { get; set; }

        public string Html_Notes { get; set; }

        public string Workspace { get; set; }
    }
}
