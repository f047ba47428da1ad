/*
 * Prints or opens PDF files on Windows by starting an external viewer process. Each method looks
 * for a viewer executable under the machine's App Paths registry key, trying known reader names in
 * a fixed order. When none is registered, it falls back to the shell's handling of the file
 * itself. After printing, KillAdobe ends a running process whose name starts with each reader
 * prefix. Failures are caught, logged and reported as false, and Print also returns the exception
 * through its out parameter.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using log4net;
using Microsoft.Win32;

namespace EvmeVio.Application.Printing {
	public class PdfPrinter {

		#region Logger

		private static readonly ILog Logger = LogManager.GetLogger( typeof( PdfPrinter ) );

		#endregion

		public static bool Print(string pdfFileName, out Exception error ) {
			try {
				var process = new Process();
				process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				process.StartInfo.Verb        = "print";
				pdfFileName                   = pdfFileName.ExtendPathWithQuotes();

				// Each "?." step yields null when a subkey is missing, so a gap anywhere in the
				// path just moves the search on to the next reader name.
				RegistryKey acrobatKey = Registry.LocalMachine.OpenSubKey( "Software" )?.
					OpenSubKey( "Microsoft" )?.
					OpenSubKey( "Windows" )?.
					OpenSubKey( "CurrentVersion" )?.
					OpenSubKey( "App Paths" )?.
					OpenSubKey( "AcroRd32.exe" );

				if ( acrobatKey == null )
					acrobatKey = Registry.LocalMachine.OpenSubKey( "Software" )?.
					                      OpenSubKey( "Microsoft" )?.
					                      OpenSubKey( "Windows" )?.
					                      OpenSubKey( "CurrentVersion" )?.
					                      OpenSubKey( "App Paths" )?.
					                      OpenSubKey( "Acrobat.exe" );

				if ( acrobatKey == null )
					acrobatKey = Registry.LocalMachine.OpenSubKey( "Software" )?.
					                      OpenSubKey( "Microsoft" )?.
					                      OpenSubKey( "Windows" )?.
					                      OpenSubKey( "CurrentVersion" )?.
					                      OpenSubKey( "App Paths" )?.
					                      OpenSubKey( "AcrobatInfo.exe" );

				if ( acrobatKey == null )
					acrobatKey = Registry.LocalMachine.OpenSubKey( "Software" )?.
					                      OpenSubKey( "Microsoft" )?.
					                      OpenSubKey( "Windows" )?.
					                      OpenSubKey( "CurrentVersion" )?.
					                      OpenSubKey( "App Paths" )?.
					                      OpenSubKey( "foxitreader.exe" );

				// The key's default, unnamed value holds the viewer's executable path.
				var acrobatFile = acrobatKey?.GetValue( "" )?.ToString();

				// When no usable viewer is found, the shell "Print" verb is used on the file
				// itself. The method returns true once that start call returns, without waiting
				// for printing to finish.
				if ( acrobatKey == null || acrobatFile == null || !File.Exists( acrobatFile ) ) {
					Process.Start( new ProcessStartInfo( pdfFileName ) {
						Verb = "Print", CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, Arguments = "/h /n"
					} );
					error = null;
					KillAdobe( "AcroRd32" );
					KillAdobe( "Adobe Acrobat DC" );
					return true;
				}

				// Quoting keeps spaces in either path from splitting the command line.
				acrobatFile                   = acrobatFile.ExtendPathWithQuotes();
				process.StartInfo.FileName    = acrobatFile;
				process.StartInfo.Arguments   = $"/p /h {pdfFileName}";
				process.StartInfo.UseShellExecute  = false;
				process.StartInfo.CreateNoWindow   = true;
				process.Start();
				process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

				// Waits up to 10 seconds for the viewer to exit. The result is not checked, so a
				// viewer still running afterwards is left to the KillAdobe calls below.
				if ( !process.HasExited )
					process.WaitForExit( 10000 );

				process.EnableRaisingEvents = true;
				process.Close();
				error = null;
				KillAdobe( "AcroRd32" );
				KillAdobe( "Adobe Acrobat DC" );
				return true;
			} catch ( Exception e ) {
				error = e;
				Logger.Error( error );
				return false;
			}
		}

		/// <summary>
		/// Unlike Print, this registry walk uses plain member access, so a missing intermediate key
		/// throws and the method returns false. Only the Acrobat Reader and Foxit names are tried
		/// here.
		/// </summary>
		public static bool OpenInAcrobatReader( string pdfFileName ) {
			try {
				var process = new Process();
				process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				process.StartInfo.Verb        = "print";

				RegistryKey acrobatKey = Registry.LocalMachine.OpenSubKey( "Software" )
				                                 .OpenSubKey( "Microsoft" )
				                                 .OpenSubKey( "Windows" )
				                                 .OpenSubKey( "CurrentVersion" )
				                                 .OpenSubKey( "App Paths" ).OpenSubKey( "AcroRd32.exe" );

				if( acrobatKey == null ) { // look for Foxit reader
					acrobatKey = Registry.LocalMachine.OpenSubKey( "Software" )
					                     .OpenSubKey( "Microsoft" )
					                     .OpenSubKey( "Windows" )
					                     .OpenSubKey( "CurrentVersion" )
					                     .OpenSubKey( "App Paths" ).OpenSubKey( "foxitreader.exe" );
				}

				if( acrobatKey == null ) {
					// With no registered viewer, the file opens in whatever application the shell
					// associates with it.
					Process.Start( pdfFileName );
					return true;
				}

				var acrobatFile = acrobatKey.GetValue( "" ).ToString();
				acrobatFile = acrobatFile.ExtendPathWithQuotes();
				pdfFileName = pdfFileName.ExtendPathWithQuotes();
				process.StartInfo.FileName = acrobatFile;
				process.StartInfo.Arguments = $"{pdfFileName}";
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.CreateNoWindow = true;
				process.Start();
				return true;
			} catch( Exception e ) {
				Logger.Error( e );
				return false;
			}
		}

		/// <summary>
		/// Kills only the first process whose name starts with the given prefix and returns true;
		/// it returns false when no process matches.
		/// </summary>
		private static bool KillAdobe( string name ) {
			foreach( Process clsProcess in Process.GetProcesses().Where( clsProcess => clsProcess.ProcessName.StartsWith( name ) ) ) {
				clsProcess.Kill();
				return true;
			}
			return false;
		}
	}
}
