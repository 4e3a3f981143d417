using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Describes the Advertised list of a GetTelbezoOnuEthPortStatusResponse so generic message code
    /// can read, write and size it without knowing the response type.
    /// </summary>
    internal class GetTelbezoOnuEthPortStatus_Response_AdvertisedFieldDescriptor
        : FieldDescriptor<BoundedList<TelbezoOnuAutoCaps>, GetTelbezoOnuEthPortStatusResponse>
    {
        /// <summary>
        /// Advertised field descriptor ctor
        /// </summary>
        public GetTelbezoOnuEthPortStatus_Response_AdvertisedFieldDescriptor()
            : base("Advertised", "Advertised", "Advertised auto-negotiation abilities")
        {
            // constructor
        }

        /// <summary>
        /// Gets the ListFieldInfo describing this field
        /// </summary>
        /// <returns>The ListFieldInfo for this field</returns>
        public override IListFieldInfo GetListInfo()
        {
            // At most 32 entries; the entry count comes from the separate AdvertisedCount field
            // descriptor rather than being stored in the list itself.
            return new ListFieldInfo<TelbezoOnuAutoCaps>(
                null,
                32,
                new GetTelbezoOnuEthPortStatus_Response_AdvertisedCountFieldDescriptor(),
                null);
        }

        /// <summary>
        /// Gets the value of this field in the provided parent
        /// </summary>
        /// <param name="parent">The parent GetTelbezoOnuEthPortStatusResponse</param>
        /// <returns>The BoundedList of Advertised entries</returns>
        public override BoundedList<TelbezoOnuAutoCaps> GetValue(GetTelbezoOnuEthPortStatusResponse parent)
        {
            // Returns the live list, not a copy, so changes made by the caller show up in the
            // response.
            return parent.Advertised;
        }

        /// <summary>
        /// Sets the value of this field in the provided parent
        /// </summary>
        /// <param name="parent">The parent GetTelbezoOnuEthPortStatusResponse</param>
        /// <param name="value">The BoundedList of Advertised entries</param>
        public override void SetValue(GetTelbezoOnuEthPortStatusResponse parent, BoundedList<TelbezoOnuAutoCaps> value)
        {
            parent.Advertised = value;
        }
    }
}
