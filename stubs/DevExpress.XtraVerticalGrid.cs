// Stand-in for DevExpress XtraVerticalGrid: a Windows Forms PropertyGrid with only the members this program
// calls. Each property of the selected object gets a row (numeric ones a PGridNumericEditorRow whose range is
// enforced), and an edited value raises CellValueChanged with the row's field name.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public enum PropertyGridView { Classic, Office }
    public enum PropertySort { NoSort, Alphabetical, Categorized }

    public class PGridOptionsBehavior
    {
        readonly PropertyGrid grid;

        internal PGridOptionsBehavior(PropertyGrid grid) { this.grid = grid; }

        public PropertySort PropertySort
        {
            get => grid.PropertySort == System.Windows.Forms.PropertySort.NoSort ? PropertySort.NoSort
                : grid.PropertySort == System.Windows.Forms.PropertySort.Alphabetical ? PropertySort.Alphabetical : PropertySort.Categorized;
            set => grid.PropertySort = value == PropertySort.NoSort ? System.Windows.Forms.PropertySort.NoSort
                : value == PropertySort.Alphabetical ? System.Windows.Forms.PropertySort.Alphabetical : System.Windows.Forms.PropertySort.CategorizedAlphabetical;
        }
    }

    public class PGridOptionsFind
    {
        public bool ShowCloseButton { get; set; }
    }

    public class PGridOptionsView
    {
        public DefaultBoolean AllowReadOnlyRowAppearance { get; set; }
        public int MinRowAutoHeight { get; set; }
    }

    public class PropertyGridControl : Control, ISupportInitialize
    {
        readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };
        readonly List<BaseRow> rows = new List<BaseRow>();

        public PropertyGridControl()
        {
            OptionsBehavior = new PGridOptionsBehavior(grid);
            Controls.Add(grid);
            grid.PropertyValueChanged += OnPropertyValueChanged;
        }

        public object SelectedObject { get => grid.SelectedObject; set { grid.SelectedObject = value; CreateRows(); } }
        /// <summary>
        /// A fixed empty BaseEdit that is never null, unlike DevExpress, where ActiveEditor is null
        /// while no cell is being edited.
        /// </summary>
        public BaseEdit ActiveEditor { get; } = new BaseEdit();
        /// <summary>
        /// The view type is stored only, and the PropertyGrid looks the same either way, unlike
        /// DevExpress, where Office and Classic views differ.
        /// </summary>
        public PropertyGridView ActiveViewType { get; set; }
        public object MenuManager { get; set; }
        public PGridOptionsBehavior OptionsBehavior { get; }
        public PGridOptionsFind OptionsFind { get; } = new PGridOptionsFind();
        public PGridOptionsView OptionsView { get; } = new PGridOptionsView();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        /// <summary>
        /// CustomPropertyDescriptors and CustomRecordCellEdit are never raised in this stub, unlike
        /// DevExpress, so handlers can neither filter the shown properties nor choose row editors,
        /// and RepositoryItems is never used.
        /// </summary>
        public event CustomPropertyDescriptorsEventHandler CustomPropertyDescriptors;
        public event CustomRowCreatedEventHandler CustomRowCreated;
        public event GetCustomRowCellEditEventHandler CustomRecordCellEdit;
        public event CellValueChangedEventHandler CellValueChanged;

        // The name column keeps the PropertyGrid's own width.
        public void BestFit() { }

        public override void Refresh()
        {
            grid.Refresh();
            base.Refresh();
        }

        public void BeginInit() { }
        public void EndInit() { }

        void CreateRows()
        {
            rows.Clear();
            if (SelectedObject == null) return;
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(SelectedObject))
            {
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                bool numeric = type.IsPrimitive && type != typeof(bool) && type != typeof(char) || type == typeof(decimal);
                var row = numeric ? new PGridNumericEditorRow(property.Name) : new BaseRow(property.Name);
                rows.Add(row);
                CustomRowCreated?.Invoke(this, new CustomRowCreatedEventArgs(row));
            }
        }

        void OnPropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            var property = e.ChangedItem.PropertyDescriptor;
            var value = e.ChangedItem.Value;
            var row = rows.FirstOrDefault(r => r.Properties.FieldName == property?.Name) ?? new BaseRow(property?.Name);
            if (row is PGridNumericEditorRow numeric && numeric.MaxValue > numeric.MinValue && value != null
                && property.ComponentType.IsInstanceOfType(SelectedObject))
            {
                decimal number = Convert.ToDecimal(value), clamped = Math.Min(numeric.MaxValue, Math.Max(numeric.MinValue, number));
                if (clamped != number)
                {
                    value = Convert.ChangeType(clamped, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
                    property.SetValue(SelectedObject, value);
                    grid.Refresh();
                }
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, value));
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        internal RowProperties(string fieldName) { FieldName = fieldName; }
        public string FieldName { get; }
    }

    public class BaseRow
    {
        internal BaseRow(string fieldName) { Properties = new RowProperties(fieldName); }
        public RowProperties Properties { get; }
    }

    public class PGridNumericEditorRow : BaseRow
    {
        internal PGridNumericEditorRow(string fieldName) : base(fieldName) { }
        /// <summary>
        /// ShowTrackBar is only stored, and no track bar appears, unlike DevExpress.
        /// </summary>
        public bool ShowTrackBar { get; set; }
        public bool IgnoreMinMaxForSpinEdit { get; set; }
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void CustomRowCreatedEventHandler(object sender, CustomRowCreatedEventArgs e);
    public delegate void CustomPropertyDescriptorsEventHandler(object sender, CustomPropertyDescriptorsEventArgs e);
    public delegate void GetCustomRowCellEditEventHandler(object sender, GetCustomRowCellEditEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, object value)
        {
            Row = row;
            Value = value;
        }

        public BaseRow Row { get; }
        public object Value { get; }
    }

    public class CustomRowCreatedEventArgs : EventArgs
    {
        public CustomRowCreatedEventArgs(BaseRow row) { Row = row; }
        public BaseRow Row { get; }
    }

    public class CustomPropertyDescriptorsEventArgs : EventArgs { }

    public class GetCustomRowCellEditEventArgs : EventArgs { }
}
