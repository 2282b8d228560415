// Stand-in for the drawing engine's UCDraw library: the layer tree (a TreeView of the document's layers), the
// property panel, the drawer behind the view and the engine's dialogs, as plain Windows Forms controls. Nothing is
// drawn; calls that reach the engine write a line through GeoSigma.EngineLog.
using System.ComponentModel;
using GeoSigma;
using GeoSigmaDrawLib;
using Newtonsoft.Json;

namespace UCDraw
{
    public enum DrawToolType
    {
        DrawToolType_MakeDefault,
        DrawToolType_Select,
        DrawToolType_VectorCut,
        DrawToolType_Command
    }

    public enum AlgorithmMethod
    {
        IDW
    }

    internal static class FormParts
    {
        internal static void AddOkCancel(Form form)
        {
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
        }

        internal static void AddPushButton(Form form, Action push)
        {
            var button = new Button { Text = "推送数据", Dock = DockStyle.Bottom };
            button.Click += (s, e) => push();
            form.Controls.Add(button);
        }
    }

    public static partial class CrashDumpManager
    {
        public static void Enable(string appName, int level)
        {
            EngineLog.Call(nameof(Enable), appName, level);
        }
    }

    public partial class Drawer
    {
        private readonly GeoSigmaXY geo;

        internal Drawer(GeoSigmaXY geo)
        {
            this.geo = geo;
        }

        public GeoSigmaXY Geo => geo;
        public string DrawFileName => geo.FileName;
        public Action<string, IntPtr> SetVtkMainMeshEvent { get; set; }
        public event PreviewKeyDownEventHandler ViewOnKeyUp;

        internal void RaiseKeyUp(object sender, Keys keyData)
        {
            ViewOnKeyUp?.Invoke(sender, new PreviewKeyDownEventArgs(keyData));
        }

        public void SendDataGIS()
        {
            EngineLog.Call(nameof(SendDataGIS), geo.FileName);
        }
    }

    public partial class ShowVtkEventArgs : EventArgs
    {
        public ShowVtkEventArgs(string message)
        {
        }

        public string FilePath { get; set; }
        public string HoleLayer { get; set; }
        public string BoundaryLayer { get; set; }
        public string WellLayer { get; set; }
        public object TreeDataSource { get; set; }
        public static DrawViewer DrawViewer { get; set; }
    }

    public partial class LayerTree : UserControl
    {
        private readonly GeoSigma.UCDraw.MainView view;

        internal LayerTree(GeoSigma.UCDraw.MainView view)
        {
            this.view = view;
            TreeControl = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            Controls.Add(TreeControl);
            TreeControl.AfterSelect += (s, e) =>
            {
                view.ViewControl.Geo.CurrentLayer = GetLayerName(e.Node);
                view.LayerSelected?.Invoke(view, new PropertyChangedEventArgs(GetLayerName(e.Node)));
            };
            TreeControl.NodeMouseDoubleClick += (s, e) =>
            {
                LayerStatus status = GetNodeStatus(e.Node) == LayerStatus.AllNameAndDraw ? LayerStatus.AllNameAndNotDraw : LayerStatus.AllNameAndDraw;
                SetNodeStatus(new List<string> { GetLayerName(e.Node) }, status);
                NodeViewToggleEvent?.Invoke(string.Empty, status);
            };
        }

        public TreeView TreeControl { get; }
        public IntPtr VtkMainMesh { get; set; }
        public event Action<string, LayerStatus> NodeViewToggleEvent;

        private GeoSigmaXY Geo => view.ViewControl.Geo;

        private TreeNode BuildNodes()
        {
            var root = new TreeNode("图层") { Tag = string.Empty };
            foreach (string layer in Geo.Layers)
            {
                TreeNodeCollection nodes = root.Nodes;
                string path = string.Empty;
                foreach (string part in layer.Split('\\'))
                {
                    path = path.Length == 0 ? part : path + "\\" + part;
                    TreeNode node = nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == part) ?? nodes.Add(part);
                    node.Tag = path;
                    nodes = node.Nodes;
                }
            }
            return root;
        }

        public void LoadLayerTree()
        {
            EngineLog.Call(nameof(LoadLayerTree), Geo.Layers.Count);
            TreeControl.Nodes.Clear();
            TreeControl.Nodes.Add(BuildNodes());
            TreeControl.ExpandAll();
        }

        public TreeNode GetLayerNodes()
        {
            EngineLog.Call(nameof(GetLayerNodes));
            return BuildNodes();
        }

        public string GetLayerName(TreeNode node)
        {
            return node.Tag as string ?? string.Empty;
        }

        public LayerStatus GetNodeStatus(TreeNode node)
        {
            return Geo.LayerStates.TryGetValue(GetLayerName(node), out LayerStatus status) ? status : LayerStatus.AllNameAndDraw;
        }

        public void SetNodeStatus(List<string> layers, LayerStatus status)
        {
            EngineLog.Call(nameof(SetNodeStatus), string.Join(";", layers), status);
            foreach (string layer in layers)
            {
                Geo.LayerStates[layer] = status;
            }
        }

