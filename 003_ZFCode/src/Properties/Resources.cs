/*
 * Exposes images and an icon embedded in the assembly. Every property read loads a new Bitmap or
 * Icon from the resource of that name, relative to this class's namespace, so each caller gets its
 * own object to dispose.
 */
using System.Drawing;

namespace Zeiterfassung.Properties
{
    internal class Resources
    {
        internal Resources()
        {
        }

        internal static Bitmap Hakengrün16
        {
            get { return new Bitmap(typeof(Resources), "Hakengrün16.png"); }
        }

        internal static Bitmap privat
        {
            get { return new Bitmap(typeof(Resources), "privat.png"); }
        }

        internal static Icon uhr
        {
            get { return new Icon(typeof(Resources), "uhr.ico"); }
        }

        internal static Bitmap Uhren200
        {
            get { return new Bitmap(typeof(Resources), "Uhren200.png"); }
        }

        internal static Bitmap Uhren200_Standbild
        {
            get { return new Bitmap(typeof(Resources), "Uhren200_Standbild.png"); }
        }

        internal static Bitmap user_
        {
            get { return new Bitmap(typeof(Resources), "user_.png"); }
        }

        internal static Bitmap user_logout_klein
        {
            get { return new Bitmap(typeof(Resources), "user_logout_klein.png"); }
        }
    }
}
