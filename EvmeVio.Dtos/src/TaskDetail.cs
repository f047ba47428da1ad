/*
 * Plain fields for a task: Guid id, title, captured exception and string result.
 */
using System;

namespace EvmeVio.Dtos
{
    public class TaskDetail
    {
        public Guid Id;
        public string Title;
        public Exception Error;
        public string Result;
    }
}
