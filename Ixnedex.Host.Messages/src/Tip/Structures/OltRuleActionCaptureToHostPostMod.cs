/*
 * Represents a rule action whose command is fixed to CaptureToHostPostMod and that has no fields
 * of its own. Pack writes only the base fields and the specific length is zero. Unpacking parses
 * nothing and keeps every remaining byte in unparsedBytes, so the descriptor lists no fields.
 */
using System;
using System.IO;
using System.Collections.ObjectModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class OltRuleActionCaptureToHostPostMod : OltRuleAction, IEquatable<OltRuleActionCaptureToHostPostMod>
	{
		#region Constructors
		public OltRuleActionCaptureToHostPostMod()
		{
			Action = OltRuleCmd.CaptureToHostPostMod;
		}
		#endregion Constructors
		#region Properties
		public override OltRuleCmd Action
		{
			get { return base.Action; }
			set
			{
				// The setter rejects other commands and stores CaptureToHostPostMod in the base.
				if (value != OltRuleCmd.CaptureToHostPostMod)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from CaptureToHostPostMod");
				base.Action = value;
			}
		}
		#endregion Properties
		#region Methods
		/// <summary>
		/// With no fields of its own, equality comes down to the base comparison.
		/// </summary>
		public bool Equals(OltRuleActionCaptureToHostPostMod other)
		{
			if (other == null)
				return false;

			if(!base.Equals(other))
				return false;

			return true;
		}

		/// <summary>
		/// Returns false for null or for an action that is not this type or a subclass.
		/// </summary>
		public override bool Equals(OltRuleAction other)
		{
			return (other != null) && typeof(OltRuleActionCaptureToHostPostMod).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionCaptureToHostPostMod)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

		}

		public OltRuleActionCaptureToHostPostMod CloneSpecific()
		{
			OltRuleActionCaptureToHostPostMod copy = new OltRuleActionCaptureToHostPostMod();

			return copy;
		}

		/// <summary>
		/// Zero specific bytes, so the action's length is the base length alone.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int byteLength = 0;


			return byteLength;
		}

		/// <summary>
		/// Nothing is parsed; all bytes still in the stream, if any, are kept in unparsedBytes so
		/// they are not lost.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion Methods
	}
	class OltRuleActionCaptureToHostPostModDescriptor : StructureDescriptor<OltRuleActionCaptureToHostPostMod>
	{
		#region Constructors
		public OltRuleActionCaptureToHostPostModDescriptor()
			: base(
				"OltRuleActionCaptureToHostPostMod",
				"OLT Rule Action Capture To Host Post Mod",
				"OLT rule action for 'CaptureToHostPostMod'",
				Categories.Classification,
				(ILengthFieldInfo)null)
		{

		}
		#endregion Constructors
		#region Methods
		/// <summary>
		/// An empty list, so the framework shows no editable fields for this action.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
			};
		}
		#endregion Methods
	}
}
