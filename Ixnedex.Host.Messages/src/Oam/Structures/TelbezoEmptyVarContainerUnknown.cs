using System;
using System.ComponentModel;
using System.IO;
using System.Resources;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Wrapper around the TELBEZO Ext Branch Unknown structure, to allow classified
    /// structures to point to it.
    /// </summary>
    
    [LanguageAgnostic]
    public class TelbezoEmptyVarContainerUnknown : 
        TelbezoEmptyVarContainerBase, 
        IEquatable<TelbezoEmptyVarContainerUnknown>
    {
        #region Variables
        /// <summary>
        /// The leaf is kept as a raw ushort, so leaf codes not in any enum can still be held.
        /// </summary>
        private ushort leaf;
        private OamErrorCode error;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="TelbezoEmptyVarContainerUnknown"/> class.
        /// </summary>
        public TelbezoEmptyVarContainerUnknown()
        {
            // The branch starts at End; Leaf and Error are zero.
            leaf = default(ushort);
            error = default(OamErrorCode);
            Branch = (TelbezoBranch)(TelbezoBranch.End);
        }
        
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="TelbezoEmptyVarContainerUnknown"/> class of the given values.
        /// </summary>
        /// <param name="leaf">
        /// Initial value for Leaf.  Use null to leave as default
        /// </param>
        /// <param name="error">
        /// Initial value for Error.  Use null to leave as default
        /// </param>
        public 
        TelbezoEmptyVarContainerUnknown(ushort leaf, OamErrorCode error) 
            : this()
        {
            // Uses the setters, so values other than the defaults raise PropertyChanged.
            Leaf = leaf;
            Error = error;
        }
        #endregion
        #region Properties
        #region Leaf
        public ushort Leaf
        {
            get { return leaf; }
            set
            {
                // Setting the same value raises no change event.
                if (value == Leaf)
                    return;
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));

            }
        }

        #endregion

        #region Error
        public OamErrorCode Error
        {
            get { return error; }
            set
            {
                // Setting the same value raises no change event.
                if (value == Error)
                    return;
                error = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Error"));

            }
        }

        #endregion

        #endregion

        #region Equality
        /// <summary>
        /// Determines whether the specified 
        /// <see cref="TelbezoEmptyVarContainerUnknown"/> is equal to this instance.
        /// </summary>
        /// <param name="other">
        /// The other<see cref="TelbezoEmptyVarContainerUnknown"/> to compare 
        /// to this instance.
        /// </param>
        /// <returns>
        /// True if <paramref name="other"/> contains the equal values as this 
        /// instance.
        /// </returns>
        public bool Equals(TelbezoEmptyVarContainerUnknown other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // Compares the base first, then the leaf and the error code.
            if (!base.Equals(other))
            {
                return false;
            }
            else if (!((object)Leaf).Equals((object)other.Leaf))
            {
                return false;
            }
            else if (!((object)Error).Equals((object)other.Error))
            {
                return false;
            }
            return true;
        }

        public override bool Equals(
            TelbezoEmptyVarContainerBase other)
        {
            // Only this type or a subclass can be equal to it.
            if ((object)other == null ||
                false ==
                typeof(TelbezoEmptyVarContainerUnknown).IsAssignableFrom(((object)other).GetType()))
            {
                return false;
            }
            return
                Equals((TelbezoEmptyVarContainerUnknown)(object)other);
        }
        #endregion
        
        /// <summary>
        /// Writes the <see cref="TelbezoEmptyVarContainerUnknown"/>'s values to the given 
        /// <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">
        /// <see cref="BinaryWriter"/> which to write <see cref="TelbezoEmptyVarContainerUnknown"/> to.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The 2-byte leaf is written little-endian by BinaryWriter, followed by the error code
            // as one byte.
            writer.Write(Leaf);
            // Only the low byte of the error code is written.
            writer.Write((byte)(Error));
        }
        
        /// <summary>
        /// Creates a copy of this 
        /// <see cref="TelbezoEmptyVarContainerUnknown"/> and returns it as the
        /// concrete type.
        /// </summary>
        /// <returns>
        /// A copy of this 
        /// <see cref="TelbezoEmptyVarContainerUnknown"/> as 
        /// the concrete type.
        /// </returns>
        #region CloneSpecific()
        public TelbezoEmptyVarContainerUnknown CloneSpecific()
        {
            // Uses the setters, so the clone gets both values.
            TelbezoEmptyVarContainerUnknown clone =
            new TelbezoEmptyVarContainerUnknown();
            clone.Leaf = Leaf;
            clone.Error = Error;
            return clone; 
        }
        #endregion
        
        protected override int GetSpecificByteLength()
        {
            int result = 0;
            
            // Three bytes in total; this must match Pack and UnpackClassifiedFields.
            result += 2; //Leaf
            result += 1; //Error
            
            return result;
        }
        
        protected override void 
        UnpackClassifiedFields(BinaryReader reader)
        {            
            #region Leaf
            try
            {
                // The leaf is read before the error, in the same order Pack writes them.
                Leaf = (ushort)(reader.ReadUInt16());
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Leaf");
            }
            #endregion
            #region Error
            try
            {
                // One byte is read and cast; a byte with no matching member still keeps its
                // number.
                Error = (OamErrorCode)(reader.ReadByte());
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Error");
            }
            #endregion
            
        }
        
        /// <summary>
        /// Creates a copy of this 
        /// <see cref="TelbezoEmptyVarContainerUnknown"/>.
        /// </summary>
        /// <returns>
        /// A copy of this 
        /// <see cref="TelbezoEmptyVarContainerUnknown"/>.
        /// </returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        
    }
}
