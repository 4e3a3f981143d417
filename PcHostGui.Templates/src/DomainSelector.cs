/*
 * Packs four 12-bit IDs into the low 48 bits of Value. RightMask counts how many low bits are
 * wildcarded, and a field whose bits fall inside that range reads as null and prints as XXX. The
 * named properties map Svid0 to the top field (index 3) down to Cvid1 at index 0. The indexer
 * keeps the mask and the bits consistent on every write. Parse, the string methods and Increment
 * all go through that indexer, and the Ttr conversions copy Value and RightMask unchanged.
 */
using System;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates
{
    public class DomainSelector : ExtensibleObject
    {
        private const int FieldBits = 12;

        /// <summary>
        /// Each read builds a new instance. A mask of 48 covers all four fields, so every one reads
        /// null.
        /// </summary>
        public static DomainSelector IgnoreAll
        {
            get
            {
                return new DomainSelector()
                       {
                           RightMask = 4 * FieldBits
                       };
            }
        }

        public ulong Value { get; set; }

        /// <summary>
        /// This is a count of ignored low bits, not a bit pattern. A value of 0 shows every field,
        /// 12 hides only Cvid1, and 48 hides all four.
        /// </summary>
        public byte RightMask { get; set; }

        [ExtensibleField()]
        public ushort? Svid0
        {
            get { return this[3]; }
            set { this[3] = value; }
        }

        [ExtensibleField()]
        public ushort? Svid1
        {
            get { return this[2]; }
            set { this[2] = value; }
        }

        [ExtensibleField()]
        public ushort? Cvid0
        {
            get { return this[1]; }
            set { this[1] = value; }
        }

        [ExtensibleField()]
        public ushort? Cvid1
        {
            get { return this[0]; }
            set { this[0] = value; }
        }

        public ushort? this[int index]
        {
            get
            {
                // Field i occupies bits 12*i to 12*i+11, so it is hidden once the mask reaches
                // 12*(i+1). For example, a mask of 12 hides index 0 only.
                if (RightMask >= FieldBits * (index + 1))
                    return null;

                ulong valueShifted = Value >> (FieldBits * index);
                return (ushort)(valueShifted & 0xFFF);
            }
            set
            {
                if (value == null)
                {
                    // Setting a field to null also makes every lower field null and zeroes their
                    // bits; for index 2 the mask becomes at least 36.
                    RightMask = (byte)Math.Max(RightMask, FieldBits * (index + 1));
                    ulong clearMask = ((ulong)1 << RightMask) - 1;
                    Value &= ~clearMask;
                    return;
                }

                // Giving a hidden field a value shrinks the mask to that field's lower edge, so it
                // and every higher field become visible. For example, with mask 48, setting index
                // 1 gives mask 12: index 0 stays null, and indices 2 and 3 read whatever bits
                // remain, which are 0 after a null write.
                if (RightMask / FieldBits > index)
                    RightMask = (byte)(FieldBits * index);

                ulong fieldMask = ((ulong)0xFFF) << (FieldBits * index);
                Value &= ~fieldMask;
                // The value is cut to 12 bits, so 5000 is stored as 904.
                Value |= ((ulong)value << (FieldBits * index)) & fieldMask;
            }
        }

        public DomainSelector()
        {
            Value = 0;
            RightMask = 0;
        }

        public VelvaLin.Domain.TkDomainSelectorValue ToTtrStructure()
        {
            return new VelvaLin.Domain.TkDomainSelectorValue()
                   {
                       value = Value,
                       rightMask = RightMask
                   };
        }

        public static DomainSelector FromTtrStructure(VelvaLin.Domain.TkDomainSelectorValue structure)
        {
            return new DomainSelector()
                   {
                       Value = structure.value,
                       RightMask = structure.rightMask
                   };
        }

        public string GetFullString()
        {
            return String.Format("{0}-{1}-{2}-{3}", GetSingleVidString(Svid0), GetSingleVidString(Svid1), GetSingleVidString(Cvid0), GetSingleVidString(Cvid1));
        }

        public string GetAbbreviatedString()
        {
            // Svid0 is the highest field, and hiding grows upward from index 0. So a null Svid0
            // means all four fields are null.
            if (Svid0 == null)
                return "XXX";
            // A single-ID selector, as Parse builds it, prints as just that ID, so 0-0-5-XXX
            // becomes 5.
            if (Svid0 == 0 && Svid1 == 0)
            {
                if (Cvid1 == null)
                    return GetSingleVidString(Cvid0);
            }
            return GetFullString();
        }

        public void Increment()
        {
            // Only the lowest visible field changes. The 12-bit cut makes 4095 wrap to 0 with no
            // carry into the next field.
            for (int i = 0; i < 4; ++i)
            {
                if (this[i] != null)
                {
                    this[i] = (ushort)(this[i] + 1);
                    break;
                }
            }
        }

        public static DomainSelector Parse(string input)
        {
            string[] split = input.Split('-');
            // Initializer order matters here. The null write hides everything, then setting Cvid0
            // reveals it along with both S fields as 0, so "5" yields 0-0-5-XXX and prints back as
            // "5".
            if (split.Length == 1)
            {
                return new DomainSelector()
                       {
                           Svid0 = null,
                           Cvid0 = ParseSingle(split[0])
                       };
            }

            // In the four-part form each null write hides every lower field. A later non-null
            // write to a lower field makes the hidden fields above it visible again.
            if (split.Length == 4)
            {
                return new DomainSelector()
                       {
                           Svid0 = ParseSingle(split[0]),
                           Svid1 = ParseSingle(split[1]),
                           Cvid0 = ParseSingle(split[2]),
                           Cvid1 = ParseSingle(split[3])
                       };
            }

            // Any other number of dash-separated parts, such as 2 or 3, is rejected.
            throw new ArgumentException();
        }

        private static ushort? ParseSingle(string input)
        {
            if (input == "XXX")
                return null;
            // ushort.Parse throws for non-numeric text and for values above 65535. Values from
            // 4096 up are then cut to 12 bits by the indexer.
            return ushort.Parse(input);
        }

        private static string GetSingleVidString(ushort? vid)
        {
            if (vid == null)
                return "XXX";
            return vid.ToString();
        }
    }
}
