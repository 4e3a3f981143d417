/*
 * Describes message 379 to the message framework: the classes that carry its request and response,
 * its names and category, how each field is read and written, and how its messages become the
 * matching set messages. The framework-facing members return fresh arrays of private field
 * descriptors. Each descriptor reads or writes one property on whatever message object it is
 * given, choosing the cast by testing the object's runtime type in a fixed order. The get request
 * carries only the domain Id. The get response carries the Id, selector, flags, two rule lists and
 * a link list with their counts, and a usage count. The two converter properties pair a get
 * request with a set response and a get response with a set request, and hand the mapping to
 * ToSetResponse and ToSetRequest on the source message.
 */
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    
    
    /// <summary>
    /// Declares no fields, so nothing here is shared between instances. Every override returns
    /// either a constant or an object built anew on each call.
    /// </summary>
    internal sealed class GetDomainVersion1Descriptor : MessageDescriptor
    {
        
        /// <summary>
        /// The framework learns the concrete request class from this property. It must agree with
        /// the descriptors below: only IdIDFieldDescriptor tests for GetDomainVersion1Request,
        /// which is why GetRequestFields lists only that one.
        /// </summary>
        public override Type RequestType
        {
            get
            {
                return typeof(GetDomainVersion1Request);
            }
        }
        
        /// <summary>
        /// Only GetDomainVersion1Response passes the type tests of every descriptor in
        /// GetResponseFields, including UsageCount, which accepts nothing else.
        /// </summary>
        public override Type ResponseType
        {
            get
            {
                return typeof(GetDomainVersion1Response);
            }
        }
        
        /// <summary>
        /// This descriptor's own identifier is 379, while both converters below are built with 380.
        /// Keep the two numbers distinct when editing.
        /// </summary>
        public override ushort MessageID
        {
            get
            {
                return 379;
            }
        }
        
        /// <summary>
        /// The compact name, without spaces; LongName is the same words spaced out.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "GetDomainVersion1";
            }
        }
        
        public override string LongName
        {
            get
            {
                return "Get Domain Version 1";
            }
        }
        
        /// <summary>
        /// This text is about domains in general and says nothing about reading one version. It is
        /// returned as a fixed string.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Manage user-defined domains";
            }
        }
        
        /// <summary>
        /// Places this message under the shared Categories.Domain value, alongside any other
        /// descriptor that returns the same object.
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Categories.Domain;
            }
        }
        
        /// <summary>
        /// Builds a new one-element array on every read. Its single converter takes a
        /// GetDomainVersion1Request, produces a SetDomainVersion1Response, and carries a display
        /// label and the number 380. The conversion runs through ToSetResponse below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<GetDomainVersion1Request, SetDomainVersion1Response>("To Set Domain Version 1 Response", 380, new MessagePartConverter<GetDomainVersion1Request, SetDomainVersion1Response>(ToSetResponse))};
            }
        }
        
        /// <summary>
        /// Mirror of RequestConverters in the other direction: a GetDomainVersion1Response becomes
        /// a SetDomainVersion1Request. This pairing fits the field layout, because every body
        /// descriptor accepts exactly those two classes.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<GetDomainVersion1Response, SetDomainVersion1Request>("To Set Domain Version 1 Request", 380, new MessagePartConverter<GetDomainVersion1Response, SetDomainVersion1Request>(ToSetRequest))};
            }
        }
        
        /// <summary>
        /// Static adapter whose signature matches the MessagePartConverter delegate built in
        /// RequestConverters. It adds no logic and returns the result of the source's own
        /// ToSetResponse unchanged.
        /// </summary>
        private static SetDomainVersion1Response ToSetResponse(GetDomainVersion1Request source)
        {
            return source.ToSetResponse();
        }
        
        /// <summary>
        /// Same adapter role for ResponseConverters. The result of the response's ToSetRequest is
        /// passed through untouched.
        /// </summary>
        private static SetDomainVersion1Request ToSetRequest(GetDomainVersion1Response source)
        {
            return source.ToSetRequest();
        }
        
        /// <summary>
        /// Lists all twelve field descriptors with UsageCount first. GetResponseFields has the same
        /// twelve with UsageCount last, so code that relies on position must use the right list.
        /// Each call creates new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                    new UsageCountResponseFieldDescriptor(),
                    new IdIDFieldDescriptor(),
                    new SelectorTypeRequestFieldDescriptor(),
                    new SelectorValuesCountRequestFieldDescriptor(),
                    new SelectorValuesRequestFieldDescriptor(),
                    new FlagsRequestFieldDescriptor(),
                    new DownstreamRulesCountRequestFieldDescriptor(),
                    new DownstreamRulesRequestFieldDescriptor(),
                    new UpstreamRulesCountRequestFieldDescriptor(),
                    new UpstreamRulesRequestFieldDescriptor(),
                    new MulticastLinksCountRequestFieldDescriptor(),
                    new MulticastLinksRequestFieldDescriptor()};
        }
        
        /// <summary>
        /// Id is the only identifying field. IdIDFieldDescriptor is also the only descriptor that
        /// accepts all four messages: the get and set requests and the get and set responses.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                    new IdIDFieldDescriptor()};
        }
        
        /// <summary>
        /// The get request holds only the Id. Applying any other descriptor in this file to a
        /// GetDomainVersion1Request ends in ArgumentException, because none of them test for that
        /// type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                    new IdIDFieldDescriptor()};
        }
        
        /// <summary>
        /// Order is Id, then the selector type, then each count followed by its list, with flags
        /// between the selector values and the downstream rules, and UsageCount last. Descriptors
        /// whose names end in Request still apply here, since each of them also accepts
        /// GetDomainVersion1Response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                    new IdIDFieldDescriptor(),
                    new SelectorTypeRequestFieldDescriptor(),
                    new SelectorValuesCountRequestFieldDescriptor(),
                    new SelectorValuesRequestFieldDescriptor(),
                    new FlagsRequestFieldDescriptor(),
                    new DownstreamRulesCountRequestFieldDescriptor(),
                    new DownstreamRulesRequestFieldDescriptor(),
                    new UpstreamRulesCountRequestFieldDescriptor(),
                    new UpstreamRulesRequestFieldDescriptor(),
                    new MulticastLinksCountRequestFieldDescriptor(),
                    new MulticastLinksRequestFieldDescriptor(),
                    new UsageCountResponseFieldDescriptor()};
        }
        
        /// <summary>
        /// Reads and writes UsageCount, which only GetDomainVersion1Response carries; both set
        /// messages and the get request are rejected. Unlike the count descriptors, it does not
        /// override CanSetValue, so whatever the base class reports stays in force.
        /// </summary>
        private class UsageCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            
            public override string ShortName
            {
                get
                {
                    return "UsageCount";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Usage Count";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Usage count (included oly in the get response)";
                }
            }
            
            /// <summary>
            /// A null parent throws ArgumentNullException before any type test. A non-null parent
            /// that is neither GetDomainVersion1Response nor derived from it throws
            /// ArgumentException.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                // IsAssignableFrom(parent.GetType()) holds for the class itself and for any
                // subclass, so it acts like an is test. A derived response class is therefore
                // accepted too.
                if (((parent != null) 
                            && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDomainVersion1Response)(parent)).UsageCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Uses the same two guards as GetValue. Any ushort from 0 to 65535 is written as
            /// given; nothing in this method narrows the range.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    ((GetDomainVersion1Response)(parent)).UsageCount = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        
        /// <summary>
        /// Id descriptor. It is the one field every domain version 1 message in this file carries,
        /// which lets both converters and the ID list rely on it.
        /// </summary>
        private class IdIDFieldDescriptor : FieldDescriptor<ushort>
        {
            
            public override string ShortName
            {
                get
                {
                    return "Id";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "ID";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Domain ID (user-defined)";
                }
            }
            
            /// <summary>
            /// Types are tried in this order: set request, set response, get request, get response.
            /// The first match wins, so an object assignable to more than one of these would be
            /// read through the earliest.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDomainVersion1Request)(parent)).Id;
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDomainVersion1Response)(parent)).Id;
                }
                if (((parent != null) 
                            && typeof(GetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDomainVersion1Request)(parent)).Id;
                }
                if (((parent != null) 
                            && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDomainVersion1Response)(parent)).Id;
                }
                // Reached only by a non-null parent that matches none of the four message types.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// The nested else blocks keep the same test order as GetValue, so a read and a write
            /// of Id on one object always go to the same property.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    ((SetDomainVersion1Request)(parent)).Id = value;
                }
                else
                {
                    if (((parent != null) 
                                && typeof(SetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                    {
                        ((SetDomainVersion1Response)(parent)).Id = value;
                    }
                    else
                    {
                        if (((parent != null) 
                                    && typeof(GetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                        {
                            ((GetDomainVersion1Request)(parent)).Id = value;
                        }
                        else
                        {
                            if (((parent != null) 
                                        && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                            {
                                ((GetDomainVersion1Response)(parent)).Id = value;
                            }
                            else
                            {
                                // Thrown only after all four type tests fail, so nothing has been
                                // written to the parent by then.
                                throw new ArgumentException("parent was not of correct type for this field");
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Selector type, stored as the DomainSelector enum. It lives only on
        /// SetDomainVersion1Request and GetDomainVersion1Response, the two messages that carry the
        /// full domain body.
        /// </summary>
        private class SelectorTypeRequestFieldDescriptor : FieldDescriptor<DomainSelector>
        {
            
            public override string ShortName
            {
                get
                {
                    return "SelectorType";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Selector Type";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Selector type";
                }
            }
            
            /// <summary>
            /// Checks SetDomainVersion1Request first, then GetDomainVersion1Response. A get request
            /// or set response falls through to ArgumentException even though both carry an Id.
            /// </summary>
            public override DomainSelector GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDomainVersion1Request)(parent)).SelectorType;
                }
                if (((parent != null) 
                            && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDomainVersion1Response)(parent)).SelectorType;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Stores the enum value exactly as passed. This method does not compare it against the
            /// declared DomainSelector members.
            /// </summary>
            public override void SetValue(object parent, DomainSelector value)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    ((SetDomainVersion1Request)(parent)).SelectorType = value;
                }
                else
                {
                    if (((parent != null) 
                                && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                    {
                        ((GetDomainVersion1Response)(parent)).SelectorType = value;
                    }
                    else
                    {
                        throw new ArgumentException("parent was not of correct type for this field");
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only count of selector values, typed as byte, so 0 to 255. It overrides no
        /// SetValue, so this class only ever reads the parent's SelectorValuesCount.
        /// </summary>
        private class SelectorValuesCountRequestFieldDescriptor : FieldDescriptor<byte>
        {
            
            public override string ShortName
            {
                get
                {
                    return "SelectorValuesCount";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Selector Values Count";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Number of elements in Selector Values";
                }
            }
            
            /// <summary>
            /// Returning false tells the caller that this field cannot be written through the
            /// descriptor. The matching list field, SelectorValues, does accept writes.
            /// </summary>
            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }
            
            /// <summary>
            /// Reports the stored byte unchanged, so 0 comes back as 0 rather than being treated as
            /// missing. Parent handling follows the same null-then-type order as the other body
            /// fields.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDomainVersion1Request)(parent)).SelectorValuesCount;
                }
                if (((parent != null) 
                            && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDomainVersion1Response)(parent)).SelectorValuesCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Selector values, held as a BoundedList of DomainSelectorValue on the set request and on
        /// the get response.
        /// </summary>
        private class SelectorValuesRequestFieldDescriptor : FieldDescriptor<BoundedList<DomainSelectorValue>>
        {
            
            public override string ShortName
            {
                get
                {
                    return "SelectorValues";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Selector Values";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Selector values";
                }
            }
            
            /// <summary>
            /// Builds list metadata anew on each call. Its second argument is 255, the largest
            /// value the byte-typed SelectorValuesCount can report. It also passes a fresh
            /// descriptor of this same class, so the list info points back at this field; the first
            /// and last arguments are null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<DomainSelectorValue>(null, 255, new SelectorValuesRequestFieldDescriptor(), null);
            }
            
            /// <summary>
            /// Returns whatever the parent's property yields, without copying in this method.
            /// Callers that change the result should not assume they hold a private copy.
            /// </summary>
            public override BoundedList<DomainSelectorValue> GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDomainVersion1Request)(parent)).SelectorValues;
                }
                if (((parent != null) 
                            && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDomainVersion1Response)(parent)).SelectorValues;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Replaces the whole list on the parent in one assignment, passing the value through
            /// as received. The count has no setter here, so this code never writes
            /// SelectorValuesCount separately.
            /// </summary>
            public override void SetValue(object parent, BoundedList<DomainSelectorValue> value)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    ((SetDomainVersion1Request)(parent)).SelectorValues = value;
                }
                else
                {
                    if (((parent != null) 
                                && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                    {
                        ((GetDomainVersion1Response)(parent)).SelectorValues = value;
                    }
                    else
                    {
                        throw new ArgumentException("parent was not of correct type for this field");
                    }
                }
            }
        }
        
        /// <summary>
        /// Domain flags, stored as the DomainFlags enum on the set request and the get response.
        /// Unlike the lists, this field has no count or list metadata.
        /// </summary>
        private class FlagsRequestFieldDescriptor : FieldDescriptor<DomainFlags>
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
                    return "Domain flags";
                }
            }
            
            /// <summary>
            /// Same shape as the other body getters: null is rejected first, then
            /// SetDomainVersion1Request is tried before GetDomainVersion1Response.
            /// </summary>
            public override DomainFlags GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDomainVersion1Request)(parent)).Flags;
                }
                if (((parent != null) 
                            && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDomainVersion1Response)(parent)).Flags;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Assigns the combined enum value in one step. Individual flags are not merged with
            /// the value already on the parent, so passing a single flag replaces all the others.
            /// </summary>
            public override void SetValue(object parent, DomainFlags value)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    ((SetDomainVersion1Request)(parent)).Flags = value;
                }
                else
                {
                    if (((parent != null) 
                                && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                    {
                        ((GetDomainVersion1Response)(parent)).Flags = value;
                    }
                    else
                    {
                        throw new ArgumentException("parent was not of correct type for this field");
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only byte count for DownstreamRules. Like the other three counts, it overrides
        /// CanSetValue to false and defines no SetValue.
        /// </summary>
        private class DownstreamRulesCountRequestFieldDescriptor : FieldDescriptor<byte>
        {
            
            public override string ShortName
            {
                get
                {
                    return "DownstreamRulesCount";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Downstream Rules Count";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Number of elements in Downstream Rules";
                }
            }
            
            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }
            
            /// <summary>
            /// Reads DownstreamRulesCount from whichever of the two body-carrying messages the
            /// parent is. Any other parent type ends in ArgumentException.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDomainVersion1Request)(parent)).DownstreamRulesCount;
                }
                if (((parent != null) 
                            && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDomainVersion1Response)(parent)).DownstreamRulesCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Downstream filter rules, held as a BoundedList of OltRuleEntry. UpstreamRules uses the
        /// same element type and the same numbers in its list metadata.
        /// </summary>
        private class DownstreamRulesRequestFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            
            public override string ShortName
            {
                get
                {
                    return "DownstreamRules";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Downstream Rules";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Downstream domain filter rules";
                }
            }
            
            /// <summary>
            /// The second argument is 16, well below the 255 that the byte count could hold.
            /// UpstreamRules also passes 16, and MulticastLinks passes 4.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltRuleEntry>(null, 16, new DownstreamRulesRequestFieldDescriptor(), null);
            }
            
            /// <summary>
            /// Returns the list exactly as the parent property gives it, after the usual null and
            /// type tests.
            /// </summary>
            public override BoundedList<OltRuleEntry> GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDomainVersion1Request)(parent)).DownstreamRules;
                }
                if (((parent != null) 
                            && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDomainVersion1Response)(parent)).DownstreamRules;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Replaces the downstream list as a whole. Setting the upstream or multicast lists is
            /// done through their own descriptors, each with the same two-type test.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltRuleEntry> value)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    ((SetDomainVersion1Request)(parent)).DownstreamRules = value;
                }
                else
                {
                    if (((parent != null) 
                                && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                    {
                        ((GetDomainVersion1Response)(parent)).DownstreamRules = value;
                    }
                    else
                    {
                        throw new ArgumentException("parent was not of correct type for this field");
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only byte count for UpstreamRules, taken from the parent's UpstreamRulesCount
        /// property.
        /// </summary>
        private class UpstreamRulesCountRequestFieldDescriptor : FieldDescriptor<byte>
        {
            
            public override string ShortName
            {
                get
                {
                    return "UpstreamRulesCount";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Upstream Rules Count";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Number of elements in Upstream Rules";
                }
            }
            
            /// <summary>
            /// False tells the caller that this count is not written through the descriptor.
            /// UpstreamRules itself accepts writes.
            /// </summary>
            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }
            
            /// <summary>
            /// Shares the null-then-type guard order with every other body getter, so a get request
            /// passed here ends in ArgumentException.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDomainVersion1Request)(parent)).UpstreamRulesCount;
                }
                if (((parent != null) 
                            && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDomainVersion1Response)(parent)).UpstreamRulesCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Upstream filter rules, the second OltRuleEntry list. It is kept apart from
        /// DownstreamRules on both messages.
        /// </summary>
        private class UpstreamRulesRequestFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            
            public override string ShortName
            {
                get
                {
                    return "UpstreamRules";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Upstream Rules";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Upstream domain filter rules";
                }
            }
            
            /// <summary>
            /// Builds the same kind of metadata as DownstreamRules, including 16 as the second
            /// argument and a new instance of this class for the element field.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltRuleEntry>(null, 16, new UpstreamRulesRequestFieldDescriptor(), null);
            }
            
            /// <summary>
            /// Tries SetDomainVersion1Request before GetDomainVersion1Response and returns the
            /// property's value from the first match.
            /// </summary>
            public override BoundedList<OltRuleEntry> GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDomainVersion1Request)(parent)).UpstreamRules;
                }
                if (((parent != null) 
                            && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDomainVersion1Response)(parent)).UpstreamRules;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Replaces the upstream list in one assignment. Whatever value is passed, including
            /// null, reaches the parent unchanged by this method.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltRuleEntry> value)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    ((SetDomainVersion1Request)(parent)).UpstreamRules = value;
                }
                else
                {
                    if (((parent != null) 
                                && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                    {
                        ((GetDomainVersion1Response)(parent)).UpstreamRules = value;
                    }
                    else
                    {
                        throw new ArgumentException("parent was not of correct type for this field");
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only byte count for MulticastLinks, the last of the four count fields in both field
        /// lists.
        /// </summary>
        private class MulticastLinksCountRequestFieldDescriptor : FieldDescriptor<byte>
        {
            
            public override string ShortName
            {
                get
                {
                    return "MulticastLinksCount";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Multicast Links Count";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Number of elements in Multicast Links";
                }
            }
            
            /// <summary>
            /// As with the other counts, false here and the missing SetValue together leave this
            /// field readable only.
            /// </summary>
            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }
            
            /// <summary>
            /// Reads MulticastLinksCount from the set request or the get response. Any other
            /// non-null parent ends in ArgumentException.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDomainVersion1Request)(parent)).MulticastLinksCount;
                }
                if (((parent != null) 
                            && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDomainVersion1Response)(parent)).MulticastLinksCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Multicast link provisioning entries, held as a BoundedList of DomainLegacyMulticastLink.
        /// It is the last field in GetAllFields.
        /// </summary>
        private class MulticastLinksRequestFieldDescriptor : FieldDescriptor<BoundedList<DomainLegacyMulticastLink>>
        {
            
            public override string ShortName
            {
                get
                {
                    return "MulticastLinks";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Multicast Links";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Multicast link provisioning";
                }
            }
            
            /// <summary>
            /// Passes 4 as the second argument, the smallest of the three list metadata values in
            /// this file, together with a fresh instance of this descriptor.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<DomainLegacyMulticastLink>(null, 4, new MulticastLinksRequestFieldDescriptor(), null);
            }
            
            /// <summary>
            /// Returns the parent's MulticastLinks value directly once the parent passes the null
            /// and type tests.
            /// </summary>
            public override BoundedList<DomainLegacyMulticastLink> GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDomainVersion1Request)(parent)).MulticastLinks;
                }
                if (((parent != null) 
                            && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDomainVersion1Response)(parent)).MulticastLinks;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Replaces the multicast list on the parent. Like every setter here, it tests the set
            /// request first and then the get response.
            /// </summary>
            public override void SetValue(object parent, BoundedList<DomainLegacyMulticastLink> value)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())))
                {
                    ((SetDomainVersion1Request)(parent)).MulticastLinks = value;
                }
                else
                {
                    if (((parent != null) 
                                && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())))
                    {
                        ((GetDomainVersion1Response)(parent)).MulticastLinks = value;
                    }
                    else
                    {
                        // Reached when the parent is non-null but is neither body-carrying
                        // message, so no property has been written.
                        throw new ArgumentException("parent was not of correct type for this field");
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591
