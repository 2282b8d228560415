/*
 * Exercises the drawing editor by clicking its ribbon items and checking the engine calls each
 * click produces, the Down and Enabled states of buttons and the drawing's element counts. Clicks
 * collects the recorded call lines for a sequence of clicks. KeyUpInView and PickLayer use
 * reflection to reach non-public handlers, so they can stand in for a key release or an item's
 * popup editor. Tests that write the map config, toolbar layout or custom menu next to the
 * application delete or restore those files in finally. DoublingPlugIn is loaded from the custom
 * menu; when asked, it receives the selected elements' text and answers with a layer of its own.
 */
using System.Reflection;
using DevExpress.XtraBars;
using DrawerInterface;
using Xunit;

namespace IxnoNia.Tests;

public class UCDrawEditTests
{
    // The engine calls that clicking the items in turn makes, one a line, without the "engine: " prefix.
    private static string[] Clicks(UCDrawEdit draw, params string[] names)
    {
        // ClickItem runs once for each name, in the given order. Only lines that begin with the
        // 8-character prefix are kept, and the prefix is stripped, so callers compare bare text
        // such as ToolZoomIn(). RemoveEmptyEntries drops blank lines.
        return Ui.EngineCalls(() => names.ToList().ForEach(draw.ClickItem))
            .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
            .Where(line => line.StartsWith("engine: ")).Select(line => line.Substring(8).Trim()).ToArray();
    }

    /// <summary>
    /// The cast throws InvalidCastException if the named item is not a BarButtonItem.
    /// </summary>
    private static BarButtonItem Button(UCDrawEdit draw, string name) => (BarButtonItem)draw.ribbonMain.Item(name);

    // A key released in the drawing view, as the view's own key handling sees it.
    private static void KeyUpInView(UCDrawEdit draw, Keys keys)
    {
        // OnKeyUp is protected on Control, so reflection calls it on the view control.
        // MethodInfo.Invoke dispatches virtually, so the view's own override runs without the
        // control needing focus.
        typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(draw.DrawerView.ViewControl, new object[] { new KeyEventArgs(keys) });
    }

    [Fact]
    public void ViewCommandsZoomPanAndRefreshTheView() => Ui.Run(() =>
    {
        UCDrawEdit draw = Ui.MainForm().NewDrawing();
        // Zoom back starts disabled. After zoom in, zoom out and zoom all it is enabled, and three
        // zoom-back clicks use it up again; refresh adds nothing to go back to.
        Assert.False(Button(draw, "btnZoomBack").Enabled);
        Assert.Equal(new[] { "ToolZoomIn()", "ToolZoomOut()", "ToolViewAll()", "ToolRedraw()" },
            Clicks(draw, "btnZoomIn", "btnZoomOut", "btnZoomAll", "btnRefresh"));
        Assert.True(Button(draw, "btnZoomBack").Enabled);
        Assert.Equal(new[] { "ToolZoomBack()", "ToolZoomBack()", "ToolZoomBack()" }, Clicks(draw, "btnZoomBack", "btnZoomBack", "btnZoomBack"));
        Assert.False(Button(draw, "btnZoomBack").Enabled);
        // Pan toggles, so a second click returns to Select. ZoomWindow then becomes the view
        // operation read back from DrawerView.
        Assert.Equal(new[] { "SetViewOperation(Pan)", "SetViewOperation(Select)", "SetViewOperation(ZoomWindow)" },
            Clicks(draw, "btnZoomPan", "btnZoomPan", "btnZoomWindow"));
        Assert.Equal(GeoSigmaDrawLib.ViewOperationKind.ZoomWindow, draw.DrawerView.ViewOperation);
    });

