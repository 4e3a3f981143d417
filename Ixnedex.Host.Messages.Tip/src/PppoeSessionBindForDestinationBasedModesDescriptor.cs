/*
 * Describes message 32800 to the message framework:
 * PppoeSessionBindForDestinationBasedModesMessage is the response type, there is no request type,
 * and it is filed under the PPPoE category. It exposes two fields, DestID and Entry, each through
 * its own nested field descriptor. Each descriptor checks that the object passed in is the right
 * message type before casting it to reach the property. No converters are defined.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    internal sealed class PppoeSessionBindForDestinationBasedModesDescriptor : MessageDescriptor {
        /// <summary>
        /// No request type; this message is only handled as a response.
        /// </summary>
        public override Type RequestType {
            get { return null; }
        }

        public override Type ResponseType {
            get { return typeof(PppoeSessionBindForDestinationBasedModesMessage); }
        }

        /// <summary>
        /// Must equal the IMessagePart.MessageID that
        /// PppoeSessionBindForDestinationBasedModesMessage returns, so that the descriptor and the
        /// message stay paired.
        /// </summary>
        public override ushort MessageID {
            get { return 32800; }
        }

        public override string ShortName {
            get { return "PppoeSessionBindForDestinationBasedModes"; }
        }

        public override string LongName {
            get { return "PPPoE Session Bind (for Destination-based Modes)"; }
        }

        public override string Description {
            get { return "Sent by the OLT when a PPPoE session binding has completed"; }
        }

        public override ICategory Category {
            get { return Categories.Pppoe; }
        }

        /// <summary>
        /// Both converter properties return a new empty array on each get, so nothing converts this
        /// message in either direction.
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
        /// Lists DestID before Entry, the same order the message packs them. Both methods return
        /// the same two fields because both are response fields, and new descriptor instances are
        /// built on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] { new DestIDResponseFieldDescriptor(), new EntryResponseFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] { new DestIDResponseFieldDescriptor(), new EntryResponseFieldDescriptor() };
        }

        /// <summary>
        /// Accessor for the message's ushort DestID. Because ushort is a value type, SetValue has
        /// no null case for the value and accepts any number from 0 to 65535.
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
            /// Throws ArgumentNullException for a null parent and ArgumentException for anything
            /// else. The message class is sealed, so only that exact type passes IsAssignableFrom.
            /// </summary>
            public override ushort GetValue(object parent) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(PppoeSessionBindForDestinationBasedModesMessage).IsAssignableFrom(parent.GetType())) {
                    return ((PppoeSessionBindForDestinationBasedModesMessage)parent).DestID;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same parent checks as GetValue, then stores the value through the DestID
            /// property, which accepts it unchanged.
            /// </summary>
            public override void SetValue(object parent, ushort value) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(PppoeSessionBindForDestinationBasedModesMessage).IsAssignableFrom(parent.GetType())) {
                    ((PppoeSessionBindForDestinationBasedModesMessage)parent).DestID = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the message's DestPppoeEntry, following the same parent checks as the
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
            /// Returns the Entry object held by the message itself, not a copy.
            /// </summary>
            public override DestPppoeEntry GetValue(object parent) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(PppoeSessionBindForDestinationBasedModesMessage).IsAssignableFrom(parent.GetType())) {
                    return ((PppoeSessionBindForDestinationBasedModesMessage)parent).Entry;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// After the parent checks, assigns through the Entry setter, which throws
            /// ArgumentNullException for a null value and keeps the old entry.
            /// </summary>
            public override void SetValue(object parent, DestPppoeEntry value) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(PppoeSessionBindForDestinationBasedModesMessage).IsAssignableFrom(parent.GetType())) {
                    ((PppoeSessionBindForDestinationBasedModesMessage)parent).Entry = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
