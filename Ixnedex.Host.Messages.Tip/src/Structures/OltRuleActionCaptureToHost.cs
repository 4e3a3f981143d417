/*
 * Represents the CaptureToHost rule action, which carries no fields of its own beyond what
 * OltRuleAction holds. The constructor fixes the action code and the Action override refuses any
 * other code. Pack and Equals defer to the base class, the specific byte length is zero, and
 * unpacking only gathers trailing bytes.
 */
using System;
using System.IO;

using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed partial class OltRuleActionCaptureToHost : OltRuleAction, IEquatable<OltRuleActionCaptureToHost>
    {
		public OltRuleActionCaptureToHost()
		{// Default constructor
			// Sets the base property directly, so the guarded override below is not involved.
			base.Action = OltRuleCmd.CaptureToHost;
		}

		// Implement IEquatable<OltRuleActionCaptureToHost>
		public override OltRuleCmd Action
		{
			get { return base.Action; }
			set
			{
				// Assigning CaptureToHost again is accepted and changes nothing, while any other
				// code throws.
				if (value != OltRuleCmd.CaptureToHost)
				{
					throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from CaptureToHost");
				}
			}
		}

		public bool Equals(OltRuleActionCaptureToHost other) // IEquatable<OltRuleActionCaptureToHost>
		{
			if (((object)other) == null)
				return false;

			return base.Equals(other);
		}

		public override bool Equals(OltRuleAction other) // Used by base class comparisons of any type
		{
			return (((object)other) == null || !typeof(OltRuleActionCaptureToHost).IsAssignableFrom(other.GetType())) ? false : Equals((OltRuleActionCaptureToHost)other);
		}

		// Implement IPackable -- May have base class implementation
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}


		public OltRuleActionCaptureToHost CloneSpecific()
		{
			var ret = new OltRuleActionCaptureToHost();
			return ret;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0;
			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// With no specific fields, every byte from the current position to the end of the
			// stream is kept in unparsedBytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
    }
}
