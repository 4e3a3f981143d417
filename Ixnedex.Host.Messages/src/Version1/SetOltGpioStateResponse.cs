using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary> OLT GPIO state </summary>
    public class SetOltGpioStateResponse : SetOltGpioStateResponseBase, IMessageResponse, IEquatable<SetOltGpioStateResponse>
    {
        /// <summary> Creates a new instance of the "SetOltGpioStateResponse" class. </summary>
        public SetOltGpioStateResponse()
            : base()
        {
        }

        /// <summary>
        /// Must equal the request's 288 so the reply pairs with it.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 288;

            }
        }

        /// <summary> Compares the object with this one. </summary>
        public bool Equals(SetOltGpioStateResponse other)
        {
            if ((object)other == null)
                return false;
            
            return base.Equals(other);
        }

        /// <summary> Packs the message into the specified binary writer. </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Packing and length come wholly from the response base, Purpose and State.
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
        public SetOltGpioStateResponse Clone()
        {
            var newClass = new SetOltGpioStateResponse();
            // Copies both Purpose and State, the whole reply.
            newClass.Purpose = this.Purpose;
            newClass.State = this.State;
            return newClass;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary> Convert this message to the "GetOltGpioStateRequest" message </summary>
        public Ixnedex.Host.Messages.Version1.GetOltGpioStateRequest ToGetRequest()
        {
            var newClass = new Ixnedex.Host.Messages.Version1.GetOltGpioStateRequest();
            // The get request built here is given State as well as Purpose.
            newClass.Purpose = this.Purpose;
            newClass.State = this.State;
            return newClass;
        }
    }
}
