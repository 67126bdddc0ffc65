/*
 * Android implementation of IImageResizer that decodes image bytes with BitmapFactory, scales them
 * with the aspect ratio kept and re-encodes them as JPEG. GetSizeInfo estimates the width, height
 * and quality that would bring an image near MAX_SIZE_BYTE, and its results fit ResizeImage's
 * parameters.
 */
using Android.Graphics;
using Kapitaal.Service;
using Point = System.Drawing.Point;

namespace Kapitaal.Platforms.Android.Renderers
{
    public class ImageResizer : IImageResizer
    {
        /// <summary>
        /// Byte budget returned by maxsize. Being a mutable static, a change here affects every
        /// instance.
        /// </summary>
        public static int MAX_SIZE_BYTE = 5000000;
        IImageResizer _me;

        public int maxsize()
        {
            return MAX_SIZE_BYTE;
        }

        public ImageResizer() {
            _me = this;
        }

        public byte[] ResizeImage(byte[] imageData, float width, float height, float quality = 1)
        {

                Bitmap originalImage = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length);
                float k = 0, s = 0;
                int originalHeight = originalImage.Height;
                int originalWidth = originalImage.Width;
                Bitmap resizedImage;

                // The longer side is fitted to its bound: a 4000x3000 image with width 1000 gives
                // v = 4 and a height of 750. Square images take the width branch.
                if (originalHeight > originalWidth)
                {
                    k = height;
                    float v = (float)originalHeight / height;
                    s = (float)originalWidth / v;
                }
                else
                {
                    s = width;
                    float v = (float)originalWidth / width;
                    k = (float)originalHeight / v;
                }


                    resizedImage = Bitmap.CreateScaledBitmap(originalImage, (int)s, (int)k, false);
                    using (var stream = new MemoryStream())
                    {
                        // quality is a 0 to 1 fraction mapped onto the 0 to 100 JPEG scale, so
                        // 0.25 becomes 25.
                        resizedImage.Compress(Bitmap.CompressFormat.Jpeg, (int)(quality * 100), stream);
                        return stream.ToArray();
                    }

        }

        public Point SizeImage(byte[] imageData)
        {
            Bitmap originalImage = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length);
            int originalHeight = originalImage.Height;
            int originalWidth = originalImage.Width;
            Point s = new Point() { X = originalWidth, Y = originalHeight };
            return s;
        }

        /// <summary>
        /// Works mostly in integer arithmetic. For a 10,000,000-byte 4000x3000 image there are 2500
        /// bytes per width pixel and 5,000,000 bytes over budget, giving a new width of 4000 - 2000
        /// = 2000, a height of 1500 and a quality of 0.25. An image under budget gives a negative
        /// excess, a larger size and a quality clamped to 1.
        /// </summary>
        public (float,int,int) GetSizeInfo(byte[] imageData){

            Point sizePx = _me.SizeImage(imageData);
            int sizeImageByte = imageData.Length;

            // bytes per pixel of width
            int PxInByte = sizeImageByte / sizePx.X;

            // how many bytes need to compress
            int itB = (sizeImageByte - MAX_SIZE_BYTE);
            // estimated width in pixels
            int newPxImageWidth = sizePx.X - (itB / PxInByte);

            // estimated height in pixels
            int newPxImageHeght = sizePx.Y * newPxImageWidth / sizePx.X;

            // need to be done as float
            float quality_n = (float)newPxImageWidth * (float)newPxImageHeght / (sizePx.X * sizePx.Y);
            
            // returned as (quality, width, height)
            return (Math.Max(0.1F, Math.Min(1F, quality_n)), newPxImageWidth, newPxImageHeght);
        }

    }
}
