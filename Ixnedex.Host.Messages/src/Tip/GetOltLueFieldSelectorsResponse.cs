/*
 * Holds the response to message 459, a list of OltFieldSelector entries, and its wire form: one
 * count byte, then each entry packed in list order. Unpack reverses this. It clears the list
 * first, reads the count, then unpacks that many entries, wrapping failures in
 * MessageUnpackException tagged with the field path. The derived response adds the message ID,
 * cloning, and conversion into a set request that receives Fields.Clone(). Replacing Fields raises
 * PropertyChanged through the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltLueFieldSelectorsResponseBase : PackableNotifyBase, IEquatable<GetOltLueFieldSelectorsResponseBase>
    {
        /// <summary>
        /// Never null once constructed: the constructor creates it and the setter rejects null.
        /// </summary>
        private BoundedList<OltFieldSelector> fields;

        public GetOltLueFieldSelectorsResponseBase()
        {
            this.fields = new BoundedList<OltFieldSelector>();
        }

        /// <summary>
        /// Starts from the default empty list and appends the given entries in enumeration order.
        /// </summary>
        public GetOltLueFieldSelectorsResponseBase(IEnumerable<OltFieldSelector> fields) :
            this()
        {
            this.Fields.AddRange(fields);
        }

        /// <summary>
        /// With no arguments the params array is empty and the list stays empty.
        /// </summary>
        public GetOltLueFieldSelectorsResponseBase(params OltFieldSelector[] fields) :
            this()
        {
            this.Fields.AddRange(fields);
        }

        public byte FieldsCount
        {
            // The cast keeps the low 8 bits of Count; for example, 3 entries give 3. This byte is
            // the value Pack writes ahead of the entries.
            get { return (byte)this.Fields.Count; }
        }

        public BoundedList<OltFieldSelector> Fields
        {
            get { return fields; }
            set
            {
                // Assigning the current list again returns early without raising PropertyChanged.
                if (value == this.Fields)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Bounds are fixed by the first list. For example, a replacement with a different
                // MaximumEntries throws ArgumentException and the old list stays in place.
                if (value.MinimumEntries != this.fields.MinimumEntries || value.MaximumEntries != this.fields.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.fields = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Fields"));
            }
        }

        public bool Equals(GetOltLueFieldSelectorsResponseBase other)
        {
            if (other == null)
            {
                return false;
            }
            // Only entries are compared through EntriesEqual; the count follows from the list and
            // needs no separate check.
            if (!this.Fields.EntriesEqual(other.Fields))
            {
                return false;
            }
            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            // The order of count byte, then entries, must match what Unpack reads.
            writer.Write((byte)this.FieldsCount);
            for (int appVarint = 0; appVarint < this.Fields.Count; appVarint++)
            {
                this.Fields[appVarint].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            byte elemCount = 0;
            try
            {
                // A failed read, such as at end of stream, is reported as MessageUnpackException
                // naming FieldsCount; the original exception is not passed on.
                elemCount = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("FieldsCount");
            }
            try
            {
                // Clearing first keeps a reused object from appending to old entries. The loop
                // then runs until Count reaches elemCount, so a count of 0 reads nothing more.
                this.Fields.Clear();
                while (this.Fields.Count < elemCount)
                {
                    OltFieldSelector elem = new OltFieldSelector();
                    elem.Unpack(reader);
                    this.Fields.Add(elem);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only MessageUnpackException from an entry is caught; it is rethrown under
                // "Fields" with the entry's failure path, and any other exception propagates
                // unchanged.
                throw new MessageUnpackException("Fields", e.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int s = 0;
            s += sizeof(byte);
            // Counts 6 bytes per entry on top of the count byte; for example, 4 entries give 1 +
            // 24 = 25.
            s += this.Fields.Count * 6;
            return s;
        }
    }

    public class GetOltLueFieldSelectorsResponse: GetOltLueFieldSelectorsResponseBase, IMessageResponse, IEquatable<GetOltLueFieldSelectorsResponse>
    {
        public GetOltLueFieldSelectorsResponse()
        {
        }
        
        ushort IMessagePart.MessageID
        {
            // The same ID the request uses, so request and response pair under message 459.
            get { return 459; }
        }

        public bool Equals(GetOltLueFieldSelectorsResponse other)
        {
            if (other == null)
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

        public override int GetByteLength()
        {
            int s = base.GetByteLength();
            return s;
        }

        public new GetOltLueFieldSelectorsResponse Clone()
        {
            GetOltLueFieldSelectorsResponse clone = new GetOltLueFieldSelectorsResponse();
            // The cloned list goes through the Fields setter, so the bounds check applies to it.
            clone.Fields = this.Fields.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public SetOltLueFieldSelectorsRequest ToSetRequest()
        {
            SetOltLueFieldSelectorsRequest target = new SetOltLueFieldSelectorsRequest();
            // The set request gets Fields.Clone() rather than this object's list instance.
            target.Fields = this.Fields.Clone();
            return target;
        }
    }
}
