/*
 * Response to message 72 carrying a GPIO pin's index, direction and value, with its wire format,
 * size and equality taken from GetOltGpioResponseBase. It adds Clone, which copies the three
 * values, and ToSetRequest, which copies the same three into a SetOltGpioRequest so a reading can
 * be written back as a set.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

#pragma warning disable 109


namespace Ixnedex.Host.Messages.Version1
{
    public class GetOltGpioResponse : GetOltGpioResponseBase, IMessageResponse, IEquatable<GetOltGpioResponse>
    {
        public GetOltGpioResponse():base()
        {
        }


        ushort IMessagePart.MessageID { get { return 72; } }

        /// <summary>
        /// Only the null check is added; the values are compared by the base class.
        /// </summary>
        public bool Equals(GetOltGpioResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }


        public override Int32 GetByteLength()
        {
            Int32 ByteLength = base.GetByteLength();
            
              
            return ByteLength;
        }



        /// <summary>
        /// All three fields are plain values, so the copy shares nothing with this instance.
        /// </summary>
        public GetOltGpioResponse Clone()
        {
            GetOltGpioResponse clone = new GetOltGpioResponse();

                clone.PinIdx = this.PinIdx;
                clone.Dir = this.Dir;
                clone.Val = this.Val;

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }



        /// <summary>
        /// Keeps the pin index, so the set request targets the same pin that was read.
        /// </summary>
        public SetOltGpioRequest ToSetRequest()
        {
            SetOltGpioRequest clone = new SetOltGpioRequest();

                clone.PinIdx = this.PinIdx;
                clone.Dir = this.Dir;
                clone.Val = this.Val;

            return clone;
        }
    }
}
