using System;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Clear OLT Dynamic MAC Tables Response is an implementation of the ACTION_CP_ID_CLEAR_UNICAST_MAC
	/// 0 bytes
	/// </summary>
	[ToStringProperties()]
	public class ClearOltDynamicMacTablesResponse : PackableNotifyBase, IMessageResponse, IEquatable<ClearOltDynamicMacTablesResponse>
	{
		/// <summary>
		/// Constructs a packable structure with all of the default fields.
		/// </summary>
		public ClearOltDynamicMacTablesResponse() : base()
        {
		}
		#region IMessagePart Implementation

		ushort IMessagePart.MessageID
		{
			get
			{
				// Matches the request's 0x29 so the reply pairs with the request.
				return 0x29;
			}
		}

		#endregion

		#region Generated Class Members

		/// <summary>Check equality between two ClearOltDynamicMacTablesResponse structures.</summary>
		public bool Equals(ClearOltDynamicMacTablesResponse other)
        {
            if (null == other) {
                return false;
            }

			// With no fields, any two non-null responses are equal.
			return true;
		}

        /// <summary>
        /// Packs the object into the specified binary writer.
        /// </summary>
        /// <param name="writer">Binary writer to pack the object into</param>
		public override void Pack(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Unpacks the data from the reader into this object.
		/// </summary>
		/// <param name="reader">Binary reader to unpack the object from</param>
		public override void Unpack(BinaryReader reader)
		{
		}

        /// <summary>
        /// Returns the number of bytes this structure consists of.
        /// Excludes the length of the overall message.
        /// </summary>
        /// <returns>Number of bytes in the structure</returns>
        public virtual int GetByteLength()
		{
			int retVal = 0;

			// Empty payload; Pack and Unpack read and write nothing.
			return retVal;
		}

		/// <summary>Clones the structure.</summary>
		public ClearOltDynamicMacTablesResponse Clone()
		{
			ClearOltDynamicMacTablesResponse clone = new ClearOltDynamicMacTablesResponse();


			return clone;
		}

		object ICloneable.Clone() { return this.Clone(); }

		#endregion

	}
}
