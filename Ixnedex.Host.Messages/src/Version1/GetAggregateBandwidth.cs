using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using OltCommunicationLib;
using System.ComponentModel;


namespace Ixnedex.Host.Messages.Version1
{
    #region Message definitions

    /// <summary>
    /// Gets the value of the global aggregate bandwidth limit for traffic in the specified direction.
    /// </summary>
    public class GetAggregateBandwidthRequest : GetAggregateBandwidthRequestBase, IMessageRequest, ICloneable, IEquatable<GetAggregateBandwidthRequest>
    {
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public GetAggregateBandwidthRequest() 
        {
        }


        /// <summary>
        /// Constructor initializing all fields except IDs
        /// </summary>
        public GetAggregateBandwidthRequest(Direction dir)
            :this()
        {
			// Dir is the only request field; it picks the traffic direction whose limit is read.
			this.Dir = dir;
        }

        /// <summary>
        /// MessageID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Must match the ID registered in GetAggregateBandwidthDescriptor and the one returned
            // by GetAggregateBandwidthResponse.
            get { return 84; }
        }

        /// <summary>
        /// Send this message and process the response.  Throws exceptions for UDP errors but not for
        /// response message read errors.
        /// </summary>
        /// <param name="olt">OLT UDP communications object</param>
        /// <returns>
        /// A <see cref="GetAggregateBandwidthResponse"/> object containing response data or a
        /// GetAggregateBandwidthRequest.SendResult object if an error occurred
        /// </returns>
        public GetAggregateBandwidthRequest.SendResult TrySend(OltCommunication olt)
        {
            // The response object is created empty here and filled in by the send call once the
            // reply arrives.
            return new GetAggregateBandwidthRequest.SendResult(olt.Send(this, new GetAggregateBandwidthResponse()));
        }

        /// <summary>
        /// Send this message and process the response.  Throws exceptions for UDP errors but not for
        /// response message read errors.
        /// </summary>
        /// <param name="olt">OLT UDP communications object</param>
        /// <returns>
        /// A <see cref="GetAggregateBandwidthResponse"/> object containing response data if successful
        /// </returns>
        public GetAggregateBandwidthRequest.SendResult Send(OltCommunication olt)
        {
            // Send only adds a rethrow of stored errors to TrySend; success results pass through
            // unchanged.
            var response = this.TrySend(olt);
            response.ThrowErrorExceptions();

            return response;
        }


