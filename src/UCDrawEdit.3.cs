/*
 * Routes the drawing editor's toolbar commands to the drawing view `mainView`. Most handlers
 * forward a click to one of its operations, either directly or through `UpdateBarItemsStatus` with
 * the clicked button and a tool method. Parent dropdown buttons are kept pressed while any of
 * their sub-modes is. Export handlers get a target path from `GetSaveFileName` and skip saving
 * when it comes back empty, and merge handlers pick a file and redraw afterwards. Layer pickers
 * share one popup tree: a `ShowingEditor` handler sets `popupTreeType` and seeds `layerPopNode`,
 * the Popup handler builds and marks the tree, and `QueryResultValue` returns `layerPopNode` as
 * the edited value.
 */
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GeoSigma.PcgReader;
using GeoSigma.UCDraw.Layer;
using GeoSigma.UCDraw.Tool;
using INIOpration;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace IxnoNia
{
    public partial class UCDrawEdit : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Keeps the delete dropdown's parent button in step with its sub-modes: the parent stays
        /// down while any of the three delete buttons is down, so turning one mode off does not
        /// release the parent while another remains on.
        /// </summary>
        private void btnDeleteOutRegion_DownChanged(object sender, ItemClickEventArgs e)
        {
            if (btnDelete.Down || btnDeleteOutRegion.Down || btnDeleteInRegion.Down)
            {
                btnDeleteMain.Down = true;
            }
            else
            {
                btnDeleteMain.Down = false;
            }
        }

        /// <summary>
        /// Unlike the `DownChanged` handlers, this copies only this button's state to the parent,
        /// then starts the in-region delete tool when pressed or calls `ToolRestore` when released.
        /// </summary>
        private void btnDeleteInRegion_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnDeleteMain.Down = btnDeleteInRegion.Down;
            if (btnDeleteInRegion.Down)
            {
                mainView.ToolDeleteIn();
            }
            else
            {
                mainView.ToolRestore();
            }
        }

        /// <summary>
        /// Same rule as the out-region handler: the parent is down exactly when at least one of
        /// `btnDelete`, `btnDeleteOutRegion` or `btnDeleteInRegion` is down.
        /// </summary>
        private void btnDeleteInRegion_DownChanged(object sender, ItemClickEventArgs e)
        {
            if (btnDelete.Down || btnDeleteOutRegion.Down || btnDeleteInRegion.Down)
            {
                btnDeleteMain.Down = true;
            }
            else
            {
                btnDeleteMain.Down = false;
            }
        }



        /// <summary>
        /// 查找曲线
        /// </summary>
        private void btnSearchMain_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The argument chooses the mode of the shared find tool; both find buttons pass false,
            // while the replace button passes true.
            mainView.ToolFind(false);
        }

        /// <summary>
        /// 查找曲线
        /// </summary>
        private void btnFind_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolFind(false);
        }

        /// <summary>
        /// 替换曲线
        /// </summary>
        private void btnReplace_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passing true opens the same tool as the find buttons, in the mode the replace button
            // uses.
            mainView.ToolFind(true);
        }

        /// <summary>
        /// 过滤曲线
        /// </summary>
        private void btnFilter_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolFilter();
        }

        /// <summary>
        /// 全选曲线和点
        /// </summary>
        private void btnSelectAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolSelectAll();
        }

        /// <summary>
        /// 全选选曲线
        /// </summary>
        private void btnSelectAllCurve_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolSelectAllCurve();
        }

        /// <summary>
        /// 全选选点
        /// </summary>
        private void btnSelectAllPoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolSelectAllPoint();
        }

        /// <summary>
        /// 清除点属性
        /// </summary>
        private void btnClearPointProperty_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The clicked item is cast to `BarButtonItem`, so this handler expects to be bound
            // only to plain bar buttons; a different item type would throw `InvalidCastException`.
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolClearPointProperty);
        }

        /// <summary>
        /// 设置点属性
        /// </summary>
        private void btnSetPointPropert_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes the button field itself rather than `e.Item`.
            UpdateBarItemsStatus(btnSetPointPropert, mainView.ToolSetPointProperty);
        }

        //清除曲线属性
        private void btnClearCurveProperty_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolClearCurveProperty);
        }

        // 设置曲线属性
        private void btnSetCurveProperty_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Called directly rather than through `UpdateBarItemsStatus`, unlike the neighbouring
            // property handlers, so no button state is passed along.
            mainView.ToolSetCurveProperty();
        }



        /// <summary>
        /// 左对齐
        /// </summary>
        private void btnAlignLeft_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolAlignLeft();
        }

        /// <summary>
        /// 右对齐
        /// </summary>
        private void btnAlignRight_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolAlignRight();
        }

        /// <summary>
        /// 上对齐
        /// </summary>
        private void btnAlignTop_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolAlignTop();
        }

        /// <summary>
        /// 底对齐
        /// </summary>
        private void btnAlignBottom_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolAlignBottom();
        }

        /// <summary>
        /// 中部对齐
        /// </summary>
        private void btnAlignMiddle_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The middle button maps to vertical centring (`ToolAlignCenterV`), and the center
            // button below maps to horizontal centring (`ToolAlignCenterH`).
            mainView.ToolAlignCenterV();
        }

        /// <summary>
        /// 中间对齐
        /// </summary>
        private void btnAlignCenter_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolAlignCenterH();
        }

        /// <summary>
        /// 左右翻转
        /// </summary>
        private void btnMirrorH_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolMirrorH();
        }

        /// <summary>
        /// 上下翻转
        /// </summary>
        private void btnMirrorV_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolMirrorV();
        }

        /// <summary>
        /// 坐标计算
        /// </summary>
        private void btnCoordinateCalculate_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolCoordinateChange();
        }

        /// <summary>
        /// 坐标交换
        /// </summary>
        private void btnCoordinateExchange_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolCoordinateExchange();
        }

        private void btnImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ImportDataFile();
        }

        private void btnExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ExportDataFile();
        }
        /// <summary>
        /// 图像裁剪
        /// </summary>
        private void btnImageCutRectangle_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolImageCutRange();
        }

        /// <summary>
        /// 多边形切图 - 抓图
        /// </summary>
        private void btnImageCutEx_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolImageCutRangeEx();
        }

        /// <summary>
        /// 图像裁剪
        /// </summary>
        private void btnImageCutAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolImageCutAll();
        }

        /// <summary>
        /// 图像裁剪
        /// </summary>
        private void btnImageCutWindow_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolImageCutWindow();
        }


        /// <summary>
        /// Shows a modal save dialog with the given filter and returns the chosen path, or
        /// `string.Empty` when the user cancels; callers treat an empty result as "do nothing".
        /// </summary>
        private string GetSaveFileName(string extName)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = extName;
            saveFileDialog.FileName = "新建文件";
            // With `AddExtension` set, a name typed without an extension gets the one from the
            // selected filter appended.
            saveFileDialog.AddExtension = true;
            // `RestoreDirectory` puts the process's current directory back after the dialog
            // closes, so browsing here does not change relative paths elsewhere.
            saveFileDialog.RestoreDirectory = true;

            // Passing `this` as owner keeps the dialog modal to the form hosting this control.
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return string.Empty;
            }
            return saveFileDialog.FileName.ToString();

        }

        private void btnTake2Symbol_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the other take-out handlers, no path is asked for here; `FileSaveToMark`
            // receives no file name.
            mainView.FileSaveToMark();
        }

        private void btnTake2Xyz_ItemClick(object sender, ItemClickEventArgs e)
        {
            string extName = @"XYZ File (*.xyz)|*.xyz|All Files(*.*)|*.*||";
            var fileName = GetSaveFileName(extName);
            // An empty name means the dialog was cancelled, and the empty branch leaves the
            // drawing unsaved.
            if (string.IsNullOrEmpty(fileName))
            {

            }
            else
            {
                mainView.FileSaveToXyz(fileName);
            }
        }

        private void btnTakeCurves_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each take-out handler below follows the same pattern with the .kev filter and
            // differs only in which `FileSave*` method receives the path.
            string extName = @"KE Files (*.kev)|*.kev|All file(*.*)|*.*||";
            var fileName = GetSaveFileName(extName);
            if (string.IsNullOrEmpty(fileName))
            {

            }
            else
            {
                mainView.FileSaveCurve(fileName);
            }
        }

        private void btnTakeDisplay_ItemClick(object sender, ItemClickEventArgs e)
        {
            string extName = @"KE Files (*.kev)|*.kev|All file(*.*)|*.*||";
            var fileName = GetSaveFileName(extName);
            // The inverted test is equivalent to the empty-branch form used by the other take-out
            // handlers.
            if (!string.IsNullOrEmpty(fileName))
            {
                mainView.FileSaveView(fileName);
            }
        }

        private void btnTakeFilled_ItemClick(object sender, ItemClickEventArgs e)
        {
            string extName = @"KE Files (*.kev)|*.kev|All file(*.*)|*.*||";
            var fileName = GetSaveFileName(extName);
            if (!string.IsNullOrEmpty(fileName))
            {
                mainView.FileSaveSolid(fileName);
            }

        }

        private void btnTakePoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            string extName = @"KE Files (*.kev)|*.kev|All file(*.*)|*.*||";
            var fileName = GetSaveFileName(extName);
            if (string.IsNullOrEmpty(fileName))
            {

            }
            else
            {
                mainView.FileSavePoint(fileName);
            }
        }

        private void btnTakePurerCurves_ItemClick(object sender, ItemClickEventArgs e)
        {
            string extName = @"KE Files (*.kev)|*.kev|All file(*.*)|*.*||";
            var fileName = GetSaveFileName(extName);
            if (string.IsNullOrEmpty(fileName))
            {

            }
            else
            {
                mainView.FileSaveCleanCurve(fileName);
            }
        }

        private void btnTakeSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            string extName = @"KE Files (*.kev)|*.kev|All file(*.*)|*.*||";
            var fileName = GetSaveFileName(extName);
            if (!string.IsNullOrEmpty(fileName))
            {
                mainView.FileSaveSelect(fileName);
            }
        }

        private void btnTakeTexts_ItemClick(object sender, ItemClickEventArgs e)
        {
            string extName = @"KE Files (*.kev)|*.kev|All file(*.*)|*.*||";
            var fileName = GetSaveFileName(extName);
            if (string.IsNullOrEmpty(fileName))
            {

            }
            else
            {
                mainView.FileSaveText(fileName);
            }
        }



        /// <summary>
        /// Empty handler: the merge items below do the merging.
        /// </summary>
        private void btnMergeFile_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Merges a chosen .kev or .pcg file into the current drawing, then redraws so the merged
        /// content appears.
        /// </summary>
        private void bbtnPlaneFigure_ItemClick(object sender, ItemClickEventArgs e)
        {
            var openFile = new OpenFileDialog();
            openFile.Title = "合并文件";
            openFile.Filter = @"*.kev|*.kev|*.pcg|*.pcg|*.*|*.*";
            openFile.FilterIndex = 0;
            // With single selection, `FileName` holds the one chosen path that is passed on.
            openFile.Multiselect = false;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                mainView.FileMerge(openFile.FileName, false);
                // The redraw follows the merge; without it the merged objects would not show until
                // the next repaint.
                mainView.ToolRedraw();
            }
        }
        /// <summary>
        /// Same flow as the plane-figure merge, limited to .pcg files and routed to the well-pole
        /// merge.
        /// </summary>
        private void bbtnWellFigure_ItemClick(object sender, ItemClickEventArgs e)
        {
            var openFile = new OpenFileDialog();
            openFile.Title = "合并单井图文件";
            openFile.Filter = @"*.pcg|*.pcg";
            openFile.FilterIndex = 0;
            openFile.Multiselect = false;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                mainView.WellPoleFileMerge(openFile.FileName, false);
                mainView.ToolRedraw();
            }
        }
        /// <summary>
        /// Same flow again, routed to the multi-well section merge.
        /// </summary>
        private void bbtnSectionFigure_ItemClick(object sender, ItemClickEventArgs e)
        {
            var openFile = new OpenFileDialog();
            openFile.Title = "合并剖面图文件";
            openFile.Filter = @"*.pcg|*.pcg";
            openFile.FilterIndex = 0;
            openFile.Multiselect = false;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                mainView.MultiWellSectionFileMerge(openFile.FileName, false);
                mainView.ToolRedraw();
            }
        }
        private void btnProjection_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolSetProjection();
        }

        private void btnProjectionChange_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolProjectionChange();
        }

        private void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.PrintDraw();
        }


        private void btnSaveMain_ItemClick(object sender, ItemClickEventArgs e)
        {
            // `SaveFile` reports success as a bool; only a false result produces the failure
            // message box.
            if (!SaveFile()) MessageBox.Show("保存文件失败");
        }

        private void btnSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveAs();
        }

        private void btnBKGrid_DownChanged(object sender, ItemClickEventArgs e)
        {
            // `DownChanged` fires after the toggle flips, so `Down` already holds the new state
            // when it is passed on.
            mainView.DisplayBackgroundGrid(btnBKGrid.Down);
        }

        private void btnBkGridSize_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolSetBKGridSize();
        }

        private void btnHighLight_DownChanged(object sender, ItemClickEventArgs e)
        {
            // Highlighting follows the toggle's new pressed state.
            mainView.ToolEnableHighLight(btnHighLight.Down);
        }

        private void btnDrawArc_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The arc, chord, fan and polygon buttons each hand their own button and tool method
            // to `UpdateBarItemsStatus`; the parent shape button is refreshed separately through
            // `setDropDownButtonStatus`.
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolAcr);
        }

        private void btnDrawChord_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolChord);
        }

        private void btnDrawFan_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolPie);
        }

        private void btnDrawPentagon_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolEquilateral);
        }

        private void btnDrawShape_DownChanged(object sender, ItemClickEventArgs e)
        {
            setDropDownButtonStatus(btnDrawShape);
        }

        private void btnDrawFractionPoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolDrawFractionPoint);
        }

        private void btnDrawCrossPoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolAddCrossPoint);
        }

        private void btnDrawCrossPointMain_ItemClick(object sender, ItemClickEventArgs e)
        {
            setDropDownButtonStatus(btnDrawCrossPointMain);
        }

        /// <summary>
        /// The cross-point parent is down while either the cross-point or the fraction-point mode
        /// is down, and released when both are up.
        /// </summary>
        private void SetCrossPointMainStatus()
        {
            if (btnDrawCrossPoint.Down || btnDrawFractionPoint.Down)
            {
                btnDrawCrossPointMain.Down = true;
            }
            else
            {
                btnDrawCrossPointMain.Down = false;
            }
        }

        private void btnCutOutRectangle_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolCutOutByRect);
        }

        private void btnCutOutPick_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolCutOutByPickup);
        }

        private void btnCutOutMain_DownChanged(object sender, ItemClickEventArgs e)
        {
            // `as` yields null if the item is not a `BarButtonItem`, and that null is what
            // `setDropDownButtonStatus` receives.
            setDropDownButtonStatus(e.Item as BarButtonItem);
        }

        private void btnCutInPickup_DownChanged(object sender, ItemClickEventArgs e)
        {
            // The cut-in modes are wired to `DownChanged` rather than `ItemClick`, so they react
            // to every toggle of the button's state.
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolCutInByPickup);
        }

        private void btnCutInRectangle_DownChanged(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolCutInByRect);
        }

        private void btnCutInMain_DownChanged(object sender, ItemClickEventArgs e)
        {
            setDropDownButtonStatus(e.Item as BarButtonItem);
        }

        private void btnCurveNameMain_DownChanged(object sender, ItemClickEventArgs e)
        {
            // The parent curve-name button stays down while any of its five sub-mode buttons is
            // down.
            if (btnCurveNameSet.Down || btnCurveName2Z.Down || btnCurveNameFromZ.Down || btnCurveNameFindEmpty.Down || btnContourNameSet.Down)
            {
                btnCurveNameMain.Down = true;
            }
            else
            {
                btnCurveNameMain.Down = false;
            }
        }

        private void btnCurveNameSet_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolCurveNameSet);
        }

        private void btnContourNameSet_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolSetContourName);
        }
        private void btnCurveName2Z_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolCurveName2z);
        }

        private void btnCurveNameFromZ_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolCurveZ2Name);
        }

        private void btnCurveNameFindEmpty_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolCurveFindEmptyName);
        }

        private void btnGridGenerateContour_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The null-conditional call makes the grid buttons do nothing while `mainView` is
            // null.
            this.mainView?.GridGeneraterContour();
        }

        private void btnGridSmooth_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.mainView?.ToolGridSmooth();
        }

        private void btnGridSetZValue_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.mainView?.ToolGridSetZValue();
        }

        /// <summary>
        /// Despite the Async suffix this runs synchronously; it only refreshes the parent dropdown
        /// state for grid generation.
        /// </summary>
        private void btnContourGenerateGrid_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            //生成网格
            setDropDownButtonStatus(btnContourGenerateGrid);
        }
        private void bbtnDataGenerateGrid_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The call is not awaited, so the handler returns without waiting for mesh creation.
            mainView?.CreateMeshByDataAsync();
        }

        private void bbtnImageGenerateGrid_ItemClick(object sender, ItemClickEventArgs e)
        {
            //图片生成网格
            mainView?.CreateMeshByImageAsync();
        }

        private void btnGridVolume_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.mainView?.ToolGridVolumeCalculate();
        }

        private void ckbGridAnti_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // This reads `bbtnMeshPack.Down`, not the state of the item that raised the event.
            this.mainView?.ToolGridEnablePack(this.bbtnMeshPack.Down);
        }

        private void btnCurveExtendSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.mainView?.ToolCurveExtendSetting();
        }

        private void btnCoordinateAdjust4Point_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.mainView?.ToolCalibration4();
        }

        private void btnCoordinateAdjust2Point_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.mainView?.ToolCalibration2();
        }

        /// <summary>
        /// Forces a mesh repack. `ForceMeshPack` is raised before the call so `ToolGridEnablePack`
        /// sees it, and it is cleared afterwards so later ordinary toggles do not also force. The
        /// handler reads neither argument, which is why the layer-change handlers can call it with
        /// null, null.
        /// </summary>
        private void bbtnMeshPackForce_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ForceMeshPack = true;
            // Pressing the pack button first means the value passed on the next line is always
            // true.
            bbtnMeshPack.Down = true;
            this.mainView?.ToolGridEnablePack(this.bbtnMeshPack.Down);
            mainView.ForceMeshPack = false;
        }

        private void bbtnPolygonConnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The connect tool is started with false here.
            this.mainView?.ToolCurveConnect(false);
        }

        private void bbtnCurveNodeInsert_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.mainView?.ToolCurveDensity();
        }

        private void bbtnSurfaceCurveZ_DownChanged(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolCurveZFromSuface);
        }

        private void bbtnCurveNodeRedundant_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.mainView?.ToolCurveRedundancy();
        }

        private void bbtnCurveSmooth_DownChanged(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolCurveSmooth);
        }

        private void bbtnShape2Curve_DownChanged(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus((BarButtonItem)e.Item, mainView.ToolShape2Curve);
        }



        /// <summary>
        /// 压平网格关闭回调
        /// </summary>
        private void ppcEditorMeshPack_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {

        }

        private void ppcEditorMeshPack_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
        }

        private void ppc3dLayerEdit_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
        }

        /// <summary>
        /// The popup edit's committed value is always replaced by `layerPopNode`, so whatever the
        /// popup tree left there becomes the edit value; the equality test only avoids reassigning
        /// an equal value.
        /// </summary>
        private void ppcEditorMeshPack_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            if (e.Value == null || !e.Value.Equals(layerPopNode))
            {
                e.Value = layerPopNode;
            }
        }

        /// <summary>
        /// Same rule for the 3D layer popup: the result always comes from `layerPopNode`.
        /// </summary>
        private void ppc3dLayerEdit_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            if (e.Value == null || !e.Value.Equals(layerPopNode))
            {
                e.Value = layerPopNode;
            }
        }

        /// <summary>
        /// Rebuilds the shared layer tree each time a picker opens and marks the layers already
        /// stored in `layerPopNode`. Multi-choice picker types get checkboxes and may hold several
        /// layers, while the others select a single node.
        /// </summary>
        private void ppcEditorMeshPack_Popup(object sender, System.EventArgs e)
        {
            var current = LayerControl.GetLayerNodes();

            // Checkboxes are on only for the listed multi-choice types; the grid contour type is
            // not among them, so it stays single-select.
            trvLayer.CheckBoxes = (popupTreeType == "网格编辑控制点图层" || popupTreeType == "网格编辑断层图层" || popupTreeType == "网格编辑附加线图层" || popupTreeType == "沉积相井位图层" || popupTreeType == "沉积相附加线图层" || popupTreeType == "3维显示挖空图层" || popupTreeType == "3维显示边界范围" || popupTreeType == "3维显示井图层");
            trvLayer.Nodes.Clear();
            // The layer root must be added to the tree before the search below, because `FullPath`
            // is read from nodes placed in a `TreeView`.
            trvLayer.Nodes.Add(current);
            trvLayer.Nodes[0].Expand();

            // All checks are cleared first so marks from the previous picker do not carry over
            // into this one.
            var allNodes = TreeViewHelper.TraverseTreeNode(trvLayer.Nodes[0]);
            trvLayer.Nodes[0].Checked = false;
            allNodes.ForEach(n => n.Checked = false);

            // Types listed here get a "<无>" entry at the top. It is inserted after `Nodes[0]` was
            // used as the layer root, because from here on index 0 is that entry and the root sits
            // at index 1.
            if (popupTreeType == "网格编辑控制点图层" || popupTreeType == "网格编辑断层图层" || popupTreeType == "网格编辑等值线图层" || popupTreeType == "网格编辑附加线图层" || popupTreeType == "沉积相井位图层" || popupTreeType == "沉积相附加线图层" || popupTreeType == "3维显示挖空图层" || popupTreeType == "3维显示边界范围" || popupTreeType == "3维显示井图层")
            {
                trvLayer.Nodes.Insert(0, "<无>");
            }

            // Stored values are paths below the root, so each one is prefixed with this root text
            // and a backslash to match `FullPath`, which uses the default separator.
            string startNodeValue = "图层";
            List<string> searchNodleValues = new List<string>();
            if (trvLayer.CheckBoxes)
            {
                // In checkbox mode the stored value is a semicolon list, and empty pieces are
                // dropped; for example "A;B;" gives "A" and "B".
                searchNodleValues = layerPopNode.Split(';').Where(n => !string.IsNullOrEmpty(n)).ToList();
            }
            // For single-select types, or a list that yields no pieces, the whole stored value is
            // searched as one path.
            if (searchNodleValues.Count == 0)
            {
                searchNodleValues.Add(layerPopNode);
            }
            foreach (var item in searchNodleValues)
            {
                // A value equal to the root text alone is skipped rather than searched as "图层\图层".
                if (item == startNodeValue)
                {
                    continue;
                }
                // Example: an item "A" becomes the path "图层\A", compared against each node's
                // `FullPath`.
                var fullValue = startNodeValue + "\\" + item;
                var searchNode = FindNodeByValue(current, fullValue);
                if (searchNode != null)
                {
                    // Ancestors are expanded so the matched node is visible when the popup opens.
                    Expand2Node(searchNode);
                    if (trvLayer.CheckBoxes)
                    {
                        searchNode.Checked = true;
                    }
                    else
                    {
                        trvLayer.SelectedNode = searchNode;
                        // In single-select mode only the first match is selected, and the loop
                        // stops there.
                        break;
                    }
                }
            }


        }

        /// <summary>
        /// Depth-first, preorder search returning the first node whose `FullPath` equals the given
        /// string, or null when no node in the subtree matches.
        /// </summary>
        TreeNode FindNodeByValue(TreeNode tnParent, string strValues)
        {
            if (tnParent == null) return null;
            if (tnParent.FullPath == strValues) return tnParent;

            TreeNode tnRet = null;
            foreach (TreeNode node in tnParent.Nodes)
            {
                tnRet = FindNodeByValue(node, strValues);
                if (tnRet != null) break;
            }
            return tnRet;
        }

        /// <summary>
        /// Expands every ancestor up to the root by recursing on `Parent`; the node itself is left
        /// collapsed.
        /// </summary>
        private void Expand2Node(TreeNode treeNode)
        {
            TreeNode treeNode2 = treeNode.Parent;
            if (treeNode2 != null)
            {
                treeNode2.Expand();
                Expand2Node(treeNode2);
            }
            else
            {
                //do nothing
            }
        }

        private void InitToolTip()
        {

        }

        private void bdtBorderLayer_ShowingEditor(object sender, DevExpress.XtraBars.ItemCancelEventArgs e)
        {
            // A type of its own, so the shared popup does not write the choice into the layer
            // property of the picker opened before.
            popupTreeType = "网格压平边界图层";
            // Seeding `layerPopNode` with the current border layer lets the popup mark it, and
            // gives `EditValueChanged` a value to compare against.
            layerPopNode = mainView.BorderLayer;
        }

        private void bdtBorderLayer_EditValueChanged(object sender, System.EventArgs e)
        {
            // Only a real change writes the new layer to `mainView` and triggers a forced repack,
            // so reopening the picker without a new choice does no extra work.
            if (!layerPopNode.Equals(mainView.BorderLayer))
            {
                mainView.BorderLayer = layerPopNode;
                bbtnMeshPackForce_ItemClick(null, null);
            }
        }

        private void btiWellLayer_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        private void btiDigEmptyLayer_EditValueChanged(object sender, System.EventArgs e)
        {
        }
        private void btiBorderControlLayer_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        private void bdtFaultLayer_ShowingEditor(object sender, DevExpress.XtraBars.ItemCancelEventArgs e)
        {
            // Same pattern as the border picker: this type value and the fault layer seed the
            // shared popup.
            popupTreeType = "网格压平断层图层";
            layerPopNode = mainView.FaultLayer;
        }

        private void bdtFaultLayer_EditValueChanged(object sender, System.EventArgs e)
        {
            // A changed fault layer is stored, then the mesh is repacked through the force handler
            // with null arguments.
            if (!layerPopNode.Equals(mainView.FaultLayer))
            {
                mainView.FaultLayer = layerPopNode;
                bbtnMeshPackForce_ItemClick(null, null);
            }
        }


        private void btiGridContourLayer_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        private void bdiGridFaultLayer_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Before the grid-editor menu opens, each layer editor is loaded from its property so it
        /// shows the current choice.
        /// </summary>
        private void ppmGridEditorLayer_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            btiGridContourLayer.EditValue = GridContourLayer;
            bdiGridFaultLayer.EditValue = GridFaultLayer;
            btiGridControlPointLayer.EditValue = ControlPointLayer;
            btnOtherLineLayer.EditValue = OtherLineLayer;
        }

        private void btiGridContourLayer_ShowingEditor(object sender, DevExpress.XtraBars.ItemCancelEventArgs e)
        {
            popupTreeType = "网格编辑等值线图层";
            layerPopNode = GridContourLayer;
            // Every grid-editor picker points the shared popup edit at `ppcMeshPack` before
            // opening, so the same tree container serves all four pickers.
            ppcEditorMeshPack.PopupControl = ppcMeshPack;
        }

        private void bdiGridFaultLayer_ShowingEditor(object sender, DevExpress.XtraBars.ItemCancelEventArgs e)
        {
            // The type value decides checkbox mode and the "<无>" entry when the popup builds the
            // tree.
            popupTreeType = "网格编辑断层图层";
            layerPopNode = GridFaultLayer;
            ppcEditorMeshPack.PopupControl = ppcMeshPack;
        }

        private void btiGridControlPointLayer_ShowingEditor(object sender, DevExpress.XtraBars.ItemCancelEventArgs e)
        {
            popupTreeType = "网格编辑控制点图层";
            // Seeds the popup with the current control-point layer so it opens with that choice
            // marked.
            layerPopNode = ControlPointLayer;
            ppcEditorMeshPack.PopupControl = ppcMeshPack;
        }

        private void btnOtherLineLayer_ShowingEditor(object sender, DevExpress.XtraBars.ItemCancelEventArgs e)
        {
            // Seeds the popup with the additional-line layer, whose type allows several checked
            // layers.
            popupTreeType = "网格编辑附加线图层";
            layerPopNode = OtherLineLayer;
            ppcEditorMeshPack.PopupControl = ppcMeshPack;
        }

    }
}
