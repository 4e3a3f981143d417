namespace Ixnedex.Resources.Common {
    using System;
    using System.Linq;
    using System.IO;
    using System.Windows.Controls;
    using System.Windows.Media.Imaging;
    

    /// <summary>
    /// Converts WPF images to WinForms bitmaps and icons, and loads images embedded under this
    /// assembly's Icons folder through pack URIs.
    /// </summary>
    public static class IconFunctions {
        /// <summary>
        /// Converts a WPF bitmap source to a WinForms icon.
        /// </summary>
        public static System.Drawing.Icon ToWinformsIcon(this BitmapSource image) {
            // The WPF image first becomes a WinForms bitmap, and the icon is then built from that
            // bitmap's HICON.
            return System.Drawing.Icon.FromHandle(image.ToWinformsImage().GetHicon());
        }
        /// <summary>
        /// Converts a WPF bitmap source to a WinForms bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ToWinformsImage(this BitmapSource image) {
            MemoryStream stream = new MemoryStream();
            // The image is encoded as PNG so that transparency carries over into the WinForms
            // bitmap.
            var tif = new PngBitmapEncoder();
            tif.Frames.Add(BitmapFrame.Create(image));
            tif.Save(stream);
            stream.Position = 0;
            // The stream is rewound to the start of the PNG data before it is handed to the Bitmap
            // constructor.
            return new System.Drawing.Bitmap(stream);
        }       
        
        /// <summary>
        /// Retrieves an icon embeded in the assembly given its name.
        /// </summary>
        /// <param name="name">Name of the icon. If it contains an extension, then that is returned. 
        /// Otherwise
        /// it's assumed to be a .ico and ".ico" is appended.</param>
        public static BitmapSource GetImage(string name) {
            //Ensure that pack:// types are understood.
            EnsurePackUrisAvailable();
            //Ico files typically have a number of different icons inside them.
            //We just take the easy solution and return the 
            //icon frame with the smallest number of pixels in it.
            var ext = Path.GetExtension(name);
            // The ".ico" test runs on the completed name, so "add" and "add.ico" both go to the
            // icon decoder.
            var fullName = GetFullName(name);
            if (fullName.EndsWith(".ico", StringComparison.CurrentCultureIgnoreCase))
                return GetIconFrame(name);
            else
                return new BitmapImage(GetResourceUri(name));
        }
        /// <summary>
        /// Makes sure the pack: URI scheme is registered by creating a WPF control
        /// if it is not yet known. Must be called before any pack: decoding.
        /// </summary>
        private static void EnsurePackUrisAvailable() {
            if (!UriParser.IsKnownScheme("pack")) {
                // Creating any WPF control causes WPF to register the pack scheme; the instance
                // itself is not kept.
                new Control();
            }
        }
        /// <summary>
        /// Gets the frame of the named icon that has the smallest number of pixels.
        /// </summary>
        private static BitmapFrame GetIconFrame(string name) {
           // The full name is resolved again inside GetResourceUri, so passing the bare name is
           // enough here.
           IconBitmapDecoder iconDecoder = new IconBitmapDecoder(GetResourceUri(name), BitmapCreateOptions.None, BitmapCacheOption.Default);
            // Frames are compared by pixel area, so a 16x16 frame (256) wins over a 32x32 frame
            // (1024).
            var minSize = iconDecoder.Frames.Min((f) => f.Width * f.Height);
            // When several frames share the smallest area, the first one in file order is
            // returned.
            return iconDecoder.Frames.First((f) => f.Width * f.Height == minSize);

        }
        /// <summary>
        /// If the name doesn't have an extension, then appends ".ico" to the name.
        /// </summary>
        private static string GetFullName(string name) {
            // Only a missing extension triggers ".ico"; "logo.png" stays as it is.
            if (String.IsNullOrEmpty(Path.GetExtension(name)))
                name = name + ".ico";
            return name;
        }
        /// <summary>
        /// Retireves the Uri for an icon.
        /// </summary>
        private static Uri GetResourceUri(string name) {
            // The path is fixed to the Icons folder of this assembly, whatever assembly is
            // calling.
            return new Uri("pack://application:,,,/Ixnedex.Resources.Common;component/Icons/" + GetFullName(name), UriKind.RelativeOrAbsolute);
        }


    }
}
