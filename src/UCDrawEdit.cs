/*
 * Hosts a 2D drawing editor inside DevExpress dock panels and builds three left-docked toolbars
 * for drawing, curve processing and batch operations. The constructor creates a MainView and wires
 * its layer tree, property and statistics controls into the dock panels. Layer visibility changes
 * come from the 2D layer tree or from LayerSelectedNotify2dWithStatus and reach
 * LayerControl_2dNodeViewToggleEvent, which redraws the mesh image of the companion VtkEdit view
 * and passes the layer list on to it. PanelGraph gridding events confirm before overwriting, show
 * a wait form, then replace the drawing with the gridded file and delete that file. The
 * constructor order matters: initializeDrawerBar must create bmDrawer, the bars and the item lists
 * before LoadDrawerToolbar adds items to them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using GeoSigma;
using GeoSigma.SigmaDrawerUtil;
using GeoSigma.UCDraw;
using GeoSigma.UCDraw.UC;
using Newtonsoft.Json;
using SigmaDrawerElement;
using UCDraw;
using Application = System.Windows.Forms.Application;
using Color = System.Drawing.Color;
using DockPanel = DevExpress.XtraBars.Docking.DockPanel;

namespace IxnoNia
{
    public partial class UCDrawEdit : XtraUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The getter is true only for DockVisibility.Visible, so an auto-hidden panel reads as
        /// false. The setter discards any exception thrown while changing visibility, so callers
        /// get no error.
        /// </summary>
        public bool LayerPanelVisible
        {
            get => LayerPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
            set
            {
                try
                {
                    if (value)
                    {
                        LayerPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    }
                    else
                    {
                        LayerPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// If the bckiPanelProperty check item is unchecked, setting true only checks that item and
        /// returns without touching any panel. The panels are shown only when the property is set
        /// while the item is already checked. Hiding also hides CreateMapPanel and unchecks the
        /// item.
        /// </summary>
        public bool PropertyPanelVisible
        {
            get => PropertyPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
            set
            {
                try
                {
                    if (value)
                    {
                        //panelProperty是菜单上控制panelProperty显示隐藏的复选按钮
                        if (!bckiPanelProperty.Checked)
                        {
                            bckiPanelProperty.Checked = true;
                            return;
                        }
                        // Index 0 puts the property panel first among its siblings. Setting
                        // ActiveChild makes its tab the selected one, so it appears in front of
                        // CreateMapPanel even though both become visible.
                        PropertyPanel.Index = 0;
                        CreateMapPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                        PropertyPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                        PropertyPanel.ParentPanel.ActiveChild = PropertyPanel;
                    }
                    else
                    {
                        CreateMapPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                        PropertyPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                        // The check is there so the menu item is written only when its state
                        // differs from the hidden panel.
                        if (bckiPanelProperty.Checked)
                            bckiPanelProperty.Checked = false;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// The setter enables or disables btnSetXyzClore to match the flag as well as storing it,
        /// so that button's state always follows the last value assigned.
        /// </summary>
        public bool BatchSetZColorFlag
        {
            get => batchSetZColorFlag;
            set
            {
                btnSetXyzClore.Enabled = value;
                this.batchSetZColorFlag = value;
            }
        }
        /// <summary>
        /// Forwards to mainView with the bounds unchanged. The default zeros are passed as they
        /// are, and nothing happens if mainView is null.
        /// </summary>
        public void Draw2Image(string outputFile, double left = 0, double top = 0, double right = 0, double bottom = 0)
        {
            mainView?.Draw2Image(outputFile, left, top, right, bottom);
        }

        /// <summary>
        /// The mesh pointer starts as IntPtr.Zero until a caller assigns it.
        /// </summary>
        public System.IntPtr VtkMainMesh { get; set; } = System.IntPtr.Zero; 
        public SigmaDrawerElement.DrawerElementProperty MainMeshProperty { get; set; } = null;
        private GeoSigma.UCDraw.UC.PanelGraph panelGraph = null;
        /// <summary>
        /// Starts at 25 until a caller changes it.
        /// </summary>
        public double ZColorWidth { get; set; } = 25;
        /// <summary>
        /// The contour and fault layer names have non-empty defaults. The other layer-name
        /// properties below start empty.
        /// </summary>
        public string GridContourLayer { get; set; } = "等值线";
        public string GridFaultLayer  { get; set; } = "断层";
        public string ControlPointLayer  {  get; set; } = string.Empty;
        public string OtherLineLayer  { get; set; } = string.Empty;
        public string KedControlPointLayer { get; set; } = string.Empty;
        public string KedOtherLineLayer { get; set; } = string.Empty;
        public string HoleLayer { get; set; } = string.Empty;
        public string BorderControlLayer { get; set; } = string.Empty;
        public string WellLayer { get; set; } = string.Empty;
        private string popupTreeType = string.Empty;
        /// <summary>
        /// Created in the constructor. The layer, property and statistics controls used by this
        /// class come from it.
        /// </summary>
        GeoSigma.UCDraw.MainView mainView = null;
        private string layerPopNode = string.Empty;
        private System.Diagnostics.Process gisProcess = null;

        private UCDraw.DrawToolType toolCurrent = DrawToolType.DrawToolType_MakeDefault;
        public UCDrawEdit()
        {
            InitializeComponent();
            // After "无", the list holds the integers 5 through 18 inclusive, 14 entries.
            for (int i = 5; i <= 18; i++)
            {
                listBoxControl1.Items.Add(i); 
            }
            listBoxControl1.SelectedIndexChanged += ListBoxControl1_SelectedIndexChanged;
            // layers is a ';'-separated list of full tree paths, and empty entries are dropped, so
            // "A;;A\B" gives ["A", "A\B"]. Every tree node except the one with text "图层" whose
            // FullPath is in the list gets the status, keyed by its layer name. Only a non-empty
            // list is forwarded to the 3D view, and the original string is passed as
            // additionLayers so it overrides the selection computed there.
            LayerSelectedNotify2dWithStatus += (layers, status) =>
            {
                TreeView tree = LayerControl.TreeControl;
                tree.SuspendLayout();
                List<string> layerList = layers.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                IEnumerable<TreeNode> treeNodes = GeoSigma.UCDraw.Tool.TreeViewHelper.TraverseTreeView(tree);
                foreach (TreeNode node in treeNodes)
                {
                    if (node.Text == "图层")
                        continue;
                    if (layerList.Contains(node.FullPath))
                        LayerControl.SetNodeStatus(new List<string> { LayerControl.GetLayerName(node) } , status);
                }
                if (layerList.Count > 0)
                {
                    LayerControl_2dNodeViewToggleEvent(layers, status);
                }
            };
            // SaveLayout writes the toolbar layout to this path, in the application's startup
            // folder.
            layoutFilePath = System.IO.Path.Combine(Application.StartupPath, "KevEditorLayout.xml");

            // This must run before LoadDrawerToolbar, which adds the item lists built here to
            // bmDrawer and the bars.
            initializeDrawerBar();
            this.LoadDrawerToolbar();
            LoadCustomMenu();
            // ReloadFileEvent is tied to RestoreState so that state is restored after MainView
            // reloads a file.
            mainView = new GeoSigma.UCDraw.MainView(GeoSigmaDrawLib.GeoSigmaXY.eViewType.AllView);
            mainView.ReloadFileEvent += this.RestoreState;
            var drawer = DrawerView.ViewControl.Drawer;
            drawer.ViewOnKeyUp += this.OnKeyUp;
            LayerControl = mainView.LayerTreeControl;
            PropertyControl = mainView.PropertyControl;
            // Each time the drawing area gains focus, switchPropertyPanel may bring the property
            // tab in front of the map-creation tab.
            DrawerView.DrawerGotFocus += (drawer, ea) =>
            {
                switchPropertyPanel();
            };
            StatisticControl = mainView.StaticsControl;
            // PanelGraph's gridding and import events drive the wait form and the replacement of
            // the drawing (see the handlers below).
            panelGraph = new GeoSigma.UCDraw.UC.PanelGraph();
            panelGraph.BeforeGridding += PanelGraph_BeforeGridding;
            panelGraph.GriddingStarted += PanelGraph_GriddingStarted;
            panelGraph.GriddingFinished += PanelGraph_GriddingFinished;
            panelGraph.ImportStarted += PanelGraph_ImportStarted;
            panelGraph.ImportFinished += PanelGraph_ImportFinished;
            LayerControl.NodeViewToggleEvent += LayerControl_2dNodeViewToggleEvent;
            mainView.ViewerCommandStart += OnCommandStart;
            mainView.ViewerCommandFinish += this.OnCommandFinish;
            mainView.ShowStatisticResult += MainView_ShowStatisticResult;
            mainView.WaitProgressEvent += DrawerWaitProgress;
            InitToolTip();
            LayerPanel = this.dcpLayer;
            PropertyPanel = this.dcpProperty;
            CreateMapPanel = this.dcpCreate;
            StatisticPanel = this.dcpStatistic;
            // The config read and CrashDumpManager.Enable run only while hasProcessDebug is still
            // false. Debug/Enable defaults to false when absent, in which case only the flag is
            // set.
            if (!hasProcessDebug)
            {
                bool _isOnCapture = GeoSigma.SigmaDrawerUtil.DrawerConfig.Instance.FindConfigValue<bool>("Debug", "Enable", false);
                if (_isOnCapture)
                {
                    UCDraw.CrashDumpManager.Enable("KEVisualization", 7);
                }
                hasProcessDebug = true;
            }
            // The multi-view sync button starts pressed only if MultiView/OnSynchronize is true in
            // the config; the default is false.
            this.WindowSync.Down = GeoSigma.SigmaDrawerUtil.DrawerConfig.Instance.FindConfigValue<bool>("MultiView", "OnSynchronize", false);
            trvLayer.AfterCheck += trvLayer_AfterCheck;
        }
        /// <summary>
        /// Changing a child's Checked raises AfterCheck again. With the handler detached, one user
        /// click cascades once instead of re-entering for each descendant. The finally block
        /// reattaches the handler even if the cascade throws.
        /// </summary>
        private void trvLayer_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // 防止事件递归触发
            trvLayer.AfterCheck -= trvLayer_AfterCheck;
            try
            {
                // 同步子节点状态
                UpdateTrvLayerChildNodes(e.Node, e.Node.Checked);
            }
            finally
            {
                trvLayer.AfterCheck += trvLayer_AfterCheck;
            }
        }

        /// <summary>
        /// Depth-first: every descendant, not only direct children, takes the parent's state.
        /// Leaves have an empty Nodes collection, which ends the recursion.
        /// </summary>
        private void UpdateTrvLayerChildNodes(TreeNode parentNode, bool isChecked)
        {
            foreach (TreeNode childNode in parentNode.Nodes)
            {
                // 先更新子节点状态（否则可能丢失选中状态）
                childNode.Checked = isChecked;
                UpdateTrvLayerChildNodes(childNode, isChecked);
            }
        }

        /// <summary>
        /// Invoke is synchronous: the lambda calls this method again on the UI thread, where it
        /// takes the else branch.
        /// </summary>
        private void switchPropertyPanel()
        {
            if (this.InvokeRequired)
            {
                // 使用Invoke来确保代码在UI线程中执行
                this.Invoke(new MethodInvoker(() => {
                    switchPropertyPanel();
                }));
            }
            else
            {
                // The switch happens only when the property panel is visible, sits in a parent
                // container, and that container's active tab is dcpCreate or a control named
                // "dcpCreateMap". In every other case the tabs are left as they are.
                if (PropertyPanel.Visibility == DockVisibility.Visible &&
                    PropertyPanel.ParentPanel != null &&
                    PropertyPanel.ParentPanel.ActiveChild != null &&
                    (PropertyPanel.ParentPanel.ActiveChild == this.dcpCreate || ((Control)PropertyPanel.ParentPanel.ActiveChild).Name == "dcpCreateMap"))
                {
                    // The parent is forced into tabbed mode, and the active tab is changed only if
                    // it is not already the property panel. The parent's layout is suspended
                    // during the switch.
                    PropertyPanel.ParentPanel.Tabbed = true;
                    if(PropertyPanel.ParentPanel.ActiveChild != PropertyPanel)
                    {
                        ((Control)PropertyPanel.ParentPanel).SuspendLayout();
                        PropertyPanel.ParentPanel.ActiveChild = PropertyPanel;
                        ((Control)PropertyPanel.ParentPanel).ResumeLayout();
                    }
                }
            }
        }

        /// <summary>
        /// The prompt appears only when the drawing has at least one element. Any answer other than
        /// Yes cancels the gridding, and an empty drawing proceeds without a prompt.
        /// </summary>
        private void PanelGraph_BeforeGridding(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.mainView.ViewControl.Geo.GetElementCount() > 0)
            {
                DialogResult dialogResult = MessageBox.Show(this, "该操作将覆盖当前图件，是否同意？", "确认覆盖", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogResult != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
            else
            {
                e.Cancel = false;
            }
        }
        /// <summary>
        /// Import finish and import start send the same text with the flag false or true, which
        /// hides or shows the wait form through DrawerWaitProgress.
        /// </summary>
        private void PanelGraph_ImportFinished(object sender)
        {
            this.DrawerWaitProgress(this, new ProgressEventArgs("数据导入中...", 0, false));
        }

        private void PanelGraph_ImportStarted(object sender)
        {
            this.DrawerWaitProgress(this, new ProgressEventArgs("数据导入中...", 0, true));
        }

        private void PanelGraph_GriddingStarted(object sender, string filePath)
        {
            this.DrawerWaitProgress(this, new ProgressEventArgs("正在成图...", 0, true));
        }
        /// <summary>
        /// The wait form is closed first. The drawing is then cleared before the merge, so the
        /// gridded file replaces the old content instead of adding to it. The layer tree is
        /// reloaded after the merge so it lists the new layers, and the view is zoomed to all and
        /// redrawn before the file is deleted.
        /// </summary>
        private void PanelGraph_GriddingFinished(object sender, string filePath)
        {
            this.DrawerWaitProgress(this, new ProgressEventArgs("正在成图...", 0, false));
            this.mainView.ClearAll();
            this.mainView.ViewControl.Geo.FileMerge(filePath, false);
            this.mainView.LoadLayerTree();
            this.mainView.ToolViewAll();
            this.mainView.ViewControl.Redraw();
            TryDeleteFile(filePath);
        }
        /// <summary>
        /// Only IOException is caught and written to debug output; other exception types propagate
        /// to the caller. File.Delete does not throw when the file does not exist.
        /// </summary>
        private void TryDeleteFile(string filePath)
        {
            try
            {
                File.Delete(filePath);
            }
            catch (IOException e)
            {
                Debug.WriteLine("删除 " + filePath + " 失败： " + e.Message);
            }
        }
        /// <summary>
        /// The layer list is built from the checked tree nodes. If none are checked, it uses every
        /// node whose status is not Undisplay. Each entry is "二维图层\" plus the node's FullPath,
        /// joined with ';', so checked nodes 断层 and 等值线 give "二维图层\断层;二维图层\等值线". A non-empty
        /// additionLayers replaces this list.
        /// </summary>
        private void LayerControl_2dNodeViewToggleEvent(string additionLayers, GeoSigmaDrawLib.LayerStatus status)
        {
            string selectedLayers = string.Empty;
            var quer = GeoSigma.UCDraw.Tool.TreeViewHelper.TraverseTreeView(this.LayerControl.TreeControl).Where(n => n.Checked);
            if (quer.Count() == 0)
            {
                var noShowNodes = GeoSigma.UCDraw.Tool.TreeViewHelper.TraverseTreeView(this.LayerControl.TreeControl).Where(n => LayerControl.GetNodeStatus(n) != GeoSigmaDrawLib.LayerStatus.Undisplay);
                selectedLayers = string.Join(";", noShowNodes.Select(n => "二维图层\\" + n.FullPath).ToList());
            }
            else
            {
                selectedLayers = string.Join(";", quer.Select(n => "二维图层\\" + n.FullPath).ToList());
            }
            if (!string.IsNullOrEmpty(additionLayers))
                selectedLayers = additionLayers;
            // The 3D update runs only when VtkEdit exists and has not been disposed, so the layer
            // list built above goes nowhere otherwise.
            if (this.VtkEdit != null && !VtkEdit.IsDisposed)
            {
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormDescription("正在更新三维图层");
                var drawer = DrawerView.ViewControl.Drawer;
                System.IntPtr ptrHeightField = VtkEdit.GetMainMeshData();
                // Indexes 0 to 3 are read into minX, maxX, minY and maxY. The image is anchored at
                // (minX, maxY) with absolute extents, so minX=100, maxX=600, minY=50, maxY=250
                // gives origin (100, 250) and size 500 by 200.
                double minX = VtkEdit.GetMainMeshInfo(ptrHeightField, 0);
                double maxX = VtkEdit.GetMainMeshInfo(ptrHeightField, 1);
                double minY = VtkEdit.GetMainMeshInfo(ptrHeightField, 2);
                double maxY = VtkEdit.GetMainMeshInfo(ptrHeightField, 3);
                System.IntPtr mapImage = drawer.Geo.GetKevMeshImage(ptrHeightField);
                VtkEdit.UpdateMeshBitmap(mapImage, minX, maxY, Math.Abs(minX - maxX), Math.Abs(minY - maxY));
                // The image from GetKevMeshImage is released right after UpdateMeshBitmap, so the
                // 3D view must not keep the pointer.
                drawer.Geo.DeleteImage(mapImage);
                VtkEdit.LayerSelectedStatusNotify3d?.Invoke(selectedLayers, status);
                splashScreenManager1.CloseWaitForm();
            }
        }
        /// <summary>
        /// Rebuilds and pushes the mesh image the same way as the toggle handler, but without the
        /// wait form and without sending a layer notification.
        /// </summary>
        public void RefreshVtkImage()
        {
            if (this.VtkEdit != null && !VtkEdit.IsDisposed)
            {
                var drawer = DrawerView.ViewControl.Drawer;
                System.IntPtr ptrHeightField = VtkEdit.GetMainMeshData();
                double minX = VtkEdit.GetMainMeshInfo(ptrHeightField, 0);
                double maxX = VtkEdit.GetMainMeshInfo(ptrHeightField, 1);
                double minY = VtkEdit.GetMainMeshInfo(ptrHeightField, 2);
                double maxY = VtkEdit.GetMainMeshInfo(ptrHeightField, 3);
                System.IntPtr mapImage = drawer.Geo.GetKevMeshImage(ptrHeightField);
                VtkEdit.UpdateMeshBitmap(mapImage, minX, maxY, Math.Abs(minX - maxX), Math.Abs(minY - maxY));
                drawer.Geo.DeleteImage(mapImage);
            }
        }
        #region 绘图工具栏

        /// <summary>
        /// 主界面自动化批量配置功能
        /// </summary>
        protected void LoadDrawerToolbar()
        {
            // Because this is always true, the two ribbon groups below are always hidden.
            bool hasProToo = true;

            /* 1 绘图工具--STAR */
            this.bmDrawer.Items.AddRange(this.drawerBarItems.ToArray());
            // Items must be registered in bmDrawer.Items before LinkPersistInfo entries refer to
            // them. Each list goes to its own bar: drawing tools, curve processing and batch
            // operations.
            foreach (DevExpress.XtraBars.BarItem item in this.drawerBarItems)
            {
                this.barDrawerBase.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(item));
            }
            /* 1 绘图工具--END */

            /* 2 曲线处理--STAR */
            this.bmDrawer.Items.AddRange(this.curveProcessItems.ToArray());
            foreach (DevExpress.XtraBars.BarItem item in this.curveProcessItems)
            {
                this.barCurveProcess.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(item));
            }
            /* 2 曲线处理--END */

            /* 3 批量处理--STAR */
            this.bmDrawer.Items.AddRange(this.batchOperateItems.ToArray());
            foreach (DevExpress.XtraBars.BarItem item in this.batchOperateItems)
            {
                this.barBatchOperate.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(item));
            }
            /* 3 批量处理--END */
            rpgDrawElement.Visible = !hasProToo;
            rpgCurveOperate.Visible = !hasProToo;

            // Fault simplify is disabled and is shown only while the toolbar is being customized,
            // although it stays in the curve-processing list.
            bbtnFaultSimplyfy.Enabled = false;
            bbtnFaultSimplyfy.Visibility = BarItemVisibility.OnlyInCustomizing;
        }

        #endregion

        #region 工具栏初始化

        private void initializeDrawerBar()
        {
            // mainBarItems collects the cut, property and curve-name buttons in a list of its own,
            // apart from the three toolbar lists.
            this.mainBarItems = new List<DevExpress.XtraBars.BarButtonItem>();
            this.mainBarItems.AddRange(new DevExpress.XtraBars.BarButtonItem[] {
                btnCutInMain,
                btnCutInRectangle,//图内切空
                btnCutInPickup,
                btnCutOutMain,   //图外切空
                btnCutOutRectangle,
                btnCutOutPick,
                btnElementPropertyMain,
                btnClearPointProperty,
                btnSetPointPropert,
                btnClearCurveProperty,
                btnSetCurveProperty,
                btnCurveNameMain,
                btnCurveNameSet,
                btnContourNameSet,
                btnCurveName2Z,
                btnCurveNameFromZ,
                btnCurveNameFindEmpty,
            });

            this.drawerBarItems = new List<DevExpress.XtraBars.BarButtonItem>();
            this.drawerBarItems.AddRange(new DevExpress.XtraBars.BarButtonItem[] {
                btnToolDefault,
                btnToolSelect,
                btnDrawCurve,
                btnDrawPoint,
                btnDrawText,
                this.btiWellGroup, //布井工具按钮
                btnDrawShape,
                btnDrawNetFrame,
                btnDrawNetGrid,
                btnDrawProportion,
                btnDrawCrossPointMain
            });
            // Each drawing button gets this category GUID, which matches the "绘图"
            // BarManagerCategory registered below, so customization groups the buttons under it.
            var guid = new System.Guid("7dc7b1fa-7f07-4267-8679-9cee0b219d7a");
            for (int i = 0; i < this.drawerBarItems.Count; i++)
            {
                this.drawerBarItems[i].CategoryGuid = guid;
            }
            this.curveProcessItems = new List<DevExpress.XtraBars.BarButtonItem>();
            this.curveProcessItems.AddRange(new DevExpress.XtraBars.BarButtonItem[] {
                btnCurveJoin,
                btnCurveClose,    //噶曲闭合
                btnCurveReverse,
                btnCurveTrim,        //曲线修剪
                btnCurveBreakMain, //曲线打断菜单
                btnCurveExtend,      //曲线延伸
                btnCurveNameMove,      //曲线名称内容移动菜单
                btnCurveProcessMain,   //曲线处理菜单按钮
                btnCurveFill,   //曲线填充8.1加的
                MergeCurve,
                bbtnJoinCurves,
                bbtnFaultBroaden,  //断层扩张,
                bbtnFaultSimplyfy //断层简化
            });
            // Same pattern: the curve-processing buttons share the GUID of the "曲线处理" category.
            var guid2 = new System.Guid("523e767c-6e94-4304-87af-07516dfbdf4b");
            for (int i = 0; i < this.curveProcessItems.Count; i++)
            {
                this.curveProcessItems[i].CategoryGuid = guid2;
            }
            bbtnFaultBroaden.CategoryGuid = guid2;
            // This list holds BarItem instead of BarButtonItem because its entries are button
            // groups.
            this.batchOperateItems = new List<DevExpress.XtraBars.BarItem>();
            this.batchOperateItems.AddRange(new BarItem[]
            {
                this.barButtonGroup6, //多视图联动按钮
                this.barButtonGroup1, //图层管理
            });
            var guid3 = new System.Guid("FF16E14D-D23D-49F7-9C40-454DBC9288F7");

            for (int i = 0; i < this.batchOperateItems.Count; i++)
            {
                this.batchOperateItems[i].CategoryGuid = guid3;
            }

            //解决操作界面左上角（绘图工具栏区域）与界面控件重叠问题
            int indentLeft = 2;
            // The four dock controls are created here, registered with bmDrawer and added to this
            // control's Controls below.
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();


            this.barDrawerBase = new DevExpress.XtraBars.Bar();
            this.barDrawerBase.BarItemVertIndent = indentLeft;
            this.barDrawerBase.BarItemHorzIndent = indentLeft;
            this.barCurveProcess = new DevExpress.XtraBars.Bar();
            this.barCurveProcess.BarItemVertIndent = indentLeft;
            this.barCurveProcess.BarItemHorzIndent = indentLeft;
            this.barBatchOperate = new DevExpress.XtraBars.Bar();
            this.barBatchOperate.BarItemVertIndent = indentLeft;
            this.barBatchOperate.BarItemHorzIndent = indentLeft; ;

            // The BarManager is created with the components container, which makes it that
            // container's child. The dock manager takes it as its menu manager, and
            // BeginInit/EndInit enclose all of the setup that follows.
            this.bmDrawer = new DevExpress.XtraBars.BarManager(this.components);
            this.dockManager1.MenuManager = this.bmDrawer;
            ((System.ComponentModel.ISupportInitialize)(this.bmDrawer)).BeginInit();
            this.bmDrawer.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barDrawerBase,
            this.barCurveProcess,
            this.barBatchOperate});
            this.bmDrawer.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("绘图", guid),
            new DevExpress.XtraBars.BarManagerCategory("曲线处理", guid2),
            new DevExpress.XtraBars.BarManagerCategory("批量处理", guid3)
            });
            this.bmDrawer.DockControls.Add(this.barDockControlTop);
            this.bmDrawer.DockControls.Add(this.barDockControlBottom);
            this.bmDrawer.DockControls.Add(this.barDockControlLeft);
            this.bmDrawer.DockControls.Add(this.barDockControlRight);
            this.bmDrawer.DockManager = this.dockManager1;
            this.bmDrawer.Form = this;
            //
            // barDrawerBase
            // 
            this.barDrawerBase.BarName = "DrawerBase";
            // All three bars dock Left with column 0 and row 0, so they share the same starting
            // dock position.
            this.barDrawerBase.DockCol = 0;
            this.barDrawerBase.DockRow = 0;
            this.barDrawerBase.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
            this.barDrawerBase.FloatLocation = new System.Drawing.Point(91, 569);
            this.barDrawerBase.Text = "绘图";
            // 
            // barCurveProcess
            // 
            this.barCurveProcess.BarName = "CurveProcess";
            this.barCurveProcess.DockCol = 0;
            this.barCurveProcess.DockRow = 0;
            this.barCurveProcess.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
            this.barCurveProcess.Text = "曲线处理";
            // 
            // barBatchOperate
            // 
            this.barBatchOperate.BarName = "BatchOperate";
            this.barBatchOperate.DockCol = 0;
            this.barBatchOperate.DockRow = 0;
            this.barBatchOperate.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
            this.barBatchOperate.Text = "批量处理";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.bmDrawer;
            // The top and bottom dock strips are created with zero height and the left strip is 34
            // pixels wide.
            this.barDockControlTop.Size = new System.Drawing.Size(3656, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 1085);
            this.barDockControlBottom.Manager = this.bmDrawer;
            this.barDockControlBottom.Size = new System.Drawing.Size(3656, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.bmDrawer;
            this.barDockControlLeft.Size = new System.Drawing.Size(34, 1085);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(3656, 0);
            this.barDockControlRight.Manager = this.bmDrawer;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 1085);
            // The four dock controls are added to Controls only after their Dock, Location and
            // Manager are set.
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            ((System.ComponentModel.ISupportInitialize)(this.bmDrawer)).EndInit();
        }

        /// <summary>
        /// 命令绘图TYPE前与后的输出的相应设置
        /// 
        /// </summary>
        /// <param name="toolType"></param>
        void OnCommandStart(DrawToolType toolType)
        {

        }
        /// <summary>
        /// The tool type is written to trace output. Only after a command other than the default or
        /// select tool does it press the button for the tool MainView falls back to. Any other
        /// active tool leaves the buttons unchanged.
        /// </summary>
        void OnCommandFinish(DrawToolType toolType)
        {
            System.Diagnostics.Trace.WriteLine($"{toolType}");
            if (toolType != DrawToolType.DrawToolType_MakeDefault
                && toolType != DrawToolType.DrawToolType_Select)
            {
                if (mainView.ActiveTool == DrawToolType.DrawToolType_MakeDefault)
                {
                    btnToolDefault.Down = true;
                    UpdateBarItemsStatus(btnToolDefault);
                }
                else if (mainView.ActiveTool == DrawToolType.DrawToolType_Select)
                {
                    btnToolSelect.Down = true;
                    UpdateBarItemsStatus(btnToolSelect);
                }
            }
        }

        //根据当前按钮状态更新与之冲突的按钮
        private void UpdateBarItemsStatus(DevExpress.XtraBars.BarButtonItem specialButton, System.Action fun = null)
        {
            if (specialButton.Down)
            {
                mainView.SetViewOperation(GeoSigmaDrawLib.ViewOperationKind.Invalid);
                // 重新绘图命令按钮状态的设置
                ResetButtonDown(specialButton);
                //阔曲线，阔面的delegate
                fun?.Invoke();
            }
            else
            {
                ResetButtonDown(specialButton);
                mainView.RestoreToolDefault();
                if (mainView.ActiveTool == DrawToolType.DrawToolType_MakeDefault)
                {
                    btnToolDefault.Down = true;
                }
                else if (mainView.ActiveTool == DrawToolType.DrawToolType_Select)
                {
                    btnToolSelect.Down = true;
                }
                else if (mainView.ActiveTool == DrawToolType.DrawToolType_VectorCut)
                {
                    btnToolSelect.Down = true;
                }
            }
        }
        /// <summary>
        /// The drop-down button is pressed exactly when at least one item in its popup menu is
        /// pressed. The loop stops at the first one, and Down is written only when it differs from
        /// that result.
        /// </summary>
        void setDropDownButtonStatus(BarButtonItem button)
        {
            PopupMenu PpSubMenu = button.DropDownControl as PopupMenu;
            bool fownStatus = false;
            foreach (BarItemLink link in PpSubMenu.ItemLinks)
            {
                BarButtonItem item = link.Item as BarButtonItem;
                if (item.Down == true)
                {
                    fownStatus = true;
                    break;
                }
            }
            if (button.Down != fownStatus)
            {
                button.Down = fownStatus;
            }
        }

        /// <summary>
        /// The layout is saved into memory, and the stream is rewound because saving leaves its
        /// position at the end, where XDocument.Load would find nothing. Only the first "property"
        /// element whose value attribute is "BarManager" is written to layoutFilePath. If no such
        /// element exists, no file is written.
        /// </summary>
        public void SaveLayout()
        {
            //利用临时内存流保存工具栏XML信息,避免使用FileStream在系统运行中保存文件带来的意外问题,如文件删除、文件锁定等问题
            using (MemoryStream stream = new MemoryStream())
            {
                bmDrawer.SaveLayoutToStream(stream);
                stream.Seek(0, SeekOrigin.Begin);

                //从MemoryStream<工具栏XML信息>中获取工具栏按钮的布局属性信息
                var doc = XDocument.Load(stream);
                var barProperty = doc.Descendants("property")
                    .FirstOrDefault(x => (string)x.Attribute("value") == "BarManager");

                if (barProperty != null)
                {
                    //保存为XML文件
                    barProperty.Save(layoutFilePath);
                }
            }
        }
        #endregion
    }
}
