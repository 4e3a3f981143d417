using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary> OLT register read/write </summary>
    public class SetOltRegisterResponse : GetOltRegisterRequestBase, IMessageResponse, IEquatable<SetOltRegisterResponse>
    {
        /// <summary> Creates a new instance of the "SetOltRegisterResponse" class. </summary>
        public SetOltRegisterResponse()
            : base()
        {
        }

        /// <summary>
        /// Must equal the request's 71 so the reply pairs with it.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 71;

            }
        }

        /// <summary> Compares the object with this one. </summary>
        public bool Equals(SetOltRegisterResponse other)
        {
            if ((object)other == null)
                return false;
            
            return base.Equals(other);
        }

        /// <summary> Packs the message into the specified binary writer. </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is the get request base's, Reg alone.
            base.Pack(writer);
        }

        /// <summary> Unpacks the message from the specified binary reader. </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }


        /// <summary> Gets the number of bytes required to pack this message. </summary>
        public override int GetByteLength()
        {
            var length = base.GetByteLength();


            return length;
        }

        /// <summary> Creates a copy </summary>
        public SetOltRegisterResponse Clone()
        {
            var newClass = new SetOltRegisterResponse();
            // Reg is all this reply holds, so it is the only field copied.
            newClass.Reg = this.Reg;
            return newClass;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary> Convert this message to the "GetOltRegisterRequest" message </summary>
        public Ixnedex.Host.Messages.Version1.GetOltRegisterRequest ToGetRequest()
        {
            var newClass = new Ixnedex.Host.Messages.Version1.GetOltRegisterRequest();
            // The written register becomes a get request, which can read back the value.
            newClass.Reg = this.Reg;
            return newClass;
        }
    }
}
