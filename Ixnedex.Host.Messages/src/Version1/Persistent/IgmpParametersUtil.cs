/*
 * Mirrors the OLT's global IGMP settings in twenty properties and moves them between the OLT, byte
 * streams and copies. TryGet sends a get request over the stored connection and, on success,
 * copies the response into the properties. TrySet builds a set request from the properties without
 * changing them, and Get and Set wrap both calls and throw on failure. Every property setter
 * raises PropertyChanged only on a real change, and TryGet, Clone and Unpack all write through
 * those setters. Pack and Unpack handle the fields in one fixed order and must stay in step.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;
using Ixnedex.Host.Messages.Version1;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /********************************************************************************
    This class represents the global IGMP operations settings on the OLT.

    It keeps a local copy of the data. It can be read from the OLT with a get,
    and written to the OLT with a set.
    ********************************************************************************/
    public class IgmpParametersUtil : PackableNotifyBase, ICloneable, IEquatable<IgmpParametersUtil>
    {
        // Connection to the OLT
        private OltCommunicationLib.OltCommunication olt;

		/// <summary>
		/// Backing fields, declared in the order Pack writes and Unpack reads them; all are 16-bit
		/// except MinBw and MaxAllowedBw, which are 32-bit, and the enum and structure fields.
		/// </summary>
		private UInt16 maxIgmpGroups;
        private UInt16 robustnessCount;
        private UInt16 generalQueryInterval;
        private UInt16 generalQueryResponseTimeout;
        private UInt16 generalQueryResponseWindow;
        private UInt16 startQueryCount;
        private UInt16 startQueryInterval;
        private UInt16 lastMemQueryCount;
        private UInt16 lastMemQueryInterval;
        private UInt16 lastMemQueryResponseWindow;
        private UInt16 rexmitCount;
        private UInt16 rexmitInterval;
        /// <summary>
        /// Kept non-null by the constructor and the VlanTag setter, which Pack, Unpack and Clone
        /// rely on since they call its methods without a check.
        /// </summary>
        private VlanTag vlanTag;
        private UInt16 numQueues;
        private UInt32 minBw;
        private UInt32 maxAllowedBw;
        private DelayMode delayMode;
        private UInt16 maxBurst;
        /// <summary>
        /// Kept non-null the same way as vlanTag, for the same callers.
        /// </summary>
        private IpAddress proxyIpAddr;
		private OltIgmpOptions optionBits;

		/// <summary>
		/// Stores the connection, then gives each field its starting value: zero for numbers,
		/// Tolerant for DelayMode, None for OptionBits, and fresh VlanTag and IpAddress objects;
		/// fields are assigned directly, so no PropertyChanged is raised here.
		/// </summary>
		public IgmpParametersUtil(OltCommunicationLib.OltCommunication olt)
		{
			// Save the connection to the OLT
			ReInitializeOltConnection(olt);
			
			// Create a local copy of the data

			this.maxIgmpGroups = 0;
            this.robustnessCount = 0;
            this.generalQueryInterval = 0;
            this.generalQueryResponseTimeout = 0;
            this.generalQueryResponseWindow = 0;
            this.startQueryCount = 0;
            this.startQueryInterval = 0;
            this.lastMemQueryCount = 0;
            this.lastMemQueryInterval = 0;
            this.lastMemQueryResponseWindow = 0;
            this.rexmitCount = 0;
            this.rexmitInterval = 0;
            this.vlanTag = new VlanTag();
            this.numQueues = 0;
            this.minBw = 0;
            this.maxAllowedBw = 0;
            this.delayMode = DelayMode.Tolerant;
            this.maxBurst = 0;
            this.proxyIpAddr = new IpAddress();
            this.optionBits = OltIgmpOptions.None;
		}

        /// <summary>
        /// Builds an object with no connection; call ReInitializeOltConnection before Get, Set,
        /// TryGet or TrySet, while Pack, Unpack, Clone and Equals work without one.
        /// </summary>
        public IgmpParametersUtil()
            : this(null)
        {
        }

		/// <summary>
		/// Each setter returns early when the new value equals the current one, so setting
		/// MaxIgmpGroups from 8 to 8 raises nothing, and from 8 to 16 raises one PropertyChanged
		/// named MaxIgmpGroups.
		/// </summary>
		public UInt16 MaxIgmpGroups { get { return maxIgmpGroups; } set { if (value.Equals(MaxIgmpGroups)) return; maxIgmpGroups = value; OnPropertyChanged(new PropertyChangedEventArgs("MaxIgmpGroups")); } }
        public UInt16 RobustnessCount { get { return robustnessCount; } set { if (value.Equals(RobustnessCount)) return; robustnessCount = value; OnPropertyChanged(new PropertyChangedEventArgs("RobustnessCount")); } }
        public UInt16 GeneralQueryInterval { get { return generalQueryInterval; } set { if (value.Equals(GeneralQueryInterval)) return; generalQueryInterval = value; OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryInterval")); } }
        public UInt16 GeneralQueryResponseTimeout { get { return generalQueryResponseTimeout; } set { if (value.Equals(GeneralQueryResponseTimeout)) return; generalQueryResponseTimeout = value; OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryResponseTimeout")); } }
        public UInt16 GeneralQueryResponseWindow { get { return generalQueryResponseWindow; } set { if (value.Equals(GeneralQueryResponseWindow)) return; generalQueryResponseWindow = value; OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryResponseWindow")); } }
        public UInt16 StartQueryCount { get { return startQueryCount; } set { if (value.Equals(StartQueryCount)) return; startQueryCount = value; OnPropertyChanged(new PropertyChangedEventArgs("StartQueryCount")); } }
        public UInt16 StartQueryInterval { get { return startQueryInterval; } set { if (value.Equals(StartQueryInterval)) return; startQueryInterval = value; OnPropertyChanged(new PropertyChangedEventArgs("StartQueryInterval")); } }
        public UInt16 LastMemQueryCount { get { return lastMemQueryCount; } set { if (value.Equals(LastMemQueryCount)) return; lastMemQueryCount = value; OnPropertyChanged(new PropertyChangedEventArgs("LastMemQueryCount")); } }
        public UInt16 LastMemQueryInterval { get { return lastMemQueryInterval; } set { if (value.Equals(LastMemQueryInterval)) return; lastMemQueryInterval = value; OnPropertyChanged(new PropertyChangedEventArgs("LastMemQueryInterval")); } }
        public UInt16 LastMemQueryResponseWindow { get { return lastMemQueryResponseWindow; } set { if (value.Equals(LastMemQueryResponseWindow)) return; lastMemQueryResponseWindow = value; OnPropertyChanged(new PropertyChangedEventArgs("LastMemQueryResponseWindow")); } }
        public UInt16 RexmitCount { get { return rexmitCount; } set { if (value.Equals(RexmitCount)) return; rexmitCount = value; OnPropertyChanged(new PropertyChangedEventArgs("RexmitCount")); } }
        public UInt16 RexmitInterval { get { return rexmitInterval; } set { if (value.Equals(RexmitInterval)) return; rexmitInterval = value; OnPropertyChanged(new PropertyChangedEventArgs("RexmitInterval")); } }
        /// <summary>
        /// The equality test runs before the null check, so assigning a value equal to the current
        /// one is a silent no-op and any other null throws ArgumentNullException; ProxyIpAddr
        /// follows the same order.
        /// </summary>
        public VlanTag VlanTag { get { return vlanTag; } set { if (value == VlanTag) return; if (value == null) throw new ArgumentNullException(); vlanTag = value; OnPropertyChanged(new PropertyChangedEventArgs("VlanTag")); } }
        public UInt16 NumQueues { get { return numQueues; } set { if (value.Equals(NumQueues)) return; numQueues = value; OnPropertyChanged(new PropertyChangedEventArgs("NumQueues")); } }
        public UInt32 MinBw { get { return minBw; } set { if (value.Equals(MinBw)) return; minBw = value; OnPropertyChanged(new PropertyChangedEventArgs("MinBw")); } }
        public UInt32 MaxAllowedBw { get { return maxAllowedBw; } set { if (value.Equals(MaxAllowedBw)) return; maxAllowedBw = value; OnPropertyChanged(new PropertyChangedEventArgs("MaxAllowedBw")); } }
        public DelayMode DelayMode { get { return delayMode; } set { if (value.Equals(DelayMode)) return; delayMode = value; OnPropertyChanged(new PropertyChangedEventArgs("DelayMode")); } }
        public UInt16 MaxBurst { get { return maxBurst; } set { if (value.Equals(MaxBurst)) return; maxBurst = value; OnPropertyChanged(new PropertyChangedEventArgs("MaxBurst")); } }
        public IpAddress ProxyIpAddr { get { return proxyIpAddr; } set { if (value == ProxyIpAddr) return; if (value == null) throw new ArgumentNullException(); proxyIpAddr = value; OnPropertyChanged(new PropertyChangedEventArgs("ProxyIpAddr")); } }
        public OltIgmpOptions OptionBits { get { return optionBits; } set { if (value.Equals(OptionBits)) return; optionBits = value; OnPropertyChanged(new PropertyChangedEventArgs("OptionBits")); } }


        /// <summary>
		/// Attempt to reconnect with the olt.  This is useful when the previous attempt failed
        /// and we needed to reconnect.
        /// 
        /// The exception is that if the original connection was null, then we also need to use
        /// this function to officially get connected
		/// </summary>
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			// Only replaces the stored reference; nothing is sent, null is accepted, and the local
			// values are kept, so the next TryGet or TrySet goes over the new connection.
			this.olt = olt;
		}



		/*******************************************************
		 * Retreiving data from olt
		 * ****************************************************/

		/// <summary>
		/// Simple wrapper on the TryGet command that just throws an exception if it fails
		/// </summary>
		/// <exception cref="MessageSerialException">Thrown when there is a timeout or a crc error</exception>
		/// <exception cref="MessageFormatException">Thrown when the data size is not within expected bounds</exception>
		/// <exception cref="BadResponseCodeException">Thrown when the response code is not zero</exception>
		/// <exception cref="ArgumentNullException">Thrown when the object is not connected to an olt</exception>
		public void Get()
		{
			// ThrowErrorExceptions turns a failed result into an exception; on success the
			// properties already hold the values TryGet copied in.
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Request the igmp global parameters from the olt.
		/// Updates the local data structure when the request succeeds
		/// </summary>
		public GetIgmpParametersRequest.SendResult TryGet()
		{
			// A new request each call, so nothing from an earlier exchange carries over.
			GetIgmpParametersRequest rq = new GetIgmpParametersRequest();

			// Sends over whichever connection is stored at this moment; success or failure comes
			// back inside the result.
			GetIgmpParametersRequest.SendResult result = rq.TrySend(olt);

			// Update data
			if (result.IsSuccess)
			{
				  // Get the received data
				  this.MaxIgmpGroups = result.Response.MaxIgmpGroups;
				  // Copied through the property setters in Pack order, so each changed field
				  // raises its own PropertyChanged and listeners can see a partly updated object
				  // between events.
				  this.RobustnessCount = result.Response.RobustnessCount;
				  this.GeneralQueryInterval = result.Response.GeneralQueryInterval;
				  this.GeneralQueryResponseTimeout = result.Response.GeneralQueryResponseTimeout;
				  this.GeneralQueryResponseWindow = result.Response.GeneralQueryResponseWindow;
				  this.StartQueryCount = result.Response.StartQueryCount;
				  this.StartQueryInterval = result.Response.StartQueryInterval;
				  this.LastMemQueryCount = result.Response.LastMemQueryCount;
				  this.LastMemQueryInterval = result.Response.LastMemQueryInterval;
				  this.LastMemQueryResponseWindow = result.Response.LastMemQueryResponseWindow;
				  this.RexmitCount = result.Response.RexmitCount;
				  this.RexmitInterval = result.Response.RexmitInterval;
				  // Goes through the VlanTag setter, so a null tag in the response throws
				  // ArgumentNullException after the earlier fields were already updated.
				  this.VlanTag = result.Response.VlanTag;
				  this.NumQueues = result.Response.NumQueues;
				  this.MinBw = result.Response.MinBw;
				  this.MaxAllowedBw = result.Response.MaxAllowedBw;
				  this.DelayMode = result.Response.DelayMode;
				  this.MaxBurst = result.Response.MaxBurst;
                  this.ProxyIpAddr = result.Response.ProxyIpAddr;
                  this.OptionBits = result.Response.OptionBits;
			}

			// Returned whether or not it succeeded, so the caller can inspect either the response
			// or the error.
			return result;
		}






		/*******************************************************
		 * Setting data on the olt
		 * ****************************************************/


		/// <summary>
		/// Simple wrapper on the TrySet command that just throws an exception if it fails
		/// </summary>
		/// <exception cref="MessageSerialException">Thrown when there is a timeout or a crc error</exception>
		/// <exception cref="MessageFormatException">Thrown when the data size is not within expected bounds</exception>
		/// <exception cref="BadResponseCodeException">Thrown when the response code is not zero</exception>
		/// <exception cref="ArgumentNullException">Thrown when the object is not connected to an olt</exception>
		public void Set()
		{
			// Throws on a failed result; the local values stay as they were either way.
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		///  Set the igmp global parameters on the olt
		/// </summary>
		/// <exception cref="ArgumentNullException">Thrown when the object is not connected to an olt</exception>
		public SetIgmpParametersRequest.SendResult TrySet()
		{
			// A fresh request filled from the current properties; TrySet reads the local values
			// but never writes them.
			SetIgmpParametersRequest rq = new SetIgmpParametersRequest();

			// Send the local data to the olt
			rq.MaxIgmpGroups = this.MaxIgmpGroups;
			rq.RobustnessCount = this.RobustnessCount;
			rq.GeneralQueryInterval = this.GeneralQueryInterval;
			rq.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
			rq.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
			rq.StartQueryCount = this.StartQueryCount;
			rq.StartQueryInterval = this.StartQueryInterval;
			rq.LastMemQueryCount = this.LastMemQueryCount;
			rq.LastMemQueryInterval = this.LastMemQueryInterval;
			rq.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
			rq.RexmitCount = this.RexmitCount;
			rq.RexmitInterval = this.RexmitInterval;
			rq.VlanTag = this.VlanTag;
			rq.NumQueues = this.NumQueues;
			rq.MinBw = this.MinBw;
			rq.MaxAllowedBw = this.MaxAllowedBw;
			rq.DelayMode = this.DelayMode;
			rq.MaxBurst = this.MaxBurst;
            rq.ProxyIpAddr = this.ProxyIpAddr;
            rq.OptionBits = this.OptionBits;

			// Sent once over the stored connection, and the result is returned as is.
			SetIgmpParametersRequest.SendResult result = rq.TrySend(olt);

            return result;
        }



		

		/**************************************
		 * Acquiring data from the object
		 * ************************************/


		/// <summary>
		/// Gets the data currently held in this object
		/// </summary>
		/// <returns>A clone of the current object</returns>
		public IgmpParametersUtil Clone()
		{
			// The clone shares this connection, so Get or Set on either object talks to the same
			// OLT.
			IgmpParametersUtil clone = new IgmpParametersUtil(this.olt);

			// Copied through the setters; since the clone starts from the constructor's defaults,
			// each differing field raises PropertyChanged on the clone only.
			clone.MaxIgmpGroups = this.MaxIgmpGroups;
			clone.RobustnessCount = this.RobustnessCount;
			clone.GeneralQueryInterval = this.GeneralQueryInterval;
			clone.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
			clone.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
			clone.StartQueryCount = this.StartQueryCount;
			clone.StartQueryInterval = this.StartQueryInterval;
			clone.LastMemQueryCount = this.LastMemQueryCount;
			clone.LastMemQueryInterval = this.LastMemQueryInterval;
			clone.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
			clone.RexmitCount = this.RexmitCount;
			clone.RexmitInterval = this.RexmitInterval;
			// VlanTag and ProxyIpAddr go through their own Clone methods, while numeric and enum
			// fields copy by value.
			clone.VlanTag = this.VlanTag.Clone();
			clone.NumQueues = this.NumQueues;
			clone.MinBw = this.MinBw;
			clone.MaxAllowedBw = this.MaxAllowedBw;
			clone.DelayMode = this.DelayMode;
			clone.MaxBurst = this.MaxBurst;
            clone.ProxyIpAddr = this.ProxyIpAddr.Clone();
            clone.OptionBits = this.OptionBits;

			return clone;
		}

		/// <summary>
		/// Explicit ICloneable member, so callers holding the interface get the same copy, typed as
		/// object.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}


        /// <summary>
        /// Determines whether the specified object is the same object.
        /// </summary>
        /// <param name="other">The other object to compare against.</param>
        /// <returns>True if they contain exactly the same data.</returns>
        public bool Equals(IgmpParametersUtil other)
        {
            // Cast to object so the null test cannot be routed through an overloaded == operator;
            // a null other is never equal.
            if ((object)other == null)
            {
                return false;
            }

            // All twenty fields must match, with VlanTag and ProxyIpAddr compared through the
            // virtual object.Equals so their own overrides decide; the connection is not compared,
            // so copies tied to different OLTs can still be equal.
            return MaxIgmpGroups.Equals(other.MaxIgmpGroups)
                && RobustnessCount.Equals(other.RobustnessCount)
                && GeneralQueryInterval.Equals(other.GeneralQueryInterval)
                && GeneralQueryResponseTimeout.Equals(other.GeneralQueryResponseTimeout)
                && GeneralQueryResponseWindow.Equals(other.GeneralQueryResponseWindow)
                && StartQueryCount.Equals(other.StartQueryCount)
                && StartQueryInterval.Equals(other.StartQueryInterval)
                && LastMemQueryCount.Equals(other.LastMemQueryCount)
                && LastMemQueryInterval.Equals(other.LastMemQueryInterval)
                && LastMemQueryResponseWindow.Equals(other.LastMemQueryResponseWindow)
                && RexmitCount.Equals(other.RexmitCount)
                && RexmitInterval.Equals(other.RexmitInterval)
                && ((object)VlanTag).Equals((object)other.VlanTag)
                && NumQueues.Equals(other.NumQueues)
                && MinBw.Equals(other.MinBw)
                && MaxAllowedBw.Equals(other.MaxAllowedBw)
                && DelayMode.Equals(other.DelayMode)
                && MaxBurst.Equals(other.MaxBurst)
                && ((object)ProxyIpAddr).Equals((object)other.ProxyIpAddr)
                && OptionBits.Equals(other.OptionBits);
        }




		/*******************************************
		* Built-in message packing
		* **************************************/

		public override void Pack(BinaryWriter writer)
		{
			// Twelve UInt16 values come first, 24 bytes, then the VlanTag's own encoding;
			// BinaryWriter writes little-endian, so a MaxIgmpGroups of 300 goes out as bytes 0x2C,
			// 0x01.
			writer.Write(this.MaxIgmpGroups);
			writer.Write(this.RobustnessCount);
			writer.Write(this.GeneralQueryInterval);
			writer.Write(this.GeneralQueryResponseTimeout);
			writer.Write(this.GeneralQueryResponseWindow);
			writer.Write(this.StartQueryCount);
			writer.Write(this.StartQueryInterval);
			writer.Write(this.LastMemQueryCount);
			writer.Write(this.LastMemQueryInterval);
			writer.Write(this.LastMemQueryResponseWindow);
			writer.Write(this.RexmitCount);
			writer.Write(this.RexmitInterval);
			this.VlanTag.Pack(writer);
			// After the tag come NumQueues (2 bytes), MinBw and MaxAllowedBw (4 each), DelayMode
			// (2), MaxBurst (2), the address, then OptionBits (2), so the fixed-width fields total
			// 40 bytes plus the two structures.
			writer.Write(this.NumQueues);
			writer.Write(this.MinBw);
			writer.Write(this.MaxAllowedBw);
			// Enums are narrowed to 16 bits on the wire, matching the ReadUInt16 casts in Unpack.
			writer.Write((UInt16)this.DelayMode);
			writer.Write(this.MaxBurst);
			this.ProxyIpAddr.Pack(writer);
			writer.Write((UInt16)this.OptionBits);
		}

		/// <summary>
		/// Reads back in exactly Pack's order; reordering either method without the other shifts
		/// every later field.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// Each read has its own try, so the MessageUnpackException names the field that
			// failed, such as RobustnessCount when the stream ends after two bytes; the original
			// exception is dropped, and fields read before the failure keep their new values.
			try { this.MaxIgmpGroups = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("MaxIgmpGroups"); }

			try { this.RobustnessCount = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("RobustnessCount"); }

			try { this.GeneralQueryInterval = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("GeneralQueryInterval"); }

			try { this.GeneralQueryResponseTimeout = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("GeneralQueryResponseTimeout"); }

			try { this.GeneralQueryResponseWindow = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("GeneralQueryResponseWindow"); }

			try { this.StartQueryCount = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("StartQueryCount"); }

			try { this.StartQueryInterval = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("StartQueryInterval"); }

			try { this.LastMemQueryCount = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("LastMemQueryCount"); }

			try { this.LastMemQueryInterval = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("LastMemQueryInterval"); }

			try { this.LastMemQueryResponseWindow = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("LastMemQueryResponseWindow"); }

			try { this.RexmitCount = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("RexmitCount"); }

			try { this.RexmitInterval = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("RexmitInterval"); }

			// Unpacks into the existing VlanTag object instead of going through the setter, so
			// this class raises no PropertyChanged for it.
			try { this.VlanTag.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("VlanTag"); }

			try { this.NumQueues = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("NumQueues"); }

			try { this.MinBw = reader.ReadUInt32(); }
			catch (Exception) { throw new MessageUnpackException("MinBw"); }

			try { this.MaxAllowedBw = reader.ReadUInt32(); }
			catch (Exception) { throw new MessageUnpackException("MaxAllowedBw"); }

			// The cast accepts any 16-bit value, including ones with no named DelayMode member.
			try { this.DelayMode = (DelayMode)reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("DelayMode"); }

			try { this.MaxBurst = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("MaxBurst"); }

			// Fills the existing address object in place, like VlanTag above, with no
			// PropertyChanged from this class.
			try { this.ProxyIpAddr.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("ProxyIpAddr"); }

			// The same cast rule applies; bits not named in OltIgmpOptions are kept as read.
			try { this.OptionBits = (OltIgmpOptions)reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("OptionBits"); }
		}
    }
}
