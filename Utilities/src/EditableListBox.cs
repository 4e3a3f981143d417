using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixnedex.Resources.Common;

namespace Utilities
{
    /// <summary>
    /// A list box with a tool strip of Modify, Add, Duplicate, Remove, Up and Down buttons. Each
    /// button calls the matching Perform method, which returns the index to select afterwards, or -1
    /// when nothing happened. Subclasses decide what the commands do; the defaults of Remove, Up and
    /// Down edit the list box's own items.
    /// </summary>
    /// <typeparam name="T">The type of the items in the list</typeparam>
    public class EditableListBox<T> : UserControl
    {
        private ListBox lstMain;
        private ToolStrip tsMain;
        private ToolStripButton tsBtnOpen;
        private ToolStripButton tsBtnAdd;
        private ToolStripButton tsBtnDuplicate;
        private ToolStripButton tsBtnRemove;
        private ToolStripButton tsBtnUp;
        private ToolStripButton tsBtnDown;

        //Constructs a new EditableListBox
        public EditableListBox()
        {
            InitializeComponent();
            AssignImages();
            UpdateEnablednessAndAvailability();
        }

        /// <summary>
        /// The side of the list on which the tool strip is displayed.
        /// </summary>
        [Category("Appearance"), DefaultValue(typeof(DockStyle), "Bottom")]
        public DockStyle ToolStripDock
        {
            get { return tsMain.Dock; }
            set { tsMain.Dock = value; }
        }

        /// <summary>
        /// The display style of all buttons on the tool strip.
        /// </summary>
        [Category("Appearance"), DefaultValue(typeof(ToolStripItemDisplayStyle), "ImageAndText")]
        public ToolStripItemDisplayStyle ToolStripDisplayStyle
        {
            get { return tsBtnOpen.DisplayStyle; }
            set
            {
                foreach (ToolStripItem item in tsMain.Items)
                    item.DisplayStyle = value;
            }
        }

        [Category("Behavior"), DefaultValue(13)]
        public int ItemHeight
        {
            get { return lstMain.ItemHeight; }
            set { lstMain.ItemHeight = value; }
        }

        [Category("Behavior"), DefaultValue(typeof(DrawMode), "Normal")]
        public DrawMode DrawMode
        {
            get { return lstMain.DrawMode; }
            set { lstMain.DrawMode = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return lstMain.SelectedIndex; }
            set { lstMain.SelectedIndex = value; }
        }

        /// <summary>
        /// The selected item, or default(T) when nothing is selected.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public T SelectedItem
        {
            get
            {
                if (lstMain.SelectedIndex < 0)
                    return (default(T));
                return ((T)lstMain.SelectedItem);
            }
        }

        [Browsable(false)]
        public int ItemCount
        {
            get { return lstMain.Items.Count; }
        }

        public void BeginUpdate()
        {
            lstMain.BeginUpdate();
        }

        public void EndUpdate()
        {
            lstMain.EndUpdate();
            UpdateEnablednessAndAvailability();
        }

        public void AddItem(T item)
        {
            lstMain.Items.Add(item);
            UpdateEnablednessAndAvailability();
        }

        public void RemoveItemAt(int index)
        {
            lstMain.Items.RemoveAt(index);
            UpdateEnablednessAndAvailability();
        }

        //Replaces the item at an index; the list box redraws its text
        protected void SetItem(int index, T item)
        {
            lstMain.Items[index] = item;
        }

        protected T GetItem(int index)
        {
            return ((T)lstMain.Items[index]);
        }

        /// <summary>
        /// Runs one command and selects the index it returns; a negative result keeps the selection.
        /// </summary>
        public void PerformAction(EditableListBoxAction action)
        {
            int idx;
            switch (action)
            {
                case EditableListBoxAction.Open:
                    idx = PerformOpen();
                    break;
                case EditableListBoxAction.Add:
                    idx = PerformAdd();
                    break;
                case EditableListBoxAction.Duplicate:
                    idx = PerformDuplicate();
                    break;
                case EditableListBoxAction.Remove:
                    idx = PerformRemove();
                    break;
                case EditableListBoxAction.Up:
                    idx = PerformUp();
                    break;
                case EditableListBoxAction.Down:
                    idx = PerformDown();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("action");
            }
            if (idx >= 0 && idx < lstMain.Items.Count)
                lstMain.SelectedIndex = idx;
            UpdateEnablednessAndAvailability();
        }

        /// <summary>
        /// Shows the up/down buttons only when this returns true.
        /// </summary>
        protected virtual bool ShouldShowUpDownButtons()
        {
            return (true);
        }

        //Called to open (modify) the selected item
        protected virtual int PerformOpen()
        {
            return (-1);
        }

        //Called to add a new item
        protected virtual int PerformAdd()
        {
            return (-1);
        }

        //Called to duplicate the selected item
        protected virtual int PerformDuplicate()
        {
            return (-1);
        }

        /// <summary>
        /// Removes the selected item and returns the index to select next: the same index, or the new
        /// last one when the last item was removed (-1 once the list is empty).
        /// </summary>
        protected virtual int PerformRemove()
        {
            int idx = lstMain.SelectedIndex;
            if (idx < 0)
                return (-1);
            lstMain.Items.RemoveAt(idx);
            if (idx >= lstMain.Items.Count)
                idx = lstMain.Items.Count - 1;
            return (idx);
        }

