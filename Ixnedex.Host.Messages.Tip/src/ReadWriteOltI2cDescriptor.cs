/*
 * Describes message 0xC2 to the message framework: its ID, names, category and the fields it
 * carries, with accessors that read and write the Bus, Speed and ActionSets properties of
 * ReadWriteOltI2cRequest and ReadWriteOltI2cResponse objects passed in as plain object. The three
 * field-list methods are iterators, so each enumeration builds new descriptor instances. The
 * request and response descriptor classes are parallel copies. Each pair differs only in the type
 * it checks and casts to, so a request descriptor given a response, or the reverse, throws
 * ArgumentException.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class ReadWriteOltI2cDescriptor : MessageDescriptor
    {
        public override Type RequestType {get{return typeof(ReadWriteOltI2cRequest);}}
        public override Type ResponseType {get{return typeof(ReadWriteOltI2cResponse);}}

        /// <summary>
        /// Keep this in step with the IMessagePart.MessageID that ReadWriteOltI2cRequest and
        /// ReadWriteOltI2cResponse return, which is also 0xC2.
        /// </summary>
        public override UInt16 MessageID {get{return 0xC2;}}

        public override string ShortName {get{return "ReadWriteOltI2c";}}
        public override string LongName {get{return "Read/Write OLT I2C";}}
        public override string Description {get{return "Manages read/write requests to the OLT I2C bus";}}

        public override ICategory Category {get{return Categories.OltLowLevel;}}

        /// <summary>
        /// Both getters return a new empty array on each call, so this message declares no
        /// converters for either direction.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {get{return new IMessageConverter[] {};}}
        public override IEnumerable<IMessageConverter> ResponseConverters {get{return new IMessageConverter[] {};}}

        /// <summary>
        /// Yields the three request fields first and then the three response fields, matching the
        /// order of GetRequestFields followed by GetResponseFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new BusRequestFieldDescriptor();
            yield return new SpeedRequestFieldDescriptor();
            yield return new ActionSetsRequestFieldDescriptor();
            yield return new BusResponseFieldDescriptor();
            yield return new SpeedResponseFieldDescriptor();
            yield return new ActionSetsResponseFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new BusRequestFieldDescriptor();
            yield return new SpeedRequestFieldDescriptor();
            yield return new ActionSetsRequestFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new BusResponseFieldDescriptor();
            yield return new SpeedResponseFieldDescriptor();
            yield return new ActionSetsResponseFieldDescriptor();
        }

        /// <summary>
        /// The descriptor classes below hold no fields, so building new instances on every
        /// enumeration costs only the allocation.
        /// </summary>
        class BusRequestFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName {get{return "Bus";}}
            public override string LongName {get{return "Bus";}}
            public override string Description {get{return "Which I2C bus to use";}}
            public override byte GetValue(object parent)
            {
                // Null is rejected here, so the parent != null test on the next check always
                // holds.
                if (parent == null) throw new ArgumentNullException("parent");

                // The message classes are sealed, so IsAssignableFrom passes only for an exact
                // ReadWriteOltI2cRequest.
                if (parent != null && typeof(ReadWriteOltI2cRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((ReadWriteOltI2cRequest)parent).Bus;
                }

                // Reached by any other object, including a ReadWriteOltI2cResponse.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The field is a byte, so every value from 0 to 255 is stored as given, with no range
            /// check.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(ReadWriteOltI2cRequest).IsAssignableFrom(parent.GetType()))
                {
                   ((ReadWriteOltI2cRequest)parent).Bus = value;
                   // Without this return, control would fall through to the ArgumentException
                   // below even after a successful set.
                   return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        class SpeedRequestFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName {get{return "Speed";}}
            public override string LongName {get{return "Speed";}}
            /// <summary>
            /// The byte is copied as is with no unit conversion, so a speed can only be expressed
            /// as 0 to 255.
            /// </summary>
            public override string Description {get{return "I2C operating speed in kHz";}}
            public override byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(ReadWriteOltI2cRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((ReadWriteOltI2cRequest)parent).Speed;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(ReadWriteOltI2cRequest).IsAssignableFrom(parent.GetType()))
                {
                   ((ReadWriteOltI2cRequest)parent).Speed = value;
                   return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The list holds OltI2CActionSetBase entries, and Unpack builds each one through
        /// OltI2CActionSetBase.StaticUnpack, so entries can be of different derived types.
        /// </summary>
        class ActionSetsRequestFieldDescriptor : FieldDescriptor<BoundedList<OltI2CActionSetBase>>
        {
            public override string ShortName {get{return "ActionSets";}}
            public override string LongName {get{return "Action Sets";}}
            public override string Description {get{return "I2C actions to perform";}}
            public override IListFieldInfo GetListInfo()
            {
                // A new ListFieldInfo is returned on every call, typed to the list's element type.
                return new ListFieldInfo<OltI2CActionSetBase>();
            }
            public override BoundedList<OltI2CActionSetBase> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(ReadWriteOltI2cRequest).IsAssignableFrom(parent.GetType()))
                {
                    // The request getter hands back its own list rather than a copy, so changes
                    // made through the returned list change the message itself.
                    return ((ReadWriteOltI2cRequest)parent).ActionSets;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The assignment goes through the ActionSets property setter, which throws
            /// ArgumentNullException for null and ArgumentException when the new list's
            /// MinimumEntries or MaximumEntries differ from the current list's.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltI2CActionSetBase> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(ReadWriteOltI2cRequest).IsAssignableFrom(parent.GetType()))
                {
                   ((ReadWriteOltI2cRequest)parent).ActionSets = value;
                   return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Reads and writes the Bus of a ReadWriteOltI2cResponse. In that message Bus is the first
        /// byte packed and unpacked, followed by Speed.
        /// </summary>
        class BusResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName {get{return "Bus";}}
            public override string LongName {get{return "Bus";}}
            public override string Description {get{return "Which I2C bus to use";}}
            public override byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Only an exact ReadWriteOltI2cResponse passes this check, so a request object
                // falls through to the ArgumentException.
                if (parent != null && typeof(ReadWriteOltI2cResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((ReadWriteOltI2cResponse)parent).Bus;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(ReadWriteOltI2cResponse).IsAssignableFrom(parent.GetType()))
                {
                   ((ReadWriteOltI2cResponse)parent).Bus = value;
                   return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        class SpeedResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName {get{return "Speed";}}
            public override string LongName {get{return "Speed";}}
            public override string Description {get{return "I2C operating speed in kHz";}}
            /// <summary>
            /// Returns the Speed byte of the response, which Unpack reads as the second byte of the
            /// packet.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(ReadWriteOltI2cResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((ReadWriteOltI2cResponse)parent).Speed;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(ReadWriteOltI2cResponse).IsAssignableFrom(parent.GetType()))
                {
                   ((ReadWriteOltI2cResponse)parent).Speed = value;
                   return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The response's action-set list has no fixed count. Unpack reads entries until the stream
        /// position reaches the stream length, so the packet length alone decides how many there
        /// are.
        /// </summary>
        class ActionSetsResponseFieldDescriptor : FieldDescriptor<BoundedList<OltI2CActionSetBase>>
        {
            public override string ShortName {get{return "ActionSets";}}
            public override string LongName {get{return "Action Sets";}}
            public override string Description {get{return "I2C actions to perform";}}
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltI2CActionSetBase>();
            }
            public override BoundedList<OltI2CActionSetBase> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(ReadWriteOltI2cResponse).IsAssignableFrom(parent.GetType()))
                {
                    // Returns the response's live list. After Unpack it holds one entry for each
                    // action set decoded from the remaining bytes.
                    return ((ReadWriteOltI2cResponse)parent).ActionSets;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Replacing the list is subject to the same null and MinimumEntries/MaximumEntries
            /// checks as on the request.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltI2CActionSetBase> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(ReadWriteOltI2cResponse).IsAssignableFrom(parent.GetType()))
                {
                   ((ReadWriteOltI2cResponse)parent).ActionSets = value;
                   return;
                }

                // Reached for any parent that is not a ReadWriteOltI2cResponse.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}

#pragma warning restore 1591
