/*
 * Keeps a customer's thumbnail as PNG bytes in a CustomerThumbs row, one row per RelatedCustomer
 * under its unique index. CustomerThumb converts between those bytes and an Image on each access,
 * and nothing is stored until the property is set.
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
	[DataTable("CustomerThumbs")]
	public class CustomerThumbDB : AbstractDataObject
	{
		private static readonly ILog _logger = LogManager.GetLogger(typeof (CustomerThumbDB));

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

		public Image CustomerThumb
		{
			// Every get builds a fresh Image from the bytes. It returns null when there are no
			// bytes or they cannot be decoded, logging the error in the second case.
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
							// The decoded image is passed through ImageTools.CopyImage before its
							// source stream is disposed at the end of the using block.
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
				// The blob is reset before encoding, so if Save throws, the thumbnail ends up
				// empty instead of keeping the old picture.
				ImageData = new Byte[0];
				try
				{
					using (MemoryStream convertStream = new MemoryStream())
					{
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
