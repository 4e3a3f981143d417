using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ixnedex.Resources.Common;

namespace Utilities
{
    /// <summary>
    /// An Editor that allows the user to edit a list of generic data entries
    /// </summary>
    /// <typeparam name="TObject">A reference to the value type of the data elements being edited</typeparam>
    [DefaultEvent("ValueChanged")]
    public class MultiGenericEditorBase<TObject> : UserControl, IGenericEditor<IMultiGenericDataSource<TObject>> where TObject : ICloneable
    {
        /// <summary>
        /// Wraps a value for the list box so that its display text comes from the owning editor's
        /// GetStringValue.
        /// </summary>
        private class ListItem : IComparable, ICloneable
        {
            //The parent of the editor
            public MultiGenericEditorBase<TObject> Parent { get; set; }

            //The value this item represents
            public TObject Value { get; set; }

            //Constructs a new ListItem
            public ListItem(MultiGenericEditorBase<TObject> parent, TObject value)
            {
                Parent = parent;
                Value = value;
            }

            //Overridden to return the string value provided by the GetStringValue method of the Parent
            //NOTE: the Parent cannot be null for a ListItem to have been displayed to the user, so if this method is called an exception
            //Will be generated anyway, so no check is needed.
            public override string ToString()
            {
                return Parent.GetStringValue(Value);
            }

            //Implement generic comparison
            public int CompareTo(object obj)
            {
                // Anything that is not a ListItem, including null, sorts before this item.
                ListItem b = obj as ListItem;
                if (b == null)
                    return (1);
                // The generic comparison is preferred; the non-generic one receives the other
                // item's Value, not the ListItem.
                if (Value is IComparable<TObject>)
                    return (((IComparable<TObject>)Value).CompareTo(b.Value));
                else if (Value is IComparable)
                    return (((IComparable)Value).CompareTo(b.Value));
                throw new NotSupportedException("To compare items, TObject must be an IComparable");
            }

            #region ICloneable Members

            public object Clone()
            {
                // Copies the value through TObject.Clone but shares the same Parent.
                return new ListItem(Parent, (TObject)Value.Clone());
            }

            #endregion
        }

        /// <summary>
        /// Routes the list box's toolbar and menu commands to the editor and its data source,
        /// repopulating the list and raising ValueChanged after each change.
        /// </summary>
        private class CustomEditableList : EditableListBox<ListItem>
        {
            //The parent of this object
            public MultiGenericEditorBase<TObject> Editor { get; private set; }

            //The Data Source this object contains
            private IMultiGenericDataSource<TObject> DataSource { get { return Editor == null ? null : Editor.dataSource; } }

            //Construct a CustomEditableList for the given editor
            public CustomEditableList(MultiGenericEditorBase<TObject> editor)
            {
                Editor = editor;
                UpdateForNewDataSource();
            }

            //Notifies this object that the Data Source Object has changed.
            public void UpdateForNewDataSource()
            {
                UpdateEnablednessAndAvailability();
            }

            //Sets the value of the item at a certain index
            public void SetValue(int idx, TObject value)
            {
                // Replaces the item rather than mutating it so the list box refreshes the
                // displayed text.
                SetItem(idx, new ListItem(GetItem(idx).Parent, value));
            }

            //overridden
            protected override bool ShouldShowUpDownButtons()
            {
                // Up/down buttons appear only when a data source exists and says its items can be
                // reordered.
                return (DataSource != null && DataSource.ItemsMoveable);
            }

            //overridden
            protected override int PerformOpen()
            {
                return (Editor.PerformOpen());
            }

            //overridden
            protected override int PerformAdd()
            {
                return (Editor.PerformAdd());
            }

            //overridden
            protected override int PerformDuplicate()
            {
                // Each command returns the index to select afterwards, or -1 when nothing
                // happened.
                int idx = SelectedIndex;
                if (idx < 0)
                    return -1;
                // DataSource is not null-checked; the list is disabled without a data source, so a
                // selection should not exist then.
                int newIdx = DataSource.Duplicate(idx);
                if (newIdx >= 0)
                    Editor.RepopulateList(newIdx);
                Editor.OnValueChanged(EventArgs.Empty);
                return (newIdx);
            }

