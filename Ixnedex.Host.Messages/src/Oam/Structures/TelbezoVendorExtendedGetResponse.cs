#region File Name Header
//
// TelbezoVendorExtendedGetResponse.cs
//
#endregion

#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
#endregion
                                   
namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Message Structure: "TelbezoVendorExtendedGetResponse"
    #region Class
    /// <summary>
    /// TELBEZO Vendor Extended Get Response
    /// </summary>
    public class TelbezoVendorExtendedGetResponse : TelbezoVendorExtendedBase, IEquatable<TelbezoVendorExtendedGetResponse>
    {
        #region Fields
        /// <summary>
        /// Built as an unbounded list in the constructor; the Vars setter takes a replacement only
        /// if it has the same MinimumEntries and MaximumEntries.
        /// </summary>
        private BoundedList<TelbezoVarContainerBase> vars;
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoVendorExtendedGetResponse() : base()
        {
            vars = new BoundedList<TelbezoVarContainerBase>();
            // Writes through base.Op because this class's own Op setter accepts nothing but
            // GetResponse and stores nothing.
            base.Op = TelbezoOpCode.GetResponse;
        }

        /// <summary>
        /// Auxiliary constructor to initialize properties
        /// </summary>
        public TelbezoVendorExtendedGetResponse(IEnumerable<TelbezoVarContainerBase> vars) : this()
        {
            // Goes through the property after this() has created the list, so the entries are
            // appended to the new, empty list.
            Vars.AddRange(vars);
        }

        /// <summary>
        /// Auxiliary constructor to initialize properties
        /// </summary>
        public TelbezoVendorExtendedGetResponse(params TelbezoVarContainerBase[] vars) : this()
        {
            Vars.AddRange(vars);
        }

        #endregion

        #region Properties
        /// <summary>
        /// The variable containers carried by the response
        /// </summary>
        public BoundedList<TelbezoVarContainerBase> Vars
        {
            [DebuggerStepThrough]
            get { return vars; }
            
            set
            {
                // Setting the same list again returns early and raises no PropertyChanged event.
                if (value == Vars)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // A replacement list must keep the same entry bounds, so the count limits cannot
                // be widened or narrowed by swapping in another list.
                if (value.MinimumEntries != vars.MinimumEntries ||
                    value.MaximumEntries != vars.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                vars = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Vars"));
            }
        }

        /// <summary>
        /// Gets the op, which is fixed to GetResponse
        /// </summary>
        public override TelbezoOpCode Op
        {
            [DebuggerStepThrough]
            get { return base.Op; }
            
            [DebuggerStepThrough]
            set
            {
                // GetResponse is accepted without effect, so the op descriptor can write the
                // current value back; any other code throws.
                if(value != TelbezoOpCode.GetResponse)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from GetResponse");
            }
        }
        #endregion

        #region Methods

        #region IEquatable<TelbezoVendorExtendedGetResponse> Members

        /// <summary>
        /// Determines whether the specified response is equal to the current instance.
        /// </summary>
        /// <param name="other">
        /// The <see cref="TelbezoVendorExtendedGetResponse"/> to compare against.
        /// </param>
        /// <returns>
        /// <c>true</c> if the specified <i>other</i> is equal to the current instance;
        /// otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(TelbezoVendorExtendedGetResponse other)
        {
            if(other == null)
                return false;

            // Vars are compared entry by entry, in order, after the common fields.
            return (base.Equals(other) &&
                    Vars.EntriesEqual(other.Vars));
        }


		/// <inheritdoc/>
        public override bool Equals(TelbezoVendorExtendedBase other)
        {
            // Typing the argument as the base class lets a caller comparing through
            // TelbezoVendorExtendedBase get false for any other op instead of a cast error.
            return other != null && typeof(TelbezoVendorExtendedGetResponse).IsAssignableFrom(other.GetType()) && Equals((TelbezoVendorExtendedGetResponse)other);
        }
        #endregion

        #region IPackable Methods
        /// <summary>
        /// Packs the TelbezoVendorExtendedGetResponse class into the given Binary Writer stream.
        /// </summary>
        /// <param name="writer">The writer stream being packed to.</param>
        public override void Pack(BinaryWriter writer)
        {
			// Pack common fields
            base.Pack(writer);

            // Containers are written back to back with no count or terminator; a reader finds the
            // end only from where the stream ends.
            for (int i = 0; i < Vars.Count; i++)
            {
                Vars[i].Pack(writer);
            }

        }
        #endregion

        /// <summary>
        /// Strongly typed clone
        /// </summary>
        /// <returns>A new TelbezoVendorExtendedGetResponse object that is equivalent to this one</returns>
        public TelbezoVendorExtendedGetResponse CloneSpecific()
        {
            TelbezoVendorExtendedGetResponse target = new TelbezoVendorExtendedGetResponse();
            // Only Vars is copied, because Op is fixed by the constructor.
            target.Vars = this.Vars.Clone();
            return target;
        }

        #region AbstractMessageFrameworkStructure Methods
        /// <summary>
        /// Determines the length of the TelbezoVendorExtendedGetResponse.
        /// </summary>
        /// <returns>The length in bytes of the TelbezoVendorExtendedGetResponse.</returns>
        protected override int GetSpecificByteLength()
        {
            // This total does not include the common fields, which the base class adds on its own.
            int length = 0;

            for (int i = 0; i < Vars.Count; i++)
            {
                length += Vars[i].GetByteLength();
            }

            return length;
        }

        /// <summary>
        /// Unpacks the TelbezoVendorExtendedGetResponse class from the given <see cref="BinaryReader"/> 
        /// </summary>
        /// <param name="reader">The reader from which to unpack the TelbezoVendorExtendedGetResponse class.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
			try
            {
                // Unpack Vars
                Vars.Clear();
                // Containers are read until the underlying stream runs out, so the stream must end
                // exactly where this message ends, or trailing bytes are read as more containers.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    TelbezoVarContainerBase bytes = TelbezoVarContainerBase.StaticUnpack(reader);
                    Vars.Add(bytes);
                }
            }
            catch (MessageUnpackException ex)
            {
                // The failure is wrapped so its path names Vars while keeping the inner failure
                // path.
                throw new MessageUnpackException("Vars", ex.FailurePath);
            }

        }
		#endregion
        #region ICloneable Members

        /// <summary>
        /// Clones the current instance
        /// </summary>
        /// <returns>A new copy of the current instance</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

        #endregion
    }
    #endregion

    #region Descriptor
    /// <summary>
    /// Descriptor for the TELBEZO Vendor Extended Get Response class/message
    /// </summary>
    internal class TelbezoVendorExtendedGetResponseDescriptor : StructureDescriptor<TelbezoVendorExtendedGetResponse>
    {
        #region Fields
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor
        /// </summary>
        public TelbezoVendorExtendedGetResponseDescriptor() : base("TelbezoVendorExtendedGetResponse", "TELBEZO Vendor Extended Get Response", "", Categories.Misc, null) { }
        #endregion

        /// <inheritdoc/>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoVendorExtendedGetResponse_VarsFieldDescriptor()
            };
        }
    }
    #endregion
    #region VARS
    /// <summary>
    /// Descriptor for the Vars field
    /// </summary>
    internal class TelbezoVendorExtendedGetResponse_VarsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoVarContainerBase>, TelbezoVendorExtendedGetResponse>
    {
        #region Construction
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TelbezoVendorExtendedGetResponse_VarsFieldDescriptor() : base("Vars", "Vars", "") { }
        #endregion

        #region Public Methods

        /// <summary>
        /// Reports the Vars field as a list of TelbezoVarContainerBase so tools can edit its entries.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TelbezoVarContainerBase>();
        }
        /// <summary>
        /// Returns the value of the Vars field of the parent
        /// </summary>
        /// <param name="parent">Target parent class.</param>
        /// <returns>The property value.</returns>
        public override BoundedList<TelbezoVarContainerBase> GetValue(TelbezoVendorExtendedGetResponse parent) { return parent.Vars; }
     
        /// <summary>
        /// Sets the value of the Vars field on the parent
        /// </summary>
        /// <param name="parent">Target parent class.</param>
        /// <param name="value">The value to be set.</param>
        public override void SetValue(TelbezoVendorExtendedGetResponse parent, BoundedList<TelbezoVarContainerBase> value) { parent.Vars = value; }
        #endregion
    }
    #endregion
    #endregion
}
