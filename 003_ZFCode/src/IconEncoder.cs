using System.Drawing;

namespace IconEncoder
{
	public static class Converter
	{
		public static Icon BitmapToIcon(Bitmap bitmap)
		{
			return Icon.FromHandle(bitmap.GetHicon());
		}
	}
}
