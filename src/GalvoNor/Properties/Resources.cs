/*
 * Bitmap properties look up PNG bytes by name through one ResourceManager that is created on first
 * use. Each property decodes a new image on every call.
 */
using System.Drawing;
using System.IO;
using System.Resources;

namespace GalvoNor.Properties
{
    /// <summary>
    /// The program's images, kept in Resources.resx as PNG bytes (placeholders for now).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// It is created lazily in the getter below with no lock.
        /// </summary>
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("GalvoNor.Properties.Resources", typeof(Resources).Assembly);
                return resourceManager;
            }
        }

        private static Bitmap GetBitmap(string name)
        {
            // A new Bitmap and stream are made on every call, so each caller owns a separate image
            // to dispose. The stream is left open because GDI+ needs it for the bitmap's lifetime.
            // A missing name gives null bytes, and the MemoryStream constructor then throws.
            return new Bitmap(new MemoryStream((byte[])ResourceManager.GetObject(name)));
        }

        internal static Bitmap CalculatorHS
        {
            get { return GetBitmap("CalculatorHS"); }
        }

        internal static Bitmap EditTableHS
        {
            get { return GetBitmap("EditTableHS"); }
        }

        internal static Bitmap _4749061
        {
            get { return GetBitmap("_4749061"); }
        }

        internal static Bitmap graphStartOff
        {
            get { return GetBitmap("graphStartOff"); }
        }

        internal static Bitmap graphStartOn
        {
            get { return GetBitmap("graphStartOn"); }
        }

        internal static Bitmap graphStopOff
        {
            get { return GetBitmap("graphStopOff"); }
        }

        internal static Bitmap graphStopOn
        {
            get { return GetBitmap("graphStopOn"); }
        }

        internal static Bitmap updata
        {
            get { return GetBitmap("updata"); }
        }
    }
}
