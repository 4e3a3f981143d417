/*
 * Registers the clear-allowed-links request and response types under message ID 294, with their
 * display names, description and the Telbezo category.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    #region Descriptor

    class TelbezoOltClearAllowedLinksDescriptor : MessageDescriptor
    {
        public TelbezoOltClearAllowedLinksDescriptor() :
			base( typeof(TelbezoOltClearAllowedLinksRequest), typeof(TelbezoOltClearAllowedLinksResponse), 294, "TelbezoOltClearAllowedLinks" , "Telbezo OLT Clear Allowed Links", "Clear OLT allowed links list", Categories.Telbezo)
		{
		}
		/// <summary>
		/// No converters are supplied in either direction; each call returns a new empty array.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] { }; }
		}

    }

	#endregion
}
