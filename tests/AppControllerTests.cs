/*
 * Drives AppController.Instance.ExecuteAsync with AppAction objects built from an action type and
 * name/value pairs. Each test checks the result's Success, Data or Message against what the main
 * form then shows: the active document, ActivateTab, UseWaitCursor, the tab documents and drawing
 * element counts. Actions that need an open drawing are tried first without one and must fail,
 * then again after a drawing is opened. The last test subscribes to StateChanged and reads
 * GetCurrentState to check the state the controller publishes after each action.
 */
using AI.AgentIntegration;
using Xunit;

namespace IxnoNia.Tests;

/// <summary>
/// The assistant's actions, run through AppController.ExecuteAsync as the AI window runs them,
/// with the main window up.
/// </summary>
public class AppControllerTests
{
    /// <summary>
    /// Builds the action from name/value pairs. ToDictionary throws on a repeated name, so each
    /// parameter name may appear only once. With no pairs, Parameters is an empty dictionary, which
    /// is how the tests exercise missing-parameter failures. .Result blocks until ExecuteAsync
    /// finishes, so every check reads a finished outcome.
    /// </summary>
    private static AppActionResult Execute(AppActionType type, params (string Name, object Value)[] parameters)
    {
        var action = new AppAction { Action = type, Parameters = parameters.ToDictionary(p => p.Name, p => p.Value) };
        return AppController.Instance.ExecuteAsync(action).Result;
    }

    /// <summary>
    /// Number of elements in the drawing's geometry, used to check how many elements an action
    /// added.
    /// </summary>
    private static int ElementCount(UCDrawEdit draw) => draw.DrawerView.ViewControl.Geo.GetElementCount();

    [Fact]
    public void NavigationActionsShowAndWalkThePagesAndDocuments() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        // With no document open there is nothing to go back to, so NavigateBack fails.
        Assert.False(Execute(AppActionType.NavigateBack).Success);
        UCDrawEdit first = form.NewDrawing();
        UCDrawEdit second = form.NewDrawing();

        // DescribeState returns text that names the active document, here the second drawing.
        Assert.Contains(second.Text, (string)Execute(AppActionType.DescribeState).Data);
        // Back and forward walk the document order: back reaches the first drawing, forward
        // returns to the second, and a further forward past the last document fails.
        Assert.True(Execute(AppActionType.NavigateBack).Success);
        Assert.Same(first, form.TabbedView1.ActiveDocument.Control);
        Assert.True(Execute(AppActionType.NavigateForward).Success);
        Assert.Same(second, form.TabbedView1.ActiveDocument.Control);
        Assert.False(Execute(AppActionType.NavigateForward).Success);

        // SwitchTab sets the form's ActivateTab to the tab parameter; Navigate with no parameters
        // then leaves the form on grid.
        Assert.True(Execute(AppActionType.SwitchTab, ("tab", "class")).Success);
        Assert.Equal("class", form.ActivateTab);
        Assert.True(Execute(AppActionType.Navigate).Success);
        Assert.Equal("grid", form.ActivateTab);
        Assert.True(Execute(AppActionType.Refresh).Success);
        // Data is serialized to JSON so the check holds whatever collection type GetOpenTabs
        // returns.
        Assert.Contains("grid", Newtonsoft.Json.JsonConvert.SerializeObject(Execute(AppActionType.GetOpenTabs).Data));

