/*
 * Describes message 32801 to the message framework:
 * PppoeSessionUnbindForDestinationBasedModesMessage is the response type, there is no request
 * type, and it sits in the PPPoE category. It has two fields, DestID and Entry, each reached
 * through a nested field descriptor. Each descriptor type-checks and casts the object it is given
 * before reading or writing the property. Neither direction has converters.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    internal sealed class PppoeSessionUnbindForDestinationBasedModesDescriptor : MessageDescriptor {
        /// <summary>
        /// Null request type: this message exists only as a response.
        /// </summary>
        public override Type RequestType {
            get { return null; }
        }

        public override Type ResponseType {
            get { return typeof(PppoeSessionUnbindForDestinationBasedModesMessage); }
        }

        /// <summary>
        /// Paired with the IMessagePart.MessageID of
        /// PppoeSessionUnbindForDestinationBasedModesMessage. Both must change together.
        /// </summary>
        public override ushort MessageID {
            get { return 32801; }
        }

        public override string ShortName {
            get { return "PppoeSessionUnbindForDestinationBasedModes"; }
        }

        public override string LongName {
            get { return "PPPoE Session Unbind (for Destination-based Modes)"; }
        }

        public override string Description {
            get { return "Sent by the OLT when a PPPoE session binding has been removed"; }
        }

        public override ICategory Category {
            get { return Categories.Pppoe; }
        }

        /// <summary>
        /// New empty arrays on each get, in this property and in ResponseConverters, so no
        /// conversion is applied.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get { return new IMessageConverter[] {
                                                     
                                                 }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get { return new IMessageConverter[] {
                                                     
                                                 }; }
        }

        /// <summary>
        /// DestID comes before Entry, matching the packing order of the message. Both fields are
        /// response fields, so both methods return the same pair, built fresh per call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] { new DestIDResponseFieldDescriptor(), new EntryResponseFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] { new DestIDResponseFieldDescriptor(), new EntryResponseFieldDescriptor() };
        }

        /// <summary>
        /// Reads and writes the ushort DestID. As a value type it cannot be null, and any value
        /// from 0 to 65535 is stored as given.
        /// </summary>
        private class DestIDResponseFieldDescriptor : FieldDescriptor<ushort> {
            public override string ShortName {
                get { return "DestID"; }
            }

            public override string LongName {
                get { return "Dest I D"; }
            }

            public override string Description {
                get { return "Destination ID associated with the client"; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException, and a parent of any other type throws
            /// ArgumentException. Since the message class is sealed, IsAssignableFrom accepts only
            /// that class.
            /// </summary>
            public override ushort GetValue(object parent) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(PppoeSessionUnbindForDestinationBasedModesMessage).IsAssignableFrom(parent.GetType())) {
                    return ((PppoeSessionUnbindForDestinationBasedModesMessage)parent).DestID;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The same parent checks as GetValue come first, then the value goes straight into
            /// DestID.
            /// </summary>
            public override void SetValue(object parent, ushort value) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(PppoeSessionUnbindForDestinationBasedModesMessage).IsAssignableFrom(parent.GetType())) {
                    ((PppoeSessionUnbindForDestinationBasedModesMessage)parent).DestID = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Reads and writes the message's DestPppoeEntry, using the same parent validation as the
        /// DestID descriptor.
        /// </summary>
        private class EntryResponseFieldDescriptor : FieldDescriptor<DestPppoeEntry> {
            public override string ShortName {
                get { return "Entry"; }
            }

            public override string LongName {
                get { return "Entry"; }
            }

            public override string Description {
                get { return "New PPPoE entry"; }
            }

            /// <summary>
            /// Hands back the entry instance the message holds, so changes to it affect the
            /// message.
            /// </summary>
            public override DestPppoeEntry GetValue(object parent) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(PppoeSessionUnbindForDestinationBasedModesMessage).IsAssignableFrom(parent.GetType())) {
                    return ((PppoeSessionUnbindForDestinationBasedModesMessage)parent).Entry;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The Entry setter is reached only after the parent checks; it throws
            /// ArgumentNullException for a null value and leaves the old entry in place.
            /// </summary>
            public override void SetValue(object parent, DestPppoeEntry value) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(PppoeSessionUnbindForDestinationBasedModesMessage).IsAssignableFrom(parent.GetType())) {
                    ((PppoeSessionUnbindForDestinationBasedModesMessage)parent).Entry = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
