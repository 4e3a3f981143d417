/*
 * Finds the first spelling error in a PersTree and lets the user correct it in a dialog. On load,
 * Scan walks the tree depth-first and asks FieldChecker.GetFieldCheckerWithError about each node,
 * keeping the first checker returned in _fc. PopulateForFieldChecker then shows where the error is
 * and the failing text, or reports that nothing was found and closes. Clicking OK writes the text
 * box contents back into the node through _fc, and the button's DialogResult ends the dialog. Each
 * FieldChecker subclass decides once, at construction, whether its one field fails
 * SpellChecker.Check.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PersonalityEditor
{
    public class FormSpellCheckResult : Form
    {
        #region FieldChecker class and children

        /// <summary>
        /// Wraps one node and one of its text fields; a non-empty result from SpellChecker.Check
        /// counts as an error. When no error was found at construction, the getters return null and
        /// ReplaceErroredString does nothing.
        /// </summary>
        public abstract class FieldChecker
        {
            protected PersNode _pn;

            public FieldChecker(PersNode pn)
            {
                _pn = pn;
            }

            /// <summary>
            /// Tries the description, then the name, then the drop-down options, and returns the
            /// first checker that found an error. A node whose name and description are both
            /// misspelt is reported for its description only. Null means all three passed.
            /// </summary>
            public static FieldChecker GetFieldCheckerWithError(PersNode pn)
            {
                Description desc = new Description(pn);
                if (desc.GetFoundWhere() != null)
                {
                    return desc;
                }

                Name name = new Name(pn);
                if (name.GetFoundWhere() != null)
                {
                    return name;
                }

                DropdownSelector drop = new DropdownSelector(pn);
                if (drop.GetFoundWhere() != null)
                {
                    return drop;
                }

                return null;
            }

            public abstract string GetFoundWhere();
            public abstract string GetErroredString();
            public abstract void ReplaceErroredString(string replacement);

            public class DropdownSelector : FieldChecker
            {
                /// <summary>
                /// Index of the first option that fails the check; -1 means the node is not a
                /// drop-down field or every option passed.
                /// </summary>
                private int _erroredIdx = -1;

                public DropdownSelector(PersNode pn) : base(pn)
                {
                    if (_pn is PersNodeField)
                    {
                        SelectorDropdown sd = ((PersNodeField)_pn).Selector as SelectorDropdown;
                        if (sd != null)
                        {
                            // Stops at the first failing option, so with options {ok, bad1, bad2}
                            // only index 1 is recorded.
                            for (int i = 0; i < sd.Options.Length; i++)
                            {
                                if (SpellChecker.Check(sd.Options[i]).Length > 0)
                                {
                                    _erroredIdx = i;
                                    break;
                                }
                            }
                        }
                    }
                }

                public override string GetFoundWhere()
                {
                    if (_erroredIdx >= 0)
                    {
                        return _pn.Path + ": drop-down index " + _erroredIdx;
                    }
                    return null;
                }

                public override string GetErroredString()
                {
                    if (_erroredIdx < 0)
                    {
                        return null;
                    }
                    if (_pn is PersNodeField)
                    {
                        SelectorDropdown sd = ((PersNodeField)_pn).Selector as SelectorDropdown;
                        if (sd != null)
                        {
                            return sd.Options[_erroredIdx];
                        }
                    }
                    return null;
                }

                public override void ReplaceErroredString(string replacement)
                {
                    if (_erroredIdx < 0)
                    {
                        return;
                    }
                    if (_pn is PersNodeField)
                    {
                        SelectorDropdown sd = ((PersNodeField)_pn).Selector as SelectorDropdown;
                        if (sd != null)
                        {
                            // Overwrites the option in place in the Options array, at the index
                            // recorded by the constructor.
                            sd.Options[_erroredIdx] = replacement;
                            return;
                        }
                    }
                }
            }

            public class Name : FieldChecker
            {
                /// <summary>
                /// Computed once in the constructor, so later edits to the name don't change it.
                /// </summary>
                private bool _error = false;

                public Name(PersNode pn) : base(pn)
                {
                    _error = SpellChecker.Check(_pn.Name).Length > 0;
                }

                public override string GetFoundWhere()
                {
                    if (!_error)
                    {
                        return null;
                    }
                    return _pn.Path + ": name";
                }

                public override string GetErroredString()
                {
                    if (!_error)
                    {
                        return null;
                    }
                    return _pn.Name;
                }

                public override void ReplaceErroredString(string replacement)
                {
                    if (!_error)
                    {
                        return;
                    }
                    _pn.Name = replacement;
                }
            }

            /// <summary>
            /// Same pattern as Name, applied to the node's description.
            /// </summary>
            public class Description : FieldChecker
            {
                private bool _error = false;

                public Description(PersNode pn) : base(pn)
                {
                    _error = SpellChecker.Check(_pn.Description).Length > 0;
                }

                public override string GetFoundWhere()
                {
                    if (!_error)
                    {
                        return null;
                    }
                    return _pn.Path + ": description";
                }

                public override string GetErroredString()
                {
                    if (!_error)
                    {
                        return null;
                    }
                    return _pn.Description;
                }

                public override void ReplaceErroredString(string replacement)
                {
                    if (!_error)
                    {
                        return;
                    }
                    _pn.Description = replacement;
                }
            }
        }
        #endregion

        private DescriptionBox _descBoxMain;
        private System.Windows.Forms.Label _lblTop;
        private System.Windows.Forms.Label _lblLoc;
        private System.Windows.Forms.Button _btnNext;
        private System.Windows.Forms.Button _btnCancel;
        private System.ComponentModel.Container components;
        private PersTree _tree;
        /// <summary>
        /// Checker for the error on display; null when the scan found nothing.
        /// </summary>
        private FieldChecker _fc;

        public FormSpellCheckResult()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load reads _tree, so the form needs this constructor to have a tree to scan;
        /// InitializeComponent runs first through this().
        /// </summary>
        public FormSpellCheckResult(PersTree tree)
            : this()
        {
            _tree = tree;
        }
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSpellCheckResult));
            this._descBoxMain = new PersonalityEditor.DescriptionBox();
            this._lblTop = new System.Windows.Forms.Label();
            this._lblLoc = new System.Windows.Forms.Label();
            this._btnNext = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this._descBoxMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._descBoxMain.Location = new System.Drawing.Point(4, 28);
            this._descBoxMain.Name = "_descBoxMain";
            this._descBoxMain.Size = new System.Drawing.Size(432, 176);
            this._descBoxMain.TabIndex = 0;
            this._descBoxMain.Text = "";

            this._lblTop.Location = new System.Drawing.Point(4, 4);
            this._lblTop.Name = "_lblTop";
            this._lblTop.Size = new System.Drawing.Size(120, 20);
            this._lblTop.TabIndex = 0;
            this._lblTop.Text = "Spelling error found in:";
            this._lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this._lblLoc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._lblLoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblLoc.Location = new System.Drawing.Point(124, 4);
            this._lblLoc.Name = "_lblLoc";
            this._lblLoc.Size = new System.Drawing.Size(312, 20);
            this._lblLoc.TabIndex = 0;
            this._lblLoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this._btnNext.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this._btnNext.DialogResult = DialogResult.OK;
            this._btnNext.Location = new System.Drawing.Point(280, 208);
            this._btnNext.Name = "_btnNext";
            this._btnNext.TabIndex = 1;
            this._btnNext.Text = "OK (Next)";
            this._btnNext.Click += new EventHandler(_btnNext_Click);

            this._btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this._btnCancel.DialogResult = DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(360, 208);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.TabIndex = 2;
            this._btnCancel.Text = "Cancel";

            this.AcceptButton = this._btnNext;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(440, 235);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnNext);
            this.Controls.Add(this._lblLoc);
            this.Controls.Add(this._lblTop);
            this.Controls.Add(this._descBoxMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(448, 264);
            this.Name = "FormSpellCheckResult";
            this.Text = "Spell Check Result";

            this.Load += new System.EventHandler(FormSpellCheckResult_Load);

            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Scanning starts at the root's children, so the root node itself is never checked.
        /// </summary>
        void FormSpellCheckResult_Load(object sender, EventArgs e)
        {
            _fc = Scan(_tree.Children);
            PopulateForFieldChecker();
        }

        private void PopulateForFieldChecker()
        {
            if (_fc == null)
            {
                // With no error, the user is told so and the form closes without showing a field.
                MessageBox.Show(this, "No spelling errors found!", "No Errors Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
                return;
            }
            _lblLoc.Text = _fc.GetFoundWhere();
            _descBoxMain.Text = _fc.GetErroredString();
            _descBoxMain.ForceSpellCheck();
        }

        /// <summary>
        /// Pre-order depth-first search: each node is checked before its children, and a struct's
        /// whole subtree is searched before its next sibling. For [A (struct holding misspelt B),
        /// misspelt C], B is returned and C is not reached. Returns null when every node passes.
        /// </summary>
        private static FieldChecker Scan(PersNodeCollection coll)
        {
            FieldChecker working;
            FieldChecker output;
            foreach (PersNode pn in coll)
            {
                working = FieldChecker.GetFieldCheckerWithError(pn);
                if (working != null)
                {
                    return working;
                }
                if (pn is PersNodeStruct)
                {
                    output = Scan(((PersNodeStruct)pn).Children);
                    if (output != null)
                    {
                        return output;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Writes back whatever the box holds, whether or not the user changed it.
        /// </summary>
        private void _btnNext_Click(object sender, EventArgs e)
        {
            if (_fc != null)
            {
                _fc.ReplaceErroredString(_descBoxMain.Text);
            }
        }
    }
}
