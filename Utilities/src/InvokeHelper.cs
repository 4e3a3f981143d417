/*
 * Runs a delegate on the thread that owns a Windows Forms control, whichever thread calls it. Each
 * overload checks InvokeRequired, then either marshals the call through Control.Invoke or calls
 * the delegate directly. The generic overloads carry one to four typed arguments.
 */
using System.Windows.Forms;

namespace Utilities
{
    public static class InvokeHelper
    {
        public static void Invoke(this Control c, MethodInvoker i)
        {
            // InvokeRequired is true when the caller is not on the thread that created the
            // control's handle. Control.Invoke then runs the delegate on that thread and blocks
            // until it returns.
            if(c.InvokeRequired)
            {
                c.Invoke(i);
                return;
            }

            // The caller is already on the control's thread, so the delegate runs inline without
            // marshalling.
            i();
        }
        public static void Invoke<T1, T2, T3, T4>(this Control c, System.Action<T1, T2, T3, T4> pref, T1 arg, T2 arg2, T3 arg3, T4 arg4)
        {
            if (c.InvokeRequired)
            {
                // The arguments go into Control.Invoke's params array and reach pref in the same
                // order.
                c.Invoke(pref, arg, arg2, arg3, arg4);
                return;
            }

            pref(arg, arg2, arg3, arg4);
        }
        public static void Invoke<T1, T2, T3>(this Control c, System.Action<T1, T2, T3> pref, T1 arg, T2 arg2, T3 arg3)
        {
            if (c.InvokeRequired)
            {
                c.Invoke(pref, arg, arg2, arg3);
                return;
            }

            pref(arg, arg2, arg3);
        }
        public static void Invoke<T1, T2>(this Control c, System.Action<T1, T2> pref, T1 arg, T2 arg2)
        {
            if (c.InvokeRequired)
            {
                c.Invoke(pref, arg, arg2);
                return;
            }

            pref(arg, arg2);
        }
        public static void Invoke<T1>(this Control c, System.Action<T1> pref, T1 arg)
        {
            if (c.InvokeRequired)
            {
                c.Invoke(pref, arg);
                return;
            }

            pref(arg);
        }
    }
}
