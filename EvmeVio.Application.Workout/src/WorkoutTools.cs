/*
 * Exports a user-defined exercise pool to a semicolon-separated text file with a folder of PNG
 * images, imports such a file back as a new or restored pool, uploads a pool's exercises to an
 * online API on a thread-pool thread, and normalizes free-text exercise parameter values such as
 * durations and distances. Export writes a title line, a pool column header, one pool record, an
 * exercise column header and then one record per exercise. Text fields go through Quote on export
 * and come back through SplitAndUnQuoteline on import. Each exercise's images are named after its
 * Id with the suffixes _thumb, _image and _pano, and both directions rely on these names. The
 * parameter normalizer splits text into tokens, splits each token into a numeric part and a unit
 * part, and classifies the unit through GetLanvaRioAbbreviationType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using Application = System.Windows.Forms.Application;
using Indication = EvmeVio.Application.Workout.Exercises.Indication;
using Contraindication = PrideVo.EvmeVio.Vorerkrankungen.Data.Contraindication;

namespace EvmeVio.Application.Workout
{
	public static class WorkoutTools
	{
		/// <summary>
		/// Written into the pool record and compared on import; a file with another value is still
		/// read field by field.
		/// </summary>
		private const string ExportFormatVersionNumer = "1.0";
		private const char SC = ';';
		/// <summary>
		/// Set by ImportHeaderData from the fourth pool-record field. It is static, so it keeps the
		/// value from the latest import, and a failed parse leaves it at 0 because TryParse always
		/// writes its out argument.
		/// </summary>
		private static int _numberOfExercises;

		/// <summary>
		/// Builds ExerciseInfos from an xml storage object
		/// </summary>
		public static List<ExerciseData> CreateExerciseDataFromDbObjects(IEnumerable<WorkoutContentDBObject> dbContent)
		{
			// CreateExerciseDataFromDbObject returns null for records of any other type, and those
			// are dropped here, so the list can be shorter than the input.
			return dbContent.Select(CreateExerciseDataFromDbObject).Where(exercise => exercise != null).ToList();
		}

		public static ExerciseData CreateExerciseDataFromDbObject(WorkoutContentDBObject dbObj)
		{
			// Appending the assembly name limits the lookup to the EvmeVio.Application.Workout
			// assembly; Type.GetType returns null when the name is not found there.
			Type type = Type.GetType(dbObj.RepresentingType + ",EvmeVio.Application.Workout");
			
			IXmlConvertable d = type.TryCreateInstance() as IXmlConvertable;
			// The comparison is exact, so a subclass of ExerciseData is rejected as well as any
			// other IXmlConvertable.
			if (d == null || d.GetType() != typeof(ExerciseData))
			{
				return null;
			}
			// FromXml fills the freshly created instance from the stored XML before it is
			// returned.
			d.FromXml(dbObj.Content);
			return (ExerciseData)d;
		}


		/// <summary>
		/// Checks that the API singleton exists, shows the status form, and then hands the upload
		/// to a thread-pool thread; the caller returns at once.
		/// </summary>
		public static void ExportToApi(Control parent, IStatusForm status, ExercisePool exercisePool)
		{
			var api = EvmeVioExerciseEditorApi.Instance;
			if (api == null)
			{
				EvmeVioUI.Instance.ShowConfirm("evmevio online API ist nicht vorhanden!");
				return;
			}
			status.Show(parent);
			// The element order here must match the indexes that RunApiExport unpacks: parent,
			// pool, api, status.
			ThreadPool.QueueUserWorkItem(RunApiExport, new object[] { parent, exercisePool, api, status }  );
		}

		/// <summary>
		/// Runs on the worker thread and keeps one database session for the whole pool. Exercises
		/// whose flag says they were already uploaded are skipped. For each remaining exercise it
		/// uploads its three images, marks it exported, saves it back and records the flag. A
		/// failure on one exercise shows a warning, and the loop goes on with the next one. The
		/// finally block closes the status form even if an exception escapes the loop.
		/// </summary>
		private static void RunApiExport(object state)
		{
			var parent = ((object[]) state)[0] as Control;
			var exercisePool = ((object[])state)[1] as ExercisePool;
			var api = ((object[])state)[2] as IExerciseEditorApi;
			var status = ((object[])state)[3] as IStatusForm;
			try
			{
				int count = exercisePool.Exercises.Length;
				int i = 0;
				using (var session = new DatabaseSession() )
				{
					foreach (var exercise in exercisePool.Exercises)
					{
						// Flags are looked up per exercise Id within this session's id.
						UserExerciseFlagging flag = UserExerciseFlagging.GetFlags(exercise.Id, session.SessionId);
						if (flag.UploadedToLanvaRio2)
						{
							// A skipped exercise does not advance i. For example, with exercises A
							// (already uploaded), B and C, the status shows "(0/3)" for A, then
							// "(1/3)" for B and "(2/3)" for C.
							status.SetStatusText("(" + i + "/" + count + ") Übung " + exercise.Name + " wurde nicht verändert.");
							continue;
						}
						i++;
						EvmeVioApplication.Instance.SetStatusBarText("(" + i + "/" + count + ") Übung " + exercise.Name + " wird freigegeben.");
						status.SetStatusText("(" + i + "/" + count + ") Übung " + exercise.Name + " wird freigegeben.");
						try
						{
							// The using blocks dispose all three images once the upload and the
							// save are done.
							using (Image thumb = WorkoutManager.Instance.Factory.GetThumbnail(exercise, -1))
							using (Image frame = WorkoutManager.Instance.Factory.GetImage(exercise))
							using (Image pano = WorkoutManager.Instance.Factory.GetPanoramaImage(exercise, -1))
							{
								api.UploadExerciseInfo(exercise, thumb, frame, pano);
								exercise.IsExportedToApi = true;
								UserPoolFactory.SaveExercise(exercisePool, exercise, frame, thumb, pano);
							}
							GC.Collect();
							// The flag is set and stored only after the upload and the save
							// succeed. An exercise whose upload throws stays unflagged and is
							// tried again on the next export.
							flag.SetUploadedToLanvaRio2();
							flag.UpsertToDb(session.SessionId);
						}
						catch (Exception ex)
						{
							EvmeVioUI.Instance.ShowWarning(parent, "Die Übung " + exercise.Name + " konnte nicht freigegeben werden.", ex.ToString(), false);
						}
					}
				}
				EvmeVioApplication.Instance.SetStatusBarText("Freigabe von Übungspool " + exercisePool + " ist abgeschlossen");
			}
			finally
			{
				status.Finish();
			}
		}

		/// <summary>
		/// Asks for a target file, then writes the header, the pool logo, and each exercise's
		/// record and images. The image folder is named after the file with "Images" appended and
		/// is placed beside it. Any exception while writing is logged and shown as an error, and
		/// whatever was written so far stays on disk.
		/// </summary>
		public static void ExportUserPool(ExercisePool exercisePool)
		{
			// Null means the dialog was cancelled, so nothing is created.
			string fileName = CreateExportFileName(exercisePool.Name);
			if (fileName == null) return;

			try
			{
				// CreateFile
				using (var fs = new FileStream(fileName, FileMode.Create))
				{
					var exportPoolWriter = new StreamWriter(fs);
					// For example, for D:\Export\Back.csv the folder is D:\Export\BackImages.
					string imageFolderName = Path.GetFileNameWithoutExtension(fileName) + "Images";
					string imageFilePath = Path.Combine(Path.GetDirectoryName(fileName), imageFolderName);
					try 
					{ 
						if(!Directory.Exists(imageFilePath)) Directory.CreateDirectory(imageFilePath);
					}
					catch(Exception ex)
					{
						LogManager.GetLogger("ExportUserPool").Warn("Unable to create directory " + imageFolderName + "\r\n" + ex);
						// Fallback: images go next to the file and the header records ".", so the
						// relative path still resolves on import.
						imageFilePath = Path.GetDirectoryName(fileName);
						imageFolderName = ".";
					}

					// The header stores the folder as ".\<folder>". Import joins it with the
					// directory of the chosen file.
					ExportUserPoolWriteHeaderData(exportPoolWriter, exercisePool, Path.Combine(@".\", imageFolderName));
					// The logo is named "<poolId>.png", the same name the header writes into its
					// PoolImage field.
					if(exercisePool.LogoImage != null) exercisePool.LogoImage.Save(Path.Combine(imageFilePath, exercisePool.Id + ".png"));

					foreach (ExerciseInfo exercise in exercisePool.Exercises)
					{
						// Write To File
						ExportUserPoolWriteExerciseData(exportPoolWriter, exercise);
						// Image writing has its own try/catch, so a failure there shows an error
						// while the remaining records are still written.
						ExportUserPoolWriteExerciseImageFile(exercise, imageFilePath);
					}
					// The writer wraps fs, so it is flushed before the using block disposes the
					// stream.
					exportPoolWriter.Flush();
					exportPoolWriter.Close();
				}
			}
			catch (Exception ex)
			{
				LogManager.GetLogger("ExportUserPool").Error(Localization.Common.Error_SavingData + "\r\n" + ex);
				EvmeVioUI.Instance.ShowError(Localization.Common.Error_SavingConfig, ex.Message, ex, false);
			}
		}

		/// <summary>
		/// Each of the three images is optional: a null one is skipped and the others are saved as
		/// PNG under the suffixes that the Load methods expect on import. They share one try block,
		/// so an exception on one image skips the remaining images of that exercise.
		/// </summary>
		private static void ExportUserPoolWriteExerciseImageFile(ExerciseInfo exercise, string imageFilePath)
		{
			try
			{
				var thumb = WorkoutManager.Instance.Factory.GetThumbnail(exercise, -1) ?? null;
				var frame = WorkoutManager.Instance.Factory.GetImage(exercise) ?? null;
				var pano = WorkoutManager.Instance.Factory.GetPanoramaImage(exercise, -1) ?? null;
				
				if(thumb != null)
				{
					thumb.Save(Path.Combine(imageFilePath, exercise.Id + "_thumb.png"), ImageFormat.Png);
					thumb.Dispose();
					thumb = null;
				}
				if(frame != null)
				{
					frame.Save(Path.Combine(imageFilePath, exercise.Id + "_image.png"), ImageFormat.Png);
					frame.Dispose();
					frame = null;
				}
				if(pano != null) 
				{
					pano.Save(Path.Combine(imageFilePath, exercise.Id + "_pano.png"), ImageFormat.Png);
					pano.Dispose();
					pano = null;
				}
			}
			catch(Exception ex)
			{
				LogManager.GetLogger(typeof(WorkoutTools)).Error(ex);
				EvmeVioUI.Instance.ShowError("Export kann nicht gespeichert werden", ex.Message, ex, false);
			}
		}

		/// <summary>
		/// Writes four lines: the title, the pool column names, the pool record and the exercise
		/// column names. Quoted column names are encoded just like values.
		/// </summary>
		private static void ExportUserPoolWriteHeaderData(StreamWriter exportPoolWriter, ExercisePool exercisePool, string imageFilePath)
		{
			// For new Poolsformat: Pool/Exercises added
			string imageFileID = exercisePool.Id + ".png";
			exportPoolWriter.WriteLine(@"evmevio User Exercise Pool");
			exportPoolWriter.WriteLine("Poolname;PoolID;Version;NumberOfExercises;" + Quote("ImageFilePath") + ";" + Quote("Description") + ";" + Quote("PoolImage") + ";");
			// All seven fields, the last included, end with ';'. SplitAndUnQuoteline only returns
			// fields followed by a separator, so a missing final ';' would lose the last field.
			exportPoolWriter.WriteLine(Quote(exercisePool.Name) + ";" + exercisePool.Id + ";" + ExportFormatVersionNumer + ";" + exercisePool.Exercises.Count() + ";" + Quote(imageFilePath) + ";" +  Quote(exercisePool.PoolDescription) + ";" + Quote(imageFileID) + ";");

			//For Exercises
			exportPoolWriter.WriteLine("Id;" + Quote("ExerciseName") + ";" + Quote("ExerciseDescription") + ";" + Quote("imageFile") + ";Number;OriginalId;BothSided;InternalNumber;IsCompleteBody;Level;IsActive;" + Quote("Video") + ";PanoramaAvailable;RecommendedAttributeType;RecommendedSetId;UserDefined;Archive;ExtendedGroups;Groups;IsExported;IsFinished;");
		}

		/// <summary>
		/// Writes 21 fields, each ending in ';', which matches the count ImportExercises_Version10
		/// requires. The image field is the exercise Id, the base name of its three image files.
		/// Group arrays are stored as XML and quoted, so separators or quotes inside them cannot
		/// split the record. Booleans are written as "True"/"False", which bool.TryParse reads
		/// back.
		/// </summary>
		private static void ExportUserPoolWriteExerciseData(StreamWriter exportPoolWriter, ExerciseInfo exercise)
		{
			string imageFileID = exercise.Id;
			string extGroups = Indication.ArrayToXml(exercise.ExtendedGroups);
			string groups = Indication.ArrayToXml(exercise.Groups);

			string exercisePart =
				exercise.Id + ";" +
				Quote(exercise.Name) + ";" +
				Quote(exercise.Description) + ";" +
				imageFileID + ";" +
				Quote(exercise.Number) + ";" +
				exercise.OriginalId + ";" +
				exercise.BothSided + ";" +
				exercise.InternalNumber + ";" +
				exercise.IsCompleteBody + ";" +
				exercise.Level + ";" +
				exercise.IsActive + ";" + 
				Quote(exercise.Video) + ";" +
				exercise.PanoramaAvailable + ";" +
				exercise.RecommendedAttributeType + ";" +
				exercise.RecommendedSetId + ";" +
				exercise.UserDefined + ";" + 
				exercise.Archive + ";" +
				Quote(extGroups) + ";" +
				Quote(groups) + ";" +
				exercise.IsExportedToApi + ";"  + 
				exercise.IsFinished + ";"; 
			exportPoolWriter.WriteLine(exercisePart);
		}

		/// <summary>
		/// Wraps given description text in quotes with all formatting chars hex-encoded.
		/// </summary>
		private static string Quote(string description)
		{
			// HTML-encoding escapes '"', so a quote never appears inside a field. CRLF and a bare LF
			// are encoded so that each record stays on one physical line.
			return "\"" + HttpUtility.HtmlEncode(description).Replace("\r\n", "&#13;&#10;").Replace("\n", "&#10;") + "\"";
		}

		/// <summary>
		/// Strips quotes and decodes all hex-encoded characters
		/// </summary>
		private static string[] SplitAndUnQuoteline(string line, char sC)
		{
			// Walks the line character by character and toggles escaping at each '"', so
			// separators inside quotes stay part of the field. For example, "a&amp;b";12; yields
			// a&b and 12. Because Quote HTML-encodes quote characters, an encoded field never
			// toggles escaping early.
			bool escaping = false;
			string unescapedPart = string.Empty;
			var result = new List<string>();
			for (int i = 0; i < line.Length; i++)
			{
				var c = line[i];
				if (c == '"')
				{
					escaping = !escaping;
					// Decoding happens when a quote closes, and it applies to everything gathered
					// for the field so far. Unquoted fields are never decoded.
					if (!escaping) unescapedPart = HttpUtility.HtmlDecode(unescapedPart);
					continue;
				}
				if (c == sC && escaping == false)
				{
					result.Add(unescapedPart);
					unescapedPart = string.Empty;
					continue;
				}
				unescapedPart += c;
			}
			// Text after the last separator is not added to the result. For example, "a;b" yields
			// only "a".
			if (unescapedPart != string.Empty) LogManager.GetLogger("ImportExercises: Line did not end with seperator char! Skipping loose end \"" + unescapedPart + "\"");
			return result.ToArray();
		}

		/// <summary>
		/// Replaces every character that is invalid in a file name or path with replaceWith to
		/// build the suggested name, so "Knee/Hip" becomes "Knee_Hip". Returns null when the dialog
		/// is cancelled.
		/// </summary>
		private static string CreateExportFileName(string poolName, string replaceWith = "_")
		{
			string invalids = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
			var replaceRegex = new Regex(string.Format("[{0}]", Regex.Escape(invalids)));
			string saveFileName = replaceRegex.Replace(poolName, replaceWith);

			var saveFileDialog = new SaveFileDialog
			{
				AddExtension = true,
				CheckFileExists = false,
				CheckPathExists = true,
				DefaultExt = "csv",
				FileName = saveFileName,
				Filter = "CSV-Dateien *.*|*.*",
				Title = string.Format(Localization.Application.WorkoutTools_ExportUserPoolFileSelector, poolName),
				ValidateNames = true, 
				OverwritePrompt = true, 
				RestoreDirectory = true
			};

			// OverwritePrompt asks the user before an existing file is chosen, and FileMode.Create
			// then truncates that file.
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
				return saveFileDialog.FileName;
			return null;
		}

		/// <summary>
		/// Returns the imported pool, or null on cancel or on any exception. When the file's pool
		/// Id matches an existing user-defined pool, restoreExistingPool decides the outcome: true
		/// restores into that pool and keeps the Ids, false imports a renamed copy with new Ids.
		/// The pool is saved while the header is read, so a later exception can leave a saved pool
		/// behind even though null is returned.
		/// </summary>
		public static ExercisePool ImportUserPool(bool restoreExistingPool)
		{
			var openFileDialog = new OpenFileDialog
			{
				AddExtension = true,
				CheckFileExists = true,
				CheckPathExists = true,
				DefaultExt = "csv", 
				Multiselect = false,
				Filter = "CSV-Dateien *.*|*.*",
				Title = Localization.Application.WorkoutTools_ImportUserPoolFileSelector,
				ValidateNames = true, 
				RestoreDirectory = true
			};

			if (openFileDialog.ShowDialog() != DialogResult.OK) return null;

			StreamReader importReader = null;
			try
			{
				// CreateFile
				var fs = new FileStream(openFileDialog.FileName, FileMode.Open);
				// The reader wraps fs, and closing the reader also closes the stream.
				importReader = new StreamReader(fs);

				string relativeImageFilePath = string.Empty;
				string path = Path.GetDirectoryName(openFileDialog.FileName);
			
				bool poolAlreadyExists;
				// The header must be read first because it fixes the pool Id, whether the pool
				// already exists, and the relative image folder used for the exercises.
				ExercisePool exercisePool = ImportHeaderData(importReader, ref relativeImageFilePath, path, restoreExistingPool, out poolAlreadyExists);

				// For example, the file's directory joined with ".\BackImages".
				string imagePath = Path.Combine(Path.GetDirectoryName(openFileDialog.FileName), relativeImageFilePath);
				ImportExercises_Version10(importReader, imagePath, ref exercisePool, poolAlreadyExists, restoreExistingPool);
				
				// The reader is closed here and again in finally; closing or disposing a
				// StreamReader a second time has no further effect.
				importReader.Close();
				importReader.Dispose();

				return exercisePool;
			}
			catch (Exception ex)
			{
				EvmeVioUI.Instance.ShowError(Localization.Application.WorkoutTools_ImportFailedMessage, Localization.Application.WorkoutTools_ImportFailedDescription + "\r\n\r\n" + ex, ex, false);
			}
			finally
			{
				if (importReader != null)
				{
					importReader.Close();
					importReader.Dispose();
				}
			}
			return null;
		}

		/// <summary>
		/// Reads the first three lines and applies pool-record fields by position, so a short
		/// record still yields a pool with defaults for the fields it lacks. Mismatches do not stop
		/// the import. The pool always becomes user-defined, owned by the current license and user,
		/// and is saved before any exercise is read.
		/// </summary>
		private static ExercisePool ImportHeaderData(StreamReader importReader, ref string relativeImageFilePath, string path, bool restoreExistingPool, out bool poolAlreadyExists)
		{
			poolAlreadyExists = false;
			relativeImageFilePath = "";
			string msg = string.Empty;
			var exercisePool = new ExercisePool();

			if (importReader.ReadLine() != @"evmevio User Exercise Pool") msg = "Header mismatch: line 0\r\n";
			if (importReader.ReadLine() != "Poolname;PoolID;Version;NumberOfExercises;" + Quote("ImageFilePath") + ";") msg += "Header mismatch: line 1\r\n";

			//For Pools as of v1.0
			string[] hdr = SplitAndUnQuoteline(importReader.ReadLine(), ';');
			// Each field below is used only when present.
			if (hdr.Length != 7) msg += "Header mismatch: line 2 has " + hdr.Length + " instead of 7 parameters!";
			if (hdr.Length > 0) exercisePool.Name = hdr[0];
			if (hdr.Length > 1)
			{
				exercisePool.Id = hdr[1];
				// Only user-defined pools are checked.
				poolAlreadyExists = PoolAlreadyExists(exercisePool.Id);
				// An Id that already belongs to a user-defined pool gets a new Id and a "copy of"
				// name, unless that pool is restored: then it keeps its Id and its exercises.
				if (poolAlreadyExists && !restoreExistingPool)
				{
					// The copy gets a fresh Id, and its name is built from the localized CopyOf
					// format.
					exercisePool.Id = ApplicationHelperTools.CreateId();
					exercisePool.Name = string.Format(Localization.Common.CopyOf, exercisePool.Name);
				}
				else if (poolAlreadyExists) exercisePool.Exercises = WorkoutManager.Instance.Factory.GetExercisePool(exercisePool.Id).Exercises;
			}
			// An unknown version does not stop parsing.
			if (hdr.Length > 2 && hdr[2] != ExportFormatVersionNumer) msg += "Header mismatch: line 3 has unknown format version" + hdr[2] + "!\r\n";
			if (hdr.Length > 3 && !int.TryParse(hdr[3], out _numberOfExercises)) msg += "Header error: numberOfExercises could not be parsed: " + hdr[3] + "!\r\n";

			if (hdr.Length > 4) relativeImageFilePath = hdr[4];
			if (hdr.Length > 5) exercisePool.PoolDescription = hdr[5];
			if (hdr.Length > 6)
			{
				string imageFileId = hdr[6];
				// The logo path is the file's directory, then the relative folder, then the name
				// from field 6. A load failure yields the NoImage placeholder.
				string imageFilePath = Path.Combine(path, relativeImageFilePath);
				exercisePool.LogoImage = LoadPoolImage(imageFileId, imageFilePath);
			}
			exercisePool.PoolType = ExercisePool.PoolTypes.UserDefined;
			exercisePool.PoolOwner = EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ID;
			exercisePool.PoolOwnerName = EvmeVioApplication.Instance.UserManager.GetCurrentUser().Name;

			// The pool is saved before exercises are read, so the saved pool exists even if
			// exercise import fails later.
			UserPoolFactory.SavePool(exercisePool);

			return exercisePool;
		}

		private static bool PoolAlreadyExists(string id)
		{
			// True when any user-defined pool has exactly this Id.
			if (WorkoutManager.Instance.Factory.GetExercisePools(ExercisePool.PoolTypes.UserDefined).Count(p => p.Id == id) > 0) return true;
			return false;
		}


		/// <summary>
		/// Reads the exercise column line and then every remaining line as a record. Records that
		/// do not have exactly 21 fields are skipped. In copy mode each exercise gets a new Id; in
		/// restore mode the file's Id is kept, and an existing exercise with that Id is removed
		/// before the new one is saved. Field 3 is the image base name, field 11 goes to Youtube,
		/// and field 13 is not read.
		/// </summary>
		private static void ImportExercises_Version10(StreamReader importReader, string imagePath, ref ExercisePool exercisePool, bool poolAlreadyExists, bool restoreExistingPool)
		{
			// Copy mode holds whenever restoring is off, even for a pool that did not exist
			// before, so those exercises also get new Ids.
			bool copyExercises = !restoreExistingPool;
			string msg = string.Empty;
			string line = importReader.ReadLine();

			if (line != "Id;" + Quote("ExerciseName") + ";" + Quote("ExerciseDescription") + ";NumberOriginalId;BothSided;" + Quote("Description") + ";InternalNumber;IsCompleteBody;Level;IsActive;" + Quote("Video") + ";VideoAvailable;PanoramaAvailable;RecommendedAttributeType;RecommendedSetId;UserDefined;Archive;ExtendedGroups;Groups;IsExported;IsFinished;")
				msg +=  "Header mismatch: unexpected exercise-block header!\r\n";
			
			// A blank line splits into zero fields and is skipped by the count check.
			while (!importReader.EndOfStream)
			{
				line = importReader.ReadLine();
				string[] exerciseLine = SplitAndUnQuoteline(line, ';');
				if (exerciseLine.Length != 21)
				{
					msg += "Exercise format mismatch. Skipping for wrong number of parameters (" + exerciseLine.Length + ") in line:" + line + "" ;
					continue;
				}
				// Fields 17 and 18 hold the XML from Indication.ArrayToXml, which
				// SplitAndUnQuoteline has already HTML-decoded.
				Indication[] extg = Indication.FromXml(exerciseLine[17]);
				Indication[] groups = Indication.FromXml(exerciseLine[18]);

				var exercise = new ExerciseInfo
				{
					PoolId = exercisePool.Id, 
					PoolName = exercisePool.Name,
					Id = copyExercises ? ApplicationHelperTools.CreateId() : exerciseLine[0],
					Name = exerciseLine[1],
					Description = exerciseLine[2],
					Number = exerciseLine[4],
					OriginalId = exerciseLine[5],
					BothSided = ParseBool(exerciseLine[6]),
					InternalNumber = ParseInt(exerciseLine[7]),
					IsCompleteBody = ParseBool(exerciseLine[8]),
					Level = ParseInt(exerciseLine[9]),
					IsActive = ParseBool(exerciseLine[10]), 
					Youtube = exerciseLine[11],
					PanoramaAvailable = ParseBool(exerciseLine[12]),
					RecommendedSetId = exerciseLine[14],
					UserDefined = ParseBool(exerciseLine[15]),
					Archive = ParseBool(exerciseLine[16]),
					ExtendedGroups = extg,
					Groups = groups,
					IsExportedToApi = ParseBool(exerciseLine[19]),
					IsFinished = ParseBool(exerciseLine[20]),
					Contraindications = new Contraindication[0] // don't load Contraindications from file anymore..
				};
			
				// Images are looked up as <base>_image.png, <base>_thumb.png and <base>_pano.png
				// in imagePath.
				string imageFile = exerciseLine[3];
				Image imageFrame = LoadExerciseImage(imageFile, imagePath);
				Image imageThumb = LoadExerciseThumb(imageFile, imagePath);
				Image imagePano = LoadPanoramaImage(imageFile, imagePath);
				// The flag read from the file is overridden when no panorama image could be
				// loaded.
				if (imagePano == null) exercise.PanoramaAvailable = false;

				// copyExercises = false: overwrite mode
				if (poolAlreadyExists & restoreExistingPool)
				{
					//"find and destroy" previous version of this exercise
					ExerciseInfo exToDestroy = exercisePool.Exercises.FirstOrDefault(e => e.Id == exercise.Id);
					// A match can occur only in restore mode, because copy mode has just assigned
					// a new Id.
					if (exToDestroy != null)
					{
						// Removed before the save so the pool never holds two exercises with the
						// same Id.
						exercisePool.DeleteExercise(exToDestroy);
					}
				}

				WorkoutManager.Instance.Factory.SaveExercise(exercisePool, exercise, imageFrame, imageThumb, imagePano);
				exercisePool.AddExercise(exercise);
			
				// The shared placeholders that stand in for a missing frame or thumb stay undisposed.
				if (imageFrame != EvmeVioImages.NoImage) imageFrame.Dispose();
				imageFrame = null;
				if (imageThumb != EvmeVioImages.NoImageThumb) imageThumb.Dispose();
				imageThumb = null;
				// The panorama has no placeholder; it is null when the file is missing or
				// unreadable.
				if (imagePano != null)
				{
					imagePano.Dispose();
					imagePano = null;
				}
			}

			// "do nothing" instead of "show error in case of bad data"
			LogManager.GetLogger("ImportExercises v1.0:" + msg);
		}

		/// <summary>
		/// Any failure, such as a missing file or bad image data, is logged and returns the shared
		/// NoImage placeholder, which the caller must not dispose.
		/// </summary>
		private static Image LoadExerciseImage(string imageFile, string imagePath)
		{
			try
			{
				return new Bitmap(Path.Combine(imagePath, imageFile + "_image.png"));
			}
			catch (Exception ex)
			{
				LogManager.GetLogger("ImportUserPool").Error("Error loading image \"" + imageFile + "\" in \"" + imagePath + "\":\r\n" + ex);
				return EvmeVioImages.NoImage;
			}
		}

		/// <summary>
		/// The result is assigned to the pool's LogoImage, and on failure that is the shared
		/// NoImage placeholder.
		/// </summary>
		private static Image LoadPoolImage(string imageFile, string imagePath)
		{
			try
			{
				return new Bitmap(Path.Combine(imagePath, imageFile));
			}
			catch (Exception ex)
			{
				LogManager.GetLogger("ImportUserPool").Error("Error loading pool image \"" + imageFile + "\" in \"" + imagePath + "\":\r\n" + ex);
				return EvmeVioImages.NoImage;
			}
		}
		
		/// <summary>
		/// A missing panorama file is normal: it returns null without logging. Only a file that
		/// exists but cannot be loaded is logged.
		/// </summary>
		private static Image LoadPanoramaImage(string imageFile, string imagePath)
		{
			var panoPath = Path.Combine(imagePath, imageFile + "_pano.png");
			if(!File.Exists(panoPath)) return null;
			try
			{
				return new Bitmap(panoPath);
			}
			catch (Exception ex)
			{
				LogManager.GetLogger("ImportUserPool").Error("Error loading panorama image \"" + panoPath + "\" in \"" + imagePath + "\":\r\n" + ex);
				return null;
			}
		}

		/// <summary>
		/// On failure this returns the shared NoImageThumb placeholder, which the caller must not
		/// dispose.
		/// </summary>
		private static Image LoadExerciseThumb(string imageFile, string imagePath)
		{
			try
			{
				return new Bitmap(Path.Combine(imagePath, imageFile + "_thumb.png"));
			}
			catch (Exception ex)
			{
				LogManager.GetLogger("ImportUserPool").Error("Error loading thumb \"" + imageFile + "\" in \"" + imagePath + "\":\r\n" + ex);
				return EvmeVioImages.NoImageThumb;
			}
		}

		/// <summary>
		/// Unparsable input, including an empty string, becomes -1.
		/// </summary>
		private static int ParseInt(string encodedValue)
		{
			int result;
			if (int.TryParse(encodedValue, out result )) return result;
			LogManager.GetLogger("ImportExercisePool: Unable to parse \"" + encodedValue + "\" as int.");
			return -1;
		}

		/// <summary>
		/// bool.TryParse ignores case, so "true" and "TRUE" both parse; "1" or an empty string
		/// gives false.
		/// </summary>
		private static bool ParseBool(string boolString)
		{
			bool result;
			if (bool.TryParse(boolString, out result)) return result;
			LogManager.GetLogger("ImportExercisePool: Unable to parse \"" + boolString + "\" as bool.");
			return false;
		}

		/// <summary>
		/// Splits on '-' if the text contains one, otherwise on spaces. Each token is normalized
		/// and the results are joined with the same separator. For example, "30sec 2min" becomes
		/// "30 sec 2 min".
		/// </summary>
		public static string LanvaRioExerciseParameterValidator(string text)
		{
			if (string.IsNullOrEmpty(text)) return text;

			var sepChar = text.Contains("-") ? '-' : ' ';

			string[] tokens = text.Split(sepChar);
			string result = "";
			foreach (string tok in tokens)
			{
				// While result is still empty, no separator is added. Leading tokens that
				// normalize to empty therefore vanish without a trace: " 5m" becomes "5 m".
				if (result == string.Empty)
					result = CheckAndFixSingleExerciseParameterToken(tok);
				else
					result += sepChar + CheckAndFixSingleExerciseParameterToken(tok);
			}
			return result;
		}

		/// <summary>
		/// Splits the token at its first non-numeric character into a number part and a unit part,
		/// then classifies the unit. A number containing ':' is formatted as a time. A missing or
		/// invalid number leaves only the unit. Otherwise the number is paired with a canonical
		/// unit, and fractional hours or minutes are converted to the next smaller unit.
		/// </summary>
		public static string CheckAndFixSingleExerciseParameterToken(string token)
		{
			if (string.IsNullOrEmpty(token)) return string.Empty;

			// -1 means the whole token is numeric, and 0 means it has no numeric prefix.
			int index = GetIndexOfFirstNonNumberCharacter(token);
			string number;
			string textPart;

			if (index == -1)
			{
				number = token;
				textPart = string.Empty;
			}
			else if (index == 0)
			{
				number = string.Empty;
				textPart = token;
			}
			else
			{
				number = token.Substring(0, index);
				textPart = token.Substring(index);
			}

			LanvaRioAbbreviationType abbType = GetLanvaRioAbbreviationType(textPart);

			double d;
			// double.TryParse uses the current culture, so which of ',' and '.' counts as the
			// decimal separator depends on it.
			bool numberIsDouble = double.TryParse(number, out d);
			int i;
			bool numberIsInt = int.TryParse(number, out i);
			
			TimeSpan time;
			// Only numbers containing ':' take the time branch. TotalHours keeps its fractional
			// part, and the "00" format rounds it to a whole number.
			if (TimeSpan.TryParse(number, out time) && number.Contains(':'))
			{
				switch (abbType)
				{
					case LanvaRioAbbreviationType.Hour:
						return time.TotalHours.ToString("00") + ":" + time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00");
					case LanvaRioAbbreviationType.Minute:
						// With one colon, TimeSpan reads the value as hours:minutes, so it is
						// shifted to minutes:seconds. For example, "1:30min" becomes "00:01:30".
						// With two colons the hours are dropped.
						if (number.Count(c => c == ':') == 1)
							return ("00:" + ((int)time.TotalHours).ToString("00") + ":" + time.Minutes.ToString("00"));
						return ("00:" + time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00"));
					default:
						return (time.TotalHours.ToString("00") + ":" + time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00"));
				}
			}

			//if the number isn't valid or there is no number, use fallback
			if (string.IsNullOrEmpty(number) || (!numberIsDouble && !numberIsInt))
			{
				// Without a usable number, a recognized unit is returned alone in canonical form
				// ("min" gives "min"), and unknown text is returned unchanged ("abc" gives "abc").
				if (abbType == LanvaRioAbbreviationType.ToBeDiscarded ||
				    abbType == LanvaRioAbbreviationType.Empty) return string.Empty;
				switch (abbType)
				{
					case LanvaRioAbbreviationType.Hour:
						return "h";
					case LanvaRioAbbreviationType.Minute:
						return "min";
					case LanvaRioAbbreviationType.Seconds:
						return "sec";
					case LanvaRioAbbreviationType.Meter:
						return "m";
					default:
						return textPart;
				}
			}


			switch (abbType)
			{
				case LanvaRioAbbreviationType.Meter:
					// Whole meters are kept as typed, and fractional ones are reformatted by
					// d.ToString.
					return numberIsInt ? number + " m" : d.ToString() + " m"; //even if meter is defined as a double
				case LanvaRioAbbreviationType.Hour:
					// With '.' as the decimal separator, "2h" gives "2 h" and "1.5h" gives "90
					// min"; likewise "0.75min" gives "45 sec".
					return numberIsInt ? number + " h" : Math.Round((d*60)) + " min"; // if number is float(!) convert to min
				case LanvaRioAbbreviationType.Minute:
					return numberIsInt ? number + " min" : Math.Round((d*60)) + " sec"; // if number is float(!) convert to sec
				case LanvaRioAbbreviationType.Seconds:
					// Math.Round rounds a midpoint to even by default, so "2.5s" gives "2 sec".
					return numberIsInt ? number + " sec" : Math.Round((d)) + " sec"; 
				//if number is float(!) it will be rounded
				case LanvaRioAbbreviationType.ToBeDiscarded:
					return number;
				case LanvaRioAbbreviationType.Empty:
					return number;
				case LanvaRioAbbreviationType.NotEmpty:
					// An unknown unit is kept after a space, so "3x" gives "3 x".
					return (number + " " + textPart);
				default:
					return number;
			}
		}

		/// <summary>
		/// Compares the lowercased text for exact matches only, with no trimming, so " min" with a
		/// leading space is classified as NotEmpty. Note that "s" means seconds while "m" means
		/// meters.
		/// </summary>
		private static LanvaRioAbbreviationType GetLanvaRioAbbreviationType(string textPart)
		{
			if (string.IsNullOrEmpty(textPart)) return LanvaRioAbbreviationType.Empty;
			if (
				textPart.ToLower() == "std" ||
				textPart.ToLower() == "stunde" ||
				textPart.ToLower() == "stunden" ||
				textPart.ToLower() == "hours" ||
				textPart.ToLower() == "hour" ||
				textPart.ToLower() == "h"
				)
				return LanvaRioAbbreviationType.Hour;

			if (
				textPart.ToLower() == "min" ||
				textPart.ToLower() == "mins" ||
				textPart.ToLower() == "minute" ||
				textPart.ToLower() == "minuten"
				)
				return LanvaRioAbbreviationType.Minute;

			if (
				textPart.ToLower() == "sek" ||
				textPart.ToLower() == "seks" ||
				textPart.ToLower() == "sec" ||
				textPart.ToLower() == "secs" ||
				textPart.ToLower() == "sekunde" ||
				textPart.ToLower() == "sekunden" ||
				textPart.ToLower() == "s" 
				)
				return LanvaRioAbbreviationType.Seconds;

			if (
				textPart.ToLower() == "m" ||
				textPart.ToLower() == "meter"
				)
				return LanvaRioAbbreviationType.Meter;

			return LanvaRioAbbreviationType.NotEmpty;
		}

		/// <summary>
		/// Returns the index of the first character that is not a digit, ':', '-', ',' or '.', or
		/// -1 if there is none. For example, "12.5km" gives 4. A token that is only "-" after
		/// trimming gives 0, so it is handled as text rather than as a number.
		/// </summary>
		public static int GetIndexOfFirstNonNumberCharacter(string token)
		{
			if (token.Trim() == "-") return 0;
		
			for (int i = 0; i < token.Length; i++)
			{
				// ':' is the character right after '9', so this range admits the digits and the
				// colon used in time values.
				if ((byte)token[i] >= '0' && (byte)token[i] <= ':')
					continue;
				if (token[i] == '-' || token[i] == ',' || token[i] == '.')
					continue;
				return i;
			}
			return -1;
		}

		private static char[] _invalidFilenameCharacters = Path.GetInvalidFileNameChars();
	}
}
