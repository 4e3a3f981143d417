/*
 * Holds the single Onu field of the leave-forwarding request, writes it as the whole packed body,
 * and raises PropertyChanged when it changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetOnuIgmpLeaveForwardingRequestBase : PackableNotifyBase, IEquatable<GetOnuIgmpLeaveForwardingRequestBase>
	{
		private MacAddress onu;

		public GetOnuIgmpLeaveForwardingRequestBase()
		{
			this.onu = new MacAddress();
		}
		public GetOnuIgmpLeaveForwardingRequestBase(MacAddress onu)
			: this()
		{
			Onu = onu;
		}

		#region Field Properties
		public MacAddress Onu
		{
			get { return onu; }
			set
			{
				// An equal value returns without notifying, and null throws ArgumentNullException.
				if (value == Onu) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}
		#endregion

		public bool Equals(GetOnuIgmpLeaveForwardingRequestBase other)
		{
			if (other == null) { return false; }

			bool equal = true;

			equal &= Onu.Equals(other.Onu);

			return equal;
		}

		public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Any failure while reading Onu surfaces as a MessageUnpackException naming Onu, which
			// hides the original exception type.
			try
			{
				Onu.Unpack(reader);
			}
			catch (Exception) { throw new MessageUnpackException("Onu"); }

		}

		/// <summary>
		/// A fixed six bytes, the length of Onu.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;

			length += 6;

			return length;
		}
	}
}
