#if !ANDROID
namespace Kapitaal.Service
{
    /// <summary>
    /// Targets without an image codec keep images as they are: no size is too large.
    /// </summary>
    public class ImageResizer : IImageResizer
    {
        public int maxsize() => int.MaxValue;

        public byte[] ResizeImage(byte[] imageData, float width, float height, float quality = 1.0f) => imageData;

        public System.Drawing.Point SizeImage(byte[] imageData) => default;

        public (float Quality, int Width, int Height) GetSizeInfo(byte[] imageData) => (1, 0, 0);
    }
}
#endif
