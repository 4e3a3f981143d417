using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>Set Optical Monitoring Control</summary> 
    public sealed partial class SetOpticalMonitoringControlRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetOpticalMonitoringControlRequest>
    {
        /// <summary>
        /// This field set and its wire order mirror GetOpticalMonitoringControlResponse, which
        /// makes ToGetResponse and ToSetRequest a direct field-for-field copy.
        /// </summary>
        private TaggedLabelBase target;
        private OltOpticalRunMode newRunMode;
        private MacAddress linkMac;
        private UInt32 startStrobe;
        private UInt32 endStrobe;
        /// <summary>
        /// Defaults match the get response: unknown target, run mode Off, a new MAC and zero
        /// strobes.
        /// </summary>
        public SetOpticalMonitoringControlRequest()
        {
            // initialize all fields
            this.target = new TaggedLabelUnknown();
            this.newRunMode = OltOpticalRunMode.Off;
            this.linkMac = new MacAddress();
            this.startStrobe = (UInt32)0;
            this.endStrobe = (UInt32)0;
        }
        /// <summary>Target OLT EPON port</summary>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                // Set
                if (value == null) throw new ArgumentNullException();
                target = value;
            }
        }
        /// <summary>New run mode for collection of rx power stats</summary>
        public OltOpticalRunMode NewRunMode
        {
            get { return newRunMode; }
            set
            {
                // Set
                newRunMode = value;
            }
        }
        /// <summary>Link MAC Address -- Ignored if run mode is not 'single'</summary>
        public MacAddress LinkMac
        {
            get { return linkMac; }
            // Null is rejected because Pack, Equals and Clone dereference LinkMac.
            set
            {
                // Set
                if (value == null) throw new ArgumentNullException();
                linkMac = value;
            }
        }
        /// <summary>Start strobe (1st strobe)</summary>
        public UInt32 StartStrobe
        {
            get { return startStrobe; }
            set
            {
                // Set
                startStrobe = value;
            }
        }
        /// <summary>End strobe (2nd strobe)</summary>
        public UInt32 EndStrobe
        {
            get { return endStrobe; }
            set
            {
                // Set
                endStrobe = value;
            }
        }
        #region IMessagePart implementation
        /// <summary>
        /// 454 is the set message ID and is shared with SetOpticalMonitoringControlResponse.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 454; } }
        #endregion

        #region IMessageRequest Implementation

        /// <summary>Sends a request and waits for a response with the default timeout.</summary>
        /// <param name="olt">The communications subsystem.</param>
        /// <returns>A SendResult which contains if the response were successfully sent, the original   request, and the resulting response.</returns>
        public SendResult Send(
            OltCommunication olt)
        {
            // A fresh response object is passed in for the reply to be unpacked into. SendResult
            // may throw IDFieldMismatchException if the reply's Target differs.
            var result = olt.Send(this, new SetOpticalMonitoringControlResponse());
            return new SendResult(result);
        }

        /// <summary>Sends a request and waits for a response with a specified timeout.</summary>
        /// <param name="olt">The communications subsystem.</param>
        /// <param name="timeout">Timeout to wait for for response.</param>
        /// <returns>A SendResult which contains if the response were successfully sent, the original   request, and the resulting response.</returns>
        public SendResult Send(
            OltCommunication olt, TimeSpan timeout)
        {
            var result = olt.Send(this, new SetOpticalMonitoringControlResponse(), timeout);
            return new SendResult(result);
        }

        /// <summary>Sends a request and waits for a response with a specified timeout.</summary>
        /// <param name="olt">The communications subsystem.</param>
        /// <param name="timeoutMs">Timeout in milliseconds to wait for for response.</param>
        /// <returns>A SendResult which contains if the response were successfully sent, the original   request, and the resulting response.</returns>
        public SendResult Send(
            OltCommunication olt, int timeoutMs)
        {
            var result = olt.Send(this, new SetOpticalMonitoringControlResponse(), timeoutMs);
            return new SendResult(result);
        }
        #endregion

        #region IEquatable<SetOpticalMonitoringControlRequest>

        /// <summary>Test that an object is not null and that all fields are equivalent</summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>True of equal, false otherwise</returns>
        public bool Equals(
            SetOpticalMonitoringControlRequest other)
        {
            if (other == null) return false;
            return this.Target.Equals(other.Target) && this.NewRunMode.Equals(other.NewRunMode) && this.LinkMac.Equals(other.LinkMac) && this.StartStrobe.Equals(other.StartStrobe) && this.EndStrobe.Equals(other.EndStrobe);
        }

        #endregion

        #region IPackable, IHasByteLength
        
        /// <summary>
        /// Packs the object into the specified binary writer.
        /// </summary>
        /// <param name="writer">The binary writer.</param>
        public override void Pack(
            BinaryWriter writer)
        {
            // Pack Target
            Target.Pack(writer);

            // Pack NewRunMode
            writer.Write((Byte)NewRunMode);

            // Pack LinkMac
            LinkMac.Pack(writer);

            // Pack StartStrobe
            writer.Write((UInt32)StartStrobe);

            // Pack EndStrobe
            writer.Write((UInt32)EndStrobe);

        }

        /// <summary>
        /// Unpacks the object via the specified binary reader.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        public override void Unpack(
            BinaryReader reader)
        {
            // Unpack Target
            Target = (TaggedLabelBase)TaggedLabelBase.StaticUnpack(reader);

            // Unpack NewRunMode
            NewRunMode = (OltOpticalRunMode)reader.ReadByte();

            // Unpack LinkMac
            LinkMac.Unpack(reader);

            // Unpack StartStrobe
            StartStrobe = (UInt32)reader.ReadUInt32();

            // Unpack EndStrobe
            EndStrobe = (UInt32)reader.ReadUInt32();
        }

        /// <summary>
        /// Gets the packed byte length of all fields.
        /// </summary>
        public int GetByteLength()
        {
            // Packed size is Target's length plus 15: 1 for the run mode, 6 for the MAC and 4 for
            // each of the two strobes.
            int accumulator = 0;

            // Add byte length for Target
            accumulator += Target.GetByteLength();
            
            // Add byte length for NewRunMode
            ++accumulator;
            
            // Add byte length for LinkMac
            accumulator += 6;
            
            // Add byte length for StartStrobe
            accumulator += 4;
            
            // Add byte length for EndStrobe
            accumulator += 4;

            return accumulator;
        }

        #endregion
        
        #region ICloneable

        /// <summary>Clones a specified instance.</summary>
        /// <returns>Returns the cloned instance, does not copy underlying buffers.</returns>
        public SetOpticalMonitoringControlRequest Clone()
        {
            var copy = new SetOpticalMonitoringControlRequest();
            copy.Target = (TaggedLabelBase)this.Target.Clone();
            copy.NewRunMode = this.NewRunMode;
            copy.LinkMac = this.LinkMac.Clone();
            copy.StartStrobe = this.StartStrobe;
            copy.EndStrobe = this.EndStrobe;
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Inverse of GetOpticalMonitoringControlResponse.ToSetRequest, with Target and LinkMac
        /// cloned.
        /// </summary>
        public GetOpticalMonitoringControlResponse ToGetResponse()
        {
            var result = new GetOpticalMonitoringControlResponse();
            result.Target = (TaggedLabelBase)this.Target.Clone();
            result.NewRunMode = this.NewRunMode;
            result.LinkMac = this.LinkMac.Clone();
            result.StartStrobe = this.StartStrobe;
            result.EndStrobe = this.EndStrobe;
            return result;
        }
    }
}
