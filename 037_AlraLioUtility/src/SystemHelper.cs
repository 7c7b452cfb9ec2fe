using System.Drawing;
using System.IO;

namespace AlraLio.Utility {
    /// <summary>
    /// Low level wrapper class around the "System" to enable better testing.
    /// </summary>
    public class SystemHelper : ISystemHelper {
        #region ISystemHelper Members

        /// <summary>
        /// Bitmap constructor wrapper.
        /// </summary>
        public Bitmap CreateBitmap(Stream stream) {
            // The caller owns both the stream and the returned bitmap.
            return new Bitmap(stream);
        }

        public void SaveImage(Image logo, string file) {
            logo.Save(file);
        }

        public Stream GetResourceStreamFromAssembly(System.Reflection.Assembly assembly, string resourceName) {
            // Returns null when the resource name is not found.
            return assembly.GetManifestResourceStream(resourceName);
        }

        #endregion
    }
}
