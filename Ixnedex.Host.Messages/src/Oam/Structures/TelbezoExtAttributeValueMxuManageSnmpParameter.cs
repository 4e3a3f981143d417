/*
 * Wraps a polymorphic SNMP parameter block as the MxU manage SNMP parameter extended attribute
 * value. The Leaf classifier is set at construction and guarded by the Leaf override. Packing,
 * byte length, cloning and equality all hand off to the Params object, so this class adds no bytes
 * of its own beyond the base part. Unpacking asks TelbezoMxuSnmpParamsBase.StaticUnpack to read
 * the block and nests its failure path under the Params name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary />
    public class TelbezoExtAttributeValueMxuManageSnmpParameter : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueMxuManageSnmpParameter>
    {
        // In TELBEZO Ext Attribute Value MxU Manage SNMP Parameter

        private TelbezoMxuSnmpParamsBase @params;

        /// <summary>
        /// Constructs a new instance
        /// </summary>
        public TelbezoExtAttributeValueMxuManageSnmpParameter()
        {
            //In TELBEZO Ext Attribute Value MxU Manage SNMP Parameter
            this.@params = new TelbezoMxuSnmpParamsUnknown();

            // The classifier is set on the base directly because the overriding Leaf setter only
            // checks its argument and stores nothing.
            base.Leaf = TelbezoLeafExtAttribute.MxuManageSnmpParameter;
        }

        /// <summary>
        /// Constructs a new instance using the provided values
        /// </summary>
        /// <param name="params">
        /// <inheritdoc cref="Params" path="description" />
        /// </param>
        public TelbezoExtAttributeValueMxuManageSnmpParameter(TelbezoMxuSnmpParamsBase @params)
            : this()
        {
            // Goes through the setter, so a null argument throws ArgumentNullException.
            this.Params = @params;
        }

        /// <summary>
        /// Parameters
        /// </summary>
        public TelbezoMxuSnmpParamsBase Params
        {
            get
            {
                return this.@params;
            }
            set
            {
                if (value == this.Params)
                    return;
                // The field starts as a TelbezoMxuSnmpParamsUnknown instance and null is rejected
                // here, so Params is never null; Pack, Equals, CloneSpecific and
                // GetSpecificByteLength all call into it without checking.
                if (value == null)
                    throw new ArgumentNullException();

                this.@params = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Params"));
            }
        }

        /// <inheritdoc />
        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Assigning MxuManageSnmpParameter again does nothing; any other value throws, so
                // the classifier cannot drift from this type.
                if (value != TelbezoLeafExtAttribute.MxuManageSnmpParameter)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + TelbezoLeafExtAttribute.MxuManageSnmpParameter);
            }
        }

        /// <inheritdoc />
        public bool Equals(TelbezoExtAttributeValueMxuManageSnmpParameter other)
        {
            if (other == null) return false;
            // Check for equal fields
            return
                base.Equals(other) &&
                this.Params.Equals(other.Params);
        }

        /// <inheritdoc />
        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            // IsAssignableFrom also admits subclasses, and the typed Equals then compares the base
            // part and Params.
            return other != null && typeof(TelbezoExtAttributeValueMxuManageSnmpParameter).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoExtAttributeValueMxuManageSnmpParameter)other);
        }

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // Parameters
            {
                // The cast throws InvalidCastException if the Params object is not a PackableBase;
                // its own Pack then writes the whole block after the base part.
                PackableBase tmp = (PackableBase)this.Params;
                tmp.Pack(writer);
            }
        }

        /// <summary>
        /// Performs a deep clone on this instance
        /// </summary>
        /// <returns>The cloned instance</returns>
        public TelbezoExtAttributeValueMxuManageSnmpParameter CloneSpecific()
        {
            TelbezoExtAttributeValueMxuManageSnmpParameter result = new TelbezoExtAttributeValueMxuManageSnmpParameter();
            // Params is cloned through its own Clone, so the copy does not share the parameter
            // object with this instance.
            result.Params = (TelbezoMxuSnmpParamsBase)this.Params.Clone();
            return result;
        }

        /// <inheritdoc />
        protected override int GetSpecificByteLength()
        {
            // The specific length is exactly the Params object's byte length, read through
            // IHasByteLength, and it must match what Params writes in Pack.
            int result = 0;
            // In TELBEZO Ext Attribute Value MxU Manage SNMP Parameter

            // Parameters
            result += ((IHasByteLength)this.Params).GetByteLength();

            return result;
        }

        /// <inheritdoc />
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            //In TELBEZO Ext Attribute Value MxU Manage SNMP Parameter

            // Parameters
            try
            {
                // Only MessageUnpackException is caught; its FailurePath is carried into the new
                // exception under Params so the failure location nests, while other exception
                // types propagate unchanged.
                this.Params = TelbezoMxuSnmpParamsBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException messageUnpackException)
            {
                throw new MessageUnpackException("Params", messageUnpackException.FailurePath);
            }
        }

        /// <inheritdoc />
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    // FD Class for TelbezoExtAttributeValueMxuManageSnmpParameter
    internal class TelbezoExtAttributeValueMxuManageSnmpParameterDescriptor : StructureDescriptor<TelbezoExtAttributeValueMxuManageSnmpParameter>
    {
        public TelbezoExtAttributeValueMxuManageSnmpParameterDescriptor()
            : base("TelbezoExtAttributeValueMxuManageSnmpParameter", "TELBEZO Ext Attribute Value MxU Manage SNMP Parameter", "", Categories.Misc, null)
        {
        }

        /// <summary>
        /// Params is the only field this structure exposes to the framework.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Entering fields of containing structure and substructures
            yield return new TelbezoExtAttributeValueMxuManageSnmpParameter_ParamsFieldDescriptor();
            // Exiting substructures
        }
    }
    // Field Descriptors for TelbezoExtAttributeValueMxuManageSnmpParameter
    internal class TelbezoExtAttributeValueMxuManageSnmpParameter_ParamsFieldDescriptor : FieldDescriptor<TelbezoMxuSnmpParamsBase, TelbezoExtAttributeValueMxuManageSnmpParameter>
    {
        public TelbezoExtAttributeValueMxuManageSnmpParameter_ParamsFieldDescriptor()
            : base("Params", "Params", "Parameters")
        {
        }

        public override TelbezoMxuSnmpParamsBase GetValue(TelbezoExtAttributeValueMxuManageSnmpParameter parent)
        {
            return parent.Params;
        }

        public override void SetValue(TelbezoExtAttributeValueMxuManageSnmpParameter parent, TelbezoMxuSnmpParamsBase value)
        {
            // Assigning through the property keeps the null check and change notification.
            parent.Params = value;
        }
    }
}
