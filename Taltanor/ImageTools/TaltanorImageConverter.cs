/*
 * Decodes image bytes with System.Drawing, optionally resizes them and stamps a second image on
 * them as a watermark, then re-encodes the result as GIF, PNG or JPEG. The public ConvertFromBytes
 * overloads all forward to ConvertImageFromBytes, which runs decode, resizeImage,
 * AddWatermarkImage and ConvertImage in that order. resizeImage may call CropImage first, and
 * AddWatermarkImage may call resizeImage and AddMarginsToImage. The static Errors text and the
 * last width and height are shared by every call, so concurrent callers overwrite each other's
 * values. GetImageType and GetImageMimeType decode the bytes only to map the detected format to an
 * extension or a MIME type.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Taltanor.ImageTools
{
    /// <summary>
    /// Holds only static members, so every setting travels as an int parameter matching one of the
    /// constant groups below.
    /// </summary>
    public static class TaltanorImageConverter
    {
        // DESCRIPTION: POMOCNÁ TŘÍDA PRO ZMENŠOVÁNÍ OBRÁZKŮ, ... 

        public static string Errors = "";


        // typy obrázků 

        public const int ImageTypeUnknown = 1;
        public const int ImageTypeJpeg = 1;
        public const int ImageTypeGif = 2;
        public const int ImageTypePng = 3;
        public const int ImageTypeBmp = 4;
        public const int ImageTypeTiff = 5;


        // způsob změny rozměru obrázku 

        public const int ResizeModeMaintainRatio = 0;
        public const int ResizeModeStretchToSize = 1;
        public const int ResizeModeMaintainRatioAndSize = 2;
        public const int ResizeModeCropToSize = 3;

        // umístění vodoznaku

        public const int WatermarkPositionBottomRight = 0;
        public const int WatermarkPositionBottomCenter = 1;
        public const int WatermarkPositionBottomLeft = 2;
        public const int WatermarkPositionCenterLeft = 3;
        public const int WatermarkPositionTopLeft = 4;
        public const int WatermarkPositionTopCenter = 5;
        public const int WatermarkPositionTopRight = 6;
        public const int WatermarkPositionCenterRight = 7;
        public const int WatermarkPositionCenterCenter = 8;


        // barva okolí obrázku

        public const int ImageMarginColorWhite = 0;
        public const int ImageMarginColorBlack = 1;

        // způsob přidání vodoznaku na obrázek

        public const int WatermarkAddMethod_OnImage = 0;
        public const int WatermarkAddMethod_OutOfImage = 1;


        /// <summary>
        /// Set twice per conversion, first to the decoded size and then to the final size, so after
        /// an early return or a failure during processing it still holds the source size.
        /// </summary>
        static int lastImageWidth = 0;
        public static int LastImageWidth
        {
            get { return lastImageWidth; }
        }

        static int lastImageHeight = 0;
        public static int LastImageHeight
        {
            get { return lastImageHeight; }
        }

        public static byte[] ConvertFromFile(string fileName)
        {
            return null;
        }

        /// <summary>
        /// Returns null on any exception and puts the message, the Data collection and the Source
        /// into Errors, so callers must check for null rather than catch.
        /// </summary>
        private static byte[] ConvertImageFromBytes(byte[] input, int outputType, int newWidth = 0, int newHeight = 0,
            int resizeMode = ResizeModeMaintainRatio, int quality = 75, byte[] watermark = null,
            int watermarkPosition = WatermarkPositionCenterCenter,
            int watermarkAdd = WatermarkAddMethod_OnImage)
        {
            // Cleared first so a stale message from an earlier call is not read as belonging to
            // this one.
            Errors = "";

            byte[] returnValue = null;

            try
            {
                // Image.FromStream needs its stream to stay open while the image is used, so ms is
                // not disposed here.
                var ms = new MemoryStream(input);
                Image image = Image.FromStream(ms);

                lastImageWidth = image.Width;
                lastImageHeight = image.Height;

                // When the source format already matches the target and no size is requested, the
                // original bytes come back unchanged; the watermark and quality arguments are then
                // not applied.
                if (getImageTypeByRawFormat(image.RawFormat.Guid.ToString()) == outputType)
                {
                    if (newWidth == 0 && newHeight == 0)
                    {
                        return input;
                    }
                }

                // A single positive dimension is enough, since resizeImage derives the missing one
                // from the aspect ratio.
                if (newWidth > 0 || newHeight > 0)
                {
                    image = resizeImage(image, newWidth, newHeight, resizeMode);
                }

                // The watermark is applied after resizing, so its placement is measured against
                // the output size, not the source size.
                if (watermark != null)
                {
                    var ms2 = new MemoryStream(watermark);
                    var watermarkImage = Image.FromStream(ms2);
                    image = AddWatermarkImage(image, watermarkImage, watermarkPosition, watermarkAdd);
                }

                // Refreshed here because resizing and the out-of-image watermark margins can both
                // change the size.
                lastImageWidth = image.Width;
                lastImageHeight = image.Height;

                returnValue = ConvertImage(image, outputType, quality);
            }
            catch (Exception ex)
            {
                Errors = ex.Message + "\r\n" + ex.Data + "\r\n" + ex.Source;
            }
            return returnValue;
        }

        /// <summary>
        /// Shortest overload: resize only, with ratio kept and JPEG quality 75.
        /// </summary>
        public static byte[] ConvertFromBytes(byte[] input, int outputType, int newWidth = 0, int newHeight = 0)
        {
            return ConvertImageFromBytes(input, outputType, newWidth, newHeight);
        }

        /// <summary>
        /// Adds the resize mode and the JPEG quality, which ConvertImage uses only for output types
        /// other than GIF and PNG.
        /// </summary>
        public static byte[] ConvertFromBytes(byte[] input, int outputType, int newWidth = 0, int newHeight = 0,
            int resizeMode = ResizeModeMaintainRatio, int quality = 75)
        {
            return ConvertImageFromBytes(input, outputType, newWidth, newHeight, resizeMode, quality);
        }

        /// <summary>
        /// Unlike the private method, this overload defaults the watermark position to BottomRight.
        /// </summary>
        public static byte[] ConvertFromBytes(byte[] input, int outputType, int newWidth = 0, int newHeight = 0,
            int resizeMode = ResizeModeMaintainRatio, int quality = 75, byte[] watermark = null,
            int watermarkPosition = WatermarkPositionBottomRight,
            int watermarkAdd = WatermarkAddMethod_OnImage)
        {
            return ConvertImageFromBytes(input, outputType, newWidth, newHeight, resizeMode, quality, watermark, watermarkPosition, watermarkAdd);
        }


        /// <summary>
        /// Returns a new Bitmap, or the input image itself when the target is larger than the
        /// source in both dimensions. Example for MaintainRatio: 800x600 to 400x0 gives height
        /// 400*600/800 = 300 and a 400x300 result.
        /// </summary>
        private static Image resizeImage(Image inputImage, int newWidth, int newHeight, int resizeMode, int marginColor = ImageMarginColorWhite, bool preserveTransparency = false)
        {
            int marginTop = 0;
            int marginLeft = 0;

            // Cropping first makes the source ratio equal the target ratio, so the scaling below
            // then fills the target without margins.
            if (resizeMode == ResizeModeCropToSize)
            {
                inputImage = CropImage(inputImage, newWidth, newHeight);
            }

            int w1 = inputImage.Width;
            int h1 = inputImage.Height;

            int w2 = newWidth;
            int h2 = newHeight;

            // A zero dimension is derived from the other one, so it does not drive the scale
            // factor to zero below.
            if (newWidth > 0 && newHeight == 0)
            {
                newHeight = (int)((double)newWidth * h1 / w1);

                h2 = newHeight;
            }

            if (newHeight > 0 && newWidth == 0)
            {
                newWidth = (int)((double)newHeight * w1 / h1);

                w2 = newWidth;
            }

            if (resizeMode == ResizeModeStretchToSize)
            {
                h2 = newHeight;
                w2 = newWidth;
            }
            else
            {
                // The smaller of the two ratios is used so the scaled image fits inside the target
                // box. Example: 800x600 into 300x300 gives wfactor 0.375 and hfactor 0.5, so the
                // result is 300x225.
                double factor = 0;

                double wfactor = (double)newWidth / w1;
                double hfactor = (double)newHeight / h1;

                if (hfactor < wfactor) factor = hfactor;
                else factor = wfactor;

                w2 = (int)(w1 * factor);
                h2 = (int)(h1 * factor);

                // Truncating to int can leave a dimension one pixel short, so an off-by-one result
                // snaps to the requested size.
                if (Math.Abs(newWidth - w2) == 1) w2 = newWidth;
                if (Math.Abs(newHeight - h2) == 1) h2 = newHeight;


                // Centres the scaled image on the full target canvas. Continuing 300x225 in
                // 300x300: marginLeft 0 and marginTop floor(75/2) = 37.
                if (resizeMode == ResizeModeMaintainRatioAndSize)
                {
                    marginLeft = (int)Math.Floor((double)(newWidth - w2) / 2);
                    marginTop = (int)Math.Floor((double)(newHeight - h2) / 2);
                }
                else
                {
                    // Without padding, the canvas shrinks to the scaled size, so no margin area
                    // exists.
                    newWidth = w2;
                    newHeight = h2;
                }
            }

            // No upscaling: when both final dimensions exceed the source, the image is returned at
            // its original size and the margin or stretch settings are not applied.
            if (newWidth > w1 && newHeight > h1)
            {
                return inputImage;
            }

            // The canvas is newWidth by newHeight, which equals w2 by h2 unless margins were
            // computed.
            System.Drawing.Bitmap outputImage = new System.Drawing.Bitmap(newWidth, newHeight);

            Graphics graphics2 = Graphics.FromImage(outputImage);

            graphics2.InterpolationMode = InterpolationMode.Default;

            System.Drawing.Brush brush = System.Drawing.Brushes.White;
            if (marginColor == ImageMarginColorBlack)
            {
                brush = System.Drawing.Brushes.Black;
            }
            else
            {
                brush = System.Drawing.Brushes.White;
            }

            // The margin background is painted only when transparency need not be kept; watermark
            // resizing passes true so the area outside the drawn image stays transparent.
            if (!preserveTransparency)
            {
                graphics2.FillRectangle(brush, new System.Drawing.Rectangle(0, 0, newWidth, newHeight));
            }

            // The same image is drawn twice onto the same rectangle, first with Low and then with
            // HighQualityBilinear interpolation, and the second pass covers the first.
            graphics2.InterpolationMode = InterpolationMode.Low;
            graphics2.DrawImage(inputImage, marginLeft, marginTop, w2, h2);

            graphics2.InterpolationMode = InterpolationMode.HighQualityBilinear;
            graphics2.DrawImage(inputImage, marginLeft, marginTop, w2, h2);

            graphics2.Dispose();

            return outputImage;
        }

        /// <summary>
        /// Returns the first installed encoder whose MIME type matches exactly, or null when none
        /// does.
        /// </summary>
        private static ImageCodecInfo getEncoderInfo(string mimeType)
        {
            // Get image codecs for all image formats 
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();

            // Find the correct image codec 
            for (int i = 0; i < codecs.Length; i++)
                if (codecs[i].MimeType == mimeType)
                    return codecs[i];
            return null;
        }

        /// <summary>
        /// Maps a format GUID string to one of the ImageType constants by searching the installed
        /// encoders, not the decoders. It returns 0 when no encoder's FormatID matches.
        /// </summary>
        private static int getImageTypeByRawFormat(string rawFormat)
        {
            int returnValue = 0;

            // Get image codecs for all image formats 
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();

            // Find the correct image codec 
            for (int i = 0; i < codecs.Length; i++)
            {
                // The loop does not stop at a match, so when several encoders share a FormatID the
                // last one wins.
                if (codecs[i].FormatID.ToString().Equals(rawFormat))
                {
                    switch (codecs[i].MimeType)
                    {
                        case "image/png":
                            returnValue = ImageTypePng;
                            break;
                        case "image/gif":
                            returnValue = ImageTypeGif;
                            break;
                        case "image/bmp":
                            returnValue = ImageTypeBmp;
                            break;
                        case "image/tiff":
                            returnValue = ImageTypeTiff;
                            break;
                        case "image/jpeg":
                        // A matched encoder with any other MIME type is reported as JPEG.
                        default:
                            returnValue = ImageTypeJpeg;
                            break;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Only Gif and Png pick their own format; every other imageType, including Bmp and Tiff,
        /// is written as JPEG at the given quality.
        /// </summary>
        private static byte[] ConvertImage(Image inputImage, int imageType = ImageTypeJpeg, int quality = 75)
        {
            var ms = new MemoryStream();

            // SetResolution changes only the DPI metadata of the pixel copy, so images above 96
            // DPI are saved tagged as 96 DPI with their pixel size unchanged.
            if (inputImage.HorizontalResolution > 96)
            {
                Bitmap bitmap = new Bitmap(inputImage);
                bitmap.SetResolution(96, 96);
                inputImage = bitmap;
            }

            if (imageType == ImageTypeGif)
            {
                inputImage.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            }
            else if (imageType == ImageTypePng)
            {
                inputImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            }
            else
            {
                // The quality value is passed as a long because the JPEG Quality encoder parameter
                // expects one.
                EncoderParameter qualityParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                EncoderParameters encoderParams = new EncoderParameters(1);
                encoderParams.Param[0] = qualityParam;
                ImageCodecInfo jpegCodec = getEncoderInfo("image/jpeg");
                // Any exception from the JPEG save is caught here, so the method then returns
                // whatever bytes the stream already holds, which may be none.
                try
                {
                    inputImage.Save(ms, jpegCodec, encoderParams);
                }
                catch (Exception)
                {
                }
            }
            return ms.ToArray();
        }

        /// <summary>
        /// Cuts the largest centred region with the target aspect ratio; the result keeps source
        /// resolution and is scaled later by resizeImage. Example: 800x600 for 300x300 gives a
        /// 600x600 region starting at x = 100.
        /// </summary>
        private static Image CropImage(Image inputImage, int newWidth, int newHeight)
        {
            int sourceWidth = inputImage.Width;
            int sourceHeight = inputImage.Height;

            int sourceX = 0;
            int sourceY = 0;

            double sourceRatio = (double)sourceWidth / sourceHeight;
            double cropRatio = (double)newWidth / newHeight;

            // Exact double equality means an image whose ratio is equal up to rounding still goes
            // through the crop below.
            if (sourceRatio == cropRatio)
            {
                return inputImage;
            }
            else if (sourceRatio > cropRatio)
            {
                // Source wider than target: full height is kept and equal strips are cut from left
                // and right.
                newHeight = sourceHeight;
                newWidth = (int)(sourceHeight * cropRatio);
                sourceX = (sourceWidth - newWidth) / 2;
            }
            else
            {
                // Source taller than target: full width is kept and equal strips are cut from top
                // and bottom.
                newWidth = sourceWidth;
                newHeight = (int)(sourceWidth / cropRatio);
                sourceY = (sourceHeight - newHeight) / 2;
            }

            Rectangle croparea = new Rectangle(sourceX, sourceY, newWidth, newHeight);

            Bitmap sourceBitmap = new System.Drawing.Bitmap(inputImage);

            // Cloning the rectangle from a bitmap copy keeps the source pixel format.
            return sourceBitmap.Clone(croparea, sourceBitmap.PixelFormat);
        }

        /// <summary>
        /// Returns a larger canvas filled with the margin colour with the input drawn at (left,
        /// top); with all margins zero, the input object itself is returned.
        /// </summary>
        private static Image AddMarginsToImage(Image inputImage, int marginColor = ImageMarginColorWhite, int top = 0, int bottom = 0, int left = 0, int right = 0)
        {
            if (top == 0 && bottom == 0 && left == 0 && right == 0)
            {
                return inputImage;
            }

            // Example: a 400x300 image with right 100 and bottom 50 gives a 500x350 canvas.
            System.Drawing.Bitmap resizedImage = new System.Drawing.Bitmap(inputImage.Width + left + right, inputImage.Height + top + bottom);

            System.Drawing.Brush brush;

            if (marginColor == ImageMarginColorBlack)
            {
                brush = System.Drawing.Brushes.Black;
            }
            else
            {
                brush = System.Drawing.Brushes.White;
            }

            Graphics g = Graphics.FromImage(resizedImage);

            g.InterpolationMode = InterpolationMode.Default;

            // The whole canvas is filled before the image is drawn, so only the margins keep the
            // fill colour.
            g.FillRectangle(brush, new System.Drawing.Rectangle(0, 0, resizedImage.Width, resizedImage.Height));

            Graphics graphics2 = Graphics.FromImage(resizedImage);

            graphics2.DrawImage(inputImage, left, top, inputImage.Width, inputImage.Height);

            return resizedImage;
        }

        /// <summary>
        /// Draws the watermark onto inputImage itself and returns that same object, possibly after
        /// first replacing it with a larger canvas in out-of-image mode.
        /// </summary>
        private static Image AddWatermarkImage(Image inputImage, Image watermarkImage, int watermarkPosition,
            int watermarkAdd = WatermarkAddMethod_OnImage)
        {
            int originalImage_Width = inputImage.Width;
            int originalImage_Height = inputImage.Height;

            int watermarkImage_Width = watermarkImage.Width;
            int watermarkImage_Height = watermarkImage.Height;

            // In out-of-image mode, a centred watermark on the top or bottom edge is shrunk to the
            // image width, and one on the left or right edge to the image height, before the
            // canvas grows.
            if (watermarkAdd == WatermarkAddMethod_OutOfImage)
            {
                if ((watermarkPosition == WatermarkPositionTopCenter)
                    || (watermarkPosition == WatermarkPositionBottomCenter))
                {
                    if (watermarkImage_Width > originalImage_Width)
                    {
                        // Passing the watermark's own height as the limit means the width bound
                        // decides, since the ratio-keeping scale uses the smaller factor.
                        watermarkImage = resizeImage(watermarkImage, originalImage_Width, watermarkImage_Height, ResizeModeMaintainRatio, ImageMarginColorWhite, true);
                        watermarkImage_Width = watermarkImage.Width;
                        watermarkImage_Height = watermarkImage.Height;
                    }
                }
                if ((watermarkPosition == WatermarkPositionCenterLeft)
                    || (watermarkPosition == WatermarkPositionCenterRight))
                {
                    if (watermarkImage_Height > originalImage_Height)
                    {
                        watermarkImage = resizeImage(watermarkImage, watermarkImage_Width, originalImage_Height, ResizeModeMaintainRatio, ImageMarginColorWhite, true);
                        watermarkImage_Width = watermarkImage.Width;
                        watermarkImage_Height = watermarkImage.Height;
                    }
                }

                // Each margin equals the watermark size along that side; CenterCenter adds none
                // and so still draws over the picture.
                int extraMargin_Top = 0;
                int extraMargin_Bottom = 0;
                int extraMargin_Left = 0;
                int extraMargin_Right = 0;

                if (watermarkPosition == WatermarkPositionTopLeft)
                {
                    extraMargin_Top = watermarkImage_Height;
                    extraMargin_Left = watermarkImage_Width;
                }
                else if (watermarkPosition == WatermarkPositionTopCenter)
                {
                    extraMargin_Top = watermarkImage_Height;
                }
                else if (watermarkPosition == WatermarkPositionTopRight)
                {
                    extraMargin_Top = watermarkImage_Height;
                    extraMargin_Right = watermarkImage_Width;
                }
                else if (watermarkPosition == WatermarkPositionCenterLeft)
                {
                    extraMargin_Left = watermarkImage_Width;
                }
                else if (watermarkPosition == WatermarkPositionCenterCenter)
                {

                }
                else if (watermarkPosition == WatermarkPositionCenterRight)
                {
                    extraMargin_Right = watermarkImage_Width;
                }
                else if (watermarkPosition == WatermarkPositionBottomLeft)
                {
                    extraMargin_Left = watermarkImage_Width;
                    extraMargin_Bottom = watermarkImage_Height;
                }
                else if (watermarkPosition == WatermarkPositionBottomCenter)
                {
                    extraMargin_Bottom = watermarkImage_Height;
                }
                else if (watermarkPosition == WatermarkPositionBottomRight)
                {
                    extraMargin_Right = watermarkImage_Width;
                    extraMargin_Bottom = watermarkImage_Height;
                }

                // After the margins are added, positions below are measured against the enlarged
                // canvas. Example: a 400x300 image and a 100x50 BottomRight watermark give a
                // 500x350 canvas and position (400, 300).
                inputImage = AddMarginsToImage(inputImage, ImageMarginColorWhite, extraMargin_Top, extraMargin_Bottom, extraMargin_Left, extraMargin_Right);

                originalImage_Width = inputImage.Width;
                originalImage_Height = inputImage.Height;
            }
            else
            {
                // In on-image mode a watermark larger than the image in either dimension is scaled
                // down to fit within it, keeping its ratio and transparency.
                if ((watermarkImage_Width > originalImage_Width) || (watermarkImage_Height > originalImage_Height))
                {
                    watermarkImage = resizeImage(watermarkImage, originalImage_Width, originalImage_Height, ResizeModeMaintainRatio, ImageMarginColorWhite, true);
                    watermarkImage_Width = watermarkImage.Width;
                    watermarkImage_Height = watermarkImage.Height;
                }
            }

            // An unknown position value leaves (0, 0), the top-left corner. Centring halves each
            // size with integer division before subtracting.
            int positionX = 0;
            int positionY = 0;

            if (watermarkPosition == WatermarkPositionTopLeft)
            {
                positionX = 0;
                positionY = 0;
            }
            else if (watermarkPosition == WatermarkPositionTopCenter)
            {
                positionX = (originalImage_Width / 2) - (watermarkImage_Width / 2);
                positionY = 0;
            }
            else if (watermarkPosition == WatermarkPositionTopRight)
            {
                positionX = (originalImage_Width - watermarkImage_Width);
                positionY = 0;
            }
            else if (watermarkPosition == WatermarkPositionCenterLeft)
            {
                positionX = 0;
                positionY = (originalImage_Height / 2) - (watermarkImage_Height / 2);
            }
            else if (watermarkPosition == WatermarkPositionCenterCenter)
            {
                positionX = (originalImage_Width / 2) - (watermarkImage_Width / 2);
                positionY = (originalImage_Height / 2) - (watermarkImage_Height / 2);
            }
            else if (watermarkPosition == WatermarkPositionCenterRight)
            {
                positionX = (originalImage_Width - watermarkImage_Width);
                positionY = (originalImage_Height / 2) - (watermarkImage_Height / 2);
            }
            else if (watermarkPosition == WatermarkPositionBottomLeft)
            {
                positionX = 0;
                positionY = originalImage_Height - watermarkImage_Height;
            }
            else if (watermarkPosition == WatermarkPositionBottomCenter)
            {
                positionX = (originalImage_Width / 2) - (watermarkImage_Width / 2);
                positionY = originalImage_Height - watermarkImage_Height;
            }
            else if (watermarkPosition == WatermarkPositionBottomRight)
            {
                positionX = (originalImage_Width - watermarkImage_Width);
                positionY = originalImage_Height - watermarkImage_Height;
            }

            // Graphics.FromImage draws straight into inputImage, which is why the caller gets the
            // same object back.
            Graphics g = Graphics.FromImage(inputImage);

            g.CompositingMode = CompositingMode.SourceOver;
            g.DrawImage(inputImage, 0, 0);

            // DrawImage at a point scales by the ratio of resolutions, so matching the watermark's
            // DPI to the target makes it draw at its pixel size.
            if ((inputImage.HorizontalResolution != watermarkImage.HorizontalResolution) || (inputImage.VerticalResolution != watermarkImage.VerticalResolution))
            {
                // resample watermark image
                Bitmap bitmap = new Bitmap(watermarkImage);
                bitmap.SetResolution(inputImage.HorizontalResolution, inputImage.VerticalResolution);
                watermarkImage = bitmap;
            }

            // With SourceOver compositing, transparent watermark pixels leave the picture
            // underneath visible.
            g.DrawImage(watermarkImage, positionX, positionY);

            return inputImage;
        }

        /// <summary>
        /// Unlike the conversion methods, this has no try block, so undecodable input throws to the
        /// caller.
        /// </summary>
        public static string GetImageType(byte[] input)
        {
            string returnValue = "";

            var ms = new MemoryStream(input);
            Image outputImage = Image.FromStream(ms);

            // An unmatched format gives 0, which falls to the default branch and is reported as
            // jpg.
            int imageType = getImageTypeByRawFormat(outputImage.RawFormat.Guid.ToString());

            switch (imageType)
            {
                case ImageTypeJpeg: returnValue = "jpg"; break;
                case ImageTypeGif: returnValue = "gif"; break;
                case ImageTypePng: returnValue = "png"; break;
                case ImageTypeBmp: returnValue = "bmp"; break;
                case ImageTypeTiff: returnValue = "tiff"; break;
                default: returnValue = "jpg"; break;
            }

            return returnValue;
        }

        /// <summary>
        /// Same decode and mapping as GetImageType, returning a MIME type instead, with image/jpeg
        /// for formats it cannot match.
        /// </summary>
        public static string GetImageMimeType(byte[] input)
        {
            string returnValue = "";

            var ms = new MemoryStream(input);
            Image outputImage = Image.FromStream(ms);

            int imageType = getImageTypeByRawFormat(outputImage.RawFormat.Guid.ToString());

            switch (imageType)
            {
                case ImageTypeJpeg: returnValue = "image/jpeg"; break;
                case ImageTypeGif: returnValue = "image/gif"; break;
                case ImageTypePng: returnValue = "image/png"; break;
                case ImageTypeBmp: returnValue = "image/bmp"; break;
                case ImageTypeTiff: returnValue = "image/tiff"; break;
                default: returnValue = "image/jpeg"; break;
            }

            return returnValue;
        }
    }
}
