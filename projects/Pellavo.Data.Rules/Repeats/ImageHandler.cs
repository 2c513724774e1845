using Caltevan.Data.Rules;
using Aster.Exif;
using Pellavo.Data.Common;
using FreeImageAPI;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace Pellavo.Data.Rules
{
	public static class ImageHandler
	{
		public const int	IMAGETHUMB_SIZE	= 500;
		public const int	RESOLUTION_MAX = 50;
							// Maximum resolution 50 mega pixel = 50.000.000 pixel

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static IntPtr	_freeimageHandle	= IntPtr.Zero;
		private static void LoadFreeimageLibrary()
		{
			// Load the FreeImage.dll or any other unmanaged dll manually + DLL for encoding/decoding PSD (Adobe Photoshop Document)
			if (_freeimageHandle == IntPtr.Zero)
			{
				ProcessInfo.LoadUnmanagedDll(Resources.Dlls.FreeImageWin32);
				_freeimageHandle = ProcessInfo.LoadUnmanagedDll(Resources.Dlls.FreeImagePsdIo);
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Drawing.Imaging.ImageCodecInfo	_jpegCodecInfo	= GetEncoderInfo(System.Drawing.Imaging.ImageFormat.Jpeg);
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Drawing.Imaging.EncoderParameters	_encoderParameters	= new System.Drawing.Imaging.EncoderParameters(1);

		public static void OpenAndPrepImageData(ImageTableRow rw, string /*Path*/ fileName, int megaPix, string /*DateTime*/ imageDate, string imageType)
		{
			LoadFreeimageLibrary();
			FreeImageBitmap img	= null;
			try
			{
				img = new FreeImageBitmap(fileName, FREE_IMAGE_LOAD_FLAGS.JPEG_EXIFROTATE);
				ImageHandler.RemoveExifOrientationTag(img);
				if (imageType == null)
				{
					imageType	= ImageHandler.GetImageType(img.ImageFormat);
				}
				if (img.ImageFormat == FREE_IMAGE_FORMAT.FIF_BMP && imageType == null)
				{
					imageType	= ImageHandler.GetImageType(System.Drawing.Imaging.ImageFormat.Jpeg);
				}
				ImageToDbConvert(rw, img, imageType, megaPix, fileName, imageDate, null);
			}
			catch
			{
				throw;
			}
			finally
			{
				if (img != null) img.Dispose();
				img = null;
				ImageHandler.FreeImageMemory();
			}
		}

        public static void OpenAndPrepImageData(ImageTableRow rw, string /*Path*/ fileName, int megaPix, string /*DateTime*/ imageDate)
        {
            OpenAndPrepImageData(rw, fileName, megaPix, imageDate, null);
        }

		/// <summary>
		/// ATTENTION: Stream will be disposed by FreeImage
		/// </summary>
		public static void OpenAndPrepImageData(ImageTableRow rw
			,
#if !Debug
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "By design.")]
#endif
		System.IO.Stream stream, int megaPix, string /*DateTime*/ imageDate, string imageType
		)
		{
			LoadFreeimageLibrary();
			FreeImageBitmap img	= null;
			System.Drawing.Imaging.PropertyItem[] /*PropertyItem[]*/ wProperties = null;
			try
			{
				if (stream.CanSeek)
				{
					stream.Position	= 0;
					img = new FreeImageBitmap(stream, FREE_IMAGE_LOAD_FLAGS.JPEG_EXIFROTATE);
					ImageHandler.RemoveExifOrientationTag(img);
				}
				else
				{
					// ATTENTION: Stream must stay alive until the FreeImage is disposed
					using (System.Drawing.Image wImage = System.Drawing.Image.FromStream(stream))
					{
						ImageHandler.ExifRotate(wImage);
						wProperties	= wImage.PropertyItems;
						img = new FreeImageBitmap(wImage);
					}
				}
				if (imageType == null)
				{
					imageType	= ImageHandler.GetImageType(img.ImageFormat);
				}
				if (img.ImageFormat == FREE_IMAGE_FORMAT.FIF_BMP && imageType == null)
				{
					imageType	= ImageHandler.GetImageType(System.Drawing.Imaging.ImageFormat.Jpeg);
				}
				ImageToDbConvert(rw, img, imageType, megaPix, null, imageDate, wProperties);
			}
			catch
			{
				throw;
			}
			finally
			{
				if (img != null) img.Dispose();
				img = null;
				ImageHandler.FreeImageMemory();
			}
		}

        /// <summary>
        /// ATTENTION: Stream will be disposed by FreeImage
        /// </summary>
        public static void OpenAndPrepImageData(ImageTableRow rw
            ,
#if !Debug
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "By design.")]
#endif
        System.IO.Stream stream, int megaPix, string /*DateTime*/ imageDate
        )
        {
            OpenAndPrepImageData(rw, stream, megaPix, imageDate, null);
        }

		/// <summary>
		/// ATTENTION: Image should be disposed independly
		/// </summary>
		public static void OpenAndPrepImageData(ImageTableRow rw, System.Drawing.Image img, int megaPix, string /*DateTime*/ imageDate, string imageType)
		{
			LoadFreeimageLibrary();
			FreeImageBitmap myImg = null;
			try
			{
				ImageHandler.ExifRotate(img);
				myImg = new FreeImageBitmap(img);
				System.Drawing.Imaging.PropertyItem[] myProperties	= img.PropertyItems;
				if (imageType == null)
				{
					imageType	= ImageHandler.GetImageType(myImg.ImageFormat);
				}
				if (myImg.ImageFormat == FREE_IMAGE_FORMAT.FIF_BMP && imageType == null)
				{
					imageType	= ImageHandler.GetImageType(System.Drawing.Imaging.ImageFormat.Jpeg);
				}
				ImageToDbConvert(rw, myImg, imageType, megaPix, null, imageDate, myProperties);
			}
			catch
			{
				throw;
			}
			finally
			{
				if (myImg != null) myImg.Dispose();
				myImg = null;
				ImageHandler.FreeImageMemory();
			}
		}

        /// <summary>
        /// ATTENTION: Image should be disposed independly
        /// </summary>
        public static void OpenAndPrepImageData(ImageTableRow rw, System.Drawing.Image img, int megaPix, string /*DateTime*/ imageDate)
        {
            OpenAndPrepImageData(rw, img, megaPix, imageDate, null);
        }

		public static void OpenAndPrepImageData(ImageTableRow rw, byte[] byteArr, int megaPix, string /*DateTime*/ imageDate, string imageType)
		{
			LoadFreeimageLibrary();
			FreeImageBitmap img	= null;
			System.Drawing.Imaging.PropertyItem[] myProperties	= null;
			try
			{
				using (MemoryStream ms = new MemoryStream(byteArr))
				{
					using (System.Drawing.Image wImage = System.Drawing.Image.FromStream(ms))
					{
						ExifRotate(wImage);
						myProperties	= wImage.PropertyItems;
						img = new FreeImageBitmap(wImage);
					}
				}
				if (imageType == null)
				{
					imageType	= ImageHandler.GetImageType(img.ImageFormat);
				}
				if (img.ImageFormat == FREE_IMAGE_FORMAT.FIF_BMP && imageType == null)
				{
					imageType	= ImageHandler.GetImageType(System.Drawing.Imaging.ImageFormat.Jpeg);
				}
				ImageToDbConvert(rw, img, imageType, megaPix, null, imageDate, myProperties);
			}
			catch
			{
				throw;
			}
			finally
			{
				if (img != null) img.Dispose();
				img = null;
				ImageHandler.FreeImageMemory();
			}

		}

        public static void OpenAndPrepImageData(ImageTableRow rw, byte[] byteArr, int megaPix, string /*DateTime*/ imageDate)
        {
            OpenAndPrepImageData(rw, byteArr, megaPix, imageDate, null);
        }

		private static void ImageToDbConvert(ImageTableRow rw, FreeImageBitmap img, string imageType, int megaPix, string fileName, string imageDate, System.Drawing.Imaging.PropertyItem[] wProperties)
		{
			SetResolution(img, wProperties);
			if (megaPix == 0) megaPix = RESOLUTION_MAX;

			int px = (int)(megaPix * 1000000f);
			int numImgPix = img.Width * img.Height;

			if (numImgPix > px)
			{
				// Calculate the desired resize factor
				float renewFactor = (float)Math.Sqrt((float)px / (float)numImgPix);
				// Calculate the new width and height
				int imgWidth = (Int32)Math.Round(img.Width * renewFactor, 0);
				int imgHeight = (Int32)Math.Round(img.Height * renewFactor, 0);
				// Do the actual resize
				ResizeImage(img, imgWidth, imgHeight);
			}
			System.Drawing.Image wConverted = (wProperties == null) ? ConvertFreeImageToBitmapWithMetaData(img, true) : ConvertFreeImageToBitmapWithMetaData(img, wProperties);
			using (System.Drawing.Image wImageToConvert = wConverted)
			{
				rw.ValImageFull = ImageToByteArray(wImageToConvert, imageType);
				// Store Provider, ImageProps & ImageDate from the image properties
				SetMetaData(wImageToConvert, rw);
			}
			using (System.Drawing.Image thubnail = CreateThumbnailFromFreeImage(img))
			{
				rw.ValImageThumb = ImageToByteArray(thubnail, Resources.ImageFormats.JPEG);
			}
			rw.ValImageType = imageType;
			rw.ValImageSizeByte = ((byte[])rw.ValImageFull).Length;
			rw.ValImageSizePix = img.Width * img.Height;

			// When date is not set in database or in a property, set imageDate
			if (!Caltevan.Data.Rules.Field.HasValue(rw.ValImageDate))
			{
				rw.ValImageDate = imageDate;
			}
			// When orig filename is not set in database and Path is given, set origfile from path.
			if (!String.IsNullOrEmpty(fileName) && !Caltevan.Data.Rules.Field.HasValue(rw.ValOrigFilename))
			{
				rw.ValOrigFilename = System.IO.Path.GetFileName(fileName);
			}
		}

		public static void RotateImage(ImageTableRow rw, System.Drawing.Image img, RotateFlipType rotate)
		{
			img.RotateFlip(rotate);
			RemoveExifOrientationTag(img);
			rw.ValImageFull = ImageToByteArray(img, Caltevan.Data.Rules.Field.ToString(rw.ValImageType));
			using (System.Drawing.Image thumb = CreateThumbnail(img))
			{
				rw.ValImageThumb = ImageToByteArray(thumb, Resources.ImageFormats.JPEG);
			}
			SetMetaData(img, rw);
		}

		public static bool ExifRotate(System.Drawing.Image img)
		{
			if (img.PropertyIdList == null || !img.PropertyIdList.Contains(0x112))
			{
				return false;
			}
			System.Drawing.Imaging.PropertyItem prop = img.GetPropertyItem(0x112);
			int val = BitConverter.ToUInt16(prop.Value, 0);
			RotateFlipType rotate = RotateFlipType.RotateNoneFlipNone;

			if (val == 3 || val == 4)
				rotate |= RotateFlipType.Rotate180FlipNone;
			else if (val == 5 || val == 6)
				rotate |= RotateFlipType.Rotate90FlipNone;
			else if (val == 7 || val == 8)
				rotate |= RotateFlipType.Rotate270FlipNone;

			if (val == 2 || val == 4 || val == 5 || val == 7)
				rotate |= RotateFlipType.RotateNoneFlipX;

			if (rotate != RotateFlipType.RotateNoneFlipNone)
				img.RotateFlip(rotate);
			img.RemovePropertyItem(0x112);

			return rotate != RotateFlipType.RotateNoneFlipNone;
		}

		private static void RemoveExifOrientationTag(System.Drawing.Image img)
		{
			if (img.PropertyIdList == null || !img.PropertyIdList.Contains(0x112))
			{
				return;
			}
			img.RemovePropertyItem(0x112);
		}
		private static void RemoveExifOrientationTag(FreeImageBitmap img)
		{
			if (img.PropertyIdList == null || !img.PropertyIdList.Contains(0x112))
			{
				return;
			}
			img.RemovePropertyItem(0x112);
		}

		private static void ResizeImage(FreeImageAPI.FreeImageBitmap img, int xSize, int ySize)
		{
			if (ySize <= 0 || xSize <= 0) return;
			string tag = String.Format(Resources.AppMessages.ResizedImageTag, img.Width, img.Height, img.HorizontalResolution, img.VerticalResolution);
			if (img.Rescale(xSize, ySize, FREE_IMAGE_FILTER.FILTER_BICUBIC))
			{
				// Update image resolution in Tag
				img.Tag = tag;
			}
			else
			{
				throw new InvalidOperationException(Resources.AppErrors.ResizingOriginalImageFailed);
			}
		}

		public static System.Drawing.Image ResizeImage(System.Drawing.Image img, float megaPix, string imgType, bool inclProps)
		{
			LoadFreeimageLibrary();
			System.Drawing.Image rImg = null;
			if (megaPix == 0) megaPix = ImageHandler.RESOLUTION_MAX;

			int px = (int)(megaPix * 1000000);
			int numImgPix = img.Width * img.Height;
			if (numImgPix <= px)
			{ // No resize needed
				rImg = new System.Drawing.Bitmap(img); // Dispose item
				if (inclProps) SetResizedMetaData(rImg, img.PropertyItems, null);
			}
			else
			{ // Resize needed
				// Calculate the desired resize factor
				float renewFactor = (float)Math.Sqrt((float)px / (float)numImgPix);
				// Calculate the new width and height
				int imgWidth = (Int32)Math.Round(img.Width * renewFactor, 0);
				int imgHeight = (Int32)Math.Round(img.Height * renewFactor, 0);
				System.Drawing.Imaging.PropertyItem[] wProperties = null;
				if (inclProps) wProperties	= img.PropertyItems;
				using (FreeImageAPI.FreeImageBitmap wImage = new FreeImageBitmap(img))
				{
					SetResolution(wImage, wProperties);
					ResizeImage(wImage, imgWidth, imgHeight);
					rImg	= ConvertFreeImageToBitmapWithMetaData(wImage, wProperties);
				}
			}
			return rImg;
		}
		public static System.Drawing.Image ResizeImage(System.Drawing.Image img, float megapix, string imgtype)
		{
			return ResizeImage(img, megapix, imgtype, true);
		}
		public static System.Drawing.Image ResizeImage(byte[] byteArr, float megaPix, string imgType, bool inclProps)
		{
			using (MemoryStream ms = new MemoryStream(byteArr))
			{
				using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms))
				{
					return ResizeImage(img, megaPix, imgType, inclProps);
				}
			}
		}
		public static System.Drawing.Image ResizeImage(byte[] byteArr, float megaPix, string imgType)
		{
			return ResizeImage(byteArr, megaPix, imgType, true);
		}

		private static System.Drawing.Image ConvertFreeImageToBitmapWithMetaData(FreeImageBitmap img, System.Drawing.Imaging.PropertyItem[] wProperties)
		{
			System.Drawing.Image ret = img.ToBitmap();
			if (wProperties != null)
				SetResizedMetaData(ret, wProperties, img.Tag);
			return ret;
		}
		private static System.Drawing.Image ConvertFreeImageToBitmapWithMetaData(FreeImageBitmap img, bool inclProps)
		{
			System.Drawing.Imaging.PropertyItem[] wProperties = null;
			if (inclProps) wProperties	= img.PropertyItems;
			return ConvertFreeImageToBitmapWithMetaData(img, wProperties);
		}

		public static byte[] ImageToByteArray(System.Drawing.Image img, string imgType)
		{
			ImageFormat format = GetImageFormat(imgType);
			int pix = img.Width * img.Height;

			if (pix <= 3000000)
			{
				using (MemoryStream ms = new MemoryStream())
				{
					SaveImageStream(ms, img, format);
					return ms.ToArray();
				}
			}
			else
			{
				using (TempFile tf = new TempFile())
				{
					using (FileStream os = new FileStream(tf.Path, FileMode.Create, FileAccess.ReadWrite))
					{
						//Zet de ImageStream om in een bestand
						SaveImageStream(os, img, format);
					}
					return File.ReadAllBytes(tf.Path);
				}
			}
		}

		private static void SaveImageStream(Stream stream, System.Drawing.Image img, ImageFormat format)
		{
			try
			{
				//Beginpunt bestand op 0
				stream.Position = 0;
				//Jpeg bestanden krijgen bijzondere properties, maar in principe is dit net een save
				if (format == System.Drawing.Imaging.ImageFormat.Jpeg)
				{
					//Zoekkwaliteit laag instellen
					_encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 80L);

					//Afbeelding als Jpeg opslaan
					img.Save(stream, _jpegCodecInfo, _encoderParameters);
				}
				else
					img.Save(stream, format);
			}
			catch
			{
				RemoveExifTags(img);
				//Beginpunt bestand op 0
				stream.Position = 0;
				stream.SetLength(0);
				//Jpeg bestanden krijgen bijzondere properties, maar in principe is dit net een save
				if (format == System.Drawing.Imaging.ImageFormat.Jpeg)
				{
					//Zoekkwaliteit laag instellen
					_encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 80L);

					//Afbeelding als Jpeg opslaan
					img.Save(stream, _jpegCodecInfo, _encoderParameters);
				}
				else
					img.Save(stream, format);
			}
		}

		private static System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(System.Drawing.Imaging.ImageFormat format)
		{
			System.Drawing.Imaging.ImageCodecInfo[] encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
			foreach (System.Drawing.Imaging.ImageCodecInfo encoder in encoders)
			{
				if (encoder.FormatID == format.Guid)
				{
					return encoder;
				}
			}
			return null;
		}
		public static System.Drawing.Image ByteArrayToImage(byte[] byteArr)
		{
			using (System.IO.MemoryStream memStream = new System.IO.MemoryStream(byteArr))
			{
				using (System.Drawing.Image fromStream = System.Drawing.Image.FromStream(memStream))
				{
					System.Drawing.Image img = new Bitmap(fromStream);
					SetResizedMetaData(img, fromStream.PropertyItems, null);
					return img;
				}
			}
		}
		public static void SaveImageToFile(System.Drawing.Image img, string fileName)
		{
			System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
			System.IO.FileStream destinationStream = null;
			try
			{
				if (fi.Exists)
				{
					fi.Delete();
				}
				destinationStream = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
				ImageFormat imgFormat = GetImageFormat(fi.Extension.TrimStart('.'));
				img.Save(destinationStream, imgFormat);
			}
			finally
			{
				if (destinationStream != null) destinationStream.Dispose();
			}
		}
		public static Image CreateThumbnail(System.Drawing.Image img)
		{
			LoadFreeimageLibrary();
			using (FreeImageBitmap fib = new FreeImageBitmap(img))
			{
				return CreateThumbnailFromFreeImage(fib);
			}
		}
		public static Image CreateThumbnail(byte[] byteArr)
		{
			LoadFreeimageLibrary();
			System.Drawing.Image img	= null;
			using (MemoryStream ms = new MemoryStream(byteArr))
			{ // This is because FreeImageBitmap.Width differs from the System.Drawing.Image
				using (System.Drawing.Image wImg = System.Drawing.Image.FromStream(ms))
				{
					img = new Bitmap(wImg);
				}
			}
			float fRatio	= (float)img.Width / (float)img.Height;
			int xSize		= (fRatio >= 1) ? ImageHandler.IMAGETHUMB_SIZE : (int)  Math.Round(ImageHandler.IMAGETHUMB_SIZE * fRatio);
			int ySize		= (fRatio >= 1) ? (int) Math.Round(ImageHandler.IMAGETHUMB_SIZE / fRatio)  : ImageHandler.IMAGETHUMB_SIZE;

			using (img)
			using (FreeImageBitmap fib = new FreeImageBitmap(img, xSize, ySize))
			{
				return fib.ToBitmap();
			}
		}
		private static Image CreateThumbnailFromFreeImage(FreeImageBitmap fib)
		{
			float fRatio	= (float)fib.Width / (float)fib.Height;
			int xSize		= (fRatio >= 1) ? ImageHandler.IMAGETHUMB_SIZE : (int)Math.Round(ImageHandler.IMAGETHUMB_SIZE * fRatio);
			int ySize		= (fRatio >= 1) ? (int)Math.Round(ImageHandler.IMAGETHUMB_SIZE / fRatio)  : ImageHandler.IMAGETHUMB_SIZE;
			using (FreeImageBitmap fibThumb = new FreeImageBitmap(fib, xSize, ySize))
			{
				return fibThumb.ToBitmap();
			}
		}

		#region FreeImage-Bitmap ---> .NET-Bitmap MetaData
		private static void SetResizedMetaData(System.Drawing.Image img, System.Drawing.Imaging.PropertyItem[] myInputProperties, object tag)
		{
			if (myInputProperties != null && img.PropertyItems.Length == 0)
			{
				foreach (PropertyItem pi in myInputProperties)
				{
					if (pi.Id != 0x11A && pi.Id != 0x11B)
						// We don't want to save the X/Y resolution, it will be saved when exporting the image
					{
						img.SetPropertyItem(pi);
					}
				}
			}
			if (tag != null)
			{
				UpdateResizedImageTag(img, tag.ToString());
			}
		}
		private static void RemoveExifTags(System.Drawing.Image img)
		{
			if (img.PropertyItems == null || img.PropertyItems.Length == 0) return;

			// Keep only the user comment.
			int userCommentID = 0x9286;
			foreach (PropertyItem pi in img.PropertyItems)
			{
				if (pi.Id != userCommentID)
				{
					img.RemovePropertyItem(pi.Id);
				}
			}
		}
		private static void UpdateResizedImageTag(System.Drawing.Image img, string newTag)
		{
			if (img.PropertyItems == null || img.PropertyItems.Length == 0) return;

			int userCommentID = 0x9286;
			string oldComment = String.Empty;
			if (Array.IndexOf(img.PropertyIdList, userCommentID) > -1)
			{
				oldComment = System.Text.Encoding.UTF8.GetString(img.GetPropertyItem(userCommentID).Value);
				oldComment = oldComment.TrimEnd('\0', ' ').Replace('\0', ' ').Replace(Resources.FreeImageMetaTags.ResizedImageHeader, String.Empty);
				img.RemovePropertyItem(userCommentID);
			}
			if (oldComment.Length > 0) oldComment += Resources.FreeImageMetaTags.ResizedImageSeperator;
			oldComment += newTag;
			byte[] userComment = System.Text.Encoding.UTF8.GetBytes(oldComment + '\0');

			PropertyItem newPI = (PropertyItem)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(PropertyItem));
			newPI.Id = userCommentID;
			newPI.Value = userComment;
			newPI.Type = 2; // ASCII
			newPI.Len = userComment.Length;
			img.SetPropertyItem(newPI);
		}

		#endregion

		#region .NET-Bitmap ---> FreeImage-Bitmap MetaData
		/// <summary>
		/// 	Provider, ImageProps & ImageDate from Exif Properties
		/// </summary>
		/// <param name="img"></param>
		/// <param name="rw"></param>
		private static void SetMetaData(System.Drawing.Image img, ImageTableRow rw)
		{
			if (img is System.Drawing.Bitmap == false)
			{ // Props are needed and can only be retreived if imag is Bitmap
				return;
			}

			Aster.Exif.ExifManager wImageProps = new Aster.Exif.ExifManager((Bitmap)img);
			if (!Caltevan.Data.Rules.Field.HasValue(rw.ValProvider))
			{
				//Gebruik copyright als provider?
				string wProvider = Caltevan.Data.Rules.Field.ToString(wImageProps.Copyright);
				if (wProvider.Length > 0)
				{
					wProvider = Resources.Misc.CopyrightPrefix + wProvider;
				}
				else
				{
					wProvider = Caltevan.Data.Rules.Field.ToString(wImageProps.Artist);
				}
				if (wProvider.Length > 0)
				{
					rw.ValProvider = wProvider;
				}
			}

			DateTime wImageDate = wImageProps.DateTimeOriginal;
			if (wImageDate == DateTime.MinValue)
			{
				wImageDate = wImageProps.DateTimeDigitized;
			}
			if (wImageDate != DateTime.MinValue)
			{
				rw.ValImageDate = wImageDate.ToString(Resources.Misc.YYYYMMDD);
			}

			rw.ValImageProps = wImageProps.ToString();
		}
		private static void SetResolution(FreeImageBitmap img, System.Drawing.Imaging.PropertyItem[] myInputProperties)
		{
			if (myInputProperties == null)
			{
				myInputProperties	= img.PropertyItems;
			}

			if (myInputProperties == null) return;
			double pixelPerInchX = ExifManager.GetResolutionX(myInputProperties);
			double pixelPerInchY = ExifManager.GetResolutionY(myInputProperties);
			if (pixelPerInchX != 0 && pixelPerInchY != 0)
				img.SetResolution((float)pixelPerInchX, (float)pixelPerInchY);
		}
		#endregion

		public static ImageFormat GetImageFormat(string imgtype)
		{
			string wType = imgtype.ToLowerInvariant().TrimStart('.');
			if (wType == Resources.ImageFormats.JPEG || wType == Resources.ImageFormats.JPG)
				return ImageFormat.Jpeg;
			if (wType == Resources.ImageFormats.PNG)
				return ImageFormat.Png;
			if (wType == Resources.ImageFormats.GIF)
				return ImageFormat.Gif;
			if (wType == Resources.ImageFormats.TIF || wType == Resources.ImageFormats.TIFF)
				return ImageFormat.Tiff;
			if (wType == Resources.ImageFormats.ICO)
				return ImageFormat.Icon;
			if (wType == Resources.ImageFormats.BMP)
				return ImageFormat.Bmp;
			return ImageFormat.Jpeg;
		}

		public static string GetImageType(ImageFormat imageFormat)
		{
			if (imageFormat.Equals(ImageFormat.Jpeg))
				return Resources.ImageFormats.JPEG;
			if (imageFormat.Equals(ImageFormat.Png))
				return Resources.ImageFormats.PNG;
			if (imageFormat.Equals(ImageFormat.Gif))
				return Resources.ImageFormats.GIF;
			if (imageFormat.Equals(ImageFormat.Tiff))
				return Resources.ImageFormats.TIF;
			if (imageFormat.Equals(ImageFormat.Icon))
				return Resources.ImageFormats.ICO;
			if (imageFormat.Equals(ImageFormat.Bmp))
				return Resources.ImageFormats.BMP;
			return Resources.ImageFormats.JPEG;
		}

		public static string GetImageType(System.Drawing.Image img)
		{
			ImageFormat wFormat = new ImageFormat(img.RawFormat.Guid);
			return GetImageType(wFormat);
		}

		private static string GetImageType(FREE_IMAGE_FORMAT imageFormat)
		{
			switch (imageFormat)
			{
				case FREE_IMAGE_FORMAT.FIF_JPEG:
					return Resources.ImageFormats.JPEG;
				case FREE_IMAGE_FORMAT.FIF_PNG:
					return Resources.ImageFormats.PNG;
				case FREE_IMAGE_FORMAT.FIF_GIF:
					return Resources.ImageFormats.GIF;
				case FREE_IMAGE_FORMAT.FIF_TIFF:
					return Resources.ImageFormats.TIF;
				case FREE_IMAGE_FORMAT.FIF_ICO:
					return Resources.ImageFormats.ICO;
				case FREE_IMAGE_FORMAT.FIF_BMP:
					return Resources.ImageFormats.BMP;
				default:
					return Resources.ImageFormats.PNG;
			}
		}

		public static void FreeImageMemory()
		{
			GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
			GC.WaitForPendingFinalizers();
		}
	}
}
