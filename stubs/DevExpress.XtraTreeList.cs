// Stand-in for DevExpress XtraTreeList: a TreeView that shows a DataSource of records as a tree, with only the
// members this program calls. Children come from ChildListFieldName, check boxes from CheckBoxFieldName and
// node text from the first visible column's FieldName, all read by reflection.
using System.Collections;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public enum DefaultNodeCheckBoxStyle { Default, Check, Radio }

    /// <summary>
    /// Apart from CheckBoxStyle, these settings are stored but never read, so they change nothing
    /// here, unlike DevExpress, where they decide what the tree list draws; a Radio style also
    /// gives no radio buttons here.
    /// </summary>
    public class TreeListOptionsView
    {
        public DefaultNodeCheckBoxStyle CheckBoxStyle { get; set; }
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public DefaultBoolean ShowTreeLines { get; set; }
        public bool ShowColumns { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowVertLines { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool PopulateServiceColumns { get; set; }
    }

    public class TreeList : TreeView, ISupportInitialize
    {
        object dataSource;
        string childListFieldName, checkBoxFieldName;

        public TreeList()
        {
            Nodes = new TreeListNodes(base.Nodes);
        }

        public new TreeListNodes Nodes { get; }
        public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public Rectangle CustomizationFormBounds { get; set; }
        public object MenuManager { get; set; }
        public int TreeLevelWidth { get => Indent; set => Indent = value; }
        /// <summary>
        /// State images here replace the TreeView's ordinary node images, whereas DevExpress draws
        /// the state image apart from the select image.
        /// </summary>
        public new ImageList StateImageList { get => ImageList; set => ImageList = value; }
        public object DataSource { get => dataSource; set { dataSource = value; Populate(); } }
        public string ChildListFieldName { get => childListFieldName; set { childListFieldName = value; Populate(); } }
        public string CheckBoxFieldName { get => checkBoxFieldName; set { checkBoxFieldName = value; Populate(); } }
        public event NodeEventHandler AfterCheckNode;

        public object GetDataRecordByNode(TreeListNode node) => node?.Record;

        public void BeginInit() { }
        public void EndInit() { }

        internal string FieldOf(object column)
        {
            if (column is int index) return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ElementAtOrDefault(index)?.FieldName;
            return column as string ?? (column as TreeListColumn)?.FieldName;
        }

        internal static object Value(object record, string field)
        {
            return field == null ? null : record?.GetType().GetProperty(field)?.GetValue(record);
        }

        void Populate()
        {
            BeginUpdate();
            base.Nodes.Clear();
            CheckBoxes = checkBoxFieldName != null || OptionsView.CheckBoxStyle == DefaultNodeCheckBoxStyle.Check;
            if (dataSource != null)
            {
                Add(base.Nodes, dataSource as IEnumerable ?? new[] { dataSource });
            }
            EndUpdate();
        }

        void Add(TreeNodeCollection nodes, IEnumerable records)
        {
            foreach (var record in records)
            {
                var node = new TreeListNode(record);
                // Only the first visible column's value becomes the node text, and no other column
                // is shown, unlike DevExpress, which draws a cell for each visible column.
                node.Text = Convert.ToString(FieldOf(0) == null ? record : Value(record, FieldOf(0)));
                nodes.Add(node);
                node.Checked = Value(record, checkBoxFieldName) is bool on && on;
                if (Value(record, childListFieldName) is IEnumerable children && !(children is string)) Add(((TreeNode)node).Nodes, children);
            }
        }

        // Checks write back to the record's check field; only the user's checks raise AfterCheckNode.
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            var node = (TreeListNode)e.Node;
            var property = checkBoxFieldName == null ? null : node.Record?.GetType().GetProperty(checkBoxFieldName);
            if (property != null && property.CanWrite && property.PropertyType == typeof(bool)) property.SetValue(node.Record, node.Checked);
            if (e.Action != TreeViewAction.Unknown) AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
        internal TreeListNode(object record)
        {
            Record = record;
            Nodes = new TreeListNodes(base.Nodes);
        }

        internal object Record { get; }
        public new TreeListNodes Nodes { get; }
        public TreeListNode ParentNode => Parent as TreeListNode;
        public new int StateImageIndex { get => ImageIndex; set { ImageIndex = value; SelectedImageIndex = value; } }

        public object GetValue(object column)
        {
            var field = (TreeView as XtraTreeList.TreeList)?.FieldOf(column);
            return field == null ? Text : XtraTreeList.TreeList.Value(Record, field);
        }

        public string GetDisplayText(object column) => Convert.ToString(GetValue(column));
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly TreeNodeCollection nodes;

        internal TreeListNodes(TreeNodeCollection nodes) { this.nodes = nodes; }

        public TreeListNode this[int index] => (TreeListNode)nodes[index];
        public TreeListNode FirstNode => nodes.Count > 0 ? (TreeListNode)nodes[0] : null;

        public IEnumerator<TreeListNode> GetEnumerator() => nodes.Cast<TreeListNode>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
    }
}
