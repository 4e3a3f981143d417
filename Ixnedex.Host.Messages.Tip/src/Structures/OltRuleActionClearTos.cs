/*
 * Represents the ClearTos rule action, which has no fields beyond the OltRuleAction data. The
 * constructor fixes the action code and the Action override keeps it there. Pack and Equals defer
 * to the base class, and the specific byte length is zero.
 */
using System;
using System.IO;

using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed partial class OltRuleActionClearTos : OltRuleAction, IEquatable<OltRuleActionClearTos>
    {
		public OltRuleActionClearTos()
		{// Default constructor
			base.Action = OltRuleCmd.ClearTos;
		}

		// Implement IEquatable<OltRuleActionClearTos>
		public override OltRuleCmd Action
		{
			get { return base.Action; }
			set
			{
				// Any code other than ClearTos throws, and ClearTos itself leaves the stored value
				// untouched.
				if (value != OltRuleCmd.ClearTos)
				{
					throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from ClearTos");
				}
			}
		}

		public bool Equals(OltRuleActionClearTos other) // IEquatable<OltRuleActionClearTos>
		{
			if (((object)other) == null)
				return false;

			return base.Equals(other);
		}

		public override bool Equals(OltRuleAction other) // Used by base class comparisons of any type
		{
			// Returns false for null or for any action not of this sealed type, and otherwise uses
			// the typed Equals.
			return (((object)other) == null || !typeof(OltRuleActionClearTos).IsAssignableFrom(other.GetType())) ? false : Equals((OltRuleActionClearTos)other);
		}

		// Implement IPackable -- May have base class implementation
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}


		public OltRuleActionClearTos CloneSpecific()
		{
			var ret = new OltRuleActionClearTos();
			return ret;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0;
			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// There are no specific fields to read, so all remaining stream bytes go to
			// unparsedBytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
    }
}
