/*
 * Represents the Action branch of an empty var container: after the base fields, it carries a
 * two-byte Leaf and a one-byte Error. Pack writes them in that order, UnpackClassifiedFields reads
 * them back in the same order, and GetSpecificByteLength reports the matching 3 bytes. The branch
 * is fixed at Action: the constructor stores it through base.Branch, and the overriding setter
 * only checks the value.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using Utilities;
using System.Xml.Schema;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoEmptyVarContainerAction : TelbezoEmptyVarContainerBase, IEquatable<TelbezoEmptyVarContainerAction>
    {
        private VarLeafAction leaf;
        private OamErrorCode error;

        #region Constructors
        public TelbezoEmptyVarContainerAction() : base()
        {
            // Both fields already default to zero, so these assignments change nothing and raise
            // no change events.
            Leaf = 0;
            Error = 0;
			// This is written through base because this class's own Branch setter never stores a
			// value.
			base.Branch = TelbezoBranch.Action;
        }

        public TelbezoEmptyVarContainerAction(VarLeafAction leaf, OamErrorCode error)
            : this()
        {
            Leaf = leaf;
            Error = error;
        }
        #endregion

        #region Property Accessors
		public VarLeafAction Leaf
        {
            get { return leaf; }
            set
            {
                // The change event fires only when the value actually differs.
                if (value != Leaf)
                {
                    leaf = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
                }
            }
        }

		public OamErrorCode Error
        {
            get { return error; }
            set
            {
                if (value != Error)
                {
                    error = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Error"));
                }
            }
        }

		public override TelbezoBranch Branch
		{
			get { return base.Branch; }
			set
			{
				// Assigning Action is accepted and ignored, and any other value throws.
				if (value != TelbezoBranch.Action)
				throw new MessageFrameworkOperationException("Classifier value cannot be changed from Action");
			}
		}

        #endregion

        #region IEquatable Implementation
        public bool Equals(TelbezoEmptyVarContainerAction other)
        {
            if (other == null)
                return false;

            return base.Equals(other) &&
				Leaf.Equals(other.Leaf) &&
				Error.Equals(other.Error);
        }

        public override bool Equals(TelbezoEmptyVarContainerBase other)
        {
            // IsAssignableFrom admits derived types before the cast hands off to the typed Equals.
            return other != null && typeof(TelbezoEmptyVarContainerAction).IsAssignableFrom(other.GetType()) && Equals((TelbezoEmptyVarContainerAction)other);
        }
        #endregion

        #region IPackable Implementation
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Leaf is narrowed to a two-byte ushort, which BinaryWriter writes little-endian, and
            // Error is narrowed to one byte.
            writer.Write((ushort)Leaf);
            writer.Write((byte)Error);
        }
        #endregion

        #region Copy Support
        public TelbezoEmptyVarContainerAction CloneSpecific()
        {
            // The new instance's constructor already sets the branch, so only Leaf and Error need
            // copying.
            TelbezoEmptyVarContainerAction result = new TelbezoEmptyVarContainerAction();
            result.Leaf = Leaf;
            result.Error = Error;
            return result;
        }
        #endregion

        #region IHasByteLength Implementation
        protected override int GetSpecificByteLength()
        {
            int result = 0;
						// This adds 2 for the Leaf ushort and 1 for the Error byte, 3 in total,
						// which matches what Pack writes.
						result += 2;
						result += 1;
            return result;
        }
        #endregion

        #region Overrides of TelbezoEmptyVarContainerBase

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
				// Each field has its own try block so the exception names the field that failed.
				// For example, a stream with only one byte left fails on Leaf.
				try
				{
					Leaf = (VarLeafAction)reader.ReadUInt16();
				}
				catch(Exception)
				{
				throw new MessageUnpackException("Leaf");
				}
				try
				{
					Error = (OamErrorCode)reader.ReadByte();
				}
				catch(Exception)
				{
				throw new MessageUnpackException("Error");
				}
        }
        #endregion

        #region IClonable Implementation
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
