/*
 * Checks the main form as a user meets it: the start state, new and opened drawings, the 3D view
 * linked to a drawing, the save prompt on close, the licence test form and the AI window reached
 * from a drawing's menu. Assertions go through form.TabbedView1's documents and ribbon. The
 * licence test builds its own FormTestLic instead of using the main form.
 */
using AI.ViewModels;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Xunit;

namespace IxnoNia.Tests;

public class FormMainTests
{
    [Fact]
    public void StartShowsTheRibbonAndAnEmptyDocumentArea() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        // After start the controller's MainForm is this form, and the form offers the four listed
        // tabs with grid active.
        Assert.Same(form, AppController.Instance.MainForm);
        Assert.Contains(form.TabbedView1.Ribbon.Pages.Cast<RibbonPage>(), page => page.Text == "文件");
        Assert.Empty(form.TabbedView1.Documents);
        Assert.Equal(new[] { "grid", "node", "class", "pattern" }, form.OpenTabs);
        Assert.Equal("grid", form.ActivateTab);
    });

    [Fact]
    public void NewDrawingOpensATab() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        // The ribbon's new-file button must open exactly one tab, make it active and caption it
        // with the drawing's text. The drawing is marked as a new document, and its layer control
        // sits inside the layer panel.
        form.TabbedView1.Ribbon.Item("btnNewFile").PerformClick();
        var doc = Assert.Single(form.TabbedView1.Documents);
        var draw = Assert.IsType<UCDrawEdit>(doc.Control);
        Assert.Same(doc, form.TabbedView1.ActiveDocument);
        Assert.Equal(draw.Text, doc.Caption);
        Assert.True(draw.DrawerView.IsNewDocument);
        Assert.Contains(draw.LayerControl, draw.LayerPanel.ControlContainer.Controls.Cast<Control>());
    });

    [Fact]
    public void OpenDrawingOpensItsFileAndAMissingFileLeavesNoTab() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        string path = Items.DrawingFile();
        UCDrawEdit draw = form.OpenDrawing(path);
        Assert.Equal(path, draw.FileFullName);
        Assert.Equal(Path.GetFileName(path), form.FindDocument(draw).Caption);
        // A path that does not exist returns null and adds no tab, leaving only the first one.
        Assert.Null(form.OpenDrawing(path + ".missing"));
        Assert.Single(form.TabbedView1.Documents);
    });

    [Fact]
    public void ThreeDButtonOpensALinkedThreeDViewThatClosesWithItsDrawing() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        UCDrawEdit draw = form.OpenDrawing(Items.DrawingFile());
        // The 3D button opens a 3D tab that is linked both ways with the drawing, and its first
        // layer node has the shown caption.
        draw.ClickItem("barButtonItemShowVtk");
        var vtk = Assert.IsType<UCVtkEdit>(form.TabbedView1.ActiveDocument.Control);
        Assert.Same(vtk, draw.VtkEdit);
        Assert.Same(draw, vtk.DrawEdit);
        Assert.Equal("二维图层", vtk.LayerControl.Nodes[0].GetDisplayText(0));
        // Activating the drawing and then the 3D tab must leave the 3D layer toolbar visible.
        form.TabbedView1.Controller.Activate(form.FindDocument(draw));
        form.TabbedView1.Controller.Activate(form.FindDocument(vtk));
        Assert.True(vtk.barLayerOp.Visible);
        // Closing the drawing also closes its linked 3D tab, leaving no documents.
        form.CloseDocument(draw);
        Assert.Empty(form.TabbedView1.Documents);
    });

    [Fact]
    public void ClosingAModifiedDrawingAsksToSaveAndRespectsCancel() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        UCDrawEdit draw = form.NewDrawing();
        draw.DrawerView.AddBufferData("Layer M 断层\nPoint 5 6 7");
        // An unsaved change adds an asterisk to the caption.
        Assert.EndsWith("*", form.FindDocument(draw).Caption);
        // Cancel at the save prompt keeps the tab; No closes it without saving.
        Ui.AnswerDialog(DialogResult.Cancel);
        form.CloseDocument(draw);
        Assert.Single(form.TabbedView1.Documents);
        Ui.AnswerDialog(DialogResult.No);
        form.CloseDocument(draw);
        Assert.Empty(form.TabbedView1.Documents);
    });

    [Fact]
    public void LicenceCheckOutIsRefusedAndTheLampAndLabelSaySo() => Ui.Run(() =>
    {
        using var form = new FormTestLic();
        form.Show();
        // Ticking the box is refused: the box unchecks itself, the picture box turns red and the
        // label shows the check-out message.
        var box = form.Field<CheckBox>("checkBoxF1");
        box.Checked = true;
        Assert.False(box.Checked);
        Assert.Equal(Color.Red, form.Field<PictureBox>("pictureBoxF1").BackColor);
        Assert.Equal("GDFOcx not checked out.", form.Field<Label>("labelFlexMsgs").Text);
    });

    [Fact]
    public void AiWindowFromTheCustomMenuRunsTypedActions() => Ui.Run(() =>
    {
        FormMain form = Ui.MainForm();
        UCDrawEdit draw = form.NewDrawing();
        draw.ClickItem("AI");
        var window = draw.Field<AI.Views.MainWindow>("mainWindow");
        var model = (MainWindowViewModel)window.DataContext;
        // Input is JSON that names an action and its parameters, sent as a user would send it from
        // the AI window.
        model.Input = "{\"Action\":\"SwitchTab\",\"Parameters\":{\"tab\":\"node\"}}";
        model.SendAsync().Wait();
        Assert.Equal("node", form.ActivateTab);
        // A missing tab parameter shows an error message in the window instead of throwing;
        // GetOpenTabs then lists pattern among the tabs.
        model.Input = "{\"Action\":\"SwitchTab\"}";
        model.SendAsync().Wait();
        Assert.Contains("缺少 'tab' 参数", model.Messages.Last().Text);
        model.Input = "{\"Action\":\"GetOpenTabs\"}";
        model.SendAsync().Wait();
        Assert.Contains("pattern", model.Messages.Last().Text);
        window.Close();
    });
}
