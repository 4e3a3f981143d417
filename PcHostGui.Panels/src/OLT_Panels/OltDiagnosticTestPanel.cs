/*
 * Runs the selected OLT diagnostic tests and shows a pass or fail entry per test.
 * FinishConstruction builds the controls and lists every TestType in the checklist. The execute
 * button hands the checked types to the template's PerformTest. The returned failures are matched
 * back to the checked types to fill the results combo box. Choosing a combo entry shows that
 * test's error lines in the read-only text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
    public partial class OltDiagnosticTestPanel : TemplatedControl
    {
        /// <summary>
        /// Set by the constructor or the Template setter, and used by btnExecute_Click to run the
        /// tests.
        /// </summary>
        OltDiagnosticTestTemplate template;

        public OltDiagnosticTestPanel(OltDiagnosticTestTemplate template)
        {
            this.template = template;
        }

        /// <summary>
        /// InitializeComponent runs here rather than in the constructor, so the controls exist only
        /// after this call.
        /// </summary>
        public override void FinishConstruction()
        {
            InitializeComponent();

            chkLstSelect.BeginUpdate();

            // Adds every value of the enum, so any new TestType needs a case in GetNameForType, or
            // drawing the list will throw.
            foreach (OltDiagnosticTestTemplate.TestType type in Enum.GetValues(typeof(OltDiagnosticTestTemplate.TestType)))
            {
                chkLstSelect.Items.Add(new ListItem(type));
            }

            chkLstSelect.EndUpdate();
        }

        public override bool CanApply
        {
            get { return false; }
        }

        public override bool CanRevert
        {
            get { return false; }
        }

        public override DeviceTemplate Template
        {
            get
            {
                return null;
            }

            set
            {
                template = value as OltDiagnosticTestTemplate;
            }
        }

        /// <summary>
        /// Lazy: the checked items are read when the sequence is enumerated, not when the method is
        /// called.
        /// </summary>
        private IEnumerable<OltDiagnosticTestTemplate.TestType> GetSelectedTypes()
        {
            foreach (ListItem item in chkLstSelect.CheckedItems)
            {
                yield return item.Type;
            }
        }

        /// <summary>
        /// Builds one combo entry for each type that is checked at this moment, not one per
        /// failure. A checked type with no matching failure counts as a success. For example, with
        /// A and B checked and a failure only for B, the entries are "A -- Success" and "B --
        /// Failed".
        /// </summary>
        private void InstallFailures(List<OltDiagnosticTestTemplate.ITestFailure> failures)
        {
            txtResults.Clear();
            comboResults.BeginUpdate();

            comboResults.Items.Clear();

            foreach (OltDiagnosticTestTemplate.TestType type in GetSelectedTypes())
            {
                // Find returns the first failure with this type, so any later duplicates for the
                // same type are ignored.
                var failure = failures.Find(f => f.Type == type);
                ComboItem item = (failure == null) ? new ComboItem(type) : new ComboItem(type, failure.GetLines());

                comboResults.Items.Add(item);
            }

            comboResults.EndUpdate();
            if (comboResults.Items.Count > 0)
            {
                // Selecting an entry raises SelectedIndexChanged, which fills txtResults for the
                // first test.
                comboResults.SelectedIndex = 0;
            }

            tabsMain.SelectedTab = tabResult;
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            var failures = template.PerformTest(GetSelectedTypes());
            // A null result leaves both tabs unchanged, so the previous results stay visible.
            if (failures != null)
            {
                InstallFailures(failures);
            }
        }

        private void comboResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem item = comboResults.SelectedItem as ComboItem;
            // No selection and passing tests both leave the text box empty.
            if (item == null || item.Success)
            {
                txtResults.Clear();
            }
            else
            {
                txtResults.Text = string.Join(Environment.NewLine, item.ErrorDetails);
            }
        }

        /// <summary>
        /// Gives the display text used by both item classes. Any value without a case throws
        /// NotSupportedException.
        /// </summary>
        static string GetNameForType(OltDiagnosticTestTemplate.TestType type)
        {
            switch (type)
            {
                case OltDiagnosticTestTemplate.TestType.ProcessorSdramDataBus:
                    return "Processor SDRAM Data Bus";

                case OltDiagnosticTestTemplate.TestType.ProcessorSdramAddressBus:
                    return "Processor SDRAM Address Bus";

                case OltDiagnosticTestTemplate.TestType.ProcessorSdramFullWrite:
                    return "Processor SDRAM Full Write";

                case OltDiagnosticTestTemplate.TestType.ProcessorFlashDataBus:
                    return "Processor Flash Data Bus";

                case OltDiagnosticTestTemplate.TestType.ProcessorFlashFullWrite:
                    return "Processor Flash Full Write";

                case OltDiagnosticTestTemplate.TestType.ProcessorFlashCrcValidation:
                    return "Processor Flash CRC Validation";

                case OltDiagnosticTestTemplate.TestType.PacketBufferDdr2InternalLoopback:
                    return "Packet Buffer DDR2 Internal Loopback";

                default:
                    throw new NotSupportedException();
            }
        }

        private class ListItem
        {
            public OltDiagnosticTestTemplate.TestType Type { get; private set; }

            public ListItem(OltDiagnosticTestTemplate.TestType type)
            {
                Type = type;
            }

            public override string ToString()
            {
                return OltDiagnosticTestPanel.GetNameForType(Type);
            }
        }

        /// <summary>
        /// Uses the two constructors to separate a pass from a failure. ErrorDetails is null only
        /// for a pass.
        /// </summary>
        private class ComboItem
        {
            public OltDiagnosticTestTemplate.TestType Type { get; private set; }
            public bool Success { get; private set; }
            public string[] ErrorDetails { get; private set; }

            public ComboItem(OltDiagnosticTestTemplate.TestType type)
            {
                Type = type;
                Success = true;
                ErrorDetails = null;
            }

            public ComboItem(OltDiagnosticTestTemplate.TestType type, string[] errorDetails)
            {
                Type = type;
                Success = false;
                ErrorDetails = errorDetails;
            }

            public override string ToString()
            {
                return string.Format("{0} -- {1}", OltDiagnosticTestPanel.GetNameForType(Type), Success ? "Success" : "Failed");
            }
        }
    }
}
