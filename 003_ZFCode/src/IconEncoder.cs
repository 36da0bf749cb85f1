/*
 * Makes an Icon from a Bitmap through GetHicon and clones it so the result outlives the handle,
 * which is destroyed only on NT platforms.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace IconEncoder
{
	public static class Converter
	{
		[DllImport("user32.dll")]
		static extern bool DestroyIcon(IntPtr handle);

		public static Icon BitmapToIcon(Bitmap bitmap)
		{
			IntPtr handle = bitmap.GetHicon();
			Icon icon = (Icon)Icon.FromHandle(handle).Clone();
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				DestroyIcon(handle);
			return icon;
		}
	}
}