    [Fact]
    public void EditingCommandsReachTheEngine() => Ui.Run(() =>
    {
        UCDrawEdit draw = Ui.MainForm().OpenDrawing(Items.DrawingFile());
        // Find and Replace both send ToolFind, with False and True; AlignMiddle and AlignCenter
        // send CenterV and CenterH.
        Assert.Equal(new[]
        {
            "ToolCopy()", "ToolCut()", "ToolPaste()", "ToolFind(False)", "ToolFind(True)", "ToolSelectAll()",
            "ToolOrderTop()", "ToolOrderBottom()", "ToolOrderUp()", "ToolOrderDown()", "ToolAlignLeft()", "ToolAlignRight()",
            "ToolAlignTop()", "ToolAlignBottom()", "ToolAlignCenterV()", "ToolAlignCenterH()", "ToolMirrorH()", "ToolMirrorV()",
            "ToolCoordinateChange()", "ToolCoordinateExchange()", "ToolCalibration4()", "ToolCalibration2()",
        }, Clicks(draw, "btnCopy", "btnCut", "btnPaste", "btnFind", "btnReplace", "btnSelectAll",
            "btnOrderTop", "btnOrderBottom", "btnOrderUp", "btnOrderDown", "btnAlignLeft", "btnAlignRight",
            "btnAlignTop", "btnAlignBottom", "btnAlignMiddle", "btnAlignCenter", "btnMirrorH", "btnMirrorV",
            "btnCoordinateCalculate", "btnCoordinateExchange", "btnCoordinateAdjust4Point", "btnCoordinateAdjust2Point"));
        // After SelectAll exactly one element of the file is selected.
        Assert.Single(draw.DrawerView.GetSelectedElements());
        // A region-delete click starts its tool and holds the delete menu button down. Clicking
        // the same tool again sends ToolRestore, and the menu button is released once no region
        // tool is active.
        Assert.Equal(new[] { "ToolDeleteIn()" }, Clicks(draw, "btnDeleteInRegion"));
        Assert.True(Button(draw, "btnDeleteMain").Down);
        Assert.Equal(new[] { "ToolRestore()", "ToolDeleteOut()" }, Clicks(draw, "btnDeleteInRegion", "btnDeleteOutRegion"));
        Assert.True(Button(draw, "btnDeleteMain").Down);
        Assert.Equal(new[] { "ToolRestore()" }, Clicks(draw, "btnDeleteOutRegion"));
        Assert.False(Button(draw, "btnDeleteMain").Down);
    });

    [Fact]
    public void UndoAndRedoAreOfferedAfterAChangeAndRestoreTheDrawing() => Ui.Run(() =>
    {
        UCDrawEdit draw = Ui.MainForm().OpenDrawing(Items.DrawingFile());
        // The file starts with one element and undo disabled; a buffered point adds a second
        // element and enables undo. Undo returns to one element and hands the step to redo, and
        // redo restores two, after which both buttons are disabled again.
        Assert.False(Button(draw, "btnUndo").Enabled);
        draw.DrawerView.AddBufferData("Point 5 6 7 W2");
        Assert.True(Button(draw, "btnUndo").Enabled);
        Assert.Contains("ToolUndo()", Clicks(draw, "btnUndo"));
        Assert.Equal(1, draw.DrawerView.ViewControl.Geo.GetElementCount());
        Assert.False(Button(draw, "btnUndo").Enabled);
        Assert.True(Button(draw, "btnRedo").Enabled);
        Assert.Contains("ToolRedo()", Clicks(draw, "btnRedo"));
        Assert.Equal(2, draw.DrawerView.ViewControl.Geo.GetElementCount());
        Assert.False(Button(draw, "btnRedo").Enabled);
    });

    [Fact]
    public void DrawingToolButtonsKeepInStepWithTheEngineCommand() => Ui.Run(() =>
    {
        UCDrawEdit draw = Ui.MainForm().NewDrawing();
        // A drawing tool first clears the view operation to Invalid and then starts its engine
        // tool; only the last chosen tool's button stays down.
        Assert.Equal(new[] { "SetViewOperation(Invalid)", "ToolAddCurve()" }, Clicks(draw, "btnDrawCurve"));
        Assert.True(Button(draw, "btnDrawCurve").Down);
        Assert.False(Button(draw, "btnToolDefault").Down);
        Assert.Equal(new[] { "SetViewOperation(Invalid)", "ToolAddPoint()" }, Clicks(draw, "btnDrawPoint"));
        Assert.False(Button(draw, "btnDrawCurve").Down);
        Assert.True(Button(draw, "btnDrawPoint").Down);
        // Escape released in the view returns to the default tool and presses its button.
        KeyUpInView(draw, Keys.Escape);
        Assert.True(Button(draw, "btnToolDefault").Down);
        Assert.False(Button(draw, "btnDrawPoint").Down);
        Assert.Equal(UCDraw.DrawToolType.DrawToolType_MakeDefault, draw.DrawerView.ActiveTool);
    });

