/*
 * Edits a list of objects in a list box with a toolbar for modify, add, duplicate, remove and move
 * up or down. The control works directly on the list assigned to Value, not on a copy. The
 * duplicate, remove and move actions change that list, call RepopulateList to rebuild the list box
 * while keeping the selection, and then raise ValueChanged. Duplicate and remove first raise
 * BeforeEntryAdd or BeforeEntryRemove, and a handler that sets Cancel stops the action. Subclasses
 * customise item text through GetStringValue, new entries through GetDefaultValue and each
 * single-item editor through SetupEditor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Ixnedex.Resources.Common;
using System.Collections;

namespace Utilities
{
    [DefaultEvent("ValueChanged")]
    public partial class MultiGenericEditor<TObject, TEditor> : UserControl, IGenericEditor<IList<TObject>>
        where TObject : ICloneable, new()
        where TEditor : Control, IGenericEditor<TObject>, new()
    {
        /// <summary>
        /// The same list object the caller assigned, so changes made here are visible to whoever
        /// else holds it.
        /// </summary>
        private IList<TObject> value;
        private bool autoSort;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lstMain;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsBtnAdd;
        private System.Windows.Forms.ToolStripButton tsBtnDuplicate;
        private System.Windows.Forms.ToolStripButton tsBtnRemove;
        private System.Windows.Forms.ToolStripButton tsBtnUp;
        private System.Windows.Forms.ToolStripButton tsBtnDown;
        private System.Windows.Forms.ToolStripButton tsBtnModify;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<TObject> Value
        {
            get
            {
                return value;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.value = value;
                RepopulateList();
            }
        }

        /// <summary>
        /// When on, the move buttons are hidden and Duplicate re-sorts the list after adding.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoSort
        {
            get
            {
                return autoSort;
            }
            set
            {
                autoSort = value;
                this.tsBtnUp.Visible = !autoSort;
                this.tsBtnDown.Visible = !autoSort;
            }
        }

        /// <summary>
        /// Wraps each element for the list box, which displays ToString; routing that through
        /// GetStringValue lets subclasses choose the displayed text.
        /// </summary>
        private class ListItem
        {
            public MultiGenericEditor<TObject, TEditor> Parent { get; set; }
            public TObject Value { get; set; }

            public ListItem(MultiGenericEditor<TObject, TEditor> parent, TObject value)
            {
                this.Parent = parent;
                this.Value = value;
            }

            public override string ToString()
            {
                return Parent.GetStringValue(Value);
            }
        }

        /// <summary>
        /// InitializeComponent must run before AssignImages, because it creates the buttons that
        /// get the images.
        /// </summary>
        public MultiGenericEditor()
        {
            value = new List<TObject>();

            InitializeComponent();
            AssignImages();
        }

        private void AssignImages()
        {
            tsBtnModify.Image = (Image)Icons.Accept.ToWinformsImage();
            tsBtnAdd.Image = (Image)Icons.Add.ToWinformsImage();
            tsBtnDuplicate.Image = (Image)Icons.PageCopy.ToWinformsImage();
            tsBtnRemove.Image = (Image)Icons.Delete.ToWinformsImage();
            tsBtnUp.Image = (Image)Icons.ArrowUp.ToWinformsImage();
            tsBtnDown.Image = (Image)Icons.ArrowDown.ToWinformsImage();
        }

        

        /// <summary>
        /// default(TObject) stands for no selection; for reference types that is null, which the
        /// handlers test for.
        /// </summary>
        private TObject GetSelectedItem()
        {
            if (lstMain.SelectedItem == null)
            {
                return default(TObject);
            }

            return ((ListItem)lstMain.SelectedItem).Value;
        }

        /// <summary>
        /// IndexOf finds the first equal element, so among equal entries the first one is selected;
        /// a result of -1 clears the selection.
        /// </summary>
        private void SetSelectedItem(TObject value)
        {
            lstMain.SelectedIndex = this.value.IndexOf(value);
        }

        public event EventHandler ValueChanged;
        public event CancelEventHandler BeforeEntryAdd;
        public event CancelEventHandler BeforeEntryRemove;
        public event CancelEventHandler BeforeEntryChange;

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        protected virtual void OnBeforeEntryAdd(CancelEventArgs e)
        {
            if (BeforeEntryAdd != null)
            {
                BeforeEntryAdd(this, e);
            }
        }

        protected virtual void OnBeforeEntryRemove(CancelEventArgs e)
        {
            if (BeforeEntryRemove != null)
            {
                BeforeEntryRemove(this, e);
            }
        }

        protected virtual void OnBeforeEntryChange(CancelEventArgs e)
        {
            if (BeforeEntryChange != null)
            {
                BeforeEntryChange(this, e);
            }
        }

        /// <summary>
        /// The selected object is read before Items.Clear drops the selection, then found again
        /// with IndexOf, so after a move or sort the selection follows the object to its new index.
        /// BeginUpdate and EndUpdate stop the list box from repainting for each added item.
        /// </summary>
        protected void RepopulateList()
        {
            TObject oldValue = GetSelectedItem();

            lstMain.BeginUpdate();

            lstMain.Items.Clear();

            foreach (TObject item in value)
            {
                lstMain.Items.Add(new ListItem(this, item));
            }

            if (oldValue != null)
            {
                int index = value.IndexOf(oldValue);
                if (index >= 0)
                {
                    lstMain.SelectedIndex = index;
                }
            }

            lstMain.EndUpdate();
        }

        protected virtual void SetupEditor(TEditor editor)
        {
        }

        /// <summary>
        /// Value types return their default, for example 0 for int. Reference types, whose default
        /// is null, get a new instance from the parameterless constructor that the new() constraint
        /// guarantees.
        /// </summary>
        protected virtual TObject GetDefaultValue()
        {
            if (default(TObject) != null)
            {
                return default(TObject);
            }

            return Activator.CreateInstance<TObject>();
        }

        protected virtual string GetStringValue(TObject value)
        {
            return value.ToString();
        }

        private void tsBtnDuplicate_Click(object sender, EventArgs e)
        {
            CancelEventArgs cea = new CancelEventArgs();
            OnBeforeEntryAdd(cea);
            if (cea.Cancel)
            {
                return;
            }
            TObject oldValue = GetSelectedItem();

            if (oldValue != null)
            {
                TObject newValue = (TObject)oldValue.Clone();

                // The clone is appended at the end unless AutoSort re-sorts the list afterwards.
                value.Add(newValue);
                if (autoSort)
                {
                    // ArrayList.Adapter requires the list to implement the non-generic IList, and
                    // the default Sort requires elements that can be compared with each other,
                    // such as through IComparable.
                    ArrayList.Adapter((IList)value).Sort();
                }

                RepopulateList();

                OnValueChanged(EventArgs.Empty);
            }
        }

        private void tsBtnRemove_Click(object sender, EventArgs e)
        {
            CancelEventArgs cea = new CancelEventArgs();
            OnBeforeEntryRemove(cea);
            if (cea.Cancel)
            {
                return;
            }

            TObject oldValue = GetSelectedItem();

            if (oldValue != null)
            {
                // The index is taken before removal so the selection can stay at the same
                // position. Removing index 2 of 3 clamps it to 1, and removing the only element
                // gives -1, which clears the selection.
                int index = lstMain.SelectedIndex;

                value.Remove(oldValue);
                if (index >= value.Count)
                {
                    index = value.Count - 1;
                }
                RepopulateList();

                lstMain.SelectedIndex = index;

                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Moves raise no cancelable event. Swapping index with index - 1 and repopulating keeps
        /// the moved item selected at its new position: moving index 2 up leaves it selected at 1.
        /// </summary>
        private void tsBtnUp_Click(object sender, EventArgs e)
        {
            int index = lstMain.SelectedIndex;
            if (index > 0)
            {
                TObject tmp = this.value[index - 1];
                this.value[index - 1] = this.value[index];
                this.value[index] = tmp;
                RepopulateList();

                OnValueChanged(EventArgs.Empty);
            }
        }

        private void tsBtnDown_Click(object sender, EventArgs e)
        {
            int index = lstMain.SelectedIndex;
            // Only indexes 0 to Count - 2 can move down; -1 (no selection) and the last index are
            // ignored.
            if (index >= 0 && index < this.value.Count - 1)
            {
                TObject tmp = this.value[index + 1];
                this.value[index + 1] = this.value[index];
                this.value[index] = tmp;
                RepopulateList();

                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Double-clicking an entry runs the same handler as the Modify button.
        /// </summary>
        private void lstMain_DoubleClick(object sender, EventArgs e)
        {
            tsBtnModify.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lstMain = new System.Windows.Forms.ListBox();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsBtnModify = new System.Windows.Forms.ToolStripButton();
            this.tsBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDuplicate = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRemove = new System.Windows.Forms.ToolStripButton();
            this.tsBtnUp = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDown = new System.Windows.Forms.ToolStripButton();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstMain
            // 
            this.lstMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMain.FormattingEnabled = true;
            this.lstMain.IntegralHeight = false;
            this.lstMain.Location = new System.Drawing.Point(0, 0);
            this.lstMain.Name = "lstMain";
            this.lstMain.Size = new System.Drawing.Size(370, 67);
            this.lstMain.TabIndex = 1;
            this.lstMain.DoubleClick += new System.EventHandler(this.lstMain_DoubleClick);
            // 
            // tsMain
            // 
            this.tsMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnModify,
            this.tsBtnAdd,
            this.tsBtnDuplicate,
            this.tsBtnRemove,
            this.tsBtnUp,
            this.tsBtnDown});
            this.tsMain.Location = new System.Drawing.Point(0, 67);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(370, 25);
            this.tsMain.TabIndex = 2;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsBtnModify
            // 
            this.tsBtnModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnModify.Name = "tsBtnModify";
            this.tsBtnModify.Size = new System.Drawing.Size(59, 22);
            this.tsBtnModify.Text = "Modify";
            this.tsBtnModify.Click += new System.EventHandler(this.tsBtnModify_Click);
            // 
            // tsBtnAdd
            // 
            this.tsBtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAdd.Name = "tsBtnAdd";
            this.tsBtnAdd.Size = new System.Drawing.Size(46, 22);
            this.tsBtnAdd.Text = "Add";
            this.tsBtnAdd.Click += new System.EventHandler(this.tsBtnAdd_Click);
            // 
            // tsBtnDuplicate
            // 
            this.tsBtnDuplicate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDuplicate.Name = "tsBtnDuplicate";
            this.tsBtnDuplicate.Size = new System.Drawing.Size(71, 22);
            this.tsBtnDuplicate.Text = "Duplicate";
            this.tsBtnDuplicate.Click += new System.EventHandler(this.tsBtnDuplicate_Click);
            // 
            // tsBtnRemove
            // 
            this.tsBtnRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRemove.Name = "tsBtnRemove";
            this.tsBtnRemove.Size = new System.Drawing.Size(66, 22);
            this.tsBtnRemove.Text = "Remove";
            this.tsBtnRemove.Click += new System.EventHandler(this.tsBtnRemove_Click);
            // 
            // tsBtnUp
            // 
            this.tsBtnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnUp.Name = "tsBtnUp";
            this.tsBtnUp.Size = new System.Drawing.Size(23, 22);
            this.tsBtnUp.Text = "Up";
            this.tsBtnUp.Click += new System.EventHandler(this.tsBtnUp_Click);
            // 
            // tsBtnDown
            // 
            this.tsBtnDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDown.Name = "tsBtnDown";
            this.tsBtnDown.Size = new System.Drawing.Size(23, 22);
            this.tsBtnDown.Text = "Down";
            this.tsBtnDown.Click += new System.EventHandler(this.tsBtnDown_Click);
            // 
            // MultiGenericEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lstMain);
            this.Controls.Add(this.tsMain);
            this.Name = "MultiGenericEditor";
            this.Size = new System.Drawing.Size(370, 92);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
