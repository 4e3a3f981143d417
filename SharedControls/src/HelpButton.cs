/*
 * A fixed-size help icon that shows its help text in a tooltip on hover and swaps between two
 * images from an image list as the mouse enters and leaves. The help text and the tooltip title
 * are stored in the ToolTip itself, and LocalizableValues reads and writes both as one array.
 * SetBoundsCore forces the control's size to the image list's image size, and the nested designer
 * removes resize handles and adds a baseline snap line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design.Behavior;

namespace SharedControls
{
    /// <summary>
    /// A fixed-size help button that shows its HelpText property
    /// in a tooltip when the mouse is over it.
    /// </summary>
    [DefaultProperty("HelpText")]
    [Designer(typeof(HelpButton.Designer))]
    public class HelpButton : UserControl, ILocalizable
    {
        public sealed class Designer : ControlDesigner
        {
            /// <summary>
            /// Offset in pixels from the top: 16 - 2 = 14, two pixels above the bottom of the
            /// 16-pixel icon.
            /// </summary>
            private const int Baseline = 16 - 2;

            // desired position
            private const int ProperX = 2;
            private const int ProperY = 2;

            // control needs it here
            public override IList SnapLines
            {
                get
                {
                    IList snapLines = base.SnapLines;
                    // Appends to the base list so the default snap lines remain and neighbouring
                    // text can align at y = 14.
                    snapLines.Add(new SnapLine(SnapLineType.Baseline, Baseline));
                    return snapLines;
                }
            }

            // no resizing at all
            public override SelectionRules SelectionRules
            {
                get
                {
                    // Clears only the four sizeable flags and keeps the other base rules, such as
                    // moving.
                    return base.SelectionRules & ~(
                        SelectionRules.BottomSizeable | SelectionRules.TopSizeable |
                        SelectionRules.LeftSizeable | SelectionRules.RightSizeable);
                }
            }
        }

        /// <summary>
        /// Owns the ImageList and ToolTip, so both are released in Dispose.
        /// </summary>
        private IContainer components;
        private PictureBox picBoxMain;
        private ImageList imgListMain;
        private ToolTip toolTipMain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HelpButton));
            picBoxMain = new PictureBox();
            imgListMain = new ImageList(components);
            toolTipMain = new ToolTip(components);
            ((ISupportInitialize)picBoxMain).BeginInit();
            this.SuspendLayout();
            // 
            // picBoxMain
            // 
            picBoxMain.Location = new Point(0, 0);
            picBoxMain.Name = "picBoxMain";
            picBoxMain.Size = new Size(16, 16);
            picBoxMain.TabIndex = 0;
            picBoxMain.TabStop = false;
            picBoxMain.MouseLeave += new EventHandler(picBoxMain_MouseLeave);
            picBoxMain.MouseEnter += new EventHandler(picBoxMain_MouseEnter);
            // 
            // imgListMain
            // 
            imgListMain.ImageStream = (ImageListStreamer)resources.GetObject("imgListMain.ImageStream");
            imgListMain.TransparentColor = Color.Transparent;
            imgListMain.Images.SetKeyName(0, "help.png");
            imgListMain.Images.SetKeyName(1, "help_green.png");
            // 
            // toolTipMain
            // 
            toolTipMain.AutomaticDelay = 2000;
            toolTipMain.AutoPopDelay = 30000;
            toolTipMain.InitialDelay = 500;
            toolTipMain.ReshowDelay = 100;
            toolTipMain.ShowAlways = true;
            toolTipMain.ToolTipIcon = ToolTipIcon.Info;
            toolTipMain.ToolTipTitle = "Help";
            // 
            // HelpButton
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(picBoxMain);
            this.Margin = new Padding(2);
            this.Name = "HelpButton";
            this.Size = new Size(16, 16);
            ((ISupportInitialize)picBoxMain).EndInit();
            this.ResumeLayout(false);
        }

        [Description("Text displayed when you mouseover/click the button.")]
        [Category("Behavior")]
        public string HelpText
        {
            // No field backs this property, so the tooltip's current text is the only copy.
            get { return toolTipMain.GetToolTip(picBoxMain); }
            set 
            {
                // Empty text is allowed; the constructor relies on it.
                if (value == null)
                    throw new ArgumentNullException();

                toolTipMain.SetToolTip(picBoxMain, value);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] LocalizableValues
        {
            get{
                // Index 0 is the title and index 1 is the help text, and the setter reads the same
                // positions.
                return new string[] { toolTipMain.ToolTipTitle, HelpText };
            }
            set {
                // The title changes first, so a null second element throws only after the title
                // has been replaced.
                toolTipMain.ToolTipTitle = value[0];
                HelpText = value[1];
            }
        }

        /// <summary>
        /// Constructs a help button.
        /// </summary>
        public HelpButton()
        {
            InitializeComponent();

            // Image 0 is the resting icon and image 1 is the hover icon.
            picBoxMain.Image = imgListMain.Images[0];
            
            // put something there so it stays visible!!!
            toolTipMain.SetToolTip(picBoxMain, "");
        }

        protected override void SetBoundsCore(
            int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Any requested size, for example 40x30, is replaced by the image size, while x, y and
            // specified pass through.
            width = imgListMain.ImageSize.Width;
            height = imgListMain.ImageSize.Height;

            base.SetBoundsCore(x, y, width, height, specified);
        }

        private void picBoxMain_MouseLeave(object sender, EventArgs e)
        {
            picBoxMain.Image = imgListMain.Images[0];
        }

        private void picBoxMain_MouseEnter(object sender, EventArgs e)
        {
            picBoxMain.Image = imgListMain.Images[1];
            
            toolTipMain.SetToolTip(picBoxMain, toolTipMain.GetToolTip(picBoxMain));
        }
    }
}
