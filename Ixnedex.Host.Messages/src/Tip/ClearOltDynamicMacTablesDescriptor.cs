using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Clear OLT Dynamic MAC Tables - Clear all dynamic bridging entries from OLT
	/// </summary>
	internal class ClearOltDynamicMacTablesDescriptor : MessageDescriptor
	{
		public ClearOltDynamicMacTablesDescriptor() :
			base(typeof(ClearOltDynamicMacTablesRequest), typeof(ClearOltDynamicMacTablesResponse),
				41, "ClearOltDynamicMacTables", "Clear OLT Dynamic MAC Tables", "Clear all dynamic bridging entries from OLT", Categories.Classification)
		{
		}

        /// <summary>
		/// Gets all the converters for the defined request types
		/// </summary>
		/// <returns>A collection of converters responsible for request message types</returns>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {}; } }

		/// <summary>
		/// Gets all the converters for the defined response types
		/// </summary>
		/// <returns>A collection of converters responsible for response message types</returns>
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {}; } }

	}
}
