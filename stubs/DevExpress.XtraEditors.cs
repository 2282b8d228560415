// Stand-in for DevExpress XtraEditors (with Repository, Controls and Filtering): plain Windows Forms controls
// with only the members this program calls.
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl { }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows the standard Windows Forms MessageBox, unlike DevExpress, whose XtraMessageBox
        /// draws its own skinned dialog.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SimpleButton : Button { }

    public class BaseEdit : Control { }

    // The editor that owns an open popup: ClosePopup accepts the popup's value and closes it.
    public class PopupBaseEdit : BaseEdit
    {
        internal Action Closing;

        public void ClosePopup() => Closing?.Invoke();
    }

    // A panel shown in a drop-down when an editor or a bar button opens it.
    public class PopupContainerControl : Panel, ISupportInitialize, PopupControl
    {
        ToolStripDropDown drop;
        bool owned;
        internal Action PopupClosed;

        public PopupContainerControl() { Visible = false; }
        public PopupBaseEdit OwnerEdit { get; internal set; }

        public void ShowPopup(Point location)
        {
            if (drop == null)
            {
                drop = new ToolStripDropDown { Padding = Padding.Empty };
                drop.Closed += (s, e) =>
                {
                    var closed = PopupClosed;
                    PopupClosed = null;
                    closed?.Invoke();
                };
                Visible = true;
                drop.Items.Add(new ToolStripControlHost(this) { AutoSize = false, Size = Size, Margin = Padding.Empty, Padding = Padding.Empty });
            }
            drop.Show(location);
        }

        public void HidePopup() => drop?.Close();

        public void BeginInit() { }
        public void EndInit() { }

        // Outside any form's controls, the popup goes when the control that opens it (its home) is disposed.
        internal void Own(Control home)
        {
            if (home == null || owned) return;
            owned = true;
            home.Disposed += (s, e) => Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            var hosting = drop;
            drop = null;
            if (disposing) hosting?.Dispose();
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    public class ClosedEventArgs : EventArgs { }

    public class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object editValue, string displayText)
        {
            EditValue = editValue;
            DisplayText = displayText;
        }

        public object EditValue { get; }
        public string DisplayText { get; set; }
    }

    public class QueryResultValueEventArgs : EventArgs
    {
        public object Value { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItem
    {
        public PopupContainerControl PopupControl { get; set; }
        public event ClosedEventHandler Closed;
        public event QueryDisplayTextEventHandler QueryDisplayText;
        public event QueryResultValueEventHandler QueryResultValue;
        public event EventHandler Popup;

        internal string DisplayText(object value)
        {
            var e = new QueryDisplayTextEventArgs(value, Convert.ToString(value));
            QueryDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        internal void RaisePopup(PopupBaseEdit editor) => Popup?.Invoke(editor, EventArgs.Empty);

        internal object ResultValue(PopupBaseEdit editor, object value)
        {
            var e = new QueryResultValueEventArgs { Value = value };
            QueryResultValue?.Invoke(editor, e);
            return e.Value;
        }

        internal void RaiseClosed(PopupBaseEdit editor) => Closed?.Invoke(editor, new ClosedEventArgs());
    }

    public class RepositoryItemCheckEdit : RepositoryItem { }
    public class RepositoryItemTextEdit : RepositoryItem { }
    public class RepositoryItemPopupGalleryEdit : RepositoryItem { }
    public class RepositoryItemBreadCrumbEdit : RepositoryItem { }

    public class RepositoryItemComboBox : RepositoryItem
    {
        public List<object> Items { get; } = new List<object>();
    }

    public class RepositoryItemZoomTrackBar : RepositoryItem
    {
        public int Maximum { get; set; }
        public bool ShowValueToolTip { get; set; }
    }
}

namespace DevExpress.XtraEditors.Filtering
{
    // Only named by a `using static` directive.
    public class LocalizableFilterItemControl { }
}
