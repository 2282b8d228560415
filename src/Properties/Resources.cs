using DevExpress.Utils.Svg;

namespace IxnoNia.Properties
{
    /// <summary>
    /// The images that the designers read. The program's own art is not part of this source, so
    /// each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        private static SvgImage Blank() => new SvgImage(Stream.Null);

        internal static Bitmap View => new Bitmap(16, 16);
        internal static Bitmap Hide => new Bitmap(16, 16);
        internal static SvgImage quanxuan1 => Blank();
        internal static SvgImage fanxuanxuan => Blank();
        internal static SvgImage quantu => Blank();
        internal static SvgImage fangda => Blank();
        internal static SvgImage suoxiao => Blank();
        internal static SvgImage yidong => Blank();
        internal static SvgImage vtkrealview => Blank();
        internal static SvgImage jietu => Blank();
        internal static SvgImage fuzhi => Blank();
        internal static SvgImage zhaitie => Blank();
    }
}
