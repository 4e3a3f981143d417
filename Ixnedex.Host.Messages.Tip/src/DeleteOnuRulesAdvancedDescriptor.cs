/*
 * Describes the Delete ONU Rules, Advanced message to the message framework, so the framework can
 * read and write its fields and convert it to related messages. The nested field descriptors reach
 * the OnuPort, Flags, RulesCount and Rules properties on the Get, Set and Delete request and
 * response classes. Each descriptor tests the runtime type of the object it is given and casts to
 * the first match. The outer descriptor pairs the request and response types, says which fields
 * belong to the request, the response and the identity, and lists converters that hand the actual
 * copying to methods on the message classes.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Ties message ID 0x00B8 to the DeleteOnuRulesAdvancedRequest/Response pair and to four field
    /// descriptors whose getters and setters work across the related Get and Set messages as well.
    /// </summary>
    internal sealed class DeleteOnuRulesAdvancedDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Identity field of this message, and the only descriptor that accepts all six related
        /// message types. That is why it can be listed for the Delete response, which the other
        /// three descriptors reject.
        /// </summary>
        private class OnuPortIDFieldDescriptor : FieldDescriptor<Structures.PortLabel>
        {
            public override string ShortName => "OnuPort";
            public override string LongName => "ONU Port";
            public override string Description => "ONU port to which the rules apply";
            
            /// <summary>
            /// Checks the object against each message type in a fixed order and returns the first
            /// match's OnuPort. For example, a SetOnuRulesAdvancedResponse fails the first three
            /// tests and is read at the fourth branch.
            /// </summary>
            public override Structures.PortLabel GetValue(Object parent)
            {
                if (parent is null) {
                    throw new System.ArgumentNullException("parent");
                }
                
                if (parent is GetOnuRulesAdvancedRequest && typeof(GetOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuRulesAdvancedRequest)parent).OnuPort;
                }
                if (parent is GetOnuRulesAdvancedResponse && typeof(GetOnuRulesAdvancedResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuRulesAdvancedResponse)parent).OnuPort;
                }
                if (parent is SetOnuRulesAdvancedRequest && typeof(SetOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuRulesAdvancedRequest)parent).OnuPort;
                }
                if (parent is SetOnuRulesAdvancedResponse && typeof(SetOnuRulesAdvancedResponse).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuRulesAdvancedResponse)parent).OnuPort;
                }
                if (parent is DeleteOnuRulesAdvancedRequest && typeof(DeleteOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    return ((DeleteOnuRulesAdvancedRequest)parent).OnuPort;
                }
                if (parent is DeleteOnuRulesAdvancedResponse && typeof(DeleteOnuRulesAdvancedResponse).IsAssignableFrom(parent.GetType())) {
                    return ((DeleteOnuRulesAdvancedResponse)parent).OnuPort;
                }
                
                // Reached for any object that is not one of the six message types above, for
                // example a GetOnuRstpControlRequest.
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue. Each branch assigns and then returns at once, so only one property
            /// is written, and an unmatched type throws before anything is changed.
            /// </summary>
            public override void SetValue(Object parent, Structures.PortLabel value)
            {
                if (parent is null) {
                    throw new System.ArgumentNullException("parent");
                }
                
                if (parent is GetOnuRulesAdvancedRequest && typeof(GetOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuRulesAdvancedRequest)parent).OnuPort = value;
                    return;
                }
                if (parent is GetOnuRulesAdvancedResponse && typeof(GetOnuRulesAdvancedResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuRulesAdvancedResponse)parent).OnuPort = value;
                    return;
                }
                if (parent is SetOnuRulesAdvancedRequest && typeof(SetOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuRulesAdvancedRequest)parent).OnuPort = value;
                    return;
                }
                if (parent is SetOnuRulesAdvancedResponse && typeof(SetOnuRulesAdvancedResponse).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuRulesAdvancedResponse)parent).OnuPort = value;
                    return;
                }
                if (parent is DeleteOnuRulesAdvancedRequest && typeof(DeleteOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    ((DeleteOnuRulesAdvancedRequest)parent).OnuPort = value;
                    return;
                }
                if (parent is DeleteOnuRulesAdvancedResponse && typeof(DeleteOnuRulesAdvancedResponse).IsAssignableFrom(parent.GetType())) {
                    ((DeleteOnuRulesAdvancedResponse)parent).OnuPort = value;
                    return;
                }
                
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Only GetOnuRulesAdvancedResponse, SetOnuRulesAdvancedRequest and
        /// DeleteOnuRulesAdvancedRequest are handled. Passing a Get request, a Set response or a
        /// Delete response throws ArgumentException.
        /// </summary>
        private class FlagsResponseFieldDescriptor : FieldDescriptor<Structures.OnuGlobalRulesFlags>
        {
            public override string ShortName => "Flags";
            public override string LongName => "Flags";
            public override string Description => "Global flags to modify what happens when rules are applied";
            
            /// <summary>
            /// A null parent throws ArgumentNullException before any type test. Otherwise the first
            /// matching type among the three supplies Flags.
            /// </summary>
            public override Structures.OnuGlobalRulesFlags GetValue(Object parent)
            {
                if (parent is null) {
                    throw new System.ArgumentNullException("parent");
                }
                
                if (parent is GetOnuRulesAdvancedResponse && typeof(GetOnuRulesAdvancedResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuRulesAdvancedResponse)parent).Flags;
                }
                if (parent is SetOnuRulesAdvancedRequest && typeof(SetOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuRulesAdvancedRequest)parent).Flags;
                }
                if (parent is DeleteOnuRulesAdvancedRequest && typeof(DeleteOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    return ((DeleteOnuRulesAdvancedRequest)parent).Flags;
                }
                
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes Flags on the first matching type and returns. The three types and their order
            /// are the same as in GetValue, so a value that can be read can also be written.
            /// </summary>
            public override void SetValue(Object parent, Structures.OnuGlobalRulesFlags value)
            {
                if (parent is null) {
                    throw new System.ArgumentNullException("parent");
                }
                
                if (parent is GetOnuRulesAdvancedResponse && typeof(GetOnuRulesAdvancedResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuRulesAdvancedResponse)parent).Flags = value;
                    return;
                }
                if (parent is SetOnuRulesAdvancedRequest && typeof(SetOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuRulesAdvancedRequest)parent).Flags = value;
                    return;
                }
                if (parent is DeleteOnuRulesAdvancedRequest && typeof(DeleteOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    ((DeleteOnuRulesAdvancedRequest)parent).Flags = value;
                    return;
                }
                
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Reports the Byte count of Rules on the same three message types that carry Flags.
        /// </summary>
        private class RulesCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName => "RulesCount";
            public override string LongName => "Rules Count";
            public override string Description => "Number of elements in Rules";
            /// <summary>
            /// Marks the field as not writable. This class has no SetValue override, so the count
            /// can only be read through this descriptor.
            /// </summary>
            public override Boolean CanSetValue => false;
            
            public override Byte GetValue(Object parent)
            {
                if (parent is null) {
                    throw new System.ArgumentNullException("parent");
                }
                
                if (parent is GetOnuRulesAdvancedResponse && typeof(GetOnuRulesAdvancedResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuRulesAdvancedResponse)parent).RulesCount;
                }
                if (parent is SetOnuRulesAdvancedRequest && typeof(SetOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuRulesAdvancedRequest)parent).RulesCount;
                }
                if (parent is DeleteOnuRulesAdvancedRequest && typeof(DeleteOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    return ((DeleteOnuRulesAdvancedRequest)parent).RulesCount;
                }
                
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            
        }

        /// <summary>
        /// Describes the Rules list as a whole. Its getter and setter work on the same three
        /// message types as Flags and RulesCount.
        /// </summary>
        private class RulesResponseFieldDescriptor : FieldDescriptor<BoundedList<Structures.OnuRuleEntry>>
        {
            public override string ShortName => "Rules";
            public override string LongName => "Rules";
            public override string Description => "ONU rule entries";
            
            /// <summary>
            /// Builds a new ListFieldInfo on each call. It passes a new instance of this descriptor
            /// as the third argument and null for the other three.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                // Each call returns a separate ListFieldInfo and descriptor, so no state is shared
                // between callers.
                return new ListFieldInfo<Structures.OnuRuleEntry>(null, null, new RulesResponseFieldDescriptor(), null);
            }

            /// <summary>
            /// Returns whatever the matched message's Rules property gives back. Any other type,
            /// including a Delete response, ends in ArgumentException.
            /// </summary>
            public override BoundedList<Structures.OnuRuleEntry> GetValue(Object parent)
            {
                if (parent is null) {
                    throw new System.ArgumentNullException("parent");
                }
                
                if (parent is GetOnuRulesAdvancedResponse && typeof(GetOnuRulesAdvancedResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuRulesAdvancedResponse)parent).Rules;
                }
                if (parent is SetOnuRulesAdvancedRequest && typeof(SetOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuRulesAdvancedRequest)parent).Rules;
                }
                if (parent is DeleteOnuRulesAdvancedRequest && typeof(DeleteOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    return ((DeleteOnuRulesAdvancedRequest)parent).Rules;
                }
                
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns the whole list object to the matched message's Rules property rather than
            /// adding entries. Whatever checks that property makes on the new list run inside the
            /// assignment.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<Structures.OnuRuleEntry> value)
            {
                if (parent is null) {
                    throw new System.ArgumentNullException("parent");
                }
                
                if (parent is GetOnuRulesAdvancedResponse && typeof(GetOnuRulesAdvancedResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuRulesAdvancedResponse)parent).Rules = value;
                    return;
                }
                if (parent is SetOnuRulesAdvancedRequest && typeof(SetOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuRulesAdvancedRequest)parent).Rules = value;
                    return;
                }
                if (parent is DeleteOnuRulesAdvancedRequest && typeof(DeleteOnuRulesAdvancedRequest).IsAssignableFrom(parent.GetType())) {
                    ((DeleteOnuRulesAdvancedRequest)parent).Rules = value;
                    return;
                }
                
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The framework pairs this request type with the response type on the next line under
        /// message ID 0x00B8.
        /// </summary>
        public override Type RequestType => typeof(DeleteOnuRulesAdvancedRequest);
        public override Type ResponseType => typeof(DeleteOnuRulesAdvancedResponse);
        /// <summary>
        /// The converters below use 0x00B6 for their Get-side targets and 0x00B7 for their Set-side
        /// targets.
        /// </summary>
        public override UInt16 MessageID => 0x00B8;
        public override string ShortName => "DeleteOnuRulesAdvanced";
        public override string LongName => "Delete ONU Rules, Advanced";
        public override string Description => "Manage ONU rules";
        
        public override ICategory Category => Categories.Classification;

        /// <summary>
        /// Builds a new array of two converters on every read. One turns a Delete request into a
        /// Get response under 0x00B6; the other turns it into a Set request under 0x00B7.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters => new IMessageConverter[] {
            new MessageConverter<DeleteOnuRulesAdvancedRequest, GetOnuRulesAdvancedResponse>("To Get ONU Rules, Advanced Response", 0x00B6, new MessagePartConverter<DeleteOnuRulesAdvancedRequest, GetOnuRulesAdvancedResponse>(ToGetResponse)),
			
            new MessageConverter<DeleteOnuRulesAdvancedRequest, SetOnuRulesAdvancedRequest>("To Set ONU Rules, Advanced Request", 0x00B7, new MessagePartConverter<DeleteOnuRulesAdvancedRequest, SetOnuRulesAdvancedRequest>(ToSetRequest))
			
        };

        /// <summary>
        /// Works like RequestConverters but starts from a Delete response. It produces a Get
        /// request under 0x00B6 or a Set response under 0x00B7.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters => new IMessageConverter[] {
            new MessageConverter<DeleteOnuRulesAdvancedResponse, GetOnuRulesAdvancedRequest>("To Get ONU Rules, Advanced Request", 0x00B6, new MessagePartConverter<DeleteOnuRulesAdvancedResponse, GetOnuRulesAdvancedRequest>(ToGetRequest)),

            new MessageConverter<DeleteOnuRulesAdvancedResponse, SetOnuRulesAdvancedResponse>("To Set ONU Rules, Advanced Response", 0x00B7, new MessagePartConverter<DeleteOnuRulesAdvancedResponse, SetOnuRulesAdvancedResponse>(ToSetResponse)) 
        };

        /// <summary>
        /// Adapts the request's instance method to the static delegate that MessagePartConverter
        /// takes. A null source throws NullReferenceException at the call.
        /// </summary>
        private static GetOnuRulesAdvancedResponse ToGetResponse(DeleteOnuRulesAdvancedRequest source)
        {
            return source.ToGetResponse();
        }
        /// <summary>
        /// Hands the copy to DeleteOnuRulesAdvancedRequest.ToSetRequest. This is the Set-side
        /// converter registered under 0x00B7.
        /// </summary>
        private static SetOnuRulesAdvancedRequest ToSetRequest(DeleteOnuRulesAdvancedRequest source)
        {
            return source.ToSetRequest();
        }
        /// <summary>
        /// Hands the copy to DeleteOnuRulesAdvancedResponse.ToGetRequest for the response-side
        /// converter registered under 0x00B6.
        /// </summary>
        private static GetOnuRulesAdvancedRequest ToGetRequest(DeleteOnuRulesAdvancedResponse source)
        {
            return source.ToGetRequest();
        }
        /// <summary>
        /// Hands the copy to DeleteOnuRulesAdvancedResponse.ToSetResponse for the response-side
        /// converter registered under 0x00B7.
        /// </summary>
        private static SetOnuRulesAdvancedResponse ToSetResponse(DeleteOnuRulesAdvancedResponse source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Lists the fields in the order OnuPort, Flags, RulesCount, Rules, creating new descriptor
        /// instances on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
				new OnuPortIDFieldDescriptor(),
				new FlagsResponseFieldDescriptor(),
				new RulesCountResponseFieldDescriptor(),
				new RulesResponseFieldDescriptor(),
			};
        }

        /// <summary>
        /// OnuPort is the only identity field, since it is the one descriptor that accepts both the
        /// Delete request and the Delete response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
				new OnuPortIDFieldDescriptor(),
			};
        }

        /// <summary>
        /// The request carries every field, including the read-only RulesCount. Code that writes
        /// request fields should check CanSetValue before calling SetValue.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
				new OnuPortIDFieldDescriptor(),
				new FlagsResponseFieldDescriptor(),
				new RulesCountResponseFieldDescriptor(),
				new RulesResponseFieldDescriptor(),
			};
        }

        /// <summary>
        /// Only OnuPort is listed, because the Flags, RulesCount and Rules descriptors throw
        /// ArgumentException for a DeleteOnuRulesAdvancedResponse.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
				new OnuPortIDFieldDescriptor(),
			};
        }
    }
}