        /// <summary>
        /// Send this message and process the response.  Throws exceptions for UDP errors but not for
        /// response message read errors.
        /// </summary>
        /// <param name="timeout">Timeout value, or 0 for default timeout</param>
        /// <param name="olt">OLT UDP communications object</param>
        /// <returns>
        /// A <see cref="GetAggregateBandwidthResponse"/> object containing response data or a
        /// GetAggregateBandwidthRequest.SendResult object if an error occurred
        /// </returns>
        public GetAggregateBandwidthRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetAggregateBandwidthRequest.SendResult(olt.Send(this, new GetAggregateBandwidthResponse(), timeout));
        }

        /// <summary>
        /// Send this message and process the response.  Throws exceptions for UDP errors but not for
        /// response message read errors.
        /// </summary>
        /// <param name="timeout">Timeout value, or 0 for default timeout</param>
        /// <param name="olt">OLT UDP communications object</param>
        /// <returns>
        /// A <see cref="GetAggregateBandwidthResponse"/> object containing response data if successful
        /// </returns>
        public GetAggregateBandwidthRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var response = this.TrySend(olt, timeout);
            response.ThrowErrorExceptions();

            return response;
        }

        /// <summary>
        /// Send this message and process the response.  Throws exceptions for UDP errors but not for
        /// response message read errors.
        /// </summary>
        /// <param name="timeoutMs">Timeout value, or 0 for default timeout</param>
        /// <param name="olt">OLT UDP communications object</param>
        /// <returns>
        /// A <see cref="GetAggregateBandwidthResponse"/> object containing response data or a
        /// GetAggregateBandwidthRequest.SendResult object if an error occurred
        /// </returns>
        public GetAggregateBandwidthRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new GetAggregateBandwidthRequest.SendResult(olt.Send(this, new GetAggregateBandwidthResponse(), timeoutMs));
        }

        /// <summary>
        /// Send this message and process the response.  Throws exceptions for UDP errors but not for
        /// response message read errors.
        /// </summary>
        /// <param name="timeoutMs">Timeout value, or 0 for default timeout</param>
        /// <param name="olt">OLT UDP communications object</param>
        /// <returns>
        /// A <see cref="GetAggregateBandwidthResponse"/> object containing response data if successful
        /// </returns>
        public GetAggregateBandwidthRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var response = this.TrySend(olt, timeoutMs);
            response.ThrowErrorExceptions();

            return response;
        }

        /// <summary>
        /// Result of sending this message and receiving a response
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The reply has to echo the requested direction; a mismatch means it belongs to a
                // different request, so it is rejected even though the transport succeeded.
                if (this.IsSuccess)
                {
                    if (!Request.Dir.Equals(Response.Dir))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Dir value was {0}, is now {1}", Request.Dir, Response.Dir));
                    }
                }
            }

            /// <summary>
            /// The sent request message
            /// </summary>
            public new GetAggregateBandwidthRequest Request
            {
                get { return (GetAggregateBandwidthRequest)base.Request; }
            }

            /// <summary>
            /// The response message, or NULL if not IsSuccess
            /// </summary>
            public new GetAggregateBandwidthResponse Response
            {
                // Null unless IsSuccess, so callers must check IsSuccess before using the response
                // fields.
                get { return (GetAggregateBandwidthResponse)base.Response; }
            }
        }

        /// <summary>
        /// Strongly typed equality comparison
        /// </summary>
        public bool Equals(GetAggregateBandwidthRequest other)
        {
            if (other == null) return false;
            bool result = true;
            // All of the message's fields live in the base class, so equality, packing and length
            // come wholly from it.
            result = result && base.Equals(other);
            return result;
        }

        /// <summary>
        /// Write the packed message to a binary stream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Read the packed message from a binary stream
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Return the size of the byte packed buffer (this will include all sub-messages' sizes as well).
        /// </summary>
        public override int GetByteLength()
        {
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// Clone
        /// </summary>
        public GetAggregateBandwidthRequest Clone()
        {
            // Dir is the only request field, so copying it alone gives a complete copy.
            var copy = new GetAggregateBandwidthRequest();
            copy.Dir = Dir;

            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Create a corresponding SetAggregateBandwidth response message with the same content
        /// </summary>
        public SetAggregateBandwidthResponse ToSetResponse()
        {
            // Only Dir is copied, because a get request carries no bandwidth values.
            SetAggregateBandwidthResponse result = new SetAggregateBandwidthResponse();          
            // Copy this message values into the response message
            result.Dir            = this.Dir;
            return result;
        }
    }





    /// <summary>
    /// Response message for GetAggregateBandwidthRequest
    /// </summary>
    public class GetAggregateBandwidthResponse : GetAggregateBandwidthResponseBase, IMessageResponse, ICloneable, IEquatable<GetAggregateBandwidthResponse>
    {
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public GetAggregateBandwidthResponse()
        {
        }

 
        /// <summary>
        /// MessageID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Uses the same ID as the request so that the framework can pair the reply with it.
            get { return 84; }
        }

        /// <summary>
        /// Strongly typed equality comparison
        /// </summary>
        public bool Equals(GetAggregateBandwidthResponse other)
        {
            if (other == null) return false;
            bool result = true;
            result = result && base.Equals(other);
           return result;
        }

        /// <summary>
        /// Write the packed message to a binary stream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Read the packed message from a binary stream
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Return the size of the byte packed buffer (this will include all sub-messages' sizes as well).
        /// </summary>
        public override int GetByteLength()
        {
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// Clone
        /// </summary>
        public GetAggregateBandwidthResponse Clone()
        {
            // Dir, AggBw and MaxBurst are plain value fields, so copying them gives an independent
            // copy.
            var copy = new GetAggregateBandwidthResponse();
            // Copy applicable properties into 'copy'
            copy.Dir = this.Dir;
            copy.AggBw   = this.AggBw  ;
            copy.MaxBurst   = this.MaxBurst  ;

            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Create a corresponding SetAggregateBandwidth request message with the same content
        /// </summary>        
        public SetAggregateBandwidthRequest ToSetRequest()
        {
            // This turns a read result into a write request that sets the same values back, for
            // use by the descriptor's response converter.
            SetAggregateBandwidthRequest result = new SetAggregateBandwidthRequest();
            
            // Copy this message values into the request message
            result.Dir = this.Dir;
            result.AggBw = this.AggBw;
            result.MaxBurst = this.MaxBurst;
                       
            return result;
        }
    }

    #endregion
}

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    #region Message definition persistent utility class

    /// <summary>
    /// Gets the value of the global aggregate bandwidth limit for traffic in the specified direction.  Request/Response message utility class.
    /// </summary>
    public class AggregateBandwidthUtil : PackableNotifyBase, ICloneable, IEquatable<AggregateBandwidthUtil>
    {
        /// <summary>
        /// Null when the parameterless constructor was used; ReInitializeOltConnection must be
        /// called before Get or Set.
        /// </summary>
        private OltCommunication olt;
            
        private Direction dir;
        private uint aggBw;
        private ushort maxBurst;
        /// <summary>
        /// Constructor, takes OltCommunication object.
		/// </summary>
		public AggregateBandwidthUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            // Upstream is the default direction; both limits start at 0 until a Get fills them.
            this.dir = Direction.Upstream;
            this.aggBw = 0;
            this.maxBurst = 0;
        }

        /// <summary>
        /// Constructor for XML deserialization, does not initialize OltCommunication object.
        /// </summary>
        public AggregateBandwidthUtil() 
            : this(null)
        {
		}

        /// <summary>
        /// The direction of traffic (upstream / downstream)
        /// </summary>
        public Direction Dir
        {
            get { return this.dir; }

            set
            {
                // Only real changes raise PropertyChanged, so re-assigning the same value during
                // Get or Clone sends no notification.
                if (value != this.Dir)
                {
                    this.dir = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
                }
            }
        }

        /// <summary>
        /// Aggregate (overall) bandwidth limit (Kbps)
        /// </summary>
        public uint AggBw
        {
            get { return this.aggBw; }

            set
            {
                if (value != this.AggBw)
                {
                    this.aggBw = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("AggBw"));
                }
            }
        }

        /// <summary>
        /// Maximum total burst size (KBytes)
        /// </summary>
        public ushort MaxBurst
        {
            get { return this.maxBurst; }

            set
            {
                if (value != this.MaxBurst)
                {
                    this.maxBurst = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("MaxBurst"));
                }
            }
        }

        /// <summary>
        /// Reinitialize the OltCommunication object.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Send request over UDP
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send request over UDP, does not throw exceptions for UDP errors
        /// </summary>
        public GetAggregateBandwidthRequest.SendResult TryGet()
        {
            var request = new GetAggregateBandwidthRequest();

            request.Dir = this.Dir;

            var sendResult = request.TrySend(this.olt);
            
            if (sendResult.IsSuccess)
            {
                // Dir already equals the request value, because SendResult throws on a mismatch,
                // so only AggBw and MaxBurst can actually change.
                this.Dir = sendResult.Response.Dir;
                this.AggBw = sendResult.Response.AggBw;
                this.MaxBurst = sendResult.Response.MaxBurst;
            }

            return sendResult;
        }

        /// <summary>
        /// Send request over UDP
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send request over UDP, does not throw exceptions for UDP errors
        /// </summary>
        public SetAggregateBandwidthRequest.SendResult TrySet()
        {
            var request = new SetAggregateBandwidthRequest();

            request.Dir = this.Dir;
            request.AggBw = this.AggBw;
            request.MaxBurst = this.MaxBurst;

            var sendResult = request.TrySend(this.olt);

            if (sendResult.IsSuccess)
            {
                // Only Dir is taken from a set reply; the local AggBw and MaxBurst values are kept
                // as they were sent.
                this.Dir = sendResult.Response.Dir;
            }

            return sendResult;
        }



        /// <summary>
        /// Create a deep copy of this object
        /// </summary>
        public AggregateBandwidthUtil Clone()
        {
            var newObj = new AggregateBandwidthUtil(this.olt);
            newObj.Dir = this.Dir;
            newObj.AggBw = this.AggBw;
            newObj.MaxBurst = this.MaxBurst;
            
            return newObj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Strongly typed equality comparison
        /// </summary>
        public bool Equals(AggregateBandwidthUtil other)
        {
            if (other == null) return false;
            if (!this.Dir.Equals(other.Dir)) return false;
            if (!this.AggBw.Equals(other.AggBw)) return false;
            if (!this.MaxBurst.Equals(other.MaxBurst)) return false;
            return true;
        }

        /// <summary>
        /// Wire layout: 1 byte direction, 4 byte AggBw, 2 byte MaxBurst, which is 7 bytes in all,
        /// little-endian as BinaryWriter writes them.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Dir);
            writer.Write(this.AggBw);
            writer.Write(this.MaxBurst);
        }

        public override void Unpack(BinaryReader reader)
        {
            // The byte is cast straight to Direction without a range check, so an undefined value
            // is stored as it stands.
            try { this.Dir = (Direction)reader.ReadByte(); }catch (Exception) {throw new MessageUnpackException("Dir"); }
            // Each field is read in pack order, and a failure names the field that could not be
            // read.
            try { this.AggBw = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("AggBw"); } 
            try { this.MaxBurst = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("MaxBurst"); }
        }
    }
    #endregion



}
