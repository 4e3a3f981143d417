/*
 * Keeps an OLT connection and sends a clear-dynamic-MAC-table request over it. Each send builds a
 * fresh request, which carries no fields. The parameterless constructor leaves the connection
 * null, so ReInitializeOltConnection must supply one before sending.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.Design;
using System.IO;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	 public class ClearOltDynamicMacTableUtil :
		PackableNotifyBase, ICloneable, IEquatable<ClearOltDynamicMacTableUtil>
	{
		private OltCommunication olt;

		 public ClearOltDynamicMacTableUtil(OltCommunicationLib.OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
		}

		 public ClearOltDynamicMacTableUtil()
			: this(null)
		{}

		 public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}

		 public void Send()
		{
			// Sends, then throws through ThrowErrorExceptions if the result reports an error.
			TrySend().ThrowErrorExceptions();
		}

		 public ClearOltDynamicMacTableRequest.SendResult TrySend()
		{
			ClearOltDynamicMacTableRequest request = new ClearOltDynamicMacTableRequest();
			ClearOltDynamicMacTableRequest.SendResult result = request.TrySend(olt);
			return result;
		}

		 public ClearOltDynamicMacTableUtil Clone()
		{
			// The copy shares the same connection object rather than a new one.
			ClearOltDynamicMacTableUtil ret = new ClearOltDynamicMacTableUtil(olt);
			return ret;
		}

		 object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Compares two objects for equality. Returns false if other is null.
		/// </summary>
		/// <param name="other">Item to 'other' against"</param>
		/// <returns>true if items are equal, false otherwise</returns>
		 public bool Equals(ClearOltDynamicMacTableUtil other) 
		{
			//Check for null objects
			if (other == null)
			{
				return false;
			}

			// There is no state to compare apart from the connection, which is ignored.
			return true;
		}

		 /// <summary>
		 /// Packing and unpacking write and read zero bytes.
		 /// </summary>
		 public override void Pack(BinaryWriter writer)
		{
		}

		 public override void Unpack(BinaryReader reader)
		{
		}
	}
}
