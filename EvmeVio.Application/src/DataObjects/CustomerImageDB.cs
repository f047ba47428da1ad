/*
 * Stores a customer's picture as a blob row in CustomerImages, linked to the customer through
 * RelatedCustomer. The unstored CustomerImage property exposes that blob as a System.Drawing
 * Image, decoding the bytes on read and encoding them as PNG on write.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Tools.Imaging;
using log4net;

namespace EvmeVio.Application.DataObjects
{
	[DataTable("CustomerImages")]
	public class CustomerImageDB : AbstractDataObject
	{
		private static readonly ILog _logger = LogManager.GetLogger(typeof (CustomerImageDB));

		/// <summary>
		/// Subobject with an Image
		/// </summary>
		[DataField("ImageData", DataFieldTypes.Blob)]
		public Object ImageData = new byte[0];
		// Database access via Reflection Operations

		/// <summary>
		/// Id of the related Customer
		/// </summary>
		[DataField("RelatedCustomer", DataFieldTypes.VarChar, 36, false)]
		[DataFieldIndex(Unique = true)]
		public string RelatedCustomer = "";
		// Not DB Stored

		public Image CustomerImage
		{
			// Each read decodes a new Image. An empty value, a value that is not a byte array, or
			// bytes that fail to decode all give null, and a decode failure is logged as both a
			// warning and an error.
			get
			{
				Image returnValue = null;
				var imageData = ImageData as Byte[];
				if (imageData != null && imageData.Length > 0)
				{
					try
					{
						using (MemoryStream convertStream = new MemoryStream(imageData))
						{
							// Image.FromStream needs its stream for the image's lifetime, and this
							// stream is disposed when the using block ends, so the image returned
							// is the one made by ImageTools.CopyImage.
							returnValue = ImageTools.CopyImage(Image.FromStream(convertStream));
						}
					}
					catch (Exception ex)
					{
						if (_logger.IsWarnEnabled) _logger.Warn("Error while converting from Stream to Image: " + ex.Message);
						_logger.Error(ex.Message, ex);
					}
				}
				return returnValue;
			}
			set
			{
				if(value == null)
				{
					ImageData = new Byte[0];
					return;
				}
				// Clearing first means a failed Save leaves no stored image rather than the
				// previous one.
				ImageData = new Byte[0];
				try
				{
					using (MemoryStream convertStream = new MemoryStream())
					{
						// The image is re-encoded as PNG whatever its source format.
						value.Save(convertStream, ImageFormat.Png);
						ImageData = convertStream.ToArray();
					}
				}
				catch (Exception ex)
				{
					if (_logger.IsWarnEnabled) _logger.Warn("Error while converting from Image to Stream: " + ex.Message);
					_logger.Error(ex.Message, ex);
				}
			}
		}
	}
}
