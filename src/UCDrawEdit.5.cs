/*
 * Connects ribbon and menu commands on the drawing editor control to the main view and its
 * geometry object (`Geo`). It also moves 3D scene settings between the native scene-parameter
 * structure and the VTK property panel, and manages the satellite map layer, the facies tools and
 * disposal. Scene data flows one way at a time. `GetSceneParameterDetails` fills a
 * `KevVtkSceneParameter`, and `UpdatePropertyPanel` copies it into `UCVtkEdit.VtkProerty`,
 * converting colours and percentages along the way. The map layer needs an order of steps:
 * `btnAddMapLayer_ItemClick` stores the provider settings on `Geo` and fills the zoom list, and
 * only a later pick in that list builds the layer.
 */
using System;
using System.Diagnostics;
using System.IO;
using GeoSigma.SigmaDrawerUtil;
using GeoSigma.UCDraw;
using GeoSigma.UCDraw.Command;
using GeoSigma.UCDraw.KED;
using GeoSigma.UCDraw.UC;
using GeoSigma.UCDraw.UnsampleController;
using GeoSigmaDrawLib;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using SigmaDrawerElement;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Reflection;
using KedGridEditor;
namespace IxnoNia
{
    public partial class UCDrawEdit : XtraUserControl
    {
        #region 类事件
        private void bbtnJoinCurves_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView?.ToolAutoJoinCurves();
        }
        private void btnReverseZ_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The Z values are reversed before the question is asked. Answering No only skips the
            // contour-name reversal; the Z change stays.
            mainView?.ReverseCurveAndMeshZValue();
            DialogResult dialogResult = XtraMessageBox.Show("是否反转等值线？", "确认", (MessageBoxButtons)MessageBoxButtons.YesNo, (MessageBoxIcon)MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                mainView.ReverseCurveName();
            }
        }


        private void btnDeleteDuplicate_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView?.DeleteDuplicationElements();
        }
        private void barButtonItemVtk_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The argument carries the file and the hole, boundary and well layers so the 3D
            // viewer can build its scene. `LayerControl.GetVtkData` adds the rest just before the
            // event is raised.
            UCDraw.ShowVtkEventArgs arg = new UCDraw.ShowVtkEventArgs("Show Vtk Event triggered");
            arg.FilePath = this.FileFullName;
            arg.HoleLayer = this.HoleLayer;
            arg.BoundaryLayer = this.BorderControlLayer;
            arg.WellLayer = this.WellLayer;

            UCDraw.Drawer myDrawer3d = DrawerView.ViewControl.Drawer;
            IntPtr p = IntPtr.Zero;
            string mainLayer = GetMainMeshLayer();
            // A main mesh is looked up only while `VtkMainMesh` is still zero. With no main layer
            // name, the first mesh in the document is used; otherwise the mesh of that layer is
            // used. Either pointer is handed to `SetVtkMainMeshEvent` with the drawing's file
            // name.
            if (VtkMainMesh == IntPtr.Zero)
            {
                if (string.IsNullOrEmpty(mainLayer))
                {
                    p = myDrawer3d.Geo.GetKevFirstMesh();
                    myDrawer3d.SetVtkMainMeshEvent?.Invoke(myDrawer3d.DrawFileName, p);
                }
                else
                {
                    p = mainView.ViewControl.Geo.GetMainMeshByLayer3D(mainLayer);
                    myDrawer3d.SetVtkMainMeshEvent?.Invoke(myDrawer3d.DrawFileName, p);
                }
            }
            LayerControl.GetVtkData(arg);
            ShowVtkEvent?.Invoke(this, arg);
        }
        public void SetSceneParameter(IntPtr sceneParameter)
        {
            // The document is flagged as modified after the parameters are stored, so the changed
            // 3D settings count as an unsaved change. With no main view, both calls are skipped.
            GeoSigmaXY drawXY = mainView?.ViewControl.Drawer.Geo;
            drawXY?.VtkSetSceneParameter(sceneParameter);
            drawXY?.Sigma_SetDocumentModified(true);
        }
        public IntPtr GetSceneParameter()
        {
            // Returns `IntPtr.Zero` when there is no main view. `SetVtkSettings` treats zero as
            // "no scene parameters".
            GeoSigmaXY drawXY = mainView?.ViewControl.Drawer.Geo;
            if (drawXY == null)
            {
                return IntPtr.Zero;
            }
            IntPtr result = drawXY.VtkGetSceneParameter();
            return result;
        }
        public  bool GetSceneParameterDetails(ref KevVtkSceneParameter parameter)
        {
            GeoSigmaXY drawXY = mainView?.ViewControl.Drawer.Geo;
            if (drawXY == null)
            {
                return false;
            }
            bool result = drawXY.VtkGetSceneParameterDetails(ref parameter);
            return result;
        }
        public void SetVtkSettings(UCVtkEdit vtkChild)
        {
            // The panel is filled from the detailed structure first, then the raw parameter
            // pointer is handed to the child. If there is no pointer, the method returns without
            // touching the panel.
            if (vtkChild == null)
            {
                throw new ArgumentNullException("vtkChild");
            }
            IntPtr intPtr = GetSceneParameter();
            if (intPtr == IntPtr.Zero)
            {
                return;
            }
            UpdatePropertyPanel(vtkChild);
            vtkChild.SetSceneParameter(intPtr);
        }
        /// <summary>
        /// Scales each 0..1 component to 0..255 by truncation, so 0.5 gives (int)127.5 = 127 and
        /// 1.0 gives 255. `Color.FromArgb` throws for results outside 0..255, so components above 1
        /// or below 0 are not accepted.
        /// </summary>
        private System.Drawing.Color ColorFromDouble(double r, double g, double b)
        {
            // 将 0~1 范围转为 0~255
            int rInt = (int)(r * 255);
            int gInt = (int)(g * 255);
            int bInt = (int)(b * 255);

            // 创建颜色对象
            return System.Drawing.Color.FromArgb(rInt, gInt, bInt);
        }

        /// <summary>
        /// Reads red from bits 16 to 23, green from bits 8 to 15 and blue from bits 0 to 7, and
        /// makes the colour opaque. For example, 0x00FF8000 gives R=255, G=128, B=0.
        /// </summary>
        private System.Drawing.Color ColorRefToColor(uint color)
        {
            // 提取 RGB 分量，忽略 Alpha
            byte r = (byte)((color >> 16) & 0xFF);  // 16~23位是 R
            byte g = (byte)((color >> 8) & 0xFF); // 中间8位是 G
            byte b = (byte)(color & 0xFF);        // 低8位是 B

            // 创建 .NET 颜色对象，默认 Alpha 为 255
            return System.Drawing.Color.FromArgb(255, r, g, b);
        }

        /// <summary>
        /// Copies every field of the native scene structure into the property panel. If the details
        /// cannot be read, it returns and leaves the panel unchanged.
        /// </summary>
        private void UpdatePropertyPanel(UCVtkEdit vtkEdit)
        {
            try
            {
                UCDrawEdit ucDraw = this;
                KevVtkSceneParameter parameter = default(KevVtkSceneParameter);
                if (!ucDraw.GetSceneParameterDetails(ref parameter))
                {
                    return;
                }
                // Native flags are integers; any non-zero value means on.
                vtkEdit.VtkProerty.ShowMeshEdge = (int)parameter.m_showMeshLinearExtrusion != 0;
                vtkEdit.VtkProerty.ShowCoordinateGrid = (int)parameter.m_showAxies != 0;
                vtkEdit.VtkProerty.ShowScalarBar = (int)parameter.m_showScalarBar != 0;
                vtkEdit.VtkProerty.ShowCoordinateGridLine = (int)parameter.m_ShowCoordinateGridLine != 0;
                vtkEdit.VtkProerty.ShowMeshEdgeColorGradient = (int)parameter.m_ShowMeshEdgeColorGradient != 0;
                vtkEdit.VtkProerty.ZScale = parameter.m_zScale;
                vtkEdit.VtkProerty.MeshEdgeMode = (MeshEdgeModeEnum)parameter.m_mesh_edge_mode;
                vtkEdit.VtkProerty.Thickness = parameter.m_thickness;
                vtkEdit.VtkProerty.BackgroundColor = ColorFromDouble(parameter.m_background_color_r, parameter.m_background_color_g, parameter.m_background_color_b);
                vtkEdit.VtkProerty.CameraHAngle = parameter.m_camera_azimuth;
                vtkEdit.VtkProerty.CameraVAngle = parameter.m_camera_elevation;
                vtkEdit.VtkProerty.ActorAmbientColor = ColorFromDouble(parameter.m_actor_ambientColor_r, parameter.m_actor_ambientColor_g, parameter.m_actor_ambientColor_b);
                vtkEdit.VtkProerty.ActorDiffusedColor = ColorFromDouble(parameter.m_actor_diffuseColor_r, parameter.m_actor_diffuseColor_g, parameter.m_actor_diffuseColor_b);
                vtkEdit.VtkProerty.ActorSpecularColor = ColorFromDouble(parameter.m_actor_specularColor_r, parameter.m_actor_specularColor_g, parameter.m_actor_specularColor_b);
                // Ambient, diffuse and specular strengths are fractions here but percentages in
                // the panel. For example, 0.35 becomes 35, and the fraction is truncated, not
                // rounded.
                vtkEdit.VtkProerty.ActorAmbient = (int)(parameter.m_actor_ambient * 100.0);
                vtkEdit.VtkProerty.ActorDiffused = (int)(parameter.m_actor_diffuse * 100.0);
                vtkEdit.VtkProerty.ActorSpecular = (int)(parameter.m_actor_specular * 100.0);
                vtkEdit.VtkProerty.LightMode = ((parameter.m_light_mode == 0) ? LightModeEnum.DefaultLight : LightModeEnum.LightKit);
                // This ternary replaces the value cast on the earlier `MeshEdgeMode` line: 0 gives
                // `feMeshEdge`, and any other value gives `feIrregularMeshEdge`.
                vtkEdit.VtkProerty.MeshEdgeMode = ((parameter.m_mesh_edge_mode == 0) ? MeshEdgeModeEnum.feMeshEdge : MeshEdgeModeEnum.feIrregularMeshEdge);
                vtkEdit.VtkProerty.LightIntensity = (int)(parameter.m_light_intensity * 100.0);
                //光源颜色
                vtkEdit.VtkProerty.LightColor = ColorFromDouble(parameter.m_light_color_r, parameter.m_light_color_g, parameter.m_light_color_b);
                //光源环境光颜色
                vtkEdit.VtkProerty.LightAmbientColor = ColorFromDouble(parameter.m_light_ambientColor_r, parameter.m_light_ambientColor_g, parameter.m_light_ambientColor_b);
                //光源漫反射颜色
                vtkEdit.VtkProerty.LightDiffusedCorlor = ColorFromDouble(parameter.m_light_diffuseColor_r, parameter.m_light_diffuseColor_g, parameter.m_light_diffuseColor_b);
                //光源镜面反射颜色
                vtkEdit.VtkProerty.LightSpecularColor = ColorFromDouble(parameter.m_light_specularColor_r, parameter.m_light_specularColor_g, parameter.m_light_specularColor_b);
                //网格边缘颜色
                vtkEdit.VtkProerty.MeshEdgeColor = ColorFromDouble(parameter.m_mesh_edge_color_r, parameter.m_mesh_edge_color_g, parameter.m_mesh_edge_color_b);
                vtkEdit.VtkProerty.LightElevation = parameter.m_light_elevation;
                vtkEdit.VtkProerty.LightAzimuth = parameter.m_light_azimuth;
                vtkEdit.VtkProerty.SingularValueFilterFlag = parameter.m_singularValueFilterFlag != 0;
                vtkEdit.VtkProerty.SingularThreshold = parameter.m_singularThreshold;
                vtkEdit.VtkProerty.ZMaxScale = parameter.m_zMaxScale;
                // A well mode not defined in `WellModeEnum` falls back to `feCylinder` instead of
                // being cast to an unnamed value.
                vtkEdit.VtkProerty.WellMode = ((!Enum.IsDefined(typeof(WellModeEnum), parameter.m_wellMode)) ? WellModeEnum.feCylinder : ((WellModeEnum)parameter.m_wellMode));
                vtkEdit.VtkProerty.WellColumnHeight = parameter.m_wellColumnHeight;
                vtkEdit.VtkProerty.WellColumnRadius = parameter.m_wellColumnRadius;
                vtkEdit.VtkProerty.WellColumnColor = ColorRefToColor(parameter.m_wellColumnColor);
                vtkEdit.VtkProerty.WellColumnNameColor = ColorRefToColor(parameter.m_wellColumnNameColor);
                vtkEdit.VtkProerty.WellColumnNameSize = parameter.m_wellColumnNameSize;
                vtkEdit.VtkProerty.WellColumnNameGap = parameter.m_wellColumnNameGap;
                vtkEdit.VtkProerty.FaultMode = (FaultModeEnum)parameter.m_faultModeEnum;
                
                // Saved well-type colours are applied only when the panel already has a list of
                // well types. Only types already in that list are updated.
                if (vtkEdit.VtkProerty.WellTypeColorList.Count != 0)
                {
                    // The native string holds entries separated by ';', each "type,r,g,b". For
                    // example, "oil,255,0,0;gas,0,128,0" gives two colours.
                    string text = Marshal.PtrToStringBSTR(parameter.m_wellTypeColors);
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        string[] array = text.Split(';');
                        WellTypeColorCollection col_temp = new WellTypeColorCollection();
                        foreach (string item in array)
                        {
                            string[] array2 = item.Split(',');
                            // Entries with fewer than four fields, or with a non-integer
                            // component, are skipped silently.
                            if (array2.Length < 4)
                            {
                                continue;
                            }
                            int r, g, b;
                            if (int.TryParse(array2[1], out r) && int.TryParse(array2[2], out g) && int.TryParse(array2[3], out b))
                            {
                                col_temp.Add(new WellTypeColorItem(array2[0], System.Drawing.Color.FromArgb(255, r, g, b)));
                            }
                        }
                        // Matching is by exact type text. Saved types missing from the panel list
                        // are ignored, and panel types with no saved entry keep their current
                        // colour.
                        foreach (WellTypeColorItem item in col_temp)
                        {
                            foreach (WellTypeColorItem item2 in vtkEdit.VtkProerty.WellTypeColorList)
                            {
                                if (item2.Type.Equals(item.Type))
                                {
                                    item2.Value = item.Value;
                                }
                            }
                        }
                        vtkEdit.UpdateWellTypeColor();
                    }
                }
                vtkEdit.VtkProerty.WellSymbolRadius = parameter.m_wellSymbalRadius;
                vtkEdit.VtkProerty.WellColumnThrough = parameter.m_wellColumnThrough != 0;
                // The property grid is refreshed at the end so that it shows all the values set
                // above.
                vtkEdit.propertyGridControl.Refresh();
            }
            finally
            {
            }
        }
        private void WindowSync_DownChanged(object sender, ItemClickEventArgs e)
        {
            BarButtonItem item = (BarButtonItem)sender;
            // The toggle's pressed state is written to the shared configuration and saved at once,
            // so the sync setting survives a restart.
            DrawerConfig.Instance.SetConfigValue("MultiView", "OnSynchronize",item.Down);
            DrawerConfig.Instance.Save();
        }

        private void btnMeasure_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolMeasure();
        }

        private void btnRotation_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmRotation frm = new FrmRotation();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // Rotation runs only when the dialog is confirmed, around the chosen origin by the
                // chosen angle.
                mainView.Rotation(frm.RotationParameter.Origin.X, frm.RotationParameter.Origin.Y, frm.RotationParameter.Angle);
            }
        }


        private void barSnapItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            mainView?.ViewControl.Drawer.Geo.EnableSnape(barSnapItem.Checked);
        }
        private void ListBoxControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A negative index means nothing is selected, for example while the list is being
            // rebuilt.
            if (listBoxControl1.SelectedIndex < 0)
            {
                return;
            }
            string selectedValue = listBoxControl1.SelectedItem.ToString();
            // The button hint shows the current choice: either "无" or a zoom level.
            btnAddMapLayer.Hint = "卫星图片(" + selectedValue + ")";
            if (selectedValue == "无")
            {
                // "无" removes the map layer, turns map display off and drops the index handler.
                mainView.DeleteMapViewLayer();
                mainView.SetMapViewState(false);
                mainView.UpdateMapViewIndex -= updateMapViewIndex;
                if (btnAddMapLayer.DropDownControl != null)
                {
                    btnAddMapLayer.DropDownControl.HidePopup();
                }
            }
            else
            {
                // Any existing map layer is deleted first, so picking a new zoom level replaces
                // the old layer instead of adding a second one.
                mainView.DeleteMapViewLayer();
                if (btnAddMapLayer.DropDownControl != null)
                {
                    btnAddMapLayer.DropDownControl.HidePopup();
                }
                // Unhooked before it is hooked, so one handler stays when zoom levels are picked
                // one after another; the "无" branch unhooks it.
                mainView.UpdateMapViewIndex -= updateMapViewIndex;
                mainView.UpdateMapViewIndex += updateMapViewIndex;
                // Every item other than "无" is one of the integers added by `PopulateZoomLevels`,
                // so the conversion gets a numeric value.
                int selectedZoom = Convert.ToInt32(selectedValue);
                mainView.AddMapViewLayer(selectedZoom);
                mainView.SetMapViewState(true);
            }
            // Both branches end by rebuilding the layer tree and redrawing, so that the added or
            // removed map layer appears.
            mainView.LoadLayerTree();
            mainView.ViewControl.Redraw();
        }
        private void updateMapViewIndex()
        {

        }
        /// <summary>
        /// Fills the list with "无" and then zoom levels from 5 up to `maxZoom`. For example,
        /// `maxZoom` 8 gives 无, 5, 6, 7, 8. With `maxZoom` below 5, only "无" is left.
        /// </summary>
        public void PopulateZoomLevels(int maxZoom)
        {
            // 清空之前的选项
            this.listBoxControl1.Items.Clear();
            // "无" stays first, to switch the map layer off.
            this.listBoxControl1.Items.Add("无");
            // 解绑事件，避免在清空和添加选项时触发事件
            listBoxControl1.SelectedIndexChanged -= ListBoxControl1_SelectedIndexChanged;

            // 添加从5开始到maxZoom的选项

            for (int i = 5; i <= maxZoom; i++)
            {
                this.listBoxControl1.Items.Add(i);
            }

            // 重新绑定事件
            listBoxControl1.SelectedIndexChanged += ListBoxControl1_SelectedIndexChanged;
        }

        private void btnAddMapLayer_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The JSON path points to the provider configuration beside the application
            // executable. It is passed to the map manager dialog.
            GeoSigmaXY drawXY = mainView?.ViewControl.Drawer.Geo;
            string json = Path.Combine(Application.StartupPath, @"mapConfig.json");
            using (UCDraw.frmMapManager dialog = new UCDraw.frmMapManager(json))
            {
                TreeNode rootNode = LayerControl.GetLayerNodes();
                dialog.SetTreeView(rootNode);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Confirming with no provider chosen clears the map URL and leaves the zoom
                    // list as it was.
                    if(dialog.SelectedProvider==null)
                    {
                        drawXY.MapUrlString = null;
                        return;
                    }
                    string apiKey = dialog.SelectedProvider.Key;
                    string url = dialog.SelectedProvider.Url;
                    // The provider's key is placed wherever the URL contains "{tk}". A URL without
                    // that placeholder is stored unchanged.
                    url = url.Replace("{tk}", apiKey);
                    drawXY.MapUrlString = url;
                    drawXY.MapDBName = dialog.SelectedProvider.DbFileName;
                    drawXY.MapBorderLayer = dialog.BorderSelectionLayer;

                    // Only the "gcj02" coordinate system selects transform type 1. Any other
                    // value, including null, selects 0.
                    if (dialog.SelectedProvider.Crs == "gcj02")
                    {
                        drawXY.MapTransformType = 1; 
                    }
                    else
                    {
                        drawXY.MapTransformType = 0; 
                    }

                    // The zoom list is rebuilt up to this provider's maximum. The map layer itself
                    // is created only when a level is picked.
                    PopulateZoomLevels(dialog.SelectedProvider.MaxZoom);
                }
            }
        }

        private void ppmKEDGridEditorLayer_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The two layer editors are reloaded from the current properties every time the popup
            // opens, so they show the latest settings.
            btiKedGridControlPointLayer.EditValue = this.KedControlPointLayer;
            btnKedOtherLineLayer.EditValue = this.KedOtherLineLayer;
        }

        private void KEDButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The facies editor starts only if neither the contour grid editor nor another facies
            // editor is running; each case shows its own message.
            if (FindGridEditorProcess(KepGridEditor.FormMain.ProcessName))
                MessageBox.Show("等网编辑正在运行中，请结束后再使用沉积相编辑！", "启动编辑", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if (FindGridEditorProcess(KedGridEditor.FormMain.ProcessName))
            {
                MessageBox.Show("沉积相编辑正在运行中，请结束后再启动！", "启动编辑", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The facies legend map is requested from `Geo` before the editor form is built;
                // the form is given `Geo.FaciesMap`.
                DrawerView.ViewControl.Geo.GetFaciesLegendMap();
                IntPtr drawerXY = mainView.DrawerXY;

                KedGridEditor.FormMain frmMain = new KedGridEditor.FormMain(
                    DrawerView.ViewControl.Geo,
                    "等值线",
                    "断层",

                    KedControlPointLayer,
                    KedOtherLineLayer,
                    DrawerView.ViewControl.Geo.FaciesMap);

                // When the editor pushes its data back, the layer tree is reloaded, the tool is
                // reset to default, the view is redrawn and the document is marked modified.
                frmMain.PushDataClick += (object? btn, EventArgs ea) =>
                {
                    LayerControl.LoadLayerTree();
                    mainView.ToolDefault();
                    mainView.ToolRedraw();
                    mainView.SetDocumentModified(true);
                };
                frmMain.StartPosition = FormStartPosition.CenterScreen;
                // The editor opens without blocking (modeless), so the drawing stays usable while
                // it is open.
                frmMain.Show();
            }
        }

        private void bttonFacies_ItemClick(object sender, ItemClickEventArgs e)
        {
            UCDraw.FaciesInfoDialog dialog = new UCDraw.FaciesInfoDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // IDW uses the neighbour count and power settings. Every other method falls
                // through to the NN branch, which uses sigma and the open and close iteration
                // counts.
                if (dialog.SelectedMethod == UCDraw.AlgorithmMethod.IDW)
                {
                    mainView.GenerateIDWFacies(dialog.CsvPath, dialog.BorderSelectionLayer, dialog.GridInterval, dialog.SubBlockCount, dialog.IDWNeighbors, dialog.IDWPower, dialog.IsGenerateBoundary);
                }
                else
                {
                    mainView.GenerateNNFacies(dialog.CsvPath, dialog.BorderSelectionLayer, dialog.GridInterval, dialog.NNSigma, dialog.NNOpenIter, dialog.NNCloseIter, dialog.IsGenerateBoundary);
                }
            }
        }


        private void bttonKedFaciesLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.KedGrdGenerateFaciesLines();
        }

        private void bbtnMineralRights_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only one mineral-rights window is open at a time. Clicks while it is open do
            // nothing.
            if (mineralRightsForm == null)
            {
                mineralRightsForm = new GeoSigma.UCDraw.UC.MineralRights(mainView, mainView.ViewControl.Geo);
                // Clearing the field when the window closes lets the next click create a new
                // window.
                mineralRightsForm.FormClosed += (s, _) => { mineralRightsForm = null; };
                mineralRightsForm.Show(this);
            }
        }

        private void btnMask_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeNode rootNode = LayerControl.GetLayerNodes();
            // Layer sorting is switched off before the layer dialog opens, if it was on.
            if (mainView.GetLayerSort())
            {
                mainView.SetLayerSort(false);
            }

            using (UCDraw.TreeViewDialog dialog = new UCDraw.TreeViewDialog())
            {
                dialog.ConfigName = "maskLayerConfig";
                // Both panes of the dialog are given the same layer tree: one for choosing mask
                // layers and one for choosing range tags.
                dialog.SetDualTreeViews(rootNode, rootNode);
                if (dialog.ShowDialog() == DialogResult.OK)
                {

                    string maskLayers = dialog.maskLayers;
                    string maskRangeTags = dialog.maskRangeTags;
                    string[] arr = { "遮罩图层" };
                    // Any existing "遮罩图层" layer is deleted before the new mask is added, so
                    // applying the mask again replaces it instead of stacking another.
                    mainView.ViewControl.Geo.DeleteLayer(arr, false);
                    mainView.AddLayerMask(maskLayers, maskRangeTags);
                    mainView.LoadLayerTree();
                    mainView.ViewControl.Redraw();
                }
            }
        }
        #endregion

        #region 类方法
        protected override void Dispose(bool disposing)
        {
            // The idle handler is removed on every call, including finalizer calls where
            // `disposing` is false.
            Application.Idle -= new EventHandler(Application_Idle);
            if (disposing && components != null)
            {
                components.Dispose();
                ribbonMain.ToolTipController = null;
                ribbonMain.Dispose();
                // Child controls are disposed after the ribbon. The control itself is left for
                // `base.Dispose`.
                DisposeControlTree(this);
            }
            if (DrawerView != null)
            {
                // The main view is disposed and its field set to null, so later null-conditional
                // calls on `mainView` do nothing.
                mainView.Dispose();
                mainView = null;
            }
            if (this.VtkEdit != null)
            {
                // The VTK editor's link back to this control is cleared before its owner is told
                // to close it.
                this.VtkEdit.DrawEdit = null;
                CloseVtkEvent?.Invoke(this.VtkEdit);
            }
            if (disposing)
            {
                if (panelGraph != null)
                {
                    panelGraph.Dispose();
                    panelGraph = null;
                }
            }
            base.Dispose(disposing);
            // A full garbage collection runs and waits for finalizers. The remaining managed
            // memory, in bytes, is then written to the trace output.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            long totalMemory = GC.GetTotalMemory(true); // 强制执行垃圾回收并获取当前内存使用量
            Trace.WriteLine($"剩余内存：{totalMemory}");
        }
        protected void DisposeControlTree(Control ctrl)
        {
            // The loop always takes the first child. Disposing a control removes it from its
            // parent's `Controls` collection, which shrinks the count until the loop ends.
            while (ctrl.Controls.Count > 0)
            {
                Control subCtrl = ctrl.Controls[0];
                DisposeControlTree(subCtrl);
            }
            // The root control is skipped here, because `base.Dispose` disposes it afterwards.
            if (ctrl != this)
            {
                ctrl.Dispose();
            }
        }
        #endregion
    }
}
