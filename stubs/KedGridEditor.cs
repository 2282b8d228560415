// Stand-in for the drawing engine's KedGridEditor library (facies grid editor): a plain window titled with its
// ProcessName, whose button raises PushDataClick.
using GeoSigma;
using GeoSigmaDrawLib;

namespace KedGridEditor
{
    public partial class FormMain : Form
    {
        public static string ProcessName { get; } = "沉积相编辑";

        public FormMain(GeoSigmaXY geo, string contourLayer, string faultLayer, string controlPointLayer, string otherLineLayer, Dictionary<string, Color> faciesMap)
        {
            EngineLog.Call("KedGridEditor.FormMain", contourLayer, faultLayer, controlPointLayer, otherLineLayer, faciesMap.Count);
            Text = ProcessName;
            UCDraw.FormParts.AddPushButton(this, () => PushDataClick?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler PushDataClick;
    }
}
