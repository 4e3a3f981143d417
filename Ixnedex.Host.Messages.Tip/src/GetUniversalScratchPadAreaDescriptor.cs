/*
 * Describes message 77, the read side of the scratch pad pair, to the message framework. It names
 * the request and response types, gives display strings and a category, and registers converters
 * that turn a read into the matching write message numbered by
 * SetUniversalScratchPadAreaDescriptor. The request packs no bytes, so the only field exposed is
 * the byte list on the response, reached through the nested field descriptor. That descriptor also
 * accepts the set request, because both classes hold a Val list built with the same 512/512
 * bounds.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// GetUniversalScratchPadAreaRequest and GetUniversalScratchPadAreaResponse return
    /// MessageIDConstant from IMessagePart.MessageID, so changing the constant changes the ID both
    /// classes report.
    /// </summary>
    sealed class GetUniversalScratchPadAreaDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Numeric ID of this message
        /// </summary>
        public const UInt16 MessageIDConstant = 77;

        /// <summary>
        /// Type of request object
        /// </summary>
        public override Type RequestType
        {
            get
            {
                // This request type has no fields, and its Pack writes nothing, so a read is
                // identified by its message ID alone.
                return typeof(GetUniversalScratchPadAreaRequest);
            }
        }

        /// <summary>
        /// Type of response object
        /// </summary>
        public override Type ResponseType
        {
            get
            {
                // The bytes read back arrive in this type's Val list, which Unpack fills one byte
                // per existing entry.
                return typeof(GetUniversalScratchPadAreaResponse);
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
                // ShortName and LongName are the only strings that tell this message apart from
                // the set message, which shares its Description and Category.
                return "GetUniversalScratchPadArea";
            }
        }

        /// <summary>
        /// Message name
        /// </summary>
        public override string LongName
        {
            get
            {
                return "Get Universal Scratch Pad Area";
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
                // OltLowLevel is also the category of the set descriptor, so both halves of the
                // pair are grouped together.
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
                // The converter is tagged with the set message's ID (78), not 77, because its
                // output is a set response. ToSetResponse returns a new empty response, since
                // neither side carries fields.
                return new IMessageConverter[]{

                    new MessageConverter<GetUniversalScratchPadAreaRequest, SetUniversalScratchPadAreaResponse>( "To Set Universal Scratch Pad Area Response" , SetUniversalScratchPadAreaDescriptor.MessageIDConstant , (MessagePartConverter<GetUniversalScratchPadAreaRequest , SetUniversalScratchPadAreaResponse>)ToSetResponse )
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
                // Turns a received read into a write request with the same bytes, tagged with ID
                // 78. The delegate cast binds the static method to the converter's generic
                // signature.
                return new IMessageConverter[]{

                    new MessageConverter<GetUniversalScratchPadAreaResponse, SetUniversalScratchPadAreaRequest>( "To Set Universal Scratch Pad Area Request" , SetUniversalScratchPadAreaDescriptor.MessageIDConstant , (MessagePartConverter<GetUniversalScratchPadAreaResponse , SetUniversalScratchPadAreaRequest>)ToSetRequest )
                };
            }
        }
        
	
		static SetUniversalScratchPadAreaResponse ToSetResponse( GetUniversalScratchPadAreaRequest source )
		{
		    // The source's contents are not used, because the request has none.
		    return source.ToSetResponse( );
		}

		static SetUniversalScratchPadAreaRequest ToSetRequest( GetUniversalScratchPadAreaResponse source )
		{
		    // ToSetRequest gives the new request a clone of Val rather than the same list, so
		    // later edits to the set request leave the source response unchanged.
		    return source.ToSetRequest( );
		}

        /// <summary>
        /// Gets all the fields
        /// </summary>
        /// <returns>All field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists one field because only the response carries data. Each call builds a new array
            // and a new descriptor instance.
            return new IFieldDescriptor[]{
                 new ValResponseFieldDescriptor()
            };
        }


		/// <summary>
		/// Gets response message specific fields
		/// </summary>
		/// <returns>Unique response fields</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// Returns the same single field as GetAllFields. No request-field list is supplied,
			// which matches a request that packs to zero bytes.
			return new IFieldDescriptor[]{ 
				new ValResponseFieldDescriptor()
			 };
		
		}

        #region FieldDescriptors

        /// <summary>
        /// Gives typed access to Val on either GetUniversalScratchPadAreaResponse or
        /// SetUniversalScratchPadAreaRequest. SetUniversalScratchPadAreaDescriptor has an identical
        /// nested class, so edits must be made in both.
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
                // The bounds 512, 512 match the BoundedList<byte>(512, 512) each message creates
                // in its constructor. The Val setters reject a list whose MinimumEntries or
                // MaximumEntries differ, so any change must be made in all of these places.
                return new ListFieldInfo<byte>( 512 , 512 );
            }
            
            /// <summary>
            /// Gets the value of a BoundedList<byte> from the Get Universal Scratch Pad Area
            /// </summary>
            /// <param name="parent"></param>
            /// <returns></returns>
            public override BoundedList<byte> GetValue( Object parent )
            {
                if( parent == null )
                    throw new ArgumentNullException( "parent" );

                // Both target classes are sealed, so IsAssignableFrom acts as an exact type test.
                // No object can pass both tests, so their order does not matter.
                if( parent != null && typeof(  GetUniversalScratchPadAreaResponse ).IsAssignableFrom( parent.GetType( ) ) )
                    return ( ( GetUniversalScratchPadAreaResponse)parent ).Val;

                if( parent != null && typeof(  SetUniversalScratchPadAreaRequest ).IsAssignableFrom( parent.GetType( ) ) )
                    return ( ( SetUniversalScratchPadAreaRequest)parent ).Val;

                // Any other type ends here, including the two empty request and response classes.
                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            /// <summary>
            /// The value goes through the target's Val setter. That setter throws
            /// ArgumentNullException for null and ArgumentException when the bounds differ from the
            /// current list, and it stores the list by reference.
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
