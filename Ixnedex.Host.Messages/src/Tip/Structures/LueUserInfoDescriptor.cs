/*
 * Exposes LueUserInfo to the message framework as a structure with four fields. Each field is
 * backed by a small descriptor that reads or writes one property. Writes go through the
 * LueUserInfo setters, so they raise the same change notifications as direct assignment.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class LueUserInfoDescriptor : StructureDescriptor<LueUserInfo>
    {
        /// <summary>
        /// The structure and all its fields carry empty descriptions, and the category is
        /// Developer.
        /// </summary>
        public LueUserInfoDescriptor()
            : base("LueUserInfo",
                        "Lue User Info",
                        "",
                        Categories.Developer)
        {
        }

        /// <summary>
        /// Fields are listed in the order LueUserInfo packs them: Index, Count, User, SubId. A new
        /// array and new descriptors are made on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new LueUserInfo_IndexFieldDescriptor(),
                    new LueUserInfo_CountFieldDescriptor(),
                    new LueUserInfo_UserFieldDescriptor(),
                    new LueUserInfo_SubIdFieldDescriptor()
                };
        }
    }


    /// <summary>
    /// Each descriptor's type matches its property: ushort for Index, byte for Count and User, uint
    /// for SubId.
    /// </summary>
    class LueUserInfo_IndexFieldDescriptor : FieldDescriptor<ushort, LueUserInfo>
    {
        public LueUserInfo_IndexFieldDescriptor()
            : base("Index", "Index", "")
        {
        }

        public override ushort GetValue(LueUserInfo parent)
        {
            return parent.Index;
        }

        /// <summary>
        /// An equal value leaves the object unchanged and raises no event.
        /// </summary>
        public override void SetValue(LueUserInfo parent, ushort value)
        {
            parent.Index = value;
        }
    }

    class LueUserInfo_CountFieldDescriptor : FieldDescriptor<byte, LueUserInfo>
    {
        public LueUserInfo_CountFieldDescriptor()
            : base("Count", "Count", "")
        {
        }

        public override byte GetValue(LueUserInfo parent)
        {
            return parent.Count;
        }

        public override void SetValue(LueUserInfo parent, byte value)
        {
            parent.Count = value;
        }
    }

    class LueUserInfo_UserFieldDescriptor : FieldDescriptor<byte, LueUserInfo>
    {
        public LueUserInfo_UserFieldDescriptor()
            : base("User", "User", "")
        {
        }

        public override byte GetValue(LueUserInfo parent)
        {
            return parent.User;
        }

        public override void SetValue(LueUserInfo parent, byte value)
        {
            parent.User = value;
        }
    }

    class LueUserInfo_SubIdFieldDescriptor : FieldDescriptor<uint, LueUserInfo>
    {
        public LueUserInfo_SubIdFieldDescriptor()
            : base("SubId", "Sub Id", "")
        {
        }

        public override uint GetValue(LueUserInfo parent)
        {
            return parent.SubId;
        }

        public override void SetValue(LueUserInfo parent, uint value)
        {
            parent.SubId = value;
        }
    }
}
