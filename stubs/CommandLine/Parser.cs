// Stand-in for CommandLineParser 1.9 (not served at this API): fills the [Option] properties of an
// options object from "--name value" arguments. Options not given keep their DefaultValue;
// arguments that are not options are left to other readers. A missing required option, a value of
// the wrong form or an unknown option fails the parse; the errors go to the [ParserState]
// property and the [HelpOption] text to the standard error.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CommandLine
{
    public class Parser
    {
        private readonly TextWriter _helpWriter;

        public Parser(TextWriter helpWriter = null)
        {
            _helpWriter = helpWriter;
        }

        public static Parser Default { get; } = new Parser(Console.Error);

        public bool ParseArguments(string[] args, object options)
        {
            var state = new ParserState();
            var properties = options.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            var optionProperties = properties
                .Select(p => new { property = p, option = p.GetCustomAttribute<OptionAttribute>() })
                .Where(p => p.option != null)
                .ToList();
            var helpMethod = options.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.GetCustomAttribute<HelpOptionAttribute>() != null);

            foreach (var item in optionProperties.Where(p => p.option.DefaultValue != null))
            {
                item.property.SetValue(options, Convert(item.option.DefaultValue.ToString(), item.property.PropertyType));
            }

            var given = new System.Collections.Generic.HashSet<string>();
            var helpAsked = false;
            for (var i = 0; i < (args ?? new string[0]).Length; i++)
            {
                // Only the --name value form is read. Short names such as -o, which
                // CommandLineParser 1.9 accepts, are skipped here.
                if (!args[i].StartsWith("--"))
                {
                    continue;
                }

                // --name=value becomes an unknown option named name=value here, whereas the
                // library splits it at the equals sign.
                var name = args[i].Substring(2);
                if (name == "help" && helpMethod != null)
                {
                    helpAsked = true;
                    continue;
                }

                var item = optionProperties.FirstOrDefault(p => p.option.LongName == name);
                if (item == null)
                {
                    state.Errors.Add(new ParsingError(name, false, false));
                    continue;
                }

                given.Add(name);
                if (item.property.PropertyType == typeof(bool))
                {
                    item.property.SetValue(options, true);
                    continue;
                }

                if (i + 1 >= args.Length)
                {
                    state.Errors.Add(new ParsingError(name, false, true));
                    continue;
                }

                try
                {
                    item.property.SetValue(options, Convert(args[++i], item.property.PropertyType));
                }
                catch (Exception)
                {
                    state.Errors.Add(new ParsingError(name, false, true));
                }
            }

            foreach (var item in optionProperties.Where(p => p.option.Required && !given.Contains(p.option.LongName)))
            {
                state.Errors.Add(new ParsingError(item.option.LongName, true, false));
            }

            var stateProperty = properties.FirstOrDefault(p => p.GetCustomAttribute<ParserStateAttribute>() != null);
            stateProperty?.SetValue(options, state);

            var success = !helpAsked && state.Errors.Count == 0;
            if (!success && helpMethod != null && _helpWriter != null)
            {
                _helpWriter.WriteLine(helpMethod.Invoke(options, null));
            }

            return success;
        }

        private static object Convert(string value, Type type)
        {
            if (type.IsEnum)
            {
                return Enum.Parse(type, value, true);
            }

            return TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.InvariantCulture, value);
        }
    }
}
