/*
 * Models the End link event TLV, whose body after the inherited TLV fields is an opaque run of
 * bytes held in the Unknown list. Pack writes the inherited part through base.Pack and then each
 * Unknown byte. Unpacking fills Unknown from every byte left in the reader. The constructor pins
 * the classifier to End, and the Type override keeps it there. Equality combines base equality
 * with an entry-by-entry comparison of the list, and the descriptor classes expose Unknown as the
 * one list field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.IO;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    
    /// <summary>
    /// Link Event TLV End
    /// </summary>
    [ContractVerification(true)]
    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This is a generated file, we don't want it to be maintained.")]
    public class LinkEventTlvEnd: LinkEventTlvBase, IEquatable<LinkEventTlvEnd>
    {
        
        /// <summary>
        /// Field [Unknown] Unknown backing storage
        /// </summary>
        BoundedList<byte> unknown = new BoundedList<byte>();
        /// <summary>
        /// <para>Field [Unknown] Unknown</para>
        /// </summary>
        public BoundedList<byte> Unknown
        {
            get
            {
                return this.unknown;
            }
            set
            {
                // The reference check runs before the null check. Assigning the list already held
                // is a silent no-op that raises no change event, while null throws.
                if (object.ReferenceEquals(value, this.Unknown))
                {
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                // A replacement list must carry the same MinimumEntries and MaximumEntries as the
                // current one. Only the contents may differ, so the bounds set on the field cannot
                // be swapped out.
                if (value.MinimumEntries != this.unknown.MinimumEntries
                    || value.MaximumEntries != this.unknown.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.unknown = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }
        
        /// <summary>
        /// Construct a LinkEventTlvEnd
        /// </summary>
        public LinkEventTlvEnd()
        {
            // Assigns through base.Type so the base setter stores End; the Type override below
            // never stores anything.
            base.Type = LinkEventType.End;
        }
        
        public LinkEventTlvEnd(IEnumerable<byte> unknown)
            : this()
        {
            // AddRange appends to the empty list created by the field initializer, after this()
            // has set the classifier.
            this.Unknown.AddRange(unknown);
        }
        
        public LinkEventTlvEnd(params byte[] unknown)
            : this()
        {
            this.Unknown.AddRange(unknown);
        }
        
        /// <summary>
        /// Perform the IEquatable.Equals(value) operation.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0", Justification="In an Equals method, null is ok.")]
        public bool Equals(LinkEventTlvEnd other)
        {
            if (other == null)
            {
                return false;
            }
            if (!base.Equals(other))
            {
                return false;
            }
            // EntriesEqual compares the lists' contents, so two instances holding equal bytes in
            // separate lists are equal.
            if (!this.Unknown.EntriesEqual(other.Unknown))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Perform the IEquatable&lt;LinkEventTlvBase&gt;.Equals(value) operation.
        /// </summary>
        public override bool Equals(LinkEventTlvBase other)
        {
            // IsAssignableFrom also admits subclasses of LinkEventTlvEnd. Any other
            // LinkEventTlvBase returns false before the cast is reached, so the cast cannot throw.
            return other != null
                && typeof(LinkEventTlvEnd).IsAssignableFrom(other.GetType())
                && this.Equals((LinkEventTlvEnd)other);
        }
        
        public override LinkEventType Type
        {
            get
            {
                return base.Type;
            }
            // The setter stores nothing: End is accepted as a no-op and any other value throws,
            // which keeps the classifier fixed once the constructor has set it.
            set
            {
                if (value != LinkEventType.End)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from End");
                }
            }
        }
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            // Bytes are written one by one after the inherited fields, matching the count that
            // GetSpecificByteLength adds; an empty list writes nothing extra.
            for (int i = 0; i < this.Unknown.Count; i++)
            {
                writer.Write(this.Unknown[i]);
            }
        }
        
        /// <summary>
        /// Meant for internal use by the library. Clone as LinkEventTlvEnd.
        /// </summary>
        public LinkEventTlvEnd CloneSpecific()
        {
            LinkEventTlvEnd c = new LinkEventTlvEnd();
            // Goes through the Unknown setter, so the cloned list must keep the same entry bounds
            // or the setter throws.
            c.Unknown = this.Unknown.Clone();
            return c;
        }
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // One byte per Unknown entry; for example, three stored bytes give a specific length
            // of 3.
            length += this.Unknown.Count;
            return length;
        }
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                // Clearing first makes a repeat unpack replace the bytes rather than append to
                // them.
                this.Unknown.Clear();
                // Reads until the stream reports its end, so everything left in the reader becomes
                // Unknown; the stream given by the caller decides where that end lies.
                while(reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte tmp = reader.ReadByte();
                    this.Unknown.Add(tmp);
                }
            }
            catch (System.Exception)
            {
                // Any failure while reading or adding is reported as a MessageUnpackException
                // naming the Unknown field, without the original exception attached.
                throw new MessageUnpackException("Unknown");
            }
        }
        /// <summary>
        /// Create another LinkEventTlvEnd with the same values as this one.
        /// </summary>
        [ContractVerification(false)]
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    [CLSCompliant(false)]
    [ContractVerification(true)]
    [SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable")]
    [SuppressMessage("Microsoft.Reliability", "CA1001", Justification="This is a string stream which will NEVER have a need to dispose.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="This is a generated file, we don't want it to be maintained.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This is a generated file, we don't want it to be maintained.")]
    internal class LinkEventTlvEndDescriptor: StructureDescriptor<LinkEventTlvEnd>
    {
        public LinkEventTlvEndDescriptor()
        :
            base("LinkEventTlvEnd",
                 "Link Event TLV End",
                 "",
                 Categories.Misc,
                 null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Unknown is the only field listed for this structure.
            return new IFieldDescriptor[]
            {
                new LinkEventTlvEnd_UnknownFieldDescriptor(),
            };
        }
    }
    internal class LinkEventTlvEnd_UnknownFieldDescriptor: FieldDescriptor<BoundedList<System.Byte>, LinkEventTlvEnd>
    {
        public LinkEventTlvEnd_UnknownFieldDescriptor()
        :
            base("Unknown", "Unknown", "")
        {
        }
        
        public override IListFieldInfo GetListInfo()
        {
            // No slot is filled here, unlike the Ports list in TekActionValueGetIgmpConfig, which
            // passes its count descriptor; Unknown has no count field tied to it.
            return new ListFieldInfo<byte>(null, null, null, null);
        }
        public override BoundedList<byte> GetValue(LinkEventTlvEnd parent)
        {
            return parent.Unknown;
        }
        public override void SetValue(LinkEventTlvEnd parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }
    }
}
