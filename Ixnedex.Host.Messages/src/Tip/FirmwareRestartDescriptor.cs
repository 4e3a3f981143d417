/*
 * Describes message 329 by pairing FirmwareRestartRequest with FirmwareRestartResponse under the
 * network-parameter category. It flags a small expected response and offers no converters to other
 * message types.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Firmware Restart Descriptor
    /// </summary>
    internal class FirmwareRestartDescriptor : MessageDescriptor
    {
        public FirmwareRestartDescriptor()
            :base(
                typeof(FirmwareRestartRequest),
                typeof(FirmwareRestartResponse),
                329,
                "FirmwareRestart",
                "Firmware Restart",
                "Request OLT Firmware restart",
                Categories.NetworkParams
            )
        {}

		/// <summary>
		/// This matches the AtOptions attribute placed on FirmwareRestartRequest.
		/// </summary>
		public override MessageOptions Options { get { return
            MessageOptions.SmallExpectedResponse;
        } }

        public override IEnumerable<IMessageConverter> RequestConverters { get {
            // Empty arrays rather than null, so callers can enumerate the converters without a
            // null check.
            return new IMessageConverter[0];
        }}

        public override IEnumerable<IMessageConverter> ResponseConverters { get {
            return new IMessageConverter[0];
        }}
    }
}
