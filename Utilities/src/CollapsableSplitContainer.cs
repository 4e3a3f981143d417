using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
  /// <summary>
  /// Two panels separated by a splitter. MainPanel fills the control; CollapsePanel sits on the side
  /// named by Orientation (left here, fixed by the subclasses to the other sides) under a title label.
  /// Clicking the label collapses CollapsePanel down to the label's strip and expands it again.
  /// </summary>
  public class CollapsableSplitContainer : UserControl
  {
    /// <summary>
    /// Extra pixels around the label text, split above and below it.
    /// </summary>
    private const int LABEL_PADDING = 6;

    private Panel pnlLabel;
    private TitleLabel lblTitle;
    private Panel pnlCollapse;
    private Panel pnlMain;
    private Splitter splitter;

    private bool isCollapsed;
    private bool labelPanelFixed;
    private int labelPanelSize = 150;

    public CollapsableSplitContainer()
    {
      InitializeComponent();
      ApplyOrientation();
      UpdateLayout();
    }

    /// <summary>
    /// The side of the control on which the collapsable panel sits.
    /// </summary>
    protected virtual DockStyle Orientation
    {
      get { return DockStyle.Left; }
    }

    /// <summary>
    /// The panel that fills the space the collapsable panel leaves.
    /// </summary>
    [Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public Panel MainPanel
    {
      get { return pnlMain; }
    }

    /// <summary>
    /// The panel that is hidden when the container is collapsed.
    /// </summary>
    [Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public Panel CollapsePanel
    {
      get { return pnlCollapse; }
    }

    /// <summary>
    /// Collapsing keeps only the title label; LabelPanelSize is kept for the next expand.
    /// </summary>
    [Category("Behavior"), DefaultValue(false)]
    [Description("Whether the collapsable panel is hidden behind its label.")]
    public bool IsCollapsed
    {
      get { return isCollapsed; }
      set
      {
        if (isCollapsed == value)
          return;
        isCollapsed = value;
        UpdateLayout();
      }
    }

    /// <summary>
    /// Width (left/right) or height (top/bottom) of the label panel while expanded. Moving the
    /// splitter changes it.
    /// </summary>
    [Category("Layout"), DefaultValue(150)]
    [Description("The size of the collapsable panel, including its label, when expanded.")]
    public int LabelPanelSize
    {
      get { return labelPanelSize; }
      set
      {
        labelPanelSize = value;
        UpdateLayout();
      }
    }

    /// <summary>
    /// A fixed label panel has no splitter, so only code can change its size.
    /// </summary>
    [Category("Layout"), DefaultValue(false)]
    [Description("Whether the user is kept from resizing the collapsable panel.")]
    public bool LabelPanelFixed
    {
      get { return labelPanelFixed; }
      set
      {
        labelPanelFixed = value;
        UpdateLayout();
      }
    }

    [Category("Appearance"), DefaultValue("")]
    [Description("The text shown on the label of the collapsable panel.")]
    public string LabelText
    {
      get { return lblTitle.Text; }
      set { lblTitle.Text = value; }
    }

    [Category("Appearance")]
    [Description("The font of the label of the collapsable panel.")]
    public Font LabelFont
    {
      get { return lblTitle.Font; }
      set
      {
        lblTitle.Font = value;
        UpdateLayout();
      }
    }

    [Category("Appearance")]
    [Description("The text color of the label of the collapsable panel.")]
    public Color LabelForeColor
    {
      get { return lblTitle.ForeColor; }
      set { lblTitle.ForeColor = value; }
    }

    [Category("Appearance")]
    [Description("The background color of the label of the collapsable panel.")]
    public Color LabelBackColor
    {
      get { return lblTitle.BackColor; }
      set { lblTitle.BackColor = value; }
    }

    private bool IsSideways
    {
      get { return Orientation == DockStyle.Left || Orientation == DockStyle.Right; }
    }

    /// <summary>
    /// The label's thickness: the font height plus padding, e.g. 16 + 6 = 22 pixels.
    /// </summary>
    private int LabelThickness
    {
      get { return lblTitle.Font.Height + LABEL_PADDING; }
    }

    private void ApplyOrientation()
    {
      pnlLabel.Dock = Orientation;
      splitter.Dock = Orientation;
    }

    /// <summary>
    /// Sizes the label panel for the current state. Collapsed to the side, the label fills a strip
    /// as wide as the label is high and draws its text turned on end.
    /// </summary>
    private void UpdateLayout()
    {
      int thickness = LabelThickness;
      SuspendLayout();
      pnlCollapse.Visible = !isCollapsed;
      splitter.Visible = !isCollapsed && !labelPanelFixed;
      splitter.MinSize = thickness;
      lblTitle.Collapsed = isCollapsed;
      lblTitle.Vertical = isCollapsed && IsSideways;
      lblTitle.Dock = lblTitle.Vertical ? DockStyle.Fill : DockStyle.Top;
      lblTitle.Height = thickness;

      int size = isCollapsed ? thickness : Math.Max(labelPanelSize, thickness);
      if (IsSideways)
        pnlLabel.Width = size;
      else
        pnlLabel.Height = size;
      ResumeLayout(true);
      lblTitle.Invalidate();
    }

    private void lblTitle_Click(object sender, EventArgs e)
    {
      IsCollapsed = !IsCollapsed;
    }

    private void splitter_SplitterMoved(object sender, SplitterEventArgs e)
    {
      if (!isCollapsed)
        labelPanelSize = IsSideways ? pnlLabel.Width : pnlLabel.Height;
    }

    private void InitializeComponent()
    {
      this.pnlLabel = new System.Windows.Forms.Panel();
      this.lblTitle = new TitleLabel();
      this.pnlCollapse = new System.Windows.Forms.Panel();
      this.pnlMain = new System.Windows.Forms.Panel();
      this.splitter = new System.Windows.Forms.Splitter();
      this.pnlLabel.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = false;
      this.lblTitle.BackColor = System.Drawing.SystemColors.ControlLight;
      this.lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Text = "";
      this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
      // 
      // pnlCollapse
      // 
      this.pnlCollapse.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlCollapse.Name = "pnlCollapse";
      // 
      // pnlLabel
      // 
      this.pnlLabel.Controls.Add(this.pnlCollapse);
      this.pnlLabel.Controls.Add(this.lblTitle);
      this.pnlLabel.Name = "pnlLabel";
      this.pnlLabel.Size = new System.Drawing.Size(150, 150);
      // 
      // splitter
      // 
      this.splitter.Name = "splitter";
      this.splitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
      // 
      // pnlMain
      // 
      this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMain.Name = "pnlMain";
      // 
      // CollapsableSplitContainer
      // 
      this.Controls.Add(this.pnlMain);
      this.Controls.Add(this.splitter);
      this.Controls.Add(this.pnlLabel);
      this.Name = "CollapsableSplitContainer";
      this.Size = new System.Drawing.Size(400, 300);
      this.pnlLabel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Title of the collapsable panel: a plus (collapsed) or minus (expanded) symbol followed by the
    /// text, drawn bottom to top when Vertical.
    /// </summary>
    private class TitleLabel : Label
    {
      public bool Collapsed { get; set; }
      public bool Vertical { get; set; }

      public TitleLabel()
      {
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
      }

      protected override void OnPaint(PaintEventArgs e)
      {
        Graphics g = e.Graphics;
        using (Brush back = new SolidBrush(BackColor))
          g.FillRectangle(back, ClientRectangle);

        // Turned on end, the label's length runs along its height.
        RectangleF area = Vertical
          ? new RectangleF(0, 0, Height, Width)
          : new RectangleF(0, 0, Width, Height);
        if (Vertical)
        {
          g.TranslateTransform(0, Height);
          g.RotateTransform(-90);
        }

        float symbolTop = (area.Height - PlusMinusSymbol.SymbolSize) / 2 - PlusMinusSymbol.SymbolOffsetY;
        RectangleF symbolArea = new RectangleF(area.X, area.Y + symbolTop, area.Width, area.Height);
        using (Pen pen = new Pen(ForeColor))
          PlusMinusSymbol.DrawSymbol(g, pen, symbolArea,
            Collapsed ? PlusMinusSymbol.SymbolType.Plus : PlusMinusSymbol.SymbolType.Minus);

        RectangleF textArea = new RectangleF(area.X + 14, area.Y, Math.Max(0, area.Width - 14), area.Height);
        using (Brush fore = new SolidBrush(ForeColor))
        using (StringFormat format = new StringFormat() { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
          g.DrawString(Text, Font, fore, textArea, format);
        g.ResetTransform();
      }
    }
  }
}
