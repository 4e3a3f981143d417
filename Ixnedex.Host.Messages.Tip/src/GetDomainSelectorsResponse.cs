/*
 * Holds, serializes and clones the reply listing the selector values of one domain: a 16-bit
 * DomainID followed by a count-prefixed list of DomainSelectorValue entries. No count field
 * exists; the count comes from the list when read and when packed. On Unpack the list is cleared
 * and refilled with exactly as many entries as the incoming count gives. The list setter enforces
 * the original list's entry bounds, and the To...Request methods copy the ID and a cloned list
 * into Set and Delete requests.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetDomainSelectorsResponse : PackableBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable<GetDomainSelectorsResponse>
    {
        #region Constructors (1)

        public GetDomainSelectorsResponse()
        {
            this.domainID = 0;

            // The list created here fixes the MinimumEntries and MaximumEntries that every
            // replacement list must match.
            this.selectorValues = new BoundedList<DomainSelectorValue>();
        }

        #endregion Constructors

        #region Properties (4)

        public ushort DomainID
        {
            get { return this.domainID; }
            set
            {
                this.domainID = value;
            }
        }

        public ushort SelectorValuesCount
        {
            // Reflects the list's current size, so adding entries changes the count that Pack
            // writes.
            get { return (ushort)this.SelectorValues.Count; }
        }

        public BoundedList<DomainSelectorValue> SelectorValues
        {
            get { return this.selectorValues; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list with, for example, a different maximum is rejected even if
                // its entries would fit.
                if (value.MinimumEntries != this.selectorValues.MinimumEntries || value.MaximumEntries != this.selectorValues.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.selectorValues = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x01F1; }
        }

        #endregion Properties

        #region Methods (8)

        // Public Methods (7) 

        public bool Equals(GetDomainSelectorsResponse other)
        {
            if (other == null)
            {
                return false;
            }


            // Equal when DomainID matches and EntriesEqual reports the two lists' entries equal;
            // null gives false.
            return
                this.DomainID.Equals(other.DomainID) &&
                this.SelectorValues.EntriesEqual(other.SelectorValues);
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.DomainID);

            // SelectorValuesCount
            writer.Write(this.SelectorValuesCount);
            // Layout: DomainID (2 bytes), then the count (2 bytes), then each entry's own bytes in
            // list order; GetByteLength adds up the same parts.
            for (int m = 0; m < this.SelectorValues.Count; m++)
            {
                this.SelectorValues[m].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            this.DomainID = reader.ReadUInt16();

            // SelectorValuesCount
            ushort selectorValuesCount = reader.ReadUInt16();
            // Clearing first makes Unpack replace the list rather than append to it. A count of 0
            // leaves it empty; a count of 3 reads three entries in turn.
            this.SelectorValues.Clear();
            while (this.SelectorValues.Count < selectorValuesCount)
            {
                DomainSelectorValue tempSelectorValues = new DomainSelectorValue();
                tempSelectorValues.Unpack(reader);

                this.selectorValues.Add(tempSelectorValues);
            }
        }

        public int GetByteLength()
        {
            int length = 0;

            // DomainID
            length += 2;

            // SelectorValuesCount
            length += 2;
            // If two entries each reported 6 bytes, the total would be 4 + 6 + 6 = 16.
            for (int m = 0; m < this.SelectorValues.Count; m++)
            {
                length += this.SelectorValues[m].GetByteLength();
            }

            return length;
        }

        public GetDomainSelectorsResponse Clone()
        {
            GetDomainSelectorsResponse clone = new GetDomainSelectorsResponse();
            clone.DomainID = this.DomainID;
            // Going through the setter succeeds only if the cloned list has the same bounds as the
            // new instance's default list.
            clone.SelectorValues = this.SelectorValues.Clone();
            return clone;
        }

        public SetDomainSelectorsRequest ToSetRequest()
        {
            SetDomainSelectorsRequest converted = new SetDomainSelectorsRequest();
            converted.DomainID = this.DomainID;
            // The Set and Delete requests each get the list returned by Clone rather than this
            // response's list object.
            converted.SelectorValues = this.SelectorValues.Clone();
            return converted;
        }

        public DeleteDomainSelectorsRequest ToDeleteRequest()
        {
            DeleteDomainSelectorsRequest converted = new DeleteDomainSelectorsRequest();
            converted.DomainID = this.DomainID;
            converted.SelectorValues = this.SelectorValues.Clone();
            return converted;
        }

        // End Public Methods 

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion Methods

        private ushort domainID;

        private BoundedList<DomainSelectorValue> selectorValues;
    }
}