    [Fact]
    public void CurveProcessingAndClippingToolsReachTheEngine() => Ui.Run(() =>
    {
        UCDrawEdit draw = Ui.MainForm().NewDrawing();
        // The Invalid resets are filtered out so that only tool calls are compared. Some names
        // differ from their calls: btnCurveCut sends ToolBreakDirect and bbtnCurveNodeInsert sends
        // ToolCurveDensity.
        Assert.Equal(new[] { "ToolJoinCurve()", "ToolCloseCurve()", "ToolReverseCurve()", "ToolTrimCurve()", "ToolBreakCurve()",
            "ToolBreakDirect()", "ToolExtendCurve()", "ToolCurveSmooth()", "ToolCurveDensity()", "ToolAutoJoinCurves()", "ToolSimplify()" },
            Clicks(draw, "btnCurveJoin", "btnCurveClose", "btnCurveReverse", "btnCurveTrim", "btnCurveBreak", "btnCurveCut",
                "btnCurveExtend", "bbtnCurveSmooth", "bbtnCurveNodeInsert", "bbtnJoinCurves", "SimplifyButton")
            .Where(call => call != "SetViewOperation(Invalid)"));
        // Choosing a cut-out tool moves the pressed menu button from curve processing to cut-out.
        Assert.True(Button(draw, "btnCurveProcessMain").Down);
        Assert.Equal(new[] { "SetViewOperation(Invalid)", "ToolCutOutByRect()" }, Clicks(draw, "btnCutOutRectangle"));
        Assert.True(Button(draw, "btnCutOutMain").Down);
        Assert.False(Button(draw, "btnCurveProcessMain").Down);
        Assert.Equal(new[] { "ToolImageCutRange()", "ToolImageCutAll()", "ToolImageCutWindow()", "ToolImageCutPolygon()" },
            Clicks(draw, "btnImageCutRectangle", "btnImageCutAll", "btnImageCutWindow", "btnImageCutPolygon"));
    });

    [Fact]
    public void SwitchingBetweenToolsOfOneMenuKeepsTheNewToolDown() => Ui.Run(() =>
    {
        UCDrawEdit draw = Ui.MainForm().NewDrawing();
        // Within one menu the second tool's button takes the Down state from the first. The cut-in
        // menu button stays down and the default tool is released.
        Assert.Equal(new[] { "SetViewOperation(Invalid)", "ToolCurveSmooth()", "SetViewOperation(Invalid)", "ToolShape2Curve()" },
            Clicks(draw, "bbtnCurveSmooth", "bbtnShape2Curve"));
        Assert.True(Button(draw, "bbtnShape2Curve").Down);
        Assert.False(Button(draw, "bbtnCurveSmooth").Down);
        Assert.Equal(new[] { "SetViewOperation(Invalid)", "ToolCutInByRect()", "SetViewOperation(Invalid)", "ToolCutInByPickup()" },
            Clicks(draw, "btnCutInRectangle", "btnCutInPickup"));
        Assert.True(Button(draw, "btnCutInPickup").Down);
        Assert.True(Button(draw, "btnCutInMain").Down);
        Assert.False(Button(draw, "btnToolDefault").Down);
    });

    [Fact]
    public void GridCommandsPackTriangulateAndContour() => Ui.Run(() =>
    {
        UCDrawEdit draw = Ui.MainForm().NewDrawing();
        // The pack button toggles True then False. The forced variant sends True and leaves the
        // plain pack button down, and ForceMeshPack then reads false.
        Assert.Equal(new[] { "ToolGridEnablePack(True)", "ToolGridEnablePack(False)" }, Clicks(draw, "bbtnMeshPack", "bbtnMeshPack"));
        Assert.Equal(new[] { "ToolGridEnablePack(True)" }, Clicks(draw, "bbtnMeshPackForce"));
        Assert.True(Button(draw, "bbtnMeshPack").Down);
        Assert.False(draw.DrawerView.ForceMeshPack);
        // DelaunayButton and btnDelaunaySimple both send ToolDelaunay.
        Assert.Equal(new[] { "ToolDelaunay()", "ToolDelaunay()", "ToolDelaunayConstraint()", "ToolVoronoi()", "ToolVoronoi2()",
            "GridGeneraterContour()", "ToolGridSmooth()", "ToolGridSetZValue()" },
            Clicks(draw, "DelaunayButton", "btnDelaunaySimple", "btnDelaunayConstraint", "bbtnVoronoi1", "bbtnVoronoi2",
                "btnGridGenerateContour", "btnGridSmooth", "btnGridSetZValue"));
    });

