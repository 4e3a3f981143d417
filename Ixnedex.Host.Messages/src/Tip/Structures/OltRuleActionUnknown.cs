/*
 * Stands for an OLT rule action whose body this code does not decode. The constructor sets Action
 * to the enum's zero value. UnpackClassifiedFields keeps every byte left in the stream as
 * unparsedBytes, and Pack writes those bytes back after the base fields, so the raw body
 * round-trips.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;



namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltRuleActionUnknown : OltRuleAction, IEquatable<OltRuleActionUnknown>
    {
        public OltRuleActionUnknown()
            : base()
        {
	        Action = (OltRuleCmd)0;
        }

        #region IEquatable<OltRuleActionUnknown> Members

        public bool Equals(OltRuleActionUnknown other)
        {
            if (other == null)
                return false;

            return base.Equals(other);
        }

        #endregion

        public override bool Equals(OltRuleAction other)
        {
            // True only when other is this type or a subclass; any other action returns false
            // before the typed Equals runs.
            return other != null && typeof(OltRuleActionUnknown).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionUnknown)other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            // Bytes are written in the order they were read, directly after whatever the base Pack
            // wrote.
            foreach (byte b in unparsedBytes) writer.Write(b);
        }

        public OltRuleActionUnknown CloneSpecific()
        {
            OltRuleActionUnknown result = new OltRuleActionUnknown();

			// The clone copies Action and shares the read-only unparsedBytes collection.
			result.Action = Action;
			result.unparsedBytes = unparsedBytes;
			return result;
        }

        protected override int GetSpecificByteLength()
        {
            int result = 0;

			return result;
        }

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
		    // Reads from the current position to the end of the underlying stream, so the stream
		    // must report Length, and whatever follows this action in the same stream is taken as
		    // its body.
		    unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
		}


        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
