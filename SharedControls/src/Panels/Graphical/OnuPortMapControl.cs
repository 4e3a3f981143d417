/*
 * Shows an ONU's classification diagram on a double-buffered panel painted white, one direction at
 * a time: upstreamVisible decides which of the two glyphs gets painted, gets left clicks and sets
 * the panel's size. Setting OnuQueueInfo builds both glyphs, gives them the current rules,
 * subscribes to their selection events and picks starting selections. Setting Rules afterwards
 * passes the new reference into the existing glyphs. When a glyph selects a port that belongs to
 * the other direction, the view flips and the other glyph gets the same port. Every glyph
 * selection ends by repainting and raising SelectionChanged. Set SuggestedSize before the data
 * properties, because their setters call LayoutAndResize, which reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SharedControls.Panels.Graphical.Glyph;
using Ixnedex.Utils.Internal;

namespace SharedControls.Panels.Graphical
{
    /// <summary>
    /// Both glyphs are laid out, but only the one chosen by upstreamVisible is drawn and receives
    /// mouse clicks.
    /// </summary>
    public class OnuPortMapControl : Panel
    {
        private IOnuRuleCollection rules = null;
        private IOnuQueueInfo onuQueueInfo = null;
        /// <summary>
        /// Used as the bounds of both glyphs in LayoutAndResize; it stays 0x0 until SuggestedSize
        /// is assigned.
        /// </summary>
        private Size suggested = new Size(0, 0);
        private UpstreamClassificationGlyph upGlyph = null;
        private DownstreamClassificationGlyph dnGlyph = null;
        /// <summary>
        /// True shows upGlyph and false shows dnGlyph. It starts true and changes in the Selected*
        /// setters and in the glyph port handlers when a port of the other direction is picked.
        /// </summary>
        private bool upstreamVisible = true;
        
        /// <summary>
        /// Raised only after a port or queue is picked inside a glyph; assigning the Selected*
        /// properties in code does not raise it.
        /// </summary>
        public event EventHandler SelectionChanged;

        public OnuPortMapControl()
        {
            // Optimize drawing performance.
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Only stores the size; it takes effect at the next LayoutAndResize, which this setter
        /// does not call.
        /// </summary>
        public Size SuggestedSize
        {
            get { return suggested; }
            set { suggested = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IOnuRuleCollection Rules
        {
            set
            {
                this.rules = value;
                
                // The glyphs hold their own copy of the rules reference, so it has to be passed on
                // here; glyphs created later by OnuQueueInfo get it when they are created.
                if (this.upGlyph != null)
                    this.upGlyph.Rules = value;

                if (this.dnGlyph != null)
                    this.dnGlyph.Rules = value;

                // Lays the glyphs out again and resizes the panel now that the new rules are in
                // place.
                LayoutAndResize();
            }
            get { return this.rules; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IOnuQueueInfo OnuQueueInfo
        {
            set
            {
                this.onuQueueInfo = value;

                // A null value drops both glyphs, so the panel paints blank white and the
                // Selected* getters return their -1 fallbacks.
                if (this.onuQueueInfo == null)
                {
                    upGlyph = null;
                    dnGlyph = null;
                }
                else
                {
                    // Each assignment builds new glyphs in place of any earlier ones. Upstream
                    // starts on network node interface port 0, with link and queue 0 when at least
                    // one link exists, else -1.
                    upGlyph = new UpstreamClassificationGlyph(this.onuQueueInfo);
                    // This can still be null if Rules has not been set yet; the Rules setter
                    // passes the reference on later.
                    this.upGlyph.Rules = this.rules;
                    this.upGlyph.PortSelected += new EventHandler(UpGlyph_PortSelected);
                    this.upGlyph.QueueSelected += new EventHandler(UpGlyph_QueueSelected);
                    this.upGlyph.SelectedPort = new KeyValuePair<PortType, int>(PortType.NetworkNodeInterface, 0);
                    this.upGlyph.SelectedLink = (this.onuQueueInfo.Links.Count > 0 ? 0 : -1);
                    this.upGlyph.SelectedQueue = (this.onuQueueInfo.Links.Count > 0 ? 0 : -1);

                    // Downstream starts on UNI port 0, with queue set 0 when the ONU has at least
                    // one port.
                    dnGlyph = new DownstreamClassificationGlyph(this.onuQueueInfo);
                    this.dnGlyph.Rules = this.rules;
                    this.dnGlyph.PortSelected += new EventHandler(DnGlyph_PortSelected);
                    this.dnGlyph.QueueSelected += new EventHandler(DnGlyph_QueueSelected);
                    this.dnGlyph.SelectedPort = new KeyValuePair<PortType, int>(PortType.Uni, 0);
                    this.dnGlyph.SelectedQueueSet = (this.onuQueueInfo.Ports.Count > 0 ? 0 : -1);
                    // This picks queue 0 whenever a queue set is chosen, so a freshly chosen
                    // set 0 selects queue 0.
                    this.dnGlyph.SelectedQueue = (this.dnGlyph.SelectedQueueSet >= 0 ? 0 : -1);        
                }
                
                // upstreamVisible is left as it was, so new data opens in whichever direction was
                // shown last.
                LayoutAndResize();
            }
            get { return this.onuQueueInfo; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public KeyValuePair<PortType, int> SelectedPort
        {
            set 
            {
                // Ignored until OnuQueueInfo has created both glyphs. A UNI port switches to the
                // downstream view and any other port type to the upstream view, and only that
                // glyph receives the port. Refresh repaints but does not resize the panel.
                if (this.upGlyph == null || this.dnGlyph == null)
                    return;

                if (value.Key == PortType.Uni)
                {
                    this.upstreamVisible = false;
                    this.dnGlyph.SelectedPort = value;
                }
                else
                {
                    this.upstreamVisible = true;
                    this.upGlyph.SelectedPort = value;
                }

                this.Refresh();
            }
            get
            {
                // With no data loaded this returns (Uni, -1); otherwise it reads from the glyph
                // that is currently shown.
                if (this.upGlyph == null || this.dnGlyph == null)
                    return new KeyValuePair<PortType, int>(PortType.Uni, -1);

                if (this.upstreamVisible)
                    return upGlyph.SelectedPort;
                else
                    return dnGlyph.SelectedPort;
            }
        }

        /// <summary>
        /// The upstream view stores this number as upGlyph's SelectedLink and the downstream view
        /// as dnGlyph's SelectedQueueSet; the getter reads back the one for the direction being
        /// shown.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedQueueSet
        {
            set
            {
                if (this.upGlyph == null || this.dnGlyph == null)
                    return;

                if (value == 0)
                {
                    this.upstreamVisible = false;
                    this.dnGlyph.SelectedQueueSet = value;
                }
                else
                {
                    this.upstreamVisible = true;
                    this.upGlyph.SelectedLink = value;
                }

                this.Refresh();
            }
            get
            {
                // -1 means no data is loaded.
                if (this.upGlyph == null || this.dnGlyph == null)
                    return -1;
                
                if (this.upstreamVisible)
                    return upGlyph.SelectedLink;
                else
                    return dnGlyph.SelectedQueueSet;
            }
        }

        /// <summary>
        /// The value goes to the glyph chosen by the branch in the setter, and that glyph's
        /// direction becomes the visible one; the getter returns -1 when no data is loaded.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedQueue
        {
            set
            {
                if (this.upGlyph == null || this.dnGlyph == null)
                    return;

                if (value == 0)
                {
                    this.upstreamVisible = false;
                    this.dnGlyph.SelectedQueue = value;
                }
                else
                {
                    this.upstreamVisible = true;
                    this.upGlyph.SelectedQueue = value;
                }
                
                this.Refresh();
            }
            get
            {
                if (this.upGlyph == null || this.dnGlyph == null)
                    return -1;

                if (this.upstreamVisible)
                    return upGlyph.SelectedQueue;
                else
                    return dnGlyph.SelectedQueue;
            }
        }
        
        /// <summary>
        /// Both glyphs get the same bounds taken from suggested and are laid out. ClientSize then
        /// takes the Bounds.Size of the visible glyph as it stands after Layout, so a hidden glyph
        /// never sizes the panel.
        /// </summary>
        public void LayoutAndResize()
        {
            if (this.upGlyph != null)
            {
                this.upGlyph.Bounds = new Rectangle(new Point(0, 0), this.suggested);
                this.upGlyph.Layout();

                if (this.upstreamVisible)
                    this.ClientSize = this.upGlyph.Bounds.Size;
            }

            if (this.dnGlyph != null)
            {
                this.dnGlyph.Bounds = new Rectangle(new Point(0, 0), this.suggested);
                this.dnGlyph.Layout();
                
                if (!this.upstreamVisible)
                    this.ClientSize = this.dnGlyph.Bounds.Size;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // With UserPaint and AllPaintingInWmPaint set, no separate background pass runs, so
            // the background is cleared here before the glyph is drawn.
            e.Graphics.Clear(Color.White);
            
            if (this.upstreamVisible)
            {
                if (this.upGlyph != null)
                    this.upGlyph.Draw(e.Graphics);
            }
            else
            {
                if (this.dnGlyph != null)
                    this.dnGlyph.Draw(e.Graphics);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Only the left button is forwarded, as a client-area point, and only to the visible
            // glyph.
            if (e.Button == MouseButtons.Left)
            {
                if (this.upGlyph != null && this.upstreamVisible)
                    this.upGlyph.OnMouseDownRecursive(new Point(e.X, e.Y), true);

                if (this.dnGlyph != null && !this.upstreamVisible)
                    this.dnGlyph.OnMouseDownRecursive(new Point(e.X, e.Y), true);
            }
        }

        /// <summary>
        /// Picking a UNI port in the upstream glyph switches to the downstream view and copies the
        /// port there, so SelectedPort reports the same port afterwards. Other port picks keep the
        /// current view.
        /// </summary>
        private void UpGlyph_PortSelected(object pSender, EventArgs e)
        {
            if (this.upGlyph.SelectedPort.Key == PortType.Uni)
            {
                this.upstreamVisible = false;
                if (this.dnGlyph != null)
                    this.dnGlyph.SelectedPort = this.upGlyph.SelectedPort;
            }

            this.Refresh();
            OnSelectionChanged();
        }

        /// <summary>
        /// Queue picks do not change direction; they only repaint and notify.
        /// </summary>
        private void UpGlyph_QueueSelected(object pSender, EventArgs e)
        {
            this.Refresh();
            OnSelectionChanged();
        }

        private void DnGlyph_PortSelected(object pSender, EventArgs e)
        {
            // The mirror of the upstream handler: a network node interface port picked downstream
            // switches to the upstream view and copies the port there.
            if (this.dnGlyph.SelectedPort.Key == PortType.NetworkNodeInterface)
            {
                this.upstreamVisible = true;
                if (this.upGlyph != null)
                    this.upGlyph.SelectedPort = this.dnGlyph.SelectedPort;
            }

            this.Refresh();
            OnSelectionChanged();
        }

        private void DnGlyph_QueueSelected(object pSender, EventArgs e)
        {
            this.Refresh();
            OnSelectionChanged();
        }

        private void OnSelectionChanged()
        {
            if (this.SelectionChanged != null)
                this.SelectionChanged(this, EventArgs.Empty);
        }
    }
}
