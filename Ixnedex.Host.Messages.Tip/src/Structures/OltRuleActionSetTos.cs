using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Rule Action: 'SetTos'
	/// </summary>
	public sealed class OltRuleActionSetTos :
		OltRuleAction,
		IEquatable<OltRuleActionSetTos>
	{
		#region Cstor

		/// <summary>
		/// Default Cstor
		/// </summary>
		public OltRuleActionSetTos()
		{
			// Assigned through base.Action because this class's Action setter only validates and
			// never stores, so the base value is what Pack and Equals see.
			tos = 0;
			base.Action = OltRuleCmd.SetTos;
		}

		/// <summary>
		/// Cstor that sets all field values.
		/// </summary>
		public OltRuleActionSetTos(byte tos) :
			this()
		{
			Tos = tos;
		}

		#endregion

		/// <summary>
		/// TOS
		/// </summary>
		public byte Tos
		{
			get { return tos; }
			set { tos = value; }
		}

		/// <summary>
		/// Must be OltRuleCmd.SetTos
		/// </summary>
		public override OltRuleCmd Action
		{
			get
			{
				return base.Action;
			}
			set
			{
				// Any other command is rejected so the subtype always matches the command byte;
				// assigning SetTos again is a no-op.
				if (value != OltRuleCmd.SetTos)
				{
					throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from SetTos");
				}
			}
		}

		/// <summary>
		/// Compares this value to another for equality
		/// </summary>
		public bool Equals(OltRuleActionSetTos other)
		{
			if ((object)other == null)
				return false;
			return
				base.Equals(other) &&
				Tos.Equals(other.Tos);
		}

		/// <summary>
		/// Compares this value to another for equality
		/// </summary>
		public override bool Equals(OltRuleAction other)
		{
			// IsAssignableFrom on a sealed type only admits an exact SetTos action, so two actions
			// with different commands never compare equal.
			return
				other != null &&
				typeof(OltRuleActionSetTos).IsAssignableFrom(other.GetType()) &&
				Equals((OltRuleActionSetTos)other);
		}

		/// <summary>
		/// Encodes this structure to a stream.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// Written after the base fields, so the single Tos byte follows whatever the base
			// packs; Unpack must read in this same order.
			writer.Write(Tos);
		}

		/// <summary>
		/// Clones this
		/// </summary>
		public OltRuleActionSetTos CloneSpecific()
		{
			// The copy gets only Tos, so unparsed bytes from a decoded instance are not carried
			// into the clone.
			OltRuleActionSetTos ar = new OltRuleActionSetTos();
			ar.Tos = Tos;
			return ar;
		}

		/// <summary>
		/// Calculates the actual byte length.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			// One byte for Tos; must stay in step with Pack and UnpackClassifiedFields.
			int length = 0;
			length++;
			return length;
		}

		/// <summary>
		/// Decodes this structure from a stream.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			Tos = reader.ReadByte();

			// Everything after Tos up to the stream's end is kept as unparsed bytes, so the reader
			// must be limited to this action's bytes; the stream must support Length and Position.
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

		#region Data Members

		private byte tos;

		#endregion
	}
}
