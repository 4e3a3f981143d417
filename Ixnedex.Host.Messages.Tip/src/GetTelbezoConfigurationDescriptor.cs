/*
 * Registers the TELBEZO get-configuration message with the message framework: its request and
 * response types, names, category, converters and field descriptors. The converters only delegate
 * to the message classes' own ToSetResponse and ToSetRequest methods. The nested field descriptors
 * read and write the three configuration values on a parent message, which they pick by checking
 * its runtime type. Every converter property and field list builds new objects on each call, so
 * callers never receive a shared array or descriptor instance.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    
    /// <summary>
    /// Describes the TELBEZO get-configuration message: an empty request and a response carrying
    /// Enabled, TelbezoOui and Reserved. Its ID 0x00EC sits next to the set message's 0x00ED, and the
    /// converters below map between the two.
    /// </summary>
    internal sealed class GetTelbezoConfigurationDescriptor : MessageDescriptor
    {
    #region MessageDescriptor Overrides
    #region Properties
        public override Type RequestType
        {
            get { return typeof(GetTelbezoConfigurationRequest); }
        }
        
        
        public override Type ResponseType
        {
            get { return typeof(GetTelbezoConfigurationResponse); }
        }
        
        
        public override ushort MessageID
        {
            get { return 0x00EC; }
        }
    
    
        public override string ShortName
        {
            get { return "GetTelbezoConfiguration"; }
        }
        
        
        public override string LongName
        {
            get { return "TELBEZO Get Configuration"; }
        }
        
        
        public override string Description
        {
            get { return "Manage OLT TELBEZO interop mode"; }
        }
        
        
        public override ICategory Category
        {
            // Uses the same Categories.Telbezo value as SetTelbezoConfigurationDescriptor.
            get { return Categories.Telbezo; }
        }
    
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                // A new array and converter are built on every read. The label 0x00ED is the ID of
                // the target message, and the wrapped ToSetResponse turns a get request into a
                // SetTelbezoConfigurationResponse. That type has no fields, so the result carries
                // no data.
                return new IMessageConverter[] 
                {
                    new MessageConverter<GetTelbezoConfigurationRequest, SetTelbezoConfigurationResponse>
                        (
                            "To TELBEZO Set Configuration Response",
                            0x00ED,
                            new MessagePartConverter<GetTelbezoConfigurationRequest, SetTelbezoConfigurationResponse>(ToSetResponse)
                        ),
                };
            }
        }
        
        
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            {
                // Lets the values of a get response be reused as a set request, whose ID 0x00ED
                // labels the converter. As with RequestConverters, each read returns a new array.
                return new IMessageConverter[] 
                {
                    new MessageConverter<GetTelbezoConfigurationResponse, SetTelbezoConfigurationRequest>
                        (
                            "To TELBEZO Set Configuration Request",
                            0x00ED,
                            new MessagePartConverter<GetTelbezoConfigurationResponse, SetTelbezoConfigurationRequest>(ToSetRequest)
                        ),
                };
            }
        }
    
        /// <summary>
        /// A static bridge that the MessagePartConverter delegate can wrap; it calls the instance
        /// method on the source. A null source would throw NullReferenceException here.
        /// </summary>
        private static SetTelbezoConfigurationResponse ToSetResponse(GetTelbezoConfigurationRequest source)
        {
            return source.ToSetResponse();
        }
        
        /// <summary>
        /// The same bridge for the response side; the copying itself happens in
        /// GetTelbezoConfigurationResponse.ToSetRequest.
        /// </summary>
        private static SetTelbezoConfigurationRequest ToSetRequest(GetTelbezoConfigurationResponse source)
        {
            return source.ToSetRequest();
        }
    #endregion
    #region Methods
       /// <summary>
       /// Lists the fields in the order SetTelbezoConfigurationRequest packs them: Enabled,
       /// TelbezoOui, Reserved. Each call creates new descriptor instances.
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
        /// Returns the same three descriptors as GetAllFields, because all of this message's data
        /// sits on the response. A new field has to be added to both lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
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
        /// These field descriptors accept either a GetTelbezoConfigurationResponse or a
        /// SetTelbezoConfigurationRequest. That lets the same descriptor edit both messages that carry
        /// the configuration.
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
            /// Rejects a null parent before any type test. It then tries
            /// GetTelbezoConfigurationResponse, then SetTelbezoConfigurationRequest. Any other
            /// object, for example a SetTelbezoConfigurationResponse, ends in ArgumentException.
            /// </summary>
            public override Boolean GetValue(Object parent)
            {
                if( parent == null )
                    throw new ArgumentNullException("parent");
                // IsAssignableFrom also accepts subclasses. SetTelbezoConfigurationRequest is
                // sealed, so for that type the check is an exact type match.
                if( parent != null && typeof(GetTelbezoConfigurationResponse).IsAssignableFrom(parent.GetType()) )
                    return ((GetTelbezoConfigurationResponse)parent).Enabled;
                if( parent != null && typeof(SetTelbezoConfigurationRequest).IsAssignableFrom(parent.GetType()) )
                    return ((SetTelbezoConfigurationRequest)parent).Enabled;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Writes straight into the parent message and copies nothing, so the change is visible
            /// to every holder of that message object.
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
            /// For a SetTelbezoConfigurationRequest this returns the stored Oui object itself, not
            /// a clone. Changing the returned Oui therefore changes the message.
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
            /// A null value is rejected by the target message's TelbezoOui setter with
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(Object parent, Structures.Oui value)
            {
                if( parent == null )
                    throw new ArgumentNullException("parent");
                // For a SetTelbezoConfigurationRequest the given Oui reference is stored as is, so
                // the caller and the message then share one object. Pass a clone to keep them
                // apart.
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
        /// The description asks for 0, but SetValue stores any byte from 0 to 255 unchecked. A
        /// SetTelbezoConfigurationRequest packs that byte last, after the Oui.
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
            /// Uses the same type dispatch as the other setters: the value goes to whichever of the
            /// two message types the parent is, and other types throw ArgumentException.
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
