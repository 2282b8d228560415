// Stand-in for the drawing engine's 3D (VTK) view library: the scene settings object shown in the 3D property grid
// (VtkScene and its colour lists and enums), the layer-tree records and data-node flags, the surface colour ramp, the
// property grid (CustomPropertyGridControl, PropertyHelp) and the snapshot export dialog. Plain .NET and Windows Forms,
// no rendering.
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GeoSigma;
using Newtonsoft.Json;

namespace GeoSigmaDrawLib
{
    public enum LightModeEnum
    {
        DefaultLight,
        LightKit,
        Fixed
    }

    public enum MeshEdgeModeEnum
    {
        feMeshEdge,
        feIrregularMeshEdge
    }

    public enum WellModeEnum
    {
        feCylinder
    }

    public enum FaultModeEnum
    {
    }

    public class WellTypeColorItem
    {
        public WellTypeColorItem(string type, Color value)
        {
            Type = type;
            Value = value;
        }

        public string Type { get; set; }

        public Color Value { get; set; }
    }

    public class WellTypeColorCollection : BindingList<WellTypeColorItem>
    {
    }

    // The 3D scene settings: shown in the property grid, copied and pasted as JSON, filled from the 2D document.
    public class VtkScene
    {
        public Color BackgroundColor { get; set; } = Color.White;
        public bool ShowCoordinateGrid { get; set; } = true;
        public bool ShowCoordinateGridLine { get; set; }
        public bool ShowScalarBar { get; set; } = true;
        public double ZScale { get; set; } = 1;
        public double ZMaxScale { get; set; } = 10;
        public bool ShowMeshEdge { get; set; }
        public double Thickness { get; set; } = 1;
        public MeshEdgeModeEnum MeshEdgeMode { get; set; }
        public Color MeshEdgeColor { get; set; } = Color.Black;
        public bool ShowMeshEdgeColorGradient { get; set; }
        public List<SigmaDrawerElement.GradientColorItem> GridColorItems { get; set; } = new List<SigmaDrawerElement.GradientColorItem>();
        public double[] RangeZ { get; set; }
        public bool SingularValueFilterFlag { get; set; }
        public int SingularThreshold { get; set; } = 10;
        public double CameraHAngle { get; set; }
        public double CameraVAngle { get; set; }
        public LightModeEnum LightMode { get; set; }
        public int LightIntensity { get; set; } = 100;
        public double LightAzimuth { get; set; }
        public double LightElevation { get; set; } = 45;
        public Color LightColor { get; set; } = Color.White;
        public Color LightAmbientColor { get; set; } = Color.White;
        public Color LightDiffusedCorlor { get; set; } = Color.White;
        public Color LightSpecularColor { get; set; } = Color.White;
        public Color ActorAmbientColor { get; set; } = Color.White;
        public Color ActorDiffusedColor { get; set; } = Color.White;
        public Color ActorSpecularColor { get; set; } = Color.White;
        public int ActorAmbient { get; set; } = 10;
        public int ActorDiffused { get; set; } = 90;
        public int ActorSpecular { get; set; } = 10;
        public int LineWidth { get; set; } = 1;
        public Color LineColor { get; set; } = Color.Black;
        public WellModeEnum WellMode { get; set; }
        public double WellRadius { get; set; } = 5;
        public double WellColumnHeight { get; set; } = 100;
        public bool WellColumnThrough { get; set; }
        public double WellColumnRadius { get; set; } = 5;
        public double WellSymbolRadius { get; set; } = 5;
        public Color WellColumnColor { get; set; } = Color.Gray;
        public Color WellColumnNameColor { get; set; } = Color.Black;
        public int WellColumnNameSize { get; set; } = 12;
        public int WellColumnNameGap { get; set; } = 2;
        public FaultModeEnum FaultMode { get; set; }
        public WellTypeColorCollection WellTypeColorList { get; set; } = new WellTypeColorCollection();

        // The configured well colours (WellTypeColor.config) become the scene's well-colour list.
        public BindingList<WellTypeColorItem> WellTypeColorConfig
        {
            set
            {
                WellTypeColorList.Clear();
                foreach (WellTypeColorItem item in value)
                {
                    WellTypeColorList.Add(item);
                }
                WellTypeColorsIsInitFlag = true;
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public bool WellTypeColorsIsInitFlag { get; private set; }
    }
}

namespace SigmaDrawerElement
{
    public class GradientColorItem
    {
        public enum SmoothMode
        {
            smooth
        }

        public SmoothMode Smooth { get; set; }
        public double Z { get; set; }
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
        public int T { get; set; }
    }

    // A surface (grid) element: its colour ramp and the Z range of its ruler, [min, max].
    public class DrawerSurface : DrawerElement
    {
        public List<GradientColorItem> Items { get; set; } = new List<GradientColorItem>();
        public double[] RulerRangeZ { get; set; }
    }
}

namespace UCDraw
{
    // One node of the 3D layer tree: Data is the engine's data node shown by KVDLN_ShowData/KVDLN_ShowDataNode.
    public class VtkTreeListNodeData
    {
        public string Name { get; set; }
        public IntPtr Data { get; set; }
        public bool IsChecked { get; set; }
        public bool Visibility { get; set; }
        public List<VtkTreeListNodeData> Childs { get; set; } = new List<VtkTreeListNodeData>();
    }