        // The 3D layer tree: the root 二维图层 holds this tree (its root 图层 and the layers under it), shown as the
        // layer states say, so that a 3D node's path is 二维图层\ and the 2D node's path.
        public void GetVtkData(ShowVtkEventArgs arg)
        {
            EngineLog.Call(nameof(GetVtkData), arg.FilePath);
            int data = 0;
            var root = new VtkTreeListNodeData { Name = "二维图层", Data = new IntPtr(++data), IsChecked = true, Visibility = true };
            var top = new VtkTreeListNodeData { Name = "图层", Data = new IntPtr(++data), IsChecked = true, Visibility = true };
            root.Childs.Add(top);
            foreach (string layer in Geo.Layers)
            {
                VtkTreeListNodeData node = top;
                foreach (string part in layer.Split('\\'))
                {
                    VtkTreeListNodeData child = node.Childs.FirstOrDefault(n => n.Name == part);
                    if (child == null)
                    {
                        child = new VtkTreeListNodeData { Name = part, Data = new IntPtr(++data), IsChecked = true, Visibility = true };
                        node.Childs.Add(child);
                    }
                    node = child;
                }
                node.Visibility = !Geo.LayerStates.TryGetValue(layer, out LayerStatus status) || status != LayerStatus.AllNameAndNotDraw;
            }
            arg.TreeDataSource = new List<VtkTreeListNodeData> { root };
        }
    }

    public partial class PanelProperty : UserControl
    {
    }

    public partial class MapProvider
    {
        public string Key { get; set; }
        public string Url { get; set; }
        public string DbFileName { get; set; }
        public string Crs { get; set; }
        public int MaxZoom { get; set; }

        public override string ToString()
        {
            return DbFileName ?? Url;
        }
    }

    public partial class frmMapManager : Form
    {
        private readonly ListBox providers = new ListBox { Dock = DockStyle.Fill };
        private readonly ComboBox borderLayer = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };

        public frmMapManager(string jsonConfigPath)
        {
            EngineLog.Call(nameof(frmMapManager), jsonConfigPath);
            Text = "卫星图片";
            if (File.Exists(jsonConfigPath))
            {
                providers.Items.AddRange(JsonConvert.DeserializeObject<List<MapProvider>>(File.ReadAllText(jsonConfigPath)).ToArray());
            }
            Controls.Add(providers);
            Controls.Add(borderLayer);
            FormParts.AddOkCancel(this);
        }

        public MapProvider SelectedProvider => providers.SelectedItem as MapProvider;
        public string BorderSelectionLayer => borderLayer.SelectedItem as string ?? string.Empty;

        public void SetTreeView(TreeNode root)
        {
            borderLayer.Items.AddRange(GeoSigma.UCDraw.Tool.TreeViewHelper.TraverseTreeNode(root).Select(n => (object)(string)n.Tag).ToArray());
        }
    }

    public partial class FaciesInfoDialog : Form
    {
        public FaciesInfoDialog()
        {
            Text = "沉积相";
            FormParts.AddOkCancel(this);
        }

        public AlgorithmMethod SelectedMethod { get; set; } = AlgorithmMethod.IDW;
        public string CsvPath { get; set; } = string.Empty;
        public string BorderSelectionLayer { get; set; } = string.Empty;
        public double GridInterval { get; set; }
        public int SubBlockCount { get; set; }
        public int IDWNeighbors { get; set; }
        public double IDWPower { get; set; }
        public bool IsGenerateBoundary { get; set; }
        public double NNSigma { get; set; }
        public int NNOpenIter { get; set; }
        public int NNCloseIter { get; set; }
    }

    public partial class TreeViewDialog : Form
    {
        private readonly TreeView layerTree = new TreeView { Dock = DockStyle.Left, CheckBoxes = true, Width = 200 };
        private readonly TreeView rangeTree = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true };
        public string maskLayers = string.Empty;
        public string maskRangeTags = string.Empty;

        public TreeViewDialog()
        {
            Text = "遮罩";
            Controls.Add(rangeTree);
            Controls.Add(layerTree);
            FormParts.AddOkCancel(this);
            FormClosing += (s, e) =>
            {
                maskLayers = Checked(layerTree);
                maskRangeTags = Checked(rangeTree);
            };
        }

        public string ConfigName { get; set; }

        private static string Checked(TreeView tree)
        {
            return string.Join(";", GeoSigma.UCDraw.Tool.TreeViewHelper.TraverseTreeView(tree).Where(n => n.Checked && n.Parent != null).Select(n => (string)n.Tag));
        }

        public void SetDualTreeViews(TreeNode layers, TreeNode ranges)
        {
            layerTree.Nodes.Add((TreeNode)layers.Clone());
            rangeTree.Nodes.Add((TreeNode)ranges.Clone());
            layerTree.ExpandAll();
            rangeTree.ExpandAll();
        }
    }
}

namespace UCDraw.UC
{
    public static class UCNamespaceMarker
    {
    }
}

namespace UCDraw.UC.UControl
{
    public static class UControlNamespaceMarker
    {
    }
}
