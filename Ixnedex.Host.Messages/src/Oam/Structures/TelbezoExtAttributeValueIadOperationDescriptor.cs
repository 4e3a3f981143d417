/*
 * Describes TelbezoExtAttributeValueIadOperation to the message framework and ties its width byte
 * to length handling. GetFields lists Width before IadOperation, the order in which Pack writes
 * them. The nested length field info names Width as the length field and adds nothing to it. It
 * also allows unknown fields and reaches the leftover bytes through the structure's
 * GetUnparsedBytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Contains the descriptor of the 
    /// <see cref="TelbezoExtAttributeValueIadOperation"/> structure.
    /// </summary>
    
    [LanguageAgnostic]
    internal class TelbezoExtAttributeValueIadOperationDescriptor : 
        StructureDescriptor<TelbezoExtAttributeValueIadOperation>
    {
        /// <summary>
        /// Unlike the other structure descriptors here, this one passes a length field info,
        /// because the structure's body starts with a width byte that bounds how much of the stream
        /// it reads.
        /// </summary>
        public 
        TelbezoExtAttributeValueIadOperationDescriptor()
            : base("TelbezoExtAttributeValueIadOperation", 
                "TELBEZO Ext Attribute Value IAD Operation", 
                "", Categories.Misc, new TelbezoExtAttributeValueIadOperationLengthFieldInfo())
        { }
        
        public override IEnumerable<IFieldDescriptor> 
        GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoExtAttributeValueIadOperation_WidthFieldDescriptor(), 
                new TelbezoExtAttributeValueIadOperation_IadOperationFieldDescriptor()
            };
        }
        
        private class TelbezoExtAttributeValueIadOperationLengthFieldInfo : ILengthFieldInfo
        {
            #region ILengthFieldInfo members
            #region Field
            public IFieldDescriptor Field
            {
                get
                {
                    // A new Width descriptor is built on each access; its CanSetValue is false, so
                    // the length can be read through it but never set.
                    return new TelbezoExtAttributeValueIadOperation_WidthFieldDescriptor();
                }
            }
            #endregion
            #region Add
            public int Add
            {
                get
                {
                    // Zero, because the width already counts only the bytes that follow it: a
                    // width of 4 covers just the 4-byte IadOperation.
                    return 0;
                }
            }
            #endregion
            #region Options
            public LengthFieldOptions Options
            {
                get
                {
                    // Bytes inside the width that follow IadOperation are kept as unparsed bytes,
                    // and Pack writes them back unchanged.
                    return LengthFieldOptions.AllowUnknownFields;
                }
            }
            #endregion
            #region GetUnparsedBytes(object)
            public IList<byte> GetUnparsedBytes(object parent)
            {
                // The parent must be a TelbezoExtAttributeValueIadOperation, or the cast throws.
                return ((TelbezoExtAttributeValueIadOperation)(parent)).GetUnparsedBytes();
            }
            #endregion
            #endregion
            
        }

        
        
    }
    
}
