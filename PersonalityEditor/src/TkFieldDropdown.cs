using System;
using System.Windows.Forms;

namespace PersonalityEditor
{
    /// <summary>
    /// A widget that allows for selection of options with associated values
    /// </summary>
    public partial class TkFieldDropdown : UserControl
    {
        #region Events

        /// <summary>
        /// Fires when the value of of the widget is changed
        /// </summary>
        public event Utilities.ValueChangedHandler ValueChanged;
        private void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// True if there is a value that can be read
        /// </summary>
        public bool HasValue { get { return (ComboBoxMain.SelectedItem != null); } }
        
        /// <summary>
        /// The current value
        /// </summary>
        public ulong Value
        {
            // Read only when HasValue is true. With no selection the index is -1, which is outside
            // _values.
            get { return _values[ComboBoxMain.SelectedIndex]; }
            set
            {
                // Setting SelectedIndex raises SelectedIndexChanged, so ValueChanged fires for
                // values set in code too. A value missing from _values gives -1, which leaves
                // nothing selected and HasValue false.
                ComboBoxMain.SelectedIndex = Array.IndexOf(_values, value);
            }
        }

        /// <summary>
        /// Whether or not the value of the widget can be modified via user input
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return (!ComboBoxMain.Enabled);
            }
            set
            {
                ComboBoxMain.Enabled = !value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a widget that contains the fields of a PersNodeField. It
        /// displays and allows for modification of its value.
        /// </summary>
        /// <param name="pNode">The PersNodeField to be wrapped.</param>
        /// <param name="pLabelWidth">How far apart the label should go from of the right the dropdown-right.</param>
        public TkFieldDropdown(PersonalityEditor.PersNodeField pNode, int pLabelWidth)
            : this(pNode, pLabelWidth, false)
        {
        }

        /// <summary>
        /// Creates a widget that contains the fields of a PersNodeField. It
        /// displays and allows for modification of its value or default value.
        /// The edit default parameter makes this widget edit the field's Default
        /// rather than its Value property.
        /// </summary>
        /// <param name="pNode">The PersNodeField to be wrapped.</param>
        /// <param name="pLabelWidth">How far apart the label should go from of the right the dropdown-right.</param>
        /// <param name="pEditDefault">True to edit the default value.</param>
        public TkFieldDropdown(PersonalityEditor.PersNodeField pNode, int pLabelWidth, bool pEditDefault)
        {
            // Must run first, because LabelMain and ComboBoxMain are null until it does.
            InitializeComponent();

            this.Tag = pNode;

            PersNodeField options;
            // A linked node supplies only the option list. The label and the value still come from
            // pNode.
            if (pNode.LinkedNode != null)
                options = pNode.LinkedNode;
            else
                options = pNode;
            
            // The cast throws InvalidCastException if the selector is not a SelectorDropdown.
            SelectorDropdown lSelector = (SelectorDropdown)options.Selector;

            LabelMain.Text = pNode.Name;

            for (int i = 0; i < lSelector.Options.Length; i++)
            {
                // Item positions match _values positions, so Values must have at least as many
                // entries as Options. For example, "Low" with value 26 shows as "Low   < 0x1A >".
                ComboBoxMain.Items.Add(lSelector.Options[i] + "   < 0x" + lSelector.Values[i].ToString("X") + " >");
            }

            _values = lSelector.Values;

            LabelMain.Width = pLabelWidth;
            ComboBoxMain.Left = pLabelWidth;
            ComboBoxMain.Width = Width - LabelMain.Width;

            // Set up the widget
            if (pEditDefault)
                Value = pNode.Default[0];
            else
                Value = pNode.Value[0];
        }

        /// <summary>
        /// Creates a widget that allows the user to select a value based on the
        /// string. This is primarily meant to be used for user input. pValues
        /// corresponds to pOptions such that pValues[i] corresponds to pOptions[i].
        /// </summary>
        /// <param name="pMessage">The label text.</param>
        /// <param name="pLabelWidth">The width of the label.</param>
        /// <param name="pOptions">The option texts shown in the dropdown.</param>
        /// <param name="pValues">The values of the options.</param>
        public TkFieldDropdown(string pMessage, int pLabelWidth, string[] pOptions, ulong[] pValues)
        {
            InitializeComponent();

            LabelMain.Text = pMessage;

            foreach (string str in pOptions)
            {
                ComboBoxMain.Items.Add(str);
            }

            // Each value is matched to the option at the same index. This constructor selects
            // nothing, so HasValue stays false until a choice is made.
            _values = pValues;

            LabelMain.Width = pLabelWidth;
            ComboBoxMain.Left = pLabelWidth;
            ComboBoxMain.Width = Width - LabelMain.Width;
        }



        #endregion

        #region Event Handling

        private void LabelMain_Click(object pSender, EventArgs e)
        {
            // Clicking the label moves focus to the list.
            ComboBoxMain.Focus();
        }

        private void ComboBoxMain_SelectedIndexChanged(object pSender, EventArgs e)
        {
            OnValueChanged();
        }

        #endregion

        private ulong[] _values;
    }
}
