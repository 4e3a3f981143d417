/*
 * Describes the TELBEZO TFTP op code enumeration to the message framework by giving each entry a
 * name, a display name and a byte value, so a raw op code byte can be shown and picked by name.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class TelbezoTftpOpCodeDescriptor : EnumDescriptor<TelbezoTftpOpCode, byte>
	{
        #region EnumDescriptor<TelbezoTftpOpCode,byte> Members

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The listed values run from 2 to 11 with no entry for 0 or 1, so a byte outside that
            // range has no named entry in this descriptor.
            return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("WriteRequest", "Write Request", "", 2),
				new EnumEntryDescriptor<byte>("Data", "Data", "", 3),
				new EnumEntryDescriptor<byte>("Ack", "Ack", "", 4),
				new EnumEntryDescriptor<byte>("Error", "Error", "", 5),
				new EnumEntryDescriptor<byte>("EndDownloadRequest", "End Download Request", "", 6),
				new EnumEntryDescriptor<byte>("EndDownloadResponse", "End Download Response", "", 7),
				new EnumEntryDescriptor<byte>("ActivateImageRequest", "Activate Image Request", "", 8),
				new EnumEntryDescriptor<byte>("ActivateImageResponse", "Activate Image Response", "", 9),
				new EnumEntryDescriptor<byte>("CommitImageRequest", "Commit Image Request", "", 10),
				new EnumEntryDescriptor<byte>("CommitImageResponse", "Commit Image Response", "", 11),
			};
        }

        #endregion
		
		/// <summary>
		/// Every entry description and the type description are empty strings, so only the names
		/// carry meaning here.
		/// </summary>
		public TelbezoTftpOpCodeDescriptor() : base("TelbezoTftpOpCode", "TELBEZO TFTP Op Code", "", Categories.Misc, false) { }
	}
}
