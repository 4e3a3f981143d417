/*
 * Describes message 380, which manages user-defined domains, for the message framework. The
 * descriptor names the request and response types and the display text and category. It also
 * supplies converters that turn the set messages into the matching Get Domain Version 1 messages
 * and lists field descriptors for the request, the response and the ID. Each nested field
 * descriptor reads or writes one property on whatever message object it is handed. It tests the
 * object's runtime type against a fixed list in order, acts on the first match, throws
 * ArgumentNullException for null and throws ArgumentException when no type matches.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;

    /// <summary>
    /// Callers that hold only this descriptor can reach both message types and every field through
    /// the overrides below, without referring to the message classes directly.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "class dependency ordering")]
    internal sealed class SetDomainVersion1Descriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(SetDomainVersion1Request); } }
        public override Type ResponseType { get { return typeof(SetDomainVersion1Response); } }
        /// <summary>
        /// Message code 380 identifies the set pair; both converters below pass 0x017B as their
        /// code.
        /// </summary>
        public override ushort MessageID { get { return 380; } }
        /// <summary>
        /// ShortName, LongName and Description are display text only; Category places the message
        /// in the Domain group.
        /// </summary>
        public override string ShortName { get { return "SetDomainVersion1"; } }
        public override string LongName { get { return "Set Domain Version 1"; } }
        public override string Description { get { return "Manage user-defined domains"; } }
        public override ICategory Category { get { return Categories.Domain; } }
        /// <summary>
        /// Converts a set request into a GetDomainVersion1Response by delegating to the request's
        /// own ToGetResponse; the explicit delegate cast binds the private static method to the
        /// MessagePartConverter signature the constructor expects.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{new MessageConverter<SetDomainVersion1Request, GetDomainVersion1Response>("To Get Domain Version 1 Response", 0x017B, (MessagePartConverter<SetDomainVersion1Request, GetDomainVersion1Response>)ToGetResponse)}; } }
        /// <summary>
        /// The reverse pairing turns a set response, whose only listed field is Id, into a
        /// GetDomainVersion1Request through the response's ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[]{new MessageConverter<SetDomainVersion1Response, GetDomainVersion1Request>("To Get Domain Version 1 Request", 0x017B, (MessagePartConverter<SetDomainVersion1Response, GetDomainVersion1Request>)ToGetRequest)}; } }
        private static GetDomainVersion1Response ToGetResponse(SetDomainVersion1Request source) { return source.ToGetResponse(); }
        private static GetDomainVersion1Request ToGetRequest(SetDomainVersion1Response source) { return source.ToGetRequest(); }

        /// <summary>
        /// Each list field follows its count field in this order. Every call builds a new array of
        /// new descriptors, so a caller can keep or change the result without affecting other
        /// callers.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[]{new IdIDFieldDescriptor(), new SelectorTypeRequestFieldDescriptor(), new SelectorValuesCountRequestFieldDescriptor(), new SelectorValuesRequestFieldDescriptor(), new FlagsRequestFieldDescriptor(), new DownstreamRulesCountRequestFieldDescriptor(), new DownstreamRulesRequestFieldDescriptor(), new UpstreamRulesCountRequestFieldDescriptor(), new UpstreamRulesRequestFieldDescriptor(), new MulticastLinksCountRequestFieldDescriptor(), new MulticastLinksRequestFieldDescriptor()}; }
        /// <summary>
        /// Id is the only field returned as the identifying field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[]{new IdIDFieldDescriptor()}; }
        /// <summary>
        /// Same eleven descriptors in the same order as GetAllFields, so the request exposes every
        /// field of this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[]{new IdIDFieldDescriptor(), new SelectorTypeRequestFieldDescriptor(), new SelectorValuesCountRequestFieldDescriptor(), new SelectorValuesRequestFieldDescriptor(), new FlagsRequestFieldDescriptor(), new DownstreamRulesCountRequestFieldDescriptor(), new DownstreamRulesRequestFieldDescriptor(), new UpstreamRulesCountRequestFieldDescriptor(), new UpstreamRulesRequestFieldDescriptor(), new MulticastLinksCountRequestFieldDescriptor(), new MulticastLinksRequestFieldDescriptor()}; }
        /// <summary>
        /// The response exposes only Id, the same single field as GetIDFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[]{new IdIDFieldDescriptor()}; }

        /// <summary>
        /// Id is the only field here that works on all four domain message types: set request, set
        /// response, get request and get response. The types are tested in that order.
        /// </summary>
        private sealed class IdIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "Id"; } }
            public override string LongName { get { return "ID"; } }
            public override string Description { get { return "Domain ID (user-defined)"; } }
            /// <summary>
            /// A null parent throws ArgumentNullException before any type test. An object of none
            /// of the four types throws ArgumentException, and the first matching type decides
            /// which Id property is read.
            /// </summary>
            public override ushort GetValue(object parent) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){return ((SetDomainVersion1Request)parent).Id;}if(parent!=null && typeof(SetDomainVersion1Response).IsAssignableFrom(parent.GetType())){return ((SetDomainVersion1Response)parent).Id;}if(parent!=null && typeof(GetDomainVersion1Request).IsAssignableFrom(parent.GetType())){return ((GetDomainVersion1Request)parent).Id;}if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){return ((GetDomainVersion1Response)parent).Id;}throw new ArgumentException("parent was not of correct type for this field");}
            /// <summary>
            /// Setting follows the same order and returns right after the first matching write, so
            /// at most one property is assigned per call.
            /// </summary>
            public override void SetValue(object parent, ushort value) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){((SetDomainVersion1Request)parent).Id=value;return;}  if(parent!=null && typeof(SetDomainVersion1Response).IsAssignableFrom(parent.GetType())){((SetDomainVersion1Response)parent).Id=value;return;}  if(parent!=null && typeof(GetDomainVersion1Request).IsAssignableFrom(parent.GetType())){((GetDomainVersion1Request)parent).Id=value;return;}  if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){((GetDomainVersion1Response)parent).Id=value;return;}  throw new ArgumentException("parent was not of correct type for this field"); }
        }

        /// <summary>
        /// This field and every field after it accept only SetDomainVersion1Request and
        /// GetDomainVersion1Response; the set response and the get request fall through to
        /// ArgumentException.
        /// </summary>
        private sealed class SelectorTypeRequestFieldDescriptor : FieldDescriptor<DomainSelector>
        {
            public override string ShortName { get { return "SelectorType"; } }
            public override string LongName { get { return "Selector Type"; } }
            public override string Description { get { return "Selector type"; } }
            /// <summary>
            /// The request type is tested before the get response, and whichever matches first
            /// supplies the value.
            /// </summary>
            public override DomainSelector GetValue(object parent) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){return ((SetDomainVersion1Request)parent).SelectorType;}if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){return ((GetDomainVersion1Response)parent).SelectorType;}throw new ArgumentException("parent was not of correct type for this field");}
            public override void SetValue(object parent, DomainSelector value) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){((SetDomainVersion1Request)parent).SelectorType=value;return;}  if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){((GetDomainVersion1Response)parent).SelectorType=value;return;}  throw new ArgumentException("parent was not of correct type for this field"); }
        }

        /// <summary>
        /// Count fields are read-only: CanSetValue is false and only GetValue is overridden, so
        /// through this descriptor the value can only be read from the message's
        /// SelectorValuesCount property.
        /// </summary>
        private sealed class SelectorValuesCountRequestFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "SelectorValuesCount"; } }
            public override string LongName { get { return "Selector Values Count"; } }
            public override string Description { get { return "Number of elements in Selector Values"; } }
            public override bool CanSetValue { get { return false; } }
            public override byte GetValue(object parent) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){return ((SetDomainVersion1Request)parent).SelectorValuesCount;}if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){return ((GetDomainVersion1Response)parent).SelectorValuesCount;}throw new ArgumentException("parent was not of correct type for this field");}
        }

        private sealed class SelectorValuesRequestFieldDescriptor : FieldDescriptor<BoundedList<DomainSelectorValue>>
        {
            public override string ShortName { get { return "SelectorValues"; } }
            public override string LongName { get { return "Selector Values"; } }
            public override string Description { get { return "Selector values"; } }
            /// <summary>
            /// Builds a new ListFieldInfo on every call from null, 255 and a fresh descriptor of
            /// this same class; 255 is also the largest value the byte-typed count field can hold.
            /// </summary>
            public override IListFieldInfo GetListInfo() {return new ListFieldInfo<DomainSelectorValue>(null, 255, new SelectorValuesRequestFieldDescriptor());}
            /// <summary>
            /// Like the other accessors, this returns the message's SelectorValues property as it
            /// stands and performs no bounds check of its own.
            /// </summary>
            public override BoundedList<DomainSelectorValue> GetValue(object parent) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){return ((SetDomainVersion1Request)parent).SelectorValues;}if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){return ((GetDomainVersion1Response)parent).SelectorValues;}throw new ArgumentException("parent was not of correct type for this field");}
            /// <summary>
            /// Assigns the list to whichever of the two supported types matches first; any bound
            /// checks are left to the message's own property setter.
            /// </summary>
            public override void SetValue(object parent, BoundedList<DomainSelectorValue> value) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){((SetDomainVersion1Request)parent).SelectorValues=value;return;}  if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){((GetDomainVersion1Response)parent).SelectorValues=value;return;}  throw new ArgumentException("parent was not of correct type for this field"); }
        }

        /// <summary>
        /// Same two-type dispatch as SelectorType, applied to the DomainFlags value.
        /// </summary>
        private sealed class FlagsRequestFieldDescriptor : FieldDescriptor<DomainFlags>
        {
            public override string ShortName { get { return "Flags"; } }
            public override string LongName { get { return "Flags"; } }
            public override string Description { get { return "Domain flags"; } }
            /// <summary>
            /// Throws ArgumentNullException for null, returns Flags from the first matching type,
            /// and otherwise throws ArgumentException.
            /// </summary>
            public override DomainFlags GetValue(object parent) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){return ((SetDomainVersion1Request)parent).Flags;}if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){return ((GetDomainVersion1Response)parent).Flags;}throw new ArgumentException("parent was not of correct type for this field");}
            public override void SetValue(object parent, DomainFlags value) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){((SetDomainVersion1Request)parent).Flags=value;return;}  if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){((GetDomainVersion1Response)parent).Flags=value;return;}  throw new ArgumentException("parent was not of correct type for this field"); }
        }

        /// <summary>
        /// Read-only count for DownstreamRules, built like SelectorValuesCount: CanSetValue is
        /// false and no setter is overridden.
        /// </summary>
        private sealed class DownstreamRulesCountRequestFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "DownstreamRulesCount"; } }
            public override string LongName { get { return "Downstream Rules Count"; } }
            public override string Description { get { return "Number of elements in Downstream Rules"; } }
            public override bool CanSetValue { get { return false; } }
            public override byte GetValue(object parent) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){return ((SetDomainVersion1Request)parent).DownstreamRulesCount;}if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){return ((GetDomainVersion1Response)parent).DownstreamRulesCount;}throw new ArgumentException("parent was not of correct type for this field");}
        }

        /// <summary>
        /// Downstream and upstream rule lists share the element type OltRuleEntry but have separate
        /// descriptors that read different properties.
        /// </summary>
        private sealed class DownstreamRulesRequestFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            public override string ShortName { get { return "DownstreamRules"; } }
            public override string LongName { get { return "Downstream Rules"; } }
            public override string Description { get { return "Downstream domain filter rules"; } }
            /// <summary>
            /// Passes 16 where SelectorValues passes 255; the upstream rules descriptor passes 16
            /// as well.
            /// </summary>
            public override IListFieldInfo GetListInfo() {return new ListFieldInfo<OltRuleEntry>(null, 16, new DownstreamRulesRequestFieldDescriptor());}
            public override BoundedList<OltRuleEntry> GetValue(object parent) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){return ((SetDomainVersion1Request)parent).DownstreamRules;}if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){return ((GetDomainVersion1Response)parent).DownstreamRules;}throw new ArgumentException("parent was not of correct type for this field");}
            /// <summary>
            /// Writes only to the DownstreamRules property, so a change here never touches the
            /// upstream list.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltRuleEntry> value) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){((SetDomainVersion1Request)parent).DownstreamRules=value;return;}  if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){((GetDomainVersion1Response)parent).DownstreamRules=value;return;}  throw new ArgumentException("parent was not of correct type for this field"); }
        }

        /// <summary>
        /// Read-only count for UpstreamRules, with the same pattern as the other count descriptors.
        /// </summary>
        private sealed class UpstreamRulesCountRequestFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "UpstreamRulesCount"; } }
            public override string LongName { get { return "Upstream Rules Count"; } }
            public override string Description { get { return "Number of elements in Upstream Rules"; } }
            public override bool CanSetValue { get { return false; } }
            public override byte GetValue(object parent) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){return ((SetDomainVersion1Request)parent).UpstreamRulesCount;}if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){return ((GetDomainVersion1Response)parent).UpstreamRulesCount;}throw new ArgumentException("parent was not of correct type for this field");}
        }

        /// <summary>
        /// Mirrors the downstream rules descriptor but reads and writes the UpstreamRules property.
        /// </summary>
        private sealed class UpstreamRulesRequestFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            public override string ShortName { get { return "UpstreamRules"; } }
            public override string LongName { get { return "Upstream Rules"; } }
            public override string Description { get { return "Upstream domain filter rules"; } }
            /// <summary>
            /// Passes 16, the same figure as the downstream rules.
            /// </summary>
            public override IListFieldInfo GetListInfo() {return new ListFieldInfo<OltRuleEntry>(null, 16, new UpstreamRulesRequestFieldDescriptor());}
            public override BoundedList<OltRuleEntry> GetValue(object parent) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){return ((SetDomainVersion1Request)parent).UpstreamRules;}if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){return ((GetDomainVersion1Response)parent).UpstreamRules;}throw new ArgumentException("parent was not of correct type for this field");}
            public override void SetValue(object parent, BoundedList<OltRuleEntry> value) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){((SetDomainVersion1Request)parent).UpstreamRules=value;return;}  if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){((GetDomainVersion1Response)parent).UpstreamRules=value;return;}  throw new ArgumentException("parent was not of correct type for this field"); }
        }

        /// <summary>
        /// Read-only count for MulticastLinks; CanSetValue is false.
        /// </summary>
        private sealed class MulticastLinksCountRequestFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "MulticastLinksCount"; } }
            public override string LongName { get { return "Multicast Links Count"; } }
            public override string Description { get { return "Number of elements in Multicast Links"; } }
            public override bool CanSetValue { get { return false; } }
            public override byte GetValue(object parent) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){return ((SetDomainVersion1Request)parent).MulticastLinksCount;}if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){return ((GetDomainVersion1Response)parent).MulticastLinksCount;}throw new ArgumentException("parent was not of correct type for this field");}
        }

        /// <summary>
        /// Handles the list of DomainLegacyMulticastLink entries on the two supported message
        /// types.
        /// </summary>
        private sealed class MulticastLinksRequestFieldDescriptor : FieldDescriptor<BoundedList<DomainLegacyMulticastLink>>
        {
            public override string ShortName { get { return "MulticastLinks"; } }
            public override string LongName { get { return "Multicast Links"; } }
            public override string Description { get { return "Multicast link provisioning"; } }
            /// <summary>
            /// Passes 4, the smallest figure given to any list field in this descriptor.
            /// </summary>
            public override IListFieldInfo GetListInfo() {return new ListFieldInfo<DomainLegacyMulticastLink>(null, 4, new MulticastLinksRequestFieldDescriptor());}
            public override BoundedList<DomainLegacyMulticastLink> GetValue(object parent) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){return ((SetDomainVersion1Request)parent).MulticastLinks;}if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){return ((GetDomainVersion1Response)parent).MulticastLinks;}throw new ArgumentException("parent was not of correct type for this field");}
            /// <summary>
            /// Same order as the other setters: null throws ArgumentNullException, then the set
            /// request, then the get response, otherwise ArgumentException.
            /// </summary>
            public override void SetValue(object parent, BoundedList<DomainLegacyMulticastLink> value) { if(parent==null){throw new ArgumentNullException("parent");} if(parent!=null && typeof(SetDomainVersion1Request).IsAssignableFrom(parent.GetType())){((SetDomainVersion1Request)parent).MulticastLinks=value;return;}  if(parent!=null && typeof(GetDomainVersion1Response).IsAssignableFrom(parent.GetType())){((GetDomainVersion1Response)parent).MulticastLinks=value;return;}  throw new ArgumentException("parent was not of correct type for this field"); }
        }
    }
}
