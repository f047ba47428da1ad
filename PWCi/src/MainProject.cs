/*
 * Entry point that either shows the window or, when -s is given, performs one file conversion and
 * exits. Options come from the raw process command line, which is split into tokens and stored in
 * static file-name fields, where an empty string means the option was not given. In command-line
 * mode a preparation file becomes an ergometer configuration file, or a PWC data file becomes an
 * evaluation file; both input and output are XML.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PWCi
{
    internal static class MainProject
    {
        private static bool _runsilent;

        /// <summary>
        /// Arguments are parsed before any window exists, and the two visual-style calls must
        /// precede creation of the first form. A caught exception is shown with its inner exception
        /// and the exit code is still 0; only RunCommandlineStyle returns -1.
        /// </summary>
        [STAThread]
        private static int Main(string[] parameters)
        {
            try
            {
                ProcessShellParameters(parameters);

                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

                if (!_runsilent)
                {
                    System.Windows.Forms.Application.Run(new MainUI());
                    return 0;
                }
                else return RunCommandlineStyle();
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc + "\r\n" + exc.InnerException);
            }

            return 0;
        }

        /// <summary>
        /// Configuration takes precedence when both pairs are given. A pair counts only when both
        /// names are non-empty, so -p: without -c: falls through to the message and -1.
        /// </summary>
        private static int RunCommandlineStyle()
        {
            if (_preparationDataFile != "" && _configDataFile != "")
            {
                ConfigurePWCi(_preparationDataFile, _configDataFile);
                return 0;
            }
            if (_pwcDataFile != "" && _evaluationDataFile != "")
            {
                EvaluatePWCi(_pwcDataFile, _evaluationDataFile);
                return 0;
            }

            System.Windows.Forms.MessageBox.Show("PWCi: Missing filename or illegal parameter configuration.");

            return -1;
        }

        /// <summary>
        /// The argument is ignored: Environment.CommandLine is re-split instead, and its first
        /// token is the program path. Flags other than -s match anywhere inside a token, in lower
        /// or upper case. A later token with the same flag overwrites the earlier value.
        /// </summary>
        private static void ProcessShellParameters(string[] parameters)
        {
            var parms = SplitStupidWindowsParamstrings(new string[] {Environment.CommandLine});

            foreach (string p in parms)
            {
                fullParamString = fullParamString + p + " ";
                if (p.ToLower().Trim(' ') == "-s") _runsilent = true;
                if(p.Contains("-p:")) _preparationDataFile = ExtractFileFromParameter("-p:", p);
                if(p.Contains("-c:")) _configDataFile = ExtractFileFromParameter("-c:", p);
                if(p.Contains("-d:")) _pwcDataFile = ExtractFileFromParameter("-d:", p);
                if(p.Contains("-e:")) _evaluationDataFile = ExtractFileFromParameter("-e:", p);
                if(p.Contains("-P:")) _preparationDataFile = ExtractFileFromParameter("-P:", p);
                if(p.Contains("-C:")) _configDataFile = ExtractFileFromParameter("-C:", p);
                if(p.Contains("-D:")) _pwcDataFile = ExtractFileFromParameter("-D:", p);
                if(p.Contains("-E:")) _evaluationDataFile = ExtractFileFromParameter("-E:", p);
            }
        }

        /// <summary>
        /// Splits at spaces outside double quotes and keeps spaces inside them. The opening quote
        /// stays in the token and the closing one is dropped, so -p:"C:\My Files\a.xml" followed by
        /// a space becomes -p:"C:\My Files\a.xml. Two spaces in a row add an empty token.
        /// </summary>
        private static IEnumerable<string> SplitStupidWindowsParamstrings(IEnumerable<string> parameters)
        {
            List<string> parms = new List<string>();
            string curParm = "";
            foreach (string p in parameters)
            {
                bool inparam = false;
                curParm = "";
                for (int charCount = 0; charCount < p.Length; ++charCount)
                {
                    if (!inparam)
                    {
                        if (p[charCount] == '\"')
                        {
                            inparam = true;
                            curParm += p[charCount];
                        }
                        else if (p[charCount] == ' ')
                        {
                            parms.Add(curParm);
                            curParm = "";
                        }
                        else
                        {
                         curParm += p[charCount];
                        }
                        continue;
                    }

                    if (p[charCount] == '\"')
                    {
                        inparam = false;
                        continue;
                    }
                    curParm += p[charCount];
                }

                if(curParm != "")
                    parms.Add(curParm);
            }

            return parms;
        }

        /// <summary>
        /// Reads the input with StandardEvaluation's reader but rates it with IndividualEvaluation,
        /// loading the table only after the input was read. Any exception, including a missing
        /// input file, ends in a message box.
        /// </summary>
        private static void EvaluatePWCi(string dataFile, string evaluationDataFile)
        {
            try
            {
                var externalPwcData=(XMLClasses.ExternalPWCData) (StandardEvaluation.ObtainExternalData(PWCDataSerializer, dataFile));
                if (externalPwcData != null)
                {
                    IndividualEvaluation.LoadPWCEvaluationTable();
                    CreateExternalXml(IndividualEvaluation.GetPWCEvaluation(externalPwcData), EvaluationDataSerializer, evaluationDataFile);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Unable to read pwc data: "+dataFile);
                    System.Windows.Forms.Application.Exit();
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show("PWCi Evalutaion Error:" + exc);
            }
        }

        /// <summary>
        /// The target pulse and load scheme tables are loaded before GetPWCConfig, which reads
        /// them.
        /// </summary>
        private static void ConfigurePWCi(string preparationDataFile, string configDataFile)
        {
            try
            {
                XMLClasses.PWCiConfiguratorParameterSet prepData = (XMLClasses.PWCiConfiguratorParameterSet) (IndividualEvaluation.ObtainExternalData(CustomerConfigDataSerializer, preparationDataFile));
                if (prepData != null)
                {
                    IndividualEvaluation.LoadTargetPulsAndLoadSchemeTables();
                    CreateExternalXml((XMLClasses.ExternalStufentestParameterSet)IndividualEvaluation.GetPWCConfig(prepData), ConfigDataSerializer, configDataFile);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Unable to read prep data: " + preparationDataFile);
                    System.Windows.Forms.Application.Exit();
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show("PWCi GetSettings Error:" + exc);
            }
        }

        /// <summary>
        /// Removes every quote and every occurrence of the flag, so -p:"C:\My Files\a.xml becomes
        /// C:\My Files\a.xml.
        /// </summary>
        private static string ExtractFileFromParameter(string parameterPart, string paramString)
        {
            paramString = paramString.Replace("\"", "");
            return paramString.Replace(parameterPart, "");
        }

        /// <summary>
        /// The writer creates or truncates the target before serializing. On failure, the command
        /// line and the exception go to PWCiError.txt in the target's directory. For a bare file
        /// name GetDirectoryName yields an empty string, so the error file lands in the working
        /// directory.
        /// </summary>
        private static void CreateExternalXml(object xmlObject, System.Xml.Serialization.XmlSerializer serializer, string fileName)
        {
            using (StreamWriter w = new StreamWriter(fileName))
                try
                {
                    serializer.Serialize(w, xmlObject);
                }
                catch (Exception exc)
                {
                    File.WriteAllText(Path.Combine(Path.GetDirectoryName(fileName), "PWCiError.txt"), fullParamString + "\r\n" + exc.ToString());
                    System.Windows.Forms.Application.Exit();
                }
        }

        /// <summary>
        /// Empty means not supplied, which is what RunCommandlineStyle tests.
        /// </summary>
        private static string _preparationDataFile = "";
        private static string _configDataFile = "";

        private static string _pwcDataFile = "";
        private static string _evaluationDataFile = "";

        private static readonly System.Xml.Serialization.XmlSerializer CustomerConfigDataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(XMLClasses.PWCiConfiguratorParameterSet));
        private static readonly System.Xml.Serialization.XmlSerializer ConfigDataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(XMLClasses.ExternalStufentestParameterSet));
        private static readonly System.Xml.Serialization.XmlSerializer PWCDataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(XMLClasses.ExternalPWCData));
        private static readonly System.Xml.Serialization.XmlSerializer EvaluationDataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(XMLClasses.ExternalPWCEvaluationResult));
        
        /// <summary>
        /// Space-separated tokens with a trailing space, written into PWCiError.txt.
        /// </summary>
        private static string fullParamString = "";
    }
}
