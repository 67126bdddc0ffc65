/*
 * Resizes raw image bytes to a width and height; quality defaults to 1.0f.
 */
using System.Drawing;

namespace Kapitaal.Service
{
	public interface IImageResizer
	{
        int maxsize();
        byte[] ResizeImage(byte[] imageData, float width, float height, float quality = 1.0f);
        System.Drawing.Point SizeImage(byte[] imageData);
		(float Quality, int Width, int Height) GetSizeInfo(byte[] imageData);
    }
}
