using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region TelbezoEmptyVarContainerEnd
    /// <summary>
    /// Defines the TelbezoEmptyVarContainerEnd container
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TelbezoEmptyVarContainerEnd : TelbezoEmptyVarContainerBase, IEquatable<TelbezoEmptyVarContainerEnd>
    {
        #region Members and Accessors
        /// <summary>
        /// Holds every byte that follows the End branch code, exactly as read.
        /// </summary>
        private BoundedList<byte> unknown;
        /// <summary>
        /// Provides an interface to hold unknown leaf data
        /// </summary>
        public BoundedList<byte> Unknown
        {
            get { return unknown; }
            set
            {
                if (value == Unknown) { return; }
                // Null is rejected after the same-reference check, and a replacement must keep the
                // current bounds so that the limits of the list cannot be widened.
                if (value == null) { throw new ArgumentNullException(); }
                if(value.MinimumEntries != this.unknown.MinimumEntries ||
                    value.MaximumEntries != this.unknown.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                unknown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }
        public override TelbezoBranch Branch
        {
            get { return base.Branch; }
            set
            {
                // Only branch code 0 is accepted, and accepting it stores nothing, because the
                // constructor has already fixed the value.
                if ((byte)value != 0)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from End");
                }
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new TelbezoEmptyVarContainerEnd
        /// </summary>
        public TelbezoEmptyVarContainerEnd():base()
        {
            this.unknown = new BoundedList<byte>();
            base.Branch = TelbezoBranch.End;
        }
        /// <summary>
        /// Initializes a new TelbezoEmptyVarContainerEnd with the specified parameters
        /// </summary>
        public TelbezoEmptyVarContainerEnd(IEnumerable<byte> unknown):this()
        {
            // AddRange goes through the bounds of the list, so input that exceeds the maximum of
            // the BoundedList is handled by that type.
            this.Unknown.AddRange(unknown);
        }
        /// <summary>
        /// Initializes a new TelbezoEmptyVarContainerEnd with the specified parameters
        /// </summary>
        public TelbezoEmptyVarContainerEnd(params byte[] unknown):this()
        {
            this.Unknown.AddRange(unknown);
        }
        #endregion
        #region Class Methods
        /// <summary>
        /// Indicates if other is equal to the current instance of TelbezoEmptyVarContainerEnd
        /// </summary>
        public bool Equals(TelbezoEmptyVarContainerEnd other)
        {
            if (other == null)
            {
                return false;
            }
            return(
                base.Equals(other) &&
                this.Unknown.EntriesEqual(other.Unknown));
        }
        /// <summary>
        /// Indicates if other is equal to the current instance of TelbezoEmptyVarContainerBase
        /// </summary>
        public override bool Equals(TelbezoEmptyVarContainerBase other)
        {
            return this.Equals(other as TelbezoEmptyVarContainerEnd);
        }
        #endregion
        #region PackableNotifyBase Methods
        /// <summary>
        /// Packs the full length of the TelbezoEmptyVarContainerEnd class to the specified BinaryWriter
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The bytes are written back verbatim after the branch byte, in order.
            for(int i=0;i<Unknown.Count;i++)
            {
                writer.Write(this.Unknown[i]);
            }
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Clones a TelbezoEmptyVarContainerEnd
        /// </summary>
        public TelbezoEmptyVarContainerEnd CloneSpecific()
        {
            TelbezoEmptyVarContainerEnd newObj = new TelbezoEmptyVarContainerEnd();
            // A cloned list is assigned, so the clone does not share storage with this instance;
            // the bounds match because both lists start from the default BoundedList.
            newObj.Unknown = this.Unknown.Clone();
            return newObj;
        }
        #endregion
        #region Internal
        /// <summary>
        /// Gets the length of the contents of the TelbezoEmptyVarContainerEnd specfic to this instance
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += this.Unknown.Count;
            return length;
        }
        /// <summary>
        /// Assumes the BinaryReader is at the position of the TelbezoEmptyVarContainerEnd
        /// specific fields, and reads them out to the current TelbezoEmptyVarContainerEnd instance
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                this.Unknown.Clear();
                // Everything up to the end of the stream is consumed, so End has to be the last
                // structure on the reader it is given.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte local = reader.ReadByte();
                    this.Unknown.Add(local);
                }
            }
            catch (Exception)
            {
                // Failures in reading or adding any byte are reported against the Unknown field.
                throw new MessageUnpackException("Unknown");
            }
        }
        #endregion
        /// <summary>
        /// Clones a TelbezoEmptyVarContainerEnd - Called by Clone, and implements ICloneable interface, intended to be overridden
        /// to allow child types to return an instance of the correct type
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    #endregion
}
