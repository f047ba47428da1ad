// Stand-in for CommandLineParser 1.9 (not served at this API): the attributes that mark a
// property as an option, the property that receives the parser state and the help method.
using System;

namespace CommandLine
{
    /// <summary>
    /// An option given as "--longname value" (a bool option as "--longname" alone).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OptionAttribute : Attribute
    {
        public OptionAttribute(string longName)
        {
            LongName = longName;
        }

        public string LongName { get; }

        public bool Required { get; set; }

        /// <summary>
        /// The value the property gets when the option is not given.
        /// </summary>
        public object DefaultValue { get; set; }

        public string HelpText { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ParserStateAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks the method that returns the usage text; "--help" asks for it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class HelpOptionAttribute : Attribute
    {
    }
}