        // busy maps onto the form's UseWaitCursor. Without a busy parameter SetBusy fails, just as
        // SwitchTab fails without tab.
        Assert.True(Execute(AppActionType.SetBusy, ("busy", true)).Success);
        Assert.True(form.UseWaitCursor);
        Assert.True(Execute(AppActionType.SetBusy, ("busy", false)).Success);
        Assert.False(Execute(AppActionType.SetBusy).Success);
        Assert.False(Execute(AppActionType.SwitchTab).Success);
    });

    [Fact]
    public void ExitClosesTheMainWindow() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        // Exit must dispose the main form, not merely hide it.
        Assert.True(Execute(AppActionType.Exit).Success);
        Assert.True(form.IsDisposed);
    });

    [Fact]
    public void FileActionsSaveRenameCloseOpenAndReload() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        // SaveFile fails with nothing open, and fails again for a new drawing that has no path
        // when none is given.
        Assert.False(Execute(AppActionType.SaveFile).Success);
        UCDrawEdit draw = form.NewDrawing();
        draw.DrawerView.AddBufferData("Layer M 断层\nPoint 5 6 7");
        Assert.False(Execute(AppActionType.SaveFile).Success);
        // A Guid file name keeps runs apart; the .kev extension matters because the rename check
        // rebuilds the path with it.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".kev");
        Assert.True(Execute(AppActionType.SaveFile, ("path", path)).Success);
        Assert.True(File.Exists(path));
        // A successful save clears the modified flag.
        Assert.False(draw.IsModified());

        // RenameFile needs a name. Given one, the file is renamed within the same directory, the
        // .kev extension is kept, and the tab caption follows the new name.
        Assert.False(Execute(AppActionType.RenameFile).Success);
        string renamed = Guid.NewGuid().ToString();
        Assert.True(Execute(AppActionType.RenameFile, ("name", renamed)).Success);
        string renamedPath = Path.Combine(Path.GetDirectoryName(path), renamed + ".kev");
        Assert.True(File.Exists(renamedPath));
        Assert.Equal(renamed + ".kev", form.FindDocument(draw).Caption);

        // A second point marks the drawing modified again, so SaveAll has something to write and
        // must clear the flag.
        draw.DrawerView.AddBufferData("Layer M 断层\nPoint 8 9 10");
        Assert.True(Execute(AppActionType.SaveAll).Success);
        Assert.False(draw.IsModified());

        // The reloaded editor is read from the active document rather than from draw. The expected
        // two elements match the two points added before the saves.
        Assert.True(Execute(AppActionType.ReloadFile).Success);
        UCDrawEdit reloaded = (UCDrawEdit)form.TabbedView1.ActiveDocument.Control;
        Assert.Equal(2, ElementCount(reloaded));

        Assert.True(Execute(AppActionType.CloseFile).Success);
        Assert.Empty(form.TabbedView1.Documents);
        // OpenFile fails without a path and for the old path, which no longer exists after the
        // rename. It succeeds for the renamed file.
        Assert.False(Execute(AppActionType.OpenFile).Success);
        Assert.False(Execute(AppActionType.OpenFile, ("path", path)).Success);
        Assert.True(Execute(AppActionType.OpenFile, ("path", renamedPath)).Success);
        form.NewDrawing();
        // A CloseFile name that matches no open document fails.
        Assert.False(Execute(AppActionType.CloseFile, ("name", "没有这个文件")).Success);
        // CloseAllFiles closes both the reopened file and the new drawing; with no document left,
        // ReloadFile fails.
        Assert.True(Execute(AppActionType.CloseAllFiles).Success);
        Assert.Empty(form.TabbedView1.Documents);
        Assert.False(Execute(AppActionType.ReloadFile).Success);
    });

    [Fact]
    public void CloseAllFilesStopsWhenASavePromptIsCancelled() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        UCDrawEdit draw = form.NewDrawing();
        // The unsaved point makes closing this drawing ask whether to save.
        draw.DrawerView.AddBufferData("Layer M 断层\nPoint 5 6 7");
        // With Cancel as the answer, CloseAllFiles must report failure and leave the document
        // open.
        Ui.AnswerDialog(DialogResult.Cancel);
        Assert.False(Execute(AppActionType.CloseAllFiles).Success);
        Assert.Single(form.TabbedView1.Documents);
    });

    [Fact]
    public void UndoAndRedoReachTheActiveDrawing() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        // Undo and Redo fail with no drawing open. Once one is open, both succeed, and the text
        // recorded while they run names ToolUndo and ToolRedo.
        Assert.False(Execute(AppActionType.Undo).Success);
        Assert.False(Execute(AppActionType.Redo).Success);
        form.NewDrawing();
        string calls = Ui.EngineCalls(() =>
        {
            Assert.True(Execute(AppActionType.Undo).Success);
            Assert.True(Execute(AppActionType.Redo).Success);
        });
        Assert.Contains("ToolUndo", calls);
        Assert.Contains("ToolRedo", calls);
    });

    [Fact]
    public void GriddingLoadsMatchesImportsAndRunsIntoTheDrawing() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        string xyz = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xyz");
        // The first line is a header that supplies the column names; three data rows follow.
        File.WriteAllLines(xyz, new[] { "东 北 深度", "1 2 10", "3 4 20", "5 1 30" });
        // Loading a path that does not exist fails before the real file is loaded.
        Assert.False(Execute(AppActionType.GriddingModuleLoadXyz, ("path", xyz + ".missing")).Success);
        Assert.True(Execute(AppActionType.GriddingModuleLoadXyz, ("path", xyz)).Success);
        Assert.Equal(new List<string> { "东", "北", "深度" }, Execute(AppActionType.GriddingModuleGetColumns).Data);
        // rows = 2 limits the preview to the first two data rows, so the second row is present and
        // the third row's 30 is absent.
        string preview = Newtonsoft.Json.JsonConvert.SerializeObject(Execute(AppActionType.GriddingPreviewData, ("rows", 2)).Data);
        Assert.Contains("\"3\",\"4\",\"20\"", preview);
        Assert.DoesNotContain("30", preview);

        // Import and MatchColumns fail before any columns are matched, and matching with a z name
        // that is not in the header fails.
        Assert.False(Execute(AppActionType.GriddingModuleImport).Success);
        Assert.False(Execute(AppActionType.GriddingModuleMatchColumns).Success);
        Assert.False(Execute(AppActionType.GriddingModuleMatchColumns, ("x", "东"), ("y", "北"), ("z", "高程")).Success);
        Assert.True(Execute(AppActionType.GriddingModuleMatchColumns, ("x", "东"), ("y", "北"), ("z", "深度")).Success);
        // A parameter set by name reads back by the same name with the same value.
        Assert.True(Execute(AppActionType.GriddingModuleSetParameters, ("GridInterval", 0.5)).Success);
        Assert.Equal(0.5, ((Dictionary<string, object>)Execute(AppActionType.GriddingModuleGetParameters).Data)["GridInterval"]);

        // Even with columns matched, Import and Run fail until a drawing is open to receive the
        // result.
        Assert.False(Execute(AppActionType.GriddingModuleImport).Success);
        Assert.False(Execute(AppActionType.GriddingModuleRun).Success);
        UCDrawEdit draw = form.NewDrawing();
        Assert.True(Execute(AppActionType.GriddingModuleImport).Success);
        Assert.True(Execute(AppActionType.GriddingModuleRun).Success);
        // Run must leave more elements in the drawing than the three input rows.
        Assert.True(ElementCount(draw) > 3);
    });

    [Fact]
    public void ScaleBarLegendAndBorderAreAddedToTheActiveDrawing() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        // AddBorder fails with no drawing open; once one is, each of the three additions adds
        // exactly one element.
        Assert.False(Execute(AppActionType.AddBorder).Success);
        UCDrawEdit draw = form.NewDrawing();
        Assert.True(Execute(AppActionType.AddScaleBar).Success);
        Assert.True(Execute(AppActionType.AddLegend).Success);
        Assert.True(Execute(AppActionType.AddBorder).Success);
        Assert.Equal(3, ElementCount(draw));
    });

    [Fact]
    public void WellFilesAreImportedIntoTheActiveDrawing() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        string wells = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        // A header line plus two well rows.
        File.WriteAllLines(wells, new[] { "井名 X Y", "W1 100 200", "W2 300 400" });
        // Import fails with a path but no drawing, and again with a drawing but no path.
        Assert.False(Execute(AppActionType.WellModuleImportWellPoints, ("path", wells)).Success);
        UCDrawEdit draw = form.NewDrawing();
        Assert.False(Execute(AppActionType.WellModuleImportWellPoints).Success);
        Assert.True(Execute(AppActionType.WellModuleImportWellPoints, ("path", wells)).Success);
        Assert.True(Execute(AppActionType.WellModuleImportCurves, ("path", wells)).Success);
        // The expected four elements come from both imports of the same two-well file.
        Assert.Equal(4, ElementCount(draw));
    });

    [Fact]
    public void UnsupportedTypesAndHandlerExceptionsFail() => Ui.Run(() =>
    {
        Ui.MainForm();
        // An undefined enum value fails with one message prefix, and a null tab, which makes the
        // handler throw, fails with the other. Both checks compare the prefix only.
        Assert.StartsWith("未支持的操作类型", Execute((AppActionType)999).Message);
        Assert.StartsWith("执行异常", Execute(AppActionType.SwitchTab, ("tab", null)).Message);
    });

    [Fact]
    public void StateFollowsTheWindowAndEachRecordedAction() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        var changes = new List<string>();
        // Records the LastCommand of every state published while it is attached.
        EventHandler<AppState> record = (sender, state) => changes.Add(state.Agent.LastCommand);
        AppController.Instance.StateChanged += record;
        // The handler is detached in finally because AppController.Instance is static, so a
        // failing action cannot leave it recording during later tests.
        try
        {
            Execute(AppActionType.SwitchTab, ("tab", "pattern"));
            // This SwitchTab lacks its tab and fails. Only one change is expected, so the failed
            // call publishes no state.
            Execute(AppActionType.SwitchTab);
        }
        finally
        {
            AppController.Instance.StateChanged -= record;
        }
        Assert.Equal(new[] { "SwitchTab" }, changes);
        AppState state = AppController.Instance.GetCurrentState();
        // The state reflects the last successful switch, mirrors the form's OpenTabs and records
        // success as the last result.
        Assert.Equal("pattern", state.UI.ActiveTab);
        Assert.Equal(form.OpenTabs, state.UI.OpenTabs);
        Assert.Equal("success", state.Agent.LastResult);
    });
}
