/*
 * A DevExpress user control that hosts a native 3D scene inside vtkPanelControl through
 * GeoSigmaLib, with a layer tree, a property grid, a statistics grid and a ribbon around it. A
 * host normally calls InitTreeList, then SetMainMesh and SetMainMeshProperty, then ShowDrawData,
 * which creates VtkVDLNHandle and draws the root node's data. After that, ribbon buttons,
 * property-grid edits and layer-tree actions become native calls on that handle. Layer visibility
 * moves both ways with the 2D editor in DrawEdit: the layer toolbar sends ';'-joined layer paths
 * out, and LayerSelectedStatusNotify3d takes them in. MergePanels moves the tree, grids and status
 * bar into panels the host supplies. Scene settings are copied and pasted as JSON under a private
 * clipboard format, which a timer polls.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using GeoSigma;
using GeoSigma.SigmaDrawerStyle;
using GeoSigma.SigmaDrawerUtil;
using GeoSigmaDrawLib;
using Newtonsoft.Json;
using SigmaDrawerElement;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using UCDraw;

namespace IxnoNia
{
    /// <summary>
    /// VtkEdit窗体
    /// </summary>
    public partial class UCVtkEdit : XtraUserControl
    {
        public NewFileSavedHandler NewFileSavedEvent { get; set; }

        /// <summary>
        /// The constructor attaches the handler. Callers pass a ';'-separated string of layer paths
        /// and a LayerStatus, and the matching tree nodes get their view or hide icon before the
        /// scene is redrawn.
        /// </summary>
        public LayerSelectedNotifyWithStatusHandler LayerSelectedStatusNotify3d { get; set; }

        /// <summary>
        /// Scene settings object. Property-grid edits are pushed from it to the native scene, copy
        /// serialises it and paste replaces it. It starts as a fresh VtkScene, so the constructor
        /// can fill WellTypeColorConfig right away.
        /// </summary>
        private VtkScene vtkProerty = new VtkScene();
        public VtkScene VtkProerty
        {
            get => vtkProerty;
            set => vtkProerty = value;
        }

        /// <summary>
        /// The paired 2D editor. Layer toolbar actions notify it through
        /// LayerSelectedNotify2dWithStatus, and some property edits ask it to refresh its image.
        /// Every use goes through '?.', so a null editor just skips those steps.
        /// </summary>
        public UCDrawEdit DrawEdit { get; set; }

        /// <summary>
        /// Set only at the end of ShowDrawData. Until then RefreshLayerPanel does nothing.
        /// </summary>
        private bool bShownVtkForm = false;
        /// <summary>
        /// Set by the two layer toolbar buttons and cleared in the LayerSelectedStatusNotify3d
        /// handler. Nothing else here reads it.
        /// </summary>
        private bool update3d = false;
        /// <summary>
        /// Display text of the tree's root node. Several loops compare against it to skip the root
        /// when setting icons or building layer paths.
        /// </summary>
        private string treeRootLayerText = "二维图层";

        /// <summary>
        /// Builds the designer layout and fixes the starting interaction mode. It wires the mode
        /// buttons and the incoming layer-status handler, and loads the well-type colours. Loading
        /// throws if WellTypeColor.config is missing, so construction fails without that file.
        /// </summary>
        public UCVtkEdit()
        {
            InitializeComponent();
            // Move starts released and Real starts pressed, so exactly one of the two mode buttons
            // is down from the start.
            barButtonViewMove.Down = false;
            barButtonViewReal.Down = true;
            // These two DownChanged handlers keep the buttons opposite. Trace for a click on Move:
            // Move goes down, this handler releases Real and starts panning, and Real's handler
            // then sees Real up and sets Move down, which it already is, so nothing changes
            // further.
            barButtonViewMove.DownChanged += (sender, e) =>
            {
                if (barButtonViewMove.Down)
                {
                    barButtonViewReal.Down = false;
                    GeoSigmaLib.KVDLN_ViewPan(this.VtkVDLNHandle);
                }
                else
                {
                    barButtonViewReal.Down = true;
                }
            };

            barButtonViewReal.DownChanged += (sender, e) =>
            {
                if (barButtonViewReal.Down)
                {
                    barButtonViewMove.Down = false;
                    GeoSigmaLib.KVDLN_ViewReal(this.VtkVDLNHandle);
                }
                else
                    barButtonViewMove.Down = true;
            };

            // These aliases are what MergePanels moves into the host's panels. They can be
            // replaced from outside, because they are public settable properties.
            this.LayerControl = this.treeListLayer;
            this.PropertyControl = this.propertyGridControl;
            this.StatisticControl = this.staticsGridControl;

            // Nodes[0] below throws if the tree has no nodes, so this handler expects InitTreeList
            // to have run.
            LayerSelectedStatusNotify3d += (layers, status) =>
            {
                // 暂时操作数据组件的事件
                treeListLayer.AfterCheckNode -= treeListLayer_AfterCheckNode;
                treeListLayer.SuspendLayout();


                // 从图层字符串中分解出组合的名称条件
                var layerList = layers.Split(';').ToList();

                // 组合树图层逐个包含判断并绑定数据，这里得到一级和二级包含的全部条件列，
                // 不只包含第一级别
                var nodeList = TraverseTreeNode(treeListLayer.Nodes[0]);
                // Every status except AllNameAndNotDraw counts as shown. Image index 1 is the
                // "View.png" icon and 0 is "Hide.png", as keyed in layerImg.
                bool Checked = !(status == LayerStatus.AllNameAndNotDraw);
                foreach (var layerNode in nodeList)
                {
                    // Matching is an exact string compare against GetNodeFullPath, which includes
                    // the root text. For example, a node under root 'R' named 'A' matches only the
                    // entry 'R\A'.
                    if (layerList.Contains(GetNodeFullPath(layerNode)))
                    {
                        layerNode.StateImageIndex = Checked ? 1 : 0;
                    }
                }

                treeListLayer.ResumeLayout();
                // 回归响应
                treeListLayer.AfterCheckNode += treeListLayer_AfterCheckNode;

                if (update3d)
                {
                    update3d = false;
                }
                // Applies the same status to every checked node in the 3D scene after the icons
                // have been updated.
                LayerSelectedDrawNotify(status);
            };

            // Reads the JSON list next to the executable. The ListChanged subscription below
            // attaches to VtkProerty.WellTypeColorList.
            VtkProerty.WellTypeColorConfig = LoadWellTypeColors("WellTypeColor.config");

            // 颜色值更改时，自动更新颜色
            VtkProerty.WellTypeColorList.ListChanged += WellTypeColors_ListChanged;

            // 自动调整名称列宽度
            this.PropertyControl.BestFit();
        }

        /// <summary>
        /// List edits reach the native scene only once WellTypeColorsIsInitFlag is true. Changes
        /// made before that point are ignored here.
        /// </summary>
        private void WellTypeColors_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (VtkProerty.WellTypeColorsIsInitFlag)
            {
                UpdateWellTypeColor();
            }
        }

        /// <summary>
        /// 从指定的JSON文件中加载井颜色配置数据
        /// </summary>
        /// <param name="filePath">JSON文件的路径</param>
        public BindingList<WellTypeColorItem> LoadWellTypeColors(string filePath)
        {
            // 获取当前程序配置的位置
            string applicationStartupPath = Application.StartupPath;
            // The given name is resolved against Application.StartupPath, not against the current
            // working directory.
            string fullPath = Path.Combine(applicationStartupPath, filePath);

            // A missing file is reported as FileNotFoundException rather than as an empty list.
            if (!File.Exists(fullPath))
            {
                throw new FileNotFoundException("WellTypeColor.config不存在。");
            }

            // A file whose JSON is the literal null deserialises to null, so callers get null and
            // not an empty list.
            string json = File.ReadAllText(fullPath, Encoding.UTF8); // 读取整个文件
            // JsonConvert可以将JSON字符串反序列化为指定的类型
            return JsonConvert.DeserializeObject<BindingList<WellTypeColorItem>>(json);
        }

        /// <summary>
        /// 数据树
        /// </summary>
        public TreeList LayerControl { get; set; }

        /// <summary>
        /// 属性表格
        /// </summary>
        public PropertyGridControl PropertyControl { get; set; }

        /// <summary>
        /// 统计表格
        /// </summary>
        public GridControl StatisticControl { get; set; }

        /// <summary>
        /// Host-supplied dock panel that receives the layer tree in MergePanels. It stays null
        /// until the host sets it, and the visibility properties dereference it without checks.
        /// </summary>
        private DockPanel layerPanel;
        /// <summary>
        /// 数据父面板
        /// </summary>
        public DockPanel LayerPanel
        {
            get { return layerPanel; }
            set { layerPanel = value; }
        }

        private DockPanel propertyPanel;
        /// <summary>
        /// 属性父面板
        /// </summary>
        public DockPanel PropertyPanel
        {
            get { return propertyPanel; }
            set { propertyPanel = value; }
        }

        /// <summary>
        /// 获取RibbonControl
        /// </summary>
        public RibbonControl RibbonControlMain
        {
            get { return vtkRibbonControl; }
        }

        private RibbonStatusBar drawerStatusBar;
        /// <summary>
        /// 状态栏
        /// </summary>
        public RibbonStatusBar DrawerStatusBar
        {
            get { return drawerStatusBar; }
            set { drawerStatusBar = value; }
        }

        private DockPanel statisticPanel;
        /// <summary>
        /// 统计分析面板
        /// </summary>
        public DockPanel StatisticPanel
        {
            get { return statisticPanel; }
            set { statisticPanel = value; }
        }

        /// <summary>
        /// 合并数据栏
        /// </summary>
        public void MergePanels()
        {
            // Moves this control's pieces into the host's panels and drops the matching designer
            // panels. Each part runs only when both the control and its target panel are set, so a
            // host may merge just some of them.
            if (DrawerStatusBar != null)
            {
                DrawerStatusBar.UnMergeStatusBar();
                drawerStatusBar.MergeStatusBar(this.vtkRibbonControl.StatusBar);
            }

            // Clearing the container first means the host panel holds only the layer tree
            // afterwards. The panel is renamed to "数据".
            if (LayerControl != null && LayerPanel != null)
            {
                LayerPanel.ControlContainer.Controls.Clear();
                LayerPanel.ControlContainer.Controls.Add(LayerControl);
                LayerPanel.Text = "数据";
                LayerControl.Dock = DockStyle.Fill;

                // The designer's own layer panel is removed from dockManager1 so it no longer
                // shows beside the host's panel.
                dockManager1.RemovePanel(dcpLayer);
                // Hidden and AutoHide both count as unchecked here. Any other visibility counts as
                // checked.
                bckiPanelLayer.Checked = !(LayerPanel.Visibility == DockVisibility.Hidden || LayerPanel.Visibility == DockVisibility.AutoHide) ? true : false;
                // Removing before adding keeps a single subscription when MergePanels is called
                // more than once.
                LayerPanel.VisibilityChanged -= new VisibilityChangedEventHandler(LayerPanel_VisibilityChanged);
                LayerPanel.VisibilityChanged += new VisibilityChangedEventHandler(LayerPanel_VisibilityChanged);
                // Moves the layer toolbar's bar manager onto the host's layer panel so the toolbar
                // docks there. The check avoids reassigning when it is already there.
                if (bmLayer.Form != LayerPanel)
                    bmLayer.Form = LayerPanel;
            }

            // Unlike the layer and statistics branches, this one does not sync bckiPanelProperty
            // or hook VisibilityChanged.
            if (PropertyPanel != null && PropertyControl != null)
            {
                PropertyPanel.ControlContainer.Controls.Clear();
                PropertyPanel.ControlContainer.Controls.Add(PropertyControl);
                PropertyControl.Dock = DockStyle.Fill;
                dockManager1.RemovePanel(dcpProperty);
            }
            // Same pattern as the layer branch: refill, dock, drop the designer's statistics
            // panel, sync its check item and hook visibility once.
            if (StatisticControl != null && StatisticPanel != null)
            {
                StatisticPanel.ControlContainer.Controls.Clear();
                StatisticPanel.ControlContainer.Controls.Add(StatisticControl);
                StatisticControl.Dock = DockStyle.Fill;
                dockManager1.RemovePanel(dcpStatistic);
                bckiPanelStatistic.Checked = !(StatisticPanel.Visibility == DockVisibility.Hidden || StatisticPanel.Visibility == DockVisibility.AutoHide) ? true : false;
                StatisticPanel.VisibilityChanged -= new VisibilityChangedEventHandler(StatisticPanel_VisibilityChanged);
                StatisticPanel.VisibilityChanged += new VisibilityChangedEventHandler(StatisticPanel_VisibilityChanged);
            }

        }

        /// <summary>
        /// 撤销合并数据栏
        /// </summary>
        public void UnMergePanels()
        {
            // Empties the host panels and restores the layer panel title. The designer panels that
            // MergePanels removed are not added back.
            if (DrawerStatusBar != null)
                DrawerStatusBar.UnMergeStatusBar();
            if (LayerPanel != null)
            {
                LayerPanel.ControlContainer.Controls.Clear();
                LayerPanel.Text = "图层";
            }
            if (PropertyPanel != null)
                PropertyPanel.ControlContainer.Controls.Clear();
            if (statisticPanel != null)
                statisticPanel.ControlContainer.Controls.Clear();
        }

        /// <summary>
        /// Keeps bckiPanelLayer in step with the host panel. Each assignment is guarded, so setting
        /// Checked, whose handler sets LayerPanelVisible, does not bounce back and forth.
        /// </summary>
        private void LayerPanel_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            // 同步关闭
            this.SuspendLayout();
            // Only Hidden clears the check. AutoHide sets it below, even though LayerPanelVisible
            // reports false for AutoHide.
            if (LayerPanel.Visibility == DockVisibility.Hidden)
            {
                if (bckiPanelLayer.Checked)
                    bckiPanelLayer.Checked = false;
            }

            // Visible and AutoHide both count as shown for the check item.
            if (LayerPanel.Visibility == DockVisibility.Visible || LayerPanel.Visibility == DockVisibility.AutoHide)
            {
                if (!bckiPanelLayer.Checked)
                    bckiPanelLayer.Checked = true;
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Mirrors LayerPanel_VisibilityChanged for the statistics panel and its check item, with
        /// the same guarded assignments.
        /// </summary>
        private void StatisticPanel_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            if (StatisticPanel.Visibility == DockVisibility.Hidden)
            {
                if (bckiPanelStatistic.Checked)
                    bckiPanelStatistic.Checked = false;
            }

            if (StatisticPanel.Visibility == DockVisibility.Visible || StatisticPanel.Visibility == DockVisibility.AutoHide)
            {
                if (!bckiPanelStatistic.Checked)
                    bckiPanelStatistic.Checked = true;
            }
        }

        /// <summary>
        /// 控制统计分析面板的可见性
        /// </summary>
        public bool StatisticPanelVisible
        {
            // Only Visible returns true, so an auto-hidden panel reads as false. A null
            // StatisticPanel throws NullReferenceException here.
            get
            {
                return this.StatisticPanel.Visibility == DockVisibility.Visible;
            }
            set
            {
                // Any exception, including a null panel before MergePanels, is swallowed, and the
                // visibility stays as it was.
                try
                {
                    this.StatisticPanel.Visibility = (value) ? DockVisibility.Visible : DockVisibility.Hidden;
                }
                catch { }
            }
        }

        /// <summary>
        /// 控制数据面板的可见性
        /// </summary>
        public bool LayerPanelVisible
        {
            // Same rules as StatisticPanelVisible: true only for Visible, and it throws if
            // LayerPanel is null.
            get
            {
                return this.LayerPanel.Visibility == DockVisibility.Visible;
            }
            set
            {
                try
                {
                    this.LayerPanel.Visibility = (value) ? DockVisibility.Visible : DockVisibility.Hidden;
                }
                catch { }
            }
        }

        /// <summary>
        /// 控制属性面板的可见性
        /// </summary>
        public bool PropertyPanelVisible
        {
            get
            {
                return this.PropertyPanel.Visibility == DockVisibility.Visible;
            }
            set
            {
                // Unlike the other visibility setters, this one also syncs bckiPanelProperty,
                // because no VisibilityChanged handler does so for the property panel.
                try
                {
                    if (value)
                    {
                        PropertyPanel.Visibility = DockVisibility.Visible;
                        if (!bckiPanelProperty.Checked)
                            bckiPanelProperty.Checked = true;
                    }
                    else
                    {
                        PropertyPanel.Visibility = DockVisibility.Hidden;
                        if (bckiPanelProperty.Checked)
                            bckiPanelProperty.Checked = false;
                    }
                }
                catch { }
            }
        }


        /// <summary>
        /// 控制状态栏的可见性
        /// </summary>
        public bool StatusBarVisible
        {
            get
            {
                return this.ribbonStatusBar.Visible;
            }
            set
            {
                this.ribbonStatusBar.Visible = value;
            }
        }

        /// <summary>
        /// 控制RibbonGroup的可见性
        /// </summary>
        public bool ViewGroupVisible
        {
            get
            {
                return this.vtkRgpViews.Visible;
            }
            set
            {
                this.vtkRgpViews.Visible = value;
            }
        }

        /// <summary>
        /// The check item drives the panel. The panel's VisibilityChanged handler drives the check
        /// item back, but only when they differ.
        /// </summary>
        private void bckiPanelLayer_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            LayerPanelVisible = this.bckiPanelLayer.Checked;
        }

        private void bckiPanelStatistic_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            StatisticPanelVisible = this.bckiPanelStatistic.Checked;
        }

        /// <summary>
        /// Reading Control.Handle forces the panel's window handle to be created if it does not
        /// exist yet.
        /// </summary>
        public nint GetVtkPanelHandle()
        {
            var xx = this.vtkPanelControl.Handle;
            return xx;
        }

        public int VtkVDLNHandle { get; set; }  // 用于维度构建2d图
        public int VtkVMSHandle { get; set; }   // 用于AT等值线构建2d图
        public string FilePath { get; set; }    // 用于保存xyz文件或者msh文件，根据MSHSettings操作
        /// <summary>
        /// Builds and shows a scene from an xyz file on its own VtkVMSHandle, separate from the
        /// VtkVDLNHandle that the other view commands use.
        /// </summary>
        public void ShowXyzData(string filePath)
        {
            FilePath = filePath;

            // Each call creates a new handle and overwrites VtkVMSHandle with it.
            VtkVMSHandle = GeoSigmaLib.KVMS_Init();

            GeoSigmaLib.KVMS_ParseXyzFile(VtkVMSHandle, FilePath);
            GeoSigmaLib.KVMS_CreateVtkImageData(VtkVMSHandle, 13, 13);//gridsize + repeat = 12 + 1  注意：保证是单数
            GeoSigmaLib.KVMS_CreateVtkLookupTable(VtkVMSHandle);
            GeoSigmaLib.KVMS_MarchingSquares(VtkVMSHandle);
            GeoSigmaLib.KVMS_SetParentWndId(VtkVMSHandle, this.vtkPanelControl.Handle);
            GeoSigmaLib.KVMS_SetWndSize(VtkVMSHandle, vtkPanelControl.Width, vtkPanelControl.Height);
            GeoSigmaLib.KVMS_RenderVtkIamgeData(VtkVMSHandle);
            GeoSigmaLib.KVMS_RenderRegionalBoundaryLine(VtkVMSHandle);
            // The show event fires before the interactor is started, and its subscribers run on
            // thread-pool tasks.
            OnVtkShowEvent(EventArgs.Empty);
            GeoSigmaLib.KVMS_StartInteractor(VtkVMSHandle);
        }

        /// <summary>
        /// Mesh-info pointer passed to the native mesh calls. ShowMesh sets it, and ShowMeshThread
        /// reads it.
        /// </summary>
        public nint pMeshInfo { get; set; }
        /// <summary>
        /// Creates a new VtkVDLNHandle, builds the triangle scene from the file and mesh info, and
        /// attaches it to the panel at its current size. It then starts interaction and prints the
        /// elapsed milliseconds to the console.
        /// </summary>
        public void ShowMesh(string filePath, nint pMeshInfo)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            FilePath = filePath;
            this.pMeshInfo = pMeshInfo;

            VtkVDLNHandle = GeoSigmaLib.KVDLN_Init();

            GeoSigmaLib.KVDLN_SimpleTriangles(VtkVDLNHandle, FilePath, this.pMeshInfo);
            GeoSigmaLib.KVDLN_SimpleTrianglesRender(VtkVDLNHandle);
            GeoSigmaLib.KVDLN_SetParentWndId(VtkVDLNHandle, this.vtkPanelControl.Handle);
            GeoSigmaLib.KVDLN_SetWndSize(VtkVDLNHandle, vtkPanelControl.Width, vtkPanelControl.Height);
            GeoSigmaLib.KVDLN_StartInteractor(VtkVDLNHandle);


            stopwatch.Stop();
            Console.WriteLine("代码运行时间：" + stopwatch.ElapsedMilliseconds.ToString() + " 毫秒");
        }

        /// <summary>
        /// Does anything only when called from a thread other than the panel's. The work is then
        /// marshalled onto the UI thread with Invoke, which blocks the caller until it finishes. It
        /// uses the FilePath and pMeshInfo set earlier.
        /// </summary>
        private void ShowMeshThread()
        {
            if (this.vtkPanelControl.InvokeRequired)
            {
                this.vtkPanelControl.Invoke(new MethodInvoker(() =>
                {
                    VtkVDLNHandle = GeoSigmaLib.KVDLN_Init();
                    GeoSigmaLib.KVDLN_ParseMesh(VtkVDLNHandle, FilePath, this.pMeshInfo);
                    GeoSigmaLib.KVDLN_Delaunay2D(VtkVDLNHandle);
                    GeoSigmaLib.KVDLN_Render(VtkVDLNHandle);
                    GeoSigmaLib.KVDLN_SetParentWndId(VtkVDLNHandle, this.vtkPanelControl.Handle);
                    GeoSigmaLib.KVDLN_SetWndSize(VtkVDLNHandle, vtkPanelControl.Width, vtkPanelControl.Height);
                    OnVtkShowEvent(EventArgs.Empty);
                    GeoSigmaLib.KVDLN_StartInteractor(VtkVDLNHandle);
                }));
            }
        }

        /// <summary>
        /// xyz counterpart of ShowMeshThread. It runs only off the UI thread, marshals through
        /// Invoke, and repeats the ShowXyzData sequence on a new VtkVMSHandle.
        /// </summary>
        private void ShowXyz()
        {
            if (this.vtkPanelControl.InvokeRequired)
            {
                this.vtkPanelControl.Invoke(new MethodInvoker(() =>
                {
                    VtkVMSHandle = GeoSigmaLib.KVMS_Init();
                    GeoSigmaLib.KVMS_ParseXyzFile(VtkVMSHandle, FilePath);
                    GeoSigmaLib.KVMS_CreateVtkImageData(VtkVMSHandle, 13, 13);//gridsize + repeat = 12 + 1  注意：保证是单数
                    GeoSigmaLib.KVMS_CreateVtkLookupTable(VtkVMSHandle);
                    GeoSigmaLib.KVMS_MarchingSquares(VtkVMSHandle);
                    GeoSigmaLib.KVMS_SetParentWndId(VtkVMSHandle, this.vtkPanelControl.Handle);
                    GeoSigmaLib.KVMS_SetWndSize(VtkVMSHandle, vtkPanelControl.Width, vtkPanelControl.Height);
                    GeoSigmaLib.KVMS_RenderVtkIamgeData(VtkVMSHandle);
                    GeoSigmaLib.KVMS_RenderRegionalBoundaryLine(VtkVMSHandle);
                    OnVtkShowEvent(EventArgs.Empty);
                    GeoSigmaLib.KVMS_StartInteractor(VtkVMSHandle);
                }));
            }
        }

        public FileClosedEventHandler FileClosedEvent { get; set; }
        /// <summary>
        /// Raised once a scene is set up in the xyz and threaded mesh paths. ShowDrawData does not
        /// raise it.
        /// </summary>
        public event EventHandler VtkShowEventHandler;
        /// <summary>
        /// Each subscriber runs on its own Task.Run task and is not awaited. Handlers therefore run
        /// off the UI thread, and their exceptions do not reach this caller.
        /// </summary>
        protected virtual void OnVtkShowEvent(EventArgs e)
        {
            if (VtkShowEventHandler != null)
            {
                var list = VtkShowEventHandler.GetInvocationList();
                foreach (var item in list)
                {
                    Task.Run(() => ((EventHandler)item).Invoke(this, e));
                }
            }
        }

        /// <summary>
        /// Drops every subscriber at once by nulling the backing delegate.
        /// </summary>
        public void ClearVtkShowEventHandler()
        {
            VtkShowEventHandler = null;
        }

        /// <summary>
        /// vtk显示控件的大小变化
        /// </summary>
        private void vtkPanelControl_Resize(object sender, EventArgs e)
        {
            // Only VtkVDLNHandle is resized, never VtkVMSHandle. The handle is 0 until a scene has
            // been created, and this still forwards the size then.
            if (this.vtkPanelControl.InvokeRequired)
            {
                this.vtkPanelControl.Invoke(new MethodInvoker(() =>
                {
                    GeoSigmaLib.KVDLN_SetWndSize(VtkVDLNHandle, vtkPanelControl.Width, vtkPanelControl.Height);
                }));
            }
            else
            {
                GeoSigmaLib.KVDLN_SetWndSize(VtkVDLNHandle, vtkPanelControl.Width, vtkPanelControl.Height);
            }
        }

        // 放大
        private void barButtonViewZoomin_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Zoom in, zoom out and reset each forward straight to the scene on VtkVDLNHandle, so
            // they act on whichever scene was created last.
            GeoSigmaLib.KVDLN_ViewZoomin(VtkVDLNHandle);
        }

        // 缩小
        private void barButtonViewZoomout_ItemClick(object sender, ItemClickEventArgs e)
        {
            GeoSigmaLib.KVDLN_ViewZoomout(VtkVDLNHandle);
        }

        // 复位
        private void barButtonResetView_ItemClick(object sender, ItemClickEventArgs e)
        {
            GeoSigmaLib.KVDLN_ViewReset(VtkVDLNHandle);
        }

        /// <summary>
        /// The hand cursor is set on every click, even when the click releases Move. Pan starts
        /// only when the button ends up down.
        /// </summary>
        private void barButtonViewMove_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Cursor = Cursors.Hand;
            if (barButtonViewMove.Down)
            {
                GeoSigmaLib.KVDLN_ViewPan(VtkVDLNHandle);
                barButtonViewReal.Down = false;
            }
            else
            {
                barButtonViewReal.Down = true;
            }
        }

        /// <summary>
        /// Always restores the default cursor and switches to the Real mode, whatever Down state
        /// the click leaves.
        /// </summary>
        private void barButtonViewReal_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Cursor = Cursors.Default;
            GeoSigmaLib.KVDLN_ViewReal(VtkVDLNHandle);
        }

        private void OnPropertyValueChanged(object sender, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            string propertyName = e.ChangedItem.PropertyDescriptor.Name;
            object newValue = e.ChangedItem.Value;

            if (propertyName == "Color")
            {
            }
            else if (propertyName == "Opacity")
            {
            }
        }

        /// <summary>
        /// Copies the clicked node's check state to its whole subtree. For a leaf the list holds
        /// just the node itself, so the loop sets it to its own value.
        /// </summary>
        private void treeListLayer_AfterCheckNode(object sender, NodeEventArgs e)
        {
            var nodeList = TraverseTreeNode(e.Node).ToList();
            // TraverseTreeNode yields only descendants, so a leaf would give an empty list without
            // this line.
            if (nodeList.Count == 0)
                nodeList.Add(e.Node);

            // Programmatic callers pass this control as sender. That skips the loop, because they
            // have already set every node themselves.
            if (sender is TreeList)
            {
                foreach (var node in nodeList)
                {
                    node.Checked = e.Node.Checked;
                }
            }
        }

        /// <summary>
        /// 图层选中事件通知子绘图区域状态
        /// </summary>
        /// <param name="status"></param>
        public void LayerSelectedDrawNotify(LayerStatus status)
        {
            // Pushes the given status to the scene for every checked node. The query is deferred,
            // so Count() and the foreach each walk the tree again.
            var nodes = from n in TraverseTreeView(treeListLayer)
                        where n.Checked
                        select n;
            // With no checked node there is nothing to show or hide, and the method returns before
            // touching the scene.
            if (nodes.Count() == 0)
            {
                return;
            }

            // The same flag applies to every checked node: anything but AllNameAndNotDraw shows
            // it.
            bool Checked = !(status == LayerStatus.AllNameAndNotDraw);
            foreach (var n in nodes)
            {
                string nodeName = n.GetValue("Name").ToString();
                // The root matches on the bound "Name" value here, while the toolbar handlers
                // compare display text.
                if (nodeName == treeRootLayerText)    // Root子Form结点名不设置
                {
                    continue;
                }

                // The record bound to each node must be a VtkTreeListNodeData. Its Data pointer is
                // what the viewer and native calls work on.
                VtkTreeListNodeData nodeData = (VtkTreeListNodeData)treeListLayer.GetDataRecordByNode(n);
                DrawViewer.SetVtkDataNodeChecked(nodeData.Data, Checked);
                GeoSigmaLib.KVDLN_ShowDataNode(VtkVDLNHandle, nodeData.Data);
                // Nodes named "网格" and "等值线" also toggle the whole mesh or contour display, on top
                // of the per-node call above.
                if (nodeName == "网格")
                {
                    GeoSigmaLib.KVDLN_ShowMesh(VtkVDLNHandle, Checked);
                }

                if (nodeName == "等值线")
                {
                    GeoSigmaLib.KVDLN_ShowContour(VtkVDLNHandle, Checked);
                }

                if (nodeName == "网格")
                {
                    GeoSigmaLib.KVDLN_ShowMesh(VtkVDLNHandle, Checked);
                }
                if (nodeName == "等值线")
                {
                    GeoSigmaLib.KVDLN_ShowContour(VtkVDLNHandle, Checked);
                }
            }
        }

        /// <summary>
        /// Marks every checked layer as shown, both in the tree icons and in the 2D editor.
        /// </summary>
        private void tsbViewEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Cleared again when the LayerSelectedStatusNotify3d handler runs.
            update3d = true;

            var nodes = from n in TraverseTreeView(treeListLayer)
                        where n.Checked
                        select n;

            foreach (var n in nodes)
            {
                if (n.GetDisplayText(0) == treeRootLayerText)    // Root子Form结点名不设置
                {
                    continue;
                }
                // Index 1 is the "View.png" icon in layerImg.
                n.StateImageIndex = 1;
            }

            // The root is excluded by display text, so only real layers go into the list sent out.
            var nodelist = from n in TraverseTreeView(treeListLayer)
                           where n.Checked && n.GetDisplayText(0) != treeRootLayerText
                           select n;

            // The root prefix is stripped from each path. For example, checked nodes "二维图层\A" and
            // "二维图层\B\C" become "A" and "B\C".
            var nodelist2 = (from n1 in nodelist
                             select GetNodeFullPath(n1).Replace("二维图层\\", string.Empty)).ToList();

            // Joined with ';', giving "A;B\C" for the example above. No checked layer gives an
            // empty string.
            string layers = string.Join(";", nodelist2);

            // The 2D editor gets the joined paths with AllNameAndDraw. This sends nothing when
            // DrawEdit or its handler is null.
            DrawEdit?.LayerSelectedNotify2dWithStatus?.Invoke(layers, LayerStatus.AllNameAndDraw);
        }

        /// <summary>
        /// Mirror of tsbViewEdit_ItemClick. It sets index 0, the "Hide.png" icon, and sends the
        /// paths with AllNameAndNotDraw.
        /// </summary>
        private void tsbNotViewNotEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            update3d = true;

            var nodes = from n in TraverseTreeView(treeListLayer)
                        where n.Checked
                        select n;

            foreach (var n in nodes)
            {
                if (n.GetDisplayText(0) == treeRootLayerText)    // Root子Form结点名不设置
                {
                    continue;
                }
                n.StateImageIndex = 0;
            }

            var nodelist = from n in TraverseTreeView(treeListLayer)
                           where n.Checked && n.GetDisplayText(0) != treeRootLayerText
                           select n;

            var nodelist2 = (from n1 in nodelist
                             select GetNodeFullPath(n1).Replace("二维图层\\", string.Empty)).ToList();

            string layers = string.Join(";", nodelist2);
            DrawEdit?.LayerSelectedNotify2dWithStatus?.Invoke(layers, LayerStatus.AllNameAndNotDraw);
        }

        /// <summary>
        /// Routes one property-grid edit to the native scene by the row's field name. Colour rows
        /// also tint the active editor, so the cell shows the new colour. The grid is refreshed at
        /// the end.
        /// </summary>
        private void propertyGridControl_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            var rowName = e.Row.Properties.FieldName;

            if (rowName == "BackgroundColor")
            {
                Color color32 = (Color)e.Value;
                // The colour goes out as separate R, G, B and A bytes. Some calls further down
                // drop alpha and send R, G, B only.
                this.propertyGridControl.ActiveEditor.BackColor = color32;
                GeoSigmaLib.KVDLN_SetBackgroundColor(VtkVDLNHandle, color32.R, color32.G, color32.B, color32.A);
            }
            else if (rowName == "MeshEdgeColor")
            {
                Color color33 = (Color)e.Value;
                this.propertyGridControl.ActiveEditor.BackColor = color33;
                GeoSigmaLib.KVDLN_SetMeshEdgeColor(VtkVDLNHandle, color33.R, color33.G, color33.B, color33.A);

            }
            else if (rowName == "ShowCoordinateGrid")
            {
                GeoSigmaLib.KVDLN_ShowAxes(VtkVDLNHandle, (bool)e.Value);
            }
            else if (rowName == "ShowMeshEdgeColorGradient")
            {
                GeoSigmaLib.KVDLN_ShowMeshEdgeColorGradient(VtkVDLNHandle, (bool)e.Value);
            }
            else if (rowName == "ShowCoordinateGridLine")
            {
                GeoSigmaLib.KVDLN_ShowCoordinateGridLine(VtkVDLNHandle, (bool)e.Value);
            }
            else if (rowName == "ShowScalarBar")
            {
                GeoSigmaLib.KVDLN_ShowScalarBar(VtkVDLNHandle, (bool)e.Value);
            }
            else if (rowName == "SingularValueFilterFlag")
            {
                // The 2D editor image is refreshed after these two singular-value changes, because
                // they affect it as well as the 3D scene.
                GeoSigmaLib.KVDLN_SetSingularValueFilterFlag(VtkVDLNHandle, (bool)e.Value);
                this.DrawEdit?.RefreshVtkImage();
            }
            else if (rowName == "SingularThreshold")
            {
                int val = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetSingularThreshold(VtkVDLNHandle, val);
                this.DrawEdit?.RefreshVtkImage();
            }
            else if (rowName == "WellMode")
            {
                int mode = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetWellMode(VtkVDLNHandle, mode);
            }
            else if (rowName == "FaultMode")
            {
                int mode = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetFaultMode(VtkVDLNHandle, mode);
            }
            else if (rowName == "WellColumnHeight")
            {
                double value = Convert.ToDouble(e.Value);
                GeoSigmaLib.KVDLN_SetWellColumnHeight(VtkVDLNHandle, value);
            }
            else if (rowName == "WellColumnThrough")
            {
                var value = Convert.ToBoolean(e.Value);
                GeoSigmaLib.KVDLN_SetWellColumnThrough(VtkVDLNHandle, value);
            }
            else if (rowName == "WellColumnRadius")
            {
                var value = Convert.ToDouble(e.Value);
                GeoSigmaLib.KVDLN_SetWellColumnRadius(VtkVDLNHandle, value);
            }
            else if (rowName == "WellSymbolRadius")
            {
                var value = Convert.ToDouble(e.Value);
                GeoSigmaLib.KVDLN_SetWellSymbolRadius(VtkVDLNHandle, value);
            }
            else if (rowName == "WellColumnNameSize")
            {
                var value = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetWellColumnNameSize(VtkVDLNHandle, value);
            }
            else if (rowName == "WellColumnNameGap")
            {
                var value = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetWellColumnNameGap(VtkVDLNHandle, value);
            }
            else if (rowName.Contains("WellTypeColorList"))
            {
                // Contains catches edits to the list itself and to rows nested under it. The whole
                // list is pushed again each time.
                UpdateWellTypeColor();
            }
            if (rowName == "WellColumnColor")
            {
                Color color34 = (Color)e.Value;
                this.propertyGridControl.ActiveEditor.BackColor = color34;
                GeoSigmaLib.KVDLN_SetWellColumnColor(VtkVDLNHandle,
                    color34.R, color34.G, color34.B, color34.A);

            }
            if (rowName == "WellColumnNameColor")
            {
                Color color34 = (Color)e.Value;
                this.propertyGridControl.ActiveEditor.BackColor = color34;
                GeoSigmaLib.KVDLN_SetWellColumnNameColor(VtkVDLNHandle,
                    color34.R, color34.G, color34.B, color34.A);
            }
            else if (rowName == "Thickness")
            {
                double value = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetLinearExtrusionValue(VtkVDLNHandle, value);
            }
            else if (rowName == "CameraHAngle")
            {
                var aa = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetCAzimuth(VtkVDLNHandle, aa);
            }
            else if (rowName == "CameraVAngle")
            {
                var a = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetCElevation(VtkVDLNHandle, a);
            }
            else if (rowName == "LightAzimuth")
            {
                var a = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetLAzimuth(VtkVDLNHandle, a);
            }
            else if (rowName == "LightElevation")
            {
                var a = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetLElevation(VtkVDLNHandle, a);
            }
            else if (rowName == "LightAmbientColor")
            {
                Color color34 = (Color)e.Value;
                this.propertyGridControl.ActiveEditor.BackColor = color34;
                GeoSigmaLib.KVDLN_SetLightAmbientColor(VtkVDLNHandle, color34.R, color34.G, color34.B);
            }
            else if (rowName == "LightDiffusedCorlor")
            {
                Color color34 = (Color)e.Value;
                this.propertyGridControl.ActiveEditor.BackColor = color34;
                GeoSigmaLib.KVDLN_SetLightDiffusedCorlor(VtkVDLNHandle, color34.R, color34.G, color34.B);
            }
            else if (rowName == "LightSpecularColor")
            {
                Color color34 = (Color)e.Value;
                this.propertyGridControl.ActiveEditor.BackColor = color34;
                GeoSigmaLib.KVDLN_SetLightSpecularColor(VtkVDLNHandle, color34.R, color34.G, color34.B);
            }
            else if (rowName == "ActorAmbientColor")
            {
                Color color34 = (Color)e.Value;
                this.propertyGridControl.ActiveEditor.BackColor = color34;
                // The integer selects which actor property is set. The code pairs 1 to 3 with
                // colours sent at factor 1, and 4 to 6 with scalar factors sent with white.
                GeoSigmaLib.KVDLN_SetActorProperty(VtkVDLNHandle, 1, color34.R, color34.G, color34.B, 1);
            }
            else if (rowName == "ActorDiffusedColor")
            {
                Color color34 = (Color)e.Value;
                this.propertyGridControl.ActiveEditor.BackColor = color34;
                GeoSigmaLib.KVDLN_SetActorProperty(VtkVDLNHandle, 2, color34.R, color34.G, color34.B, 1);
            }
            else if (rowName == "ActorSpecularColor")
            {
                Color color34 = (Color)e.Value;
                this.propertyGridControl.ActiveEditor.BackColor = color34;
                GeoSigmaLib.KVDLN_SetActorProperty(VtkVDLNHandle, 3, color34.R, color34.G, color34.B, 1);
            }
            else if (rowName == "ActorAmbient")
            {
                // Grid values are percentages scaled to 0..1. For example, ActorAmbient 35 becomes
                // 0.35. SetupRowValueRange limits these rows to 0..100.
                double aa = Convert.ToInt32(e.Value);
                aa /= 100.0;
                GeoSigmaLib.KVDLN_SetActorProperty(VtkVDLNHandle, 4, 255, 255, 255, aa);
            }
            else if (rowName == "ActorDiffused")
            {
                double a = Convert.ToInt32(e.Value);
                a /= 100.0;
                GeoSigmaLib.KVDLN_SetActorProperty(VtkVDLNHandle, 5, 255, 255, 255, a);
            }
            else if (rowName == "ActorSpecular")
            {
                double a = Convert.ToInt32(e.Value);
                a /= 100.0;
                GeoSigmaLib.KVDLN_SetActorProperty(VtkVDLNHandle, 6, 255, 255, 255, a);
            }
            else if (rowName == "ZScale")
            {
                // Convert.ToInt32 rounds a fractional value to the nearest integer, with halves
                // going to even. So 2.5 is sent as 2.0 and 3.5 as 4.0.
                double a = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetZScale(VtkVDLNHandle, a);
            }
            else if (rowName == "ZMaxScale")
            {
                double a = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetZMaxScale(VtkVDLNHandle, a);
            }
            else if (rowName == "LightMode")
            {
                // In Fixed light mode the azimuth and elevation rows become read-only. The closing
                // Refresh redraws the grid so that shows at once.
                bool isFixedAngle = (LightModeEnum)e.Value == LightModeEnum.Fixed;
                PropertyHelp.SetPropertyReadOnly(this.propertyGridControl.SelectedObject, "LightAzimuth", isFixedAngle);
                PropertyHelp.SetPropertyReadOnly(this.propertyGridControl.SelectedObject, "LightElevation", isFixedAngle);
                GeoSigmaLib.KVDLN_SetLightMode(VtkVDLNHandle, e.Value.GetHashCode());
            }
            else if (rowName == "MeshEdgeMode")
            {
                GeoSigmaLib.KVDLN_SetMeshEdgeMode(VtkVDLNHandle, (int)e.Value);
            }
            else if (rowName == "LightIntensity")
            {
                double aa = Convert.ToDouble(e.Value);
                aa /= 100.0;
                GeoSigmaLib.KVDLN_SetLightIntensity(VtkVDLNHandle, aa);
            }
            else if (rowName == "LightColor")
            {
                Color color34 = (Color)e.Value;
                this.propertyGridControl.ActiveEditor.BackColor = color34;
                GeoSigmaLib.KVDLN_SetLightColor(VtkVDLNHandle, color34.R, color34.G, color34.B);
            }
            else if (rowName == "ShowMeshEdge")
            {
                GeoSigmaLib.KVDLN_ShowLinearExtrusion(VtkVDLNHandle, (bool)e.Value);
            }
            else if (rowName == "LineWidth")
            {
                int value = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetLineWidth(VtkVDLNHandle, value);
            }
            else if (rowName == "LineColor")
            {
                Color color34 = (Color)e.Value;
                this.propertyGridControl.ActiveEditor.BackColor = color34;
                GeoSigmaLib.KVDLN_SetLineColor(VtkVDLNHandle, color34.R, color34.G, color34.B, color34.A);
            }
            else if (rowName == "WellRadius")
            {
                double a = Convert.ToInt32(e.Value);
                GeoSigmaLib.KVDLN_SetWellRadius(VtkVDLNHandle, a);
            }
            else if (rowName == "GridColorItems")
            {
                // Sends the whole gradient to the scene. It allocates a native colour array of the
                // list's size, fills each slot with smooth flag, Z, RGB and T, then applies it. An
                // empty list sends nothing, so the previous mesh colours stay.
                int size = VtkProerty.GridColorItems.Count;
                if (size > 0)
                {
                    IntPtr p = GeoSigmaLib.KVDLN_CreatMeshColorArray(VtkVDLNHandle, size);
                    for (int i = 0; i < size; i++)
                    {
                        GradientColorItem item = VtkProerty.GridColorItems[i];
                        bool smmoth = (item.Smooth == GradientColorItem.SmoothMode.smooth);
                        GeoSigmaLib.KVDLN_SetMeshColorItem(VtkVDLNHandle, p, i, smmoth, item.Z, item.R, item.G, item.B, item.T);
                    }

                    GeoSigmaLib.KVDLN_SetMeshColor(VtkVDLNHandle, p, size);
                }
            }
            // 刷新属性网格
            this.propertyGridControl.Refresh();
        }

        /// <summary>
        /// Set from ShowVtkEventArgs.DrawViewer in InitTreeList. LayerSelectedDrawNotify uses it to
        /// mark data nodes checked.
        /// </summary>
        public DrawViewer DrawViewer { get; set; }
        /// <summary>
        /// 将业务数据Form树结构转换到树控件
        /// </summary>
        public void InitTreeList(ShowVtkEventArgs vea)
        {
            // The viewer comes from the static ShowVtkEventArgs.DrawViewer, not from the vea
            // instance that supplies the tree data.
            DrawViewer = ShowVtkEventArgs.DrawViewer;
            // The tree binds the business data: child lists come from "Childs" and check boxes
            // from "IsChecked", and every node is expanded.
            treeListLayer.DataSource = vea.TreeDataSource;
            treeListLayer.StateImageList = layerImg;
            treeListLayer.ChildListFieldName = "Childs";
            treeListLayer.CheckBoxFieldName = "IsChecked";
            treeListLayer.ExpandAll();

            // 同步所有结点状态，根据绘图区域要求赋值
            var nodes = TraverseTreeView(LayerControl);
            foreach (var n in nodes)
            {
                // The root always gets the "View.png" icon, whatever its record says.
                if (n.GetDisplayText(0) == treeRootLayerText)    // Root子Form结点名不设置
                {
                    n.StateImageIndex = 1;
                    continue;
                }

                VtkTreeListNodeData vnd = (VtkTreeListNodeData)treeListLayer.GetDataRecordByNode(n);
                // Other nodes take their icon from the bound record's Visibility: true gives 1,
                // "View.png", and false gives 0, "Hide.png".
                n.StateImageIndex = vnd.Visibility == true ? 1 : 0;
            }
        }
        /// <summary>
        /// Native mesh pointer handed to the scene by ShowDrawData. It stays IntPtr.Zero until
        /// SetMainMesh is called, so SetMainMesh must come first.
        /// </summary>
        public nint VtkMainMesh { get; set; } = IntPtr.Zero;
        public void SetMainMesh(nint pMeshData)
        {
            VtkMainMesh = pMeshData;
        }
        public DrawerElementProperty MainMeshProperty { get; set; }

        /// <summary>
        /// 设置绘图模型属性
        /// </summary>
        /// <param name="meshProperty">主绘图模型属性</param>
        public void SetMainMeshProperty(DrawerElementProperty meshProperty)
        {
            // Only a DrawerSurface element is taken. It supplies the grid colour items and Z range
            // for VtkProerty, and anything else leaves the previous state untouched.
            if (meshProperty != null && meshProperty.Element is DrawerSurface surf)
            {
                MainMeshProperty = meshProperty;
                VtkProerty.GridColorItems = surf?.Items;
                VtkProerty.RangeZ = surf?.RulerRangeZ;
            }
        }

        /// <summary>
        /// 绘制区域VTK显示
        /// </summary>
        public void ShowDrawData(string filePath)
        {
            // Creates the main scene: a new VtkVDLNHandle bound to the panel, given the main mesh
            // and the well-type colours, then fed the root node's data. InitTreeList must run
            // first, because Nodes[0] must exist.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            FilePath = filePath;
            pMeshInfo = pMeshInfo;

            // Each call creates a new handle and overwrites VtkVDLNHandle, which every later view
            // and property command uses.
            VtkVDLNHandle = GeoSigmaLib.KVDLN_Init();
            // The mesh is set before InitScence, so it must already have been given through
            // SetMainMesh.
            GeoSigmaLib.KVDLN_SetMainMesh(VtkVDLNHandle, VtkMainMesh);
            GeoSigmaLib.KVDLN_InitScence(VtkVDLNHandle, vtkPanelControl.Handle, vtkPanelControl.Width, vtkPanelControl.Height);

            // 设置井颜色
            foreach (var item in VtkProerty.WellTypeColorList)
            {
                // Only R, G and B of each well-type colour are sent.
                GeoSigmaLib.KVDLN_SetWellTypeColor(VtkVDLNHandle, item.Type, item.Value.R, item.Value.G, item.Value.B);
            }

            // Only the first top-level node's data is passed to ShowData.
            VtkTreeListNodeData vnd = (VtkTreeListNodeData)treeListLayer.GetDataRecordByNode(treeListLayer.Nodes[0]);
            GeoSigmaLib.KVDLN_ShowData(VtkVDLNHandle, vnd.Data);

            // From here on, RefreshLayerPanel is allowed to act.
            bShownVtkForm = true;

            stopwatch.Stop();
            Console.WriteLine("ShowDrawData 代码运行时间：" + stopwatch.ElapsedMilliseconds.ToString() + " 毫秒");
        }

        /// <summary>
        /// Pushes every well-type colour, then asks the scene once to apply them all. It is called
        /// on list changes, on list-row edits and after paste.
        /// </summary>
        public void UpdateWellTypeColor()
        {
            foreach (var item in VtkProerty.WellTypeColorList)
            {
                GeoSigmaLib.KVDLN_SetWellTypeColor(VtkVDLNHandle, item.Type, item.Value.R, item.Value.G, item.Value.B);
            }

            GeoSigmaLib.KVDLN_UpdateWellTypeColor(VtkVDLNHandle);
        }

        /// <summary>
        /// Returns the native mesh pointer held by the current VtkVDLNHandle scene.
        /// </summary>
        public nint GetMainMeshData()
        {
            var xxx = GeoSigmaLib.KVDLN_GetMainMesh(VtkVDLNHandle);
            return xxx;
        }
        /// <summary>
        /// 获取具体的网格信息
        /// </summary>
        /// <param name="pMesh">对应的网格指针</param>
        /// <param name="mask">和C++里MeshInfoKindEnum对应的整数值</param>
        /// <returns></returns>
        public double GetMainMeshInfo(nint pMesh, int mask)
        {
            return GeoSigmaLib.KVDLN_GetMainMeshInfo(VtkVDLNHandle, pMesh, mask);
        }
        public void SetMainImage(string filePath, double x0, double y0, double w, double h)
        {
            GeoSigmaLib.KVDLN_SetMainIamge(VtkVDLNHandle, filePath, x0, y0, w, h);
        }
        public void UpdateMeshBitmap(nint hBitmap, double x0, double y0, double w, double h)
        {
            GeoSigmaLib.KVDLN_UpdateMeshBitmap(VtkVDLNHandle, hBitmap, x0, y0, w, h);
        }
        /// <summary>
        /// Native pointer to the current scene settings. The designer's Dispose reads it and hands
        /// it to DrawEdit before the handles are destroyed.
        /// </summary>
        public nint GetSceneParameter()
        {
            return GeoSigmaLib.KVDLN_GetSceneParameter(VtkVDLNHandle);
        }

        public void SetSceneParameter(nint pSceneParameter)
        {
            GeoSigmaLib.KVDLN_SetSceneParameter(VtkVDLNHandle, pSceneParameter);
        }

        private void RefreshLayerPanel()
        {
            // Hiding and showing again makes the layer panel lay out anew. Before a scene has been
            // shown, or while the host has given no layer panel, nothing happens.
            if (bShownVtkForm && LayerPanel != null)
            {
                this.LayerPanel?.SuspendLayout();
                LayerPanel.Visibility = DockVisibility.Hidden;
                LayerPanel.Visibility = DockVisibility.Visible;
                this.LayerPanel?.ResumeLayout();
            }
        }

        /// <summary>
        /// In a DrawerTabbedView, hides the layer toolbar of every UCVtkEdit document and then
        /// shows it only on the newly active one. At most one such toolbar stays visible in that
        /// view.
        /// </summary>
        public void AfterDocumentActived(object sender, DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs docArgs)
        {
            if (sender is DrawerTabbedView dtv)
            {
                foreach (var doc in dtv.Documents)
                {
                    if (doc.Control is UCVtkEdit ucVtkEdit)
                    {
                        ucVtkEdit.barLayerOp.Visible = false;
                    }
                }
                // The activated document also gets its layer panel laid out again, if it has shown
                // a scene.
                if (docArgs.Document.Control is UCVtkEdit ucVtkEditNow)
                {
                    ucVtkEditNow.barLayerOp.Visible = true;
                    ucVtkEditNow.RefreshLayerPanel();
                }
            }
        }

        public bool TraversalNode(TreeListNode node)
        {
            // Shows the first data found: the node's own Data, otherwise the first child subtree
            // that holds data, in order. A node with no data in its whole subtree gives false.
            VtkTreeListNodeData vnd = (VtkTreeListNodeData)treeListLayer.GetDataRecordByNode(node);
            if (vnd.Data != IntPtr.Zero)
            {
                GeoSigmaLib.KVDLN_ShowData(VtkVDLNHandle, vnd.Data);
                return true;
            }
            else
            {
                // Children are tried in order. A child with data is shown directly, and only
                // children without data are searched deeper.
                foreach (TreeListNode nd in node.Nodes)
                {
                    VtkTreeListNodeData nvnd = (VtkTreeListNodeData)treeListLayer.GetDataRecordByNode(nd);
                    if (nvnd.Data != IntPtr.Zero)
                    {
                        GeoSigmaLib.KVDLN_ShowData(VtkVDLNHandle, nvnd.Data);
                        return true;
                    }
                    else if (TraversalNode(nd))
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Sets the numeric editor limits for known property rows. Every numeric row first gets a
        /// track bar with min and max enforced in the spin edit. Fields not listed keep that track
        /// bar and their existing limits.
        /// </summary>
        protected void SetupRowValueRange(PGridNumericEditorRow row)
        {
            row.ShowTrackBar = true;
            row.IgnoreMinMaxForSpinEdit = false;
            switch (row.Properties.FieldName)
            {
                // ZScale uses 1..1000 with a track bar.
                case "ZScale":
                    row.MinValue = 1;
                    row.MaxValue = 1000;
                    break;
                // These rows switch the track bar off but keep their existing min and max.
                case "WellColumnHeight":
                case "WellColumnRadius":
                case "WellSymbolRadius":
                case "WellColumnNameSize":
                case "WellColumnNameGap":
                case "ZMaxScale":
                    row.ShowTrackBar = false;
                    break;
                // SingularThreshold is held to 0..90 with no track bar.
                case "SingularThreshold":
                    row.MinValue = 0;
                    row.MaxValue = 90;
                    row.ShowTrackBar = false;
                    break;
                // Angle rows use -360..360 with a track bar.
                case "CameraHAngle":
                case "CameraVAngle":
                case "LightElevation":
                    row.MinValue = -360;
                    row.MaxValue = 360;
                    break;
                case "LightAzimuth":
                    row.MinValue = -360;
                    row.MaxValue = 360;
                    break;
                case "Thickness":
                    row.ShowTrackBar = false;
                    row.MinValue = 1;
                    row.MaxValue = 1000;
                    break;
                case "LineWidth":
                case "WellRadius":
                    row.ShowTrackBar = false;
                    break;
                // The 0..100 range matches the division by 100.0 that CellValueChanged and paste
                // apply to these rows.
                case "LightIntensity":
                case "ActorAmbient":
                case "ActorDiffused":
                case "ActorSpecular":
                    row.MaxValue = 100;
                    row.MinValue = 0;
                    row.ShowTrackBar = true;
                    break;
            }
        }

        /// <summary>
        /// Only numeric editor rows get value ranges. Other row types are left as the grid created
        /// them.
        /// </summary>
        private void propertyGridControl_CustomRowCreated(object sender, CustomRowCreatedEventArgs e)
        {
            PGridNumericEditorRow numRow = e.Row as PGridNumericEditorRow;
            if (numRow != null)
            {
                SetupRowValueRange(numRow);
            }
        }

        private void propertyGridControl_CustomPropertyDescriptors(object sender, CustomPropertyDescriptorsEventArgs e)
        {
        }

        private void propertyGridControl_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
        {
        }

        /// <summary>
        /// Asks for a file, scale and format, then saves the scene image. Anything but OK leaves
        /// isExport false and nothing is written.
        /// </summary>
        private void barButtonShot_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmImageExport frmImageExport = new FrmImageExport();
            var filePath = string.Empty;
            int imageScale = 1;
            int format = 0;
            bool isExport = false;
            if (frmImageExport.ShowDialog() == DialogResult.OK)
            {
                filePath = frmImageExport.ImageFilePath;
                imageScale = frmImageExport.ImageScale;
                // Format 0 stands for png and 1 for jpeg. Any other format string keeps 0.
                format = 0;
                if (frmImageExport.ImageFormat == "png")
                {
                    format = 0;
                }

                if (frmImageExport.ImageFormat == "jpeg")
                {
                    format = 1;
                }
                isExport = true;
            }
            // The dialog is disposed before the export, since its values have already been copied
            // out.
            frmImageExport.Dispose();
            if (isExport)
            {
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormDescription("正在导出图像...");
                // Any exception from the native save shows the "too large" message, and the wait
                // form is closed either way.
                try
                {
                    GeoSigmaLib.KVDLN_SaveImageFile(VtkVDLNHandle, filePath, imageScale, format);
                }
                catch
                {
                    MessageBox.Show("图像过大，无法生成！");
                }
                splashScreenManager1.CloseWaitForm();
            }
        }

        private void barButtonOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void barButtonSave_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Sets the root and all its descendants to the check item's state. An empty tree returns
        /// at once.
        /// </summary>
        private void bbtnCheckAll_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var isChecked = bbtnCheckAll.Checked;
            var rootNode = treeListLayer.Nodes.FirstNode;
            if (rootNode == null)
            {
                return;
            }
            // TraverseTreeNode leaves out the root itself, which is why the root is set separately
            // below.
            var nodeList = TraverseTreeNode(rootNode);

            treeListLayer.SuspendLayout();
            // The manual call passes this control as sender, so AfterCheckNode skips its
            // propagation loop, which would be redundant here.
            rootNode.Checked = isChecked;
            foreach (var layerNode in nodeList)
            {
                layerNode.Checked = isChecked;
            }

            // 以根节点调用
            treeListLayer_AfterCheckNode(this, new NodeEventArgs(rootNode));


            treeListLayer.ResumeLayout();
        }

        /// <summary>
        /// Inverts each node on its own rather than copying the root's new state. For example, root
        /// checked, A unchecked and B checked become root unchecked, A checked and B unchecked.
        /// </summary>
        private void bbtnCheckReverseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            var rootNode = treeListLayer.Nodes.FirstNode;
            if (rootNode == null)
            {
                return;
            }
            var nodeList = TraverseTreeNode(rootNode);

            treeListLayer.SuspendLayout();
            rootNode.Checked = !rootNode.Checked;
            foreach (var layerNode in nodeList)
            {
                layerNode.Checked = !layerNode.Checked;
            }

            // 以根节点调用
            treeListLayer_AfterCheckNode(this, new NodeEventArgs(rootNode));

            treeListLayer.ResumeLayout();
        }

        /// <summary>
        /// 树所有结点的枚举
        /// </summary>
        /// <param name="treeView"></param>
        /// <returns></returns>
        public static IEnumerable<TreeListNode> TraverseTreeView(TreeList treeView)
        {
            // Pre-order walk of the whole tree: each top-level node, then its subtree depth-first.
            foreach (TreeListNode node in treeView.Nodes)
            {
                yield return node;
                foreach (var childNode in TraverseTreeNode(node))
                {
                    yield return childNode;
                }
            }
        }

        /// <summary>
        /// 树结点及以下的枚举，不考虑传入的结点本身，只给结点的子结点
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static IEnumerable<TreeListNode> TraverseTreeNode(TreeListNode node)
        {
            // Yields only descendants, depth-first in child order, and never the node passed in.
            foreach (TreeListNode childNode in node.Nodes)
            {
                yield return childNode;
                foreach (var grandchildNode in TraverseTreeNode(childNode))
                {
                    yield return grandchildNode;
                }
            }
        }

        /// <summary>
        /// 从当前结果得到它的全路径，以”\“连接
        /// </summary>
        /// <param name="node"></param>
        /// <returns>全路径字符串</returns>
        public static string GetNodeFullPath(TreeListNode node)
        {
            // Null gives an empty string. For root "R", child "A" and grandchild "B", the
            // grandchild gives "R\A\B".
            if (node == null)
            {
                return string.Empty;
            }
            string path = string.Empty;
            BuildFullPath(node, ref path);
            return path;
        }
        /// <summary>
        /// Recurses to the root first, so segments are added top-down, each after a "\" when the
        /// path is not empty.
        /// </summary>
        private static void BuildFullPath(TreeListNode node, ref string path)
        {
            if (node == null)
            {
                return;
            }

            // The ancestor path is built before this node's text is appended.
            if (node.ParentNode != null)
            {
                BuildFullPath(node.ParentNode, ref path);
            }
            // An empty middle segment leaves a doubled separator, so "A", "" and "B" give "A\\B".
            // An empty root adds nothing, so root "" with child "B" gives just "B".
            if (path.Length > 0)
            {
                path += @"\";
            }
            string nodeText = node.GetDisplayText(0);

            // 只添加非空字符串
            if (!string.IsNullOrEmpty(nodeText))
            {
                path += $"{nodeText}";
            }
        }

        /// <summary>
        /// Replaces the scene settings with the copied JSON and pushes each setting to the native
        /// scene, ending with the well-type colours.
        /// </summary>
        private void barButtonItemPast_ItemClick(object sender, ItemClickEventArgs e)
        {
            string jsonData = Clipboard.GetData(CLIPBOARD_FORMAT_VTK_PROPERTY) as string;
            // Absent or non-string clipboard data returns without touching the scene.
            if (jsonData == null) return;
            VtkScene deserializedObject = JsonConvert.DeserializeObject<VtkScene>(jsonData);
            if (deserializedObject != null)
            {
                VtkProerty = deserializedObject;
                // Clearing SelectedObject first makes the grid rebuild its rows for the new
                // object, not keep the old ones.
                this.propertyGridControl.SelectedObject = null;
                this.propertyGridControl.SelectedObject = VtkProerty;
                // The light mode is sent as its integer enum value.
                int lut = (int)VtkProerty.LightMode;
                GeoSigmaLib.KVDLN_SetLightMode(VtkVDLNHandle, lut);

                Color light = VtkProerty.LightAmbientColor;
                GeoSigmaLib.KVDLN_SetLightAmbientColor(VtkVDLNHandle, light.R, light.G, light.B);

                Color lightDiffused = VtkProerty.LightDiffusedCorlor;
                GeoSigmaLib.KVDLN_SetLightDiffusedCorlor(VtkVDLNHandle, lightDiffused.R, lightDiffused.G, lightDiffused.B);

                Color lightSpecular = VtkProerty.LightSpecularColor;
                GeoSigmaLib.KVDLN_SetLightSpecularColor(VtkVDLNHandle, lightSpecular.R, lightSpecular.G, lightSpecular.B);

                Color actorAmbient = VtkProerty.ActorAmbientColor;
                GeoSigmaLib.KVDLN_SetActorProperty(VtkVDLNHandle, 1, actorAmbient.R, actorAmbient.G, actorAmbient.B, 1);

                Color actorDiffused = VtkProerty.ActorDiffusedColor;
                GeoSigmaLib.KVDLN_SetActorProperty(VtkVDLNHandle, 2, actorDiffused.R, actorDiffused.G, actorDiffused.B, 1);

                Color actorSpecular = VtkProerty.ActorSpecularColor;
                GeoSigmaLib.KVDLN_SetActorProperty(VtkVDLNHandle, 3, actorSpecular.R, actorSpecular.G, actorSpecular.B, 1);

                // The same percentage scaling as in CellValueChanged: an ActorAmbient of 40 goes
                // out as 0.4.
                double actorAmbientDouble = VtkProerty.ActorAmbient;
                actorAmbientDouble /= 100.0;
                GeoSigmaLib.KVDLN_SetActorProperty(VtkVDLNHandle, 4, 255, 255, 255, actorAmbientDouble);

                double actorDiffusedDouble = VtkProerty.ActorDiffused;
                actorDiffusedDouble /= 100.0;
                GeoSigmaLib.KVDLN_SetActorProperty(VtkVDLNHandle, 5, 255, 255, 255, actorDiffusedDouble);

                double actorSpecularDouble = VtkProerty.ActorSpecular;
                actorSpecularDouble /= 100.0;
                GeoSigmaLib.KVDLN_SetActorProperty(VtkVDLNHandle, 6, 255, 255, 255, actorSpecularDouble);

                var backgroundColor = VtkProerty.BackgroundColor;
                GeoSigmaLib.KVDLN_SetBackgroundColor(VtkVDLNHandle, backgroundColor.R, backgroundColor.G, backgroundColor.B, backgroundColor.A);

                var ShowMeshEdgeColorGradient = VtkProerty.ShowMeshEdgeColorGradient;
                GeoSigmaLib.KVDLN_ShowMeshEdgeColorGradient(VtkVDLNHandle, ShowMeshEdgeColorGradient);

                var ShowLinearExtrusion = VtkProerty.ShowMeshEdge;
                GeoSigmaLib.KVDLN_ShowLinearExtrusion(VtkVDLNHandle, ShowLinearExtrusion);

                var MeshEdgeColor = VtkProerty.MeshEdgeColor;
                GeoSigmaLib.KVDLN_SetMeshEdgeColor(VtkVDLNHandle, MeshEdgeColor.R, MeshEdgeColor.G, MeshEdgeColor.B, MeshEdgeColor.A);

                var ShowCoordinateGrid = VtkProerty.ShowCoordinateGrid;
                GeoSigmaLib.KVDLN_ShowAxes(VtkVDLNHandle, ShowCoordinateGrid);

                var ShowCoordinateGridLine = VtkProerty.ShowCoordinateGridLine;
                GeoSigmaLib.KVDLN_ShowCoordinateGridLine(VtkVDLNHandle, ShowCoordinateGridLine);

                var ShowScalarBar = VtkProerty.ShowScalarBar;
                GeoSigmaLib.KVDLN_ShowScalarBar(VtkVDLNHandle, ShowScalarBar);

                var MeshEdgeMode = (int)VtkProerty.MeshEdgeMode;
                GeoSigmaLib.KVDLN_SetMeshEdgeMode(VtkVDLNHandle, MeshEdgeMode);


                double LightIntensity = VtkProerty.LightIntensity;
                LightIntensity /= 100.0;
                GeoSigmaLib.KVDLN_SetLightIntensity(VtkVDLNHandle, LightIntensity);

                double LightAzimuth = VtkProerty.LightAzimuth;
                GeoSigmaLib.KVDLN_SetLAzimuth(VtkVDLNHandle, LightAzimuth);

                double LightElevation = VtkProerty.LightElevation;
                GeoSigmaLib.KVDLN_SetLElevation(VtkVDLNHandle, LightElevation);

                double ZScale = VtkProerty.ZScale;
                GeoSigmaLib.KVDLN_SetZScale(VtkVDLNHandle, ZScale);

                double ZMaxScale = VtkProerty.ZMaxScale;
                GeoSigmaLib.KVDLN_SetZMaxScale(VtkVDLNHandle, ZMaxScale);

                bool SingularValueFilterFlag = VtkProerty.SingularValueFilterFlag;
                GeoSigmaLib.KVDLN_SetSingularValueFilterFlag(VtkVDLNHandle, SingularValueFilterFlag);

                int SingularThreshold = VtkProerty.SingularThreshold;
                GeoSigmaLib.KVDLN_SetSingularThreshold(VtkVDLNHandle, SingularThreshold);

                double Thickness = VtkProerty.Thickness;
                GeoSigmaLib.KVDLN_SetLinearExtrusionValue(VtkVDLNHandle, Thickness);

                int WellMode = (int)VtkProerty.WellMode;
                GeoSigmaLib.KVDLN_SetWellMode(VtkVDLNHandle, WellMode);

                int FaultMode = (int)VtkProerty.FaultMode;
                GeoSigmaLib.KVDLN_SetFaultMode(VtkVDLNHandle, FaultMode);

                double WellColumnRadius = VtkProerty.WellColumnRadius;
                GeoSigmaLib.KVDLN_SetWellColumnRadius(VtkVDLNHandle, WellColumnRadius);

                double WellSymbolRadius = VtkProerty.WellSymbolRadius;
                GeoSigmaLib.KVDLN_SetWellSymbolRadius(VtkVDLNHandle, WellSymbolRadius);

                int WellColumnNameSize = VtkProerty.WellColumnNameSize;
                GeoSigmaLib.KVDLN_SetWellColumnNameSize(VtkVDLNHandle, WellColumnNameSize);

                int WellColumnNameGap = VtkProerty.WellColumnNameGap;
                GeoSigmaLib.KVDLN_SetWellColumnNameGap(VtkVDLNHandle, WellColumnNameGap);

                double WellColumnHeight = VtkProerty.WellColumnHeight;
                GeoSigmaLib.KVDLN_SetWellColumnHeight(VtkVDLNHandle, WellColumnHeight);

                bool WellColumnThrough = VtkProerty.WellColumnThrough;
                GeoSigmaLib.KVDLN_SetWellColumnThrough(VtkVDLNHandle, WellColumnThrough);

                Color WellColumnNameColor = VtkProerty.WellColumnNameColor;
                GeoSigmaLib.KVDLN_SetWellColumnNameColor(VtkVDLNHandle, WellColumnNameColor.R, WellColumnNameColor.G, WellColumnNameColor.B, WellColumnNameColor.A);

                Color WellColumnColor = VtkProerty.WellColumnColor;
                GeoSigmaLib.KVDLN_SetWellColumnColor(VtkVDLNHandle, WellColumnColor.R, WellColumnColor.G, WellColumnColor.B, WellColumnColor.A);

                UpdateWellTypeColor();
            }
        }

        /// <summary>
        /// Private clipboard format name shared by copy, paste and the paste-button timer.
        /// </summary>
        public const string CLIPBOARD_FORMAT_VTK_PROPERTY = "CLIPBOARD_FORMAT_VTK_PROPERTY";
        /// <summary>
        /// Serialises the whole VtkProerty object to JSON under the private format.
        /// </summary>
        private void barButtonItemCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            string jsonData = JsonConvert.SerializeObject(VtkProerty);
            // 注册到剪贴板，需要先创建自定义的，不能用文本的（这个将导致解析数据结构失败）
            Clipboard.SetData(CLIPBOARD_FORMAT_VTK_PROPERTY, jsonData);
        }

        /// <summary>
        /// Polled every 300 ms, as set in the designer. Paste is enabled exactly while the
        /// clipboard holds data in the private format.
        /// </summary>
        private void timerUI_Tick(object sender, EventArgs e)
        {
            barButtonItemPast.Enabled = Clipboard.ContainsData(CLIPBOARD_FORMAT_VTK_PROPERTY);
        }
    }
}
