/*
 * Keeps a local copy of the OLT's two NVS-enabled flags, the value in effect now and the value for
 * after the next boot, and moves them to and from the OLT over a held connection. TryGet sends a
 * get request and, only on success, copies both flags from the reply into the properties, which
 * raise change notifications. TrySet sends only AfterNextBoot. Set and Get are the same calls, but
 * they throw on any error the result records. Pack and Unpack write and read the two flags as
 * booleans in the same order, AfterNextBoot first.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class OltNvsEnabledUtil : PackableNotifyBase, ICloneable, IEquatable<OltNvsEnabledUtil>
	{
		/// <summary>
		/// Every Set and Get call sends through this connection. It is null after the parameterless
		/// constructor until ReInitializeOltConnection assigns one.
		/// </summary>
		private OltCommunication olt;
		private bool afterNextBoot;
		private bool current;

		public OltNvsEnabledUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			afterNextBoot = default(bool);
			current = default(bool);
		}

		public OltNvsEnabledUtil()
			: this(null)
		{
		}

		public bool AfterNextBoot
		{
			get { return afterNextBoot; }
			set
			{
				// Assigning the value it already has returns early, so no change notification is
				// raised.
				if (value == AfterNextBoot) return;
				afterNextBoot = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AfterNextBoot"));
			}
		}

		public bool Current
		{
			get { return current; }
			set
			{
				if (value == Current) return;
				current = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Current"));
			}
		}

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}
		/// <summary>
		/// Only AfterNextBoot goes into the request; Current is not sent.
		/// </summary>
		public SetOltNvsEnabledRequest.SendResult TrySet()
		{
			var request = new SetOltNvsEnabledRequest
			              	{
								AfterNextBoot = AfterNextBoot,
			              	};
			return request.TrySend(olt);
		}


		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetOltNvsEnabledRequest.SendResult TryGet()
		{
			var request = new GetOltNvsEnabledRequest();
			var result = request.TrySend(olt);
			// On failure both properties keep their previous values, so the caller has to check
			// the returned result.
			if (result.IsSuccess)
			{
				AfterNextBoot = result.Response.AfterNextBoot;
				Current = result.Response.Current;
			}
			return result;
		}

		#region Implementation of ICloneable

		/// <summary>
		/// The clone is built with the same connection reference, not a new one.
		/// </summary>
		public OltNvsEnabledUtil Clone()
		{
			return new OltNvsEnabledUtil(olt)
			       	{
						AfterNextBoot = AfterNextBoot,
						Current = Current,
			       	};
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region Implementation of IEquatable<OltNvsEnabledUtil>

		/// <summary>
		/// Only the two flags are compared and the connection is ignored, so instances bound to
		/// different OLTs with equal flags are equal.
		/// </summary>
		public bool Equals(OltNvsEnabledUtil other)
		{
			if (ReferenceEquals(other, null)) return false;
			return AfterNextBoot.Equals(other.AfterNextBoot)
				&& Current.Equals(other.Current)
				;
		}

		#endregion
		#region IPackable Members

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(AfterNextBoot);

			writer.Write(Current);

		}

		/// <summary>
		/// Each failed read is rethrown as MessageUnpackException naming the field; if
		/// AfterNextBoot fails, Current is not read at all.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				AfterNextBoot = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AfterNextBoot");
			}

			try
			{
				Current = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Current");
			}

		}
		#endregion
	}
}
