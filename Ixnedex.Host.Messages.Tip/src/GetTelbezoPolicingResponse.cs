/*
 * Holds the OLT's reply for message 270: the target port label, whether policing is enabled, and
 * three 24-bit values named Cir, PoliceBucket and ExtraBucket. Pack, Unpack and GetByteLength
 * share one fixed field order and size, so a change to any of them must be made in the others too.
 * Clone copies every field, and ToSetRequest carries the same values into a
 * SetTelbezoPolicingRequest.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get the TELBEZO policing configuartion for a given port. 
    /// [id 270 (0x010e)]
    /// </summary>
    public sealed class GetTelbezoPolicingResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetTelbezoPolicingResponse>
    {
      #region Constructors

        // Explicitly define the default constructor.
        public GetTelbezoPolicingResponse()
        {
            // A fresh label is created so TargetPort is never null, because Pack, Unpack, Equals
            // and Clone all call into it without a null check.
            targetPort = new TelbezoOnuPortLabel();
            policingEnabled = false;
            cir = default(UInt24);
            policeBucket = default(UInt24);
            extraBucket = default(UInt24);
        }

      #endregion

      #region Properties and backing fields

        /// <summary>
        /// The constructor and the setter below keep this from ever being null.
        /// </summary>
        TelbezoOnuPortLabel targetPort;
        public TelbezoOnuPortLabel TargetPort
        {
            get { return targetPort; }

            set
            {
                if (value == null) throw new ArgumentNullException();
                  targetPort = value;
            }
        }

        Boolean policingEnabled;
        public Boolean PolicingEnabled
        {
            get { return policingEnabled; }
    
            set { policingEnabled = value; }
        }

        UInt24 cir;
        public UInt24 Cir
        {
            get { return cir; }
    
            set { cir = value; }
        }

        UInt24 policeBucket;
        public UInt24 PoliceBucket
        {
            get { return policeBucket; }
    
            set { policeBucket = value; }
        }

        UInt24 extraBucket;
        public UInt24 ExtraBucket
        {
            get { return extraBucket; }
    
            set { extraBucket = value; }
        }

      #endregion

      #region IMessagePart members

        /// <summary>
        /// Same ID as GetTelbezoPolicingRequest, which creates this type as the expected reply in
        /// its Send overloads.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 270; } }
      #endregion

      #region IEqualable<T> members

        /// <summary>
        /// Returns true only when the port label and all four configuration values match; a null
        /// argument gives false rather than throwing.
        /// </summary>
        public bool Equals(GetTelbezoPolicingResponse other)
        {
            if (other == null) return false;

            return
                  TargetPort.Equals(other.TargetPort) &&
                  PolicingEnabled.Equals(other.PolicingEnabled) &&
                  Cir.Equals(other.Cir) &&
                  PoliceBucket.Equals(other.PoliceBucket) &&
                  ExtraBucket.Equals(other.ExtraBucket);
        }

      #endregion

      #region PackableBase members
        /// <summary>
        /// Wire order is the port label, one boolean byte, then Cir, PoliceBucket and ExtraBucket,
        /// and Unpack reads in exactly this order.
        /// </summary>
        public sealed override void Pack(System.IO.BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            writer.Write(PolicingEnabled);
            Cir.Pack(writer);
            PoliceBucket.Pack(writer);
            ExtraBucket.Pack(writer);
        }

        public sealed override void Unpack(System.IO.BinaryReader reader)
        {
            // The existing label object is filled in place through the getter, so any other
            // reference to it also sees the values read.
            TargetPort.Unpack(reader);
            PolicingEnabled = reader.ReadBoolean();
            // The three 24-bit values are unpacked into the backing fields rather than through the
            // properties.
            cir.Unpack(reader);
            policeBucket.Unpack(reader);
            extraBucket.Unpack(reader);
        }

        /// <summary>
        /// Must agree with Pack: the label's length, 1 byte for the boolean that BinaryWriter
        /// writes, and 3 bytes for each UInt24. For a 4-byte label the total is 4 + 1 + 3 + 3 + 3 =
        /// 14.
        /// </summary>
        public int GetByteLength()
        {
            var length = 0;
            length += TargetPort.GetByteLength();
            length += 1;
            length += 3;
            length += 3;
            length += 3;
            return length;
        }

        /// <summary>
        /// The label and each UInt24 are cloned rather than assigned, and the boolean is copied by
        /// value.
        /// </summary>
        public GetTelbezoPolicingResponse Clone()
        {
            var newObject = new GetTelbezoPolicingResponse();
            newObject.TargetPort = TargetPort.Clone();
            newObject.PolicingEnabled = PolicingEnabled;
            newObject.Cir = Cir.Clone();
            newObject.PoliceBucket = PoliceBucket.Clone();
            newObject.ExtraBucket = ExtraBucket.Clone();
            return newObject;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion

      #region request/response conversion

        /// <summary>
        /// Converts this <see cref="GetTelbezoPolicingResponse"/> message to set <see cref="SetTelbezoPolicingRequest"/> message.
        /// </summary>
        
        public SetTelbezoPolicingRequest ToSetRequest()
        {
            // Every field of the reply is copied, with object fields cloned, so the returned set
            // request can be changed without affecting this response.
            var newObject = new SetTelbezoPolicingRequest();
            newObject.TargetPort = TargetPort.Clone();
            newObject.PolicingEnabled = PolicingEnabled;
            newObject.Cir = Cir.Clone();
            newObject.PoliceBucket = PoliceBucket.Clone();
            newObject.ExtraBucket = ExtraBucket.Clone();
            return newObject;
        }
      #endregion
    }
}
