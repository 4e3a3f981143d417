using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Opcode not supported
	/// </summary>
	public sealed class OltRuleActionUnknown :
		OltRuleAction,
		IEquatable<OltRuleActionUnknown>
	{
		#region Cstor

		/// <summary>
		/// Default Cstor
		/// </summary>
		public OltRuleActionUnknown()
		{
			// The command is set to 0 because no known action uses that value; it goes through the
			// base since this class does not override Action.
			base.Action = (OltRuleCmd)0;
		}

		#endregion


		/// <summary>
		/// Compares this value to another for equality
		/// </summary>
		public bool Equals(OltRuleActionUnknown other)
		{
			if ((object)other == null)
				return false;
			// No fields of its own, so equality rests entirely on the base state.
			return
				base.Equals(other);
		}

		/// <summary>
		/// Compares this value to another for equality
		/// </summary>
		public override bool Equals(OltRuleAction other)
		{
			return
				other != null &&
				typeof(OltRuleActionUnknown).IsAssignableFrom(other.GetType()) &&
				Equals((OltRuleActionUnknown)other);
		}

		/// <summary>
		/// Encodes this structure to a stream.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Only the base fields are packed; bytes kept in unparsed bytes by Unpack are not
			// written here.
			base.Pack(writer);
		}

		/// <summary>
		/// Clones this
		/// </summary>
		public OltRuleActionUnknown CloneSpecific()
		{
			// A fresh instance; unparsed bytes are not copied.
			OltRuleActionUnknown ar = new OltRuleActionUnknown();
			return ar;
		}

		/// <summary>
		/// Calculates the actual byte length.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			// Zero specific bytes, because the payload is not interpreted.
			int length = 0;
			return length;
		}

		/// <summary>
		/// Decodes this structure from a stream.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// The whole remaining payload is kept unparsed, so the reader must end at this
			// action's boundary.
			unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		#region ICloneable

		/// <summary>
		/// Clones this.
		/// </summary>
		public override object Clone()
		{
			return CloneSpecific();
		}

		#endregion
	}
}
