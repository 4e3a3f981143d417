using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Resources;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Reflection;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Structure contains the following fields:
    /// * <see cref="IadOperation">IadOperation</see>;
    /// </summary>
    
    [LanguageAgnostic]
    public class TelbezoExtAttributeValueIadOperation : 
        TelbezoExtAttributeValueBase, 
        IEquatable<TelbezoExtAttributeValueIadOperation>
    {
        #region Variables
        /// <summary>
        /// Holds the operation code, which is written and read as four bytes.
        /// </summary>
        private TelbezoIadOperation iadOperation;
        /// <summary>
        /// Width as last unpacked or set. A value of 128 or more marks the field as absent; zero is
        /// treated as present.
        /// </summary>
        private byte widthCache;

        /// <summary>
        /// Bytes left inside the container after the known fields. They are kept so that a repack,
        /// via GetSpecificByteLength, gives the same length as the bytes that were read.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="TelbezoExtAttributeValueIadOperation"/> class.
        /// </summary>
        public TelbezoExtAttributeValueIadOperation()
        {
            // The default operation is ReRegister and the leaf is fixed to IadOperation, which is
            // the classifier for this type.
            iadOperation = TelbezoIadOperation.ReRegister;
            base.Leaf = TelbezoLeafExtAttribute.IadOperation;
        }
        
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="TelbezoExtAttributeValueIadOperation"/> class of the given values.
        /// </summary>
        /// <param name="iadOperation">
        /// Initial value for IadOperation.  Use null to leave as default
        /// </param>
        public 
        TelbezoExtAttributeValueIadOperation(TelbezoIadOperation iadOperation) 
            : this()
        {
            // Goes through the property so that a value other than the default raises
            // PropertyChanged.
            IadOperation = iadOperation;
        }
        #endregion
        #region Properties
        #region IadOperation
        public TelbezoIadOperation IadOperation
        {
            get { return iadOperation; }
            set
            {
                // Setting the same value raises no change event.
                if (value == IadOperation)
                    return;
                iadOperation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadOperation"));

            }
        }

        #endregion

        /// <summary>
        /// Gets a value indicating whether the 
        /// <see cref="IadOperation">IadOperation</see> field exists.
        /// </summary>
        /// <returns>
        /// True if the 
        /// <see cref="IadOperation">IadOperation</see> field
        /// has a value.
        /// </returns>
        #region HasIadOperation
        public bool HasIadOperation
        {
            get
            {
                {
                    // Width codes of 0x80 and above mean the attribute carries no value, so the
                    // operation field is absent.
                    if (widthCache >= 128)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Gets the <see cref="Width">Width</see> 
        /// field.
        /// </summary>
        /// <returns>
        /// Value of the <see cref="Width">Width</see> field.
        /// </returns>
        #region Width
        public byte Width
        {
            get
            {
                // An absence code set earlier is returned unchanged, so it survives a repack.
                if (widthCache >= 128)
                    return (byte)widthCache;
                // Otherwise the width is worked out: the unparsed bytes plus 4 for the operation.
                // With no unparsed bytes this gives 4.
                int size = unparsedBytes.Count;
                if (HasIadOperation)
                {
                    size += 4;
                }
                // A container may hold at most 128 bytes. A size of exactly 128 is sent as 0; for
                // example, 124 unparsed bytes plus 4 gives 128, which goes on the wire as 0.
                if (size > 128)
                {
                    throw new System.InvalidOperationException(
                    "Structure is invalid!  OAM containers cannot contain"
                    + " more than 128 bytes!");
                }
                if (size == 128)
                {
                    size = 0;
                }
                return (byte)size;
            }
            set
            {
                // Only the cache is set here; Width still works out the size from the content
                // unless the value is 128 or more.
                widthCache = (byte)value;
            }
        }
        #endregion
        
        
        #region Leaf
        /// <summary>
        /// The leaf is the classifier for this type and cannot be changed. Setting it to
        /// IadOperation does nothing, and any other value throws.
        /// </summary>
        public override TelbezoLeafExtAttribute Leaf
        {
            get { return base.Leaf; }
            set
            {
                if (value != TelbezoLeafExtAttribute.IadOperation)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from IadOperation");
                }

                else { }
            }
        }

        /// <summary>
        /// Returns the read-only list itself, so callers can't change it.
        /// </summary>
        public System.Collections.Generic.IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        #endregion
        #endregion

        
        #region Equality
        /// <summary>
        /// Determines whether the specified 
        /// <see cref="TelbezoExtAttributeValueIadOperation"/> is equal to this instance.
        /// </summary>
        /// <param name="other">
        /// The other<see cref="TelbezoExtAttributeValueIadOperation"/> to compare 
        /// to this instance.
        /// </param>
        /// <returns>
        /// True if <paramref name="other"/> contains the equal values as this 
        /// instance.
        /// </returns>
        public bool Equals(TelbezoExtAttributeValueIadOperation other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // Compares the base fields first, then the operation and whether it is present.
            // Unparsed bytes are not compared.
            if (!base.Equals(other))
            {
                return false;
            }
            else if (!((object)IadOperation).Equals((object)other.IadOperation))
            {
                return false;
            }
            else if (HasIadOperation != other.HasIadOperation)
            {
                return false;
            }
            else {}

            return true;
        }

        public override bool Equals(
            TelbezoExtAttributeValueBase other)
        {
            // Accepts this type or a subclass; any other attribute value, or null, is not equal.
            if ((object)other == null ||
                false ==
                typeof(TelbezoExtAttributeValueIadOperation).IsAssignableFrom(((object)other).GetType()))
            {
                return false;
            }
            return
                Equals((TelbezoExtAttributeValueIadOperation)(object)other);
        }
        #endregion
        
        /// <summary>
        /// Writes the <see cref="TelbezoExtAttributeValueIadOperation"/>'s values to the given 
        /// <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">
        /// <see cref="BinaryWriter"/> which to write <see cref="TelbezoExtAttributeValueIadOperation"/> to.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            #region Out of order packing
            #region Width
            // Width goes out before the operation, in the order UnpackClassifiedFields reads them.
            writer.Write((byte)(Width));
            #endregion
            #region IadOperation
            // When the width marks the field absent, only the width byte is written.
            if (HasIadOperation)
            {
                // The operation is written as four bytes through BinaryWriter, which writes
                // little-endian.
                writer.Write((uint)IadOperation);
            }
            else {}
            #endregion
            foreach (byte unparsedByte in unparsedBytes)
            {
                writer.Write(unparsedByte);
            }
            #endregion
        }
        
        /// <summary>
        /// Creates a copy of this 
        /// <see cref="TelbezoExtAttributeValueIadOperation"/> and returns it as the
        /// concrete type.
        /// </summary>
        /// <returns>
        /// A copy of this 
        /// <see cref="TelbezoExtAttributeValueIadOperation"/> as 
        /// the concrete type.
        /// </returns>
        #region CloneSpecific()
        public TelbezoExtAttributeValueIadOperation CloneSpecific()
        {
            #region Out of order synthesis
            // The operation, the width cache and the unparsed bytes are copied, so the clone packs
            // the same as the source.
            TelbezoExtAttributeValueIadOperation clone =
                new TelbezoExtAttributeValueIadOperation(){

                    IadOperation = IadOperation,
                    widthCache = widthCache,
                    unparsedBytes = unparsedBytes
                };
            #endregion
            
            return clone; 
        }
        #endregion
        
        protected override int GetSpecificByteLength()
        {
            int result = 0;
            
            // The length is the unparsed bytes, plus 1 for the width byte, plus 4 when the
            // operation is present. This matches what Pack writes.
            result += unparsedBytes.Count;
                        
            result += 1; //Width
            if (HasIadOperation)
            {
                result += 0x4;
            }
            
            return result;
        }
        
        protected override void 
        UnpackClassifiedFields(BinaryReader reader)
        {            
            #region Width
            byte width = default(byte);
            try
            {
                // Reading is limited to the width from here on: widths 1 to 127 limit it to that
                // many bytes, 0 limits it to 128, and 128 or more limit it to 0, so a bad width
                // can't read into the next container.
                width = (byte)(reader.ReadByte());
                           
                // The reader is rebuilt with the same runtime type so that any reader subclass
                // keeps its behaviour over the limited stream.
                reader = 
                (BinaryReader)Activator.CreateInstance(
                        reader.GetType(), 
                        new object[]{
                                new ConstrainedStream(
                                        reader.BaseStream,
                                        (width != 0 ?
                                            (width < 0x80 ?
                                                (uint)(width):
                                                (uint)(0)):
                                            128))
                                 });
               
            }
            catch (Exception)
            {
                // Any failure, whether the stream ends or the reader can't be built, is reported
                // as an unpack error on Width.
                throw new MessageUnpackException("Width");
            }
            
            // The cache must be set before HasIadOperation is checked below, because that check
            // reads it.
            widthCache = width;
            #endregion
            #region IadOperation
            try
            {
                if(HasIadOperation)
                {
                    // If the width is less than 4, ReadUInt32 goes past the limit and this throws
                    // as an IadOperation unpack error.
                    IadOperation = (TelbezoIadOperation)(reader.ReadUInt32());
                }
                else {}
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IadOperation");
            }
            #endregion
            
            // Whatever is left inside the width limit is kept as unparsed bytes; with width 0 this
            // is up to 124 bytes after the operation.
            unparsedBytes =
                new ReadOnlyCollection<byte>(
                    reader.ReadBytes(
                        (int)(reader.BaseStream.Length - 
                              reader.BaseStream.Position)));
        }
        
        /// <summary>
        /// Creates a copy of this 
        /// <see cref="TelbezoExtAttributeValueIadOperation"/>.
        /// </summary>
        /// <returns>
        /// A copy of this 
        /// <see cref="TelbezoExtAttributeValueIadOperation"/>.
        /// </returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        
    }
}
