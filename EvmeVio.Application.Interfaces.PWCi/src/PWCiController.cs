/*
 * Drives the two round trips with the external PWCi programs through files: the application writes
 * input XML, starts an executable with placeholder-filled arguments, waits for it and reads its
 * output XML. ConfigureAndCallExternalPWCiConfiguration writes the customer file and user tables,
 * runs the configurator and reads the configuration file. SubmitResultAndCallExternalPWCiEvaluator
 * writes the evaluation table and test data, runs the evaluator and reads the evaluation file. All
 * paths and arguments come from the static PWCiInterface.Configuration, and both entry points
 * return null unless PWCiInterface.UserConfiguration exists and is active. Failures are logged,
 * not thrown, and surface to callers as a null result.
 */
using System;
using System.IO;
using System.Diagnostics;
using log4net;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.PWCi
{
    public static class PWCiController
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PWCiController));

    
        /// <summary>
        /// Returns null when the interface is off, when the configurator fails, times out or exits
        /// non-zero, or when its output file cannot be read.
        /// </summary>
        public static PWCiConfigurationFromConfigurator ConfigureAndCallExternalPWCiConfiguration(PWCiConfiguratorParameterSet parametersToSend)
        {
          if(PWCiInterface.UserConfiguration == null || PWCiInterface.UserConfiguration.IsActive == false)
            {
                return null;
            }
            
          // Write errors are logged inside and not reported here, so the configurator is started
          // even after a failed write.
          WritePWCiConfigToFile(parametersToSend);

          if (CallExternalPWCiConfigurator())
          {
            return GetExternalConfiguration();
          }
          return null;
        }
        
        /// <summary>
        /// Follows the configuration call's pattern: table and data files first, then the
        /// evaluator, then the evaluation file, with null on every failure path.
        /// </summary>
        public static PWCiExternalEvaluationResult SubmitResultAndCallExternalPWCiEvaluator(PWCResultToBeEvaluated stufentestData)
        {
          
          if (PWCiInterface.UserConfiguration == null || PWCiInterface.UserConfiguration.IsActive == false)
          {
            return null;
          }
      
          // The table goes next to the customer info file, not the data file, as
          // PWCEvaluation.xml.
          WriteUserConfiguredEvaluationTableFile();
          WritePWCDataToFile(stufentestData);

          if (CallExternalPWCiEvaluator())
          {
            return GetExternalEvaluation();
          }
          return null;
        }

        

        /// <summary>
        /// Returns null when the evaluation file is missing or does not deserialize.
        /// </summary>
        private static PWCiExternalEvaluationResult GetExternalEvaluation()
        {
            return PWCiExternalEvaluationResult.FromXml(EvmeVio.Application.ApplicationHelperTools.ProcessPath(PWCiInterface.Configuration.ExternalPWCEvalFile));
        }

        private static Boolean CallExternalPWCiEvaluator()
      {
            // Placeholders are filled before the executable starts, so the child process receives
            // the exchange file paths on its command line.
            string arguments = PrepareParametersForConfigExecutable( PWCiInterface.Configuration.ExternalPWCEvalExecutableParams );

            System.Diagnostics.ProcessStartInfo processStartInfo = new ProcessStartInfo(EvmeVio.Application.ApplicationHelperTools.ProcessPath(PWCiInterface.Configuration.ExternalEvaluatorExecutable), arguments);

            processStartInfo.CreateNoWindow = true;
            processStartInfo.RedirectStandardOutput = true;
            // UseShellExecute must be false for standard output redirection; otherwise Start
            // throws.
            processStartInfo.UseShellExecute = false;

            string STDResult;
            System.Diagnostics.Process process;
            try
            {
                process = System.Diagnostics.Process.Start(processStartInfo);
                // If the 10-second timeout expires, the process is killed and the call fails.
                if (!process.WaitForExit( 10000 ))
                {
                  process.Kill();
                  Logger.Error("PWCi: Timeout calling " + EvmeVio.Application.ApplicationHelperTools.ProcessPath(PWCiInterface.Configuration.ExternalEvaluatorExecutable) + " " + arguments);
                  return false;
                }

                // Output is read only after the process has exited and is kept for the log in case
                // of a non-zero exit code.
                STDResult = process.StandardOutput.ReadToEnd();
                
            }
            catch(Exception e)
            {
                Logger.Error("PWCi: Error calling " + EvmeVio.Application.ApplicationHelperTools.ProcessPath(PWCiInterface.Configuration.ExternalEvaluatorExecutable) + 
                                " " + arguments +
                                "\r\n" + e + "\r\b" + e.InnerException);
                return false;
            }

            // Zero is the only exit code taken as success; any other code is logged together with
            // the captured console text.
            if(process.ExitCode != 0)
            {
              Logger.Error( "PWCi: Exitcode =" + process.ExitCode + 
                            " after calling " +  EvmeVio.Application.ApplicationHelperTools.ProcessPath( PWCiInterface.Configuration.ExternalEvaluatorExecutable) +
                            " " +  arguments +
                            ". Console message:\r\n" + 
                            STDResult);
              return false;
            }
            return true;
        }

        private static void WritePWCDataToFile(PWCResultToBeEvaluated stufentestData)
        {
            StreamWriter sr = null;
            var dataFile = EvmeVio.Application.ApplicationHelperTools.ProcessPath(PWCiInterface.Configuration.ExternalPWCDataFile);
        
            // When dataFile has no directory part it may be replaced with a path under
            // $COMMON_USER_PATH\temp. The folder is created if missing, so the writer below can
            // open the file.
            CheckPathConsistencyForFileToWrite(ref dataFile);

            try
            {
                sr = new StreamWriter(dataFile);
                // Serialization errors are logged and swallowed, and the evaluator still runs
                // afterwards.
                stufentestData.ToXml(sr);
            }
            catch(Exception e)
            {
                Logger.Error("PWCi: Error writing data to file:" + e + "/r/n" + e.InnerException);
            }
            finally
            {
                if(sr != null)
                {
                    sr.Close();
                }
            }
        }

        private static PWCiConfigurationFromConfigurator GetExternalConfiguration()
        {
        
          // Null when the configurator wrote no readable configuration file.
          return PWCiConfigurationFromConfigurator.FromXml(EvmeVio.Application.ApplicationHelperTools.ProcessPath(PWCiInterface.Configuration.ExternalPWCConfigFile));
        }

        private static bool CallExternalPWCiConfigurator()
        {
            // Uses the preparation parameter template, while the evaluator uses the evaluation
            // template; both go through the same placeholder replacement.
            string arguments = PrepareParametersForConfigExecutable( PWCiInterface.Configuration.ExternalPWCPrepExecutableParams );

            System.Diagnostics.ProcessStartInfo processStartInfo = new ProcessStartInfo(EvmeVio.Application.ApplicationHelperTools.ProcessPath(PWCiInterface.Configuration.ExternalConfiguratorExecutable), arguments);

            processStartInfo.CreateNoWindow = true;
            processStartInfo.RedirectStandardOutput = true;
            processStartInfo.UseShellExecute = false;

            string STDResult;
            System.Diagnostics.Process process;
            try
            {
                process = System.Diagnostics.Process.Start(processStartInfo);
                // WaitForExit takes milliseconds, so 10000 gives the configurator the same ten
                // seconds as the evaluator before it is killed.
                if (!process.WaitForExit( 10000 ))
                {
                  process.Kill();
                  Logger.Error("PWCi: Timeout calling " + EvmeVio.Application.ApplicationHelperTools.ProcessPath(PWCiInterface.Configuration.ExternalConfiguratorExecutable) + " " + arguments);
                  return false;
                }

                STDResult = process.StandardOutput.ReadToEnd();
                // The configurator's console output is also echoed to the application's console.
                Console.WriteLine(STDResult);
            }
            catch(Exception e)
            {
                Logger.Error("PWCi: Error calling " + EvmeVio.Application.ApplicationHelperTools.ProcessPath(PWCiInterface.Configuration.ExternalConfiguratorExecutable) + 
                                " " + arguments +
                                "\r\n" + e + "\r\b" + e.InnerException);
                return false;
            }

            if(process.ExitCode != 0)
            {
              Logger.Error( "PWCi: Exitcode =" + process.ExitCode + 
                            " after calling " +  EvmeVio.Application.ApplicationHelperTools.ProcessPath( PWCiInterface.Configuration.ExternalConfiguratorExecutable) +
                            " " +  arguments +
                            ". Console message:\r\n" + 
                            STDResult);
              return false;
            }
            return true;
        }

        /// <summary>
        /// Each §NAME§ token becomes the matching configured path wrapped in double quotes. For
        /// example, a template /E:§EVALFILE§ with an evaluation file C:\t\e.xml becomes
        /// /E:"C:\t\e.xml". The finished string then goes through ProcessPath as a whole, and
        /// tokens not listed here stay unchanged.
        /// </summary>
        private static string PrepareParametersForConfigExecutable(string externalPWCExecutableParams)
        {
            externalPWCExecutableParams = externalPWCExecutableParams.Replace( "§CUSTOMERINFOFILE§",
                                                                               "\"" + PWCiInterface.Configuration.ExternalPWCCustomerInfoFile + "\"");
            externalPWCExecutableParams = externalPWCExecutableParams.Replace( "§CONFIGFILE§",
                                                                               "\"" + PWCiInterface.Configuration.ExternalPWCConfigFile + "\"" );
            externalPWCExecutableParams = externalPWCExecutableParams.Replace( "§DATAFILE§",
                                                                               "\"" + PWCiInterface.Configuration.ExternalPWCDataFile + "\"" );
            externalPWCExecutableParams = externalPWCExecutableParams.Replace("§EVALFILE§",
                                                                               "\"" + PWCiInterface.Configuration.ExternalPWCEvalFile + "\"" );
            return EvmeVio.Application.ApplicationHelperTools.ProcessPath(externalPWCExecutableParams);
        }

        /// <summary>
        /// Copies each configured executable from the thirdparty folder, found by its file name,
        /// onto its configured path and overwrites any file there. When configurator and evaluator
        /// resolve to the same path, the copy happens once. A failed copy is logged and skipped;
        /// currentExec in the message names the last source tried.
        /// </summary>
        private static void CopyExecutableFromThirdPartyFolderToConfiguredDestination()
        {
          var configuredConfiguratorExec = EvmeVio.Application.ApplicationHelperTools.ProcessPath(PWCiInterface.Configuration.ExternalConfiguratorExecutable);
          var configuredEvaluatorExec = EvmeVio.Application.ApplicationHelperTools.ProcessPath(PWCiInterface.Configuration.ExternalEvaluatorExecutable);
          
          var currentExec = EvmeVio.Application.ApplicationHelperTools.ProcessPath(GetFileLocationInThirdPartyFolder(configuredConfiguratorExec));
          try
          {
            File.Copy(currentExec, configuredConfiguratorExec, true );
            if( configuredConfiguratorExec != configuredEvaluatorExec )
            {
              currentExec = EvmeVio.Application.ApplicationHelperTools.ProcessPath(GetFileLocationInThirdPartyFolder(configuredEvaluatorExec));
              File.Copy(currentExec, configuredEvaluatorExec, true );
            }
          }
          catch( Exception e )
          {
            Logger.Error("PWCiController error while moving executables to execution folder: " + configuredConfiguratorExec + " / " + configuredEvaluatorExec + "->" + currentExec + "\r\n" + e + "\r\n" + e.InnerException);
          }
        }

        private static String GetFileLocationInThirdPartyFolder(string configurationExecutable)
        {
          // Example: a configured C:\pwc\eval.exe yields $APPLICATION_PATH\thirdparty\eval.exe,
          // and the caller passes the result through ProcessPath.
          return Path.Combine(Path.Combine("$APPLICATION_PATH", "thirdparty"), Path.GetFileName(configurationExecutable));
        }

        /// <summary>
        /// Order matters: make the exchange folder, copy the executables into it, write the user
        /// tables, then write the customer file.
        /// </summary>
        private static void WritePWCiConfigToFile(PWCiConfiguratorParameterSet parametersToSend)
        {
          var customerFile = EvmeVio.Application.ApplicationHelperTools.ProcessPath( PWCiInterface.Configuration.ExternalPWCCustomerInfoFile );

          // customerFile can be rewritten here to a fallback location, which is then the path the
          // writer opens.
          CheckPathConsistencyForFileToWrite(ref customerFile);

          CopyExecutableFromThirdPartyFolderToConfiguredDestination();

          WriteUserConfiguredConfigTableFiles();

          StreamWriter sr = null;

          try
          {
            sr = new StreamWriter(customerFile);
            parametersToSend.ToXml(sr);
          }
          catch(Exception e)
          {
            Logger.Error("PWCi: Error Writing external PWCi configuration file:" + e + "/r/n" + e.InnerException);
          }
          finally
          {
            // sr stays null if the StreamWriter constructor threw, for example for a locked file.
            if(sr != null)
            {
              sr.Close();
              sr.Dispose();
            }
          }
        
        }

      /// <summary>
      /// Writes the raw PWCEvaluation text from the user configuration, unchanged, as the file
      /// content; when the tag is absent the file is written empty. Nothing is written when no user
      /// configuration was loaded.
      /// </summary>
      private static void WriteUserConfiguredEvaluationTableFile()
      {
        if( PWCiInterface.UserConfiguration != null )
        {
          try
          {
            StreamWriter evalFile =
              new StreamWriter(
                Path.Combine(
                  Path.GetDirectoryName(
                    EvmeVio.Application.ApplicationHelperTools.ProcessPath(PWCiInterface.Configuration.ExternalPWCCustomerInfoFile)),
                  "PWCEvaluation.xml"));
            evalFile.Write(PWCiInterface.UserConfiguration.PWCEvaluation);
            evalFile.Flush();
            evalFile.Close();
            evalFile.Dispose();
          }
          catch(Exception e)
          {
            Logger.Error("PWCiController: Could not create user configured Tables.\r\n" + e + "\r\n" + e.InnerException);
          }
        }
      }
        /// <summary>
        /// Writes the TargetPulse and LoadScheme texts from the user configuration to
        /// TargetPulse.xml and LoadScheme.xml in the customer info file's folder. One try covers
        /// both files, so an error on the first leaves the second unwritten; the error is logged.
        /// </summary>
        private static void WriteUserConfiguredConfigTableFiles()
        {
          if( PWCiInterface.UserConfiguration != null )
          {
            try
            {
              var targetPulseFile = Path.Combine(
                Path.GetDirectoryName(
                  EvmeVio.Application.ApplicationHelperTools.ProcessPath(PWCiInterface.Configuration.ExternalPWCCustomerInfoFile)),
                "TargetPulse.xml"
                );
              StreamWriter tpFile = new StreamWriter(targetPulseFile);
              tpFile.Write(PWCiInterface.UserConfiguration.TargetPulse);
              tpFile.Flush();
              tpFile.Close();
              StreamWriter lsFile =
                new StreamWriter(
                  Path.Combine(
                    Path.GetDirectoryName(
                      targetPulseFile),
                    "LoadScheme.xml"));
              lsFile.Write(PWCiInterface.UserConfiguration.LoadScheme);
              lsFile.Flush();
              lsFile.Close();
              lsFile.Dispose();
            }
            catch(Exception e)
            {
              Logger.Error("PWCiController: Could not create user configured Tables.\r\n" + e + "\r\n" + e.InnerException);
            }
          }
        }

        /// <summary>
        /// Makes sure a file can be created at externalFile. An empty directory part is replaced by
        /// $COMMON_USER_PATH\temp, passed through ProcessPath and combined with the file name, so
        /// ePWCData.xml ends up in that folder. The target folder is created when missing,
        /// including its parent folders.
        /// </summary>
        private static void CheckPathConsistencyForFileToWrite(ref string externalFile)
      {
        string path = Path.GetDirectoryName(externalFile);
        string fileName = Path.GetFileName(externalFile);
        if(String.IsNullOrEmpty(fileName))
        {
          fileName = "ePWCConfig.xml";
          Logger.Error("PWCi:Filename was null or empty: " + externalFile + " trying " + "ePWCConfig.xml");
        }
        if(String.IsNullOrEmpty(path))
        {
          path = "$COMMON_USER_PATH\\temp";
          path = EvmeVio.Application.ApplicationHelperTools.ProcessPath(path);
          externalFile = Path.Combine(path, fileName);
          Logger.Error("PWCi:Pathname was null or empty:" + externalFile + " trying " + externalFile);
        }
        if(!Directory.Exists(path))
        {
          Directory.CreateDirectory(path);
        }
      }

      /// <summary>
      /// Gives the XML reader classes access to this class's log4net logger for their error
      /// messages.
      /// </summary>
      internal static void LogError(string errorMessage)
      {
        Logger.Error(errorMessage);
      }
    }
}
