using DevExpress.Utils.Svg;

namespace IxnoNia.Properties
{
    /// <summary>
    /// The images that the designers read. The program's own art is not part of this source, so
    /// each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap View => new Bitmap(16, 16);
        internal static Bitmap Hide => new Bitmap(16, 16);
        internal static SvgImage quanxuan1 => new SvgImage();
        internal static SvgImage fanxuanxuan => new SvgImage();
        internal static SvgImage quantu => new SvgImage();
        internal static SvgImage fangda => new SvgImage();
        internal static SvgImage suoxiao => new SvgImage();
        internal static SvgImage yidong => new SvgImage();
        internal static SvgImage vtkrealview => new SvgImage();
        internal static SvgImage jietu => new SvgImage();
        internal static SvgImage fuzhi => new SvgImage();
        internal static SvgImage zhaitie => new SvgImage();
    }
}
