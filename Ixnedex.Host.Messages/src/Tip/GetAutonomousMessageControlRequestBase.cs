/*
 * Serializes a message body with no fields: Pack and Unpack read and write nothing, GetByteLength
 * returns 0, and Equals holds for any non-null instance, so all instances compare as
 * interchangeable.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetAutonomousMessageControlRequestBase
        : PackableNotifyBase,
        IEquatable<GetAutonomousMessageControlRequestBase>
    {
        #region PackableBase Implementation

        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            // There are no fields to count, so the length stays 0; a subclass overriding this
            // virtual method must add its own field sizes.
            var length = 0;


            return length;
        }
        #endregion

        #region Object implementation

        public bool Equals(GetAutonomousMessageControlRequestBase other)
        {
            if ((object)other == null)
                return false;


            return true;
        }

        #endregion // Object implementation
    }
}
