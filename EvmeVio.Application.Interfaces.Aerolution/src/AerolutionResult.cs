/*
 * Holds the outcome of one measurement: the measured data, the mode, and paths to PDF, PNG and
 * JSON files, all set once by the internal constructor. DeleteTempData removes those three files
 * afterwards.
 */
using System;
using System.IO;
using log4net;


namespace EvmeVio.Application.Interfaces.Aerolution
{
	public class AerolutionResult
	{
		private string _json;

		public AerolutionData MeasureData { get; private set; }
		public string PDFFile { get; private set; }
		public string PNGFile { get; private set; }
		public AerolutionMode AerolutionMode { get; private set; }

		internal AerolutionResult(AerolutionData data, string pdf, string jsonFile, string pngFile, AerolutionMode mode)
		{
			_json = jsonFile;
			MeasureData = data;
			PDFFile = pdf;
			PNGFile = pngFile;
			AerolutionMode = mode;
		}
		
		public void DeleteTempData()
		{
			try
			{
				// The deletes run in sequence inside one try, so an exception from one skips the
				// rest; it is only logged, never rethrown.
				File.Delete(_json);
			    File.Delete(PDFFile);
			    File.Delete(PNGFile);
			}
			catch (Exception e)
			{
				Logger.Error(e);
			}
		}

        private static readonly ILog Logger = LogManager.GetLogger(typeof(AerolutionResult));		
	}
}
