using System;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using System.IO;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Class wrapper for GetOltRstpPassThroughStatsRequest/Response messages
    /// </summary>
    public class GetOltRstpPassThroughStatsUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltRstpPassThroughStatsUtil>
    {
        /// <summary>
        /// Wrapper that keeps the request inputs and the last statistics read, for use through a
        /// stored connection.
        /// </summary>
        private OltCommunication olt;

        private PortLabel target;
        private bool resetOnRead;
        private PassThroughStatsParams param;

        /// <summary>
        /// Null is allowed until Get or TryGet is called.
        /// </summary>
        public GetOltRstpPassThroughStatsUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);

            target = new PortLabel();
            resetOnRead = false;
            param = new PassThroughStatsParams();
        }

        public GetOltRstpPassThroughStatsUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Target OLT port
        /// </summary>
        public PortLabel Target
        {
            get { return target; }
            set
            {
                if (value == this.Target)
                {
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.target = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Set to reset stats after read
        /// </summary>
        public bool ResetOnRead
        {
            get { return resetOnRead; }
            set
            {
                if (value == this.ResetOnRead)
                {
                    return;
                }

                this.resetOnRead = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ResetOnRead"));
            }
        }

        /// <summary>
        /// RSTP statistics body
        /// </summary>
        public PassThroughStatsParams Param
        {
            get { return param; }
            set
            {
                if (value == this.Param)
                {
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.param = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }

        /// <summary>
        /// Sets the communication object for subsequent get/set operations
        /// </summary>
        /// <param name="olt">New communication object</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
			this.olt = olt;
        }

        /// <summary>
        /// Retrieves the RSTP pass-through statistics from the OLT.
        /// </summary>
        /// <exception cref="OltCommunicationOperationCanceledException">The communication operation was canceled.</exception>
        /// <exception cref="OltCommunicationReceiveErrorException">There was an error receiving data from the OLT.</exception>
        /// <exception cref="OltCommunicationSendErrorException">There was an error sending data to the OLT.</exception>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to retrieve the RSTP pass-through statistics from the OLT.
        /// </summary>
        public GetOltRstpPassThroughStatsRequest.SendResult TryGet()
        {
            var message = new GetOltRstpPassThroughStatsRequest();
            message.Target = this.Target;
            // With ResetOnRead set, every call is a request to clear the device counters after the
            // read, so repeated calls will not accumulate.
            message.ResetOnRead = this.ResetOnRead;
            var response = message.TrySend(this.olt);
            if (response.IsSuccess)
            {
                // Only Target and Param are updated on success. ResetOnRead is an input, and on
                // failure nothing changes.
                this.Target = response.Response.Target;
                this.Param = response.Response.Param;
            }
            return response;
        }

        /// <summary>
        /// Makes a deep copy of the utility object.
        /// </summary>
        public GetOltRstpPassThroughStatsUtil Clone()
        {
            // The clone shares the connection but gets its own copies of Target and Param.
            var other = new GetOltRstpPassThroughStatsUtil(this.olt);
            other.Target = this.Target.Clone();
            other.ResetOnRead = this.ResetOnRead;
            other.Param = this.Param.Clone();
            return other;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Tests if utility object is equal to another.
        /// </summary>
        public bool Equals(GetOltRstpPassThroughStatsUtil other)
        {
            if (other == null)
                return false;
            return this.Target.Equals(other.Target)
                 && this.ResetOnRead.Equals(other.ResetOnRead)
                 && this.Param.Equals(other.Param);
        }

        /// <summary>
        /// Serializes the object to the byte stream, formatted correctly.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // This packs the request and response fields together as Target, flag and Param. It is
            // not the format of either message alone.
            this.Target.Pack(writer);
            writer.Write(this.ResetOnRead);
            this.Param.Pack(writer);
        }

        /// <summary>
        /// Deseralizes the object from the byte stream.
        /// </summary>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">If the object cannot be succesfully deserialized.</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
			try
			{
                this.Target.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Target", ex.FailurePath);
			}
			try
			{
                this.ResetOnRead = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ResetOnRead");
			}
			try
			{
                this.Param.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Param", ex.FailurePath);
			}
        }
    }
}
