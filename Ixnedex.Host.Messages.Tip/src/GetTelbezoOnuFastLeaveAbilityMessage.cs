/*
 * Holds the request and response classes for message 300, which concerns one ONU identified by its
 * MAC address. The request packs only the 6-byte TargetOnu. The response packs TargetOnu followed
 * by a one-byte AbilityBitmap, 7 bytes in all. Send passes the request and a new response to
 * OltCommunication.Send and wraps the result in SendResult. On success, SendResult compares the
 * response's TargetOnu with the request's and throws IDFieldMismatchException if they differ. The
 * descriptor earlier in the document exposes these same properties through its field descriptors.
 */
using System;
using System.IO;
using MessageFramework = Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetTelbezoOnuFastLeaveAbilityRequest : MessageFramework.PackableBase, MessageFramework.IMessageRequest, MessageFramework.IMessagePart, MessageFramework.IBytePackable, IPackable, MessageFramework.IHasByteLength, ICloneable, IEquatable<GetTelbezoOnuFastLeaveAbilityRequest>
    {
        /// <summary>
        /// Never null: the constructor sets a new MacAddress and the setter rejects null.
        /// </summary>
        MacAddress targetOnu;

        public GetTelbezoOnuFastLeaveAbilityRequest()
        {
            this.targetOnu = new MacAddress();
        }

        /// <summary>
        /// Chains to the default constructor, then goes through the setter, so a null argument
        /// throws ArgumentNullException.
        /// </summary>
        public GetTelbezoOnuFastLeaveAbilityRequest(MacAddress targetOnu) : this()
        {
            TargetOnu = targetOnu;
        }

        public MacAddress TargetOnu
        {
            get { return this.targetOnu; }
            set
            {
                // Refusing null lets Pack, Unpack, Equals and Clone call TargetOnu without checks.
                if (value == null) 
                    throw new ArgumentNullException();
                this.targetOnu = value;
            }
        }

        /// <summary>
        /// 300 must stay equal to the MessageID of GetTelbezoOnuFastLeaveAbilityDescriptor and of the
        /// response below.
        /// </summary>
        UInt16 MessageFramework.IMessagePart.MessageID { get { return 300; } }

        /// <summary>
        /// Each overload pairs this request with a fresh response object for that call.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuFastLeaveAbilityResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuFastLeaveAbilityResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuFastLeaveAbilityResponse(), timeoutMs));
        }
        
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Only a successful result is checked; on failure the ID fields are not compared.
            /// TargetOnu is checked because GetIDFields in the descriptor lists it as the message's
            /// only ID field.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (base.IsSuccess)
                {
                    // Example: a request for one MAC answered by a response carrying a different
                    // MAC throws here. The constructor then fails, and the caller never receives a
                    // SendResult.
                    if (!Request.TargetOnu.Equals(Response.TargetOnu))
                    {
                        throw new MessageFramework.IDFieldMismatchException(
                            String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",
                                Request.TargetOnu,
                                Response.TargetOnu
                            )
                        );
                    }
                }
            }

            new public GetTelbezoOnuFastLeaveAbilityRequest Request { get { return (GetTelbezoOnuFastLeaveAbilityRequest)base.Request; } }
            new public GetTelbezoOnuFastLeaveAbilityResponse Response { get { return (GetTelbezoOnuFastLeaveAbilityResponse)base.Response; } }
        }

        public bool Equals(GetTelbezoOnuFastLeaveAbilityRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return TargetOnu.Equals(other.TargetOnu);
        }

        public override void Pack(BinaryWriter writer)
        {
            // GetByteLength counts this MacAddress as 6 bytes, so its Pack must write exactly that
            // many.
            TargetOnu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpack is called on the existing MacAddress instance, which the constructor always
            // creates, instead of replacing it.
            TargetOnu.Unpack(reader);
        }

        public Int32 GetByteLength()
        {
            Int32 tempSize = 0;
            tempSize += 6;
            return tempSize;
        }

        public GetTelbezoOnuFastLeaveAbilityRequest Clone()
        {
            var tempValue = new GetTelbezoOnuFastLeaveAbilityRequest();
            // Clones the MacAddress, so the copy does not share the object that Unpack writes
            // into.
            tempValue.TargetOnu = TargetOnu.Clone();
            return tempValue;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }
    }


    public sealed class GetTelbezoOnuFastLeaveAbilityResponse : MessageFramework.PackableBase, MessageFramework.IMessageResponse, MessageFramework.IMessagePart, MessageFramework.IBytePackable, IPackable, MessageFramework.IHasByteLength, ICloneable, IEquatable<GetTelbezoOnuFastLeaveAbilityResponse>
    {
        MacAddress targetOnu;
        /// <summary>
        /// Starts as TelbezoFastLeaveAbilityBitmap.None until set or unpacked.
        /// </summary>
        Structures.TelbezoFastLeaveAbilityBitmap abilityBitmap;

        public GetTelbezoOnuFastLeaveAbilityResponse()
        {
            this.targetOnu = new MacAddress();
            this.abilityBitmap = Structures.TelbezoFastLeaveAbilityBitmap.None;
        }

        public MacAddress TargetOnu
        {
            get { return this.targetOnu; }
            set
            {
                if (value == null) 
                    throw new ArgumentNullException();
                this.targetOnu = value;
            }
        }

        public Structures.TelbezoFastLeaveAbilityBitmap AbilityBitmap
        {
            get { return this.abilityBitmap; }
            set { this.abilityBitmap = value; }
        }

        /// <summary>
        /// Matches the request's 300, so the pair share one message ID.
        /// </summary>
        UInt16 MessageFramework.IMessagePart.MessageID { get { return 300; } }

        public bool Equals(GetTelbezoOnuFastLeaveAbilityResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return TargetOnu.Equals(other.TargetOnu)
                && AbilityBitmap.Equals(other.AbilityBitmap);
        }

        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
            // The bitmap goes on the wire as a single byte after the MAC. Unpack casts that byte
            // back without checking that it is a defined value.
            writer.Write((Byte)AbilityBitmap);
        }

        public override void Unpack(BinaryReader reader)
        {
            TargetOnu.Unpack(reader);
            AbilityBitmap = (Structures.TelbezoFastLeaveAbilityBitmap)reader.ReadByte();
        }

        public Int32 GetByteLength()
        {
            Int32 tempSize = 0;
            // 6 bytes of MAC plus 1 byte of bitmap gives 7.
            tempSize += 6;
            tempSize += 1;
            return tempSize;
        }

        public GetTelbezoOnuFastLeaveAbilityResponse Clone()
        {
            var tempValue = new GetTelbezoOnuFastLeaveAbilityResponse();
            // The MAC is cloned; the bitmap is copied by plain assignment.
            tempValue.TargetOnu = TargetOnu.Clone();
            tempValue.AbilityBitmap = AbilityBitmap;
            return tempValue;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
