/*
 * Rule action for ClearTos that adds no fields of its own. It packs only the base header, reports
 * zero specific bytes, and on unpack keeps all bytes after the header as unparsed. Action cannot
 * be changed away from ClearTos, and equality between two ClearTos actions reduces to the base
 * comparison.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{ 
	public class OltRuleActionClearTos : OltRuleAction, IEquatable<OltRuleActionClearTos>
	{
		/// <summary>
		/// Assigns base.Action directly because the overriding setter only rejects values and never
		/// stores one.
		/// </summary>
		public OltRuleActionClearTos() { base.Action = OltRuleCmd.ClearTos; }

		public override OltRuleCmd Action
		{
			get { return base.Action; }
			set { if (value != OltRuleCmd.ClearTos) throw new MessageFrameworkOperationException("Classifier value cannot be changed from ClearTos"); }
		}
		
		public bool Equals(OltRuleActionClearTos other)
		{
			if (other == null) return false;
			
			return base.Equals(other); 
		}

		public override bool Equals(OltRuleAction other)
		{
			return other != null && typeof(OltRuleActionClearTos).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionClearTos)other);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public OltRuleActionClearTos CloneSpecific()
		{
			OltRuleActionClearTos target = new OltRuleActionClearTos();

			return target;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0; 
			return length;
		}

		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
