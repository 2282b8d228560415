// Stand-in for the drawing engine's GeoSigmaDrawLib library: GeoSigmaXY holds one document in memory (its layers and
// the elements as text lines, see SigmaDrawerElement) and reads and writes it as a plain text .kev file: a line
// "Layer M <name>" starts a layer, every other non-empty line is an element of the current layer. Each change of that
// text is kept for undo and redo. It draws nothing; 3D meshes, images and scene parameters are plain handle values.
// Every call writes a line through EngineLog.
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using GeoSigma;
using SigmaDrawerElement;

namespace GeoSigmaDrawLib
{
    public enum LayerStatus
    {
        AllNameAndDraw,
        AllNameAndNotDraw,
        Undisplay
    }

    public enum ViewOperationKind
    {
        Invalid,
        Select,
        ZoomWindow,
        Pan
    }

    public partial class GeoSigmaXY
    {
        public enum eViewType
        {
            AllView
        }

        private static int lastHandle;
        internal readonly List<string> Layers = new List<string>();
        internal readonly List<DrawerElementProperty> Elements = new List<DrawerElementProperty>();
        internal readonly List<DrawerElementProperty> Selected = new List<DrawerElementProperty>();
        internal readonly Dictionary<string, LayerStatus> LayerStates = new Dictionary<string, LayerStatus>();
        private readonly Dictionary<DrawerElementProperty, IntPtr> meshHandles = new Dictionary<DrawerElementProperty, IntPtr>();
        private IntPtr sceneParameter = IntPtr.Zero;
        internal string FileName;
        internal string CurrentLayer;
        internal string MainMeshLayer3D;
        internal string FaultLayer3D;
        internal string BorderLayer3D;
        internal string WellLayer3D;
        internal bool Modified;
        internal event Action<bool> ModifiedChanged;
        // The document's text as of its last change, and the texts to go back and forth to.
        private string text = string.Empty;
        internal readonly Stack<string> UndoTexts = new Stack<string>();
        internal readonly Stack<string> RedoTexts = new Stack<string>();
        internal event Action UndoChanged;

        internal GeoSigmaXY(eViewType viewType)
        {
        }

        internal static IntPtr NewHandle()
        {
            return new IntPtr(Interlocked.Increment(ref lastHandle));
        }

        internal void SetModified(bool modified)
        {
            bool changed = Modified != modified;
            Modified = modified;
            // A change of content keeps the text before it for undo.
            string now = ToText(e => true);
            if (modified && now != text)
            {
                UndoTexts.Push(text);
                RedoTexts.Clear();
                UndoChanged?.Invoke();
            }
            text = now;
            if (changed)
            {
                ModifiedChanged?.Invoke(modified);
            }
        }

        // Brings back the text before the last change (undo) or after the last undo (redo).
        internal void Undo(Stack<string> from, Stack<string> to)
        {
            if (from.Count == 0)
            {
                return;
            }
            to.Push(text);
            text = from.Pop();
            Layers.Clear();
            Elements.Clear();
            Selected.Clear();
            AddText(text);
            SetModified(true);
            UndoChanged?.Invoke();
        }

        internal void AddLayer(string layer)
        {
            if (!Layers.Contains(layer))
            {
                Layers.Add(layer);
            }
        }

        internal void AddElement(string layer, string line)
        {
            AddLayer(layer);
            Elements.Add(new DrawerElementProperty(layer, DrawerElement.Parse(line)));
        }

        internal void AddText(string text)
        {
            string layer = CurrentLayer ?? "0";
            foreach (string raw in text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string line = raw.Trim();
                if (line.StartsWith("Layer M "))
                {
                    layer = line.Substring(8).Trim();
                    AddLayer(layer);
                }
                else if (line.Length > 0)
                {
                    AddElement(layer, line);
                }
            }
        }

        internal string ToText(Func<DrawerElementProperty, bool> filter)
        {
            var sb = new StringBuilder();
            foreach (string layer in Layers)
            {
                sb.AppendLine("Layer M " + layer);
                foreach (DrawerElementProperty e in Elements.Where(e => e.Layer == layer && filter(e)))
                {
                    sb.AppendLine(e.Element.ToDfdString());
                }
            }
            return sb.ToString();
        }

        internal void Clear()
        {
            Layers.Clear();
            Elements.Clear();
            Selected.Clear();
            LayerStates.Clear();
            meshHandles.Clear();
            CurrentLayer = null;
        }

        internal bool Merge(string path)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            AddText(File.ReadAllText(path));
            SetModified(true);
            return true;
        }

