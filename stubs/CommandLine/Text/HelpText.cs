// Stand-in for CommandLineParser 1.9 (not served at this API): the usage text built from the
// [Option] attributes of an options object, with the errors of its last parse.
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace CommandLine.Text
{
    public delegate void HandleParsingErrorsDelegate(HelpText current);

    public class HelpText
    {
        private readonly StringBuilder _text = new StringBuilder();

        /// <summary>
        /// One line per option ("  --name  help text (Default: value)"); the error handler may add
        /// lines first.
        /// </summary>
        public static HelpText AutoBuild(object options, HandleParsingErrorsDelegate onError)
        {
            var help = new HelpText();
            onError?.Invoke(help);
            foreach (var option in options.GetType().GetProperties().Select(p => p.GetCustomAttribute<OptionAttribute>()).Where(o => o != null))
            {
                var line = $"  --{option.LongName}  {option.HelpText}";
                if (option.Required)
                    line += " (Required)";
                else if (option.DefaultValue != null)
                    line += $" (Default: {option.DefaultValue})";
                help._text.AppendLine(line);
            }

            return help;
        }

        /// <summary>
        /// Adds a line for each error of the options' last parse.
        /// </summary>
        public static void DefaultParsingErrorsHandler(object options, HelpText current)
        {
            var state = options.GetType().GetProperties()
                .FirstOrDefault(p => p.GetCustomAttribute<ParserStateAttribute>() != null)?.GetValue(options) as IParserState;
            if (state == null)
                return;

            foreach (var error in state.Errors)
            {
                var reason = error.ViolatesRequired ? "is required" : error.ViolatesFormat ? "has a bad value" : "is unknown";
                current._text.AppendLine($"ERROR: option --{error.BadOption.LongName} {reason}");
            }
        }

        public override string ToString()
        {
            return _text.ToString();
        }

        public static implicit operator string(HelpText help)
        {
            return help?.ToString();
        }
    }
}
