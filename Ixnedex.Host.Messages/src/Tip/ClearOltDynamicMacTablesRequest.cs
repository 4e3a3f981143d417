using System;
using System.Linq;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Clear OLT Dynamic MAC Tables Request is an implementation of the ACTION_CP_ID_CLEAR_UNICAST_MAC
	/// 0 bytes
	/// </summary>
	[ToStringProperties()]
	public class ClearOltDynamicMacTablesRequest : PackableNotifyBase, IMessageRequest, IEquatable<ClearOltDynamicMacTablesRequest>
	{
		/// <summary>
		/// Constructs a packable structure with all of the default fields.
		/// </summary>
		public ClearOltDynamicMacTablesRequest() : base()
        {
		}
		#region IMessagePart Implementation

		ushort IMessagePart.MessageID
		{
			get
			{
				// Must equal the response's ID and the descriptor's 41, which is 0x29.
				return 0x29;
			}
		}

		#endregion

		#region Convenience Crafting Members

		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is supplied to receive the reply.
			return new SendResult(olt.Send((IMessageRequest)this, new ClearOltDynamicMacTablesResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			SendResult retVal = this.TrySend(olt);
			// Only the throwing variants raise errors; TrySend leaves them in the result for the
			// caller to check.
			retVal.ThrowErrorExceptions();
			return retVal;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send((IMessageRequest)this, new ClearOltDynamicMacTablesResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult retVal = this.TrySend(olt, timeout);
			retVal.ThrowErrorExceptions();
			return retVal;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send((IMessageRequest)this, new ClearOltDynamicMacTablesResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult retVal = this.TrySend(olt, timeoutMs);
			retVal.ThrowErrorExceptions();
			return retVal;
		}


		/// <summary>
		/// More information accessible after sending a ClearOltDynamicMacTablesRequest message.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
			}

			/// <summary>
			/// ClearOltDynamicMacTablesRequest being responded to.
			/// </summary>
			public new ClearOltDynamicMacTablesRequest Request
			{
				// Cast holds because this result is only built from sends of this request type.
				get { return (ClearOltDynamicMacTablesRequest)base.Request; }
			}

			/// <summary>
			/// Response to ClearOltDynamicMacTablesRequest if received.
			/// </summary>
			public new ClearOltDynamicMacTablesResponse Response
			{
				// Null when no response was received.
				get { return (ClearOltDynamicMacTablesResponse)base.Response; }
			}
		}

		#endregion
		#region Generated Class Members

		/// <summary>Check equality between two ClearOltDynamicMacTablesRequest structures.</summary>
		public bool Equals(ClearOltDynamicMacTablesRequest other)
        {
            if (null == other) {
                return false;
            }

			// With no fields, any two non-null requests are equal.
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

			// The request carries no payload, so Pack writes nothing and the length is zero.
			return retVal;
		}

		/// <summary>Clones the structure.</summary>
		public ClearOltDynamicMacTablesRequest Clone()
		{
			ClearOltDynamicMacTablesRequest clone = new ClearOltDynamicMacTablesRequest();


			return clone;
		}

		object ICloneable.Clone() { return this.Clone(); }

		#endregion

	}
}
