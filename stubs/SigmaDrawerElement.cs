// Stand-in for the drawing engine's SigmaDrawerElement library: a drawing element is one text line of the document
// ("Point x y z [name]" for a point, any other line is kept as it is), with the layer it belongs to.
using System.Globalization;

namespace SigmaDrawerElement
{
    public enum DrawElementType
    {
        Point,
        Other
    }

    public partial class DrawerElement
    {
        private readonly string data;

        protected DrawerElement()
        {
        }

        public DrawerElement(string data)
        {
            this.data = data;
        }

        public virtual DrawElementType ElementType => DrawElementType.Other;

        public virtual string ToDfdString()
        {
            return data;
        }

        internal static DrawerElement Parse(string line)
        {
            string[] parts = line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length >= 3 && parts[0] == "Point"
                && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double x)
                && double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out double y))
            {
                double z = 0;
                if (parts.Length > 3)
                {
                    double.TryParse(parts[3], NumberStyles.Float, CultureInfo.InvariantCulture, out z);
                }
                return new DrawerPoint(x, y, z, parts.Length > 4 ? string.Join(" ", parts.Skip(4)) : null);
            }
            return new DrawerElement(line);
        }
    }

    public partial class DrawerPoint : DrawerElement
    {
        private readonly string name;

        internal DrawerPoint(double x, double y, double z, string name) : base(null)
        {
            X = x;
            Y = y;
            Z = z;
            this.name = name;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; set; }

        public override DrawElementType ElementType => DrawElementType.Point;

        public override string ToDfdString()
        {
            string text = string.Format(CultureInfo.InvariantCulture, "Point {0} {1} {2}", X, Y, Z);
            return name == null ? text : text + " " + name;
        }
    }

    public partial class DrawerElementProperty
    {
        internal DrawerElementProperty(string layer, DrawerElement element)
        {
            Layer = layer;
            Element = element;
        }

        public string Layer { get; }
        public DrawerElement Element { get; }
    }
}
