/*
 * Exposes the number of UpstreamRules entries in a GetOltDomainRules response as a byte field,
 * read from the response's UpstreamRulesCount property; the UpstreamRules list descriptor passes
 * an instance of it into its list info.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The list count field descriptor for UpstreamRules
    /// </summary>
    internal class GetOltDomainRules_Response_UpstreamRulesCountFieldDescriptor : FieldDescriptor<byte, GetOltDomainRulesResponseBase>
    {
        public GetOltDomainRules_Response_UpstreamRulesCountFieldDescriptor()
            : base("UpstreamRulesCount", "Upstream Rules Count", "Number of elements in Upstream Rules")
        {
        }

        /// <summary>
        /// Returns false and there is no SetValue override, so this count is read-only through the
        /// descriptor.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(GetOltDomainRulesResponseBase parent)
        {
            return parent.UpstreamRulesCount;
        }
    }
}
