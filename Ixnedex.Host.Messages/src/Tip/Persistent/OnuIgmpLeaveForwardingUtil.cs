/*
 * Keeps a local copy of one ONU's IGMP leave forwarding setting and syncs it with the device over
 * a held OltCommunication. TryGet sends a Get request for the current Onu and, on success, copies
 * Onu and Forwarding from the response. TrySet sends both values in a Set request and, on success,
 * copies back only Onu. Get and Set wrap these and throw on error. Pack and Unpack use the same
 * 7-byte layout as the Get response, and Equals compares only Onu and Forwarding.
 */
#region

using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class OnuIgmpLeaveForwardingUtil : PackableNotifyBase, ICloneable, IEquatable<OnuIgmpLeaveForwardingUtil>
	{
		/// <summary>
		/// The connection is not part of Equals, Pack or Unpack; Clone passes the same reference
		/// on.
		/// </summary>
		private OltCommunication olt;

		private MacAddress onu;
		private OnuIgmpUnknownLeaveForwarding forwarding;

	    public OnuIgmpLeaveForwardingUtil(OltCommunication olt) 
		{
			// The parameterless constructor routes here with null, so a connection has to be set
			// through ReInitializeOltConnection before sends.
			ReInitializeOltConnection(olt);
			onu = new MacAddress();
			forwarding = OnuIgmpUnknownLeaveForwarding.Standard;
		}

		public OnuIgmpLeaveForwardingUtil() : this(null){}

		public MacAddress Onu
		{
			get
			{
				return onu;
			}

			set
			{
				if (value == Onu)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}

		public OnuIgmpUnknownLeaveForwarding Forwarding
		{
			get
			{
				return forwarding;
			}

			set
			{
				if (value == Forwarding)
				{
					return;
				}

				forwarding = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Forwarding"));
			}
		}

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

	    public void Get()
	    {
	        var status = TryGet();

            status.ThrowErrorExceptions();
        }

        public GetOnuIgmpLeaveForwardingRequest.SendResult TryGet()
		{
			GetOnuIgmpLeaveForwardingRequest request = new GetOnuIgmpLeaveForwardingRequest();
			// The same MacAddress object is assigned, not a clone, so the request and this object
			// share it.
			request.Onu = Onu;

            GetOnuIgmpLeaveForwardingRequest.SendResult result = request.TrySend(olt);

            // Fields are only overwritten on success; a failed call leaves the local values as
            // they were.
            if (result.IsSuccess)
            {
                Onu = result.Response.Onu;
                Forwarding = result.Response.Forwarding;
            }

		    return result;
		}

        public void Set()
        {
            var status = TrySet();

            status.ThrowErrorExceptions();
        }

        public SetOnuIgmpLeaveForwardingRequest.SendResult TrySet()
		{
			SetOnuIgmpLeaveForwardingRequest request = new SetOnuIgmpLeaveForwardingRequest();
			request.Onu = Onu;
			// Whatever Forwarding holds locally is sent, so set it before calling.
			request.Forwarding = Forwarding;

			SetOnuIgmpLeaveForwardingRequest.SendResult returned = request.TrySend(olt);

            if (returned.IsSuccess)
            {
                // Only Onu is refreshed from the response; Forwarding keeps the value that was
                // sent.
                Onu = returned.Response.Onu;
            }

            return returned;
		}

		public OnuIgmpLeaveForwardingUtil Clone()
		{
			// The clone shares this object's connection, but gets its own Onu from
			// MacAddress.Clone.
			OnuIgmpLeaveForwardingUtil ret = new OnuIgmpLeaveForwardingUtil(olt);
			ret.Onu = Onu.Clone();
			ret.Forwarding = Forwarding;
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

        public bool Equals(OnuIgmpLeaveForwardingUtil other)
        {
            if (other == null)
            {
                return false;
            }

            return Onu.Equals(other.Onu) &&
                Forwarding.Equals(other.Forwarding);
        }

        public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
			writer.Write((byte)Forwarding);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
                Onu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Onu");
			}

			try
			{
				// The byte is cast to the enum exactly as in the Get response base.
				Forwarding = (OnuIgmpUnknownLeaveForwarding)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Forwarding");
			}
		}
	}
}
