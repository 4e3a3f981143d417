#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

#endregion

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Utility for controlling an OLT gpio State
	/// </summary>
    public class OltGpioStateUtil : PackableNotifyBase, ICloneable, IEquatable<OltGpioStateUtil>
	{
		// Updated when a request is sent or received
		private OltCommunication olt;

		// Properties
        private OltGpioPurpose purpose;
        /// <summary>
        /// Cached values; a Set or Get overwrites them only when the send succeeds.
        /// </summary>
        private bool state;

        /// <summary>
        /// Constructs a util attached to an OLT communication object
        /// </summary>
        /// <param name="olt">The OLT connection</param>
        public OltGpioStateUtil(OltCommunication olt)
        {
            // Initialize properties
            ReInitializeOltConnection(olt);
            // Unused and false are the defaults, so a new util and a cloned default util compare
            // equal.
            purpose = OltGpioPurpose.Unused;
            state = false;
        }

        /// <summary>
        /// Default / general purpose constructor
        /// </summary>
        public OltGpioStateUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Purpose
        /// </summary>
        public OltGpioPurpose Purpose
        {
            get { return purpose; }
            set
            {
                // Don't do anything if no change was made
                if (value == Purpose) return;
                
                // Assign and notify
                purpose = value;
                OnPropertyChanged(
                    new PropertyChangedEventArgs("Purpose"));
            }
        }

        /// <summary>
        /// State
        /// </summary>
        public bool State
        {
            get { return state; }
            set
            {
                // Don't do anything if no change was made
                if (value == State) return;
                
                // Assign and notify
                state = value;
                OnPropertyChanged(
                    new PropertyChangedEventArgs("State"));
            }
        }

        /// <summary>
        /// Assigns a new OLT communications object to this request
        /// </summary>
        /// <param name="olt">OLT communications</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Assign
            this.olt = olt;
        }

        /// <summary>
        /// Performs a set -- Throws exceptions when an error occurs
        /// </summary>
        public void Set()
        {
            // ThrowErrorExceptions turns a failed send into an exception; TrySet holds the
            // result-returning path.
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Performs a set -- Wires up request data, returns exceptional errors
        /// </summary>
        /// <returns>Send result</returns>
        public SetOltGpioStateRequest.SendResult TrySet()
        {
            // Send
            SetOltGpioStateRequest request = new SetOltGpioStateRequest();
            request.Purpose = Purpose;
            // A null olt is passed through as given, so a util built with the parameterless
            // constructor needs ReInitializeOltConnection before sending.
            SetOltGpioStateRequest.SendResult retVal = request.TrySend(olt);

            // Update data in case of successful send
            if (retVal.IsSuccess)
            {
                // On success the device's reply replaces the cached values, raising
                // PropertyChanged only for fields that differ.
                Purpose = retVal.Response.Purpose;
                State = retVal.Response.State;
            }

            return retVal;
        }

        /// <summary>
        /// Performs a get -- Throws exceptions when an error occurs
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Performs a get -- Wires up request data, returns exceptional errors
        /// </summary>
        /// <returns>Send result</returns>
        public GetOltGpioStateRequest.SendResult TryGet()
        {
            // Send
            GetOltGpioStateRequest request = new GetOltGpioStateRequest();
            request.Purpose = Purpose;
            request.State = State;
            // The request is built from the cached values before the send, so the outgoing fields
            // are a snapshot of this util at call time.
            GetOltGpioStateRequest.SendResult retVal = request.TrySend(olt);

            // Update data in case of successful send
            if (retVal.IsSuccess)
            {
                // Only Purpose is copied back here; the cached State keeps its value after a get.
                Purpose = retVal.Response.Purpose;
            }

            return retVal;
        }

        /// <summary>
        /// Provides a clone
        /// </summary>
        /// <returns>The clone</returns>
        public OltGpioStateUtil Clone()
        {
            // The clone shares the same connection object and copies the two value fields.
            OltGpioStateUtil retVal = new OltGpioStateUtil(olt);
            retVal.Purpose = Purpose;
            retVal.State = State;

            return retVal;
        }

        /// <summary>
        /// Provides a clone
        /// </summary>
        /// <returns>The clone</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Tests for equality
        /// </summary>
        /// <param name="other">The other object</param>
        /// <returns>An indication of equality</returns>
        public bool Equals(OltGpioStateUtil other)
        {
            // Check for null
            if (other == null) return false;

            // Compare
            return
                Purpose.Equals(other.Purpose) &&
                State.Equals(other.State);
        }

    		#region Packing

		public override void Pack(BinaryWriter writer)
		{
            // Wire order is Purpose as one byte, then State as one byte; Unpack must read in the
            // same order.
            writer.Write((byte)Purpose);
            writer.Write(State);
		}

		public override void Unpack(BinaryReader reader)
		{
            try
            {
                // The byte is cast without range checking, so an unknown code unpacks to an
                // undefined enum value instead of failing.
                Purpose = (OltGpioPurpose)reader.ReadByte();
            }
            catch (Exception)
            {
                // Any read failure, such as end of stream, is reported under the field name so
                // callers see which field was short.
                throw new MessageUnpackException("Purpose");
            }

            try
            {
                // ReadBoolean treats any non-zero byte as true.
                State = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("State");
            }
		}

		#endregion
	}
}
