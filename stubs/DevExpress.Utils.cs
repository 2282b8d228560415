// Stand-in for DevExpress Utils (with Svg, Extensions, Menu, Layout, PropertyGridTools) and LookAndFeel:
// plain value holders with only the members this program calls. SVG images are held, never drawn.
using System.ComponentModel;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public class ToolTipController : Component
    {
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
    }
}

namespace DevExpress.Utils.Svg
{
    [Serializable]
    public class SvgImage
    {
        public SvgImage(Stream stream)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                Data = copy.ToArray();
            }
        }

        internal byte[] Data { get; }

        public static SvgImage FromFile(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return new SvgImage(stream);
            }
        }
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source) action(item);
        }
    }
}

// Namespaces the program imports without taking a type from them.
namespace DevExpress.Utils.Menu { internal class Marker { } }
namespace DevExpress.Utils.Layout { internal class Marker { } }
namespace DevExpress.Utils.PropertyGridTools { internal class Marker { } }
namespace DevExpress.LookAndFeel { internal class Marker { } }
