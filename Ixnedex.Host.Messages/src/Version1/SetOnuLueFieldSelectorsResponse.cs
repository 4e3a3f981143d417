using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary> Changes the field selectors on the LUE of an ONU </summary>
    public class SetOnuLueFieldSelectorsResponse : GetOnuLueFieldSelectorsRequestBase, IMessageResponse, IEquatable<SetOnuLueFieldSelectorsResponse>
    {
        /// <summary> Creates a new instance of the "SetOnuLueFieldSelectorsResponse" class. </summary>
        public SetOnuLueFieldSelectorsResponse()
            : base()
        {
        }

        /// <summary>
        /// Must equal the request's 156 so the reply pairs with it.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 156;

            }
        }

        /// <summary> Compares the object with this one. </summary>
        public bool Equals(SetOnuLueFieldSelectorsResponse other)
        {
            if ((object)other == null)
                return false;
            
            return base.Equals(other);
        }

        /// <summary> Packs the message into the specified binary writer. </summary>
        public override void Pack(BinaryWriter writer)
        {
            // No fields of its own; the wire layout is the get request base's, the port alone.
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
        public SetOnuLueFieldSelectorsResponse Clone()
        {
            var newClass = new SetOnuLueFieldSelectorsResponse();
            // Only Port is copied, as the port is all this reply holds.
            newClass.Port = this.Port.Clone();
            return newClass;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary> Convert this message to the "GetOnuLueFieldSelectorsRequest" message </summary>
        public Ixnedex.Host.Messages.Version1.GetOnuLueFieldSelectorsRequest ToGetRequest()
        {
            // The reply's port becomes a get request, with the port cloned rather than shared.
            var newClass = new Ixnedex.Host.Messages.Version1.GetOnuLueFieldSelectorsRequest();
            newClass.Port = this.Port.Clone();
            return newClass;
        }
    }
}
