/*
 * Describes message 78, the write side of the scratch pad pair, to the message framework. It names
 * the request and response types, gives display strings and a category, and registers converters
 * that map a write onto the read message numbered by GetUniversalScratchPadAreaDescriptor. Only
 * the set request carries data, so its byte list is the one field, published as a request field.
 * The nested field descriptor also reads and writes Val on the get response, because both classes
 * build that list with the same 512/512 bounds.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// SetUniversalScratchPadAreaRequest and SetUniversalScratchPadAreaResponse return
    /// MessageIDConstant from IMessagePart.MessageID, so changing the constant changes the ID both
    /// classes report.
    /// </summary>
    sealed class SetUniversalScratchPadAreaDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Numeric ID of this message
        /// </summary>
        public const UInt16 MessageIDConstant = 78;

        /// <summary>
        /// Type of request object
        /// </summary>
        public override Type RequestType
        {
            get
            {
                // The request's Pack writes each entry of Val as one byte, and GetByteLength
                // reports Val.Count.
                return typeof(SetUniversalScratchPadAreaRequest);
            }
        }

        /// <summary>
        /// Type of response object
        /// </summary>
        public override Type ResponseType
        {
            get
            {
                // The reply type has no fields, and its Pack and Unpack do nothing, so it only
                // acknowledges the write.
                return typeof(SetUniversalScratchPadAreaResponse);
            }
        }

        /// <summary>
        /// Numeric ID
        /// </summary>
        public override UInt16 MessageID
        {
            get
            {
                // Returns the same constant the message classes use, so the descriptor and the
                // classes report one ID.
                return MessageIDConstant;
            }   
        }

        /// <summary>
        /// Abbreviated name
        /// </summary>
        public override string ShortName
        {
            get
            {
                // ShortName and LongName are what set this message apart from the get message,
                // which has the same Description and Category.
                return "SetUniversalScratchPadArea";
            }
        }

        /// <summary>
        /// Message name
        /// </summary>
        public override string LongName
        {
            get
            {
                return "Set Universal Scratch Pad Area";
            }
        }

        /// <summary>
        /// Info about this message
        /// </summary>
        public override string Description
        {
            get
            {
                return "OLT scratchpad read/write";
            }
        }

        /// <summary>
        /// Category this message is associated with
        /// </summary>
        public override ICategory Category
        {
            get
            {
                // Matches the get descriptor's category, so both halves of the pair are grouped
                // together.
                return Categories.OltLowLevel;
            }
        }
    
        /// <summary>
        /// Request converters supported by this descriptor
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The converter is tagged with the get message's ID (77) because it produces a get
                // response. ToGetResponse clones Val, so the two messages do not share one list.
                return new IMessageConverter[]{

                    new MessageConverter<SetUniversalScratchPadAreaRequest, GetUniversalScratchPadAreaResponse>( "To Get Universal Scratch Pad Area Response" , GetUniversalScratchPadAreaDescriptor.MessageIDConstant , (MessagePartConverter<SetUniversalScratchPadAreaRequest , GetUniversalScratchPadAreaResponse>)ToGetResponse )
                };
            }
        }
        
        /// <summary>
        /// Response converters supported by this descriptor
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Maps the empty write acknowledgement to an empty read request under ID 77. The
                // cast binds the static method to the converter's generic delegate type.
                return new IMessageConverter[]{

                    new MessageConverter<SetUniversalScratchPadAreaResponse, GetUniversalScratchPadAreaRequest>( "To Get Universal Scratch Pad Area Request" , GetUniversalScratchPadAreaDescriptor.MessageIDConstant , (MessagePartConverter<SetUniversalScratchPadAreaResponse , GetUniversalScratchPadAreaRequest>)ToGetRequest )
                };
            }
        }
        
	
		static GetUniversalScratchPadAreaResponse ToGetResponse( SetUniversalScratchPadAreaRequest source )
		{
		    // Delegates to the request so that the copying rules stay with the class that owns
		    // Val.
		    return source.ToGetResponse( );
		}

		static GetUniversalScratchPadAreaRequest ToGetRequest( SetUniversalScratchPadAreaResponse source )
		{
		    // The source is not read, because the set response has no fields.
		    return source.ToGetRequest( );
		}

        /// <summary>
        /// Gets all the fields
        /// </summary>
        /// <returns>All field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists one field because only the request carries data. Each call builds a new array
            // and a new descriptor instance.
            return new IFieldDescriptor[]{
                 new ValResponseFieldDescriptor()
            };
        }


		/// <summary>
		/// Gets request message specific fields
		/// </summary>
		/// <returns>Unique request fields</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// Unlike the get descriptor, this overrides GetRequestFields, because here Val belongs
			// to the outgoing request rather than to the reply.
			return new IFieldDescriptor[]{ 
				new ValResponseFieldDescriptor()
			 };
		
		}

        #region FieldDescriptors

        /// <summary>
        /// Holds the same code as the nested class in GetUniversalScratchPadAreaDescriptor and
        /// accepts the same two parent types, so the two copies must be changed together.
        /// </summary>
        class ValResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            /// <summary>
            /// Short name
            /// </summary>
            public override string ShortName
            {
                get
                {
                    return "Val";
                }
            }

            /// <summary>
            /// Long name
            /// </summary>
            public override string LongName
            {
                get
                {
                    return "Val";
                }
            }

            /// <summary>
            /// Information about this field
            /// </summary>
            public override string Description
            {
                get
                {
                    return "Value";
                }
            }

            /// <summary>
            /// Returns an override to display how the type should be displayed in a UI.
            /// </summary>
            public override FieldDisplayMode DisplayMode
            {
            
                get
                {
                    // Hexadecimal display suits the raw scratch pad bytes.
                    return FieldDisplayMode.Hexadecimal;
                }
            
            }
            
            public override IListFieldInfo GetListInfo()
            {
                // Must agree with the BoundedList<byte>(512, 512) created in both message
                // constructors, because the Val setters reject a list with other MinimumEntries or
                // MaximumEntries values.
                return new ListFieldInfo<byte>( 512 , 512 );
            }
            
            /// <summary>
            /// Gets the value of a BoundedList<byte> from the Set Universal Scratch Pad Area
            /// </summary>
            /// <param name="parent"></param>
            /// <returns></returns>
            public override BoundedList<byte> GetValue( Object parent )
            {
                if( parent == null )
                    throw new ArgumentNullException( "parent" );

                // Both target classes are sealed, so each IsAssignableFrom check is an exact type
                // test, and at most one can match.
                if( parent != null && typeof(  GetUniversalScratchPadAreaResponse ).IsAssignableFrom( parent.GetType( ) ) )
                    return ( ( GetUniversalScratchPadAreaResponse)parent ).Val;

                if( parent != null && typeof(  SetUniversalScratchPadAreaRequest ).IsAssignableFrom( parent.GetType( ) ) )
                    return ( ( SetUniversalScratchPadAreaRequest)parent ).Val;

                // Any other type ends here, including the two empty classes of the pair.
                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            /// <summary>
            /// The value goes through the target's Val setter, which throws for null or mismatched
            /// bounds and then stores the list itself rather than a copy.
            /// </summary>
            public override void SetValue(Object parent , BoundedList<byte> value)
            {
                if( parent == null )
                    throw new ArgumentNullException( "parent" );
            
                if( parent != null && typeof(  GetUniversalScratchPadAreaResponse ).IsAssignableFrom( parent.GetType( ) ) )
                    ( ( GetUniversalScratchPadAreaResponse)parent ).Val = value;
                
                else if( parent != null && typeof(  SetUniversalScratchPadAreaRequest ).IsAssignableFrom( parent.GetType( ) ) )
                    ( ( SetUniversalScratchPadAreaRequest)parent ).Val = value;
                
                else
                    throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }
        #endregion
    }
}
