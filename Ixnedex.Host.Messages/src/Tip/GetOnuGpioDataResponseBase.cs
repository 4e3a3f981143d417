using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// GetOnuGpioData Response Base 
    /// </summary>
    public class GetOnuGpioDataResponseBase : PackableNotifyBase, IEquatable<GetOnuGpioDataResponseBase>
    {
        #region Private Fields

        /// <summary>
        /// Never null; the constructor fills it and the setter rejects null.
        /// </summary>
        private MacAddress _onu;

        /// <summary>
        /// GPIO ports requested. For each bit, 1 if data read from these ports. In 
        /// the event that a write request was also sent in the same message, the 
        /// request ports are reflected here.
        /// </summary>
        private uint _requestPorts;

        /// <summary>
        /// GPIO status for reqPorts with 1 being set and 0 being clear.
        /// </summary>
        private uint _reqPortsStatus;
 
	    #endregion

		#region Constructors

        /// <summary>
        /// Initializes a new default instance of the <see cref="GetOnuGpioDataResponseBase"/> class.
        /// </summary>
        public GetOnuGpioDataResponseBase()
			: base()
        {
			_onu = new MacAddress();
			_requestPorts = 0;
			_reqPortsStatus = 0;
        }

        /// <summary>
		/// Initializes a new instance of the <see cref="GetOnuGpioDataResponseBase"/> class, using args.
		/// </summary>
		/// <param name="requestPorts">GPIO ports requested. For each bit, 1 if data read from these ports. In 
		/// the event that a write request was also sent in the same message, the 
		/// request ports are reflected here.</param>
		/// <param name="reqPortsStatus">GPIO status for reqPorts with 1 being set and 0 being clear.</param>
		public GetOnuGpioDataResponseBase(MacAddress onu, UInt32 requestPorts, UInt32 reqPortsStatus)
			: this()
		{
			this.Onu = onu;
			this.RequestPorts = requestPorts;
			this.ReqPortsStatus = reqPortsStatus;
		}

		#endregion

		#region Public Properties

		public MacAddress Onu
		{
			get { return _onu; }
			set
			{
				if (value == Onu)
					return;
				if (value == null)
					throw new ArgumentNullException();

				_onu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}

		/// <summary>
		/// GPIO ports requested. For each bit, 1 if data read from these ports. In 
		/// the event that a write request was also sent in the same message, the 
		/// request ports are reflected here.
		/// </summary>
		public UInt32 RequestPorts
		{
			get { return _requestPorts; }
			set
			{
				if (value == RequestPorts)
					return;

				_requestPorts = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("RequestPorts"));
			}
		}

		/// <summary>
		/// GPIO status for reqPorts with 1 being set and 0 being clear.
		/// </summary>
		public UInt32 ReqPortsStatus
		{
			get { return _reqPortsStatus; }
			set
			{
				if (value == ReqPortsStatus)
					return;

				_reqPortsStatus = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ReqPortsStatus"));
			}
		}

		#endregion

        #region IEquatable Members

        public bool Equals(GetOnuGpioDataResponseBase other)
        {
            if (other == null)
                return false;

			if (!this.Onu.Equals(other.Onu))
				return false;
			if (!this.RequestPorts.Equals(other.RequestPorts))
				return false;
			if (!this.ReqPortsStatus.Equals(other.ReqPortsStatus))
				return false;

			return true;
		}

		#endregion

		#region IPackable<IPackHelper> Members

		/// <summary>
		/// Wire order: 6-byte Onu, 4-byte port mask, 4-byte status, both little-endian, for 14
		/// bytes in total.
		/// </summary>
		public override void Pack( BinaryWriter writer )
		{
			this.Onu.Pack( writer );
			writer.Write( this.RequestPorts );
			writer.Write( this.ReqPortsStatus );
		}

		public override void Unpack( BinaryReader reader )
		{
			// Each field is read in its own try block so an exception names the field that failed.
			try { this.Onu.Unpack( reader ); }
			catch ( Exception e )
			{
				throw new MessageUnpackException( "Onu" );
			}
			try { this.RequestPorts = reader.ReadUInt32(); }
			catch ( Exception e )
			{
				throw new MessageUnpackException( "RequestPorts" );
			}
			// Per the field documentation, a status bit is meaningful only where the matching
			// RequestPorts bit is set.
			try { this.ReqPortsStatus = reader.ReadUInt32(); }
			catch ( Exception e )
			{
				throw new MessageUnpackException( "ReqPortsStatus" );
			}
		}

		/// <summary>
		/// Gets the byte length of this message.
		/// </summary>
		/// <returns>The byte length of the message.</returns>
		public virtual Int32 GetByteLength()
		{
			// Fixed length 6 + 4 + 4 = 14; this must match Pack.
			Int32 bytes = 0;
			bytes += 6; //use literal for speed
			bytes += 4; //use literal for speed
			bytes += 4; //use literal for speed
			return bytes; 
		}
        #endregion
    }
}