    public class DrawViewer
    {
        // Marks a data node checked or not; KVDLN_ShowDataNode then shows or hides it.
        public static void SetVtkDataNodeChecked(IntPtr data, bool isChecked)
        {
            EngineLog.Call(nameof(SetVtkDataNodeChecked), data, isChecked);
            GeoSigmaDrawLib.GeoSigmaLib.DataNodeChecked[data] = isChecked;
        }
    }

    // Snapshot export settings: file, scale of the view size and format ("png" or "jpeg").
    public class FrmImageExport : Form
    {
        private readonly TextBox txtFile = new TextBox { Left = 70, Top = 12, Width = 230 };
        private readonly NumericUpDown numScale = new NumericUpDown { Left = 70, Top = 44, Width = 80, Minimum = 1, Maximum = 10, Value = 1 };
        private readonly ComboBox cmbFormat = new ComboBox { Left = 70, Top = 76, Width = 80, DropDownStyle = ComboBoxStyle.DropDownList };

        public FrmImageExport()
        {
            Text = "图像导出";
            ClientSize = new Size(350, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            cmbFormat.Items.AddRange(new object[] { "png", "jpeg" });
            cmbFormat.SelectedIndex = 0;
            var btnBrowse = new Button { Text = "...", Left = 305, Top = 11, Width = 32 };
            var btnOK = new Button { Text = "确定", Left = 170, Top = 112, DialogResult = DialogResult.OK, Enabled = false };
            var btnCancel = new Button { Text = "取消", Left = 260, Top = 112, DialogResult = DialogResult.Cancel };
            txtFile.TextChanged += (s, e) => btnOK.Enabled = txtFile.Text.Trim().Length > 0;
            btnBrowse.Click += (s, e) =>
            {
                using (var dlg = new SaveFileDialog { Filter = "PNG|*.png|JPEG|*.jpg;*.jpeg", FilterIndex = cmbFormat.SelectedIndex + 1 })
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        txtFile.Text = dlg.FileName;
                        cmbFormat.SelectedIndex = dlg.FilterIndex - 1;
                    }
                }
            };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "文件", Left = 12, Top = 15, AutoSize = true }, txtFile, btnBrowse,
                new Label { Text = "比例", Left = 12, Top = 47, AutoSize = true }, numScale,
                new Label { Text = "格式", Left = 12, Top = 79, AutoSize = true }, cmbFormat, btnOK, btnCancel
            });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public string ImageFilePath => txtFile.Text.Trim();
        public int ImageScale => (int)numScale.Value;
        public string ImageFormat => (string)cmbFormat.SelectedItem;
    }
}

namespace GeoSigma
{
    public class CustomPropertyGridControl : DevExpress.XtraVerticalGrid.PropertyGridControl
    {
    }
}

namespace GeoSigma.SigmaDrawerStyle
{
    // Makes a property of one object read-only (or writable again) in property grids, through a type description
    // provider added for that object only.
    public static class PropertyHelp
    {
        private static readonly ConditionalWeakTable<object, ReadOnlyProvider> providers = new ConditionalWeakTable<object, ReadOnlyProvider>();

        public static void SetPropertyReadOnly(object obj, string propertyName, bool readOnly)
        {
            EngineLog.Call(nameof(SetPropertyReadOnly), obj, propertyName, readOnly);
            if (!providers.TryGetValue(obj, out ReadOnlyProvider provider))
            {
                provider = new ReadOnlyProvider(TypeDescriptor.GetProvider(obj));
                providers.Add(obj, provider);
                TypeDescriptor.AddProvider(provider, obj);
            }
            if (readOnly)
                provider.Names.Add(propertyName);
            else
                provider.Names.Remove(propertyName);
            TypeDescriptor.Refresh(obj);
        }

        private class ReadOnlyProvider : TypeDescriptionProvider
        {
            public readonly HashSet<string> Names = new HashSet<string>();

            public ReadOnlyProvider(TypeDescriptionProvider parent) : base(parent)
            {
            }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance) =>
                new ReadOnlyDescriptor(base.GetTypeDescriptor(objectType, instance), Names);
        }

        private class ReadOnlyDescriptor : CustomTypeDescriptor
        {
            private readonly HashSet<string> names;

            public ReadOnlyDescriptor(ICustomTypeDescriptor parent, HashSet<string> names) : base(parent)
            {
                this.names = names;
            }

            public override PropertyDescriptorCollection GetProperties() => Mark(base.GetProperties());

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) => Mark(base.GetProperties(attributes));

            private PropertyDescriptorCollection Mark(PropertyDescriptorCollection properties) =>
                new PropertyDescriptorCollection(properties.Cast<PropertyDescriptor>()
                    .Select(p => names.Contains(p.Name) ? TypeDescriptor.CreateProperty(p.ComponentType, p, ReadOnlyAttribute.Yes) : p)
                    .ToArray());
        }
    }
}
