/*
 * Exposes DestPppoeEntry.SessionID, a 16-bit value, to the framework as the field named SessionID,
 * shown as Session I D.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// SessionID
    /// </summary>
    partial class DestPppoeEntry_SessionIDFieldDescriptor : FieldDescriptor<UInt16, DestPppoeEntry>
    {
        public DestPppoeEntry_SessionIDFieldDescriptor()
            : base("SessionID", "Session I D", "PPPoE session ID")
        {
        }

        public override UInt16 GetValue(DestPppoeEntry parent)
        {
            return parent.SessionID;
        }

        public override void SetValue(DestPppoeEntry parent, UInt16 value)
        {
            // Any UInt16 from 0 to 65535 is accepted, and the setter skips PropertyChanged when
            // the value is unchanged.
            parent.SessionID = value;
        }
    }
}
