// Stand-in for CommandLineParser 1.9 (not served at this API): the errors of the last parse.
using System.Collections.Generic;

namespace CommandLine
{
    public interface IParserState
    {
        IList<ParsingError> Errors { get; }
    }

    public class ParserState : IParserState
    {
        public IList<ParsingError> Errors { get; } = new List<ParsingError>();
    }

    public class ParsingError
    {
        public ParsingError(string longName, bool violatesRequired, bool violatesFormat)
        {
            BadOption = new BadOptionInfo(longName);
            ViolatesRequired = violatesRequired;
            ViolatesFormat = violatesFormat;
        }

        public BadOptionInfo BadOption { get; }

        /// <summary>
        /// A required option was not given.
        /// </summary>
        public bool ViolatesRequired { get; }

        /// <summary>
        /// The value could not be converted to the option's type.
        /// </summary>
        public bool ViolatesFormat { get; }
    }

    public class BadOptionInfo
    {
        public BadOptionInfo(string longName)
        {
            LongName = longName;
        }

        public string LongName { get; }
    }
}
