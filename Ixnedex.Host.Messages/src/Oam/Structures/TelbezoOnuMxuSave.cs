/*
 * Models the MxU manage global parameter extended attribute value, whose only content is a
 * parameter block typed as TelbezoMxuGlobalParamsBase. Packing, length and cloning all delegate to
 * that block. Unpacking takes the block returned by TelbezoMxuGlobalParamsBase.StaticUnpack. Leaf
 * stays fixed at MxuManageGlobalParameter, and the descriptor exposes the block as a single Params
 * field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoExtAttributeValueMxuManageGlobalParameter : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueMxuManageGlobalParameter>
    {
        public TelbezoExtAttributeValueMxuManageGlobalParameter()
            : base()
        {
            // Starts with a TelbezoMxuGlobalParamsUnknown instance, and the setter rejects null,
            // so Params is not null after construction.
            this.@params = new TelbezoMxuGlobalParamsUnknown();
            this.Leaf= TelbezoLeafExtAttribute.MxuManageGlobalParameter;
        }

        public TelbezoExtAttributeValueMxuManageGlobalParameter(TelbezoMxuGlobalParamsBase @params)
            : this()
        {
            this.Params=@params;
        }

        private TelbezoMxuGlobalParamsBase @params;
        public TelbezoMxuGlobalParamsBase Params
        {
            get { return this.@params; }
            set 
            {
                // Assigning the instance already held does nothing and raises no event; null
                // throws ArgumentNullException.
                if (object.ReferenceEquals(value, this.Params))
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.@params = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Params"));
            }
        }
        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                if (value != TelbezoLeafExtAttribute.MxuManageGlobalParameter)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from MxuManageGlobalParameter");
                }
                base.Leaf = value;
            }
        }
        public bool Equals(TelbezoExtAttributeValueMxuManageGlobalParameter other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // Equality needs matching base fields and Params.Equals to hold for the two blocks.
            return base.Equals(other) && this.Params.Equals(other.Params);
        }

        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            // Accepts this class or a subclass; any other attribute value compares unequal.
            return (object)other != null && typeof(TelbezoExtAttributeValueMxuManageGlobalParameter).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoExtAttributeValueMxuManageGlobalParameter)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The block writes its own bytes directly after the base fields; no width or count
            // byte is added here.
            Params.Pack(writer);
        }
        public TelbezoExtAttributeValueMxuManageGlobalParameter CloneSpecific()
        {
            TelbezoExtAttributeValueMxuManageGlobalParameter ret = new TelbezoExtAttributeValueMxuManageGlobalParameter();
            // The block is cloned through its own Clone and cast back to the base type; Leaf comes
            // from the constructor.
            ret.Params = (TelbezoMxuGlobalParamsBase)this.Params.Clone();
            return ret;
        }
        protected override int GetSpecificByteLength()
        {
            Int32 sum = 0;
            // The specific length is the block's own byte length; a block reporting 10 bytes gives
            // 10.
            sum += Params.GetByteLength();
            return sum;
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // The result goes through the Params setter, so a different block raises the
                // change event.
                Params = TelbezoMxuGlobalParamsBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException mue)
            {
                // Only MessageUnpackException is rewrapped, with Params put in front of the inner
                // path; other exceptions pass through.
                throw new MessageUnpackException("Params", mue.FailurePath);
            }

        }
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TelbezoExtAttributeValueMxuManageGlobalParameterDescriptor : StructureDescriptor<TelbezoExtAttributeValueMxuManageGlobalParameter>
    {
        public TelbezoExtAttributeValueMxuManageGlobalParameterDescriptor()
            : base("TelbezoExtAttributeValueMxuManageGlobalParameter", "TELBEZO Ext Attribute Value MxU Manage Global Parameter",
            "", Categories.Misc, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fieldDescriptors = new IFieldDescriptor[1];

            fieldDescriptors[0] = new TelbezoExtAttributeValueMxuManageGlobalParameter_ParamsFieldDescriptor();

            return fieldDescriptors;
        }
    }
    /// <summary>
    /// Gets and sets the whole parameter block; setting goes through the Params setter and its null
    /// check.
    /// </summary>
    internal class TelbezoExtAttributeValueMxuManageGlobalParameter_ParamsFieldDescriptor : FieldDescriptor<TelbezoMxuGlobalParamsBase, TelbezoExtAttributeValueMxuManageGlobalParameter>
    {
        public TelbezoExtAttributeValueMxuManageGlobalParameter_ParamsFieldDescriptor() :
            base("Params", "Params",
            "Parameters") { }
        public override TelbezoMxuGlobalParamsBase GetValue(TelbezoExtAttributeValueMxuManageGlobalParameter parent)
        {
            return parent.Params;
        }
        public override void SetValue(TelbezoExtAttributeValueMxuManageGlobalParameter parent, TelbezoMxuGlobalParamsBase value)
        {
            parent.Params = value;
        }
    }
}
