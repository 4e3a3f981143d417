using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class ClearOltDynamicMacTablesUtil : PackableNotifyBase, ICloneable, IEquatable<ClearOltDynamicMacTablesUtil>
	{
		private OltCommunication olt;

		public ClearOltDynamicMacTablesUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
        }

        /// <summary>
        /// Leaves the connection null until ReInitializeOltConnection is called.
        /// </summary>
        public ClearOltDynamicMacTablesUtil() : this(null) { }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        // Sends this request to the olt.
        // Throws an exception if an error occurs.
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends this request to the olt.
        /// Exceptions are not throw, so you should check the IsSuccessful property.
        /// </summary>
        public ClearOltDynamicMacTablesRequest.SendResult TrySend()
		{
			// Message proper
			ClearOltDynamicMacTablesRequest request = new ClearOltDynamicMacTablesRequest();

			// A new request is built on every call; the stored connection is passed as it is.
			ClearOltDynamicMacTablesRequest.SendResult result = request.TrySend(olt);
			
			return result;
		}

		public ClearOltDynamicMacTablesUtil Clone()
		{
			// The copy shares the same connection object.
			return new ClearOltDynamicMacTablesUtil(olt);
		}

		object ICloneable.Clone() { return Clone(); }
		#region Equality Members

		public bool Equals(ClearOltDynamicMacTablesUtil other)
        {
            if (null == other) {
                return false;
            }

			// The connection is not compared, so any two non-null instances are equal.
			return true;
		}
		#endregion

		#region Pack and Unpack

		/// <summary>
		/// Nothing is packed; the connection is not serialized.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

		#endregion
	}


}
