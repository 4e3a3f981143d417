/*
 * Publishes the metadata for message 0x009B: its request and response types, names, category, and
 * the field descriptors that read and write Port, FieldsCount and Fields on the message objects.
 * RequestConverters turns a GetOnuLueFieldSelectorsRequest into a SetOnuLueFieldSelectorsResponse,
 * and ResponseConverters turns a GetOnuLueFieldSelectorsResponse into a
 * SetOnuLueFieldSelectorsRequest. Both converters target ID 0x009C and copy Port, and the response
 * converter also copies Fields. Port is the only ID field and exists on both sides, while
 * FieldsCount and Fields exist only on the response. The Fields descriptor names the FieldsCount
 * descriptor as its count, which keeps the list and its count paired.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///     Describes the "GetOnuLueFieldSelectors" host management message.
    /// </summary>
    internal class GetOnuLueFieldSelectorsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passes the request type, response type, ID 0x009B, two name strings, a description and
        /// the OnuManagement category to the base descriptor.
        /// </summary>
        public GetOnuLueFieldSelectorsDescriptor()
            : base(
                typeof(GetOnuLueFieldSelectorsRequest), 
                typeof(GetOnuLueFieldSelectorsResponse), 
                0x009B, 
                "GetOnuLueFieldSelectors", 
                "Get ONU LUE Field Selectors", 
                "Changes the field selectors on the LUE of an ONU", 
                Categories.OnuManagement)
        {
        }

        /// <inheritdoc/>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Each read builds a new array, so callers get a fresh converter instance every time.
            get
            {
                // The single converter is labelled for ID 0x009C and delegates to ToSetResponse
                // below, which copies only Port because Port is the request's only field.
                return new IMessageConverter[]
                {
                    new MessageConverter<
                        GetOnuLueFieldSelectorsRequest,
                        SetOnuLueFieldSelectorsResponse>(
                            "Set ONU LUE Field Selectors Response",
                            0x009C,
                            ToSetResponse),
                };
            }
        }

        /// <inheritdoc/>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // Mirrors RequestConverters but starts from the response type.
            get
            {
                // Also targets ID 0x009C, and ToSetRequest copies both Port and Fields, so the Set
                // request carries the selectors that were read.
                return new IMessageConverter[]
                {
                    new MessageConverter<
                        GetOnuLueFieldSelectorsResponse,
                        SetOnuLueFieldSelectorsRequest>(
                            "Set ONU LUE Field Selectors Request",
                            0x009C,
                            ToSetRequest),
                };
            }
        }

        #region >> Request Message Message Conversions <<
        /// <summary>
        /// A static wrapper whose shape matches the delegate the MessageConverter constructor
        /// takes; the copying itself is done by GetOnuLueFieldSelectorsRequest.ToSetResponse.
        /// </summary>
        private static SetOnuLueFieldSelectorsResponse ToSetResponse(GetOnuLueFieldSelectorsRequest source)
        {
            // The new response receives Port.Clone() rather than the same Port reference.
            return source.ToSetResponse();
        }

        #endregion
        #region >> Response Message Message Conversions <<
        /// <summary>
        /// The same wrapper pattern for the response side.
        /// </summary>
        private static SetOnuLueFieldSelectorsRequest ToSetRequest(GetOnuLueFieldSelectorsResponse source)
        {
            // Port and Fields both go through Clone() instead of being shared with the new
            // request.
            return source.ToSetRequest();
        }

        #endregion

        /// <inheritdoc/>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // This returns the same list, in the same order, as GetResponseFields, because the
            // request's only field, Port, is also in the response. Every call creates new
            // descriptor instances.
            return new IFieldDescriptor[]
            {
                // -- start auto generated GetFieldEnumerator code ----
                new GetOnuLueFieldSelectors_IDField_PortFieldDescriptor(),
                new GetOnuLueFieldSelectors_Response_FieldsCountFieldDescriptor(),
                new GetOnuLueFieldSelectors_Response_FieldsFieldDescriptor(),
                // -- end auto generated GetFieldEnumerator code ----
            };
        }

        /// <inheritdoc/>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Port is the only ID field. After a successful send, SendResult compares the
            // request's Port with the response's Port and throws IDFieldMismatchException when
            // they differ.
            return new IFieldDescriptor[]
            {
                // -- start auto generated GetFieldEnumerator code ----
                new GetOnuLueFieldSelectors_IDField_PortFieldDescriptor(),
                // -- end auto generated GetFieldEnumerator code ----
            };
        }

        /// <inheritdoc/>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries only Port, which the request's GetByteLength counts as 8 bytes.
            return new IFieldDescriptor[]
            {
                // -- start auto generated GetFieldEnumerator code ----
                new GetOnuLueFieldSelectors_IDField_PortFieldDescriptor(),
                // -- end auto generated GetFieldEnumerator code ----
            };
        }

        /// <inheritdoc/>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The order follows the packed response layout: Port, then the one-byte count, then
            // the selector entries. For example, three selectors give 8 + 1 + 3 × 5 = 24 bytes.
            return new IFieldDescriptor[]
            {
                // -- start auto generated GetFieldEnumerator code ----
                new GetOnuLueFieldSelectors_IDField_PortFieldDescriptor(),
                new GetOnuLueFieldSelectors_Response_FieldsCountFieldDescriptor(),
                new GetOnuLueFieldSelectors_Response_FieldsFieldDescriptor(),
                // -- end auto generated GetFieldEnumerator code ----
            };
        }
    }

    #region "ID" direction field descriptors.
    /// <summary>
    /// Describes the `Port` attribute.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1302:InterfaceNamesMustBeginWithI", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1001:CommasMustBeSpacedCorrectly", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Ignore")]
    internal class GetOnuLueFieldSelectors_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuLueFieldSelectorsRequestBase, GetOnuLueFieldSelectorsResponseBase>
    {
        /// <summary>
        /// One descriptor serves both directions: it derives from the three-argument
        /// FieldDescriptor and overloads GetValue and SetValue for the request base and for the
        /// response base.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1003:SymbolsMustBeSpacedCorrectly", Justification = "Ignore")]
        public GetOnuLueFieldSelectors_IDField_PortFieldDescriptor()
            : base(
                "Port", 
                "Port", 
                "Target ONU port")
        {
        }

        #region >> Getter/Setter for Request Class <<        
        /// <inheritdoc/>
        public override PortLabel GetValue(GetOnuLueFieldSelectorsRequestBase parent)
        {
            // Reads the property directly, without making a copy.
            return parent.Port;
        }

        /// <inheritdoc/>
        public override void SetValue(GetOnuLueFieldSelectorsRequestBase parent, PortLabel value)
        {
            // The request setter throws ArgumentNullException for null and raises no change event
            // when the value equals the current Port.
            parent.Port = value;
        }
        #endregion
        #region >> Getter/Setter for Response Class <<        
        /// <inheritdoc/>
        public override PortLabel GetValue(GetOnuLueFieldSelectorsResponseBase parent)
        {
            // The same access on the response base, so both sides of an exchange expose Port
            // through one descriptor.
            return parent.Port;
        }

        /// <inheritdoc/>
        public override void SetValue(GetOnuLueFieldSelectorsResponseBase parent, PortLabel value)
        {
            // The response setter applies the same null check and equality check as the request
            // setter.
            parent.Port = value;
        }
        #endregion
    }
    #endregion
    #region "Response" direction field descriptors.
    /// <summary>
    /// Describes the `FieldsCount` attribute.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1302:InterfaceNamesMustBeginWithI", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1001:CommasMustBeSpacedCorrectly", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Ignore")]
    internal class GetOnuLueFieldSelectors_Response_FieldsCountFieldDescriptor : FieldDescriptor<Byte, GetOnuLueFieldSelectorsResponseBase>
    {
        /// <summary>
        /// FieldsCount has no backing field; the response computes it as Fields.Count cast to Byte.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1003:SymbolsMustBeSpacedCorrectly", Justification = "Ignore")]
        public GetOnuLueFieldSelectors_Response_FieldsCountFieldDescriptor()
            : base(
                "FieldsCount", 
                "Fields Count", 
                "Number of elements in Fields")
        {
        }

        /// <inheritdoc/>
        public override bool CanSetValue
        {
            // Writing is refused because the count follows the list; to change it, add or remove
            // entries through the Fields descriptor.
            get { return false; }
        }

        /// <inheritdoc/>
        public override Byte GetValue(GetOnuLueFieldSelectorsResponseBase parent)
        {
            // For example, with two selectors in Fields this returns 2.
            return parent.FieldsCount;
        }
    }

    /// <summary>
    /// Describes the `Fields` attribute.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1302:InterfaceNamesMustBeginWithI", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1001:CommasMustBeSpacedCorrectly", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Ignore")]
    internal class GetOnuLueFieldSelectors_Response_FieldsFieldDescriptor : FieldDescriptor<BoundedList<Structures.OnuFieldSelector>, GetOnuLueFieldSelectorsResponseBase>
    {
        /// <summary>
        /// Wraps the bounded list of OnuFieldSelector entries, each of which adds 5 bytes to the
        /// response length.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1003:SymbolsMustBeSpacedCorrectly", Justification = "Ignore")]
        public GetOnuLueFieldSelectors_Response_FieldsFieldDescriptor()
            : base(
                "Fields", 
                "Fields", 
                "LUE Field selectors")
        {
        }

        /// <inheritdoc/>
        public override IListFieldInfo GetListInfo()
        {
            // A new FieldsCount descriptor goes in as the third argument, which ties this list to
            // its count field; the other three arguments are null.
            return new ListFieldInfo<Structures.OnuFieldSelector>(null, null, new GetOnuLueFieldSelectors_Response_FieldsCountFieldDescriptor(), null);
        }

        /// <inheritdoc/>
        public override BoundedList<Structures.OnuFieldSelector> GetValue(GetOnuLueFieldSelectorsResponseBase parent)
        {
            // Returns the live list, so adding entries through it changes FieldsCount and the
            // packed length at once.
            return parent.Fields;
        }

        /// <inheritdoc/>
        public override void SetValue(GetOnuLueFieldSelectorsResponseBase parent, BoundedList<Structures.OnuFieldSelector> value)
        {
            // The response setter throws ArgumentNullException for null. It throws
            // ArgumentException unless the new list has the same MinimumEntries and MaximumEntries
            // as the current one.
            parent.Fields = value;
        }
    }
    #endregion
}
