using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;

namespace MelvinixDataLib.Mail
{
    /// <summary>
    /// Icons of the mail screens, by their image-gallery name ("outlook%20inspired/glyph_mail"), loaded once.
    /// </summary>
    public static class MailIcons
    {
        private static readonly Dictionary<string, SvgImage> svgs = new Dictionary<string, SvgImage>();
        private static readonly Dictionary<string, Image> bitmaps = new Dictionary<string, Image>();

        /// <summary>The vector icon; null when the gallery has none of that name.</summary>
        public static SvgImage Svg(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            lock (svgs)
            {
                SvgImage img;
                if (!svgs.TryGetValue(name, out img))
                {
                    string resource = "DevExpress.Images.svgimages." + name.Replace("%20", " ").Replace('/', '.') + ".svg";
                    img = SvgImage.FromResources(resource, typeof(DevExpress.Images.ImageResourceCache).Assembly);
                    if (img != null && img.Data == null) img = null;
                    svgs[name] = img;
                }
                return img;
            }
        }

        /// <summary>The 16x16 picture of an icon, for grid cells.</summary>
        public static Image Bitmap(string name)
        {
            lock (bitmaps)
            {
                Image img;
                if (!bitmaps.TryGetValue(name ?? "", out img))
                {
                    img = DevExpress.Images.ImageResourceCache.Default.GetImage("images/" + (name ?? "").Replace("%20", " ") + "_16x16.png");
                    bitmaps[name ?? ""] = img;
                }
                return img;
            }
        }

        /// <summary>Puts the icon on a button; the button keeps its image when there is none.</summary>
        public static void Set(SimpleButton button, string name)
        {
            if (button == null) return;
            SvgImage img = Svg(name);
            if (img != null)
            {
                button.ImageOptions.SvgImage = img;
                button.ImageOptions.SvgImageSize = new Size(16, 16);
            }
        }
    }
}
