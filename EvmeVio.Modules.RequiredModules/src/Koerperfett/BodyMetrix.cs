/*
 * Runs an external body fat program as a blocking child process and exchanges data with it through
 * text files. Execute looks up the program path in the registry and writes the input record as key
 * = value lines to bm_input.txt beside the executable. It then starts the program with that
 * directory as working directory, waits for it to exit and reads bm_out.txt from the same
 * directory. Each stage records success or the caught exception in InputResult or OutputResult,
 * and Execute returns early when any stage before reading fails.
 */
using System;
using System.IO;
using System.Text;
using EvmeVio.Application.Tools.Registry;

namespace EvmeVio.Modules.RequiredModules.Koerperfett
{
	using System.Collections.Generic;
	using System.Diagnostics;


	public class BodyMetrix
	{
		#region General constants
		/// <summary>
		/// The formula ids match the FID list that WriteFile writes into the input file, the gender
		/// strings match GENDER, the measuring system values match MS and the lock values match
		/// FLock.
		/// </summary>
		public static class Definitions
		{
			public const string company = "evmevio";

			//formula
			public const int formula_2_sites_by_sloan_male = 1;				//2-sites by A.W.Sloan       (Males only)
			public const int formula_3_sites_by_jackson_pollock_male = 2;	//3-sites by Jackson&Pollock (Males only)
			public const int formula_3_sites_by_jackson_pollock_female = 3;	//3-sites by Jackson&Pollock (Females only)
			public const int formula_3_sites_by_pollock_male = 4;			//3-sites by Pollock         (Males only)
			public const int formula_3_sites_by_pollock_female = 5;			//3-sites by Pollock         (Females only)
			public const int formula_3_sites_by_bicep_male = 6;				//3-sites by Bicep           (Males only)
			public const int formula_4_sites_by_NHCA_male = 7;				//4-sites NHCA formula       (Males only)
			public const int formula_4_sites_by_forsyth_sinning_male = 8;	//4-sites by Forsyth-Sinning (Males only)
			public const int formula_7_sites_by_jackson_pollock_male = 9;	//7-sites by Jackson&Pollock (Males only)
			public const int formula_7_sites_by_jackson_pollock_female = 10;//7-sites by Jackson&Pollock (Females only)
			public const int formula_3_sites_by_bicep_female = 11;			//3-sites by Bicep           (Females only)
			public const int formula_4_sites_by_durnin_wormersley_male = 12;//4-sites by Durnin&Wormersley (Males only)

			//formula lock
			public const int formula_locked_no = 0;
			public const int formula_locked_yes = 1;

			//gender
			public const string gender_male = "M";
			public const string gender_female = "F";

			//measuring system
			public const int measuring_system_us = 0;
			public const int measuring_system_metric = 1;
		}
		#endregion

		#region Service constants
		public const string BodyMetrixService = "BodyMetrix"; 
		#endregion

		#region Delegates
		/// <summary>
		/// Same signature as Execute.
		/// </summary>
		public delegate BodyMetrixProcessResult BodyMetrixDelegate(BodyMetrixInput input); 
		#endregion

		#region Public methods
		/// <summary>
		/// Blocks the calling thread until the program exits, because WaitForExit is called without
		/// a timeout.
		/// </summary>
		public BodyMetrixProcessResult Execute(BodyMetrixInput input)
		{
			BodyMetrixProcessResult data;
			data = new BodyMetrixProcessResult();

			//find out where bodymetrix is installed
			//read the registry to find this location

			this.GetApplicationPath(ref data.InputResult);

			if (!data.InputResult.Success)
			{
				return data;
			}

			var appPath = data.InputResult.ApplicationPath;

			//write input file to this location
			this.WriteFile(appPath, input, ref data.InputResult);

			if (!data.InputResult.Success)
			{
				return data;
			}

			//start process by parameters
			var proc = new Process();

			proc.StartInfo.FileName = appPath;
			proc.StartInfo.Arguments = " --";
			// The directory is the text before the last backslash, e.g. C:\Tools\app.exe gives
			// C:\Tools; WriteFile and ReadFile derive the same folder for their files.
			proc.StartInfo.WorkingDirectory = appPath.Substring(0, appPath.LastIndexOf("\\"));

			try
			{
				proc.Start();
				proc.WaitForExit();
			}
			catch (Exception e)
			{
				data.InputResult.Error = e;
				data.InputResult.Success = false;

				return data;
			}

			//read output file
			try
			{
				// Any I/O or parse failure inside ReadFile is caught here and leaves
				// OutputResult.Success false.
				this.ReadFile(appPath, ref data.OutputResult);
			}
			catch (Exception exception)
			{
				data.OutputResult.error = exception;
				data.OutputResult.Success = false;
			}

			return data;
		}

