/*
 * Covers a control with a painted overlay that blocks input to the controls beneath it, and
 * records one overlay per parent so a parent is locked at most once. Lock adds the overlay to the
 * parent's controls and raises chosen children above it. Unlock looks up that same overlay and
 * removes it, so for a given parent the calls must alternate, Lock then Unlock, or they throw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;

namespace PcHostGui
{
    public static class FullDisabler
    {
        #region LOCK CONTROLS

        /// <summary>
        /// Maps each locked parent to its overlay. The presence of a key is what Locked reports and
        /// what Lock and Unlock check.
        /// </summary>
        private static Dictionary<Control, Locker> lockers = new Dictionary<Control, Locker>();

        public static bool Locked(Control parent)
        {
            return lockers.ContainsKey(parent);
        }

        public static void Lock(Control parent,params Control[] allowedChildren)
        {
            if (lockers.ContainsKey(parent))
            {
                throw new ApplicationException("Control was already locked");
            }

            Locker l = new Locker();
            l.Size = parent.Size;
            // Anchoring to all four edges keeps the overlay stretched over the parent when the
            // parent is resized later.
            l.Anchor = AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
            parent.Controls.Add(l);
            l.BringToFront();
            // These are raised after the overlay so they sit above it in z-order and stay usable.
            foreach (Control c in allowedChildren)
            {
                c.BringToFront();
            }

            lockers[parent] = l;
        }

        public static void Unlock(Control parent)
        {
            if (!lockers.ContainsKey(parent))
            {
                throw new ApplicationException("Control was not locked");
            }

            // Removing the overlay from Controls takes it off screen; dropping the entry next lets
            // the parent be locked again.
            parent.Controls.Remove(lockers[parent]);

            lockers.Remove(parent);
        }
        /// <summary>
        /// The blocking overlay, which draws its own background and message.
        /// </summary>
        private class Locker : UserControl
        {
            public Locker()
            {
                // UserPaint with ResizeRedraw and double buffering makes the whole surface repaint
                // through OnPaint on each resize without flicker.
                SetStyle(ControlStyles.UserPaint
                        | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint
                        | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                LinearGradientBrush gBrush = new LinearGradientBrush(Bounds, Color.LightGray, Color.DarkGray, 45);
                Font f = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);

                e.Graphics.FillRectangle(gBrush, Bounds);
                string text = "OLT Disconnected" 
                    + Environment.NewLine
					+ "Please Reconnect OLT";
                // The message is centred both horizontally and vertically within the overlay's own
                // width and height.
                e.Graphics.DrawString(
                    text, f, Brushes.Black,
                    new RectangleF(0, 0, Width, Height),
                    new StringFormat()
                    {
                        Alignment = StringAlignment.Center,
                        LineAlignment = StringAlignment.Center
                    }
                );
            }

        }
        #endregion
    }
}
