// Stand-in for the drawing engine's RiverPortray library (river outline portrayal): a plain window titled with its
// ProcessName, whose button raises PushDataClick.
using GeoSigma;

namespace RiverPortray
{
    public partial class FormMain : Form
    {
        public static string ProcessName { get; } = "轮廓刻画";

        public FormMain(IntPtr drawerXY)
        {
            EngineLog.Call("RiverPortray.FormMain", drawerXY);
            Text = ProcessName;
            UCDraw.FormParts.AddPushButton(this, () => PushDataClick?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler PushDataClick;
    }
}

namespace RiverPortray.RiverUserControlLib.Classes
{
    public static class ClassesNamespaceMarker
    {
    }
}

namespace RiverPortray.RiverUserControlLib.Forms
{
    public static class FormsNamespaceMarker
    {
    }
}
