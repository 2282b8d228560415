// Stand-in for the drawing engine's KepGridEditor library (contour grid editor): a plain window titled with its
// ProcessName, whose button raises PushDataClick.
using GeoSigma;
using GeoSigmaDrawLib;

namespace KepGridEditor
{
    public partial class FormMain : Form
    {
        public static string ProcessName { get; } = "等网编辑";

        public FormMain(GeoSigmaXY geo, string contourLayer, string faultLayer, string controlPointLayer, string otherLineLayer)
        {
            EngineLog.Call("KepGridEditor.FormMain", contourLayer, faultLayer, controlPointLayer, otherLineLayer);
            Text = ProcessName;
            UCDraw.FormParts.AddPushButton(this, () => PushDataClick?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler PushDataClick;
    }
}