    [Fact]
    public void PackingFaultLayerIsChosenInTheSharedLayerPopupAndRepacks() => Ui.Run(() =>
    {
        UCDrawEdit draw = Ui.MainForm().OpenDrawing(Items.DrawingFile());
        // Cancel closes the popup with nothing picked. OK with a layer picked for the fault item
        // sets DrawerView.FaultLayer and repacks with True.
        PickLayer(draw, "btiGridContourLayer", null, "btnPopCancel");
        string calls = Ui.EngineCalls(() => PickLayer(draw, "bdtFaultLayer", "井位", "btnPopOK"));
        Assert.Equal("井位", draw.DrawerView.FaultLayer);
        Assert.Contains("engine: ToolGridEnablePack(True)", calls);
        Assert.Equal("等值线", draw.GridContourLayer);
        // In a multi-layer tree the root ticks every layer under it; with nothing ticked the layer stays.
        PickLayer(draw, "bdiGridFaultLayer", "图层", "btnPopOK", check: true);
        Assert.Equal("井位", draw.GridFaultLayer);
        PickLayer(draw, "bdiGridFaultLayer", "井位", "btnPopOK", check: true);
        Assert.Equal("井位", draw.GridFaultLayer);
    });

    // Opens the layer item's editor as a click on it does, picks the layer in the popup's tree (and toggles its tick) and presses the button.
    private static void PickLayer(UCDrawEdit draw, string item, string layer, string button, bool check = false)
    {
        // OpenEditor is non-public on BarEditItem, so reflection opens the item's popup as a click
        // would, passing an empty point.
        typeof(BarEditItem).GetMethod("OpenEditor", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(draw.ribbonMain.Item(item), new object[] { Point.Empty });
        var tree = draw.Field<TreeView>("trvLayer");
        // Searches only the top-level nodes and their direct children. A null or unmatched layer
        // selects nothing, so check may only be used with a layer that exists.
        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(node => node.Nodes.Cast<TreeNode>().Prepend(node)).FirstOrDefault(node => node.Text == layer);
        if (check)
        {
            tree.SelectedNode.Checked = !tree.SelectedNode.Checked;
        }
        draw.Field<Button>(button).PerformClick();
    }

    [Fact]
    public void SatelliteMapLayerIsAddedAtAChosenZoomAndSwitchedOff() => Ui.Run(() =>
    {
        string config = Path.Combine(Application.StartupPath, "mapConfig.json");
        // One map source whose MaxZoom is 8. The zoom list is expected to hold the off entry
        // followed by 5 to 8, and the {tk} placeholder in Url becomes the Key.
        File.WriteAllText(config, "[{\"Key\":\"K1\",\"Url\":\"http://tiles/{tk}\",\"DbFileName\":\"tiles.db\",\"Crs\":\"gcj02\",\"MaxZoom\":8}]");
        try
        {
            UCDrawEdit draw = Ui.MainForm().OpenDrawing(Items.DrawingFile());
            // The dialog is answered by selecting its single list entry and returning OK.
            Items.FillDialog(dialog =>
            {
                dialog.Controls.OfType<ListBox>().Single().SelectedIndex = 0;
                dialog.DialogResult = DialogResult.OK;
            });
            draw.ClickItem("btnAddMapLayer");
            Assert.Equal("http://tiles/K1", draw.DrawerView.ViewControl.Geo.MapUrlString);
            var zooms = draw.Field<ListBox>("listBoxControl1");
            Assert.Equal(new object[] { "无", 5, 6, 7, 8 }, zooms.Items.Cast<object>());
            // Choosing a zoom level adds the map layer at that level, and choosing the first entry
            // switches the map view off.
            Assert.Contains("engine: AddMapViewLayer(7)", Ui.EngineCalls(() => zooms.SelectedItem = 7));
            Assert.Contains("engine: SetMapViewState(False)", Ui.EngineCalls(() => zooms.SelectedItem = "无"));
        }
        finally
        {
            // The config sits in the application directory, so it is deleted even when an
            // assertion fails.
            File.Delete(config);
        }
    });

    [Fact]
    public void PanelCheckItemsShowAndHideThePanels() => Ui.Run(() =>
    {
        UCDrawEdit draw = Ui.MainForm().NewDrawing();
        // Each tuple holds a check item, a reader for its panel's visibility and the panel's
        // starting state; two clicks must flip that state and then restore it.
        foreach ((string item, Func<bool> visible, bool shown) in new (string, Func<bool>, bool)[]
        {
            ("bckiPanelLayer", () => draw.LayerPanelVisible, true),
            ("bckiPanelProperty", () => draw.PropertyPanelVisible, true),
            ("bckiPanelStatistic", () => draw.StatisticPanelVisible, false),
        })
        {
            Assert.Equal(shown, visible());
            draw.ClickItem(item);
            Assert.Equal(!shown, visible());
            draw.ClickItem(item);
            Assert.Equal(shown, visible());
        }
        // The property panel ends up as the active child of its parent panel.
        Assert.Same(draw.PropertyPanel, draw.PropertyPanel.ParentPanel.ActiveChild);
    });

    [Fact]
    public void FileCommandsSaveAndExport() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        string path = Items.DrawingFile();
        UCDrawEdit draw = form.OpenDrawing(path);
        draw.DrawerView.AddBufferData("Layer M 断层\nPoint 5 6 7 F1");
        // The save button and Ctrl+S released in the view both write the file in place, clear the
        // modified flag and leave the caption without an asterisk.
        draw.ClickItem("btnSaveMain");
        Assert.Contains("Point 5 6 7 F1", File.ReadAllText(path));
        Assert.Equal(Path.GetFileName(path), form.FindDocument(draw).Caption);
        draw.DrawerView.AddBufferData("Point 8 9 10 F2");
        KeyUpInView(draw, Keys.Control | Keys.S);
        Assert.Contains("Point 8 9 10 F2", File.ReadAllText(path));
        Assert.False(draw.IsModified());
        Assert.Equal(new[] { "Export2Image()", "ImportDataFile()", "ExportDataFile()" }, Clicks(draw, "btnExportImg", "btnImport", "btnExport"));
    });

    [Fact]
    public void ToolbarLayoutIsSavedAndLoadedByTheNextEditor() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        try
        {
            UCDrawEdit draw = form.NewDrawing();
            // Docking a bar at the top and closing the editor stores the layout. The next editor
            // must load that dock, while an untouched bar keeps Left.
            draw.Field<Bar>("barCurveProcess").DockStyle = BarDockStyle.Top;
            form.CloseDocument(draw);
            UCDrawEdit next = form.OpenDrawing(Items.DrawingFile());
            Assert.Equal(BarDockStyle.Top, next.Field<Bar>("barCurveProcess").DockStyle);
            Assert.Equal(BarDockStyle.Left, next.Field<Bar>("barDrawerBase").DockStyle);
        }
        finally
        {
            Ui.MainForm();
            // The layout file lives in the application directory; deleting it keeps the changed
            // dock from reaching later editors.
            File.Delete(Path.Combine(Application.StartupPath, "KevEditorLayout.xml"));
        }
    });

    [Fact]
    public void ThreeDSettingsGridSendsAChangedRowToTheScene() => Ui.Run(() =>
    {
        UCDrawEdit draw = Ui.MainForm().OpenDrawing(Items.DrawingFile());
        draw.ClickItem("barButtonItemShowVtk");
        UCVtkEdit vtk = draw.VtkEdit;
        // Local recursive walkers flatten the control tree and the property grid rows, each
        // listing a parent before its children.
        IEnumerable<Control> Controls(Control control) => control.Controls.Cast<Control>().SelectMany(Controls).Prepend(control);
        IEnumerable<GridItem> Rows(GridItem item) => item.GridItems.Cast<GridItem>().SelectMany(Rows).Prepend(item);
        GridItem root = Controls(vtk.PropertyControl).OfType<PropertyGrid>().Single().SelectedGridItem;
        // Climbs to the root grid item so that every row is searched, not only the rows under the
        // current selection.
        while (root.Parent != null)
        {
            root = root.Parent;
        }
        Rows(root).Single(row => row.PropertyDescriptor?.Name == "ShowCoordinateGrid").Select();
        // A double-click on a yes/no value turns it over, as on screen.
        string calls = Ui.EngineCalls(() => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(Controls(vtk.PropertyControl).OfType<TextBox>().Single(), new object[] { EventArgs.Empty }));
        // Turning ShowCoordinateGrid over sends ShowAxes with False for this view's handle.
        Assert.Contains($"engine: KVDLN_ShowAxes({vtk.VtkVDLNHandle}, False)", calls);
    });

    [Fact]
    public void CustomMenuRunsAPlugInOnTheSelectionAndStartsGisNavigation() => Ui.Run(() =>
    {
        // The GIS program stays up a while, as a real one does: the editor waits for it to be idle.
        string gis = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sh");
        // The script sleeps ten seconds so the process is still running when HasExited is checked;
        // chmod makes it executable.
        File.WriteAllText(gis, "#!/bin/sh\nexec sleep 10\n");
        System.Diagnostics.Process.Start("chmod", "+x " + gis).WaitForExit();
        string menu = Path.Combine(Application.StartupPath, "CustomMenu.xml");
        // Two menu items: one loads DoublingPlugIn by assembly path and class name, and the other
        // only names a program to start.
        File.WriteAllText(menu, "<CustomMenu><GroupName>自定义</GroupName><MenuItems>"
            + $"<CustomMenuItem Caption=\"倍增\" ProgramFile=\"{typeof(DoublingPlugIn).Assembly.Location}\" ClassName=\"{typeof(DoublingPlugIn).FullName}\" />"
            + $"<CustomMenuItem Caption=\"GIS导航\" ProgramFile=\"{gis}\" /></MenuItems></CustomMenu>");
        UCDrawEdit draw = null;
        try
        {
            draw = Ui.MainForm().OpenDrawing(Items.DrawingFile());
            draw.ClickItem("btnSelectAll");
            draw.ClickItem("倍增");
            // The plug-in's constructor stores itself in Last, which is how the test reaches the
            // instance the menu created.
            DoublingPlugIn plugIn = DoublingPlugIn.Last;
            Assert.True(plugIn.UserForm.Visible);
            // Ask raises DataRequestEvent. The editor answers through RequestDataProcess with the
            // selected element's text, and the plug-in's reply lands in the drawing as a second
            // element.
            Assert.Contains("engine: AddBufferData(", Ui.EngineCalls(plugIn.Ask));
            Assert.Equal("Layer M 井位" + Environment.NewLine + "Point 1 2 3 W1" + Environment.NewLine, plugIn.Received);
            Assert.Equal(2, draw.DrawerView.ViewControl.Geo.GetElementCount());
            plugIn.UserForm.Close();
            // The data goes to the started program after a delay that the editor awaits on this thread's loop.
            string calls = Ui.EngineCalls(() =>
            {
                draw.ClickItem("GIS导航");
                // Sleeping alone would block the loop that the editor's await resumes on; pumping
                // messages for two seconds lets the delayed send run.
                for (var wait = System.Diagnostics.Stopwatch.StartNew(); wait.ElapsedMilliseconds < 2000;)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            });
            Assert.False(draw.Field<System.Diagnostics.Process>("gisProcess").HasExited);
            Assert.Contains($"engine: SendDataGIS({draw.FileFullName})", calls);
            // An empty menu file gives no menu.
            File.WriteAllText(menu, "");
            Assert.DoesNotContain(Ui.MainForm().NewDrawing().ribbonMain.Items.Cast<BarItem>(), item => item.Name == "倍增");
        }
        finally
        {
            // draw is null if opening failed. A process still running is killed so it does not
            // outlive the test, and the menu file is copied back from the base directory.
            var gisProcess = draw?.Field<System.Diagnostics.Process>("gisProcess");
            if (gisProcess != null && !gisProcess.HasExited)
            {
                gisProcess.Kill();
            }
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CustomMenu.xml"), menu, true);
        }
    });

    [Fact]
    public void ThreeDViewCommandsReachItsScene() => Ui.Run(() =>
    {
        UCDrawEdit draw = Ui.MainForm().OpenDrawing(Items.DrawingFile());
        draw.ClickItem("barButtonItemShowVtk");
        UCVtkEdit vtk = draw.VtkEdit;
        void Click(string name) => vtk.RibbonControlMain.Item(name).PerformClick();
        // Each view button must send its scene call with this view's handle. Afterwards Real is
        // down and Move is released.
        string calls = Ui.EngineCalls(() => new[] { "barButtonViewZoomin", "barButtonViewZoomout", "barButtonResetView", "barButtonViewMove", "barButtonViewReal" }.ToList().ForEach(Click));
        foreach (string call in new[] { "ViewZoomin", "ViewZoomout", "ViewReset", "ViewPan", "ViewReal" })
        {
            Assert.Contains($"engine: KVDLN_{call}({vtk.VtkVDLNHandle})", calls);
        }
        Assert.True(((BarButtonItem)vtk.RibbonControlMain.Item("barButtonViewReal")).Down);
        Assert.False(((BarButtonItem)vtk.RibbonControlMain.Item("barButtonViewMove")).Down);

        string image = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
        // The save dialog receives the temp image path through its single text box.
        Items.FillDialog(dialog =>
        {
            dialog.Controls.OfType<TextBox>().Single().Text = image;
            dialog.DialogResult = DialogResult.OK;
        });
        Click("barButtonShot");
        Assert.True(File.Exists(image));

        // Copy captures the property while it is true. Paste after it is set false sends
        // SetWellColumnThrough with True and restores the value.
        vtk.VtkProerty.WellColumnThrough = true;
        Click("barButtonItemCopy");
        vtk.VtkProerty.WellColumnThrough = false;
        Assert.Contains($"engine: KVDLN_SetWellColumnThrough({vtk.VtkVDLNHandle}, True)", Ui.EngineCalls(() => Click("barButtonItemPast")));
        Assert.True(vtk.VtkProerty.WellColumnThrough);

        // The third-level 3D node and the second-level 2D node name the same layer. Hiding it in
        // 3D also marks the 2D layer as not drawn, and view-edit restores both.
        var layer3D = vtk.LayerControl.Nodes[0].Nodes[0].Nodes[0];
        TreeNode layer2D = draw.LayerControl.TreeControl.Nodes[0].Nodes[0];
        Assert.Equal("井位", layer3D.GetDisplayText(0));
        vtk.Field<BarCheckItem>("bbtnCheckAll").PerformClick();
        string hide = Ui.EngineCalls(() => vtk.Field<BarButtonItem>("tsbNotViewNotEdit").PerformClick());
        Assert.Contains($"engine: KVDLN_ShowDataNode({vtk.VtkVDLNHandle}, ", hide);
        Assert.Equal(0, layer3D.StateImageIndex);
        Assert.Equal(GeoSigmaDrawLib.LayerStatus.AllNameAndNotDraw, draw.LayerControl.GetNodeStatus(layer2D));
        vtk.Field<BarButtonItem>("tsbViewEdit").PerformClick();
        Assert.Equal(1, layer3D.StateImageIndex);
        Assert.Equal(GeoSigmaDrawLib.LayerStatus.AllNameAndDraw, draw.LayerControl.GetNodeStatus(layer2D));
    });
}