		/// <summary>
		/// Overwrites any earlier input file and writes it in UTF-16 (Encoding.Unicode). Numbers go
		/// through ToString in the current culture, so the decimal separator of WEIGHT and HEIGHT
		/// follows the system settings. The result is updated through ref and also returned.
		/// </summary>
		private BodyMetrixInputResult WriteFile (string appPath, BodyMetrixInput input, ref BodyMetrixInputResult result)
		{
			var fileNameInput = Path.Combine(appPath.Substring(0, appPath.LastIndexOf("\\")), "bm_input.txt");
			
			try
			{
				using (var writer = new StreamWriter(fileNameInput, false, Encoding.Unicode))
				{
					writer.WriteLine("# Created by evmevio, " + DateTime.Now.ToString());
					writer.WriteLine();

					//measuring system
					writer.WriteLine("# Measuring System 0-US, 1-Metric");
					writer.WriteLine("MS = " + input.MS.ToString());
					writer.WriteLine();

					//name
					writer.WriteLine("# NAME field is used if client names are enabled in software. If some kind of personal ID is used then use PID instead.");
					writer.WriteLine("NAME = " + input.Name);
					writer.WriteLine("PID = " + input.PID);
					writer.WriteLine();

					//gender
					writer.WriteLine("# Client's gender M = MALE, F = Female");
					writer.WriteLine("GENDER = " + input.Gender);
					writer.WriteLine();

					//weight (kg or lb depend on MS field)
					writer.WriteLine("# Client's weight in native units (lbs or kgs allowed. see MS field)");
					writer.WriteLine("WEIGHT = " + input.Weight.ToString());
					writer.WriteLine();

					//height
					writer.WriteLine("# Client's weight in native units (inches or cm allowed. see MS field)");
					writer.WriteLine("HEIGHT = " + input.Height.ToString());
					writer.WriteLine();

					//age
					writer.WriteLine("# Client's age in full years");
					writer.WriteLine("AGE = " + input.Age.ToString());
					writer.WriteLine();

					//formula id
					writer.WriteLine("# Formula ID used for BF% calculation (Default = 2 (for male), =3 (for female))");
					writer.WriteLine("# 1         2-sites by A.W.Sloan       (Males only)");
					writer.WriteLine("# 2         3-sites by Jackson&Pollock (Males only)");
					writer.WriteLine("# 3         3-sites by Jackson&Pollock (Females only)");
					writer.WriteLine("# 4         3-sites by Pollock         (Males only)");
					writer.WriteLine("# 5         3-sites by Pollock         (Females only)");
					writer.WriteLine("# 6         3-sites by Bicep           (Males only)");
					writer.WriteLine("# 7         4-sites NHCA formula       (Males only)");
					writer.WriteLine("# 8         4-sites by Forsyth-Sinning (Males only)");
					writer.WriteLine("# 9         7-sites by Jackson&Pollock (Males only)");
					writer.WriteLine("# 10        7-sites by Jackson&Pollock (Females only)");
					writer.WriteLine("# 11        3-sites by Bicep           (Females only)");
					writer.WriteLine("# 12        4-sites by Durnin&Wormersley (Males only)");
					writer.WriteLine("FID = " + input.FID.ToString());
					writer.WriteLine();

					//formula lock
					writer.WriteLine("# Is Formula Locked 0 - No, 1-Yes (default = Yes)");
					writer.WriteLine("FLock = " + input.FLock.ToString());
				}
			}
			catch (Exception e)
			{
				result.Success = false;
				result.Error = e;

				return result;
			}

			result.Success = true;
			result.Error = null;

			return result;
		}

		/// <summary>
		/// The first line holds an integer exit code. With code 0 the second line holds the body
		/// fat value, and unless the code is 2 the remaining non-empty lines are split into pairs.
		/// A missing line or a value that does not parse throws into Execute's catch, so Success is
		/// set only when all reading succeeds.
		/// </summary>
		private void ReadFile(string appPath, ref BodyMetrixOutpuResult result)
		{
			var fileNameOutput = Path.Combine(appPath.Substring(0, appPath.LastIndexOf("\\")), "bm_out.txt");
			using (var reader = new StreamReader(fileNameOutput))
			{
				var line = reader.ReadLine();

				var kvline = this.ParseLine(line);

				string v = kvline.Value;

				int exitCode = int.Parse(v);

				result.ExitCode = exitCode;

				if (exitCode == 0)
				{
					line = reader.ReadLine();
					kvline = this.ParseLine(line);

					result.BFR = double.Parse(kvline.Value);
				}

				if (exitCode != 2)
				{
					var list = new List<KeyValuePair<string, string>>();

					while ((line = reader.ReadLine()) != null)
					{
						//jump over empty lines
						if (line == string.Empty)
						{
							continue;
						}

						list.Add(this.ParseLine(line));
					}
				}
			}

			result.Success = true;
		}

		/// <summary>
		/// Splits at '=' and trims both parts, so "KEY = 12" gives ("KEY", "12"). Text after a
		/// second '=' is dropped, and a line with no '=' throws IndexOutOfRangeException.
		/// </summary>
		private KeyValuePair<string, string> ParseLine (string line)
		{
			var parts = line.Split("=".ToCharArray());

			return new KeyValuePair<string, string>(parts[0].Trim(), parts[1].Trim());
		}

		/// <summary>
		/// Walks HKEY_LOCAL_MACHINE\SOFTWARE, then a vendor key and a product key, down to the
		/// ApplicationPath value. If a key or the value is missing, the result gets Success false
		/// and an empty path, and Error is left as it was; only a thrown exception sets Error.
		/// </summary>
		private void GetApplicationPath(ref BodyMetrixInputResult result)
		{
			string path = null;

			var reg = new QuickRegistry();
			try
			{
				if (reg.OpenKey("HKEY_LOCAL_MACHINE", "SOFTWARE", false))
				{
					if (reg.GetCurrentKey != null)
					{
						if (reg.OpenKeyFromCurrentKey("Intelametrix Inc.", false))
						{
							if (reg.GetCurrentKey != null)
							{
								if (reg.OpenKeyFromCurrentKey("BodyMetrix Lite", false))
								{
									if (reg.GetCurrentKey != null)
									{
										var val = reg.GetValue("ApplicationPath");

										if (val != null)
										{
											path = val.ToString();
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				result.Success = false;
				result.Error = e;
				result.ApplicationAvailable = false;
				result.ApplicationPath = "";

				return;
			}

			if (path != null)
			{
				result.Success = true;
				result.ApplicationPath = path;
				result.ApplicationAvailable = true;
				
				return;
			}

			result.Success = false;
			result.ApplicationPath = "";
			result.ApplicationAvailable = false;

		}

		#endregion
	}
}
