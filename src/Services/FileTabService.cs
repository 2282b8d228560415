/*
 * Carries out file actions on the main window's tabbed documents: save, save all, close, close
 * all, rename, open and reload. Parameters are read from the action first, and the work on
 * drawings and tabs then runs inside OnUIAsync or OnUI, or through MainForm.Invoke for OpenFile. A
 * close counts as done only if the document has left TabbedView1, because FormMain's
 * DocumentClosing handler can cancel the close of a drawing. SetCaption keeps a drawing's Text and
 * its tab caption the same after a save or rename.
 */
using AI.AgentIntegration;
using DevExpress.XtraBars.Docking2010.Views;

namespace IxnoNia.Services
{
    /// <summary>
    /// Keeps no state of its own, so each action looks up the active drawing or the open documents
    /// again through env and MainForm when it runs.
    /// </summary>
    public class FileTabService : ServiceBase
    {
        public FileTabService(IAppEnvironment env) : base(env)
        {
        }

        /// <summary>
        /// Saves the active drawing with no dialog. A drawing never saved is written to the 'path'
        /// parameter.
        /// </summary>
        public Task<AppActionResult> SaveFileAsync(AppAction action)
        {
            // A null path means the parameter was not given, and it matters only for a drawing
            // that has never been saved.
            string path = GetParameter(action, "path");
            return OnUIAsync(() =>
            {
                var draw = env.ActiveUCDrawEdit;
                if (draw == null)
                {
                    return AppActionResult.Fail(NoDrawingMessage);
                }
                // A drawing that was saved before keeps its own file and ignores 'path'. A new one
                // needs 'path' as its first file name.
                if (draw.DrawerView.IsNewDocument)
                {
                    if (path == null)
                    {
                        return AppActionResult.Fail("新图件尚未保存过，缺少 'path' 参数");
                    }
                    // The file name is set before SaveFile so that the save writes to the given
                    // path.
                    draw.FileFullName = path;
                }
                if (!draw.DrawerView.SaveFile())
                {
                    return AppActionResult.Fail($"保存失败: {draw.FileFullName}");
                }
                // The caption is refreshed from the view's Text, which can change once the drawing
                // has a file name.
                SetCaption(draw, draw.DrawerView.Text);
                return Success(draw.FileFullName);
            });
        }

        /// <summary>
        /// Saves every modified drawing. Drawings never saved have no file to go to and are
        /// reported.
        /// </summary>
        public Task<AppActionResult> SaveAllAsync(AppAction action)
        {
            return OnUIAsync(() =>
            {
                var saved = new List<string>();
                var failed = new List<string>();
                // Drawings() returns a copied list, and only drawings that report changes are
                // saved.
                foreach (var draw in Drawings().Where(draw => draw.IsModified()))
                {
                    // A new drawing is never passed to SaveFile. It goes straight into the failed
                    // list along with any drawing whose save returns false.
                    if (!draw.DrawerView.IsNewDocument && draw.SaveFile())
                    {
                        saved.Add(draw.FileFullName);
                    }
                    else
                    {
                        failed.Add(draw.Text);
                    }
                }
                // Any unsaved drawing makes the whole action fail, even if others were written.
                // With three modified drawings, one of them new, two files are saved and the
                // result names only the new one.
                if (failed.Count > 0)
                {
                    return AppActionResult.Fail($"以下图件未保存: {string.Join(", ", failed)}");
                }
                return Success(saved);
            });
        }

        /// <summary>
        /// Closes the document named by the 'name' parameter, or else the active one. A drawing
        /// closes through UCDrawEdit's close path, which asks to save it.
        /// </summary>
        public Task<AppActionResult> CloseFileAsync(AppAction action)
        {
            string name = GetParameter(action, "name");
            return OnUIAsync(() =>
            {
                var view = MainForm.TabbedView1;
                // Captions are matched exactly, and if two tabs share a caption the first one is
                // closed.
                BaseDocument doc = name == null ? view.ActiveDocument : view.Documents.FirstOrDefault(d => d.Caption == name);
                if (doc == null)
                {
                    return AppActionResult.Fail(name == null ? "当前没有打开任何文件" : $"未找到文件: {name}");
                }
                // The caption is read before Close so the result reports the name the tab had.
                string caption = doc.Caption;
                return Close(doc) ? Success(caption) : AppActionResult.Fail($"关闭已取消: {caption}");
            });
        }