        //Swaps the selected item with the one above it and returns its new index
        protected virtual int PerformUp()
        {
            int idx = lstMain.SelectedIndex;
            if (idx <= 0)
                return (-1);
            SwapItems(idx - 1, idx);
            return (idx - 1);
        }

        //Swaps the selected item with the one below it and returns its new index
        protected virtual int PerformDown()
        {
            int idx = lstMain.SelectedIndex;
            if (idx < 0 || idx >= lstMain.Items.Count - 1)
                return (-1);
            SwapItems(idx, idx + 1);
            return (idx + 1);
        }

        //Called for each item when the list is owner drawn with variable heights
        protected virtual void OnMeasureItem(MeasureItemEventArgs e)
        {
        }

        //Called for each item when the list is owner drawn
        protected virtual void OnDrawItem(DrawItemEventArgs e)
        {
        }

        /// <summary>
        /// Shows or hides the up/down buttons and enables each button only when it can act: the
        /// item commands need a selection, Up needs one above it and Down one below.
        /// </summary>
        protected void UpdateEnablednessAndAvailability()
        {
            int idx = lstMain.SelectedIndex;
            int count = lstMain.Items.Count;
            bool hasSelection = idx >= 0;
            bool showUpDown = ShouldShowUpDownButtons();

            tsBtnOpen.Enabled = hasSelection;
            tsBtnDuplicate.Enabled = hasSelection;
            tsBtnRemove.Enabled = hasSelection;
            tsBtnUp.Visible = showUpDown;
            tsBtnDown.Visible = showUpDown;
            tsBtnUp.Enabled = hasSelection && idx > 0;
            tsBtnDown.Enabled = hasSelection && idx < count - 1;
        }

        private void SwapItems(int first, int second)
        {
            lstMain.BeginUpdate();
            object tmp = lstMain.Items[first];
            lstMain.Items[first] = lstMain.Items[second];
            lstMain.Items[second] = tmp;
            lstMain.EndUpdate();
        }

        private void AssignImages()
        {
            tsBtnOpen.Image = Icons.Accept.ToWinformsImage();
            tsBtnAdd.Image = Icons.Add.ToWinformsImage();
            tsBtnDuplicate.Image = Icons.PageCopy.ToWinformsImage();
            tsBtnRemove.Image = Icons.Delete.ToWinformsImage();
            tsBtnUp.Image = Icons.ArrowUp.ToWinformsImage();
            tsBtnDown.Image = Icons.ArrowDown.ToWinformsImage();
        }

        private void tsBtn_Click(object sender, EventArgs e)
        {
            PerformAction((EditableListBoxAction)((ToolStripItem)sender).Tag);
        }

        private void lstMain_DoubleClick(object sender, EventArgs e)
        {
            if (lstMain.SelectedIndex >= 0)
                PerformAction(EditableListBoxAction.Open);
        }

        private void lstMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEnablednessAndAvailability();
        }

        private void lstMain_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            OnMeasureItem(e);
        }

        private void lstMain_DrawItem(object sender, DrawItemEventArgs e)
        {
            OnDrawItem(e);
        }

        private ToolStripButton CreateButton(string name, string text, EditableListBoxAction action)
        {
            ToolStripButton button = new ToolStripButton();
            button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            button.ImageTransparentColor = System.Drawing.Color.Magenta;
            button.Name = name;
            button.Text = text;
            button.Tag = action;
            button.Click += new EventHandler(tsBtn_Click);
            return button;
        }

        private void InitializeComponent()
        {
            this.lstMain = new System.Windows.Forms.ListBox();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsBtnOpen = CreateButton("tsBtnOpen", "Modify", EditableListBoxAction.Open);
            this.tsBtnAdd = CreateButton("tsBtnAdd", "Add", EditableListBoxAction.Add);
            this.tsBtnDuplicate = CreateButton("tsBtnDuplicate", "Duplicate", EditableListBoxAction.Duplicate);
            this.tsBtnRemove = CreateButton("tsBtnRemove", "Remove", EditableListBoxAction.Remove);
            this.tsBtnUp = CreateButton("tsBtnUp", "Up", EditableListBoxAction.Up);
            this.tsBtnDown = CreateButton("tsBtnDown", "Down", EditableListBoxAction.Down);
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstMain
            // 
            this.lstMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMain.FormattingEnabled = true;
            this.lstMain.IntegralHeight = false;
            this.lstMain.Name = "lstMain";
            this.lstMain.TabIndex = 1;
            this.lstMain.DoubleClick += new System.EventHandler(this.lstMain_DoubleClick);
            this.lstMain.SelectedIndexChanged += new System.EventHandler(this.lstMain_SelectedIndexChanged);
            this.lstMain.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lstMain_MeasureItem);
            this.lstMain.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstMain_DrawItem);
            // 
            // tsMain
            // 
            this.tsMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnOpen,
            this.tsBtnAdd,
            this.tsBtnDuplicate,
            this.tsBtnRemove,
            this.tsBtnUp,
            this.tsBtnDown});
            this.tsMain.Name = "tsMain";
            this.tsMain.TabIndex = 2;
            // 
            // EditableListBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lstMain);
            this.Controls.Add(this.tsMain);
            this.Name = "EditableListBox";
            this.Size = new System.Drawing.Size(288, 162);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
