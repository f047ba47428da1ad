/*
 * Holds the application's command-line options as one process-wide object. CreateFromArgs parses
 * the arguments with CommandLineParser and publishes the result through the static Instance
 * property. The window, the network delegate and the database configuration then read that
 * property. Every option is optional and carries a default, so an empty argument list yields a
 * complete configuration, and the private constructor leaves CreateFromArgs as the way to create
 * instances from outside.
 */
using System;
using System.Web;
using CommandLine;
using CommandLine.Text;

namespace EvmeVio.Windows.Application.Configuration
{
    /// <summary>
    /// Chosen with --dbtype; the database configuration treats SqLite, and any value it does not
    /// list, as SQLite.
    /// </summary>
    public enum DatabaseType
    {
        SqLite,
        MySql,
        MsSql
    }

    public class ApplicationConfiguration
    {
        private ApplicationConfiguration()
        {
        }

        /// <summary>
        /// Null until CreateFromArgs runs, which assigns it on both the success and the failure
        /// path.
        /// </summary>
        public static ApplicationConfiguration Instance { get; private set; }

        [Option("dbtype", Required = false, DefaultValue = DatabaseType.SqLite, HelpText = "Database Type: SqLite (Default), MySql, MsSql")]
        public DatabaseType DatabaseType { get; set; }

        [Option("connectionstring", Required = false, DefaultValue = "Data Source=C:\\ProgramData\\evmevio\\data\\evmevio.db;", HelpText = "The Database-Connection string.")]
        public string DatabaseConnectionString { get; set; }

        [Option("datapath", Required = false, DefaultValue = "C:\\ProgramData\\evmevio\\", HelpText = "evmevio Datapath. Default: c:\\ProgramData\\evmevio")]
        public string DataPath { get; set; }

        [Option("userid", Required = false, DefaultValue = "12345", HelpText = "Id of the evmevio user")]
        public string CurrentUserId { get; set; }

        [Option("contentlevel", Required = false, DefaultValue = 3, HelpText = "Content level of the license")]
        public int ContentLevel { get; set; }

        [Option("username", Required = false, DefaultValue = "system", HelpText = "Name of the evmevio user")]
        public string CurrentUserName { get; set; }

        [Option("mandator", Required = false, DefaultValue = "0000", HelpText = "Name of the evmevio user")]
        public string MandatorId { get; set; }

        [Option("url", Required = false, DefaultValue = "/backoffice/invoices", HelpText = "Start url")]
        public string Url { get; set; }

        [Option("port", Required = false, DefaultValue = 13999, HelpText = "Name of the evmevio user")]
        public int ApplicationServerPort { get; set; }

        [Option("maximized", Required = false, DefaultValue = false, HelpText = "Start in maximzed mode")]
        public bool Maximized { get; set; }

        /// <summary>
        /// Filled by the parser with the errors of a failed parse; CreateFromArgs reads them from
        /// here.
        /// </summary>
        [ParserState]
        public IParserState LastParserState { get; set; }

        [HelpOption]
        public string GetUsage()
        {
            // Builds the help text and, through the handler, appends the parse errors held in the
            // parser state.
            return HelpText.AutoBuild(this,
                                      (HelpText current) => HelpText.DefaultParsingErrorsHandler(this, current));
        }


        /// <summary>
        /// On a parse failure Instance is a new object that holds only the attribute defaults. The
        /// errors are only written to the console.
        /// </summary>
        public static void CreateFromArgs(string[] args)
        {
            var config = new ApplicationConfiguration();

            var success = Parser.Default.ParseArguments(args, config);

            if (success)
            {
                // On success Instance holds the parsed values.
                Instance = config;
            }
            else
            {
                Instance = new ApplicationConfiguration();
                // Parsing an empty argument list fills this fresh instance with the attribute
                // defaults, so a bad command line yields a full default configuration rather than
                // one with partly parsed values.
                Parser.Default.ParseArguments(new string[0], Instance);
                // The errors are read from the first, failed instance, not from Instance.
                foreach (var error in config.LastParserState.Errors)
                {
                    if (error.ViolatesRequired)
                        Console.WriteLine("Missig required option: " + error.BadOption.LongName);
                    if (error.ViolatesFormat)
                        Console.WriteLine("Bad format: " + error.BadOption.LongName);
                }
            }
        }
    }
}
