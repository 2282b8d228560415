// Stand-in for DevExpress XtraBars (bars, popup menus, Ribbon, Docking, Docking2010 tabbed documents): plain
// Windows Forms controls with only the members this program calls. Bar items show as tool strip items, ribbon
// pages as tab pages of grouped tool strips, dock panels as captioned docked panels and documents as tab pages.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class ItemCancelEventArgs : CancelEventArgs { }

    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum CheckBoxVisibility { None, BeforeText, AfterText }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    // What a bar button can open: a PopupMenu or a popup container control.
    public interface PopupControl
    {
        void ShowPopup(Point location);
        void HidePopup();
    }

    public class BarItemImageOptions
    {
        Image image;
        internal Action Changed;

        public Image Image { get => image; set { image = value; Changed?.Invoke(); } }
        /// <summary>
        /// LargeImage is only stored in this stub and every view draws Image alone, while
        /// DevExpress shows LargeImage for items in the large ribbon style.
        /// </summary>
        public Image LargeImage { get; set; }
        public SvgImage SvgImage { get; set; }
    }

    // An item keeps the tool strip items that show it and updates them when its state changes.
    public class BarItem : Component
    {
        string caption, hint;
        bool enabled = true;
        BarItemVisibility visibility;
        RibbonItemStyles ribbonStyle;
        readonly List<ToolStripItem> views = new List<ToolStripItem>();
        internal BarItems Owner;

        public BarItem() { ImageOptions.Changed = Refresh; }

        public string Caption { get => caption; set { caption = value; Refresh(); } }
        public string Hint { get => hint; set { hint = value; Refresh(); } }
        public bool Enabled { get => enabled; set { enabled = value; Refresh(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Refresh(); } }
        public RibbonItemStyles RibbonStyle { get => ribbonStyle; set { ribbonStyle = value; Refresh(); } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public Guid CategoryGuid { get; set; }
        /// <summary>
        /// CategoryGuid and VisibleInSearchMenu are only stored here; DevExpress uses them to place
        /// the item in a customization category and in the ribbon's search results.
        /// </summary>
        public bool VisibleInSearchMenu { get; set; } = true;
        public event ItemClickEventHandler ItemClick;

        internal virtual string Text => Caption;
        internal virtual bool IsDown => false;

        // One on-screen view of the item: a menu entry when menu is true, otherwise a tool strip button.
        internal virtual ToolStripItem CreateView(bool menu)
        {
            ToolStripItem view = menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            view.Click += (s, e) => PerformClick();
            return Track(view);
        }

        internal ToolStripItem Track(ToolStripItem view)
        {
            views.Add(view);
            view.Disposed += (s, e) => views.Remove(view);
            Update(view);
            return view;
        }

        internal void Refresh() => views.ToList().ForEach(Update);

        internal virtual void Update(ToolStripItem view)
        {
            var image = ImageOptions.Image;
            view.Text = Text;
            view.Image = image;
            view.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text
                : (ribbonStyle & RibbonItemStyles.SmallWithoutText) != 0 || string.IsNullOrEmpty(Text) ? ToolStripItemDisplayStyle.Image
                : ToolStripItemDisplayStyle.ImageAndText;
            view.ToolTipText = string.IsNullOrEmpty(hint) ? Text : hint;
            view.Enabled = enabled;
            view.Available = visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
            if (view is ToolStripButton button) button.Checked = IsDown;
            else if (view is ToolStripMenuItem menuItem) menuItem.Checked = IsDown;
            else view.BackColor = IsDown ? SystemColors.GradientActiveCaption : Color.Empty;
        }

        public virtual void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        protected override void Dispose(bool disposing)
        {
            if (disposing) views.ToList().ForEach(v => v.Dispose());
            base.Dispose(disposing);
        }
    }

    public class BarButtonItem : BarItem
    {
        bool down;

        public BarButtonStyle ButtonStyle { get; set; }
        public PopupControl DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        public bool AllowAllUp { get; set; }
        public int GroupIndex { get; set; }
        public event ItemClickEventHandler DownChanged;

        // Going down releases the other buttons of the same group; DownChanged follows every change.
        public bool Down
        {
            get => down;
            set
            {
                if (down == value) return;
                down = value;
                if (down && GroupIndex != 0 && Owner != null)
                {
                    foreach (var other in Owner.OfType<BarButtonItem>().Where(b => b != this && b.GroupIndex == GroupIndex)) other.Down = false;
                }
                Refresh();
                DownChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        internal override bool IsDown => down;

        internal override ToolStripItem CreateView(bool menu)
        {
            bool drops = DropDownControl != null && (ActAsDropDown || ButtonStyle == BarButtonStyle.DropDown || ButtonStyle == BarButtonStyle.CheckDropDown);
            if (menu || !drops) return base.CreateView(menu);
            // The drop-down has no items of its own: opening it shows this button's popup below the button.
            ToolStripDropDownItem view = ActAsDropDown ? new ToolStripDropDownButton() : (ToolStripDropDownItem)new ToolStripSplitButton();
            if (view is ToolStripSplitButton split) split.ButtonClick += (s, e) => PerformClick();
            view.DropDownOpening += (s, e) =>
            {
                (DropDownControl as PopupContainerControl)?.Own(Owner?.Home);
                DropDownControl?.ShowPopup(ViewHost.Below(view));
            };
            return Track(view);
        }

        public override void PerformClick()
        {
            bool check = ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown;
            if (check && !(down && GroupIndex != 0 && !AllowAllUp)) Down = !down;
            base.PerformClick();
        }
    }

    public class BarCheckItem : BarItem
    {
        bool isChecked;

        public CheckBoxVisibility CheckBoxVisibility { get; set; }
        public bool BindableChecked { get => Checked; set => Checked = value; }
        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Refresh();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        internal override bool IsDown => isChecked;
        internal override string Text => CheckBoxVisibility == CheckBoxVisibility.None ? Caption : (isChecked ? "☑ " : "☐ ") + Caption;

        public override void PerformClick()
        {
            Checked = !isChecked;
            base.PerformClick();
        }
    }

    /// <summary>
    /// A toggle switch shows here as a check item, with a check mark in its text only when
    /// CheckBoxVisibility is set, whereas DevExpress draws a switch.
    /// </summary>
    public class BarToggleSwitchItem : BarCheckItem { }
    public class BarButtonGroup : BarItem { }
    /// <summary>
    /// A sub item shows here as a plain button that opens nothing, whereas DevExpress opens a
    /// drop-down menu of its links.
    /// </summary>
    public class BarSubItem : BarLinkContainerItem { }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateView(bool menu) => Track(new ToolStripLabel());
    }

    public class BarLinkContainerItem : BarItem { }

    // Shows "Caption: value". A click opens its editor: a check edit toggles; a popup container edit raises
    // Popup, shows its popup control and, when that closes, takes the value its QueryResultValue handlers give.
    public class BarEditItem : BarItem
    {
        object editValue;

        public RepositoryItem Edit { get; set; }
        /// <summary>
        /// EditWidth is only stored; the view's width follows its text here, while DevExpress sizes
        /// the in-place editor by it.
        /// </summary>
        public int EditWidth { get; set; }
        public event ItemCancelEventHandler ShowingEditor;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                Refresh();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        bool On => editValue is bool on && on;

        internal override string Text => Edit is RepositoryItemCheckEdit ? (On ? "☑ " : "☐ ") + Caption
            : (string.IsNullOrEmpty(Caption) ? "" : Caption + ": ")
              + (Edit is RepositoryItemPopupContainerEdit popup ? popup.DisplayText(editValue) : Convert.ToString(editValue)) + " ▾";

        internal override ToolStripItem CreateView(bool menu)
        {
            ToolStripItem view = menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            view.Click += (s, e) => OpenEditor(ViewHost.Below(view));
            return Track(view);
        }

        void OpenEditor(Point location)
        {
            var showing = new ItemCancelEventArgs();
            ShowingEditor?.Invoke(this, showing);
            if (showing.Cancel) return;
            if (Edit is RepositoryItemCheckEdit)
            {
                EditValue = !On;
            }
            else if (Edit is RepositoryItemPopupContainerEdit popup && popup.PopupControl != null)
            {
                var control = popup.PopupControl;
                var editor = new PopupBaseEdit { Closing = control.HidePopup };
                control.Own(Owner?.Home);
                control.OwnerEdit = editor;
                control.PopupClosed = () =>
                {
                    control.OwnerEdit = null;
                    EditValue = popup.ResultValue(editor, editValue);
                    popup.RaiseClosed(editor);
                };
                popup.RaisePopup(editor);
                control.ShowPopup(location);
            }
            base.PerformClick();
        }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        internal bool BeginGroup { get; }
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal Action Changed;

        public BarItemLink Add(BarItem item) => Add(item, false);

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }

        protected override void InsertItem(int index, BarItemLink item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }

    public class BarItems : Collection<BarItem>
    {
        internal Control Home;

        public void AddRange(BarItem[] items) => items.ToList().ForEach(Add);

        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            item.Owner = this;
        }
    }

    public class PopupMenu : Component, ISupportInitialize, PopupControl
    {
        readonly ContextMenuStrip menu = new ContextMenuStrip();

        public PopupMenu()
        {
            menu.Opening += (s, e) => e.Cancel |= menu.Items.Count == 0;
            menu.Opened += (s, e) => Popup?.Invoke(this, EventArgs.Empty);
        }

        public PopupMenu(IContainer container) : this() { container?.Add(this); }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// DrawMenuSideStrip is only stored here; DevExpress uses it to draw or hide the menu's
        /// side strip.
        /// </summary>
        public DefaultBoolean DrawMenuSideStrip { get; set; }
        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;

        public void ClearLinks() => ItemLinks.Clear();
        /// <summary>
        /// The manager argument is ignored in this stub, which always shows its own context menu;
        /// DevExpress shows the menu through the given manager.
        /// </summary>
        public void ShowPopup(BarManager manager, Point location) => ShowPopup(location);
        public void HidePopup() => menu.Close();

        // BeforePopup may cancel; otherwise the links are shown as menu entries and Popup follows.
        public void ShowPopup(Point location)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            ViewHost.Fill(menu, ItemLinks, true);
            menu.Show(location);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ViewHost.Clear(menu);
                menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class PopupControlContainer : PopupContainerControl { }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        internal BarItem Item { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        readonly Bar bar;

        internal LinksInfo(Bar bar) { this.bar = bar; }

        public void AddRange(LinkPersistInfo[] infos) => infos.ToList().ForEach(Add);

        protected override void InsertItem(int index, LinkPersistInfo item)
        {
            base.InsertItem(index, item);
            bar.Strip.Items.Insert(index, item.Item.CreateView(false));
            bar.Manager?.Arrange();
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawBorder { get; set; }
        /// <summary>
        /// UseWholeRow is only stored here, where a strip is as long as its items; in DevExpress it
        /// stretches the bar over its whole dock row.
        /// </summary>
        public bool UseWholeRow { get; set; }
    }

    // A tool bar: its links show as one tool strip in the manager's dock control for its DockStyle.
    public class Bar
    {
        BarDockStyle dockStyle = BarDockStyle.Top;
        int dockRow, dockCol, offset;
        bool visible = true;
        internal BarManager Manager;
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.None, AutoSize = false };

        public Bar() { LinksPersistInfo = new LinksInfo(this); }

        public LinksInfo LinksPersistInfo { get; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string BarName { get; set; }
        public string Text { get; set; }
        public Point FloatLocation { get; set; }
        public int BarItemVertIndent { get; set; }
        public int BarItemHorzIndent { get; set; }
        public BarDockStyle DockStyle { get => dockStyle; set { dockStyle = value; Manager?.Arrange(); } }
        public int DockRow { get => dockRow; set { dockRow = value; Manager?.Arrange(); } }
        public int DockCol { get => dockCol; set { dockCol = value; Manager?.Arrange(); } }
        public int Offset { get => offset; set { offset = value; Manager?.Arrange(); } }
        public bool Visible { get => visible; set { visible = value; Manager?.Arrange(); } }
    }

    public class BarCollection : Collection<Bar>
    {
        readonly BarManager manager;

        internal BarCollection(BarManager manager) { this.manager = manager; }

        public void AddRange(Bar[] bars) => bars.ToList().ForEach(Add);

        protected override void InsertItem(int index, Bar item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
            manager.Arrange();
        }
    }

    // Lays out the strips of its bars in lines, one per DockRow, wrapping when a line is full.
    public class BarDockControl : Panel
    {
        internal List<Bar> Bars = new List<Bar>();
        bool arranging;

        public BarManager Manager { get; set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (arranging) return;
            arranging = true;
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int room = Math.Max(1, vertical ? Height : Width), along = 0, across = 0, line = 0;
            Bar previous = null;
            foreach (var bar in Bars)
            {
                int length = 4, depth = 0;
                foreach (var item in bar.Strip.Items.Cast<ToolStripItem>().Where(i => i.Available))
                {
                    var size = item.GetPreferredSize(Size.Empty) + item.Margin.Size;
                    length += vertical ? size.Height : size.Width;
                    depth = Math.Max(depth, (vertical ? size.Width : size.Height) + 4);
                }
                length = Math.Min(length, room);
                if (previous != null && (previous.DockRow != bar.DockRow || along + length > room))
                {
                    across += line;
                    along = line = 0;
                }
                previous = bar;
                bar.Strip.Bounds = vertical ? new Rectangle(across, along, depth, length) : new Rectangle(along, across, length, depth);
                along += length;
                line = Math.Max(line, depth);
            }
            if (vertical) Width = across + line;
            else Height = across + line;
            arranging = false;
        }
    }

    public class BarManagerCategory
    {
        /// <summary>
        /// The name and guid are dropped in this stub, unlike DevExpress, which keeps them as the
        /// category's Name and Guid.
        /// </summary>
        public BarManagerCategory(string name, Guid guid) { }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public BarProperties PropertiesBar { get; } = new BarProperties();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarProperties
    {
        /// <summary>
        /// AllowLinkLighting is only stored; DevExpress uses it to highlight item links under the
        /// mouse.
        /// </summary>
        public bool AllowLinkLighting { get; set; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        Control form;
        bool initializing;

        internal BarManager() { Bars = new BarCollection(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public BarCollection Bars { get; }
        public BarItems Items { get; } = new BarItems();
        public List<BarManagerCategory> Categories { get; } = new List<BarManagerCategory>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public DockManager DockManager { get; set; }
        public BarAndDockingController Controller { get; set; }
        public int MaxItemId { get; set; }

        // Set after initialisation, the dock controls move to the new form with their bars.
        public Control Form
        {
            get => form;
            set
            {
                form = value;
                if (initializing || value == null) return;
                DockControls.ForEach(value.Controls.Add);
                Arrange();
            }
        }

        public void BeginInit() => initializing = true;

        public void EndInit()
        {
            initializing = false;
            Arrange();
        }

        // Gives each dock control the visible bars of its side.
        internal void Arrange()
        {
            if (initializing) return;
            foreach (var dock in DockControls)
            {
                bool vertical = dock.Dock == DockStyle.Left || dock.Dock == DockStyle.Right;
                // Only the four sides are matched, so a bar with DockStyle None or Standalone is
                // never shown here. DevExpress floats a None bar at its FloatLocation and places a
                // Standalone bar in a standalone dock control.
                var side = dock.Dock == DockStyle.Left ? BarDockStyle.Left : dock.Dock == DockStyle.Right ? BarDockStyle.Right
                    : dock.Dock == DockStyle.Bottom ? BarDockStyle.Bottom : BarDockStyle.Top;
                dock.Bars = Bars.Where(b => b.Visible && b.DockStyle == side).OrderBy(b => b.DockRow).ThenBy(b => b.DockCol).ThenBy(b => b.Offset).ToList();
                // Strips of bars that left this side stay hidden here until another dock control takes them.
                foreach (var strip in dock.Controls.OfType<ToolStrip>().Except(dock.Bars.Select(b => b.Strip))) strip.Visible = false;
                foreach (var bar in dock.Bars)
                {
                    bar.Strip.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
                    dock.Controls.Add(bar.Strip);
                    bar.Strip.Visible = true;
                }
                dock.PerformLayout();
            }
            ViewHost.KeepOuter(form);
        }

        // Writes each bar's name and place as nested `property` elements (read back by the editor's LoadLayout).
        public void SaveLayoutToStream(Stream stream)
        {
            // Only the bars' names and places are written in this stub, while DevExpress also
            // saves the bar items and their links.
            XElement Property(string name, object value) => new XElement("property", new XAttribute("name", name), value);
            var bars = Bars.Select(b => Property("Bar", new[] { Property("BarName", b.BarName), Property("DockStyle", b.DockStyle),
                Property("DockRow", b.DockRow), Property("DockCol", b.DockCol), Property("Offset", b.Offset) }));
            var manager = new XElement("property", new XAttribute("name", "BarManager"), new XAttribute("value", "BarManager"), Property("Bars", bars));
            new XDocument(new XElement("Layout", manager)).Save(stream);
        }
    }

    internal static class ViewHost
    {
        internal static void Clear(ToolStrip strip)
        {
            var old = strip.Items.Cast<ToolStripItem>().ToList();
            strip.Items.Clear();
            old.ForEach(item => item.Dispose());
        }

        internal static void Fill(ToolStrip strip, IEnumerable<BarItemLink> links, bool menu)
        {
            Clear(strip);
            foreach (var link in links)
            {
                if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(link.Item.CreateView(menu));
            }
        }

        internal static Point Below(ToolStripItem view)
        {
            return view.Owner == null ? Cursor.Position : view.Owner.PointToScreen(new Point(view.Bounds.Left, view.Bounds.Bottom));
        }

        // Ribbons and status bars stay outermost on their form: docked bars and panels go inside them.
        internal static void KeepOuter(Control form)
        {
            var outer = form?.Controls.Cast<Control>().Where(c => c is RibbonControl || c is RibbonStatusBar).ToList();
            outer?.ForEach(c => c.SendToBack());
        }
    }
}

// Imported by the editor without taking a type from it.
namespace DevExpress.XtraBars.Navigation { internal class Marker { } }

namespace DevExpress.XtraBars.Ribbon
{
    public delegate void RibbonPageGroupEventHandler(object sender, RibbonPageGroupEventArgs e);

    public class RibbonPageGroupEventArgs : EventArgs
    {
        public RibbonPageGroupEventArgs(RibbonPageGroup pageGroup) { PageGroup = pageGroup; }
        public RibbonPageGroup PageGroup { get; }
    }

    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum RibbonPageGroupItemsLayout { Default, OneRow, TwoRows, ThreeRows }

    public class RibbonBarItems : BarItems { }

    public class RibbonPageCategoriesOptions
    {
        public bool ShowCaptions { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        readonly RibbonControl ribbon;

        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }

        public void AddRange(RibbonPage[] pages) => pages.ToList().ForEach(Add);

        protected override void InsertItem(int index, RibbonPage item)
        {
            base.InsertItem(index, item);
            item.Ribbon = ribbon;
            ribbon.Rebuild();
        }
    }

    public class RibbonPage
    {
        internal RibbonControl Ribbon;

        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }

        public RibbonPageGroupCollection Groups { get; }
        public string Text { get; set; }
        public string Name { get; set; }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        readonly RibbonPage page;

        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }

        public void AddRange(RibbonPageGroup[] groups) => groups.ToList().ForEach(Add);

        protected override void InsertItem(int index, RibbonPageGroup item)
        {
            base.InsertItem(index, item);
            item.Page = page;
            page.Ribbon?.Rebuild();
        }
    }

    public class RibbonPageGroup
    {
        string text;
        bool visible = true;
        internal RibbonPage Page;

        public RibbonPageGroup() { ItemLinks.Changed = Rebuild; }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public string Text { get => text; set { text = value; Rebuild(); } }
        public bool Visible { get => visible; set { visible = value; Rebuild(); } }
        public string Name { get; set; }
        public bool ShowCaptionButton { get; set; }
        /// <summary>
        /// ItemsLayout is ignored in this stub, where GroupBox picks the row count from the number
        /// of links alone; DevExpress arranges the group's small items in the number of rows this
        /// value names.
        /// </summary>
        public RibbonPageGroupItemsLayout ItemsLayout { get; set; }
        public event RibbonPageGroupEventHandler CaptionButtonClick;

        internal void RaiseCaptionButtonClick() => CaptionButtonClick?.Invoke(this, new RibbonPageGroupEventArgs(this));

        void Rebuild() => Page?.Ribbon?.Rebuild();
    }

    // Shows its pages (and those of a merged ribbon) as tab pages; each page group is a captioned box of up
    // to three rows of item buttons.
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly List<ToolStrip> strips = new List<ToolStrip>();
        bool initializing;
        RibbonControl host;

        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            Items.Home = this;
            Dock = DockStyle.Top;
            Height = 130;
            Controls.Add(tabs);
        }

        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public RibbonPageCollection Pages { get; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public BarManager Manager { get; } = new BarManager();
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonControl MergedRibbon { get; private set; }
        public ToolTipController ToolTipController { get; set; }
        public BarAndDockingController Controller { get; set; }
        public RibbonPageCategoriesOptions OptionsPageCategories { get; } = new RibbonPageCategoriesOptions();
        /// <summary>
        /// No quick access toolbar is drawn in this stub, so its options and ToolbarLocation have
        /// no effect; DevExpress shows that toolbar above or below the ribbon.
        /// </summary>
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public int MaxItemId { get; set; }
        /// <summary>
        /// These display options are only stored. This stub has no application button or display
        /// options menu, always shows page headers and cannot be minimized, while DevExpress
        /// controls all of these through the options.
        /// </summary>
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public bool ShowQatLocationSelector { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public bool AllowMdiChildButtons { get; set; }
        public bool AllowMinimizeRibbon { get; set; }

        // The child's pages show in this ribbon (a page with the same text takes its groups); the child hides
        // until it is unmerged.
        public void MergeRibbon(RibbonControl child)
        {
            if (child == MergedRibbon) return;
            UnMergeRibbon();
            MergedRibbon = child;
            child.host = this;
            child.Visible = false;
            Rebuild();
        }

        public void UnMergeRibbon()
        {
            var child = MergedRibbon;
            if (child == null) return;
            MergedRibbon = null;
            child.host = null;
            if (!child.IsDisposed)
            {
                child.Visible = true;
                child.Rebuild();
            }
            Rebuild();
        }

        public void BeginInit() => initializing = true;

        public void EndInit()
        {
            initializing = false;
            Rebuild();
        }

        internal void Rebuild()
        {
            if (host != null)
            {
                host.Rebuild();
                return;
            }
            if (initializing || IsDisposed) return;
            string selected = tabs.SelectedTab?.Text;
            strips.ForEach(ViewHost.Clear);
            strips.Clear();
            var oldPages = tabs.TabPages.Cast<TabPage>().ToList();
            tabs.TabPages.Clear();
            oldPages.ForEach(p => p.Dispose());
            int height = 0;
            foreach (var page in MergedRibbon == null ? Pages : Pages.Concat(MergedRibbon.Pages))
            {
                var tab = tabs.TabPages.Cast<TabPage>().FirstOrDefault(t => t.Text == page.Text);
                if (tab == null)
                {
                    tab = new TabPage(page.Text);
                    tab.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true });
                    tabs.TabPages.Add(tab);
                }
                foreach (var group in page.Groups.Where(g => g.Visible))
                {
                    var box = GroupBox(group);
                    tab.Controls[0].Controls.Add(box);
                    height = Math.Max(height, box.Height);
                }
            }
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().FirstOrDefault(t => t.Text == selected) ?? tabs.SelectedTab;
            Height = height + 40;
        }

        GroupBox GroupBox(RibbonPageGroup group)
        {
            var box = new GroupBox { Text = group.Text };
            var links = group.ItemLinks.ToList();
            int rows = Math.Min(3, (links.Count + 3) / 4), perRow = rows == 0 ? 0 : (links.Count + rows - 1) / rows;
            int y = 16, width = 0;
            for (int row = 0; row < Math.Max(1, rows); row++)
            {
                var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, CanOverflow = false };
                ViewHost.Fill(strip, links.Skip(row * perRow).Take(perRow), false);
                if (row == 0 && group.ShowCaptionButton)
                {
                    var caption = new ToolStripButton("↘");
                    caption.Click += (s, e) => group.RaiseCaptionButtonClick();
                    strip.Items.Add(caption);
                }
                strip.Size = strip.GetPreferredSize(Size.Empty);
                strip.Location = new Point(4, y);
                y += strip.Height;
                width = Math.Max(width, strip.Width);
                strips.Add(strip);
                box.Controls.Add(strip);
            }
            box.Size = new Size(Math.Max(width, TextRenderer.MeasureText(group.Text ?? "", Font).Width + 8) + 8, y + 6);
            return box;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                host?.UnMergeRibbon();
                strips.ForEach(ViewHost.Clear);
            }
            base.Dispose(disposing);
        }
    }

    public class RibbonStatusBar : StatusStrip
    {
        RibbonStatusBar merged, host;

        public RibbonStatusBar() { ItemLinks.Changed = Rebuild; }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }

        // The other bar's item links show in this bar; the other bar hides until it is unmerged.
        public void MergeStatusBar(RibbonStatusBar bar)
        {
            UnMergeStatusBar();
            if (bar == null) return;
            merged = bar;
            bar.host = this;
            bar.Visible = false;
            Rebuild();
        }

        public void UnMergeStatusBar()
        {
            var bar = merged;
            if (bar == null) return;
            merged = null;
            bar.host = null;
            if (!bar.IsDisposed)
            {
                bar.Visible = true;
                bar.Rebuild();
            }
            Rebuild();
        }

        void Rebuild()
        {
            if (host != null) host.Rebuild();
            else if (!IsDisposed) ViewHost.Fill(this, merged == null ? ItemLinks : ItemLinks.Concat(merged.ItemLinks), false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) host?.UnMergeStatusBar();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// AutoHide counts as shown in this stub, so such a panel stays docked open, whereas DevExpress
    /// collapses it to a tab at the form's edge.
    /// </summary>
    public enum DockVisibility { Visible, Hidden, AutoHide }
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    public class VisibilityChangedEventArgs : EventArgs { }

    public class DockPanelOptions
    {
        public bool ShowCloseButton { get; set; } = true;
    }

    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    public class DockPanelCollection
    {
        readonly DockManager manager;
        readonly bool hidden;

        internal DockPanelCollection(DockManager manager, bool hidden)
        {
            this.manager = manager;
            this.hidden = hidden;
        }

        public void AddRange(DockPanel[] panels) => panels.ToList().ForEach(p => manager.Register(p, hidden));
    }

    // Keeps the dock panels of one form and puts shown root panels on it.
    public class DockManager : Component, ISupportInitialize
    {
        readonly List<DockPanel> panels = new List<DockPanel>();
        Control form;
        bool initializing;

        public DockManager(IContainer container)
        {
            container?.Add(this);
            RootPanels = new DockPanelCollection(this, false);
            HiddenPanels = new DockPanelCollection(this, true);
        }

        public DockPanelCollection RootPanels { get; }
        public DockPanelCollection HiddenPanels { get; }
        public IEnumerable<DockPanel> Panels => panels;
        /// <summary>
        /// TopZIndexControls is only stored here; DevExpress keeps the controls of the listed type
        /// names above its dock panels.
        /// </summary>
        public List<string> TopZIndexControls { get; } = new List<string>();
        public object MenuManager { get; set; }
        public BarAndDockingController Controller { get; set; }
        public Control Form { get => form; set { form = value; PlaceAll(); } }

        public void AddPanel(DockingStyle dock, DockPanel panel)
        {
            panel.Dock = dock;
            Register(panel, false);
        }

        // The panel leaves the manager and its parent; it and its contents stay usable.
        public void RemovePanel(DockPanel panel)
        {
            panels.Remove(panel);
            panel.Manager = null;
            var parent = panel.ParentPanel;
            panel.Parent?.Controls.Remove(panel);
            parent?.Sync();
        }

        public void BeginUpdate() => form?.SuspendLayout();
        public void EndUpdate() => form?.ResumeLayout();
        public void BeginInit() => initializing = true;

        public void EndInit()
        {
            initializing = false;
            PlaceAll();
        }

        internal void Register(DockPanel panel, bool hidden)
        {
            if (!panels.Contains(panel)) panels.Add(panel);
            panel.Manager = this;
            foreach (var child in panel.Controls.OfType<DockPanel>()) Register(child, false);
            if (hidden) panel.Visibility = DockVisibility.Hidden;
            Place(panel);
        }

        void PlaceAll() => panels.ToList().ForEach(Place);

        // A shown root panel goes onto the form (inside its ribbons and status bars) or, floating, into its own window.
        internal void Place(DockPanel panel)
        {
            if (initializing || form == null || panel.Parent != null || panel.Visibility == DockVisibility.Hidden) return;
            if (panel.Dock == DockingStyle.Float)
            {
                panel.Sync();
                return;
            }
            form.Controls.Add(panel);
            if (panel.Dock == DockingStyle.Fill) panel.BringToFront();
            ViewHost.KeepOuter(form);
        }
    }

    // A captioned panel docked by its DockingStyle, with a close box. A panel holding other dock panels is their
    // container: tabbed, it shows its active child and a strip of tabs at the bottom; otherwise it stacks them.
    public class DockPanel : Panel
    {
        const int HeaderHeight = 20, TabHeight = 22;
        DockVisibility visibility = DockVisibility.Visible;
        DockingStyle dock = DockingStyle.Left;
        bool tabbed;
        DockPanel active;
        Form floatForm;
        internal DockManager Manager;

        public DockPanel()
        {
            ResizeRedraw = true;
            BorderStyle = BorderStyle.FixedSingle;
            base.Dock = DockStyle.Left;
            Padding = Frame;
        }

        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public bool FloatVertical { get; set; }
        /// <summary>
        /// SavedDock and SavedIndex are only stored here; DevExpress uses them to put a restored
        /// panel back in its earlier dock place.
        /// </summary>
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public event VisibilityChangedEventHandler VisibilityChanged;

        public DockPanel ParentPanel => Parent as DockPanel;

        public ControlContainer ControlContainer
        {
            get
            {
                var container = Controls.OfType<ControlContainer>().FirstOrDefault();
                if (container != null || Children.Any()) return container;
                container = new ControlContainer();
                Controls.Add(container);
                return container;
            }
        }

        public new DockingStyle Dock
        {
            get => dock;
            set
            {
                dock = value;
                base.Dock = ParentPanel != null ? DockStyle.None : value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom
                    : value == DockingStyle.Right ? DockStyle.Right : value == DockingStyle.Left ? DockStyle.Left : DockStyle.Fill;
            }
        }

        public DockVisibility Visibility
        {
            get => visibility;
            set
            {
                if (visibility == value) return;
                visibility = value;
                Sync();
                ParentPanel?.Sync();
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs());
            }
        }

        public bool Tabbed { get => tabbed; set { tabbed = value; Sync(); } }

        public DockPanel ActiveChild
        {
            get => Shown.Contains(active) ? active : Shown.FirstOrDefault() ?? active;
            set
            {
                active = value;
                Sync();
            }
        }

        public int Index
        {
            get => Parent?.Controls.GetChildIndex(this) ?? 0;
            set
            {
                Parent?.Controls.SetChildIndex(this, value);
                ParentPanel?.Sync();
            }
        }

        IEnumerable<DockPanel> Children => Controls.OfType<DockPanel>();
        List<DockPanel> Shown => Children.Where(p => p.visibility != DockVisibility.Hidden).ToList();
        Padding Frame => new Padding(1, ParentPanel != null && ParentPanel.tabbed ? 0 : HeaderHeight, 1, tabbed && Children.Any() ? TabHeight : 1);
        DockPanel Captioned => Children.Any() ? ActiveChild : this;
        Rectangle CloseBox => new Rectangle(ClientSize.Width - HeaderHeight, 0, HeaderHeight, HeaderHeight);

        public DockPanel AddPanel()
        {
            var panel = new DockPanel();
            Manager?.Register(panel, false);
            if (Children.Any()) Controls.Add(panel);
            else panel.DockTo(this, DockingStyle.Fill);
            return panel;
        }

        // A child panel removed here is discarded with its contents.
        public void RemovePanel(DockPanel panel)
        {
            Manager?.RemovePanel(panel);
            Controls.Remove(panel);
            panel.Dispose();
        }

        // Joins the target panel as a tab: in the target's container, or in a new tabbed container put in its place.
        public void DockTo(DockPanel target, DockingStyle style)
        {
            // The style argument is ignored in this stub, so the panel always joins the target as
            // a tab; DevExpress tabs it only for Fill and docks it beside the target for the other
            // sides.
            var container = target.ParentPanel;
            if (container == null)
            {
                container = new DockPanel { tabbed = true, Size = target.Size, Dock = target.dock };
                Manager?.Register(container, false);
                var host = target.Parent;
                if (host != null)
                {
                    int index = host.Controls.GetChildIndex(target);
                    host.Controls.Add(container);
                    host.Controls.SetChildIndex(container, index);
                }
                container.Controls.Add(target);
            }
            if (Parent != container) container.Controls.Add(this);
            Manager?.Place(container);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!(e.Control is DockPanel child)) return;
            child.Dock = child.dock;
            Manager?.Register(child, false);
            Sync();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control is DockPanel) Sync();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Dock = dock;
            if (Parent != null) Sync();
        }

        // Shows or hides this panel and its children from their Visibility.
        internal void Sync()
        {
            var current = ActiveChild;
            foreach (var child in Children)
            {
                child.Visible = child.visibility != DockVisibility.Hidden && (!tabbed || child == current);
                child.Padding = child.Frame;
            }
            bool show = visibility != DockVisibility.Hidden && (!Children.Any() || Shown.Count > 0);
            Padding = Frame;
            if (ParentPanel == null && dock == DockingStyle.Float)
            {
                ShowFloating(show);
            }
            else if (ParentPanel == null)
            {
                if (show && Parent == null) Manager?.Place(this);
                Visible = show;
            }
            PerformLayout();
            Invalidate();
        }

        void ShowFloating(bool show)
        {
            if (show && floatForm == null)
            {
                floatForm = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, ClientSize = Size, Text = Text };
                floatForm.FormClosing += (s, e) =>
                {
                    if (e.CloseReason != CloseReason.UserClosing) return;
                    e.Cancel = true;
                    Visibility = DockVisibility.Hidden;
                };
                floatForm.Controls.Add(this);
            }
            Visible = show;
            if (show) floatForm.Show();
            else floatForm?.Hide();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var shown = Shown;
            var area = DisplayRectangle;
            for (int i = 0; i < shown.Count; i++)
            {
                shown[i].Bounds = tabbed ? area : new Rectangle(area.X, area.Y + i * area.Height / shown.Count, area.Width, area.Height / shown.Count);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
            ParentPanel?.Invalidate();
        }

        IEnumerable<(DockPanel Panel, Rectangle Bounds)> Tabs()
        {
            int x = 2;
            foreach (var child in Shown)
            {
                int width = TextRenderer.MeasureText(child.Text ?? "", Font).Width + 12;
                yield return (child, new Rectangle(x, ClientSize.Height - TabHeight, width, TabHeight - 2));
                x += width + 2;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var caption = Captioned;
            if (Padding.Top > 0)
            {
                e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, ClientSize.Width, HeaderHeight);
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
                TextRenderer.DrawText(e.Graphics, caption?.Text, Font, new Rectangle(4, 0, ClientSize.Width - HeaderHeight - 4, HeaderHeight), SystemColors.ActiveCaptionText, flags);
                if (caption != null && caption.Options.ShowCloseButton)
                {
                    TextRenderer.DrawText(e.Graphics, "×", Font, CloseBox, SystemColors.ActiveCaptionText, flags | TextFormatFlags.HorizontalCenter);
                }
            }
            if (!tabbed) return;
            foreach (var tab in Tabs())
            {
                e.Graphics.FillRectangle(tab.Panel == ActiveChild ? SystemBrushes.Window : SystemBrushes.ControlDark, tab.Bounds);
                TextRenderer.DrawText(e.Graphics, tab.Panel.Text, Font, tab.Bounds, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        // The close box hides the shown panel; a tab makes its panel the active child.
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var caption = Captioned;
            if (Padding.Top > 0 && CloseBox.Contains(e.Location) && caption != null && caption.Options.ShowCloseButton)
            {
                caption.Visibility = DockVisibility.Hidden;
                return;
            }
            var hit = tabbed ? Tabs().FirstOrDefault(t => t.Bounds.Contains(e.Location)).Panel : null;
            if (hit != null) ActiveChild = hit;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) floatForm?.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    using DevExpress.XtraBars.Docking2010.Views;

    // Shows its view's documents in its container control.
    public class DocumentManager : Component, ISupportInitialize
    {
        Control containerControl;
        BaseView view;

        public DocumentManager(IContainer container) { container?.Add(this); }

        public Control ContainerControl { get => containerControl; set { containerControl = value; view?.Attach(value); } }
        public BaseView View { get => view; set { view = value; view?.Attach(containerControl); } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Customization
{
    public enum DockHint { Center, CenterLeft, CenterRight, CenterTop, CenterBottom }

    public class DockGuidesConfiguration
    {
        readonly HashSet<DockHint> disabled = new HashSet<DockHint>();

        /// <summary>
        /// The hint is only recorded in this stub, which draws no dock guides, while DevExpress
        /// hides the disabled guide during a drag.
        /// </summary>
        public void Disable(DockHint hint) => disabled.Add(hint);
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    using DevExpress.XtraBars.Docking2010.Customization;

    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);
    public delegate void DocumentCancelEventHandler(object sender, DocumentCancelEventArgs e);
    public delegate void ControlReleasingEventHandler(object sender, ControlReleasingEventArgs e);

    public enum FloatingReason { Dragging, Docking }

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document) { Document = document; }
        public BaseDocument Document { get; }
    }

    public class DocumentCancelEventArgs : CancelEventArgs
    {
        public DocumentCancelEventArgs(BaseDocument document) { Document = document; }
        public BaseDocument Document { get; }
    }

    public class ControlReleasingEventArgs : EventArgs
    {
        public bool KeepControl { get; set; }
        public bool DisposeControl { get; set; } = true;
    }

    public class ShowingDockGuidesEventArgs : EventArgs
    {
        public DockGuidesConfiguration Configuration { get; } = new DockGuidesConfiguration();
    }

    // A control shown on a tab page; the tab text is the caption, which follows the control's Text.
    public class BaseDocument
    {
        internal readonly TabPage Page;

        internal BaseDocument(Control control)
        {
            Control = control;
            Page = new TabPage(control.Text);
            control.TextChanged += (s, e) => Caption = control.Text;
        }

        public Control Control { get; }
        public string Caption { get => Page.Text; set => Page.Text = value; }
    }

    public class BaseViewController
    {
        readonly Tabbed.TabbedView view;

        internal BaseViewController(Tabbed.TabbedView view) { this.view = view; }

        public void Activate(BaseDocument document) => view.Activate(document);
        public bool Close(BaseDocument document) => view.CloseDocument(document);
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        internal abstract void Attach(Control container);
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class DocumentGroup
    {
        readonly TabbedView view;

        internal DocumentGroup(TabbedView view) { this.view = view; }

        public IEnumerable<Document> Items => view.Documents.OfType<Document>();
    }

    public class Document : BaseDocument
    {
        internal Document(Control control, DocumentGroup parent) : base(control) { Parent = parent; }
        public DocumentGroup Parent { get; }
    }

    // Holds documents as tab pages. Selecting a tab (or Controller.Activate) activates its document; a middle
    // click or the tab's context menu closes it through Controller.Close. Documents never float here.
    public class TabbedView : BaseView
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly List<BaseDocument> documents = new List<BaseDocument>();
        readonly DocumentGroup group;
        BaseDocument activating;
        int updates;

        public TabbedView()
        {
            group = new DocumentGroup(this);
            Controller = new BaseViewController(this);
            tabs.SelectedIndexChanged += (s, e) => Activate(documents.FirstOrDefault(d => d.Page == tabs.SelectedTab));
            tabs.MouseUp += (s, e) =>
            {
                var hit = documents.FirstOrDefault(d => tabs.GetTabRect(tabs.TabPages.IndexOf(d.Page)).Contains(e.Location));
                if (hit != null && e.Button == MouseButtons.Middle)
                {
                    CloseDocument(hit);
                }
                else if (hit != null && e.Button == MouseButtons.Right)
                {
                    var menu = new ContextMenuStrip();
                    menu.Items.Add("关闭", null, (m, a) => CloseDocument(hit));
                    menu.Closed += (m, a) => tabs.BeginInvoke(new Action(menu.Dispose));
                    menu.Show(tabs, e.Location);
                }
            };
        }

        public TabbedView(IContainer container) : this() { container?.Add(this); }

        public IReadOnlyList<BaseDocument> Documents => documents;
        public IReadOnlyList<BaseDocument> FloatDocuments { get; } = new List<BaseDocument>();
        public BaseDocument ActiveDocument { get; private set; }
        public BaseDocument ActiveFloatDocument => null;
        public BaseViewController Controller { get; }
        public event DocumentEventHandler DocumentActivated;
        public event DocumentCancelEventHandler DocumentClosing;
        public event DocumentEventHandler DocumentClosed;
        public event DocumentEventHandler DocumentRemoved;
        public event ControlReleasingEventHandler ControlReleasing;

        public BaseDocument AddDocument(Control control)
        {
            var document = new Document(control, group);
            control.Dock = DockStyle.Fill;
            document.Page.Controls.Add(control);
            documents.Add(document);
            tabs.TabPages.Add(document.Page);
            Activate(document);
            return document;
        }

        public void BeginUpdate()
        {
            if (updates++ == 0) tabs.SuspendLayout();
        }

        public void EndUpdate()
        {
            if (--updates == 0) tabs.ResumeLayout();
        }

        internal override void Attach(Control container)
        {
            container?.Controls.Add(tabs);
            tabs.BringToFront();
        }

        internal void Activate(BaseDocument document)
        {
            if (document == null || document == ActiveDocument || document == activating) return;
            activating = document;
            try
            {
                tabs.SelectedTab = document.Page;
                if (ActiveDocument != null) OnDocumentDeactivated(ActiveDocument);
                OnDocumentActivated(document);
            }
            finally
            {
                activating = null;
            }
        }

        // DocumentClosing may cancel; otherwise the tab goes, DocumentClosed and DocumentRemoved follow and the
        // control is disposed unless a ControlReleasing handler keeps it.
        internal bool CloseDocument(BaseDocument document)
        {
            if (!documents.Contains(document)) return false;
            var closing = new DocumentCancelEventArgs(document);
            DocumentClosing?.Invoke(this, closing);
            if (closing.Cancel) return false;
            var releasing = new ControlReleasingEventArgs();
            ControlReleasing?.Invoke(this, releasing);
            if (ActiveDocument == document) ActiveDocument = null;
            documents.Remove(document);
            document.Page.Controls.Remove(document.Control);
            tabs.TabPages.Remove(document.Page);
            document.Page.Dispose();
            DocumentClosed?.Invoke(this, new DocumentEventArgs(document));
            DocumentRemoved?.Invoke(this, new DocumentEventArgs(document));
            if (!releasing.KeepControl && releasing.DisposeControl && !document.Control.IsDisposed) document.Control.Dispose();
            Activate(documents.FirstOrDefault(d => d.Page == tabs.SelectedTab));
            return true;
        }

        protected virtual void OnDocumentActivated(BaseDocument document)
        {
            ActiveDocument = document;
            DocumentActivated?.Invoke(this, new DocumentEventArgs(document));
        }

        protected virtual void OnDocumentDeactivated(BaseDocument document) { }
        /// <summary>
        /// This stub never calls these floating and docking hooks, while DevExpress calls them as a
        /// document is dragged out or docked back.
        /// </summary>
        protected virtual bool OnBeginFloating(BaseDocument document, FloatingReason reason) => true;
        protected virtual void OnFloating(BaseDocument document) { }
        protected virtual bool OnBeginDocking(BaseDocument document) => true;
        protected virtual void OnEndDocking(BaseDocument document) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tabs.Dispose();
            base.Dispose(disposing);
        }
    }
}
