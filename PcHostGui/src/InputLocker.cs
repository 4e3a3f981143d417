/*
 * Blocks mouse input to a control by laying an unpainted overlay across it, leaving chosen
 * children usable above it. Lock adds the overlay and records it per parent, Unlock removes it,
 * and each throws when the parent is already in the opposite state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace PcHostGui
{
  public static class InputLocker
  {
    public static bool Locked(Control parent)
    {
      return lockers.ContainsKey(parent);
    }

    public static void Lock(Control parent, params Control[] allowedChildren)
    {
      if (lockers.ContainsKey(parent))
      {
        throw new ApplicationException("Control was already locked");
      }

      Locker l = new Locker();
      l.Size = parent.Size;
      // Anchored on all sides so the overlay keeps covering the parent as it resizes.
      l.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

      parent.Controls.Add(l);
      l.BringToFront();

      // Allowed children are raised above the overlay so they keep receiving clicks.
      foreach (Control c in allowedChildren) c.BringToFront();

      lockers[parent] = l;
    }

    public static void Unlock(Control parent)
    {
      if (!lockers.ContainsKey(parent))
      {
        throw new ApplicationException("Control was not locked");
      }

      parent.Controls.Remove(lockers[parent]);
      lockers.Remove(parent);
    }

    private class Locker : Control
    {
      protected override CreateParams CreateParams
      {
        get
        {
          CreateParams p = base.CreateParams;
          // 0x20 is WS_EX_TRANSPARENT, which lets controls beneath paint first; with
          // OnPaintBackground empty, they stay visible.
          p.ExStyle |= 0x20;
          return p;
        }
      }

      protected override void OnPaintBackground(PaintEventArgs pevent)
      {
      }
    }

    private static Dictionary<Control, Locker> lockers = new Dictionary<Control, Locker>();
  }
}
