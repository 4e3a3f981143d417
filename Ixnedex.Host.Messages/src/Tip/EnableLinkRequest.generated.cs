/*
 * Defines the request half of a link-enable message keyed by a MAC address, with an optional
 * 16-bit options field. The request is populated, sent through an OltCommunication, and paired
 * with a fresh EnableLinkResponse that receives the reply. SendResult then checks that the reply
 * echoes the same Target. Pack, Unpack and GetByteLength agree on the layout: 6 bytes for Target,
 * plus 2 bytes for Options only while HasOptions is true.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class EnableLinkRequest
        : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<EnableLinkRequest>
    {        
        #region NonGeneratedMembersOne
        
        /// <summary>
        /// hasOptions starts true from its field initializer, so a default-built request packs 8
        /// bytes.
        /// </summary>
        public EnableLinkRequest()
        {
            this.target = new Utilities.MacAddress();
            this.options = LinkEnableOptions.DefaultBehavior;
        }

        /// <summary>
        /// this() runs first so both fields are non-null; the property setters then reject a null
        /// target with ArgumentNullException.
        /// </summary>
        public EnableLinkRequest(Utilities.MacAddress target,LinkEnableOptions options)
            : this()
        {
            this.Target = target;
            this.Options = options;
        }
        
        #endregion

        /// <summary>
        /// Wraps the base send result; on success it throws IDFieldMismatchException if the
        /// response's Target differs from the request's, so a reply for another MAC is never
        /// returned as a success.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {
                    if (!this.Request.Target.Equals(this.Response.Target))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}",
                            this.Request.Target,this.Response.Target));
                    }
                }
            }
            
            /// <summary>
            /// These hide the base properties with typed versions; the casts hold because TrySend
            /// always pairs this request with an EnableLinkResponse.
            /// </summary>
            new public EnableLinkRequest Request
            {
                get { return (EnableLinkRequest)base.Request; }
            }

            new public EnableLinkResponse Response
            {
                get { return (EnableLinkResponse)base.Response; }
            }
        }

/// <summary>
/// The same ID is returned by EnableLinkResponse, which lets the two halves be matched.
/// </summary>
ushort IMessagePart.MessageID
        {
            get { return 0x0181; }
        }

        /// <summary>
        /// Unpack overwrites this from the bytes left in the stream, bypassing the HasOptions
        /// property.
        /// </summary>
        private bool hasOptions = true;

        private Utilities.MacAddress target;
        public Utilities.MacAddress Target
        {
            get { return this.target; }
            set
            {
                // An equal value returns before the null check and raises no PropertyChanged.
                if (value == this.Target) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.target = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        private LinkEnableOptions options;
        public LinkEnableOptions Options
        {
            get { return this.options; }
            set
            {
                if (value == this.Options) { return; }
                this.options = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Options"));
            }
        }

        /// <summary>
        /// Unlike the other properties, this setter raises no change notification.
        /// </summary>
        public bool HasOptions
        {
            get { return this.hasOptions; }
            set { this.hasOptions = value;}
        }
        #region SendMembers
        /// <summary>
        /// Transport failures stay inside the returned result; only the ID mismatch check throws
        /// here.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
             return new SendResult(olt.Send(this, new EnableLinkResponse()));
        }
        
        /// <summary>
        /// Same as TrySend, but ThrowErrorExceptions turns a failed result into an exception.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
             return new SendResult(olt.Send(this, new EnableLinkResponse(),timeout));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
             return new SendResult(olt.Send(this, new EnableLinkResponse(),timeoutMs));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion
        #region EqualsMembers
        
        /// <summary>
        /// HasOptions is compared too, so two requests with equal Target and Options differ if only
        /// one carries options.
        /// </summary>
        public bool Equals(EnableLinkRequest other)
        {
            if (other == null) { return false; }
            return
                   (this.Target.Equals(other.Target))
                 && (this.Options).Equals(other.Options)
                 && (this.HasOptions == other.HasOptions)
                ;
        }
        
        #endregion
        #region PackMembers
        
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
            if (this.HasOptions)
            {
                writer.Write((ushort)this.Options);
            }
        }
        
        #endregion
        #region UnpackMembers
        
        /// <summary>
        /// Target is unpacked into the existing MacAddress instance, so no PropertyChanged is
        /// raised for it; any failure becomes a MessageUnpackException naming the field.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.Target.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
            try 
            {
                // Example: in an 8-byte stream, position 6 after Target leaves 2 bytes, so this is
                // true; in a 6-byte stream it is false and Options keeps its previous value.
                this.hasOptions = (reader.BaseStream.Length-reader.BaseStream.Position) >= 2;
                if (this.HasOptions)
                {
                    this.Options = (LinkEnableOptions)reader.ReadUInt16();
                }
            }
            catch (Exception) { throw new MessageUnpackException("Options"); }
        }
        
        #endregion
        #region LengthMembers
        /// <summary>
        /// Gives 6 + 2 = 8 with options and 6 without, matching what Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int len = 0;
            len += 6;
            len += this.HasOptions ? 2:0;
            return len;
        }
        #endregion

        /// <summary>
        /// The MacAddress is cloned rather than shared; HasOptions is copied so the clone packs the
        /// same length.
        /// </summary>
        public EnableLinkRequest Clone()
        {
            EnableLinkRequest result = new EnableLinkRequest();
            result.Target = (Utilities.MacAddress)this.Target.Clone();
            result.Options = this.Options;
            result.HasOptions = this.HasOptions;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
