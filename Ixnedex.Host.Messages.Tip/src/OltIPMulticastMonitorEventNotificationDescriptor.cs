/*
 * Publishes metadata for the response-only message OltIPMulticastMonitorEventNotificationMessage,
 * ID 32792, so the framework can name, categorise and reach its fields without knowing the type.
 * Four nested field descriptors each pair display names with a GetValue/SetValue pair that casts
 * an untyped parent to the message and reads or writes one property: Source, Flags, Label or
 * Frame. GetAllFields and GetResponseFields both hand out fresh instances of these four in the
 * same order. RequestType is null and both converter lists are empty, so the message has no
 * request side and no conversions.
 */
using System;
using Utilities;
using System.Timers;
using System.Threading;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

#region Request Definitions

#endregion

#region Response Definitions

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state; every member returns constants or new objects, so one instance can serve any
    /// number of messages.
    /// </summary>
    internal sealed class OltIPMulticastMonitorEventNotificationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Exposes the message's Source property, typed as TaggedLabelBase, so callers can work
        /// with whichever concrete label the message holds.
        /// </summary>
        private sealed class SourceResponseFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName
            {
                get
                {
                    return "Source";
                }
            }
    
            public override string LongName
            {
                get
                {
                    return "Source";
                }
            }
    
            public override string Description
            {
                get
                {
                    return "The source of the frame";
                }
            }
    
            /// <summary>
            /// Accepts the message type or any type assignable to it. A null parent raises
            /// ArgumentNullException and any other object raises ArgumentException, so a descriptor
            /// given the wrong message fails at once instead of returning a default.
            /// </summary>
            public override TaggedLabelBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(OltIPMulticastMonitorEventNotificationMessage).IsAssignableFrom(parent.GetType()))
                {
                    // The @ is only C# verbatim-identifier syntax; this reads the plain Source
                    // property.
                    return ((OltIPMulticastMonitorEventNotificationMessage)parent).@Source;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Same type check as GetValue; the value is passed on unchanged, so any check on it is
            /// left to the message's own property setter.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(OltIPMulticastMonitorEventNotificationMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((OltIPMulticastMonitorEventNotificationMessage)parent).@Source = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Exposes the message's Flags property as an AutoIgmpFlags value, with the same null and
        /// type checks as the Source descriptor.
        /// </summary>
        private sealed class FlagsResponseFieldDescriptor : FieldDescriptor<AutoIgmpFlags>
        {
            public override string ShortName
            {
                get
                {
                    return "Flags";
                }
            }
    
            public override string LongName
            {
                get
                {
                    return "Flags";
                }
            }
    
            public override string Description
            {
                get
                {
                    return "Extra information about the captured frame";
                }
            }
    
            public override AutoIgmpFlags GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                // Like the other accessors, this tests the runtime type, so a differently typed
                // message throws instead of failing in the cast.
                if (parent != null && typeof(OltIPMulticastMonitorEventNotificationMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltIPMulticastMonitorEventNotificationMessage)parent).@Flags;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            public override void SetValue(object parent, AutoIgmpFlags value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(OltIPMulticastMonitorEventNotificationMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((OltIPMulticastMonitorEventNotificationMessage)parent).@Flags = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Exposes the Label property, typed MulticastGroupLabel, with the same null and type
        /// checks as the other descriptors.
        /// </summary>
        private sealed class LabelResponseFieldDescriptor : FieldDescriptor<MulticastGroupLabel>
        {
            public override string ShortName
            {
                get
                {
                    return "Label";
                }
            }
    
            public override string LongName
            {
                get
                {
                    return "Label";
                }
            }
    
            public override string Description
            {
                get
                {
                    return "The multicast group associated with the captured frame";
                }
            }
    
            public override MulticastGroupLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(OltIPMulticastMonitorEventNotificationMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltIPMulticastMonitorEventNotificationMessage)parent).@Label;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            public override void SetValue(object parent, MulticastGroupLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(OltIPMulticastMonitorEventNotificationMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((OltIPMulticastMonitorEventNotificationMessage)parent).@Label = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Exposes the captured Frame as a BoundedList&lt;byte&gt;. Unlike the other three
        /// descriptors, it also overrides GetListInfo, which marks it as a list field.
        /// </summary>
        private sealed class FrameResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName
            {
                get
                {
                    return "Frame";
                }
            }
    
            public override string LongName
            {
                get
                {
                    return "Frame";
                }
            }
    
            public override string Description
            {
                get
                {
                    return "The frame that was captured";
                }
            }
            
            /// <summary>
            /// Returns a new ListFieldInfo&lt;byte&gt; on each call, with all four constructor
            /// arguments null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<byte>(null, null, null, null);
            }
    
            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(OltIPMulticastMonitorEventNotificationMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltIPMulticastMonitorEventNotificationMessage)parent).@Frame;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(OltIPMulticastMonitorEventNotificationMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((OltIPMulticastMonitorEventNotificationMessage)parent).@Frame = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Null: no request type goes with this message, only the response type below.
        /// </summary>
        public override Type RequestType
        {
            get { return null; }
        }
        
        public override Type ResponseType
        {
            get { return typeof(OltIPMulticastMonitorEventNotificationMessage); }
        }
        
        public override ushort MessageID
        {
            get { return 32792; }
        }
        
        public override string ShortName
        {
            // ShortName has no spaces, while LongName and Description are readable text for
            // display.
            get { return "OltIPMulticastMonitorEventNotification"; }
        }
        
        public override string LongName
        {
            get { return "OLT IP Multicast Monitor Event Notification"; }
        }
        
        public override string Description
        {
            get { return "An IGMP frame that was captured by the OLT and sent to the host"; }
        }

        public override ICategory Category
        {
            // Ties the message to the IGMP category; the other notification descriptors in this
            // namespace use other categories.
            get { return Categories.Igmp; }
        }
        
        /// <summary>
        /// A new empty array on each call, so callers get an empty sequence rather than null and
        /// never share one list.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }
            
        /// <summary>
        /// Empty as well: no converter is offered for the response either.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }
        
        #region Field Enumerators

        /// <summary>
        /// Builds new descriptor instances on every call; callers enumerate the fields in the order
        /// Source, Flags, Label, Frame.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new SourceResponseFieldDescriptor(),
                new FlagsResponseFieldDescriptor(),
                new LabelResponseFieldDescriptor(),
                new FrameResponseFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// Same four fields in the same order as GetAllFields, since every field of this message
        /// belongs to the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new SourceResponseFieldDescriptor(),
                new FlagsResponseFieldDescriptor(),
                new LabelResponseFieldDescriptor(),
                new FrameResponseFieldDescriptor(),
            };
        }
        #endregion
    }
}
#endregion
