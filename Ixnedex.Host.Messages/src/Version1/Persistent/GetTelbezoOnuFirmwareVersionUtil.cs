/*
 * Holds a target ONU MAC address and the last firmware-version parameters read for it, and fetches
 * those parameters from an OLT. TryGet sends message 233 for the current OnuMac and, on success,
 * stores the MAC and the parameter block from the response; Get wraps it and calls
 * ThrowErrorExceptions. Pack and Unpack use the same layout as the response message: the 6-byte
 * MAC followed by the parameter block. Set OnuMac and a connection before calling TryGet.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Messages.Version1;
    using MessageFramework;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Utilities;

    public class GetTelbezoOnuFirmwareVersionUtil : PackableNotifyBase, IEquatable<GetTelbezoOnuFirmwareVersionUtil>, ICloneable
    {
        /// <summary>
        /// Null after the parameterless constructor; until ReInitializeOltConnection supplies a
        /// connection, TryGet fails with NullReferenceException inside the request's TrySend.
        /// </summary>
        private OltCommunication olt;
        private Utilities.MacAddress onuMac;
		private TelbezoOnuFirmwareVersionParams param;

        public GetTelbezoOnuFirmwareVersionUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.onuMac = new MacAddress();
			param = new TelbezoOnuFirmwareVersionParams();
        }

        public GetTelbezoOnuFirmwareVersionUtil()
            : this(null)
        {
        }

        public MacAddress OnuMac
        {
            get
            {
                return this.onuMac;
            }

            set
            {
                if (value == OnuMac) return;
                if (value == null) throw new ArgumentNullException();
                this.onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

		public TelbezoOnuFirmwareVersionParams Param
		{
			get
			{
				return this.param;
			}
			set
			{
				if (value == Param) return;
				if (value == null) throw new ArgumentNullException();
				this.param = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}


        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetTelbezoOnuFirmwareVersionRequest.SendResult TryGet()
        {
            GetTelbezoOnuFirmwareVersionRequest request = new GetTelbezoOnuFirmwareVersionRequest();
            // The request is given the util's own MacAddress instance, not a copy of it.
            request.OnuMac = this.OnuMac;

            // Also throws IDFieldMismatchException if a successful response echoes a different
            // MAC.
            GetTelbezoOnuFirmwareVersionRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Stores the response's own instances; on failure both values stay unchanged.
                this.OnuMac = result.Response.OnuMac;
                Param = result.Response.Param;
            }
            return result;
        }

        public GetTelbezoOnuFirmwareVersionUtil Clone()
        {
            GetTelbezoOnuFirmwareVersionUtil clone = new GetTelbezoOnuFirmwareVersionUtil(this.olt);
            // Clones the MAC and the parameters but shares the connection.
            clone.OnuMac = this.OnuMac.Clone();
            clone.Param = this.Param.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// The connection is ignored; only the MAC and the parameters are compared.
        /// </summary>
        public bool Equals(GetTelbezoOnuFirmwareVersionUtil other)
        {
			if ((object)other == null)
				return false;
			return (
				OnuMac.Equals(other.OnuMac) &&
				Param.Equals(other.Param) );
        }

        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
	        Param.Pack(writer);
        }

        /// <summary>
        /// Any failure while reading the MAC becomes MessageUnpackException("OnuMac"); a parameter
        /// failure keeps its nested FailurePath under "Param", and other exception types pass
        /// through.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                OnuMac.Unpack(reader);
            }
            catch (Exception exception)
            {
                throw new MessageUnpackException("OnuMac");
            }
            try
            {
                Param.Unpack(reader);
            }
            catch (MessageUnpackException exception)
            {
                throw new MessageUnpackException("Param", exception.FailurePath);
            }
        }
    }
}