            //overridden
            protected override int PerformRemove()
            {
                int idx = SelectedIndex;
                if (idx < 0)
                    return -1;
                // A refused removal leaves the list and the event untouched.
                if (!DataSource.Remove(idx))
                    return (-1);
                // The old index is reused; RepopulateList clamps it to the last item, so removing
                // the final entry selects the new last one.
                Editor.RepopulateList(idx);
                Editor.OnValueChanged(EventArgs.Empty);
                return (idx);
            }

            //overridden
            protected override int PerformUp()
            {
                int idx = SelectedIndex;
                if (idx < 0)
                    return -1;
                // A negative result, such as moving the first item up, skips repopulating but
                // still raises ValueChanged.
                int newIdx = DataSource.MoveUp(idx);
                if(newIdx >= 0)
                    Editor.RepopulateList(newIdx);
                Editor.OnValueChanged(EventArgs.Empty);
                return (newIdx);
            }

            //overridden
            protected override int PerformDown()
            {
                int idx = SelectedIndex;
                if (idx < 0)
                    return -1;
                int newIdx = DataSource.MoveDown(idx);
                if (newIdx >= 0)
                    Editor.RepopulateList(newIdx);
                Editor.OnValueChanged(EventArgs.Empty);
                return (newIdx);
            }

            //overridden
            protected override void OnMeasureItem(MeasureItemEventArgs e)
            {
                // The base handler runs first so the editor's handlers can override its
                // measurement or drawing.
                base.OnMeasureItem(e);
                Editor.OnMeasureItem(e);
            }

            //overridden
            protected override void OnDrawItem(DrawItemEventArgs e)
            {
                base.OnDrawItem(e);
                Editor.OnDrawItem(e);
            }
        }
        private IContainer components;
        private ContextMenuStrip cxtMnuMain;
        private ToolStripMenuItem mnuModify;
        private ToolStripMenuItem mnuAdd;
        private ToolStripMenuItem mnuDuplicate;
        private ToolStripMenuItem mnuRemove;
        private ToolStripMenuItem mnuUp;
        private ToolStripMenuItem mnuDown;

