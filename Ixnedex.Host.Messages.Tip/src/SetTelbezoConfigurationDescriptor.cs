/*
 * Registers the TELBEZO set-configuration message: a SetTelbezoConfigurationRequest carrying the
 * configuration, with an empty SetTelbezoConfigurationResponse as its reply. The request converter
 * produces a get response through SetTelbezoConfigurationRequest.ToGetResponse. That method copies
 * Enabled and Reserved and clones the Oui. The response converter produces a new, empty get
 * request. The nested field descriptors edit the values on either a get response or a set request
 * by checking the runtime type. Every property and field list builds new objects on each call.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    
    /// <summary>
    /// Describes the TELBEZO set-configuration message (ID 0x00ED). Its converters map to and from the
    /// get message's ID 0x00EC.
    /// </summary>
    internal sealed class SetTelbezoConfigurationDescriptor : MessageDescriptor
    {
    #region MessageDescriptor Overrides
    #region Properties
        public override Type RequestType
        {
            get { return typeof(SetTelbezoConfigurationRequest); }
        }
        
        
        public override Type ResponseType
        {
            // The reply has no body: its Pack and Unpack touch no bytes, and its GetByteLength is
            // 0.
            get { return typeof(SetTelbezoConfigurationResponse); }
        }
        
        
        public override ushort MessageID
        {
            // SetTelbezoConfigurationRequest and SetTelbezoConfigurationResponse both report this
            // same ID through IMessagePart.
            get { return 0x00ED; }
        }
    
    
        public override string ShortName
        {
            get { return "SetTelbezoConfiguration"; }
        }
        
        
        public override string LongName
        {
            get { return "TELBEZO Set Configuration"; }
        }
        
        
        public override string Description
        {
            get { return "Manage OLT TELBEZO interop mode"; }
        }
        
        
        public override ICategory Category
        {
            // Uses the same Categories.Telbezo value as GetTelbezoConfigurationDescriptor.
            get { return Categories.Telbezo; }
        }
    
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                // Turns the 0x00ED request into the 0x00EC get response. ToGetResponse passes a
                // clone of the Oui, so the converted response does not hold the source request's
                // Oui reference.
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetTelbezoConfigurationRequest, GetTelbezoConfigurationResponse>
                        (
                            "To TELBEZO Get Configuration Response",
                            0x00EC,
                            new MessagePartConverter<SetTelbezoConfigurationRequest, GetTelbezoConfigurationResponse>(ToGetResponse)
                        ),
                };
            }
        }
        
        
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            {
                // Maps the empty set reply to a new GetTelbezoConfigurationRequest, labelled with
                // ID 0x00EC. The source has no fields, so nothing is carried over.
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetTelbezoConfigurationResponse, GetTelbezoConfigurationRequest>
                        (
                            "To TELBEZO Get Configuration Request",
                            0x00EC,
                            new MessagePartConverter<SetTelbezoConfigurationResponse, GetTelbezoConfigurationRequest>(ToGetRequest)
                        ),
                };
            }
        }
    
        /// <summary>
        /// A static bridge that the MessagePartConverter delegate can wrap. A null source would
        /// throw NullReferenceException when the instance method is called.
        /// </summary>
        private static GetTelbezoConfigurationResponse ToGetResponse(SetTelbezoConfigurationRequest source)
        {
            return source.ToGetResponse();
        }
        
        /// <summary>
        /// The same bridge for the response side. SetTelbezoConfigurationResponse.ToGetRequest
        /// ignores the source's state and returns a new empty request.
        /// </summary>
        private static GetTelbezoConfigurationRequest ToGetRequest(SetTelbezoConfigurationResponse source)
        {
            return source.ToGetRequest();
        }
    #endregion
    #region Methods
       /// <summary>
       /// The order matches SetTelbezoConfigurationRequest.Pack: one byte for Enabled, the Oui's
       /// bytes, then one byte for Reserved. For an Oui of n bytes the packed size is n + 2.
       /// </summary>
       public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new EnabledResponseFieldDescriptor(),
                new TelbezoOuiResponseFieldDescriptor(),
                new ReservedResponseFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// The fields belong to the request here, while the get descriptor lists them as response
        /// fields. The set reply has no fields to list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new EnabledResponseFieldDescriptor(),
                new TelbezoOuiResponseFieldDescriptor(),
                new ReservedResponseFieldDescriptor(),
            };
        }
    #endregion
    #endregion
    #region EnabledResponseFieldDescriptor Class
        /// <summary>
        /// These nested descriptors copy the ones in GetTelbezoConfigurationDescriptor and accept the
        /// same two parent types. A change to one copy needs the same change in the other.
        /// </summary>
        private class EnabledResponseFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override string ShortName
            {
                get { return "Enabled"; }
            }
            
            public override string LongName
            {
                get { return "Enabled"; }
            }
            
            public override string Description
            {
                get { return "TELBEZO interop mode enabled on this OLT"; }
            }

            /// <summary>
            /// A null parent fails first. Only a GetTelbezoConfigurationResponse or a
            /// SetTelbezoConfigurationRequest is accepted. Passing a GetTelbezoConfigurationRequest
            /// or a SetTelbezoConfigurationResponse ends in ArgumentException.
            /// </summary>
            public override Boolean GetValue(Object parent)
            {
                if( parent == null )
                    throw new ArgumentNullException("parent");
                if( parent != null && typeof(GetTelbezoConfigurationResponse).IsAssignableFrom(parent.GetType()) )
                    return ((GetTelbezoConfigurationResponse)parent).Enabled;
                if( parent != null && typeof(SetTelbezoConfigurationRequest).IsAssignableFrom(parent.GetType()) )
                    return ((SetTelbezoConfigurationRequest)parent).Enabled;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Writes straight into the parent message without copying, so every holder of that
            /// message sees the new value.
            /// </summary>
            public override void SetValue(Object parent, Boolean value)
            {
                if( parent == null )
                    throw new ArgumentNullException("parent");
                if( parent != null && typeof(GetTelbezoConfigurationResponse).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetTelbezoConfigurationResponse)parent).Enabled = value;
                    return;
                }
                if( parent != null && typeof(SetTelbezoConfigurationRequest).IsAssignableFrom(parent.GetType()) )
                {
                    ((SetTelbezoConfigurationRequest)parent).Enabled = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    #endregion
    #region TelbezoOuiResponseFieldDescriptor Class
        private class TelbezoOuiResponseFieldDescriptor : FieldDescriptor<Structures.Oui>
        {
            public override string ShortName
            {
                get { return "TelbezoOui"; }
            }
            
            public override string LongName
            {
                get { return "Telbezo OUI"; }
            }
            
            public override string Description
            {
                get { return "TELBEZO OUI to use when negotiating"; }
            }

            /// <summary>
            /// For a SetTelbezoConfigurationRequest this returns the stored Oui itself, not a
            /// clone, so changing it changes the message.
            /// </summary>
            public override Structures.Oui GetValue(Object parent)
            {
                if( parent == null )
                    throw new ArgumentNullException("parent");
                if( parent != null && typeof(GetTelbezoConfigurationResponse).IsAssignableFrom(parent.GetType()) )
                    return ((GetTelbezoConfigurationResponse)parent).TelbezoOui;
                if( parent != null && typeof(SetTelbezoConfigurationRequest).IsAssignableFrom(parent.GetType()) )
                    return ((SetTelbezoConfigurationRequest)parent).TelbezoOui;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// A null value is rejected by the message's TelbezoOui setter.
            /// </summary>
            public override void SetValue(Object parent, Structures.Oui value)
            {
                if( parent == null )
                    throw new ArgumentNullException("parent");
                // For a SetTelbezoConfigurationRequest the Oui reference is kept as given, so
                // caller and message share one object afterwards.
                if( parent != null && typeof(GetTelbezoConfigurationResponse).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetTelbezoConfigurationResponse)parent).TelbezoOui = value;
                    return;
                }
                if( parent != null && typeof(SetTelbezoConfigurationRequest).IsAssignableFrom(parent.GetType()) )
                {
                    ((SetTelbezoConfigurationRequest)parent).TelbezoOui = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    #endregion
    #region ReservedResponseFieldDescriptor Class
        /// <summary>
        /// The description asks for 0, but nothing enforces it.
        /// </summary>
        private class ReservedResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "Reserved"; }
            }
            
            public override string LongName
            {
                get { return "Reserved"; }
            }
            
            public override string Description
            {
                get { return "Reserved -- set to 0"; }
            }

            public override Byte GetValue(Object parent)
            {
                if( parent == null )
                    throw new ArgumentNullException("parent");
                if( parent != null && typeof(GetTelbezoConfigurationResponse).IsAssignableFrom(parent.GetType()) )
                    return ((GetTelbezoConfigurationResponse)parent).Reserved;
                if( parent != null && typeof(SetTelbezoConfigurationRequest).IsAssignableFrom(parent.GetType()) )
                    return ((SetTelbezoConfigurationRequest)parent).Reserved;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// The byte is stored unchecked. For example, SetValue(request, 0x05) makes that
            /// request pack 0x05 as its last byte.
            /// </summary>
            public override void SetValue(Object parent, Byte value)
            {
                if( parent == null )
                    throw new ArgumentNullException("parent");
                if( parent != null && typeof(GetTelbezoConfigurationResponse).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetTelbezoConfigurationResponse)parent).Reserved = value;
                    return;
                }
                if( parent != null && typeof(SetTelbezoConfigurationRequest).IsAssignableFrom(parent.GetType()) )
                {
                    ((SetTelbezoConfigurationRequest)parent).Reserved = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    #endregion
    }
}
