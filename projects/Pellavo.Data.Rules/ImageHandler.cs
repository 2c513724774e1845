using Caltevan.Data.Rules;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using FreeImageAPI;
using Aster.Exif;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary> Set of static methods to help with the load/resizing of images, use FreeImage </summary>
    public static class ImageHandler
    {
        /// <summary> The largest dimension size of thumbs </summary>
        public const int IMAGETHUMB_SIZE = 500;
        /// <summary> The maximum megapixel size of stored Full images </summary>
        public const int RESOLUTION_MAX = 50;

        /// <summary> Text removed from an existing image comment </summary>
        private const string COMMENT_STRIP_TEXT = "<strip>";
        /// <summary> Separator between an existing image comment and the appended text </summary>
        private const string COMMENT_SEPARATOR = "<separator>";
        /// <summary> End of the stored image comment </summary>
        private const string COMMENT_TERMINATOR = "<end>";
        /// <summary> Prefix of a provider taken from the exif copyright </summary>
        private const string PROVIDER_COPYRIGHT_PREFIX = "<copyright>";
        /// <summary> Format of the stored image date </summary>
        private const string IMAGEDATE_FORMAT = "<date-format>";


        #region Vars/Init - one time initialize of all FreeImage dlls and jpeg color tables ======================================================

        /// <summary> Prevent multiple initialize </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static IntPtr ptrFreeImage = IntPtr.Zero;
        /// <summary> Quality encoders for jpeg </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static ImageCodecInfo encoder = ImageCodecInfoJpg(ImageFormat.Jpeg);
        /// <summary> Quality encoders for jpeg </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static EncoderParameters encoderParams = new EncoderParameters(1);

        private static void StartupFreeImage()
        {
            if (ptrFreeImage == IntPtr.Zero)
            {
#if BIT32
                const string DLL = "FreeImage-3.15.3-BC01_win32.dll";
                const string DLL2 = "FreeImage-3.18.0_win32.dll";
#else
                const string DLL = "FreeImage-3.15.3-BC01_win64.dll";
                const string DLL2 = "FreeImage-3.18.0_win64.dll";
#endif
                ProcessInfo.LoadUnmanagedDll(DLL);
                ptrFreeImage = ProcessInfo.LoadUnmanagedDll(DLL2);
            }
        }

        #endregion Vars/Init - one time initialize of all FreeImage dlls and jpeg color tables =====================================================


        #region Open Image and FreeImage Bitmap =========================================================================================

        /// <summary> Input of image then resize and store in media db row, resize by megapix limit </summary>
        /// <param name="rw"> Media db ref </param>
        /// <param name="fileName"> Full path name to image </param>
        /// <param name="megaPix"> Limit the size of Full to this megapix maximum </param>
        /// <param name="imageType"> RAW filename extension, jpeg, raw, png, bmp, #Bmp, or #Bmp_R#P# (height px reduced, photoshop, or painshop) </param>
        public static void OpenAndPrepImageData(ImageTableRow rw, string fileName, int megaPix, string imageDate, string imageType)
        {
            StartupFreeImage();
            FreeImageBitmap fi = null;
            try
            {
                fi = new FreeImageBitmap(fileName, FREE_IMAGE_LOAD_FLAGS.JPEG_EXIFROTATE);
                RemoveImageExifRotate(fi);
                if (imageType == null)
                {
                    imageType = FromFreeImageFormatToString(fi.ImageFormat);
                }
                if (fi.ImageFormat == FREE_IMAGE_FORMAT.FIF_BMP && imageType == null)
                {
                    imageType = ImageHandler.GetImageType(ImageFormat.Jpeg);
                }
                OpenAndPrepImageData(rw, fi, imageType, megaPix, fileName, imageDate, null);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (fi != null)
                {
                    fi.Dispose();
                }
                fi = null;
                FreeImageMemory();
            }
        }

        /// <summary> Input of image then resize and store in media db row, resize by megapix limit </summary>
        /// <param name="rw"> Media db ref </param>
        /// <param name="fileName"> Full path name to image </param>
        /// <param name="megaPix"> Limit the size of Full to this megapix maximum </param>
        public static void OpenAndPrepImageData(ImageTableRow rw, string fileName, int megaPix, string imageDate)
        {
            OpenAndPrepImageData(rw, fileName, megaPix, imageDate, null);
        }

        /// <summary> Input of image then resize and store in media db row, resize by megapix limit </summary>
        /// <param name="rw"> Media db ref </param>
        /// <param name="stream"> Image Stream </param>
        /// <param name="megaPix"> Limit the size of Full to this megapix maximum </param>
        /// <param name="imageType"> RAW filename extension, jpeg, raw, png, bmp, #Bmp, or #Bmp_R#P# (height px reduced, photoshop, or painshop) </param>
        public static void OpenAndPrepImageData(ImageTableRow rw, Stream stream, int megaPix, string imageDate, string imageType)
        {
            StartupFreeImage();
            FreeImageBitmap fi = null;
            PropertyItem[] props = null;
            try
            {
                if (stream.CanSeek)
                {
                    stream.Position = 0;
                    fi = new FreeImageBitmap(stream, FREE_IMAGE_LOAD_FLAGS.JPEG_EXIFROTATE);
                    RemoveImageExifRotate(fi);
                }
                else
                {
                    using (Image img = Image.FromStream(stream))
                    {
                        ExifRotate(img);
                        props = img.PropertyItems;
                        fi = new FreeImageBitmap(img);
                    }
                }
                if (imageType == null)
                {
                    imageType = FromFreeImageFormatToString(fi.ImageFormat);
                }
                if (fi.ImageFormat == FREE_IMAGE_FORMAT.FIF_BMP && imageType == null)
                {
                    imageType = ImageHandler.GetImageType(ImageFormat.Jpeg);
                }
                OpenAndPrepImageData(rw, fi, imageType, megaPix, null, imageDate, props);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (fi != null)
                {
                    fi.Dispose();
                }
                fi = null;
                FreeImageMemory();
            }
        }

        /// <summary> Input of image then resize and store in media db row, resize by megapix limit </summary>
        /// <param name="rw"> Media db ref </param>
        /// <param name="stream"> Image stream </param>
        /// <param name="megaPix"> Limit the size of Full to this megapix maximum </param>
        public static void OpenAndPrepImageData(ImageTableRow rw, Stream stream, int megaPix, string imageDate)
        {
            OpenAndPrepImageData(rw, stream, megaPix, imageDate, null);
        }

        /// <summary> Input of image then resize and store in media db row, resize by megapix limit </summary>
        /// <param name="rw"> Media db ref </param>
        /// <param name="img"> Image src </param>
        /// <param name="megaPix"> Limit the size of Full to this megapix maximum </param>
        /// <param name="imageType"> RAW filename extension, jpeg, raw, png, bmp, #Bmp, or #Bmp_R#P# (height px reduced, photoshop, or painshop) </param>
        public static void OpenAndPrepImageData(ImageTableRow rw, Image img, int megaPix, string imageDate, string imageType)
        {
            StartupFreeImage();
            FreeImageBitmap fi = null;
            try
            {
                ExifRotate(img);
                fi = new FreeImageBitmap(img);
                PropertyItem[] props = img.PropertyItems;
                if (imageType == null)
                {
                    imageType = FromFreeImageFormatToString(fi.ImageFormat);
                }
                if (fi.ImageFormat == FREE_IMAGE_FORMAT.FIF_BMP && imageType == null)
                {
                    imageType = ImageHandler.GetImageType(ImageFormat.Jpeg);
                }
                OpenAndPrepImageData(rw, fi, imageType, megaPix, null, imageDate, props);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (fi != null)
                {
                    fi.Dispose();
                }
                fi = null;
                FreeImageMemory();
            }
        }

        /// <summary> Input of image then resize and store in media db row, resize by megapix limit </summary>
        /// <param name="rw"> Media db ref </param>
        /// <param name="img"> Image src </param>
        /// <param name="megaPix"> Limit the size of Full to this megapix maximum </param>
        public static void OpenAndPrepImageData(ImageTableRow rw, Image img, int megaPix, string imageDate)
        {
            OpenAndPrepImageData(rw, img, megaPix, imageDate, null);
        }

        /// <summary> Input of image then resize and store in media db row, resize by megapix limit </summary>
        /// <param name="rw"> Media db ref </param>
        /// <param name="byteArr"> Bytes src </param>
        /// <param name="megaPix"> Limit the size of Full to this megapix maximum </param>
        /// <param name="imageType"> RAW filename extension, jpeg, raw, png, bmp, #Bmp, or #Bmp_R#P# (height px reduced, photoshop, or painshop) </param>
        public static void OpenAndPrepImageData(ImageTableRow rw, byte[] byteArr, int megaPix, string imageDate, string imageType)
        {
            StartupFreeImage();
            FreeImageBitmap fi = null;
            PropertyItem[] props = null;
            try
            {
                using (MemoryStream ms = new MemoryStream(byteArr))
                {
                    using (Image img = Image.FromStream(ms))
                    {
                        ExifRotate(img);
                        props = img.PropertyItems;
                        fi = new FreeImageBitmap(img);
                    }
                }
                if (imageType == null)
                {
                    imageType = FromFreeImageFormatToString(fi.ImageFormat);
                }
                if (fi.ImageFormat == FREE_IMAGE_FORMAT.FIF_BMP && imageType == null)
                {
                    imageType = ImageHandler.GetImageType(ImageFormat.Jpeg);
                }
                OpenAndPrepImageData(rw, fi, imageType, megaPix, null, imageDate, props);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (fi != null)
                {
                    fi.Dispose();
                }
                fi = null;
                FreeImageMemory();
            }
        }

        /// <summary> Input of image then resize and store in media db row, resize by megapix limit </summary>
        /// <param name="rw"> Media db ref </param>
        /// <param name="byteArr"> Bytes src </param>
        /// <param name="megaPix"> Limit the size of Full to this megapix maximum </param>
        public static void OpenAndPrepImageData(ImageTableRow rw, byte[] byteArr, int megaPix, string imageDate)
        {
            OpenAndPrepImageData(rw, byteArr, megaPix, imageDate, null);
        }

        /// <summary> Input of image then resize and store in media db row, resize by megapix limit </summary>
        /// <param name="rw"> Media db ref </param>
        /// <param name="img"> FreeImage object </param>
        /// <param name="megaPix"> Limit the size of Full to this megapix maximum </param>
        /// <param name="imageType"> RAW filename extension, jpeg, raw, png, bmp, #Bmp, or #Bmp_R#P# (height px reduced, photoshop, or painshop) </param>
        private static void OpenAndPrepImageData(ImageTableRow rw, FreeImageBitmap img, string imageType, int megaPix, string fileName, string imgDate, PropertyItem[] props)
        {
            UpdateResolution(img, props);

            if (megaPix == 0)
            {
                megaPix = 50;
            }
            int maxPix = (int)(megaPix * 1000000F);
            int pixCount = img.Width * img.Height;
            if (pixCount > maxPix)
            {
                float ratio = (float)Math.Sqrt((float)maxPix / pixCount);
                int width = (int)Math.Round(img.Width * ratio, 0);
                int height = (int)Math.Round(img.Height * ratio, 0);
                ResizeImage(img, width, height);
            }
            using (Image imgFull = (props == null) ? CreateImageBitmap(img, true) : CreateImageBitmap(img, props))
            {
                rw.ValImageFull = ImageHandler.ImageToByteArray(imgFull, imageType);
                GetProviderDateAndProps(imgFull, rw);
            }
            using (Image imgThumb = CreateThumbnail(img))
            {
                rw.ValImageThumb = ImageHandler.ImageToByteArray(imgThumb, Constants.ImageType);
            }
            rw.ValImageType = imageType;
            rw.ValImageSizeByte = ((byte[])rw.ValImageFull).Length;
            rw.ValImageSizePix = img.Width * img.Height;
            if (!Field.HasValue(rw.ValImageDate))
                rw.ValImageDate = imgDate;
            if (!string.IsNullOrEmpty(fileName) && !Field.HasValue(rw.ValOrigFilename))
                rw.ValOrigFilename = Path.GetFileName(fileName);
        }

        /// <summary> Rotates the image and stores full image, thumb and metadata in the media db row </summary>
        public static void RotateImage(ImageTableRow rw, Image img, RotateFlipType rotate)
        {
            img.RotateFlip(rotate);
            RemoveImageExifRotate(img);
            rw.ValImageFull = ImageHandler.ImageToByteArray(img, Field.ToString(rw.ValImageType));
            using (Image imgThumb = CreateThumbnail(img))
            {
                rw.ValImageThumb = ImageHandler.ImageToByteArray(imgThumb, Constants.ImageType);
            }
            GetProviderDateAndProps(img, rw);
        }

        /// <summary> Rotates/flips the image as given by its exif orientation and removes that property </summary>
        public static bool ExifRotate(Image img)
        {
            if (img.PropertyIdList == null || !img.PropertyIdList.Contains(0x112)) return false;
            int exifOrientation = BitConverter.ToUInt16(img.GetPropertyItem(0x112).Value, 0);
            RotateFlipType flipType = RotateFlipType.RotateNoneFlipNone;
            if (exifOrientation == 3 || exifOrientation == 4) flipType = RotateFlipType.Rotate180FlipNone;
            else if (exifOrientation == 5 || exifOrientation == 6) flipType = RotateFlipType.Rotate90FlipNone;
            else if (exifOrientation == 7 || exifOrientation == 8) flipType = RotateFlipType.Rotate270FlipNone;
            if (exifOrientation == 2 || exifOrientation == 4 || exifOrientation == 5 || exifOrientation == 7) flipType = flipType | RotateFlipType.RotateNoneFlipX;
            if (flipType != RotateFlipType.RotateNoneFlipNone) img.RotateFlip(flipType);
            img.RemovePropertyItem(0x112);
            return flipType != RotateFlipType.RotateNoneFlipNone;
        }

        /// <summary> Removes the exif orientation property </summary>
        private static void RemoveImageExifRotate(Image img)
        {
            if (img.PropertyIdList == null || !img.PropertyIdList.Contains(0x112)) return;
            img.RemovePropertyItem(0x112);
        }

        /// <summary> Removes the exif orientation property </summary>
        private static void RemoveImageExifRotate(FreeImageBitmap img)
        {
            if (img.PropertyIdList == null || !img.PropertyIdList.Contains(0x112)) return;
            img.RemovePropertyItem(0x112);
        }

        #endregion Open Image and FreeImage Bitmap ============================================================================================


        #region Resize ========================================================================================================================

        /// <summary> Resizes all images which contain more pixels than allowed (Default: 50 megapix) </summary>
        private static void ResizeImage(FreeImageBitmap fi, int newWidth, int newHeight)
        {
            if (newHeight <= 0 || newWidth <= 0) return;
            string strResolution = String.Format(@"{0} x {1}, {2} x {3}", fi.Width, fi.Height, fi.HorizontalResolution, fi.VerticalResolution);
            if (fi.Rescale(newWidth, newHeight, FREE_IMAGE_FILTER.FILTER_BICUBIC))
            {
                fi.Tag = strResolution;
                return;
            }
            throw new InvalidOperationException("Unable to resize Image");
        }

        /// <summary> Resizes all images which contain more pixels than allowed (Default: 50 megapix) </summary>
        public static System.Drawing.Image ResizeImage(Image img, float megaPix, string imgType, bool inclProps)
        {
            StartupFreeImage();
            Image imgResizedFull = null;
            if (megaPix == 0)
            {
                megaPix = 50;
            }
            int maxPix = (int)(megaPix * 1000000F);
            int nrOfPix = img.Width * img.Height;
            if (nrOfPix <= maxPix)
            {
                // new bitmap, so that creates a new bitmap instead of non disposable ref image
                imgResizedFull = new Bitmap(img);
                if (inclProps)
                    UpdateMetadataFromProps(imgResizedFull, img.PropertyItems, null);
                return imgResizedFull;
            }
            float ratio = (float)Math.Sqrt((float)maxPix / nrOfPix);
            int width = (int)Math.Round(img.Width * ratio, 0);
            int height = (int)Math.Round(img.Height * ratio, 0);
            PropertyItem[] props = null;
            if (inclProps)
                props = img.PropertyItems;
            using (FreeImageBitmap fi = new FreeImageBitmap(img))
            {
                UpdateResolution(fi, props);
                ResizeImage(fi, width, height);
                imgResizedFull = CreateImageBitmap(fi, props);
            }
            return imgResizedFull;
        }

        /// <summary> Resizes all images which contain more pixels than allowed (Default: 50 megapix) </summary>
        public static Image ResizeImage(Image img, float megapix, string imgtype)
        {
            return ResizeImage(img, megapix, imgtype, true);
        }

        /// <summary> Resizes all images which contain more pixels than allowed (Default: 50 megapix) </summary>
        /// <param name="megaPix"> Limit the size of Full to this megapix maximum </param>
        /// <param name="imgType"> RAW filename extension, jpeg, raw, png, bmp, #Bmp, or #Bmp_R#P# (height px reduced, photoshop, or painshop) </param>
        public static System.Drawing.Image ResizeImage(byte[] byteArr, float megaPix, string imgType, bool inclProps)
        {
            System.Drawing.Image resizedImage = null;
            using (MemoryStream ms = new MemoryStream(byteArr))
            {
                using (Image img = Image.FromStream(ms))
                {
                    resizedImage = ResizeImage(img, megaPix, imgType, inclProps);
                }
            }
            return resizedImage;
        }

        /// <summary> Resizes all images which contain more pixels than allowed (Default: 50 megapix) </summary>
        /// <param name="megaPix"> Limit the size of Full to this megapix maximum </param>
        /// <param name="imgType"> RAW filename extension, jpeg, raw, png, bmp, #Bmp, or #Bmp_R#P# (height px reduced, photoshop, or painshop) </param>
        public static System.Drawing.Image ResizeImage(byte[] byteArr, float megaPix, string imgType)
        {
            return ResizeImage(byteArr, megaPix, imgType, true);
        }

        #endregion Resize =====================================================================================================================


        #region FreeImage CONVERT bitmaps, byte arrays, IO ====================================================================================

        private static Image CreateImageBitmap(FreeImageBitmap img, PropertyItem[] propItems)
        {
            Image imgFull = img.ToBitmap();
            if (propItems != null)
                UpdateMetadataFromProps(imgFull, propItems, img.Tag);
            return imgFull;
        }

        private static Image CreateImageBitmap(FreeImageBitmap img, bool includeProps)
        {
            PropertyItem[] propItems = null;
            if (includeProps)
                propItems = img.PropertyItems;
            return CreateImageBitmap(img, propItems);
        }

        /// <summary> Converts image into array of bytes </summary>
        /// <param name="imgType"> RAW filename extension, jpeg, raw, png, bmp, #Bmp, or #Bmp_R#P# (height px reduced, photoshop, or painshop) </param>
        public static byte[] ImageToByteArray(Image img, string imgType)
        {
            ImageFormat imageFormat = GetImageFormat(imgType);
            byte[] result = null;
            if (img.Width * img.Height <= 3000000)
            {
                using (MemoryStream m = new MemoryStream())
                {
                    PerformImageSave(m, img, imageFormat);
                    result = m.ToArray();
                }
            }
            else
            {
                using (TempFile tmp = new TempFile())
                {
                    using (FileStream fs = new FileStream(tmp.Path, FileMode.Create, FileAccess.ReadWrite))
                    {
                        PerformImageSave(fs, img, imageFormat);
                    }
                    result = File.ReadAllBytes(tmp.Path);
                }
            }
            return result;
        }

        private static void PerformImageSave(Stream stream, Image img, ImageFormat imageFormat)
        {
            try
            {
                stream.Position = 0;
                if (imageFormat == ImageFormat.Jpeg)
                {
                    encoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 80L);
                    img.Save(stream, encoder, encoderParams);
                }
                else
                {
                    img.Save(stream, imageFormat);
                }
            }
            catch
            {
                RemoveImagePropsExceptComment(img);
                stream.Position = 0;
                stream.SetLength(0);
                if (imageFormat == ImageFormat.Jpeg)
                {
                    encoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 80L);
                    img.Save(stream, encoder, encoderParams);
                }
                else
                {
                    img.Save(stream, imageFormat);
                }
            }
        }

        private static ImageCodecInfo ImageCodecInfoJpg(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo item in codecs)									// find jpg in encoder collection
            {
                if (item.FormatID == format.Guid)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary> Converts bytes into an image </summary>
        public static Image ByteArrayToImage(byte[] byteArr)
        {
            Image result = null;
            using (MemoryStream ms = new MemoryStream(byteArr))
            {
                using (Image inImg = Image.FromStream(ms))
                {
                    Bitmap bitmap = new Bitmap(inImg);
                    UpdateMetadataFromProps(bitmap, inImg.PropertyItems, null);
                    result = bitmap;
                }
            }
            return result;
        }

        /// <summary> Stores an image to the file system </summary>
        /// <param name="fileName"> Full path name to image </param>
        public static void SaveImageToFile(Image img, string fileName)
        {
            FileInfo fileI = new FileInfo(fileName);
            FileStream fs = null;
            try
            {
                if (fileI.Exists)
                    fileI.Delete();
                fs = new FileStream(fileName, FileMode.Create);
                ImageFormat imageFormat = GetImageFormat(fileI.Extension.TrimStart('.'));
                img.Save(fs, imageFormat);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }

        /// <summary> Retrieves thumbnail from an image </summary>
        public static Image CreateThumbnail(Image img)
        {
            StartupFreeImage();
            using (FreeImageBitmap fi = new FreeImageBitmap(img))
            {
                return CreateThumbnail(fi);
            }
        }

        /// <summary> Retrieves thumbnail from an image </summary>
        public static Image CreateThumbnail(byte[] byteArr)
        {
            StartupFreeImage();
            Bitmap bitmap = null;
            using (MemoryStream ms = new MemoryStream(byteArr))
            {
                using (Image img = Image.FromStream(ms))
                {
                    bitmap = new Bitmap(img);
                }
            }
            float aspect = (float)bitmap.Width / bitmap.Height;
            int width = (aspect >= 1) ? IMAGETHUMB_SIZE : (int)Math.Round(IMAGETHUMB_SIZE * aspect, 0);
            int height = (aspect >= 1) ? (int)Math.Round(IMAGETHUMB_SIZE / aspect, 0) : IMAGETHUMB_SIZE;
            using (bitmap)
            using (FreeImageBitmap fi = new FreeImageBitmap(bitmap, width, height))
            {
                return fi.ToBitmap();
            }
        }

        private static Image CreateThumbnail(FreeImageBitmap img)
        {
            float aspect = (float)img.Width / img.Height;
            int width = (aspect >= 1) ? IMAGETHUMB_SIZE : (int)Math.Round(IMAGETHUMB_SIZE * aspect, 0);
            int height = (aspect >= 1) ? (int)Math.Round(IMAGETHUMB_SIZE / aspect, 0) : IMAGETHUMB_SIZE;
            using (FreeImageBitmap bm = new FreeImageBitmap(img, width, height))
            {
                return bm.ToBitmap();
            }
        }

        #endregion FreeImage CONVERT bitmaps, byte arrays, IO  ===================================================================================


        #region Image metadata & props ========================================================================================================

        /// <summary> Set metadata properties on a .NET Drawing Image to mirror original props </summary>
        private static void UpdateMetadataFromProps(Image img, PropertyItem[] props, object tag)
        {
            if (props != null && img.PropertyItems.Length == 0)
            {
                foreach (PropertyItem curProp in props)
                {
                    if (curProp.Id != 282 && curProp.Id != 283)  // remove problems with SizeOf prop 282 and 283
                        img.SetPropertyItem(curProp);
                }
            }
            if (tag != null)
                UpdateImageResolution(img, tag.ToString());
        }

        /// <summary> Removes all properties of an image except the user comment (37510) </summary>
        private static void RemoveImagePropsExceptComment(Image img)
        {
            if (img.PropertyItems == null || img.PropertyItems.Length == 0) return;
            int idComment = 37510;
            foreach (PropertyItem prop in img.PropertyItems)
            {
                if (prop.Id != idComment)
                {
                    img.RemovePropertyItem(prop.Id);
                }
            }
        }

        /// <summary> Appends the resolution tag to the user comment property of an image </summary>
        private static void UpdateImageResolution(Image img, string resolutionTag)
        {
            if (img.PropertyItems == null || img.PropertyItems.Length == 0) return;
            int idComment = 37510;
            string comment = string.Empty;
            if (Array.IndexOf(img.PropertyIdList, idComment) > -1)
            {
                comment = Encoding.UTF8.GetString(img.GetPropertyItem(idComment).Value);
                comment = comment.TrimEnd(new char[] { '\0', ' ' }).Replace('\0', ' ').Replace(COMMENT_STRIP_TEXT, string.Empty);
                img.RemovePropertyItem(idComment);
            }
            if (comment.Length > 0)
            {
                comment += COMMENT_SEPARATOR;
            }
            comment += resolutionTag;
            byte[] bytes = Encoding.UTF8.GetBytes(comment + COMMENT_TERMINATOR);
            PropertyItem prop = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
            prop.Id = idComment;
            prop.Value = bytes;
            prop.Type = 2;
            prop.Len = bytes.Length;
            img.SetPropertyItem(prop);
        }

        /// <summary> Reads provider, image date and exif props of the image into the media db row </summary>
        private static void GetProviderDateAndProps(Image img, ImageTableRow rw)
        {
            Bitmap bitmap = img as Bitmap;
            if (bitmap == null)
            {
                return;
            }
            ExifManager exif = new ExifManager(bitmap);
            if (!Field.HasValue(rw.ValProvider))
            {
                string provider = Field.ToString(exif.Copyright);
                if (provider.Length > 0)
                {
                    provider = PROVIDER_COPYRIGHT_PREFIX + provider;
                }
                else
                {
                    provider = Field.ToString(exif.Artist);
                }
                if (provider.Length > 0)
                {
                    rw.ValProvider = provider;
                }
            }
            DateTime imageDate = exif.DateTimeOriginal;
            if (imageDate == DateTime.MinValue)
            {
                imageDate = exif.DateTimeDigitized;
            }
            if (imageDate != DateTime.MinValue)
            {
                rw.ValImageDate = imageDate.ToString(IMAGEDATE_FORMAT);
            }
            rw.ValImageProps = exif.ToString();
        }

        private static void UpdateResolution(FreeImageBitmap inImg, PropertyItem[] props)
        {
            if (props == null)
            {
                props = inImg.PropertyItems;
            }
            if (props != null)
            {
                double sizeX = ExifManager.GetResolutionX(props);
                double sizeY = ExifManager.GetResolutionY(props);
                if (sizeX != 0 && sizeY != 0)
                {
                    inImg.SetResolution((float)sizeX, (float)sizeY);
                }
            }
        }

        /// <summary> Gets the image format of an image type </summary>
        /// <param name="imgtype"> RAW filename extension, jpeg, raw, png, bmp, #Bmp, or #Bmp_R#P# (height px reduced, photoshop, or painshop) </param>
        public static ImageFormat GetImageFormat(string imgtype)
        {
            string imageType = imgtype.ToLowerInvariant().TrimStart(new char[] { '.' });
            switch (imageType)
            {
                case "jpeg": return ImageFormat.Jpeg;
                case "jpg": return ImageFormat.Jpeg;
                case "png": return ImageFormat.Png;
                case "gif": return ImageFormat.Gif;
                case "tiff": return ImageFormat.Tiff;
                case "tif": return ImageFormat.Tiff;
                case "ico": return ImageFormat.Icon;
                case "bmp": return ImageFormat.Bmp;		// No Compression capability!
            }
            return ImageFormat.Jpeg;
        }

        /// <summary> Gets the image type of an image format </summary>
        public static string GetImageType(ImageFormat imageFormat)
        {
            if (imageFormat.Equals(ImageFormat.Jpeg)) return Constants.ImageType;
            else if (imageFormat.Equals(ImageFormat.Png)) return "png";
            else if (imageFormat.Equals(ImageFormat.Gif)) return "gif";
            else if (imageFormat.Equals(ImageFormat.Tiff)) return "tif";
            else if (imageFormat.Equals(ImageFormat.Icon)) return "ico";
            else if (imageFormat.Equals(ImageFormat.Bmp)) return "bmp";
            return Constants.ImageType;
        }

        /// <summary> Gets the image type of an image </summary>
        public static String GetImageType(Image img)
        {
            return GetImageType(new ImageFormat(img.RawFormat.Guid));
        }

        private static string FromFreeImageFormatToString(FREE_IMAGE_FORMAT fiFormat)
        {
            switch (fiFormat)
            {
                case FREE_IMAGE_FORMAT.FIF_JPEG: return Constants.ImageType;
                case FREE_IMAGE_FORMAT.FIF_PNG: return "png";
                case FREE_IMAGE_FORMAT.FIF_GIF: return "gif";
                case FREE_IMAGE_FORMAT.FIF_TIFF: return "tif";
                case FREE_IMAGE_FORMAT.FIF_ICO: return "ico";
                case FREE_IMAGE_FORMAT.FIF_BMP: return "bmp";
                default: return "png";
            }
        }

        public static void FreeImageMemory()
        {
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
            GC.WaitForPendingFinalizers();
        }

        #endregion Image metadata & props =====================================================================================================
    }
}
