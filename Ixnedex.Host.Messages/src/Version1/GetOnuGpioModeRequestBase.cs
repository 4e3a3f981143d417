using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Get/Set ONU GPIO Mode
	/// </summary>
	public class GetOnuGpioModeRequestBase : PackableNotifyBase, IEquatable<GetOnuGpioModeRequestBase>
	{
		#region Constructors
		#region Default Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public GetOnuGpioModeRequestBase() : base()
		{
			// Onu is never null after construction, so Pack can call it directly.
			this.onu = new MacAddress();
		}
		#endregion
		#region Full Constructor
		/// <summary>
		/// Fully parameterized constructor.
		/// </summary>
		/// <param name="onu">Onu.</param>
		public GetOnuGpioModeRequestBase(MacAddress onu) : this()
		{
			Onu = onu;
		}
		#endregion
		#endregion

		#region Member Variables
		private MacAddress onu;
		#endregion

		#region Public Properties
		/// <summary>
		/// specifies the ONU mac which is controlled.
		/// </summary>
		public MacAddress Onu
		{
			get { return onu; }
			set
			{
				if(value == this.Onu)
				{
					return;
				}
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				this.onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}
		#endregion

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(GetOnuGpioModeRequestBase other)
		{
			if(other == null)
			{
				return false;
			}
			// Onu is the only field, so equality is just address equality.
			return Onu.Equals(other.Onu);
		}


		/// <summary>
		/// Packs the instance into the given BinaryWriter.
		/// </summary>
		/// <param name="writer">The BinaryWriter to write to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The layout is the 6-byte Onu only.
			Onu.Pack(writer);
		}
		/// <summary>
		/// Unpacks the instance from the given BinaryReader.
		/// </summary>
		/// <param name="reader">The BinaryReader to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				Onu.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Onu");
			}
		}
		/// <summary>
		/// Calculates the byte length of this instance.
		/// </summary>
		/// <returns>The byte length of this instance. Does not take into
		/// account the byte length prefix.</returns>
		public virtual int GetByteLength()
		{
			int bytes = 0;
			// The 6 bytes for Onu must match what MacAddress.Pack writes.
			bytes += 6;
			return bytes;
		}
	}
}
