using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to GetTelbezo21PotsStatusRequest: the echoed port label followed by three enum values,
    /// each packed as a 4-byte uint.
    /// </summary>
    public class GetTelbezo21PotsStatusResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetTelbezo21PotsStatusResponse>
    {
        
        #region Properties

        private TelbezoOnuPortLabelBase targetPort;
        private Telbezo21IadPortStatus iadPortStatus;
        private Telbezo21IadPortServiceState iadPortServiceState;
        private Telbezo21IadPortCodecMode iadPortCodecMode;
        #endregion //Properties

        #region Constructors

        public GetTelbezo21PotsStatusResponse()
        {
            // These defaults only stand until Unpack overwrites them from the reply, and the label
            // keeps TargetPort non-null.
            this.targetPort = new TelbezoOnuPortLabel21();
            this.iadPortStatus = Telbezo21IadPortStatus.Registring;
            this.iadPortServiceState = Telbezo21IadPortServiceState.EndLocal;
            this.iadPortCodecMode = Telbezo21IadPortCodecMode.G711a;
        }

        #endregion //Constructors

        #region Field Properties

        /// <summary>
        /// Target TELBEZO 2.1 ONU port label (TelbezoOnuPortLabelBase)
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // This is a reference check, so setting an equal label that is a different object
                // still raises PropertyChanged.
                if (value == this.TargetPort) return;
                if (value == null) throw new ArgumentNullException();
                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// TELBEZO IAD Port Status (Telbezo21IadPortStatus)
        /// </summary>
        public Telbezo21IadPortStatus IadPortStatus
        {
            get { return iadPortStatus; }
            set
            {
                if (value == this.IadPortStatus) return;
                iadPortStatus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadPortStatus"));
            }
        }

        /// <summary>
        /// TELBEZO IAD Port Service State (Telbezo21IadPortServiceState)
        /// </summary>
        public Telbezo21IadPortServiceState IadPortServiceState
        {
            get { return iadPortServiceState; }
            set
            {
                if (value == this.IadPortServiceState) return;
                iadPortServiceState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadPortServiceState"));
            }
        }

        /// <summary>
        /// TELBEZO IAD Port Codec Mode (Telbezo21IadPortCodecMode)
        /// </summary>
        public Telbezo21IadPortCodecMode IadPortCodecMode
        {
            get { return iadPortCodecMode; }
            set
            {
                if (value == this.IadPortCodecMode) return;
                iadPortCodecMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadPortCodecMode"));
            }
        }
        #endregion //Field Properties
        
        #region Base Overrides

        /// <summary>
        /// IMessagePart ID of this message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 623; }
        }

        #endregion //Base Overrides

        #region IEquatable<GetTelbezo21PotsStatusResponse> Members

        /// <summary>
        /// Compares this GetTelbezo21PotsStatusResponse object against another for equality
        /// </summary>
        /// <param name="other">The object to compare against</param>
        /// <returns>True if equal</returns>
        public bool Equals(GetTelbezo21PotsStatusResponse other)
        {
            if (other == null) return false;

            // All four fields must match; the enums compare by value and the label through its own
            // Equals.
            return (this.TargetPort.Equals(other.TargetPort) &&
                    this.IadPortStatus.Equals(other.IadPortStatus) &&
                    this.IadPortServiceState.Equals(other.IadPortServiceState) &&
                    this.IadPortCodecMode.Equals(other.IadPortCodecMode));
        }
        #endregion //IEquatable<GetTelbezo21PotsStatusResponse> Members

        #region Packable Members

        /// <summary>
        /// Serialize this GetTelbezo21PotsStatusResponse to a binary stream
        /// </summary>
        /// <param name="writer">The writer to serialize to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The field order here must match Unpack and GetByteLength: label, then status,
            // service state and codec.
            TargetPort.Pack(writer);
            // Each enum is widened to uint and written as 4 bytes in BinaryWriter's little-endian
            // order.
            writer.Write((uint)IadPortStatus);
            writer.Write((uint)IadPortServiceState);
            writer.Write((uint)IadPortCodecMode);
        }

        /// <summary>
        /// Deserialize this GetTelbezo21PotsStatusResponse from a binary stream
        /// </summary>
        /// <param name="reader">The reader to deserialize from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            { TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader); }
            catch (MessageUnpackException me) { throw new MessageUnpackException("TargetPort", me.FailurePath); }

            // The raw uint is cast without a range check, so a value outside the enum's named
            // members is stored as it is.
            try { IadPortStatus = (Telbezo21IadPortStatus)reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("IadPortStatus"); }

            try { IadPortServiceState = (Telbezo21IadPortServiceState)reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("IadPortServiceState"); }

            try { IadPortCodecMode = (Telbezo21IadPortCodecMode)reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("IadPortCodecMode"); }
        }

        /// <summary>
        /// Length, in bytes, of this message when packed
        /// </summary>
        /// <returns>The packed length</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += TargetPort.GetByteLength();
            // The three 4-byte enums add 12 bytes; with a label that packs to 8 bytes, for
            // example, the total is 20.
            length += 4;
            length += 4;
            length += 4;
            return length;
        }
        #endregion //Packable Members

        #region ICloneable Members

        /// <summary>
        /// Create a deep(ish) copy of this GetTelbezo21PotsStatusResponse object
        /// </summary>
        /// <returns>A copy of this GetTelbezo21PotsStatusResponse</returns>
        public GetTelbezo21PotsStatusResponse Clone()
        {
            // The constructor defaults are overwritten straight away; only the label needs a deep
            // copy because the enums are values.
            GetTelbezo21PotsStatusResponse clone = new GetTelbezo21PotsStatusResponse();
            clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            clone.IadPortStatus = this.IadPortStatus;
            clone.IadPortServiceState = this.IadPortServiceState;
            clone.IadPortCodecMode = this.IadPortCodecMode;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion //ICloneable Members
    }
    
}
