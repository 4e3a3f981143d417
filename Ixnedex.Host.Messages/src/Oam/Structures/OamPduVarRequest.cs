/*
 * Models an OAM PDU whose opcode is fixed to VarRequest and whose body is a sequence of variable
 * descriptors. The constructors fill the inherited header fields and then append descriptors to
 * Vars. Pack writes the header followed by each descriptor's own encoding, GetSpecificByteLength
 * sums their lengths, and UnpackClassifiedFields decodes descriptors one after another until the
 * reader's stream is exhausted. The descriptor classes expose Vars to the message framework as one
 * list field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class OamPduVarRequest : OamPduBase, IEquatable<OamPduVarRequest>
	{
		private BoundedList<VarDescriptorBase> vars;

		public OamPduVarRequest()
		{
			vars = new BoundedList<VarDescriptorBase>();
			// Assigned via base.Code because the Code override below accepts VarRequest without
			// storing it.
			base.Code = OamOpcode.VarRequest;
		}

		public OamPduVarRequest(MacAddress dA, MacAddress sA, ProtocolType protocolType, SlowProtocolSubtype subtype, OamFlags flags, IEnumerable<VarDescriptorBase> vars)
			: this()
		{
			DA = dA;
			SA = sA;
			base.ProtocolType = protocolType;
			Subtype = subtype;
			Flags = flags;
			Vars.AddRange(vars);
		}

		public OamPduVarRequest(MacAddress dA, MacAddress sA, ProtocolType protocolType, SlowProtocolSubtype subtype, OamFlags flags, params VarDescriptorBase[] vars)
			: this()
		{
			DA = dA;
			SA = sA;
			base.ProtocolType = protocolType;
			Subtype = subtype;
			Flags = flags;
			Vars.AddRange(vars);
		}

		public BoundedList<VarDescriptorBase> Vars
		{
			get
			{
				return vars;
			}
			set
			{
				// Reassigning the same instance returns before any check or event; a replacement
				// list must keep the current MinimumEntries and MaximumEntries.
				if ((object)value == (object)Vars)
				{
					return;
				}
				if ((object)value == null)
				{
					throw new ArgumentNullException();
				}
				if (value.MinimumEntries != vars.MinimumEntries || value.MaximumEntries != vars.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				vars = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vars"));
			}
		}

		public override OamOpcode Code
		{
			get
			{
				return base.Code;
			}
			set
			{
				if (value != OamOpcode.VarRequest)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from VarRequest");
				}
			}
		}

		public bool Equals(OamPduVarRequest other)
		{
			if ((object)other == null)
			{
				return false;
			}
			return base.Equals(other) && Vars.EntriesEqual(other.Vars);
		}

		public override bool Equals(OamPduBase other)
		{
			return other != null && typeof(OamPduVarRequest).IsAssignableFrom(other.GetType()) && this.Equals((OamPduVarRequest)(object)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			for (int i = 0; i < Vars.Count; i++)
			{
				Vars[i].Pack(writer);
			}
		}

		public OamPduVarRequest CloneSpecific()
		{
			OamPduVarRequest oamPduVarRequest = new OamPduVarRequest();
			oamPduVarRequest.DA = DA.Clone();
			oamPduVarRequest.SA = SA.Clone();
			oamPduVarRequest.ProtocolType = base.ProtocolType;
			oamPduVarRequest.Subtype = Subtype;
			oamPduVarRequest.Flags = Flags;
			// Goes through the Vars setter, so the cloned list must carry the same entry bounds as
			// the new instance's default list, or the setter throws.
			oamPduVarRequest.Vars = Vars.Clone();
			return oamPduVarRequest;
		}

		protected override int GetSpecificByteLength()
		{
			int num = 0;
			for (int i = 0; i < Vars.Count; i++)
			{
				// Each descriptor reports its own length, so two descriptors of 3 and 5 bytes give
				// a specific length of 8.
				num += ((IHasByteLength)Vars[i]).GetByteLength();
			}
			return num;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Clearing first means that an instance being reused holds only the newly decoded
				// descriptors.
				Vars.Clear();
				// Decoding runs until Position reaches Length, so every remaining byte must belong
				// to some descriptor. Only MessageUnpackException is caught, and it is rethrown
				// with Vars prefixed to the inner failure path; other exceptions pass through
				// unchanged.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					VarDescriptorBase item = VarDescriptorBase.StaticUnpack(reader);
					Vars.Add(item);
				}
			}
			catch (MessageUnpackException inner)
			{
				throw new MessageUnpackException("Vars", inner.FailurePath);
			}
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class OamPduVarRequestDescriptor : StructureDescriptor<OamPduVarRequest>
	{
		public OamPduVarRequestDescriptor()
			: base("OamPduVarRequest", "OAM PDU Variable Request", "", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] obj = new IFieldDescriptor[1];
			obj[0] = new OamPduVarRequest_VarsFieldDescriptor();
			return obj;
		}
	}

	internal class OamPduVarRequest_VarsFieldDescriptor : FieldDescriptor<BoundedList<VarDescriptorBase>, OamPduVarRequest>
	{
		public OamPduVarRequest_VarsFieldDescriptor()
			: base("Vars", "Vars", "")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<VarDescriptorBase>(null, null, null, null);
		}

		public override BoundedList<VarDescriptorBase> GetValue(OamPduVarRequest parent)
		{
			return parent.Vars;
		}

		public override void SetValue(OamPduVarRequest parent, BoundedList<VarDescriptorBase> value)
		{
			parent.Vars = value;
		}
	}
}
