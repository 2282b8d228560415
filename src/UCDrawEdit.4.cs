/*
 * Connects the ribbon, a layer-picking popup and the dock panels of the drawing editor to the map
 * view. Each ShowingEditor handler records which layer setting the shared popup ppcMeshPack is
 * editing (popupTreeType) and that setting's current value (layerPopNode). A double-click or OK in
 * trvLayer hands one tree path, or a semicolon-joined list of paths, to SetPopupData. SetPopupData
 * strips each path's prefix, stores the names in the matching property and closes the popup.
 * MergePanels and AddPanel2Bottom place child controls into dock panels and keep the panel check
 * items in step, and the remaining handlers forward tool commands to mainView or open editor
 * forms.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GeoSigma.UCDraw.Tool;
using GeoSigma.UCDraw.UC;
using GeoSigmaAPI.Action;
using Microsoft.Win32;
using Newtonsoft.Json;
using SymbolLibInterface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace IxnoNia
{
    public partial class UCDrawEdit : DevExpress.XtraEditors.XtraUserControl
    {
        #region 网格编辑

        /// <summary>
        /// The same ppcMeshPack popup serves every layer setting, so popupTreeType must be set
        /// before it opens; it is what routes the later SetPopupData call to KedControlPointLayer.
        /// layerPopNode keeps the current value so SetPopupData can compare the pick against it.
        /// </summary>
        private void btiKedGridControlPointLayer_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
            popupTreeType = "沉积相井位图层";
            layerPopNode = KedControlPointLayer;
            ppcEditorMeshPack.PopupControl = ppcMeshPack;
        }

        /// <summary>
        /// Same routing as the well layer handler, but SetPopupData will write KedOtherLineLayer.
        /// </summary>
        private void btnKedOtherLineLayer_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
            popupTreeType = "沉积相附加线图层";
            layerPopNode = KedOtherLineLayer;
            ppcEditorMeshPack.PopupControl = ppcMeshPack;
        }

        #endregion

        #region 3维显示

        /// <summary>
        /// The 3D handlers attach the shared ppcMeshPack to ppc3dLayerEdit instead of
        /// ppcEditorMeshPack; SetPopupData for these three types also copies the result into a 3D
        /// property of mainView.
        /// </summary>
        private void btiDigEmptyLayer_ShowingEditor(object sender, ItemCancelEventArgs e)
        {

            popupTreeType = "3维显示挖空图层";
            layerPopNode = HoleLayer;
            ppc3dLayerEdit.PopupControl = ppcMeshPack;
        }

        private void btiBorderControlLayer_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
            popupTreeType = "3维显示边界范围";
            layerPopNode = BorderControlLayer;
            ppc3dLayerEdit.PopupControl = ppcMeshPack;
        }

        private void btiWellLayer_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
            popupTreeType = "3维显示井图层";
            layerPopNode = WellLayer;
            ppc3dLayerEdit.PopupControl = ppcMeshPack;
        }


        #endregion


        #region Popup事件


        /// <summary>
        /// The popup is closed through the editor that currently owns it; with no owner the call
        /// does nothing.
        /// </summary>
        private void ClosePopupMeshPack()
        {
            if (ppcMeshPack.OwnerEdit != null)
            {
                ((PopupBaseEdit)ppcMeshPack.OwnerEdit).ClosePopup();
            }
        }

        private void trvLayer_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            //点击编辑控制图层
            var strPath = e.Node.FullPath;

            // A double-click applies only the clicked node's path, so for the multi-layer types it
            // replaces the setting with that single layer rather than with the ticked set.
            SetPopupData(strPath);
        }

        private void btnPopOK_Click(object sender, EventArgs e)
        {
            // The root "图层" is not a layer: ticking it ticks every layer under it, and those are read.
            List<string> checkedFullPath = trvLayer.TraverseTreeView().Where(n => n.Checked && n.FullPath != "图层").Select(n => n.FullPath).ToList();
            // With nothing selected and nothing ticked there is no path to apply, so the popup
            // just closes.
            if (trvLayer.SelectedNode == null && checkedFullPath.Count == 0)
            {
                ClosePopupMeshPack();
                return;
            }
            var strPath = string.Empty;

            //对popupTreeType进行条件判断

            //多图层图面设置
            if (popupTreeType == "网格编辑控制点图层" || popupTreeType == "网格编辑断层图层" || popupTreeType == "网格编辑附加线图层" || popupTreeType == "沉积相井位图层" || popupTreeType == "沉积相附加线图层" || popupTreeType == "3维显示挖空图层" || popupTreeType == "3维显示边界范围" || popupTreeType == "3维显示井图层")
            {
                // Ticked paths are joined with ';', for example two ticked layers give "图层\A;图层\B"
                // under the default separator; SetPopupData splits on the same character.
                strPath = string.Join(";", checkedFullPath);
                //对图层名称进行拼接，以便传递用于相关操作！

            }
            else
            {
                // The contour type, and any type not listed above, uses only the selected node;
                // this is null when no node is selected.
                strPath = trvLayer.SelectedNode?.FullPath;
            }

            // Nothing read for this type (no layer ticked, or no node selected): the popup closes
            // and no layer property changes.
            if (string.IsNullOrEmpty(strPath))
            {
                ClosePopupMeshPack();
                return;
            }

            // Applies the path to the setting chosen by popupTreeType.
            SetPopupData(strPath);
        }

        private void btnPopCancel_Click(object sender, EventArgs e)
        {
            ClosePopupMeshPack();
        }

        /// <summary>
        /// Turns a tree path, or a semicolon-joined list, into layer names for the setting chosen
        /// by popupTreeType. Each path loses its first three characters; under a root named "图层"
        /// with a one-character path separator that is the root prefix, so "图层\F1;图层\F2" becomes
        /// "F1;F2". The value "&lt;无&gt;" clears the setting. layerPopNode is then updated and the
        /// popup closed, but only when the path differs from layerPopNode.
        /// </summary>
        private void SetPopupData(string strPath)
        {
            // The root itself names no layer; returning here leaves every setting unchanged and
            // the popup open.
            if (strPath == "图层")
            {
                return;
            }

            if (popupTreeType == "网格编辑等值线图层")
            {
                // A path shorter than three characters makes Remove throw
                // ArgumentOutOfRangeException. "<无>" is exactly three characters, so it strips to
                // "" and is handled by the clear below.
                var contourLayer = strPath.Remove(0, 3);
                if (!string.IsNullOrEmpty(contourLayer) && strPath != "<无>")
                {
                    GridContourLayer = contourLayer;
                }
                if (strPath == "<无>")
                {
                    GridContourLayer = string.Empty;
                }
            }
            else if (popupTreeType == "网格编辑断层图层")
            {
                //点击编辑断层图层
                if (strPath == "<无>")
                {
                    GridFaultLayer = string.Empty;
                }
                else
                {
                    // Empty segments (for example after a trailing ';') are skipped and names that
                    // are empty after stripping are dropped. If every segment is dropped, the
                    // setting becomes the empty string.
                    var strpath = strPath.Split(';');
                    List<string> faultList = new();
                    foreach (var lyr in strpath)
                    {
                        if (string.IsNullOrEmpty(lyr))
                        {
                            continue;
                        }
                        var faultLayer = lyr.Remove(0, 3);
                        if (!string.IsNullOrEmpty(faultLayer))
                        {
                            faultList.Add(faultLayer);
                        }
                    }

                    GridFaultLayer = string.Join(";", faultList);
                }

            }
            else if (popupTreeType == "网格编辑控制点图层")
            {
                // The control point, additional line and both facies branches follow the fault
                // branch's rules, each writing its own property.
                if (strPath == "<无>")
                {
                    ControlPointLayer = string.Empty;
                }
                else
                {
                    var strpath = strPath.Split(';');
                    List<string> layerList = new();
                    foreach (var t in strpath)
                    {
                        if (string.IsNullOrEmpty(t))
                        {
                            continue;
                        }
                        var ctrlLayer = t.Remove(0, 3);
                        if (!string.IsNullOrEmpty(ctrlLayer))
                        {
                            layerList.Add(ctrlLayer);
                        }
                    }
                    ControlPointLayer = string.Join(";", layerList.ToArray());
                }

            }
            else if (popupTreeType == "网格编辑附加线图层")
            {
                if (strPath == "<无>")
                {
                    OtherLineLayer = string.Empty;
                }
                else
                {
                    var strpath = strPath.Split(';');
                    List<string> layerList = new();
                    foreach (var t in strpath)
                    {
                        if (string.IsNullOrEmpty(t))
                        {
                            continue;
                        }
                        var otherLinelayer = t.Remove(0, 3);
                        if (!string.IsNullOrEmpty(otherLinelayer))
                        {
                            layerList.Add(otherLinelayer);
                        }
                    }
                    OtherLineLayer = string.Join(";", layerList.ToArray());
                }
            }
            else if (popupTreeType == "沉积相井位图层")
            {
                //点击编辑控制图层
                if (strPath == "<无>")
                {
                    KedControlPointLayer = string.Empty;
                }
                else
                {
                    var strpath = strPath.Split(';');
                    List<string> layerList = new();
                    foreach (var t in strpath)
                    {
                        if (string.IsNullOrEmpty(t))
                        {
                            continue;
                        }
                        var wellLayer = t.Remove(0, 3);
                        if (!string.IsNullOrEmpty(wellLayer))
                        {
                            layerList.Add(wellLayer);
                        }
                    }
                    KedControlPointLayer = string.Join(";", layerList.ToArray());
                }
            }
            else if (popupTreeType == "沉积相附加线图层")
            {
                if (strPath == "<无>")
                {
                    KedOtherLineLayer = string.Empty;
                }
                else
                {
                    var strpath = strPath.Split(';');
                    List<string> layerList = new();
                    foreach (var t in strpath)
                    {
                        if (string.IsNullOrEmpty(t))
                        {
                            continue;
                        }
                        var otherLinelayer = t.Remove(0, 3);
                        if (!string.IsNullOrEmpty(otherLinelayer))
                        {
                            layerList.Add(otherLinelayer);
                        }
                    }
                    KedOtherLineLayer = string.Join(";", layerList.ToArray());
                }
            }
            else if (popupTreeType == "3维显示挖空图层")
            {
                // The 3D branches also write the matching mainView property. Here HoleLayer feeds
                // FaultLayer3D; the two branches below feed BorderLayer3D and WellLayer3D.
                // Clearing empties both the field and the view property.
                if (strPath == "<无>")
                {
                    HoleLayer = string.Empty;
                    mainView.FaultLayer3D = string.Empty;
                }
                else
                {
                    var strpath = strPath.Split(';');
                    List<string> layerList = new();
                    foreach (var t in strpath)
                    {
                        if (string.IsNullOrEmpty(t))
                        {
                            continue;
                        }
                        var detailLayer = t.Remove(0, 3);
                        if (!string.IsNullOrEmpty(detailLayer) && strPath != "<无>")
                        {
                            layerList.Add(detailLayer);
                        }
                    }
                    HoleLayer = string.Join(";", layerList.ToArray());
                    mainView.FaultLayer3D = HoleLayer;
                }
            }
            else if (popupTreeType == "3维显示边界范围")
            {
                if (strPath == "<无>")
                {
                    BorderControlLayer = string.Empty;
                    mainView.BorderLayer3D = string.Empty;
                }
                else
                {
                    var strpath = strPath.Split(';');
                    List<string> layerList = new();
                    foreach (var t in strpath)
                    {
                        if (string.IsNullOrEmpty(t))
                        {
                            continue;
                        }
                        var detailLayer = t.Remove(0, 3);
                        if (!string.IsNullOrEmpty(detailLayer) && strPath != "<无>")
                        {
                            layerList.Add(detailLayer);
                        }
                    }
                    BorderControlLayer = string.Join(";", layerList.ToArray());
                    mainView.BorderLayer3D = BorderControlLayer;
                }
            }
            else if (popupTreeType == "3维显示井图层")
            {
                if (strPath == "<无>")
                {
                    WellLayer = string.Empty;
                    mainView.WellLayer3D = string.Empty;
                }
                else
                {
                    var strpath = strPath.Split(';');
                    List<string> layerList = new();
                    foreach (var t in strpath)
                    {
                        if (string.IsNullOrEmpty(t))
                        {
                            continue;
                        }
                        var detailLayer = t.Remove(0, 3);
                        if (!string.IsNullOrEmpty(detailLayer) && strPath != "<无>")
                        {
                            layerList.Add(detailLayer);
                        }
                    }
                    WellLayer = string.Join(";", layerList.ToArray());
                    mainView.WellLayer3D = WellLayer;
                }
            }

            // strPath still carries its prefixes while layerPopNode holds stripped names, so a
            // changed pick normally differs. When the two are equal, layerPopNode is left as it is
            // and the popup stays open.
            if (!strPath.Equals(layerPopNode))
            {
                if (strPath.Contains(";"))
                {
                    // Rebuilds layerPopNode by stripping three characters from each segment and
                    // rejoining with ';', so it matches the form of the property just written.
                    var strpath = strPath.Split(';');
                    List<string> layerList = new();
                    foreach (var t in strpath)
                    {
                        var detailLayer = t.Remove(0, 3);
                        if (!string.IsNullOrEmpty(detailLayer) && strPath != "<无>")
                        {
                            layerList.Add(detailLayer);
                        }
                    }
                    layerPopNode = string.Join(";", layerList.ToArray());
                }
                else
                {
                    // A single path is stored stripped; "<无>" leaves layerPopNode as "".
                    layerPopNode = strPath.Remove(0, 3);
                }
                ClosePopupMeshPack();
            }
        }

        #endregion


        #region 制图工具控制


        /// <summary>
        /// The button's Down state is passed straight through, so pressing turns the setting on and
        /// releasing turns it off.
        /// </summary>
        private void btnAntiAlias_DownChanged(object sender, ItemClickEventArgs e)
        {
            //桌面显示效果切换
            mainView?.ToolAntiAlias(btnAntiAlias.Down);
        }

        private void btnDisplayScale_ItemClick(object sender, ItemClickEventArgs e)
        {
            // 图幅比例尺
            mainView?.ToolDisplayScale();
        }

        private void DelaunayButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            //默认Delaunay三角剖分
        }

        private void btnDelaunaySimple_ItemClick(object sender, ItemClickEventArgs e)
        {
            //激发Delaunay三角剖分
            mainView?.ToolDelaunay();
        }

        private void btnDelaunayConstraint_ItemClick(object sender, ItemClickEventArgs e)
        {
            //激发约束Delaunay
            mainView?.ToolDelaunayConstraint();
        }

        private void bbtnVoronoi_ItemClick(object sender, ItemClickEventArgs e)
        {
            //默认Voronoi图
        }

        private void bbtnVoronoi1_ItemClick(object sender, ItemClickEventArgs e)
        {
            //激发自然邻近法Voronoi图
            mainView?.ToolVoronoi();
        }

        private void bbtnVoronoi2_ItemClick(object sender, ItemClickEventArgs e)
        {
            //激发差值加权法Voronoi图
            mainView?.ToolVoronoi2();
        }

        /// <summary>
        /// The check item drives LayerPanelVisible; LayerPanel_VisibilityChanged keeps the check in
        /// step when the panel is closed or opened from the dock itself.
        /// </summary>
        private void bckiPanelLayer_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            //面板 图层
            LayerPanelVisible = bckiPanelLayer.Checked;
        }

        private void bckiPanelStatistic_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            //面板 报表
            StatisticPanelVisible = bckiPanelStatistic.Checked;
        }

        private void bckiPanelProperty_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            //面板 属性            
            if (PropertyPanel == null)
            {
                // Without a property panel the check item toggles but nothing else changes.
                return; //如果属性面板未启用，则返回
            }

            try
            {
                //属性面板是存在的，设置可见性
                PropertyPanelVisible = bckiPanelProperty.Checked;
            }
            finally
            {
            }




        }
        #endregion

        #region DockPanel嵌套系列接口


        //在StatusBar、Layer、Statistics面板的相关切换时进行
        public void MergePanels()
        {
            #region StatusBar

            // The statistic panel is emptied here and refilled in the statistics section below.
            // The status bar is unmerged before it is merged into ribbonMain.StatusBar, so each
            // call merges from an unmerged state.
            if (DrawerStatusBar != null)
            {
                StatisticPanel.ControlContainer.Controls.Clear();
                DrawerStatusBar.UnMergeStatusBar();
                drawerStatusBar.MergeStatusBar(ribbonMain.StatusBar);
            }

            #endregion

            #region Layer

            if (LayerControl != null)
            {
                //清空画面上的文档
                LayerPanel.ControlContainer.Controls.Clear();
                LayerPanel.ControlContainer.Controls.Add(LayerControl);
                // The panel title shows the current layer name, or nothing when there is no
                // current layer; UnMergePanels puts the fixed title back.
                LayerPanel.Text = DrawerView.CurrentLayer ?? "";//默认图层
                LayerControl.Dock = System.Windows.Forms.DockStyle.Fill;
                // Here AutoHide counts as hidden and unticks the check item, whereas
                // LayerPanel_VisibilityChanged counts AutoHide as shown.
                if (LayerPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Hidden || LayerPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.AutoHide)
                {
                    //置为隐藏
                    bckiPanelLayer.Checked = false;
                }
                else
                {
                    //置为显示
                    bckiPanelLayer.Checked = true;
                }

                // Removing the handler before adding it keeps exactly one subscription however
                // often MergePanels runs.
                LayerPanel.VisibilityChanged -= LayerPanel_VisibilityChanged;
                LayerPanel.VisibilityChanged += LayerPanel_VisibilityChanged;
            }

            #endregion

            #region Property(未设计完成)

            // The property control is placed only when both the panel and the control exist.
            if ((PropertyPanel != null) && (PropertyControl != null))
            {
                //清空画面上的文档
                PropertyPanel.ControlContainer.Controls.Clear();
                PropertyPanel.ControlContainer.Controls.Add(PropertyControl);
                PropertyControl.Dock = System.Windows.Forms.DockStyle.Fill;
            }

            #endregion

            #region 绘图面板

            // The graph control is moved only when the panel has a container and a control exists,
            // so the panel's earlier contents stay otherwise.
            if (CreateMapPanel != null)
            {
                if (CreateMapPanel.ControlContainer != null && GraphControl != null)
                {
                    CreateMapPanel.ControlContainer.Controls.Clear();
                    CreateMapPanel.ControlContainer.Controls.Add(GraphControl);
                    GraphControl.Dock = System.Windows.Forms.DockStyle.Fill;
                }
            }

            #endregion

            #region 统计制表

            if (StatisticControl != null)
            {
                //清空画面上的文档
                statisticPanel.ControlContainer.Controls.Clear();
                //添加面板文档
                StatisticPanel.ControlContainer.Controls.Add(StatisticControl);
                StatisticControl.Dock = System.Windows.Forms.DockStyle.Fill;
                // Uses the same visibility rule as the layer panel: Hidden or AutoHide unticks the
                // statistic check item.
                if (StatisticPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Hidden || StatisticPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.AutoHide)
                {
                    //置为隐藏
                    bckiPanelStatistic.Checked = false;
                }
                else
                {
                    //置为显示
                    bckiPanelStatistic.Checked = true;
                }

                // Same remove-then-add pattern, so repeated merges never fire
                // StatisticPanel_VisibilityChanged twice.
                StatisticPanel.VisibilityChanged -= StatisticPanel_VisibilityChanged;
                StatisticPanel.VisibilityChanged += StatisticPanel_VisibilityChanged;
            }

            #endregion
        }

        /// <summary>
        /// 撤销页面与视窗的嵌套联系
        /// </summary>
        public void UnMergePanels()
        {
            // Reverses MergePanels: the status bar is unmerged and the layer, property and
            // statistic panels are emptied. Each part is skipped when it is null.
            DrawerStatusBar?.UnMergeStatusBar();
            if (LayerPanel != null)
            {
                LayerPanel.ControlContainer.Controls.Clear();
                // Restores the fixed title that MergePanels replaced with the current layer name.
                LayerPanel.Text = "图层";
            }

            PropertyPanel?.ControlContainer.Controls.Clear();

            statisticPanel?.ControlContainer.Controls.Clear();
        }

        /// <summary>
        /// 把Form对象转换成UserControl对象
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        private System.Windows.Forms.UserControl ConvertFormToUserControl(System.Windows.Forms.Form form)
        {
            // Wraps a form in a new UserControl that it fills.
            System.Windows.Forms.UserControl control = new System.Windows.Forms.UserControl();
            form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            // A Form can be added to another control's Controls only when TopLevel is false;
            // adding a top-level form throws.
            form.TopLevel = false;
            control.Controls.Add(form);
            form.Dock = System.Windows.Forms.DockStyle.Fill;

            return control;
        }

        /// <summary>
        /// 底部新增面板，并加载对象
        /// </summary>
        /// <param name="panelName">panelName</param>
        /// <param name="panelText">panelText</param>
        /// <param name="childControl">UserControl</param>
        /// <param name="showCloseButton">showCloseButton</param>
        /// <param name="overwrite">overwrite</param>
        public DevExpress.XtraBars.Docking.DockPanel AddPanel2Bottom(string panelName, string panelText, System.Windows.Forms.Control childControl, bool showCloseButton = true, bool overwrite = true)
        {
            // Adds a tab under statisticPanel that hosts childControl and returns the new
            // DockPanel. With overwrite, a panel of the same Name is removed first, so repeated
            // calls with one name leave a single tab.
            statisticPanel.SuspendLayout();
            if (overwrite)
            {
                //重名移除原有面板
                RemoveBottomPanel(panelName);

            }
            //确保 centerPanel 可见并支持 Tabbed
            statisticPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            // Making statisticPanel visible and tabbed first means the new child appears as a tab
            // rather than a split.
            statisticPanel.Tabbed = true;
            //当前dockpanel下添加一个panel
            DevExpress.XtraBars.Docking.DockPanel childPanel = statisticPanel.AddPanel();
            // Name is what RemoveBottomPanel matches on, while Text is the tab caption that
            // FindPanelByText and IsChildPanelExist compare.
            childPanel.Name = panelName;
            childPanel.Text = panelText;
            childPanel.Options.ShowCloseButton = showCloseButton;
            // 确保 childPanel 在激活状态，这样它就会被选中
            if (statisticPanel.ParentPanel != null)
            {
                // 激活 childPanel，使其显示
                statisticPanel.ParentPanel.ActiveChild = childPanel;
                // Activating the child in the parent panel selects the new tab.
                statisticPanel.ParentPanel.Tabbed = true;
            }

            // Layout resumes before the dock manager update so the docking calls below work on a
            // laid-out panel.
            statisticPanel.ResumeLayout();
            // 开始批量更新
            dockManager1.BeginUpdate();
            // BeginUpdate and EndUpdate batch the visibility, registration and docking changes;
            // the finally block ends the batch even when one of them throws.
            try
            {
                childPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                //添加dockpanel到dockmanager里进行管理
                dockManager1.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Fill, childPanel);
                //将dockpanel放到parentPanel中
                childPanel.DockTo(statisticPanel, DevExpress.XtraBars.Docking.DockingStyle.Fill);
            }
            finally
            {
                // 结束批量更新并恢复布局
                dockManager1.EndUpdate();
            }


            //给childPanel添加承载文档
            childControl.Dock = DockStyle.Fill;
            // Only a Form or a GridControl is put into childPanel; a control of any other type
            // gets Dock set but is not added. An embedded form must be non-top-level and is shown
            // explicitly, because adding it does not make it visible.
            if (childControl is Form f)
            {
                f.TopLevel = false;
                f.FormBorderStyle = FormBorderStyle.None;
                childPanel.Controls.Add(f);
                f.Show();
                f.Dock = DockStyle.Fill;
            }
            else if (childControl is GridControl g)
            {
                childPanel.Controls.Add(g);
                g.Show();
                g.Dock = DockStyle.Fill;
            }
            //刷新panel
            statisticPanel.Parent?.Refresh();
            // Returned so the caller can keep or later close the tab it hosts.
            return childPanel;
        }


        /// <summary>
        /// Searches the DockPanel children of statisticPanel.ParentPanel for the given Name and
        /// removes the first match. When there is no parent panel or no match, nothing is removed.
        /// </summary>
        public void RemoveBottomPanel(string panelName)
        {

            //任何一层，统计制表，生产报告，单属性查图公用添加dockPanel的功能调用方法
            //获取当前最底面板
            var childDockPanel = statisticPanel.ParentPanel;
            //获取当前最底层中是否存在childPanel

            var existPanel = childDockPanel?.Controls.OfType<DevExpress.XtraBars.Docking.DockPanel>().FirstOrDefault(p => p.Name == panelName);

            if (existPanel != null)
            {
                statisticPanel.ParentPanel.RemovePanel(existPanel);
            }
        }


        public void ClearBottomPanel()
        {
        }
        /// <summary>
        /// Returns the first panel known to dockManager1 whose caption equals text, or null when
        /// none does.
        /// </summary>
        private DockPanel FindPanelByText(string text)
        {
            return dockManager1.Panels.Cast<DockPanel>()
                .FirstOrDefault(x => x.Text == text);
        }
        // 检查面板是否已经包含指定名称的子面板
        private bool IsChildPanelExist(DockPanel dockPanel, string text)
        {
            // Checks only direct DockPanel children by caption, and returns false for a null
            // panel.
            return dockPanel?.Controls.OfType<DockPanel>().Any(child => child.Text == text) ?? false;
        }

        /// <summary>
        /// 图层面板可见性变化事件，控制bckiPanelLayer按钮
        /// </summary>
        private void LayerPanel_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            // Layout is suspended while the check item is updated, and the check is written only
            // when it disagrees with the panel. Setting it runs bckiPanelLayer_CheckedChanged,
            // which sets LayerPanelVisible in turn.
            SuspendLayout();
            if (LayerPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Hidden)
            {
                if (bckiPanelLayer.Checked)
                {
                    bckiPanelLayer.Checked = false; ;
                }
            }
            // Visible and AutoHide both count as shown, so an auto-hidden layer panel keeps the
            // check item ticked.
            if (LayerPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible || LayerPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.AutoHide)
            {
                if (!bckiPanelLayer.Checked)
                {
                    bckiPanelLayer.Checked = true;
                }
            }
            ResumeLayout();
        }

        /// <summary>
        /// 统计制表面板可见性变化事件，控制bckiPanelStatistic按钮
        /// </summary>
        private void StatisticPanel_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            // Same rule as the layer panel, without suspending layout: Hidden unticks and Visible
            // or AutoHide ticks bckiPanelStatistic.
            if (StatisticPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Hidden)
            {
                if (bckiPanelStatistic.Checked)
                {
                    bckiPanelStatistic.Checked = false; ;
                }
            }
            if (StatisticPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible || StatisticPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.AutoHide)
            {
                if (!bckiPanelStatistic.Checked)
                {
                    bckiPanelStatistic.Checked = true;
                }
            }
        }
        #endregion

        #region 其他部分
        private void btnZoomWindow_ItemClick(object sender, ItemClickEventArgs e)
        {
            ;
        }

        private void btnDelaunay_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs the same simple triangulation as btnDelaunaySimple.
            mainView?.ToolDelaunay();
        }

        private void btnSetXyzClore_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView?.ToolZColor();
        }

        private void SimplifyButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView?.ToolSimplify();
        }

        private void btnImageCutPolygon_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView?.ToolImageCutPolygon();
        }

        private void btnIntersectRegionFill_DownChanged(object sender, ItemClickEventArgs e)
        {
            // While any of the three region-fill modes is down, btnCurveFill stays down; when all
            // three are up, the view's tool is restored. The same logic is repeated in the other
            // two DownChanged handlers.
            if (btnIntersectRegionFill.Down || btnLinkRegionFill.Down || btnAutoRegionFill.Down)
            {
                btnCurveFill.Down = true;
            }
            else
            {
                mainView.ToolRestore();
            }
        }

        private void btnIntersectRegionFill_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes UpdateBarItemsStatus the clicked button and mainView.ToolCurveConnectFill as
            // a delegate; the link and auto fill buttons do the same with their own tools.
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolCurveConnectFill);
        }

        private void btnLinkRegionFill_DownChanged(object sender, ItemClickEventArgs e)
        {
            if (btnIntersectRegionFill.Down || btnLinkRegionFill.Down || btnAutoRegionFill.Down)
            {
                btnCurveFill.Down = true;
            }
            else
            {
                mainView.ToolRestore();
            }
        }

        private void btnLinkRegionFill_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolSolidLink);
        }

        private void btnAutoRegionFill_DownChanged(object sender, ItemClickEventArgs e)
        {
            if (btnIntersectRegionFill.Down || btnLinkRegionFill.Down || btnAutoRegionFill.Down)
            {
                btnCurveFill.Down = true;
            }
            else
            {
                mainView.ToolRestore();
            }
        }

        private void btnAutoRegionFill_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolSolidAuto);
        }
        #endregion

        #region 井点与直线类型绘图
        private void btiWellGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The tool starts only when the button goes down; a click that releases it does
            // nothing here.
            if (btiWellGroup.Down)
            {
                mainView.ToolWellGroup();
            }
        }
        #endregion

        private void bbtnGridProgress_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The facies editor and the grid editor are not allowed to run together; an open
            // window with the facies editor's title blocks this one.
            if (FindGridEditorProcess(KedGridEditor.FormMain.ProcessName))
            {
                _ = MessageBox.Show("沉积相编辑正在运行中，请结束后再使用等网编辑！", "启动编辑",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only one grid editor is allowed; an open window with its title stops a second one.
            if (FindGridEditorProcess(KepGridEditor.FormMain.ProcessName))
            {
                _ = MessageBox.Show("编辑模块正在运行中，请结束后再启动！", "启动编辑",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            IntPtr drawerXY = mainView.DrawerXY;
            // The editor receives the layer names chosen through the popup, joined with ';'. A
            // cleared setting arrives as an empty string.
            var edit = new KepGridEditor.FormMain(DrawerView.ViewControl.Geo, GridContourLayer, GridFaultLayer, ControlPointLayer, OtherLineLayer)
            {
                StartPosition = FormStartPosition.CenterParent,
            };
            // After the editor pushes data back, the layer tree is reloaded, the tool reset and
            // the map redrawn, and the document is marked modified so the change can be saved.
            edit.PushDataClick += delegate
            {
                LayerControl.LoadLayerTree();
                mainView.RestoreToolDefault();
                mainView.ToolRedraw();
                mainView.SetDocumentModified(true);
            };
            // Shown modeless. The closing handler is attached after Show and resets the view's
            // tool when the editor closes.
            edit.Show();
            edit.FormClosing += (editorForm, ea) =>
            {
                mainView.RestoreToolDefault();
            };

            // Called without a tool delegate, unlike the region-fill buttons.
            UpdateBarItemsStatus((BarButtonItem)e.Item);
        }

        private void bbtnOutline_ItemClick(object sender, ItemClickEventArgs e)
        {

            // Only one outline window is allowed at a time, judged by an open window with the same
            // title.
            if (FindGridEditorProcess(RiverPortray.FormMain.ProcessName))
            {
                _ = MessageBox.Show("轮廓刻画模块正在运行中，请结束后再启动！", "启动轮廓刻画",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            IntPtr drawerXY = mainView.DrawerXY;

            // The outline editor gets the view handle (drawerXY) directly rather than the geometry
            // and layer settings.
            var edit = new RiverPortray.FormMain(drawerXY)
            {
                TopMost = false,

            };
            // After data is pushed back, the view resets its tool, redraws, reloads its layer tree
            // and is marked modified.
            edit.PushDataClick += (btn, ea) =>
            {
                mainView.ToolDefault();
                mainView.ToolRedraw();
                mainView.LoadLayerTree();
                mainView.SetDocumentModified(true);
            };
            // Shown modeless and owned by this control.
            edit.Show(this);
        }

        // 检查指定的窗口是否存在
        private bool FindGridEditorProcess(string processName)
        {

            // Despite its name, this scans the titles of the application's open forms rather than
            // operating-system processes; the first title equal to processName returns true.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Text == processName)
                {
                    return true;
                }
            }
            return false;
        }

        private void btnSymbolManager_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditFileSymbol();
        }

        public void EditFileSymbol()
        {
            // The symbol folder sits beside the startup folder, so a startup path of <root>\bin
            // gives <root>\Symbol.
            string desktopPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ".."));
            string filePath = System.IO.Path.Combine(desktopPath, @"Symbol");
            // Without a drawing view the symbol UI opens with no view attached; otherwise it gets
            // mainView.
            if (DrawerView == null)
            {
                SymbolHelp.ShowSymbolUI(null, filePath);
            }
            else
            {
                SymbolHelp.ShowSymbolUI(mainView, filePath);
            }
        }

        public UCVtkEdit VtkEdit { get; set; }

        /// <summary>
        /// The fault editor is closed and the field cleared when the control's window handle goes
        /// away.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            faultEditForm?.Close();
            faultEditForm = null;
            base.OnHandleDestroyed(e);
        }

        private void bbtnFaultBroaden_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Keeps a single fault editor: while one is open, further clicks do nothing. When it
            // closes, the FormClosed handler clears the field, releases the button and refreshes
            // the bar item state, so the next click opens a new one.
            if (faultEditForm == null)
            {
                faultEditForm = new FaultEditForm(mainView);
                faultEditForm.Show(this);
                faultEditForm.FormClosed += (s, _) =>
                {
                    faultEditForm = null;
                    bbtnFaultBroaden.Down = false;
                    UpdateBarItemsStatus(bbtnFaultBroaden);
                };
            }
        }

        private void bbtnFaultSimplyfy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Starts the fault simplify tool only when the button goes down.
            if (bbtnFaultSimplyfy.Down)
            {
                mainView?.ToolFaultSimply();
            }
        }

        private void bbtnCurveCaculate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes UpdateBarItemsStatus the clicked button with mainView.ToolMergeCurve as its
            // tool delegate.
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolMergeCurve);
        }
    }
}