// A custom-menu plug-in: asked by the test, it requests the selected elements and answers with a layer of its own.
public class DoublingPlugIn : IDrawerInteract
{
    /// <summary>
    /// Stores every new instance in Last so the test can find an instance created elsewhere.
    /// </summary>
    public DoublingPlugIn()
    {
        Last = this;
    }

    public static DoublingPlugIn Last { get; private set; }
    public Form UserForm { get; } = new Form { Text = "倍增" };
    public string Received { get; private set; }

    public event EventHandler<RequestDataEventArgs> DataRequestEvent;
    public event EventHandler<ResponseDataEventArgs> DataResponseEvent;

    /// <summary>
    /// Raises a request with DataStatus 0; the null-conditional call does nothing when no handler
    /// is attached.
    /// </summary>
    public void Ask() => DataRequestEvent?.Invoke(this, new RequestDataEventArgs { DataStatus = 0 });

    /// <summary>
    /// Keeps the received text for the test and answers through DataResponseEvent with a fixed
    /// one-point layer.
    /// </summary>
    public void RequestDataProcess(ResponseDataEventArgs data)
    {
        Received = data.DataContent;
        DataResponseEvent?.Invoke(this, new ResponseDataEventArgs("Layer M 倍增\nPoint 2 4 6 W1x2\n"));
    }
}
