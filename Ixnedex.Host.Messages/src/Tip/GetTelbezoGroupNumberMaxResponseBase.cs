using System;
using System.Xml.Serialization;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Generated Class
    /// </summary>
    public class GetTelbezoGroupNumberMaxResponseBase : PackableNotifyBase , IEquatable<GetTelbezoGroupNumberMaxResponseBase>
    {
        TelbezoOnuPortLabelBase targetPort;
        
        byte maxGroups;
        
        /// <summary>
        /// Initializes all properties to their default values.
        /// </summary>
        public GetTelbezoGroupNumberMaxResponseBase()
        {
            // A concrete default label is created so that TargetPort is never null, since Pack and
            // Equals call into it without checking.
            this.targetPort = new TelbezoOnuPortLabel21();
            // Zero is only the default; any byte value from 0 to 255 is accepted.
            this.maxGroups = 0;
        }
        
        /// <summary>Creates a new instance with the given property values.</summary>
        /// <param name="targetPort">The <see cref="TargetPort"/> to use.</param>
        /// <param name="maxGroups">The <see cref="MaxGroups"/> to use.</param>
        public GetTelbezoGroupNumberMaxResponseBase(TelbezoOnuPortLabelBase targetPort, byte maxGroups) : this()
        {
            this.TargetPort = targetPort;
            this.MaxGroups = maxGroups;
        }
        
        public TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                // The reference check comes first, so assigning the same object does nothing, even
                // a null onto a null.
                if (value == this.TargetPort)
                    return;
                // Null is rejected so that TargetPort stays non-null for Pack, Equals and
                // GetByteLength.
                if (value == null)
                    throw new ArgumentNullException();
                targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }
        
        public byte MaxGroups
        {
            get
            {
                return maxGroups;
            }
            set
            {
                // PropertyChanged is raised only when the value actually changes.
                if (value == this.MaxGroups)
                    return;
                maxGroups = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MaxGroups"));
            }
        }
        
        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>True if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(GetTelbezoGroupNumberMaxResponseBase other)
        {
            if (other == null)
                return false;
            // Both TargetPort and MaxGroups must match; TargetPort is compared with its own
            // Equals.
            if (this.TargetPort.Equals(other.TargetPort))
            {
                if (this.MaxGroups.Equals(other.MaxGroups))
                    return true; // All template references are byval and are equal
            }
            return false;
        }
        
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The label goes first and MaxGroups follows, and Unpack reads in that same order.
            this.TargetPort.Pack(writer);
            // when packing Integer types, use BinaryWriter.Write overloads.
            writer.Write(this.MaxGroups);
        }
        
        
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // StaticUnpack chooses the label subtype from the stream, so the unpacked value
                // may differ from the default TelbezoOnuPortLabel21.
                this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch(MessageUnpackException ex)
            {
                // The inner failure path is kept and prefixed with TargetPort, so the error names
                // the nested field that failed.
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
            // when unpacking Integer types, use BinaryReader.ReadXXX methods.
            try
            {
                // A short stream makes ReadByte throw, and that is reported as a MaxGroups unpack
                // failure.
                this.MaxGroups = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("MaxGroups");
            }
        }
        
        
        public virtual int GetByteLength()
        {
            int byteCount = 0;
            // The label length depends on its subtype, so it is asked of the label rather than
            // fixed; for example, a 3-byte label gives 4 bytes in total.
            byteCount += ((IHasByteLength)this.TargetPort).GetByteLength(); // TargetPort
            byteCount += 1; // MaxGroups
            return byteCount;
        }
    }
}
