/*
 * Hosts a WPF DomainSelectorValueEditor inside this WinForms control through an ElementHost, and
 * passes Value straight through to that editor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Panels.Common_Controls
{
    public partial class VidSelectorControl : UserControl
    {
        DomainSelectorValueEditor editor;

        public VidSelectorControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates elemHostMain.
            editor = new DomainSelectorValueEditor();
            elemHostMain.Child = editor;
        }

        /// <summary>
        /// Hidden from the designer so it never writes Value into generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DomainSelectorValue Value
        {
            get { return editor.Value; }
            set { editor.Value = value; }
        }
    }
}
