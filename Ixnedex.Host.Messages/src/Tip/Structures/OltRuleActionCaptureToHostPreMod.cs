using System;
using System.IO;
using System.Collections.ObjectModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// An OLT rule action for 'CaptureToHostPreMod'
	/// </summary>
	public class OltRuleActionCaptureToHostPreMod : OltRuleAction, IEquatable<OltRuleActionCaptureToHostPreMod>
	{
		/// <summary>
		/// Constructs a new OltRuleActionCaptureToHostPreMod
		/// </summary>
		public OltRuleActionCaptureToHostPreMod()
			: base()
		{
			// Type is fixed
			base.Action = OltRuleCmd.CaptureToHostPreMod;
		}

		/// <summary>
		/// OLT rule command
		/// </summary>
		public override OltRuleCmd Action
		{
			get { return base.Action; }
			set
			{
				// Any other value throws, and assigning the same value is a no-op, so the subclass
				// always matches its command.
				if (value != OltRuleCmd.CaptureToHostPreMod) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from CaptureToHostPreMod"); }
			}
		}



		/// <summary>
		/// Determines whether this OltRuleActionCaptureToHostPreMod is equal to another one
		/// </summary>
		/// <param name="other">The other OltRuleActionCaptureToHostPreMod</param>
		/// <returns>Equality</returns>
		public bool Equals(OltRuleActionCaptureToHostPreMod other)
		{
			if (other == null) { return false; }

			return base.Equals(other);
		}
		/// <summary>
		/// Determines whether this object is equal to another one
		/// </summary>
		/// <param name="other">The other object to compare to</param>
		/// <returns>Equality</returns>
		public override bool Equals(OltRuleAction other)
		{
			// Only this action type or subclasses can compare equal; an action of another kind is
			// never equal even when the base fields match.
			return (other != null && typeof(OltRuleActionCaptureToHostPreMod).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionCaptureToHostPreMod)other));
		}


		/// <summary>
		/// Packs this object into a writer. This is the design-time usage scenario of Pack
		/// </summary>
		/// <param name="writer">The writer to pack into</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Clones this OltRuleActionCaptureToHostPreMod
		/// </summary>
		/// <returns>The cloned OltRuleActionCaptureToHostPreMod</returns>
		public OltRuleActionCaptureToHostPreMod CloneSpecific()
		{
		    // The class adds no fields, so a new instance is a full copy of its own fields.
		    OltRuleActionCaptureToHostPreMod ret = new OltRuleActionCaptureToHostPreMod();
			return ret;
		}

		/// <summary>
		/// Gets the packed length of the specific fields -- everything after
		/// the OltRuleAction fields
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			// No fields follow the common OltRuleAction part.
			int ret = 0;
			
			return ret;
		}

		/// <summary>
		/// Unpacks the classified fields from a reader. This method is called from Unpack
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			
			// Everything left in the stream is kept as unparsed bytes, so this must be the last
			// item read from that stream.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		
		/// <summary>
		/// Clones this object
		/// </summary>
		/// <returns>The cloned object</returns>
		public override object Clone() { return CloneSpecific(); }
	}
}