        /// <summary>
        /// Disposes the resources in use by this control
        /// </summary>
        /// <param name="disposing">True if called by Dispose(), false if called by the finalizer</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //initializes the basic components of this class
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cxtMnuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDown = new System.Windows.Forms.ToolStripMenuItem();
            this.cxtMnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cxtMnuMain
            // 
            this.cxtMnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuModify,
            this.mnuAdd,
            this.mnuDuplicate,
            this.mnuRemove,
            this.mnuUp,
            this.mnuDown});
            this.cxtMnuMain.Name = "cxtMnuMain";
            this.cxtMnuMain.Size = new System.Drawing.Size(131, 136);
            // 
            // mnuModify
            // 
            this.mnuModify.Name = "mnuModify";
            this.mnuModify.Size = new System.Drawing.Size(130, 22);
            this.mnuModify.Text = "&Modify";
            // 
            // mnuAdd
            // 
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.Size = new System.Drawing.Size(130, 22);
            this.mnuAdd.Text = "&Add";
            // 
            // mnuDuplicate
            // 
            this.mnuDuplicate.Name = "mnuDuplicate";
            this.mnuDuplicate.Size = new System.Drawing.Size(130, 22);
            this.mnuDuplicate.Text = "&Duplicate";
            // 
            // mnuRemove
            // 
            this.mnuRemove.Name = "mnuRemove";
            this.mnuRemove.Size = new System.Drawing.Size(130, 22);
            this.mnuRemove.Text = "&Remove";
            // 
            // mnuUp
            // 
            this.mnuUp.Name = "mnuUp";
            this.mnuUp.Size = new System.Drawing.Size(130, 22);
            this.mnuUp.Text = "Move &Up";
            // 
            // mnuDown
            // 
            this.mnuDown.Name = "mnuDown";
            this.mnuDown.Size = new System.Drawing.Size(130, 22);
            this.mnuDown.Text = "Move &Down";
            // 
            // MultiGenericEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "MultiGenericEditor";
            this.Size = new System.Drawing.Size(288, 162);
            this.cxtMnuMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Gets or sets the data source bound to this editor
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMultiGenericDataSource<TObject> DataSource
        {
            get { return (dataSource); }
            set
            {
                // The field is set before repopulating because RepopulateListCore reads it; the
                // list then refreshes its button states.
                dataSource = value;
                RepopulateList();
                lst.UpdateForNewDataSource();
            }
        }

        /// <summary>
        /// Gets or sets the value of this editor (identical to DataSource)
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMultiGenericDataSource<TObject> Value
        {
            get { return (DataSource); }
            set { DataSource = value; }
        }

        /// <summary>
        /// The side on which the list's tool strip will be displayed.
        /// </summary>
        [Category("Appearance"), DefaultValue(typeof(DockStyle), "Bottom")]
        [Description("The side of the list on which to display the tool strip.")]
        public DockStyle ToolStripDock
        {
            get { return lst.ToolStripDock; }
            set { lst.ToolStripDock = value; }
        }

        /// <summary>
        /// The display style of all buttons on the tool strip
        /// </summary>
        [Category("Appearance"), DefaultValue(typeof(ToolStripItemDisplayStyle), "ImageAndText")]
        [Description("The display style of all buttons on the tool strip.")]
        public ToolStripItemDisplayStyle ToolStripDisplayStyle
        {
            get { return lst.ToolStripDisplayStyle; }
            set { lst.ToolStripDisplayStyle = value; }
        }

        /// <summary>
        /// The height of each individual element in the list.
        /// </summary>
        [Category("Behavior"), DefaultValue(13)]
        [Description("The default height, in pixels, of each element in the list box.")]
        public int ItemHeight
        {
            get { return lst.ItemHeight; }
            set { lst.ItemHeight = value; }
        }

        /// <summary>
        /// The way this item is drawn.  This can be either done by the system or
        /// by the user.
        /// </summary>
        [Category("Behavior"), DefaultValue(typeof(DrawMode), "Normal")]
        [Description("The way this item is drawn.  This can be either done by the system or by the user.")]
        public DrawMode DrawMode
        {
            get { return lst.DrawMode; }
            set { lst.DrawMode = value; }
        }

        /// <summary>
        /// The selected index of the list.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return lst.SelectedIndex; }
            set { lst.SelectedIndex = value; }
        }

        /// <summary>
        /// The selected item of the list
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TObject SelectedItem
        {
            get
            {
                // Returns the default value when nothing is selected rather than touching the
                // list's null SelectedItem.
                if (SelectedIndex < 0)
                    return (default(TObject));
                return (lst.SelectedItem.Value);
            }
            set
            {
                // Null clears the selection; a value not in the data source yields IndexOf's
                // result, presumably -1. dataSource is not null-checked here.
                if (value == null)
                {
                    SelectedIndex = -1;
                    return;
                }
                SelectedIndex = dataSource.IndexOf(value);
            }
        }

        /// <summary>
        /// Called whenever the value of the control changes.
        /// </summary>
        [Category("Value"), Description("Called whenever the value of the control changes.")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// Called whenever an item needs to be painted if in user paint mode.
        /// </summary>
        [Category("Behavior"), Description("Called whenever an item needs to be painted if in user paint mode.")]
        public event DrawItemEventHandler DrawItem;

        /// <summary>
        /// Called whenever the item needs to be measured if either user paint or user
        /// measurement modes are active.
        /// </summary>
        [Category("Behavior"), Description("Called whenever an item needs to be measured if in user measurement mode.")]
        public event MeasureItemEventHandler MeasureItem;

        //Constructs a new MutliGenericEditor
        public MultiGenericEditorBase()
        {
            // InitializeComponent must run first so the menu items exist before images are
            // assigned, and the list must exist before any property forwards to it.
            InitializeComponent();
            AssignImages();
            lst = new CustomEditableList(this);
            lst.Dock = DockStyle.Fill;
            Controls.Add(lst);
        }

        /// <summary>
        /// Recreates the items in the plid down list from its data source
        /// </summary>
        public void RepopulateList()
        {
            // The selection is remembered by value, so after the rebuild it follows the item to
            // its new position; if the value is gone the list keeps whatever selection it had.
            TObject oldSelection = GetSelectedItem();
            RepopulateListCore();
            if (oldSelection != null && dataSource != null)
            {
                int idx = dataSource.IndexOf(oldSelection);
                if (idx >= 0)
                    lst.SelectedIndex = idx;
            }
        }

        /// <summary>
        /// Recreates the items in the plid down list from its data source, setting the selection to the supplied index (or if negative to the last value
        /// in the list)
        /// </summary>
        public void RepopulateList(int newSelectionIndex)
        {
            RepopulateListCore();
            // Indexes past the end are clamped to the last item; a negative index, or an empty
            // list, leaves the selection unchanged.
            if (newSelectionIndex >= lst.ItemCount)
                newSelectionIndex = lst.ItemCount - 1;
            if (newSelectionIndex >= 0)
                lst.SelectedIndex = newSelectionIndex;
        }

        //Assigns the images to the context menu
        private void AssignImages()
        {
            mnuModify.Image = IconFunctions.ToWinformsImage(Icons.Accept);
            mnuAdd.Image = IconFunctions.ToWinformsImage(Icons.Add);
            mnuDuplicate.Image = IconFunctions.ToWinformsImage(Icons.PageCopy);
            mnuRemove.Image = IconFunctions.ToWinformsImage(Icons.Delete);
            mnuUp.Image = IconFunctions.ToWinformsImage(Icons.ArrowUp);
            mnuDown.Image = IconFunctions.ToWinformsImage(Icons.ArrowDown);
        }

        //Recreates the items in the plid down list from its data source
        private void RepopulateListCore()
        {
            // A null data source disables the list and, with a count of zero, removes every item.
            lst.Enabled = (dataSource != null);
            lst.BeginUpdate();
            int n = dataSource == null ? 0 : dataSource.Count;
            for (int i = 0; i < n; i++)
            {
                // Existing rows are overwritten in place and only the tail is added or trimmed, so
                // rows are not all recreated on each rebuild.
                if (i >= lst.ItemCount)
                    lst.AddItem(new ListItem(this, dataSource.GetItem(i)));
                else
                    lst.SetValue(i, dataSource.GetItem(i));
            }
            while (lst.ItemCount > n)
                lst.RemoveItemAt(lst.ItemCount - 1);
            // Each BeginUpdate is paired with this EndUpdate so drawing resumes; an exception from
            // the data source in between would skip it.
            lst.EndUpdate();
        }

        //Called when a new data element should be created and displayed to the user
        //NOTE:  This method should use the designated methods for adding new values and updating the display
        //If there is sub-classed items that don't fit this mode, override the methods GetSelectedIndex and SetSelectedIndex to control the selection display
        //and GetSelectedItem and SetSelectedItem to control the setting of a new value to be displayed.
        protected virtual int PerformOpen()
        {
            //Implement by child classes
            return (-1);
        }

        //Called when a new data element should be added
        //NOTE:  This method should use the designated methods for adding new values and updating the display
        //If there is sub-classed items that don't fit this mode, override the methods GetSelectedIndex and SetSelectedIndex to control the selection display
        //and GetSelectedItem and SetSelectedItem to control the setting of a new value to be displayed.
        protected virtual int PerformAdd()
        {
            // Adding without a data source does nothing and returns -1. ValueChanged is raised
            // after an item is added.
            if (dataSource != null)
            {
                TObject data = dataSource.CreateDefault();
                int idx = dataSource.Add(data);
                RepopulateList(idx);
                OnValueChanged(EventArgs.Empty);
                return (idx);
            }
            return (-1);
        }

        //Should return the string value to display in the list for a given item
        protected virtual string GetStringValue(TObject value)
        {
            // Throws for a null value; override to show something else.
            return (value.ToString());
        }

        //raises ValueChanged
        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        //raises DrawItem
        protected virtual void OnDrawItem(DrawItemEventArgs e)
        {
            if (DrawItem != null)
                DrawItem(this, e);
        }

        //raises MeasureItem
        protected virtual void OnMeasureItem(MeasureItemEventArgs e)
        {
            if (MeasureItem != null)
                MeasureItem(this, e);
        }

        //Should return the selsected index
        protected int GetSelectedIndex()
        {
            return (lst.SelectedIndex);
        }

        //Should set the selected index to the appropriate value
        protected void SetSelectedIndex(int idx)
        {
            lst.SelectedIndex = idx;
        }

        //Should return the selected item's value
        protected TObject GetSelectedItem()
        {
            ListItem b = lst.SelectedItem;
            if (b != null)
                return (b.Value);
            return (default(TObject));
        }

        //Should set the selected items value
        protected void SetSelectedItem(TObject value)
        {
            if (dataSource != null)
                lst.SelectedIndex = dataSource.IndexOf(value);
        }
        private IMultiGenericDataSource<TObject> dataSource;
        private CustomEditableList lst;
    }
}
