/*
 * Defines the OLT alarm report, ID 32794. ReportAlarmDescriptor exposes the Entity and Alarm
 * fields to the framework, and ReportAlarmMessage carries them. Both fields are typed by base
 * classes, TaggedLabelBase and AlarmInfoBase, so one message can hold different kinds of label and
 * alarm. Pack writes each part with its own Pack, while Unpack rebuilds them through the base
 * classes' StaticUnpack methods and swaps the results in. Length, equality and cloning all work
 * part by part, Entity first.
 */
using System;
using System.IO;
using Utilities;
using System.Linq;
using System.Timers;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

#region Request Definitions

#endregion

#region Response Definitions

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class ReportAlarmDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Accessor for ReportAlarmMessage.Entity; a null parent throws ArgumentNullException and
        /// any other type throws ArgumentException.
        /// </summary>
        private sealed class EntityResponseFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName
            {
                get
                {
                    return "Entity";
                }
            }
    
            public override string LongName
            {
                get
                {
                    return "Entity";
                }
            }
    
            public override string Description
            {
                get
                {
                    return "Who the alarm was reported against";
                }
            }
    
            public override TaggedLabelBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(ReportAlarmMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((ReportAlarmMessage)parent).@Entity;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Any subclass of TaggedLabelBase is stored as given; the Entity setter refuses a null
            /// value.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(ReportAlarmMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((ReportAlarmMessage)parent).@Entity = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Accessor for the Alarm property, typed AlarmInfoBase, with the same parent checks.
        /// </summary>
        private sealed class AlarmResponseFieldDescriptor : FieldDescriptor<AlarmInfoBase>
        {
            public override string ShortName
            {
                get
                {
                    return "Alarm";
                }
            }
    
            public override string LongName
            {
                get
                {
                    return "Alarm";
                }
            }
    
            public override string Description
            {
                get
                {
                    return "Who the alarm was reported against";
                }
            }
    
            public override AlarmInfoBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(ReportAlarmMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((ReportAlarmMessage)parent).@Alarm;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            public override void SetValue(object parent, AlarmInfoBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(ReportAlarmMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((ReportAlarmMessage)parent).@Alarm = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Null: this descriptor has no request message.
        /// </summary>
        public override Type RequestType
        {
            get { return null; }
        }
        
        public override Type ResponseType
        {
            get { return typeof(ReportAlarmMessage); }
        }
        
        public override ushort MessageID
        {
            // Same value as the IMessagePart.MessageID of ReportAlarmMessage below.
            get { return 32794; }
        }
        
        public override string ShortName
        {
            get { return "ReportAlarm"; }
        }
        
        public override string LongName
        {
            get { return "Report Alarm"; }
        }
        
        public override string Description
        {
            get { return "Alarm report from OLT"; }
        }

        public override ICategory Category
        {
            get { return Categories.Alarms; }
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }
            
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }
        
        #region Field Enumerators

        /// <summary>
        /// Entity then Alarm, the same order in which the message packs and unpacks them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new EntityResponseFieldDescriptor(),
                new AlarmResponseFieldDescriptor(),
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new EntityResponseFieldDescriptor(),
                new AlarmResponseFieldDescriptor(),
            };
        }
        #endregion
    }
    
    /// <summary>
    /// Alarm report from OLT.
    /// </summary>
    public sealed class ReportAlarmMessage : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<ReportAlarmMessage>
    {
        /// <summary>
        /// The constructor starts these as TaggedLabelUnknown and AlarmInfoNonStat, concrete
        /// subclasses of the declared types, and the setters refuse null, so the message never
        /// holds null parts.
        /// </summary>
        private TaggedLabelBase entity;
        private AlarmInfoBase alarm;

        public ReportAlarmMessage()
        {
            entity = new TaggedLabelUnknown();
            alarm = new AlarmInfoNonStat();
        }
        
        /// <summary>
        /// Who the alarm was reported against.
        /// </summary>
        public TaggedLabelBase Entity
        {
            get
            {
                return entity;
            }
            
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                entity = value;
            }
        }
        
        /// <summary>
        /// The alarm that was reported.
        /// </summary>
        public AlarmInfoBase Alarm
        {
            get
            {
                return alarm;
            }
            
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                alarm = value;
            }
        }

        public bool Equals(ReportAlarmMessage other)
        {
            if ((object)other == null)
            {
                return false;
            }
            
            // Each part's own Equals decides, so whether parts of different subclasses can compare
            // equal is up to those classes.
            return Entity.Equals(other.Entity) && Alarm.Equals(other.Alarm);
        }
        
        ushort IMessagePart.MessageID
        {
            get { return 32794; }
        }
        
        /// <summary>
        /// Each part writes its own layout, Entity first; Unpack reads them back in this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Entity.Pack(writer);
            
            Alarm.Pack(writer);
            
        }
        
        public override void Unpack(BinaryReader reader)
        {
            // Unlike the other messages, the parts are not filled in place. StaticUnpack reads
            // from the stream and returns an object, which replaces the current one through the
            // setter, so a null result would throw ArgumentNullException.
            Entity = TaggedLabelBase.StaticUnpack(reader);
            
            // Must come after Entity, since the alarm bytes follow the entity bytes in the stream.
            Alarm = AlarmInfoBase.StaticUnpack(reader);
        }
        
        /// <summary>
        /// Asks each part for its own length, with no fixed size assumed for either; for example,
        /// an entity of 4 bytes and an alarm of 9 bytes give 13.
        /// </summary>
        public int GetByteLength()
        {
            int bytelength = 0;
            
            bytelength += Entity.GetByteLength();
            
            bytelength += Alarm.GetByteLength();

            return bytelength;
        }

        public ReportAlarmMessage Clone()
        {
            ReportAlarmMessage result = new ReportAlarmMessage();
            // The result of Entity.Clone is cast back to TaggedLabelBase before it goes through
            // the setter.
            result.Entity = (TaggedLabelBase)Entity.Clone();
            // Same for Alarm; a clone that is not an AlarmInfoBase would fail the cast with
            // InvalidCastException.
            result.Alarm = (AlarmInfoBase)Alarm.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            // Non-generic ICloneable entry point, which returns the typed copy.
            return Clone();
        }
    }
}
#endregion
