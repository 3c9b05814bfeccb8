/*
 * Loads icons embedded as resources in this assembly and applies them to toolbar tools. A bare
 * image key is turned into a resource file name. A missing icon falls back to a default icon. The
 * sized variants rescale whatever icon was found. The toolbar methods build a 32-pixel image for
 * the large appearance and a 16-pixel image for the small one, and can fill in every tool that has
 * no image yet, using the tool key as the image key.
 */
using System;
using System.Reflection;
using System.IO;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;

namespace ValnoLia.Documents.UI.Core
{
    public sealed class ImageHelper
    {
        /// <summary>
        /// The private constructor means the class is used only through its static members.
        /// </summary>
        private ImageHelper()
        { }

        /// <summary>
        /// GetRawImage
        /// </summary>
        public static Icon GetRawImage(string ResourceName)
        {
            // Any failure to create the icon, such as invalid icon data, is caught and yields
            // null, the same result as a missing resource.
            Icon image = null;
            try
            {
                // A name like "Save.ico" resolves to
                // "ValnoLia.Documents.UI.Base.Core.Images.Save.ico". The file must be embedded in
                // the assembly that holds this class.
                string qualifyingName = string.Format("ValnoLia.Documents.UI.Base.Core.Images.{0}", ResourceName);
                using (Stream SrcStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(qualifyingName))
                {
                    if (SrcStream == null)
                    {
                        return null;
                    }

                    image = new Icon(SrcStream);
                }
            }
            catch
            {
                return null;
            }
            return image;
        }

        /// <summary>
        /// GetImage by Index
        /// </summary>
        public static Icon GetImage(string Index)
        {
            Icon image = GetRawImage(string.Format("{0}.ico", Index));
            if (image == null)
            {
               image = GetRawImage(string.Format("Default.ico", Index));
            }
            return image;
        }

        public static Icon GetImage8(string Index)
        {
            // The looked-up icon is disposed after a resized copy is made, so callers own only the
            // returned icon.
            using (Icon source = GetImage(Index))
            {
                return new Icon(source, 8, 8);
            }
        }

        public static Icon GetImage10(string Index)
        {
            using (Icon source = GetImage(Index))
            {
                return new Icon(source, 10, 10);
            }
        }

        public static Icon GetImage16(string Index)
        {
            using (Icon source = GetImage(Index))
            {
                return new Icon(source, 16, 16);
            }
        }

        public static Icon GetImage32(string Index)
        {
            using (Icon source = GetImage(Index))
            {
                return new Icon(source, 32, 32);
            }
        }

        public static Icon GetImage64(string Index)
        {
            using (Icon source = GetImage(Index))
            {
                return new Icon(source, 64, 64);
            }
        }


        public static Icon GetImageXY(string Index,int Width,int Height)
        {
            using (Icon source = GetImage(Index))
            {
                // The Icon constructor picks the image in the icon file that best fits the
                // requested size.
                return new Icon(source, Width, Height);
            }
        }

        /// <summary>
        /// SetToolbarItemImage
        /// </summary>
        public static void SetToolbarItemImage(UltraToolbarsManager Toolbar, string ToolKey, string ImageKey)
        {
            if (Toolbar == null)
            {
                return;
            }

            if (ToolKey == null || ToolKey.Length == 0)
            {
                return;
            }

            try
            {
                // ToBitmap makes a separate bitmap, so disposing the icon afterwards does not
                // affect the image assigned to the tool.
                using (Icon large = ImageHelper.GetImage32(ImageKey))
                {
                    Toolbar.Tools[ToolKey].SharedProps.AppearancesLarge.Appearance.Image = large.ToBitmap();
                }
                using (Icon small = ImageHelper.GetImage16(ImageKey))
                {
                    Toolbar.Tools[ToolKey].SharedProps.AppearancesSmall.Appearance.Image = small.ToBitmap();
                }
            }
            catch
            {}
        }

        public static void ReconcileToolbarImage(UltraToolbarsManager Toolbar)
        {
            if (Toolbar == null)
            {
                return;
            }

            foreach (ToolBase tool in Toolbar.Tools)
            {
                // Only tools with neither a large nor a small image are filled, so images that
                // were already assigned are kept. A tool keyed "Save" receives "Save.ico", or the
                // default icon.
                if (Toolbar.Tools[tool.Key].SharedProps.AppearancesLarge.Appearance.Image == null
                    && Toolbar.Tools[tool.Key].SharedProps.AppearancesSmall.Appearance.Image == null)
                {
                    SetToolbarItemImage(Toolbar, tool.Key, tool.Key);
                }
            }
        }

    }
}