        public Task<AppActionResult> CloseAllFilesAsync(AppAction action)
        {
            return OnUIAsync(() =>
            {
                // The snapshot lets documents leave Documents while the loop runs. The Contains
                // check skips any document that an earlier close already removed.
                foreach (var doc in MainForm.TabbedView1.Documents.ToList())
                {
                    if (MainForm.TabbedView1.Documents.Contains(doc) && !Close(doc))
                    {
                        // Stops at the first cancelled close, and documents closed before it stay
                        // closed.
                        return AppActionResult.Fail($"关闭已取消: {doc.Caption}");
                    }
                }
                return Success();
            });
        }

        /// <summary>
        /// Renames the active drawing's file on disk to the 'name' parameter, in the same folder,
        /// and its tab.
        /// </summary>
        public Task<AppActionResult> RenameFileAsync(AppAction action)
        {
            string name = GetParameter(action, "name");
            if (name == null)
            {
                return Task.FromResult(MissingParameter("name"));
            }
            return OnUIAsync(() =>
            {
                var draw = env.ActiveUCDrawEdit;
                if (draw == null)
                {
                    return AppActionResult.Fail(NoDrawingMessage);
                }
                string oldPath = draw.FileFullName;
                if (draw.DrawerView.IsNewDocument || !File.Exists(oldPath))
                {
                    return AppActionResult.Fail($"文件不存在: {oldPath}");
                }
                // Keeps the old extension when the name has none. For example, renaming
                // "C:\d\A.kev" to "B" gives "C:\d\B.kev", while "B.txt" is used as given.
                if (!Path.HasExtension(name))
                {
                    name += Path.GetExtension(oldPath);
                }
                string newPath = Path.Combine(Path.GetDirectoryName(oldPath), name);
                // Refuses to replace an existing file.
                if (File.Exists(newPath))
                {
                    return AppActionResult.Fail($"文件已存在: {newPath}");
                }
                // If File.Move throws, the drawing's file name and caption stay as they were.
                File.Move(oldPath, newPath);
                draw.FileFullName = newPath;
                SetCaption(draw, draw.DrawerView.Text);
                return Success(newPath);
            });
        }

        /// <summary>
        /// Opens the drawing named by the 'path' parameter in a new tab, as the main window's Open
        /// does.
        /// </summary>
        public AppActionResult OpenFile(AppAction action)
        {
            string path = GetParameter(action, "path");
            if (path == null)
            {
                return MissingParameter("path");
            }
            if (!File.Exists(path))
            {
                return AppActionResult.Fail($"文件不存在: {path}");
            }
            // This method is synchronous, so the open runs on the form's thread through Invoke.
            // The result comes back as object and is cast to UCDrawEdit.
            var draw = (UCDrawEdit)MainForm.Invoke(() => MainForm.OpenDrawing(path));
            return draw == null ? AppActionResult.Fail($"打开失败: {path}") : Success(draw.Text);
        }

        /// <summary>
        /// Reopens the active drawing from its file: its tab closes, asking to save it, and opens
        /// again.
        /// </summary>
        public AppActionResult ReloadFile(AppAction action)
        {
            return OnUI(() =>
            {
                var draw = env.ActiveUCDrawEdit;
                if (draw == null)
                {
                    return AppActionResult.Fail(NoDrawingMessage);
                }
                // The path is read before the close, since the drawing is gone afterwards.
                string path = draw.FileFullName;
                if (draw.DrawerView.IsNewDocument)
                {
                    return AppActionResult.Fail($"图件尚未保存，无法重新加载: {draw.Text}");
                }
                // Closing goes through the same path as a user close, so unsaved changes get a
                // prompt, and cancelling it leaves the drawing open and unreloaded.
                if (!Close(MainForm.FindDocument(draw)))
                {
                    return AppActionResult.Fail($"关闭已取消: {draw.Text}");
                }
                var reopened = MainForm.OpenDrawing(path);
                return reopened == null ? AppActionResult.Fail($"打开失败: {path}") : Success(reopened.Text);
            });
        }

        private IEnumerable<UCDrawEdit> Drawings()
        {
            // Copied into a list so that callers can save or close drawings while they walk it.
            return MainForm.TabbedView1.Documents.Select(doc => doc.Control).OfType<UCDrawEdit>().ToList();
        }

        private bool Close(BaseDocument doc)
        {
            // The close can be cancelled by the DocumentClosing handler, so success is judged by
            // whether the document is still listed.
            MainForm.TabbedView1.Controller.Close(doc);
            return !MainForm.TabbedView1.Documents.Contains(doc);
        }

        private void SetCaption(UCDrawEdit draw, string caption)
        {
            draw.Text = caption;
            MainForm.FindDocument(draw).Caption = caption;
        }
    }
}
