/*
 * Edits an Ipv6Address as eight hexadecimal spinners, each holding one 16-bit group, ordered left
 * to right from most to least significant. Assigning Address pushes its groups into the spinners,
 * and editing or leaving a spinner packs all eight back into the address's two 64-bit halves. Both
 * directions raise AddressChanged. The ignoreUpdates flag keeps spinner change events from
 * repacking while groups are being pushed in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Utilities
{
    public class Ipv6AddressControl : UserControl
    {
        private Ipv6Address address = new Ipv6Address();
        /// <summary>
        /// True only while FillBytesWithRedraw writes the spinners, so each intermediate
        /// ValueChanged does not pack a half-written set of groups into the address.
        /// </summary>
        private bool ignoreUpdates;

        public Ipv6AddressControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent because the setter writes to the spinners, which
            // exist only from then on.
            Address = new Ipv6Address();
            
            FillBytesWithRedraw();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private EventHandler addressChanged;
        public event EventHandler AddressChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { addressChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { addressChanged -= value; }
        }

        public Ipv6Address Address
        {
            get { return address; }
            set
            {
                address = value;
                FillBytesWithRedraw();
            }
        }

        public void FillBytesWithRedraw()
        {
            ignoreUpdates = true;
            // values[0] is the most significant group and goes to numByte7, the leftmost spinner
            // at x = 0.
            ushort[] values = Address.GetAsArray();
            numByte7.Value = values[0];
            numByte6.Value = values[1];
            numByte5.Value = values[2];
            numByte4.Value = values[3];
            numByte3.Value = values[4];
            numByte2.Value = values[5];
            numByte1.Value = values[6];
            numByte0.Value = values[7];
            ignoreUpdates = false;
            if (addressChanged != null)
                addressChanged(this, EventArgs.Empty);
        }

        private void AnyValueChanged(object sender, EventArgs e)
        {
            if (!ignoreUpdates)
                UpdateBytes();
        }

        /// <summary>
        /// Runs regardless of ignoreUpdates, so leaving a spinner always repacks the address and
        /// raises AddressChanged.
        /// </summary>
        private void num_Validated(object sender, EventArgs e)
        {
            UpdateBytes();
        }

        public void UpdateBytes()
        {
            ushort[] values = Address.GetAsArray();
            ulong[] temp = new ulong[values.Length];
            for (int i = 0; i < temp.Length; i++)
            {
                temp[i] = values[i];
            }

            temp[0] = (ulong)numByte7.Value;
            temp[1] = (ushort)numByte6.Value;
            temp[2] = (ushort)numByte5.Value;
            temp[3] = (ushort)numByte4.Value;
            temp[4] = (ushort)numByte3.Value;
            temp[5] = (ushort)numByte2.Value;
            temp[6] = (ushort)numByte1.Value;
            temp[7] = (ushort)numByte0.Value;

            // Each group is shifted into its 16-bit slot within a 64-bit half; for groups 0x1,
            // 0x2, 0x3 and 0x4 the high half becomes 0x0001000200030004. The spinners' 0xFFFF
            // maximum keeps each group from spilling into its neighbour.
            Address.HighOrderData = (temp[0] << 48 | temp[1] << 32 | temp[2] << 16 | temp[3]);
            Address.LowOrderData = (temp[4] << 48 | temp[5] << 32 | temp[6] << 16 | temp[7]);

            if (addressChanged != null)
                addressChanged(this, EventArgs.Empty);
        }
        #region Designer Generated Code
        private Label label1;
        private Label label2;
        private NumericUpDown numByte7;
        private NumericUpDown numByte6;
        private NumericUpDown numByte5;
        private NumericUpDown numByte4;
        private NumericUpDown numByte3;
        private NumericUpDown numByte2;
        private NumericUpDown numByte1;
        private NumericUpDown numByte0;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private System.ComponentModel.Container components;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numByte7 = new System.Windows.Forms.NumericUpDown();
            this.numByte6 = new System.Windows.Forms.NumericUpDown();
            this.numByte5 = new System.Windows.Forms.NumericUpDown();
            this.numByte4 = new System.Windows.Forms.NumericUpDown();
            this.numByte3 = new System.Windows.Forms.NumericUpDown();
            this.numByte2 = new System.Windows.Forms.NumericUpDown();
            this.numByte1 = new System.Windows.Forms.NumericUpDown();
            this.numByte0 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numByte7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte0)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(552, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(8, 24);
            this.label1.TabIndex = 6;
            this.label1.Text = ".";
            // 
            // label2
            // 
            this.label2.Enabled = false;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(72, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(8, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = ".";
            // 
            // numByte7
            // 
            this.numByte7.DecimalPlaces = 4;
            this.numByte7.Hexadecimal = true;
            this.numByte7.Location = new System.Drawing.Point(0, 0);
            this.numByte7.Maximum = new decimal(new int[] {
            0xFFFF,
            0,
            0,
            0});
            this.numByte7.Name = "numByte7";
            this.numByte7.Size = new System.Drawing.Size(72, 20);
            this.numByte7.TabIndex = 9;
            this.numByte7.Validated += new System.EventHandler(this.num_Validated);
            this.numByte7.ValueChanged += new System.EventHandler(this.AnyValueChanged);
            // 
            // numByte6
            // 
            this.numByte6.DecimalPlaces = 4;
            this.numByte6.Hexadecimal = true;
            this.numByte6.Location = new System.Drawing.Point(80, 0);
            this.numByte6.Maximum = new decimal(new int[] {
            0xFFFF,
            0,
            0,
            0});
            this.numByte6.Name = "numByte6";
            this.numByte6.Size = new System.Drawing.Size(72, 20);
            this.numByte6.TabIndex = 10;
            this.numByte6.Validated += new System.EventHandler(this.num_Validated);
            this.numByte6.ValueChanged += new System.EventHandler(this.AnyValueChanged);
            // 
            // numByte5
            // 
            this.numByte5.DecimalPlaces = 4;
            this.numByte5.Hexadecimal = true;
            this.numByte5.Location = new System.Drawing.Point(160, 0);
            this.numByte5.Maximum = new decimal(new int[] {
            0xFFFF,
            0,
            0,
            0});
            this.numByte5.Name = "numByte5";
            this.numByte5.Size = new System.Drawing.Size(72, 20);
            this.numByte5.TabIndex = 11;
            this.numByte5.Validated += new System.EventHandler(this.num_Validated);
            this.numByte5.ValueChanged += new System.EventHandler(this.AnyValueChanged);
            // 
            // numByte4
            // 
            this.numByte4.DecimalPlaces = 4;
            this.numByte4.Hexadecimal = true;
            this.numByte4.Location = new System.Drawing.Point(240, 0);
            this.numByte4.Maximum = new decimal(new int[] {
            0xFFFF,
            0,
            0,
            0});
            this.numByte4.Name = "numByte4";
            this.numByte4.Size = new System.Drawing.Size(72, 20);
            this.numByte4.TabIndex = 12;
            this.numByte4.Validated += new System.EventHandler(this.num_Validated);
            this.numByte4.ValueChanged += new System.EventHandler(this.AnyValueChanged);
            // 
            // numByte3
            // 
            this.numByte3.DecimalPlaces = 4;
            this.numByte3.Hexadecimal = true;
            this.numByte3.Location = new System.Drawing.Point(320, 0);
            this.numByte3.Maximum = new decimal(new int[] {
            0xFFFF,
            0,
            0,
            0});
            this.numByte3.Name = "numByte3";
            this.numByte3.Size = new System.Drawing.Size(72, 20);
            this.numByte3.TabIndex = 13;
            this.numByte3.Validated += new System.EventHandler(this.num_Validated);
            this.numByte3.ValueChanged += new System.EventHandler(this.AnyValueChanged);
            // 
            // numByte2
            // 
            this.numByte2.DecimalPlaces = 4;
            this.numByte2.Hexadecimal = true;
            this.numByte2.Location = new System.Drawing.Point(400, 0);
            this.numByte2.Maximum = new decimal(new int[] {
            0xFFFF,
            0,
            0,
            0});
            this.numByte2.Name = "numByte2";
            this.numByte2.Size = new System.Drawing.Size(72, 20);
            this.numByte2.TabIndex = 14;
            this.numByte2.Validated += new System.EventHandler(this.num_Validated);
            this.numByte2.ValueChanged += new System.EventHandler(this.AnyValueChanged);
            // 
            // numByte1
            // 
            this.numByte1.DecimalPlaces = 4;
            this.numByte1.Hexadecimal = true;
            this.numByte1.Location = new System.Drawing.Point(480, 0);
            this.numByte1.Maximum = new decimal(new int[] {
            0xFFFF,
            0,
            0,
            0});
            this.numByte1.Name = "numByte1";
            this.numByte1.Size = new System.Drawing.Size(72, 20);
            this.numByte1.TabIndex = 15;
            this.numByte1.Validated += new System.EventHandler(this.num_Validated);
            this.numByte1.ValueChanged += new System.EventHandler(this.AnyValueChanged);
            // 
            // numByte0
            // 
            this.numByte0.DecimalPlaces = 4;
            this.numByte0.Hexadecimal = true;
            this.numByte0.Location = new System.Drawing.Point(560, 0);
            this.numByte0.Maximum = new decimal(new int[] {
            0xFFFF,
            0,
            0,
            0});
            this.numByte0.Name = "numByte0";
            this.numByte0.Size = new System.Drawing.Size(72, 20);
            this.numByte0.TabIndex = 16;
            this.numByte0.Validated += new System.EventHandler(this.num_Validated);
            this.numByte0.ValueChanged += new System.EventHandler(this.AnyValueChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(152, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(8, 24);
            this.label3.TabIndex = 17;
            this.label3.Text = ".";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(232, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(8, 24);
            this.label4.TabIndex = 18;
            this.label4.Text = ".";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(312, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(8, 24);
            this.label5.TabIndex = 19;
            this.label5.Text = ".";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(392, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(8, 24);
            this.label6.TabIndex = 20;
            this.label6.Text = ".";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(472, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(8, 24);
            this.label7.TabIndex = 21;
            this.label7.Text = ".";
            // 
            // Ipv6AddressControl
            // 
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numByte0);
            this.Controls.Add(this.numByte1);
            this.Controls.Add(this.numByte2);
            this.Controls.Add(this.numByte3);
            this.Controls.Add(this.numByte4);
            this.Controls.Add(this.numByte5);
            this.Controls.Add(this.numByte6);
            this.Controls.Add(this.numByte7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "Ipv6AddressControl";
            this.Size = new System.Drawing.Size(632, 20);
            ((System.ComponentModel.ISupportInitialize)(this.numByte7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numByte0)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
