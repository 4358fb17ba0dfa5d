using System.Drawing;
using System.IO;

namespace VTC.Properties
{
    /// <summary>
    /// The program's sounds, font and pictures, read from the files under Resources\ that the
    /// build embeds in the assembly.
    /// </summary>
    internal static class Resources
    {
        internal static byte[] reminder
        {
            get { return Read("reminder.mp3"); }
        }

        internal static byte[] time_circuits
        {
            get { return Read("time_circuits.mp3"); }
        }

        internal static byte[] Digital
        {
            get { return Read("Digital.ttf"); }
        }

        internal static Image tc_Img
        {
            get { return Picture("tc_Img.png"); }
        }

        internal static Image blink_red
        {
            get { return Picture("blink_red.png"); }
        }

        internal static Image blink_green
        {
            get { return Picture("blink_green.png"); }
        }

        internal static Image blink_yellow
        {
            get { return Picture("blink_yellow.png"); }
        }

        internal static Image LCD_Blank
        {
            get { return Picture("LCD_Blank.png"); }
        }

        private static byte[] Read(string name)
        {
            using (Stream resource = typeof(Resources).Assembly.GetManifestResourceStream("VTC.Resources." + name))
            using (MemoryStream ms = new MemoryStream())
            {
                resource.CopyTo(ms);
                return ms.ToArray();
            }
        }

        // The stream is left open, since GDI+ reads from it for the image's lifetime.
        private static Image Picture(string name)
        {
            return Image.FromStream(new MemoryStream(Read(name)));
        }
    }
}
