using System.Reflection;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;

namespace IxnoNia.Tests;

/// <summary>
/// Runs test code on one STA thread, where the main window, the editors and Avalonia live, as in
/// the program.
/// </summary>
public static class Ui
{
    private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
    private static FormMain mainForm;

    static Ui()
    {
        // The program reads its files from Application.StartupPath, which under the test host is
        // the host's folder, so the files shipped beside the program are put there too.
        foreach (string file in new[] { "CustomMenu.xml", "WellTypeColor.config" })
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(Application.StartupPath, file), true);
        }
        var thread = new Thread(() =>
        {
            foreach (var action in work.GetConsumingEnumerable())
            {
                action();
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
    }

    public static void Run(Action action)
    {
        ExceptionDispatchInfo error = null;
        using var done = new ManualResetEventSlim();
        work.Add(() =>
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                error = ExceptionDispatchInfo.Capture(e);
            }
            finally
            {
                done.Set();
            }
        });
        done.Wait();
        error?.Throw();
    }

    public static T Run<T>(Func<T> func)
    {
        T result = default;
        Run(() => result = func());
        return result;
    }

    /// <summary>
    /// The main window, started once as Program starts it, and shown with no document open. Call
    /// on the UI thread.
    /// </summary>
    public static FormMain MainForm()
    {
        if (mainForm == null || mainForm.IsDisposed)
        {
            mainForm = new FormMain();
            mainForm.Show();
        }
        foreach (var doc in mainForm.TabbedView1.Documents.ToList())
        {
            if (doc.Control is UCDrawEdit draw)
            {
                draw.DrawerView.ViewControl.Geo.Sigma_SetDocumentModified(false);
            }
            mainForm.CloseDocument(doc.Control);
        }
        mainForm.ActivateTab = "grid";
        return mainForm;
    }

    /// <summary>
    /// Answers the next modal dialog, such as a save prompt, with the given result.
    /// </summary>
    public static void AnswerDialog(DialogResult answer)
    {
        Items.FillDialog(dialog => dialog.DialogResult = answer);
    }

    /// <summary>
    /// What reached the engine stand-in while the action ran: one line a call.
    /// </summary>
    public static string EngineCalls(Action action)
    {
        TextWriter console = Console.Out;
        var calls = new StringWriter();
        Console.SetOut(calls);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return calls.ToString();
    }
}

/// <summary>
/// Reaches the editors' designer items and controls as a user reaches them on screen.
/// </summary>
public static class Items
{
    public static BarItem Item(this RibbonControl ribbon, string name)
    {
        return ribbon.Items.Cast<BarItem>().Single(item => item.Name == name);
    }

    public static void ClickItem(this UCDrawEdit draw, string name)
    {
        draw.ribbonMain.Item(name).PerformClick();
    }

    public static T Field<T>(this object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    /// <summary>
    /// A drawing file with one layer and one point, in the drawing engine's text form.
    /// </summary>
    public static string DrawingFile()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".kev");
        File.WriteAllText(path, "Layer M 井位\nPoint 1 2 3 W1\n");
        return path;
    }

    /// <summary>
    /// Runs fill on the next modal dialog when it shows, to fill it in and close it.
    /// </summary>
    public static void FillDialog(Action<Form> fill)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
            if (dialog != null)
            {
                timer.Dispose();
                fill(dialog);
            }
        };
        timer.Start();
    }
}
