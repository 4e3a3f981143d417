#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Vendor set request whose payload is a list of variable containers after the base fields.
    /// </summary>
    public class BeltaraVendorExtendedSetRequest : BeltaraVendorExtendedBase, IEquatable<BeltaraVendorExtendedSetRequest>
    {
        #region Instance Members

        #region Field Backing Fields

        private BoundedList<BeltaraVarContainerBase> vars;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new <see cref="BeltaraVendorExtendedSetRequest"/> and
        /// initializes all fields to their default values.
        /// </summary>
        public BeltaraVendorExtendedSetRequest()
        {
            // The list is unbounded, and the opcode is fixed to SetRequest here; the Op override
            // below refuses to change it afterward.
            vars = new BoundedList<BeltaraVarContainerBase>();

            base.Op = BeltaraOpCode.SetRequest;
        }

        /// <summary>
        /// Constructs a new <see cref="BeltaraVendorExtendedSetRequest"/>, initializing
        /// all of its fields to the supplied values.
        /// </summary>
        public BeltaraVendorExtendedSetRequest(
            IEnumerable<BeltaraVarContainerBase> vars)
            : this()
        {
            Vars.AddRange(vars);
        }

        /// <summary>
        /// Constructs a new <see cref="BeltaraVendorExtendedSetRequest"/>, initializing
        /// all of its fields to the supplied values.
        /// </summary>
        public BeltaraVendorExtendedSetRequest(
            params BeltaraVarContainerBase[] vars)
            : this()
        {
            Vars.AddRange(vars);
        }

        #endregion
        #region Fields

        public BoundedList<BeltaraVarContainerBase> Vars
        {
			get
			{
				return vars;
			}

            set
            {
                if (value == Vars)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // A replacement list must have the same bounds as the current one; an unbounded
                // list only accepts another unbounded list.
                if (value.MinimumEntries != vars.MinimumEntries ||
                    value.MaximumEntries != vars.MaximumEntries)
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");

                vars = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vars"));
            }
        }
        #endregion

        public override BeltaraOpCode Op
        {
            get
            {
                return base.Op;
            }

            set
            {
                // Setting SetRequest again is accepted and does nothing; any other opcode throws.
                if (value != BeltaraOpCode.SetRequest)
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from SetRequest");
            }
        }

        #region IEquatable<BeltaraVendorExtendedSetRequest> Members

        /// <summary>
        /// Equality based on field-by-field comparison
        /// </summary>
        /// <param name="other">The other class instance</param>
        /// <returns>True if the other class instance's fields all have
        /// values equal to this class instance's respective fields' 
        /// values; False otherwise.</returns>
        public bool Equals(BeltaraVendorExtendedSetRequest other)
        {
            if (other == null)
                return false;

            return base.Equals(other) &&

                Vars.EntriesEqual(other.Vars);
        }
        #endregion

        public override bool Equals(BeltaraVendorExtendedBase other)
        {
             // Only requests of this type or a subclass can be equal here; other
             // BeltaraVendorExtendedBase types give false.
             return other != null &&
                typeof(BeltaraVendorExtendedSetRequest).IsAssignableFrom(other.GetType()) &&
                Equals((BeltaraVendorExtendedSetRequest)other);
        }

        #region Methods

        /// <summary>
        /// Packs this instance into a stream
        /// </summary>
        /// <param name="writer">The binary writer given access to the underlying
        /// stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // Containers are written after the base fields with no count prefix, so the reader
            // relies on where the stream ends.
            base.Pack(writer);

            for (int _=0, count = Vars.Count; _<count; _++)
                    Vars[_].Pack(writer);
        }

        /// <summary>
        /// Performs a shallow field-by-field clone of this instance.
        /// </summary>
        /// <returns>A clone of all of this instance's public field values.</returns>
        public BeltaraVendorExtendedSetRequest CloneSpecific()
        {
            BeltaraVendorExtendedSetRequest clone = new BeltaraVendorExtendedSetRequest();

            // The container list is cloned rather than shared; the opcode comes from the
            // constructor.
            clone.Vars = Vars.Clone();

            return clone;
        }

        /// <summary>
        /// Retrieves the number of bytes to encode this
        /// instance.
        /// </summary>
        /// <returns>Number of bytes needed to encode this
        /// instance.</returns>
        protected override Int32 GetSpecificByteLength()
        {
            int byteLength = 0;

            // The specific length is the sum of the container lengths, and an empty list gives 0.
            for (int _ = 0, count = Vars.Count; _ < count; _++)
                    byteLength += Vars[_].GetByteLength();

            return byteLength;
        }

        /// <summary>
        /// Unpacks the data in the extended part on an OAM
        /// packet into this class instance.
        /// </summary>
        /// <param name="reader">The binary reader giving access
        /// to the underlying stream.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                Vars.Clear();

                // Containers are read until the stream ends, so the stream must end exactly at
                // this message's end.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    // StaticUnpack reads one variable container from the stream and returns an
                    // object for it.
                    BeltaraVarContainerBase element = BeltaraVarContainerBase.StaticUnpack(reader);

                    Vars.Add(element);
                }

            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Vars", e.FailurePath);
            }
        }

        #endregion

        #region ICloneable members

		public override Object Clone()
		{
			return CloneSpecific();
		}

		#endregion


        #endregion
    }

    internal class BeltaraVendorExtendedSetRequestDescriptor : StructureDescriptor<BeltaraVendorExtendedSetRequest>
    {
        public BeltaraVendorExtendedSetRequestDescriptor()
            : base("BeltaraVendorExtendedSetRequest",
            "Beltara Vendor Extended Set Request",
			"",
			Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BeltaraVendorExtendedSetRequest_VarsFieldDescriptor(),
            };
        }
    }

    internal class BeltaraVendorExtendedSetRequest_VarsFieldDescriptor :
		FieldDescriptor<BoundedList<BeltaraVarContainerBase>, BeltaraVendorExtendedSetRequest>
    {
        public BeltaraVendorExtendedSetRequest_VarsFieldDescriptor()
            : base("Vars",
                   "Vars",
			       "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // No bounds are given to the editor, matching the unbounded list.
            return new ListFieldInfo<BeltaraVarContainerBase>(
				null,
				null,
				null,
				null);
        }

        public override BoundedList<BeltaraVarContainerBase> GetValue(BeltaraVendorExtendedSetRequest parent)
        {
            return parent.Vars;
        }

        public override void SetValue(BeltaraVendorExtendedSetRequest parent, BoundedList<BeltaraVarContainerBase> value)
        {
            parent.Vars = value;
        }
    }
}
