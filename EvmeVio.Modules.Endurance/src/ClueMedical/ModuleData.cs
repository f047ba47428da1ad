/*
 * Holds one ClueMedical measurement as a database record, with each public field mapped to the
 * column named in its DataField attribute, and its picture kept as PNG bytes in the ImageData
 * blob. For reports, the overall result is turned into a report parameter, and the record is
 * written out as an XML "dataitem" element. Result texts come from an IClueMedical interface
 * fetched through the module broker's "ClueMedical" service. Each measure with a scale value above
 * -1 also gets a rendered scale bitmap, which is added to the caller's image dictionary under an
 * id that the XML refers to.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using log4net;

using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.ClueMedical;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.Endurance.ClueMedical {
	[DataTable("ClueMedical")]
	public class ModuleData : AbstractReportModuleData {
		private static readonly ILog Logger = LogManager.GetLogger(typeof(ModuleData));
		/// <summary>
		/// Stored in the "MeasurementDateNew" column, while the "MeasurementDate" column feeds
		/// MeasurementDateDeprecated below.
		/// </summary>
		[DataField("MeasurementDateNew", false, DataFieldTypes.VarChar, 25)]
		public string MeasurementDate;
		[DataField("MeasurementDate", false, DataFieldTypes.VarChar, 15)]
		public string MeasurementDateDeprecated;
		[DataField("JournamNr", false, DataFieldTypes.VarChar, 15)]
		public string JournalNr;
		[DataField("VHFData", false, DataFieldTypes.Double)]
		public double VHFData;
		[DataField("VHFScaleValue", false, DataFieldTypes.Integer)]
		public int VHFScaleValue;
		[DataField("VHFResult", false, DataFieldTypes.Integer)]
		public int VHFResult;
		[DataField("HRVData", false, DataFieldTypes.Double)]
		public double HRVData;
		[DataField("HRVScaleValue", false, DataFieldTypes.Integer)]
		public int HRVScaleValue;
		[DataField("HRVResult", false, DataFieldTypes.Integer)]
		public int HRVResult;
		[DataField("StressScaleValue", false, DataFieldTypes.Integer)]
		public int StressScaleValue;
		[DataField("StressResult", false, DataFieldTypes.Integer)]
		public int StressResult;
		[DataField("BalanceData", false, DataFieldTypes.Double)]
		public double BalanceData;
		[DataField("BalanceScaleValue", false, DataFieldTypes.Integer)]
		public int BalanceScaleValue;
		[DataField("BalanceResult", false, DataFieldTypes.Integer)]
		public int BalanceResult;
		[DataField("GesamtScaleValue", false, DataFieldTypes.Integer)]
		public int GesamtScaleValue;
		[DataField("GesagtResult", false, DataFieldTypes.Integer)]
		public int GesamtResult;
		/// <summary>
		/// Starts as an empty array, which MeasurementImage reads as no image.
		/// </summary>
		[DataField("ImageData", false, DataFieldTypes.Blob)]
		public object ImageData = new Byte[0];

		/// <summary>
		/// Decodes ImageData again on every get, so each read returns a new Image instance.
		/// </summary>
		internal Image MeasurementImage {
			get {
				// A blob that is not a byte array is treated the same as an empty one and gives
				// null.
				Byte[] imageBytes = ImageData as Byte[];
				if (imageBytes == null || imageBytes.Length == 0) {
					return null;
				}
				Image result = null;
				try {
					using (MemoryStream memoryStream = new MemoryStream(imageBytes)) {
						// The decoded image is copied because an Image from Image.FromStream needs
						// its stream to stay open, and this stream is disposed when the using
						// block ends.
						result = ImageTools.CopyImage(Image.FromStream(memoryStream));
					}
				}
				catch (Exception ex) {
					if (Logger.IsWarnEnabled) {
						Logger.Warn("Error while converting from Stream to Image: " + ex.Message);
					}
					// A decode failure is logged and the getter returns null instead of throwing.
					Logger.Error(ex.Message, ex);
				}
				return result;
			}
			set {
				if (value == null) {
					ImageData = new Byte[0];
					return;
				}
				// Cleared before saving so that a failed PNG save leaves no image rather than the
				// previous one.
				ImageData = new Byte[0];
				try {
					using (MemoryStream memoryStream = new MemoryStream()) {
						value.Save(memoryStream, ImageFormat.Png);
						ImageData = memoryStream.ToArray();
					}
				}
				catch (Exception ex) {
					if (Logger.IsWarnEnabled) {
						Logger.Warn("Error while converting from Image to Stream: " + ex.Message);
					}
					Logger.Error(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Returns null when the check is missing or deleted, when the overall scale value is -1,
		/// when the service is unavailable or when no description exists for GesamtResult;
		/// otherwise returns the overall result text and its scale value.
		/// </summary>
		public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck) {
			if (relatedCheck == null || relatedCheck.IsDeleted) {
				return null;
			}
			if (GesamtScaleValue == -1) {
				return null;
			}
			IClueMedical iface = CreateInterface();
			if (iface == null) {
				return null;
			}
			ClueMedicalResult resultDescription = iface.GetResultDescription(ClueMedicalTypes.Gesamturteil, GesamtResult);
			if (resultDescription == null) {
				return null;
			}
			// The parameter type is taken from the runtime type of ResultText.
			return new ReportParameter(InternalId, relatedCheck.CheckDate, resultDescription.ResultText.GetType(), resultDescription.ResultText, GesamtScaleValue);
		}

		public override IScale CreateReportScale() {
			return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreen);
		}

		/// <summary>
		/// No average is formed across parameters for this module.
		/// </summary>
		public override object CreateAverage(IReportParameter[] parameter) {
			return null;
		}

		protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images) {
			XmlElement element = doc.CreateElement("dataitem");
			// MeasurementImage decodes twice here, once for the test and once for the value that
			// is stored.
			if (MeasurementImage != null) {
				string imageId = "cluemedical.measure";
				element.SetAttribute("measureImageId", imageId);
				// Dictionary.Add throws if the caller's dictionary already holds this fixed id.
				images.Add(imageId, MeasurementImage);
			}
			IClueMedical iface = CreateInterface();
			if (iface == null) {
				// Without the service, the element holds only the measurement image reference.
				return element;
			}
			element.AppendChild(CreateNode(iface, doc, images, ClueMedicalTypes.HRVCV, ScaleType.DarkredRedOrangeYellowGreen, HRVScaleValue, HRVResult, HRVData));
			element.AppendChild(CreateNode(iface, doc, images, ClueMedicalTypes.VHF, ScaleType.DarkredRedOrangeYellowGreen, VHFScaleValue, VHFResult, VHFData));
			element.AppendChild(CreateNode(iface, doc, images, ClueMedicalTypes.Balance, ScaleType.RedYellowGreen, BalanceScaleValue, BalanceResult, BalanceData));
			// Stress and the overall result have no raw data field, so -1.0 is written as their
			// data.
			element.AppendChild(CreateNode(iface, doc, images, ClueMedicalTypes.Stress, ScaleType.DarkredRedOrangeYellowGreen, StressScaleValue, StressResult, -1.0));
			element.AppendChild(CreateNode(iface, doc, images, ClueMedicalTypes.Gesamturteil, ScaleType.DarkredRedOrangeYellowGreen, GesamtScaleValue, GesamtResult, -1.0));
			return element;
		}

		/// <summary>
		/// Builds one child element named after the type, so ClueMedicalTypes.VHF gives a "VHF"
		/// element whose scale image is stored as "scale.VHF".
		/// </summary>
		private XmlNode CreateNode(IClueMedical iface, XmlDocument doc, Dictionary<string, Image> images, ClueMedicalTypes clueMedicalTypes, ScaleType scaleType, int scaleValue, int result, double data) {
			XmlElement xmlElement = doc.CreateElement(clueMedicalTypes.ToString());
			if (scaleValue > -1) {
				Image image = CreateScale(scaleType, scaleValue);
				string imageId = "scale." + clueMedicalTypes;
				images.Add(imageId, image);
				xmlElement.SetAttribute("imageId", imageId);
			}
			// Formatted with the current culture, so the decimal separator depends on the machine.
			xmlElement.SetAttribute("data", data.ToString());
			ClueMedicalResult resultDescription = iface.GetResultDescription(clueMedicalTypes, result);
			// With no description, the element keeps only its data attribute and any image id.
			if (resultDescription != null) {
				xmlElement.SetAttribute("resultText", resultDescription.ResultText);
				xmlElement.AppendChild(doc.CreateTextNode(resultDescription.Description));
			}
			return xmlElement;
		}

		private static IClueMedical CreateInterface() {
			IModuleBroker instance = ModuleBroker.Instance;
			if (!instance.ServiceAvailable("ClueMedical")) {
				return null;
			}
			// The explicit cast throws if the registered service is not this delegate type.
			GetClueMedicalInterfaceDelegate getClueMedicalInterfaceDelegate = (GetClueMedicalInterfaceDelegate) instance.GetModuleService("ClueMedical");
			if (getClueMedicalInterfaceDelegate != null) {
				return getClueMedicalInterfaceDelegate();
			}
			return null;
		}

		private static Image CreateScale(ScaleType scaleType, int value) {
			ScaleRenderer scaleRenderer = new ScaleRenderer(scaleType, value);
			Image image = new Bitmap(900, 60);
			Graphics graphics = Graphics.FromImage(image);
			graphics.Clear(Color.White);
			// The canvas is a third of the bitmap each way, 300 by 20 of the 900 by 60 pixels, and
			// 3 is passed to both render calls.
			Rectangle canvas = new Rectangle(0, 0, image.Width / 3, image.Height / 3);
			RectangleF dest = scaleRenderer.RenderScale(graphics, canvas, true, 255, 3);
			scaleRenderer.RenderValue(graphics, dest, 255, 3);
			// Only the Graphics is disposed here; the returned bitmap belongs to the caller.
			graphics.Dispose();
			return image;
		}
	}
}
