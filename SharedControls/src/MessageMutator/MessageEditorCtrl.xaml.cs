/*
 * Builds and maintains an editable grid view of a message or byte-packable structure. A
 * MessageWalker visits the object, and the Handle* callbacks turn each field into a labeled row:
 * an expander for structures, a count box for lists, a hex editor for byte lists and a typed
 * editor for primitives. Each row is a Label at child index row*2 with its control at row*2+1, and
 * a row's nesting depth lives only in the label's left margin, so finding children, collapsing,
 * filtering and removing rows all compare those depths. Edits write straight into the tagged
 * MessageElement and raise MessageChanged. Resizing a list or switching a classifier rebuilds only
 * the affected rows by re-walking that part, with curRow and curIndent set to the insertion point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Ixnedex.Host.HostLibs;
using Ixnedex.Host.MessageFramework;
using System.Windows.Documents;
using Utilities;
using OltCommunicationLib;
using Utilities.Editors;
using SharedControls.MessageEditor;
using Microsoft.Win32;

namespace SharedControls.MessageMutator
{
    /// <summary>
    /// Interaction logic for MessageEditorCtrl.xaml
    /// </summary>
    public partial class MessageEditorCtrl : UserControl
    {
        /// <summary>
        /// Pixels of label left margin per nesting level. AddControl sets the margin to level*10+2
        /// and GetRowIndent divides by 10 and truncates, so the extra 2 must stay below this value
        /// or depths read back wrong (level 3 gives margin 32, which reads back as 3).
        /// </summary>
        private const int IndentIncrement = 10;

        /// <summary>
        /// Default label colors; SelectRow puts these back on the previously selected label when
        /// another row is picked.
        /// </summary>
        private static readonly System.Windows.Media.Brush LabelBackground = System.Windows.SystemColors.ControlLightBrush;
        private static readonly System.Windows.Media.Brush LabelForeground = System.Windows.Media.Brushes.Black;

        /// <summary>
        /// Raised after an edit has been written into the message object, including list resizes,
        /// hex edits and classifier switches.
        /// </summary>
        public event EventHandler MessageChanged;
        /// <summary>
        /// Carries the selected field's byte offset (First) and byte width (Second) within the
        /// whole current object, as computed in UpdateSelectedFieldByteRange.
        /// </summary>
        public event EventHandler<SimpleEventArgs<SelectedByteRange>> SelectedFieldBytesChanged;



        /// <summary>
        /// Options offered by MAC editors. Editors read this field through a getter each time they
        /// need it, so a tree set later through UpdateMacAddressTree reaches editors that already
        /// exist.
        /// </summary>
        private IEnumerable<SelectionTreeNode<MacAddress>> macAddressTree = Enumerable.Empty<SelectionTreeNode<MacAddress>>();

        /// <summary>
        /// Values of the structures and lists the walk is currently inside: HandleStructure and
        /// HandleList push, HandleDone peeks or pops. Each walk pushes its root first so
        /// HandleDone's Peek has an entry to look at.
        /// </summary>
        private Stack<object> fieldStack = new Stack<object>();

        /// <summary>
        /// Setting the mode pushes it to every IntegerBox that is a direct child of the grid, which
        /// covers number and VLAN rows. A row's own context menu can later switch just that box.
        /// </summary>
        public IntegerBoxDisplayMode IntegerDisplayMode
        {
            get { return integerDisplayMode; }
            set
            {
                integerDisplayMode = value;
                foreach (IntegerBox ib in msgDisplay.Children.OfType<IntegerBox>())
                {
                    ib.DisplayMode = value;
                }
            }
        }

        /// <summary>
        /// Null when the shown object came from SetStructure and is not an IMessagePart, and after
        /// ClearSelection.
        /// </summary>
        public IMessagePart CurrentMessage
        {
            get
            {
                return currentMessageLibObject as IMessagePart;
            }
        }

        



        /// <summary>
        /// While non-null, everything inside this structure value is skipped because a single
        /// primitive control already edits it whole. The HandleDone that finds this value on top of
        /// fieldStack clears it.
        /// </summary>
        private object ignoreUntilElementDone;

        /// <summary>
        /// Set when a list is grown: the list whose existing elements must not get rows again. The
        /// next field holds the index of the last pre-existing element; reaching that element ends
        /// the skipping.
        /// </summary>
        private object ignoreUntilElementHandledList;
        private int ignoreUntilElementHandledIdx;

        /// <summary>
        /// Set while walking a byte list shown in a hex editor, so its per-byte elements get no
        /// rows. ignoreReverter is asked in HandleDone whether to keep skipping.
        /// </summary>
        private bool ignoreFields = false;
        private Func<bool> ignoreReverter = null;

        /// <summary>
        /// Classifier field of the most recent classified structure. An element whose field
        /// descriptor has the same runtime type gets a classifier combo box instead of a primitive
        /// editor.
        /// </summary>
        private IFieldDescriptor classifierField;

        /// <summary>
        /// Insertion point for AddControl: the grid row the next row goes into, and the nesting
        /// level of its label. The rebuild paths set both before re-walking part of the object.
        /// </summary>
        private int curRow;
        private int curIndent;

        /// <summary>
        /// Hide counter for each row, keyed by the row's control. A value of 0 means visible. Each
        /// ancestor collapse or failed filter subtracts 1, and undoing it adds 1 back. Rows that
        /// are not in the map count as 0.
        /// </summary>
        private Dictionary<FrameworkElement, int> expandState = new Dictionary<FrameworkElement, int>();

        /// <summary>
        /// Must be set before any parse or display call, because unpacking, walking and descriptor
        /// lookups all use it.
        /// </summary>
        public MessageManagement MessageManagement { get; set; }

        /// <summary>
        /// Filter currently applied; an empty array matches every row. ApplyFilter compares against
        /// it so that a row's counter moves at most once per filter change.
        /// </summary>
        private string[] lastFilter = new string[0];

        private IntegerBoxDisplayMode integerDisplayMode;
        private object currentMessageLibObject;
        /// <summary>
        /// Highlighted label, or null. SelectRow uses it to skip reselecting the same row and to
        /// restore the old label's colors.
        /// </summary>
        private Label selectedLabel;

        public MessageEditorCtrl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Unpacks the bytes as a request or a response with MessagePacker, then replaces the
        /// current view with the result.
        /// </summary>
        public void ParseMessage(byte[] bytes, bool isRequest)
        {
            IMessagePart mp;
            if (isRequest)
                mp = OltCommunicationLib.MessagePacker.UnpackRequest(MessageManagement, bytes);
            else
                mp = OltCommunicationLib.MessagePacker.UnpackResponse(MessageManagement, bytes);
            SetMessage(mp);
        }

        /// <summary>
        /// Empties the grid and resets the row, indent and stack. expandState and the skip flags
        /// are left alone; SetMessageLibraryObject resets those itself.
        /// </summary>
        public void ClearSelection()
        {
            this.curRow = 0;
            this.curIndent = 0;

            fieldStack.Clear();
            msgDisplay.RowDefinitions.Clear();
            currentMessageLibObject = null;
            msgDisplay.Children.Clear();
        }

        public void SetMessage(IMessagePart mp)
        {
            SetMessageLibraryObject(mp);
        }

        public void SetStructure(IBytePackable structure)
        {
            this.SetMessageLibraryObject(structure);
        }

        /// <summary>
        /// For each row, moves its counter only when the match result differs between the old and
        /// new filter: +1 for a row that now matches, -1 for one that now fails. Example: old
        /// filter empty, new ["vlan"]; a "VlanTag" row is unchanged, while a "Length" row drops to
        /// -1 and collapses.
        /// </summary>
        public void ApplyFilter(string[] allowedFields)
        {
            for (int row = 0; row < GetRowCount(); row++)
            {
                Label l = GetDisplayElement(row);

                bool matchesNew = MatchesFilter((string)l.Content, allowedFields);
                bool matchesOld = MatchesFilter((string)l.Content, lastFilter);
                if (matchesNew && !matchesOld)
                {
                    ModifyVisibiltyState(row, 1);
                }
                else if (!matchesNew && matchesOld)
                {
                    ModifyVisibiltyState(row, -1);
                }
            }

            lastFilter = allowedFields;
        }

        internal void UpdateMacAddressTree(IEnumerable<SelectionTreeNode<MacAddress>> tree)
        {
            macAddressTree = tree;
        }

        /// <summary>
        /// Rebuilds the whole view: clear the grid, reset the skip flags and counters, push the
        /// root onto fieldStack, then walk. Because ClearSelection set curRow to 0, rows are
        /// appended in walk order.
        /// </summary>
        private void SetMessageLibraryObject(object obj)
        {
            this.ClearSelection();

            this.ignoreFields = false;

            this.expandState.Clear();

            currentMessageLibObject = obj;
            fieldStack.Push(currentMessageLibObject);
            MessageWalker mw = GetMessageWalker(currentMessageLibObject);

            // The description box stays hidden until a row is selected.
            txtField.Text = "";
            bdrTxtField.Visibility = System.Windows.Visibility.Hidden;

            mw.Walk(HandleMessageElement,
                HandleStructure,
                HandleList,
                HandleDone);
        }

        /// <summary>
        /// Called for each newly added row. Only the failing case changes anything, since a new row
        /// starts at counter 0 (visible).
        /// </summary>
        private void UpdateRowFilterState(int row)
        {

            Label l = GetDisplayElement(row);

            bool m = MatchesFilter((string)l.Content, lastFilter);
            if (!m)
            {
                ModifyVisibiltyState(row, -1);
            }
        }

        /// <summary>
        /// Children are stored in pairs, label then control, so row r's label is at index 2r.
        /// AddGridElement and RemoveRow both keep this pairing.
        /// </summary>
        private Label GetDisplayElement(int row)
        {
            return (Label)msgDisplay.Children[row * 2];
        }

        private FrameworkElement GetControlElement(int row)
        {
            return (FrameworkElement)msgDisplay.Children[row * 2 + 1];
        }

        /// <summary>
        /// Reads back the level that AddControl wrote into the label margin; integer truncation
        /// drops the extra 2 pixels.
        /// </summary>
        private int GetRowIndent(int row)
        {
            return (int)(GetDisplayElement(row).Margin.Left / IndentIncrement);
        }

        /// <summary>
        /// There is one RowDefinition per row, so its count is the row count.
        /// </summary>
        private int GetRowCount()
        {
            return this.msgDisplay.RowDefinitions.Count;
        }

        /// <summary>
        /// Row numbers on elements are set only at insertion. After rows are inserted or removed
        /// above a row, this renumbers it so that Grid.GetRow in event handlers stays correct.
        /// </summary>
        private void UpdateGridRow(int row)
        {
            Grid.SetRow(this.GetDisplayElement(row), row);
            Grid.SetRow(this.GetControlElement(row), row);
        }

        /// <summary>
        /// Inserts the pair at position p and shifts later pairs down. All row definitions are Auto
        /// height, so the new one can go at the end whatever p is.
        /// </summary>
        private void AddGridElement(int p, Label field, FrameworkElement ctrl)
        {

            RowDefinition rd = new RowDefinition() { Height = GridLength.Auto };
            this.msgDisplay.RowDefinitions.Add(rd);
            this.msgDisplay.Children.Insert(p * 2, field);
            this.msgDisplay.Children.Insert(p * 2 + 1, ctrl);
        }

        private void UpdateGridVisibility(int row, System.Windows.Visibility v)
        {
            GetControlElement(row).Visibility = v;
            GetDisplayElement(row).Visibility = v;
        }

        /// <summary>
        /// After the first RemoveAt, the control shifts down into index 2r, so removing at that
        /// index twice drops both. The expandState entry is removed first, while the control can
        /// still be found. The last row definition goes because they are all identical.
        /// </summary>
        private void RemoveRow(int row)
        {
            RemoveVisibilityState(row);
            msgDisplay.Children.RemoveAt(row * 2);
            msgDisplay.Children.RemoveAt(row * 2);
            msgDisplay.RowDefinitions.RemoveAt(msgDisplay.RowDefinitions.Count - 1);
        }

        /// <summary>
        /// Case-insensitive substring test. Example: "VlanTag" with filter ["TAG"] gives true; an
        /// empty filter gives true for any name.
        /// </summary>
        private bool MatchesFilter(string p, string[] allowedFields)
        {
            p = p.ToLower();

            return allowedFields.Length == 0 || allowedFields.Any(s => p.Contains(s.ToLower()));
        }

        /// <summary>
        /// Leaf element callback. The first block serves list growth: elements of the list being
        /// grown are skipped, and the one at the marked index (the last pre-existing element) also
        /// ends the list skip, so the elements after it get rows.
        /// </summary>
        private void HandleMessageElement(MessageElement part)
        {
            if (part.IsListElement && ReferenceEquals(this.ignoreUntilElementHandledList, part.Parent))
            {
                if (this.ignoreUntilElementHandledIdx == part.Index)
                {
                    // This one! This one was done!
                    this.ignoreUntilElementHandledList = null;
                    return;
                }
                else
                {
                    return;
                }

            }

            // No row is added inside a hex-edited byte list, inside a structure covered by one
            // primitive control, or while list elements are being skipped.
            if (this.ignoreFields || this.ignoreUntilElementDone != null || this.ignoreUntilElementHandledList != null) return;

            // The match is on the descriptor's runtime type, not on the instance.
            if (this.classifierField != null && part.Field.GetType().Equals(this.classifierField.GetType()))
            {
                AddControl(part.Name + " (Classifier)", GetTypeString(part.Type), CreateClassiferControl(part));
            }
            else
            {
                // Elements with no editor still get a row, with an empty Grid as control, so that
                // the label/control pairing holds.
                FrameworkElement ctrl = CreatePrimitiveControl(part);
                if (ctrl == null)
                {
                    ctrl = new Grid();
                }

                AddControl(part.Name, GetTypeString(part.Type), ctrl);
            }
        }

        /// <summary>
        /// Structure callback. Every path pushes the value, including the skipping paths, so each
        /// HandleDone's Peek or Pop lines up with it.
        /// </summary>
        private void HandleStructure(MessageElement part)
        {
            // When a list is grown, the last pre-existing structure element is where list skipping
            // ends. Its own children are then skipped through ignoreUntilElementDone, because its
            // rows already exist.
            if (part.IsListElement && ReferenceEquals(this.ignoreUntilElementHandledList, part.Parent))
            {
                if (this.ignoreUntilElementHandledIdx == part.Index)
                {
                    // This one! This one was done!
                    this.fieldStack.Push(part.Value);
                    this.ignoreUntilElementDone = part.Value;
                    this.ignoreUntilElementHandledList = null;
                    return;
                }
            }


            if (this.ignoreFields || this.ignoreUntilElementDone != null || this.ignoreUntilElementHandledList != null)
            {
                fieldStack.Push(part.Value);
                return;
            }

            // A structure type that has a dedicated editor gets one row, and its inner fields are
            // skipped until its HandleDone.
            FrameworkElement primitive = CreatePrimitiveControl(part);

            if (primitive != null)
            {
                AddControl(part.Name, GetTypeString(part.Type), primitive);

                fieldStack.Push(part.Value);
                this.ignoreUntilElementDone = part.Value;
                return;
            }

            // Storing the classifier field here lets HandleMessageElement recognize it among this
            // structure's children.
            ICustomTypeDescriptor ctd = MessageManagement.GetCustomTypeDescriptor(part.Type);
            if (ctd is IClassifiedStructureDescriptor)
            {

                IClassifiedStructureDescriptor csd = (IClassifiedStructureDescriptor)ctd;
                classifierField = csd.ClassifierField;
            }

            // The type tooltip comes from the value's runtime type, which for a classified
            // structure names the chosen substructure. The children are indented one level deeper.
            AddControl(part.Name, GetTypeString(part.Value.GetType()), CreateStructureExpander(part));
            fieldStack.Push(part.Value);
            curIndent++;
        }

        /// <summary>
        /// List callback. Byte lists get a hex editor, and all their per-byte elements are skipped.
        /// Other lists get a count control, and each element gets its own rows.
        /// </summary>
        private void HandleList(MessageElement mp)
        {
            if (this.ignoreFields || this.ignoreUntilElementDone != null || this.ignoreUntilElementHandledList != null)
            {
                fieldStack.Push(mp.Value);
                return;
            }

            IListFieldInfo list = mp.Field.GetListInfo();

            // Only the immediately preceding row is checked, so the count field is linked only if
            // it was walked just before the list. A linked box is updated when the list length
            // changes.
            IntegerBox count = null;
            //If the count field was the last one added, also connect it
            if (curRow > 0 && list.CountField != null) {
                FrameworkElement ctrl = GetControlElement(curRow - 1);
                if (ctrl.Tag is MessageElement  && ((MessageElement)ctrl.Tag).Type.Equals(list.CountField.FieldType) && ctrl is IntegerBox)
                {
                    // MATCH!
                    count = (IntegerBox)ctrl;
                }
            }

            // test is the indent after this list's own curIndent++ below. HandleDone calls the
            // reverter before it decrements, so skipping ends at the Done where curIndent still
            // equals test, which is this list's own. Items skipped inside it never change
            // curIndent.
            if(list.ElementType == typeof(byte))
            {
                int test = curIndent + 1;
                this.ignoreFields = true;

                this.ignoreReverter = delegate()
                {
                    return !(this.curIndent == test);
                };

                AddControl(mp.Name, GetTypeString(mp.Type), CreateByteListControl(mp,list,count));
            }
            else
            {
                AddControl(mp.Name, GetTypeString(mp.Type), CreateListControl(mp,list,count));
            }
            // Both branches push and indent; HandleDone pops and removes the indent.
            fieldStack.Push(mp.Value);
            curIndent++;

            
        }

        /// <summary>
        /// Example: List`1 over Byte gives "List&lt;Byte&gt;", and Dictionary`2 gives
        /// "Dictionary&lt;String, Int32&gt;". A generic type name without a backtick makes IndexOf
        /// return -1, so Substring throws and the catch returns FullName instead.
        /// </summary>
        private string GetTypeString(Type t)
        {
            Type[] parms = t.GetGenericArguments();
            if (parms.Length == 0)
            {
                return t.Name;
            }
            else
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(t.Name.Substring(0, t.Name.IndexOf('`')) + "<");
                    foreach (Type parm in parms)
                    {
                        sb.Append(parm.Name + ", ");
                    }
                    // Drops the trailing ", " after the last argument.
                    sb.Length = sb.Length - 2;
                    sb.Append(">");
                    return sb.ToString();
                }
                catch
                {
                    return t.FullName;
                }
            }


        }

        /// <summary>
        /// Called at the end of each structure or list. The checks below run in order, and each
        /// returning branch leaves curIndent untouched, since skipped items never incremented it.
        /// </summary>
        private void HandleDone()
        {

            // This is the end of a structure covered by one primitive control: the skipping is
            // cleared.
            if (ReferenceEquals(this.ignoreUntilElementDone, this.fieldStack.Peek()))
            {
                this.ignoreUntilElementDone = null;
                return;
            }

            // Items inside a skipped region were pushed without an indent, so they are only popped
            // here.
            if (this.ignoreUntilElementDone != null || this.ignoreUntilElementHandledList != null)
            {
                this.fieldStack.Pop();
                return;
            }

            // For a byte list, the reverter returns false only at that list's own Done, which ends
            // the byte skipping.
            if (this.ignoreFields)
            {
                this.ignoreFields = this.ignoreReverter();
            }

            fieldStack.Pop();
            curIndent--;

        }

        private void OnMessageChanged()
        {
            if (MessageChanged != null) MessageChanged(this, new EventArgs());
        }

        #region Controls

        /// <summary>
        /// The value-change handlers below are attached only to enabled controls. Each writes the
        /// control's value into the MessageElement held in its Tag, then raises MessageChanged.
        /// </summary>
        private void MacAddress_ValueChanged(object sender, EventArgs e)
        {
            MacAddressEditor mac = (MacAddressEditor)sender;
            MessageElement part = (MessageElement)mac.Tag;
            part.Value = mac.Value;
            OnMessageChanged();
        }

        private void Ipv4_ValueChanged(object sender, EventArgs e)
        {
            IpAddressBox ipv4 = (IpAddressBox)sender;
            MessageElement part = (MessageElement)ipv4.Tag;
            part.Value = ipv4.Value;
            OnMessageChanged();
        }

        private void Ipv6_ValueChanged(object sender, EventArgs e)
        {
            Ipv6AddressBox ipv6 = (Ipv6AddressBox)sender;
            MessageElement part = (MessageElement)ipv6.Tag;
            part.Value = ipv6.Value;
            OnMessageChanged();
        }

        /// <summary>
        /// The box holds the tag's 16-bit form. It is cast back to ushort and wrapped in a new
        /// VlanTag; the box bounds of 0 to 0xFFFF keep the cast in range.
        /// </summary>
        private void VlanTagValueChanged(object sender, EventArgs e) {
            
            IntegerBox value = (IntegerBox)sender;
            MessageElement part = (MessageElement)value.Tag;
            part.Value = new VlanTag ((ushort) value.Value);
            OnMessageChanged();
        
        }

        private void Bitmap_ValueChanged(object sender, EventArgs e)
        {
            BitmapEditor bitmap = (BitmapEditor)sender;
            MessageElement part = (MessageElement)bitmap.Tag;
            part.Value = bitmap.Value;
            OnMessageChanged();
        }

        /// <summary>
        /// The items are the boxed enum values themselves, so SelectedItem can be stored as the
        /// element's value as it is.
        /// </summary>
        private void Enum_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            MessageElement part = (MessageElement)cb.Tag;
            part.Value = ((ComboBox)sender).SelectedItem;
            OnMessageChanged();
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            MessageElement part = (MessageElement)cb.Tag;
            part.Value = false;
            OnMessageChanged();
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            MessageElement part = (MessageElement)cb.Tag;
            part.Value = true;
            OnMessageChanged();

        }

        /// <summary>
        /// Replaces the enclosing structure with a new instance of the selected substructure type
        /// and rebuilds its rows. The loop goes upward from this row to the nearest row tagged with
        /// a classified structure whose classifier field type matches this combo's field.
        /// </summary>
        private void Classifier_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            ClassifierSubstructure newSub = (ClassifierSubstructure)cb.SelectedItem;
            MessageElement me = (MessageElement)cb.Tag;
            int row = Grid.GetRow(cb);

            // Search backwards for a classifier control, set that as new classifier

            int classifierRow = 0;
            MessageElement classifierMessageElement = null;
            // Stepping upward finds the nearest enclosing classified structure first, which
            // matters when such structures are nested.
            for (int i = row - 1; i >= 0; i--)
            {
                //GRab the FrameworkElements storing the label and control
                FrameworkElement ctrl = GetControlElement(i);
                Label label = GetDisplayElement(i);

                // are they messagelibraryWrappers?
                if ((classifierMessageElement = ctrl.Tag as MessageElement) != null)
                {
                    // Now check if this is a message WITH a classifier
                    IClassifiedStructureDescriptor csd = MessageManagement.GetCustomTypeDescriptor(classifierMessageElement.Type) as IClassifiedStructureDescriptor;
                    if (csd != null && csd.ClassifierField.GetType().Equals(me.Field.GetType()))
                    {
                        // Ok we found a match! The classifier is the last row of THIS messagelibraryWrapper
                        classifierRow = i;
                        this.classifierField = csd.ClassifierField;

                        label.ToolTip = GetTypeString(newSub.SubStructure.TargetType);
                        break;
                    }
                }
            }

            //We will remove the the fields from after the classifier to before this message's classifier
            RemoveFields(classifierRow);

            // Now this serves as our new indent and row points
            curIndent = GetRowIndent(classifierRow) + 1;
            // RemoveFields dropped every descendant of the structure row, this combo's own row
            // included, so the re-walk starts just below the structure row and re-creates a
            // classifier combo showing the new choice.
            curRow = classifierRow + 1;

            // Add the fields
            AddFields(newSub, classifierMessageElement);


            //Hide the field description
            bdrTxtField.Visibility = System.Windows.Visibility.Hidden;

            OnMessageChanged();
        }

        /// <summary>
        /// ConvertType turns the box's decimal into the element's own numeric type, so the message
        /// keeps the field's type.
        /// </summary>
        private void Integer_ValueChanged(object sender, EventArgs e)
        {
            IntegerBox ib = (IntegerBox)sender;
            MessageElement part = (MessageElement)ib.Tag;
            part.Value = Utilities.util.ConvertType(ib.Value, part.Type);
            OnMessageChanged();
        }

        /// <summary>
        /// The row comes from Grid.GetRow, which stays correct only because inserts and removals
        /// renumber the shifted rows through UpdateGridRow.
        /// </summary>
        private void OnExpandStructure(FrameworkElement ctrl)
        {
            MessageElement part = (MessageElement)ctrl.Tag;
            int row = Grid.GetRow(ctrl);
            ExpandFields(row);
        }

        private void OnCollapseStructure(FrameworkElement ctrl)
        {
            MessageElement part = (MessageElement)ctrl.Tag;
            int row = Grid.GetRow(ctrl);
            CollapseFields(row);
        }

        /// <summary>
        /// Length change for a non-byte list. It mirrors the new length into the linked count box,
        /// resizes the list with a concrete element type, then removes or adds rows. lastSize is
        /// read before Redimension because Redimension changes Count. Example: going from 3 to 1
        /// removes the rows for indexes 1 and 2; going from 1 to 3 adds rows for indexes 1 and 2.
        /// </summary>
        private void ListCount_ValueChanged(object sender, EventArgs e)
        {
            ListControl lb = sender as ListControl;
            ListTagData ltd = lb.ListTagData;

            if (ltd.CountControl != null)
                ltd.CountControl.Value = lb.Value;


            int row = Grid.GetRow(lb);
            int size = (int)lb.Value;
            int lastSize = ((IList)ltd.MessageElement.Value).Count;

            ((IRedimensionable)ltd.MessageElement.Value).Redimension((int)lb.Value, MessageEditorMethods.GetNonAbstractType(ltd.ListInfo.ElementType, this.MessageManagement));

            // When the size is unchanged, AddListElements skips every element and adds nothing.
            if (size < lastSize)
            {
                RemoveListElements(row, size);
            }
            else
            {
                AddListElements(ltd, row, lastSize);
            }

            OnMessageChanged();
        }

        /// <summary>
        /// Inserts rows for the elements from index oldLastSize on, placed after the list row's
        /// last descendant. WalkList walks the whole list, and the skip markers keep the earlier
        /// elements from getting rows again. With oldLastSize 0 nothing is skipped.
        /// </summary>
        private void AddListElements(ListTagData ltd, int row, int oldLastSize)
        {
         
            //Find the end of our children
            int el = row + 1;
            // el stops at the first row that is not deeper than the list row, or at the end of the
            // grid.
            while (el < GetRowCount() && GetRowIndent (el) > GetRowIndent(row)) {
                el++;
            }

            //For the list building, all children have the same indent as us
            this.curIndent = this.GetRowIndent(row) + 1;
            this.curRow = el;

            IList list = (IList)ltd.MessageElement.Value;

            // Both append and prepend may require an alteration of a node due to listLength/Offset fields. It is safe even if we simply didn't branch off a list
            if (oldLastSize != 0)
            {
                // The last pre-existing element is index oldLastSize-1. Example: growing from 2 to
                // 4 marks index 1, so indexes 0 and 1 are skipped and rows are added for 2 and 3.
                this.ignoreUntilElementHandledList = list;
                this.ignoreUntilElementHandledIdx = oldLastSize - 1;
            }

            // fieldStack is reset to hold only the list, so HandleDone sees the right top entry
            // during this partial walk.
            fieldStack.Clear();
            fieldStack.Push(list);
            MessageWalker mw = GetMessageWalker(ltd.MessageElement.Value);


            mw.WalkList(
                ltd.MessageElement.Field,
                HandleMessageElement,
                HandleStructure,
                HandleList,
                HandleDone);

            // Rows after the inserted block moved down, so they are renumbered here. The inserted
            // rows got their numbers in AddControl.
            for (int i =curRow; i< GetRowCount(); i++) {
                UpdateGridRow(i);
            }

           
        }

        /// <summary>
        /// Keeps the first startRemove direct children, with their descendants, and removes every
        /// row after them up to the end of the list's rows. Example: rows A, A.x, B, B.x, C with
        /// startRemove 1. A sets the count to 1 and A.x stays with it; B makes the count 2, so B,
        /// B.x and C are removed.
        /// </summary>
        private void RemoveListElements(int listRow, int startRemove)
        {
            int el = listRow + 1;
            int rowIndent = this.GetRowIndent(listRow);
            int childIndent = rowIndent + 1;


            int childCount = 0;
            while (el < GetRowCount() && this.GetRowIndent(el) > this.GetRowIndent(listRow))
            {
                if (this.GetRowIndent(el) == childIndent)
                {
                    childCount++;
                }

                // On a removal el does not advance, because the next row moves into its index.
                if (childCount > startRemove)
                {
                    RemoveRow(el);
                }
                else
                {
                    el++;
                }
            }

            // Rows after the removed block moved up, so they are renumbered here.
            curRow = el;
            for (int i = curRow; i < GetRowCount(); i++ )
            {
                UpdateGridRow(i);
            }

        }

        /// <summary>
        /// Uses the same depth rule as GetRowIndent, but takes the label directly.
        /// </summary>
        private int GetLabelIndent (Label l) {
            return (int)(l.Margin.Left / IndentIncrement);
        }

        /// <summary>
        /// Combo box item for one substructure choice. ToString makes the box show the classifier
        /// value, and Classifier_SelectionChanged reads SubStructure back from the selected item.
        /// </summary>
        class ClassifierSubstructure
        {
            public ISubStructureDescriptor SubStructure { get; private set; }

            public ClassifierSubstructure(ISubStructureDescriptor sub)
            {
                this.SubStructure = sub;
            }

            public override string ToString()
            {
                return this.SubStructure.ClassifierValue.ToString();
            }
        }

        
        /// <summary>
        /// Runs after a classifier change and walks from the curRow and curIndent the caller set.
        /// classifierField is taken again from the structure's descriptor, so the walk recognizes
        /// the classifier element among the new fields.
        /// </summary>
        private void AddFields(ClassifierSubstructure cs, MessageElement mp)
        {
            
            this.classifierField = ((IClassifiedStructureDescriptor)MessageManagement.GetCustomTypeDescriptor(mp.Type)).ClassifierField;
            // Activator.CreateInstance needs a parameterless constructor on the target type. The
            // new instance replaces the structure's value before the walk reads it.
            var val = Activator.CreateInstance(cs.SubStructure.TargetType);
            mp.Value = val;

            fieldStack.Clear();
            fieldStack.Push(mp.Value);
            var walker = GetMessageWalker(val);

            walker.Walk(HandleMessageElement,
                HandleStructure,
                HandleList,
                HandleDone);

            for (int i = curRow; i < GetRowCount(); i++)
            {
                UpdateGridRow(i);
            }
        }

        private void CollapseFields(int row)
        {
            ModifyChildVisibiltyState(row,-1);
        }

        /// <summary>
        /// Adds inc to every descendant row at any depth, not just direct children; the header row
        /// itself is unchanged. Example: collapsing an inner row sets its children to -1,
        /// collapsing the outer row then makes them -2, and expanding the outer row brings them
        /// back to -1. They stay hidden until the inner row is expanded too.
        /// </summary>
        private void ModifyChildVisibiltyState(int row, int inc)
        {
            int hdrRow = row;
            int rowInd = row;
            for (int childRows = rowInd + 1; childRows < this.GetRowCount() && GetRowIndent(childRows) > GetRowIndent(hdrRow); childRows++)
            {
                int vis = this.GetVisibility(childRows);
                vis += inc;
                this.SetVisibility(childRows, vis);

                Visibility v = vis == 0 ? Visibility.Visible : Visibility.Collapsed;
                UpdateGridVisibility(childRows, v);
                
            }
        }

        /// <summary>
        /// The same counter update for a single row, used by filtering.
        /// </summary>
        private void ModifyVisibiltyState(int row, int inc)
        {
            int rowInd = row;
            int vis = this.GetVisibility(rowInd);
            vis += inc;
            this.SetVisibility(rowInd, vis);

            Visibility v = vis == 0 ? Visibility.Visible : Visibility.Collapsed;
            UpdateGridVisibility(row, v);
        }


        /// <summary>
        /// A row whose control is not in the map counts as 0, which means visible.
        /// </summary>
        private int GetVisibility(int row) {
            FrameworkElement ctrl = GetControlElement(row);
            if (expandState.Keys.Contains(ctrl))
            {
                return expandState[ctrl];
            }
            else
            {
                return 0;
            }
          
        }

        private void SetVisibility(int row, int value) {
            FrameworkElement ctrl = GetControlElement(row);
            expandState[ctrl] = value;
        }

        private void ExpandFields(int row)
        {
            ModifyChildVisibiltyState(row, 1);
        }

        /// <summary>
        /// Removes every descendant row of the given row, leaving the row itself.
        /// </summary>
        private void RemoveFields(int row)
        {
            int hdrRow = row;
            int rowInd = row;
            // There is no increment: after each removal the next row moves into childRows, and the
            // loop ends at the first row that is not deeper than the header.
            for (int childRows = rowInd + 1; childRows < this.GetRowCount() && GetRowIndent(childRows) > GetRowIndent(hdrRow); )
            {
                RemoveRow(childRows);
            }
        }

        private void RemoveVisibilityState(int row) {
            FrameworkElement ctrl = GetControlElement(row);

            if (expandState.ContainsKey(ctrl))
            {
                expandState.Remove(ctrl);
            }
        }


        #endregion
        #region Control Construction

        /// <summary>
        /// Inserts a row at curRow and moves curRow on. The label copies the control's Tag, so each
        /// creator must set Tag before this call; SelectRow reads the Tag from the label.
        /// </summary>
        private void AddControl(string name, string type, FrameworkElement ctrl)
        {
            Label field = new Label();
            field.Content = name;

            // The left margin encodes the nesting level as level*10+2, which GetRowIndent reads
            // back.
            field.Margin = new System.Windows.Thickness((GetIndent() + 2), 1, 1, 1);

            field.Background = LabelBackground;

            field.Foreground = LabelForeground;
            field.Padding = new Thickness(2);
            field.ToolTip = type;

            ctrl.Margin = new System.Windows.Thickness(2, 2, 2, 2);
            field.Tag = ctrl.Tag;

            Grid.SetColumn(ctrl, 1);
            Grid.SetRow(ctrl, curRow);
            Grid.SetRow(field, curRow);

            AddGridElement(curRow, field, ctrl);

            // Clicking the label or giving the control keyboard focus both select the row.
            field.MouseUp += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs e)
            {
                SelectRow(field);
            });

            ctrl.GotKeyboardFocus += new KeyboardFocusChangedEventHandler(delegate(object s, KeyboardFocusChangedEventArgs e)
            {
                SelectRow(field);
            });

            // Determine it's filter state
            UpdateRowFilterState(curRow);

            // Advancing the insertion point makes the walk's next AddControl land one row below.
            curRow++;


        } 

        /// <summary>
        /// The label Tag is a MessageElement, or a ListTagData for byte lists. Both kinds show the
        /// field description and report the byte range. Any other Tag, such as the null from the
        /// placeholder Grid, only changes the highlight.
        /// </summary>
        private void SelectRow (Label field) {
            if (selectedLabel == field)
                return;

            if (field.Tag is MessageElement)
            {
                bdrTxtField.Visibility = System.Windows.Visibility.Visible;
                txtField.Text = ((MessageElement)field.Tag).Field.Description;

                UpdateSelectedFieldByteRange( ((MessageElement)field.Tag));
            }
            if (field.Tag is ListTagData) {
                bdrTxtField.Visibility = System.Windows.Visibility.Visible;
                txtField.Text = ((ListTagData)field.Tag).MessageElement.Field.Description;

                UpdateSelectedFieldByteRange(((ListTagData)field.Tag).MessageElement);
            }
            
            
            
            
            field.Background = System.Windows.SystemColors.HighlightBrush;
            field.Foreground = System.Windows.Media.Brushes.White;
            
            if (selectedLabel != null)
            {
                selectedLabel.Background = LabelBackground;
                selectedLabel.Foreground = LabelForeground;
            }

            selectedLabel = field;
        }

        /// <summary>
        /// Finds the field's byte position by walking the whole current object and summing the
        /// sizes of leaf elements before the match. A match needs the same parent reference, the
        /// same index and the same descriptor type. Structures and lists can match with their whole
        /// value as the width, but only leaves add to the running offset. Example: fields u8 and
        /// u16, then a selected u32, give start 3 and width 4.
        /// </summary>
        private void UpdateSelectedFieldByteRange(MessageElement messageElement)
        {
           if (SelectedFieldBytesChanged != null)
           {
                int current = 0;
                int start = 0, width = 0;

                MessageWalker mw = GetMessageWalker(currentMessageLibObject);

                Action<MessageElement> walkAction;
                Action<MessageElement> listAction;

                walkAction = delegate(MessageElement me)
                {
                    // A nonzero width marks the match as found; elements after it are no longer
                    // counted.
                    if (width == 0)
                    {
                        if (ReferenceEquals(me.Parent, messageElement.Parent)
                            && me.Index == messageElement.Index
                            && me.Field.GetType().Equals(messageElement.Field.GetType()))
                        {
                            start = current;
                            width = this.CalculateByteSize(messageElement.Value);
                        }
                        else
                        {
                            current += this.CalculateByteSize(me.Value);
                        }
                    }
                };

                listAction = delegate(MessageElement me)
                {
                    if (width == 0 && ReferenceEquals(me.Parent, messageElement.Parent) && me.Index == messageElement.Index && me.Field.GetType().Equals(messageElement.Field.GetType()))
                    {
                        start = current;
                        width = this.CalculateByteSize(me.Value);
                    }
                };

                // One delegate serves both the structure and the list callbacks, and nothing is
                // needed when a structure ends.
                mw.Walk(walkAction, listAction, listAction, (Action)delegate() { return; });




                SelectedFieldBytesChanged(this, new SimpleEventArgs<SelectedByteRange>(new SelectedByteRange { First = start, Second = width }));

            }

        }

        /// <summary>
        /// A value's own GetByteLength wins. Collections sum their items recursively, so an empty
        /// one counts as 0. Anything else is sized by its type.
        /// </summary>
        private int CalculateByteSize(object value)
        {
            if (value is IHasByteLength) {
                return ((IHasByteLength)value).GetByteLength();
            }

            if (value is IEnumerable)
            {
                int size = 0;
                foreach (object a in (IEnumerable)value)
                {
                    size += this.CalculateByteSize(a);
                }
                return size;
            }

            return CalculateByteSize(value.GetType());
        }

        /// <summary>
        /// Enums use the descriptor's base type when one exists, otherwise the CLR underlying type
        /// (an enum backed by ushort gives 2). Other value types use their marshaled size, padding
        /// included. Any other type throws NotSupportedException.
        /// </summary>
        private int CalculateByteSize(Type type)
        {
            if (type.IsEnum)
            {
                IEnumDescriptor desc = MessageManagement.GetCustomTypeDescriptor(type) as IEnumDescriptor;
                if (desc != null)
                {
                    return CalculateByteSize(desc.BaseType);
                }
                else
                {
                    return CalculateByteSize((Enum.GetUnderlyingType(type)));
                }
            }
            else if (type.Equals(typeof(bool)))
            {
                // Fixed at 1 because Marshal.SizeOf reports 4 for bool.
                return 1;
            }
            else if (type.IsValueType)
            {
                return Marshal.SizeOf(type);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        private int GetIndent()
        {
            return this.curIndent * IndentIncrement;
        }

        /// <summary>
        /// Picks the editor by element type, checked in order. [Flags] enums get a bit editor,
        /// other enums a combo box, the address and VLAN types their own editors, and the remaining
        /// value types a number box. Reference types get null, so HandleStructure shows an expander
        /// and HandleMessageElement shows an empty placeholder.
        /// </summary>
        private Control CreatePrimitiveControl(MessageElement part)
        {
            if (part.Type.IsEnum)
            {
                if (part.Type.GetCustomAttributes(typeof(FlagsAttribute), false).Length > 0)
                {
                    return CreateBitmapControl(part);
                }
                else
                {
                    return CreateEnumControl(part);
                }
            }
            else if (part.Type.Equals(typeof(MacAddress)))
            {
                return CreateMacAddrCtrl(part);
            }
            else if (part.Type.Equals(typeof(VlanTag)))
            {
                return CreateVlanTagCtrl(part);
            }
            else if (part.Type.Equals(typeof(bool)))
            {
                return CreateBoolCtrl(part);
            }
            else if (part.Type.Equals(typeof(IpAddress)))
            {
                return CreateIpv4Ctrl(part);
            }
            else if (part.Type.Equals(typeof(Ipv6Address)))
            {
                return CreateIpv6Ctrl(part);
            }
            else if (part.Type.IsValueType)
            {
                return CreateNumberBox(part);
            }
            else
            {
                return null;
            }
        }

        private Control CreateBoolCtrl(MessageElement part)
        {
            CheckBox ckbox = new CheckBox();
            ckbox.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            ckbox.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            // Read-only fields are shown disabled and get no change handlers, so they never write
            // back to the message.
            ckbox.IsEnabled = part.Field.CanSetValue;
            ckbox.IsChecked = (bool)part.Value;
            ckbox.Tag = part;
            if (ckbox.IsEnabled)
            {
                ckbox.Checked += new RoutedEventHandler(CheckBox_Checked);
                ckbox.Unchecked += new RoutedEventHandler(CheckBox_Unchecked);
            }
            return ckbox;
        }

        private Control CreateIpv4Ctrl(MessageElement part)
        {
            IpAddressBox ipv4 = new IpAddressBox();
            ipv4.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            ipv4.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            ipv4.IsEnabled = part.Field.CanSetValue;
            ipv4.Value = (IpAddress)part.Value;
            ipv4.Tag = part;
            if (ipv4.IsEnabled)
            {
                ipv4.ValueChanged += new EventHandler(Ipv4_ValueChanged);
            }

            return ipv4;
        }

        private Control CreateIpv6Ctrl(MessageElement part)
        {
            Ipv6AddressBox ipv6 = new Ipv6AddressBox();
            ipv6.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            ipv6.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            ipv6.IsEnabled = part.Field.CanSetValue;
            ipv6.Value = (Ipv6Address)part.Value;
            ipv6.Tag = part;
            if (ipv6.IsEnabled)
            {
                ipv6.ValueChanged += new EventHandler(Ipv6_ValueChanged);
            }
          
            return ipv6;
        }

        private FrameworkElement CreateStructureExpander(MessageElement part)
        {
            // Starts checked (expanded), and its handlers are attached only afterwards, so nothing
            // runs at creation. Checked adds 1 to every descendant's counter and Unchecked
            // subtracts 1.
            ToggleButton ret = new ToggleButton() { Height = 20, Width = 20 };
            ret.Style = (Style)this.FindResource("ExpandCollapseToggleStyle");
            ret.Tag = part;
            ret.IsChecked = true;
            ret.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;

            ret.Checked += delegate(object s, RoutedEventArgs e)
            {
                OnExpandStructure(ret);
            };

            ret.Unchecked += delegate(object s, RoutedEventArgs e)
            {
                OnCollapseStructure(ret);
            };

            return ret;
        }

        private Control CreateNumberBox(MessageElement part)
        {

            IntegerBox ib = new IntegerBox();
            ib.Tag = part;
            ib.IsEnabled = part.Field.CanSetValue;
            // When the field has limits (tested through HasMinimumValue), both bounds come from
            // the field. Otherwise they come from the type's static MaxValue and MinValue fields
            // read by reflection, so ushort gives 0..65535. Convert.ToDecimal brings every numeric
            // type to the box's decimal.
            ib.MaxValue = Convert.ToDecimal(part.Field.HasMinimumValue ? part.Field.MaximumValue :  part.Type.GetField("MaxValue").GetValue(null));
            ib.MinValue = Convert.ToDecimal(part.Field.HasMinimumValue ? part.Field.MinimumValue : part.Type.GetField("MinValue").GetValue(null));
            ib.Value = Convert.ToDecimal(part.Value);
            ib.DisplayMode = this.IntegerDisplayMode;


            // Per-box menu that switches only this box between decimal and hex; the opening
            // handler ticks the current mode.
            ContextMenu cm = new ContextMenu();
            MenuItem dec = new MenuItem() { Header = "Decimal" };
            dec.Click += delegate(object s, RoutedEventArgs e)
            {
                ib.DisplayMode = IntegerBoxDisplayMode.Decimal;
            };

            MenuItem hex = new MenuItem() { Header = "Hex" };
            hex.Click += delegate(object s, RoutedEventArgs e)
            {
                ib.DisplayMode = IntegerBoxDisplayMode.Hexadecimal;
            };

            cm.Items.Add(dec);
            cm.Items.Add(hex);

            ib.ContextMenu = cm;
            ib.ContextMenuOpening += new ContextMenuEventHandler(delegate(object s, ContextMenuEventArgs e)
            {
                dec.IsChecked = ib.DisplayMode == IntegerBoxDisplayMode.Decimal;
                hex.IsChecked = ib.DisplayMode == IntegerBoxDisplayMode.Hexadecimal;
            });
            if (ib.IsEnabled)
            {
                ib.ValueChanged += new EventHandler(Integer_ValueChanged);
            }
            
            return ib;
        }

        private Control CreateMacAddrCtrl(MessageElement part)
        {
            MacAddressEditor mc = new MacAddressEditor();
            // The getter reads macAddressTree each time it is called, so later tree updates reach
            // this editor.
            mc.SetSelectors(new ValueGetter<IEnumerable<SelectionTreeNode<MacAddress>>>(() => macAddressTree));
            mc.IsEnabled = part.Field.CanSetValue;
            mc.Value = (MacAddress)part.Value;
            if (mc.IsEnabled)
            {
                mc.ValueChanged += new EventHandler(MacAddress_ValueChanged);
            }
            mc.Tag = part;

            return mc;
        }

        private Control CreateVlanTagCtrl(MessageElement part) {
            IntegerBox ib = new IntegerBox();
            ib.IsEnabled = part.Field.CanSetValue;
            // Shown as the tag's 16-bit value. The bounds 0..0xFFFF match the ushort cast in
            // VlanTagValueChanged.
            ib.Value = ((VlanTag)part.Value).ToU16();
            ib.MinValue = 0x0;
            ib.MaxValue = 0xffff;
            ib.DisplayMode = this.IntegerDisplayMode;


            ContextMenu cm = new ContextMenu();
            MenuItem dec = new MenuItem() { Header = "Decimal" };
            dec.Click += delegate(object s, RoutedEventArgs e)
            {
                ib.DisplayMode = IntegerBoxDisplayMode.Decimal;
            };

            MenuItem hex = new MenuItem() { Header = "Hex" };
            hex.Click += delegate(object s, RoutedEventArgs e)
            {
                ib.DisplayMode = IntegerBoxDisplayMode.Hexadecimal;
            };

            cm.Items.Add(dec);
            cm.Items.Add(hex);

            ib.ContextMenu = cm;
            ib.ContextMenuOpening += new ContextMenuEventHandler(delegate(object s, ContextMenuEventArgs e)
            {
                dec.IsChecked = ib.DisplayMode == IntegerBoxDisplayMode.Decimal;
                hex.IsChecked = ib.DisplayMode == IntegerBoxDisplayMode.Hexadecimal;
            });
            if (ib.IsEnabled)
            {
                ib.ValueChanged += new EventHandler(VlanTagValueChanged);
            }

            ib.Tag = part;
            return ib;
        
        }

        /// <summary>
        /// Editor for [Flags] enums, laid out horizontally; it reads and writes the whole enum
        /// value.
        /// </summary>
        private Control CreateBitmapControl(MessageElement part)
        {
            BitmapEditor bmp = new BitmapEditor();
            bmp.Orientation = System.Windows.Controls.Orientation.Horizontal;
            bmp.Background = System.Windows.Media.Brushes.White;
            bmp.IsEnabled = part.Field.CanSetValue;
            bmp.Value = part.Value;
            bmp.Tag = part;
            if (bmp.IsEnabled)
            {
                bmp.ValueChanged += new EventHandler(Bitmap_ValueChanged);
            }
            
            return bmp;
        }

        private Control CreateEnumControl(MessageElement part)
        {
            ComboBox enums = new ComboBox();
            enums.IsEnabled = part.Field.CanSetValue;
            enums.Tag = part;
            foreach (Object o in Enum.GetValues(part.Type))
            {
                enums.Items.Add(o);
            }

            // SelectedItem is set after Items are filled and before the handler is hooked up, so
            // showing the current value raises no change into the message.
            enums.SelectedItem = part.Value;
            if (enums.IsEnabled)
            {
                enums.SelectionChanged += new SelectionChangedEventHandler(Enum_SelectionChanged);
            }

            return enums;
        }

        /// <summary>
        /// Uses the same upward search as Classifier_SelectionChanged to find the structure that
        /// owns this classifier, then lists its non-default substructures. The entry matching the
        /// structure's current value type is preselected before the handler is attached, so the
        /// initial choice is not treated as a user switch.
        /// </summary>
        private Control CreateClassiferControl(MessageElement mp)
        {

            // We got classifier, we need to pick an actual message or structure type
            // To do this, we need to search backwards to find the current message structure we are looking at

            ComboBox classifiers = new ComboBox();
            classifiers.IsEnabled = mp.Field.CanSetValue;
            classifiers.Tag = mp;
            IClassifiedStructureDescriptor csd = null;
            MessageElement targetMessageElement = null;
            // The search starts at curRow - 1, the last row added, because this combo's own row is
            // not in the grid yet.
            for (int i = curRow - 1; i >= 0; i--)
            {
                //GRab the FrameworkElements storing the label and control
                FrameworkElement ctrl = GetControlElement(i);

                // are they messagelibraryWrappers?
                if ((targetMessageElement = ctrl.Tag as MessageElement) != null)
                {

                    csd = MessageManagement.GetCustomTypeDescriptor(targetMessageElement.Type) as IClassifiedStructureDescriptor;
                    // Now check if this is a message WITH a classifier
                    if (csd != null && csd.ClassifierField.GetType().Equals(mp.Field.GetType()))
                    {
                        // Ok we found a match!
                        break;
                    }
                    else
                    {
                        // Reset the message element to null, so we know if we found a match
                        csd = null;
                    }
                }
            }

            // now add all classifer substructures

            foreach (ISubStructureDescriptor sub in csd.GetSubStructures())
            {
                // Default substructures are not offered as choices.
                if (!sub.IsDefault)
                {

                    classifiers.Items.Add(new ClassifierSubstructure(sub));
                    // We SHOULD be able to do this now, since when we walk inside a structure, we set the value before we walk into the structure. We dont check if the structure isnt null, we just do it.
                    if (sub.TargetType.Equals(targetMessageElement.Value.GetType()))
                    {
                        classifiers.SelectedItem = classifiers.Items[classifiers.Items.Count - 1];
                    }

                }
            }

            if (classifiers.IsEnabled)
            {
                classifiers.SelectionChanged += new SelectionChangedEventHandler(Classifier_SelectionChanged);
            }

            return classifiers;
        }

        /// <summary>
        /// Count control for a non-byte list. Its Value is the current element count, and expand
        /// and collapse act on the rows below it just as a structure expander does.
        /// </summary>
        private FrameworkElement CreateListControl(MessageElement mp, IListFieldInfo list , IntegerBox count)
        {
            ListControl lb = new ListControl();
            // Bounded by the field's length limits, or by 0..65535 when the field has none.
            lb.MaxValue = list.MaxLength.HasValue ? list.MaxLength.Value : 65535;
            lb.MinValue = list.MinLength.HasValue ? list.MinLength.Value : 0;
            lb.Value = ((IList)mp.Value).Count;
            
            lb.ListTagData = new ListTagData(mp, list, count);
            lb.Tag = mp;
            lb.ValueChanged += new EventHandler(ListCount_ValueChanged);
            lb.ExpandClicked += delegate(object s, RoutedEventArgs e)
            {
                OnExpandStructure(lb);
            };

            lb.CollapseClicked += delegate(object s, RoutedEventArgs e)
            {
                OnCollapseStructure(lb);
            };

            return lb;
        }
       

        /// <summary>
        /// The hex box edits a copy of the bytes, so the message changes only through
        /// hex_ValueChanged. Its Tag is a ListTagData, which the row label inherits.
        /// </summary>
        private FrameworkElement CreateByteListControl(MessageElement mp, IListFieldInfo list, IntegerBox count)
        {
            HexEditorControl hb = new HexEditorControl();
            // The copy means hex edits reach the message list only when hex_ValueChanged copies
            // them back.
            hb.Value = new List<byte>((IList<byte>)mp.Value);
            hb.Tag = new ListTagData(mp, list, count);

            if (list.MinLength != null)
            {
                hb.MinLength = (int)list.MinLength;
            }

            if (list.MaxLength != null)
            {
                hb.MaxLength = (int)list.MaxLength;
            }

            hb.ValueChanged += new RoutedEventHandler(hex_ValueChanged);

            return hb;
        }

        /// <summary>
        /// Copies the hex box bytes back into the message list. If the length changed, the list is
        /// first resized with a concrete element type and the linked count box is updated.
        /// </summary>
        void hex_ValueChanged(object sender, RoutedEventArgs e)
        {
            HexEditorControl hb = (HexEditorControl)sender;
            ListTagData ltd = (ListTagData)hb.Tag;
            IList<byte> list = (IList<byte>)ltd.MessageElement.Value;

            // Example: 4 bytes edited to 6 give Redimension(6), then 6 bytes copied, and the count
            // box shows 6. With equal lengths only the copy runs.
            if (list.Count != hb.Value.Count)
            {

                ((IRedimensionable)ltd.MessageElement.Value).Redimension(hb.Value.Count, MessageEditorMethods.GetNonAbstractType(ltd.ListInfo.ElementType, this.MessageManagement));


                // Now set the result from the hexbox
                IList<byte> to = (IList<byte>)ltd.MessageElement.Value;
                for (int i = 0; i < hb.Value.Count; i++)
                {
                    to[i] = hb.Value[i];
                }

                if (ltd.CountControl != null) {
                    ltd.CountControl.Value = hb.Value.Count;
                }
            }
            else { 
                // Now set the result from the hexbox
                IList<byte> to = (IList<byte>)ltd.MessageElement.Value;
                for (int i = 0; i < hb.Value.Count; i++)
                {
                    to[i] = hb.Value[i];
                }
            }

            OnMessageChanged();
        }
        #endregion Control construction


        /// <summary>
        /// Every walk in this control is built here, so rendering, rebuilds and the byte-range
        /// search all use the same walker setting.
        /// </summary>
        private MessageWalker GetMessageWalker(object obj)
        {
            return new MessageWalker(MessageManagement, obj) { RecurseWellKnownTypes = true };
        }
    }
}