        private bool AddRows(string path, string layer)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            foreach (string line in File.ReadAllLines(path).Select(l => l.Trim()))
            {
                bool isData = line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Any(t => double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out _));
                if (isData)
                {
                    AddElement(layer, line);
                }
            }
            SetModified(true);
            return true;
        }

        private IEnumerable<DrawerElementProperty> Meshes()
        {
            return Elements.Where(e => e.Element.ToDfdString().StartsWith("Mesh"));
        }

        private IntPtr MeshHandle(DrawerElementProperty mesh)
        {
            if (mesh == null)
            {
                return IntPtr.Zero;
            }
            if (!meshHandles.TryGetValue(mesh, out IntPtr handle))
            {
                handle = NewHandle();
                meshHandles[mesh] = handle;
            }
            return handle;
        }

        public string MapUrlString { get; set; }
        public string MapDBName { get; set; }
        public string MapBorderLayer { get; set; }
        public int MapTransformType { get; set; }
        public Dictionary<string, Color> FaciesMap { get; private set; } = new Dictionary<string, Color>();

        public int GetElementCount()
        {
            EngineLog.Call(nameof(GetElementCount));
            return Elements.Count;
        }

        public void FileMerge(string fileName, bool flag)
        {
            EngineLog.Call(nameof(FileMerge), fileName, flag);
            Merge(fileName);
        }

        public void DeleteLayer(string[] layers, bool flag)
        {
            EngineLog.Call(nameof(DeleteLayer), string.Join(";", layers), flag);
            Func<string, bool> hit = name => layers.Any(l => name == l || name.StartsWith(l + "\\"));
            Layers.RemoveAll(l => hit(l));
            Elements.RemoveAll(e => hit(e.Layer));
            Selected.RemoveAll(e => hit(e.Layer));
            SetModified(true);
        }

        public void EnableSnape(bool enable)
        {
            EngineLog.Call(nameof(EnableSnape), enable);
        }

        public Dictionary<string, Color> GetFaciesLegendMap()
        {
            EngineLog.Call(nameof(GetFaciesLegendMap));
            return FaciesMap;
        }

        public bool AddScaleBar()
        {
            EngineLog.Call(nameof(AddScaleBar));
            AddElement("比例尺", "ScaleBar");
            SetModified(true);
            return true;
        }

        public bool AddLegend()
        {
            EngineLog.Call(nameof(AddLegend));
            AddElement("图例", "Legend");
            SetModified(true);
            return true;
        }

        public bool AddBorder()
        {
            EngineLog.Call(nameof(AddBorder));
            AddElement("图框", "Border");
            SetModified(true);
            return true;
        }

        public bool ImportWellPoints(string path)
        {
            EngineLog.Call(nameof(ImportWellPoints), path);
            return AddRows(path, "井位");
        }

        public bool ImportWellCurves(string path)
        {
            EngineLog.Call(nameof(ImportWellCurves), path);
            return AddRows(path, "井曲线");
        }

        public IntPtr GetKevMeshImage(IntPtr heightField)
        {
            EngineLog.Call(nameof(GetKevMeshImage), heightField);
            return NewHandle();
        }

        public void DeleteImage(IntPtr image)
        {
            EngineLog.Call(nameof(DeleteImage), image);
        }

        public IntPtr GetKevFirstMesh()
        {
            EngineLog.Call(nameof(GetKevFirstMesh));
            return MeshHandle(Meshes().FirstOrDefault());
        }

        public IntPtr GetMainMeshByLayer3D(string layer)
        {
            EngineLog.Call(nameof(GetMainMeshByLayer3D), layer);
            return MeshHandle(Meshes().FirstOrDefault(e => e.Layer == layer));
        }

        public string GetLayerByMainMesh3D(IntPtr mesh)
        {
            EngineLog.Call(nameof(GetLayerByMainMesh3D), mesh);
            return meshHandles.FirstOrDefault(p => p.Value == mesh).Key?.Layer ?? string.Empty;
        }

        public string GetMainMeshLayer3D()
        {
            EngineLog.Call(nameof(GetMainMeshLayer3D));
            return MainMeshLayer3D;
        }

        public string GetFaultLayer3D()
        {
            EngineLog.Call(nameof(GetFaultLayer3D));
            return FaultLayer3D;
        }

        public string GetBorderLayer3D()
        {
            EngineLog.Call(nameof(GetBorderLayer3D));
            return BorderLayer3D;
        }

        public string GetWellLayer3D()
        {
            EngineLog.Call(nameof(GetWellLayer3D));
            return WellLayer3D;
        }

        public void VtkSetSceneParameter(IntPtr parameter)
        {
            EngineLog.Call(nameof(VtkSetSceneParameter), parameter);
            sceneParameter = parameter;
        }

        public IntPtr VtkGetSceneParameter()
        {
            EngineLog.Call(nameof(VtkGetSceneParameter));
            return sceneParameter;
        }

        // The parameter block is the 3D scene's KevVtkSceneParameter (see the 3D part); it is read back by its own type.
        public bool VtkGetSceneParameterDetails<T>(ref T parameter) where T : struct
        {
            EngineLog.Call(nameof(VtkGetSceneParameterDetails), sceneParameter);
            if (sceneParameter == IntPtr.Zero)
            {
                return false;
            }
            parameter = Marshal.PtrToStructure<T>(sceneParameter);
            return true;
        }

        public void Sigma_SetDocumentModified(bool modified)
        {
            EngineLog.Call(nameof(Sigma_SetDocumentModified), modified);
            SetModified(modified);
        }
    }
}
