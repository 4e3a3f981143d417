/*
 * Sends a restore-defaults request to the OLT over the connection this object holds. The
 * connection is its only state. Each Send or TrySend builds a new, empty RestoreOltDefaultsRequest
 * and hands it that connection. Pack and Unpack write and read nothing, so a packed instance is
 * empty. Equals treats any two non-null instances as equal, whatever connection they hold.
 */
using System;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// RestoreOltDefaultsUtil
	/// </summary>
	public class RestoreOltDefaultsUtil
		: PackableNotifyBase, ICloneable, IEquatable<RestoreOltDefaultsUtil>
	{
        /// <summary>
        /// The parameterless constructor leaves this null, so it must be set through
        /// ReInitializeOltConnection before TrySend, which passes it on to the request's TrySend.
        /// </summary>
        private OltCommunication olt;
		

		#region Constructors

		public RestoreOltDefaultsUtil(OltCommunication olt)
		{
            ReInitializeOltConnection(olt);
		}
		public RestoreOltDefaultsUtil() : this(null)
		{
		}
		#endregion
		//------------------------------------------------------------------
		#region Fields and Properties
		#endregion
		public void ReInitializeOltConnection(OltCommunication olt)
		{
            this.olt = olt;
		}

		public void Send()
		{
			// Unlike TrySend, Send turns a failed result into an exception through
			// ThrowErrorExceptions instead of returning it.
			TrySend().ThrowErrorExceptions();
		}
		public RestoreOltDefaultsRequest.SendResult TrySend()
		{
        	RestoreOltDefaultsRequest request = new RestoreOltDefaultsRequest();
			
			RestoreOltDefaultsRequest.SendResult sendResult = request.TrySend(olt);
    		
			return sendResult;
      	}

		public RestoreOltDefaultsUtil Clone()
		{
			// The clone shares the same connection object; there are no other fields to copy.
			RestoreOltDefaultsUtil clone = new RestoreOltDefaultsUtil(olt);
			
			return clone;
		}
		#region ICloneable Members
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		public bool Equals(RestoreOltDefaultsUtil other)
		{
			if(other == null)
			{
				return false;
			}
			// There are no fields to compare, so any non-null instance matches.
			return true;
		}
		public override void Pack(BinaryWriter writer)
		{
		}
		public override void Unpack(BinaryReader reader)
		{
		}
 	}
}
