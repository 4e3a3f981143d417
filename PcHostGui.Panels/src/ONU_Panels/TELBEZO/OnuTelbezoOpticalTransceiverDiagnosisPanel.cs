/*
 * Shows five transceiver readings from a diagnosis template in read-only text boxes, with no way
 * to edit or apply them. The template comes from the constructor or the Template setter.
 * FinishConstruction builds the controls, and RevertWidgets later copies the template values into
 * them on the UI thread. The template constructor builds no controls, so FinishConstruction must
 * run before RevertWidgets or the text box fields are still null.
 */
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    public class OnuTelbezoOpticalTransceiverDiagnosisPanel : TemplatedControl
    {
        private System.Windows.Forms.Label LabelTransceiverTemp;
        private Label LabelTransTemp;
        private TextBox TextTransTemp;
        private TextBox TextSlyVol;
        private Label LabelSlyVol;
        private Label label2;
        private TextBox TextTxBiasCur;
        private Label LabelTxBiasCur;
        private Label label4;
        private TextBox TextTxPowerOut;
        private Label LabelTxPowerOut;
        private Label label6;
        private TextBox TextTxPowerIn;
        private Label LabelTxPowerIn;
        private Label label3;
        private System.ComponentModel.IContainer components;
        private Label label5;
        private Label lblTemp;
        private Label lblmV;
        private Label lblmA;
        private Label lbluW;
        private Label label1;
        private OnuTelbezoOpticalTransceiverDiagnosisTemplate _t;
        public OnuTelbezoOpticalTransceiverDiagnosisPanel()
        {
            InitializeComponent();
        }
        public OnuTelbezoOpticalTransceiverDiagnosisPanel(OnuTelbezoOpticalTransceiverDiagnosisTemplate pTemplate)
        {
            _t = pTemplate;
        }
        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

            LabelTransceiverTemp = new System.Windows.Forms.Label();
            LabelTransTemp = new Label();
            TextTransTemp = new TextBox();

            TextSlyVol = new TextBox();
            LabelSlyVol = new Label();
            label2 = new Label();

            TextTxBiasCur = new TextBox();
            LabelTxBiasCur = new Label();
            label4 = new Label();

            TextTxPowerOut = new TextBox();
            LabelTxPowerOut = new Label();
            label6 = new Label();

            TextTxPowerIn = new TextBox();
            LabelTxPowerIn = new Label();
            label3 = new Label();

            label5 = new Label();
            lblTemp = new Label();
            lblmV = new Label();
            lblmA = new Label();
            lbluW = new Label();
            label1 = new Label();

            SuspendLayout();
            // 
            // LabelTransceiverTemp
            // 
            LabelTransceiverTemp.AutoSize = true;
            LabelTransceiverTemp.Location = new System.Drawing.Point(11, 12);
            LabelTransceiverTemp.Name = "LabelTransceiverTemp";
            LabelTransceiverTemp.Size = new System.Drawing.Size(0, 13);
            LabelTransceiverTemp.TabIndex = 0;
            // 
            // LabelTransTemp
            // 
            LabelTransTemp.AutoSize = true;
            LabelTransTemp.Location = new System.Drawing.Point(11, 12);
            LabelTransTemp.Name = "LabelTransTemp";
            LabelTransTemp.Size = new System.Drawing.Size(134, 13);
            LabelTransTemp.TabIndex = 1;
            LabelTransTemp.Text = "Trasnsceiver Temperature:";
            LabelTransTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextTransTemp
            // 
            TextTransTemp.Location = new System.Drawing.Point(166, 9);
            TextTransTemp.Name = "TextTransTemp";
            TextTransTemp.ReadOnly = true;
            TextTransTemp.Size = new System.Drawing.Size(127, 20);
            TextTransTemp.TabIndex = 2;
            // 
            // TextSlyVol
            // 
            TextSlyVol.Location = new System.Drawing.Point(166, 41);
            TextSlyVol.Name = "TextSlyVol";
            TextSlyVol.ReadOnly = true;
            TextSlyVol.Size = new System.Drawing.Size(127, 20);
            TextSlyVol.TabIndex = 5;
            // 
            // LabelSlyVol
            // 
            LabelSlyVol.AutoSize = true;
            LabelSlyVol.Location = new System.Drawing.Point(11, 44);
            LabelSlyVol.Name = "LabelSlyVol";
            LabelSlyVol.Size = new System.Drawing.Size(109, 13);
            LabelSlyVol.TabIndex = 4;
            LabelSlyVol.Text = "Supply Voltage(Vcc):";
            LabelSlyVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(11, 77);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(0, 13);
            label2.TabIndex = 3;
            // 
            // TextTxBiasCur
            // 
            TextTxBiasCur.Location = new System.Drawing.Point(166, 74);
            TextTxBiasCur.Name = "TextTxBiasCur";
            TextTxBiasCur.ReadOnly = true;
            TextTxBiasCur.Size = new System.Drawing.Size(127, 20);
            TextTxBiasCur.TabIndex = 8;
            // 
            // LabelTxBiasCur
            // 
            LabelTxBiasCur.AutoSize = true;
            LabelTxBiasCur.Location = new System.Drawing.Point(11, 77);
            LabelTxBiasCur.Name = "LabelTxBiasCur";
            LabelTxBiasCur.Size = new System.Drawing.Size(82, 13);
            LabelTxBiasCur.TabIndex = 7;
            LabelTxBiasCur.Text = "Tx Bias Current:";
            LabelTxBiasCur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(11, 86);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(0, 13);
            label4.TabIndex = 6;
            // 
            // TextTxPowerOut
            // 
            TextTxPowerOut.Location = new System.Drawing.Point(166, 104);
            TextTxPowerOut.Name = "TextTxPowerOut";
            TextTxPowerOut.ReadOnly = true;
            TextTxPowerOut.Size = new System.Drawing.Size(127, 20);
            TextTxPowerOut.TabIndex = 11;
            // 
            // LabelTxPowerOut
            // 
            LabelTxPowerOut.AutoSize = true;
            LabelTxPowerOut.Location = new System.Drawing.Point(11, 107);
            LabelTxPowerOut.Name = "LabelTxPowerOut";
            LabelTxPowerOut.Size = new System.Drawing.Size(96, 13);
            LabelTxPowerOut.TabIndex = 10;
            LabelTxPowerOut.Text = "Tx Power(Output):";
            LabelTxPowerOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(11, 94);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(0, 13);
            label6.TabIndex = 9;
            // 
            // TextTxPowerIn
            // 
            TextTxPowerIn.Location = new System.Drawing.Point(166, 134);
            TextTxPowerIn.Name = "TextTxPowerIn";
            TextTxPowerIn.ReadOnly = true;
            TextTxPowerIn.Size = new System.Drawing.Size(127, 20);
            TextTxPowerIn.TabIndex = 15;
            // 
            // LabelTxPowerIn
            // 
            LabelTxPowerIn.AutoSize = true;
            LabelTxPowerIn.Location = new System.Drawing.Point(11, 138);
            LabelTxPowerIn.Name = "LabelTxPowerIn";
            LabelTxPowerIn.Size = new System.Drawing.Size(88, 13);
            LabelTxPowerIn.TabIndex = 14;
            LabelTxPowerIn.Text = "Tx Power(Input):";
            LabelTxPowerIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(11, 125);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(0, 13);
            label3.TabIndex = 13;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(11, 116);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(0, 13);
            label5.TabIndex = 12;
            // 
            // lblTemp
            // 
            lblTemp.AutoSize = true;
            lblTemp.Location = new System.Drawing.Point(299, 11);
            lblTemp.Name = "lblTemp";
            lblTemp.Size = new System.Drawing.Size(65, 12);
            lblTemp.TabIndex = 16;
            lblTemp.Text = "*(1/256℃)";
            // 
            // lblmV
            // 
            lblmV.AutoSize = true;
            lblmV.Location = new System.Drawing.Point(299, 41);
            lblmV.Name = "lblmV";
            lblmV.Size = new System.Drawing.Size(53, 12);
            lblmV.TabIndex = 17;
            lblmV.Text = "*(100mV)";
            // 
            // lblmA
            // 
            lblmA.AutoSize = true;
            lblmA.Location = new System.Drawing.Point(299, 71);
            lblmA.Name = "lblmA";
            lblmA.Size = new System.Drawing.Size(41, 12);
            lblmA.TabIndex = 18;
            lblmA.Text = "*(2mA)";
            // 
            // lbluW
            // 
            lbluW.AutoSize = true;
            lbluW.Location = new System.Drawing.Point(299, 99);
            lbluW.Name = "lbluW";
            lbluW.Size = new System.Drawing.Size(53, 12);
            lbluW.TabIndex = 19;
            lbluW.Text = "*(0.1uA)";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(299, 127);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 12);
            label1.TabIndex = 20;
            label1.Text = "*(0.1uA)";
            // 
            // OnuTelbezoOpticalTransceiverDiagnosisPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;       
            Controls.Add(label1);
            Controls.Add(lbluW);
            Controls.Add(lblmA);
            Controls.Add(lblmV);
            Controls.Add(lblTemp);
            Controls.Add(TextTxPowerIn);
            Controls.Add(LabelTxPowerIn);
            Controls.Add(label3);
            Controls.Add(label5);
            Controls.Add(TextTxPowerOut);
            Controls.Add(LabelTxPowerOut);
            Controls.Add(label6);
            Controls.Add(TextTxBiasCur);
            Controls.Add(LabelTxBiasCur);
            Controls.Add(label4);
            Controls.Add(TextSlyVol);
            Controls.Add(LabelSlyVol);
            Controls.Add(label2);
            Controls.Add(TextTransTemp);
            Controls.Add(LabelTransTemp);
            Controls.Add(LabelTransceiverTemp);
            Name = "OnuTelbezoOpticalTransceiverDiagnosisPanel";
            Size = new System.Drawing.Size(505, 198);
            ResumeLayout(false);
            PerformLayout();
        }

        public override bool CanApply
        {
            // The panel only displays values, so there is never anything to apply.
            get { return false; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        public override DeviceTemplate Template
        {
            get { return _t; }
            // The as cast leaves _t null for any other template type, and RevertWidgets then
            // returns without touching the widgets.
            set { _t = value as OnuTelbezoOpticalTransceiverDiagnosisTemplate; }
        }

        public override void RevertWidgets()
        {
            if (_t == null) return;

            // Invoke runs RevertWidgetsGui on the thread that owns the control and waits for it,
            // so the text boxes are written only from that thread.
            Invoke(new MethodInvoker(RevertWidgetsGui));            
        }

        private void RevertWidgetsGui()
        {
            // Raw values are shown unscaled and the labels to the right give the unit step, so a
            // temperature reading of 6400 means 6400/256 = 25 ℃.
            TextTransTemp.Text = string.Format("{0}", _t.TransciverTemperature);
            TextSlyVol.Text = string.Format("{0}", _t.SupplyVoltage);
            TextTxBiasCur.Text = string.Format("{0}", _t.TxBiasCurrent);
            TextTxPowerIn.Text = string.Format("{0}", _t.TxPowerInput);
            TextTxPowerOut.Text = string.Format("{0}", _t.TxPowerOutput);
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }
    }
}
