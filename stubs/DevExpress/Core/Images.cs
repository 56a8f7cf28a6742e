// Stand-in for DevExpress (Utils, Utils.Svg, Images): image holders; SVG images are kept as their bytes and never drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
        public SvgImage() { }
        public SvgImage(Stream stream) { using (var m = new MemoryStream()) { stream.CopyTo(m); Data = m.ToArray(); } }
        public byte[] Data { get; private set; }
        /// <summary>
        /// Width and Height start at 16 and never come from the SVG data, where DevExpress reads
        /// the image's size from the document.
        /// </summary>
        public double Width { get; set; } = 16;
        public double Height { get; set; } = 16;
        public static SvgImage FromFile(string path) { using (var s = File.OpenRead(path)) return new SvgImage(s); }
        public static SvgImage FromStream(Stream stream) { return new SvgImage(stream); }
        public static SvgImage FromResources(string name, System.Reflection.Assembly asm)
        {
            var s = asm?.GetManifestResourceStream(name);
            return s == null ? new SvgImage() : new SvgImage(s);
        }
    }
}

namespace DevExpress.Utils
{
    /// <summary>A list of images (kept in a Windows Forms ImageList too, for controls that take one).</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        public ImageCollection() { Images = new ImageCollectionImages(list); }
        public ImageCollection(IContainer container) : this() { container?.Add(this); }
        public ImageCollectionImages Images { get; }
        public ImageList ImageList => list;
        public Size ImageSize { get { return list.ImageSize; } set { list.ImageSize = value; } }
        public ImageCollectionStreamer ImageStream { get; set; }
        public Color TransparentColor { get { return list.TransparentColor; } set { list.TransparentColor = value; } }
        public void AddImage(Image image) { list.Images.Add(image); }
        public void AddImage(Image image, string key) { list.Images.Add(key, image); }
        public void InsertGalleryImage(string name, string resource, Image image, int index) { list.Images.Add(name, image ?? new Bitmap(list.ImageSize.Width, list.ImageSize.Height)); }
        public void BeginInit() { }
        public void EndInit() { }
        public static implicit operator ImageList(ImageCollection c) { return c?.list; }
    }
    /// <summary>The images; naming an index that was never loaded (no resource) adds a blank image there.</summary>
    public class ImageCollectionImages : IEnumerable<Image>
    {
        readonly ImageList list;
        internal ImageCollectionImages(ImageList list) { this.list = list; }
        public int Count => list.Images.Count;
        public Image this[int index] => list.Images[index];
        public Image this[string key] => list.Images[key];
        public void Add(Image image) { list.Images.Add(image); }
        public void Add(Image image, string key) { list.Images.Add(key, image); }
        public void SetKeyName(int index, string name)
        {
            while (list.Images.Count <= index) list.Images.Add(new Bitmap(list.ImageSize.Width, list.ImageSize.Height));
            list.Images.SetKeyName(index, name);
        }
        public void Clear() { list.Images.Clear(); }
        public IEnumerator<Image> GetEnumerator() { for (int i = 0; i < list.Images.Count; i++) yield return list.Images[i]; }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
    public class ImageCollectionStreamer { public ImageCollectionStreamer() { } public ImageCollectionStreamer(object owner) { } }

    public class SvgImageCollection : Component, ISupportInitialize
    {
        readonly Dictionary<string, Svg.SvgImage> images = new Dictionary<string, Svg.SvgImage>();
        readonly List<Svg.SvgImage> list = new List<Svg.SvgImage>();
        public SvgImageCollection() { }
        public SvgImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public void Add(Svg.SvgImage image) { list.Add(image); }
        public void Add(string key, Svg.SvgImage image) { images[key] = image; list.Add(image); }
        /// <summary>
        /// The uri is ignored and an empty image is stored under the key, where DevExpress loads
        /// the SVG that the uri names.
        /// </summary>
        public void Add(string key, string uri) { Add(key, new Svg.SvgImage()); }
        public Svg.SvgImage this[string key] => images.TryGetValue(key, out var i) ? i : null;
        public Svg.SvgImage this[int index] => list[index];
        public int Count => list.Count;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ImageOptions
    {
        public Image Image { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Images { get; set; }
        public ImageLocationOptions Location { get; set; }
    }
    public enum ImageLocationOptions { Default }
}

namespace DevExpress.Images
{
    public static class ImageResourceCache
    {
        public static ImageResourceCacheDefault Default { get; } = new ImageResourceCacheDefault();
    }
    public class ImageResourceCacheDefault
    {
        /// <summary>
        /// Every uri gives a new blank 16 by 16 bitmap here, where DevExpress returns the named
        /// image from its image library.
        /// </summary>
        public Image GetImage(string uri) { return new Bitmap(16, 16); }
    }
}
