using System.Drawing;

namespace SWXTQ.Properties
{
	/// <summary>
	/// The images of My space. No image ships: each is a blank placeholder.
	/// </summary>
	internal class Resources
	{
		internal static Bitmap ydmybguser
		{
			get
			{
				Bitmap image = new Bitmap(1, 1);
				image.SetPixel(0, 0, Color.White);
				return image;
			}
		}
	}
}
