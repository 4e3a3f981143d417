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
	/// Utility for Setting a Set Telbezo ONU Eth Port Control
	/// </summary>
    public class SetTelbezoOnuEthPortControlUtil : PackableNotifyBase, ICloneable, IEquatable<SetTelbezoOnuEthPortControlUtil>
	{
		// Updated when a request is sent or received
		private OltCommunication olt;
		// Properties
		private TelbezoOnuPortLabel targetPort;
		/// <summary>
		/// Cached settings sent on each TrySet; only TargetPort is refreshed from the reply.
		/// </summary>
		private bool flowControlEnable;
		private bool autoNegoEnable;
		private bool restartAutoNego;
		private bool phyEnable;

        /// <summary>
        /// Constructs a util attached to an OLT communication object
        /// </summary>
        /// <param name="olt">The OLT connection</param>
        public SetTelbezoOnuEthPortControlUtil(OltCommunication olt)
        {
            // Initialize properties
            ReInitializeOltConnection(olt);
            // A fresh label is created so Pack and Equals never see null.
            targetPort = new TelbezoOnuPortLabel();
            flowControlEnable = false;
            autoNegoEnable = false;
            restartAutoNego = false;
            phyEnable = false;
        }
        
        /// <summary>
        /// Default / general purpose constructor
        /// </summary>
        public SetTelbezoOnuEthPortControlUtil()
             :this(null)
        {
        }

        #region Properties

		/// <summary>
		/// TargetPort
		/// </summary>
        public TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set 
			{
				// Don't do anything if no change was made
                if (value == TargetPort) return;

                // Check for null
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
				
				// Assign and notify
				targetPort = value;
				OnPropertyChanged(
					new PropertyChangedEventArgs("TargetPort"));
			}
		}

		/// <summary>
		/// FlowControlEnable
		/// </summary>
        public bool FlowControlEnable
		{
			get { return flowControlEnable; }
			set 
			{
				// Don't do anything if no change was made
                if (value == FlowControlEnable) return;
				
				// Assign and notify
				flowControlEnable = value;
				OnPropertyChanged(
					new PropertyChangedEventArgs("FlowControlEnable"));
			}
		}

		/// <summary>
		/// AutoNegoEnable
		/// </summary>
        public bool AutoNegoEnable
		{
			get { return autoNegoEnable; }
			set 
			{
				// Don't do anything if no change was made
                if (value == AutoNegoEnable) return;
				
				// Assign and notify
				autoNegoEnable = value;
				OnPropertyChanged(
					new PropertyChangedEventArgs("AutoNegoEnable"));
			}
		}

		/// <summary>
		/// RestartAutoNego
		/// </summary>
        public bool RestartAutoNego
		{
			get { return restartAutoNego; }
			set 
			{
				// Don't do anything if no change was made
                if (value == RestartAutoNego) return;
				
				// Assign and notify
				restartAutoNego = value;
				OnPropertyChanged(
					new PropertyChangedEventArgs("RestartAutoNego"));
			}
		}

		/// <summary>
		/// PhyEnable
		/// </summary>
        public bool PhyEnable
		{
			get { return phyEnable; }
			set 
			{
				// Don't do anything if no change was made
                if (value == PhyEnable) return;
				
				// Assign and notify
				phyEnable = value;
				OnPropertyChanged(
					new PropertyChangedEventArgs("PhyEnable"));
			}
		}

        #endregion  // Properties
        #region General Methods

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
            // Throws on failure; use TrySet to inspect the result instead.
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Performs a set -- Wires up request data, returns exceptional errors
        ///  (if a third party thread sets something, it may affect the state this request utility thinks the ONU is at)
        /// </summary>
        /// <returns>Send result</returns>
        public SetTelbezoOnuEthPortControlRequest.SendResult TrySet()
        {
            // Send
            SetTelbezoOnuEthPortControlRequest request = new SetTelbezoOnuEthPortControlRequest();
            // The request receives the same label instance, not a clone.
            request.TargetPort = TargetPort;
            request.FlowControlEnable = FlowControlEnable;
            request.AutoNegoEnable = AutoNegoEnable;
            request.RestartAutoNego = RestartAutoNego;
            request.PhyEnable = PhyEnable;
            // Also throws IDFieldMismatchException if the reply names a different port.
            SetTelbezoOnuEthPortControlRequest.SendResult retVal = request.TrySend(olt);

            // Update data in case of successful send
            if (retVal.IsSuccess)
            {
                // Replaces the cached label with the response's instance after the ID check
                // confirmed they are equal.
                TargetPort = retVal.Response.TargetPort;
            }

            return retVal;
        }

        /// <summary>
        /// Provides a clone
        /// </summary>
        /// <returns>The clone</returns>
        public SetTelbezoOnuEthPortControlUtil Clone()
        {
            SetTelbezoOnuEthPortControlUtil retVal = new SetTelbezoOnuEthPortControlUtil(olt);
			// Cloned so the copy's label is independent; the connection object is shared.
			retVal.TargetPort = TargetPort.Clone();
			retVal.FlowControlEnable = FlowControlEnable;
			retVal.AutoNegoEnable = AutoNegoEnable;
			retVal.RestartAutoNego = RestartAutoNego;
			retVal.PhyEnable = PhyEnable;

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
        public bool Equals(SetTelbezoOnuEthPortControlUtil other)
        {
            // Check for null
            if (other == null) return false;

            // Compare
			return
				TargetPort.Equals(other.TargetPort) &&
				FlowControlEnable.Equals(other.FlowControlEnable) &&
				AutoNegoEnable.Equals(other.AutoNegoEnable) &&
				RestartAutoNego.Equals(other.RestartAutoNego) &&
				PhyEnable.Equals(other.PhyEnable);
        }

        #endregion  // General Methods
        #region Packable Template

        /// <summary>
        /// Packs the object into the binary writer
        /// Allows this object to be treated as a packable
        /// </summary>
        /// <param name="writer">Writer to write bytes to</param>
		/// <exception cref="MessagePackException">
        /// Thrown when a field is not valid
        /// </exception>
		public override void Pack(BinaryWriter writer)
		{
            // Same layout as the request message: the label, then four one-byte flags.
            TargetPort.Pack(writer);
            writer.Write(FlowControlEnable);
            writer.Write(AutoNegoEnable);
            writer.Write(RestartAutoNego);
            writer.Write(PhyEnable);
		}

        /// <summary>
        /// Unpacks the object from the binary reader
        /// Allows this object to be treated as an unpackable
        /// </summary>
        /// <param name="reader">Reader to read bytes from</param>
		/// <exception cref="MessageUnpackException">
        /// Thrown when a field is not valid
        /// </exception>
		public override void Unpack(BinaryReader reader)
		{
            try
            {
                // Only MessageUnpackException from the label is wrapped with the "TargetPort"
                // prefix.
                TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }
            try
            {
                // Any non-zero byte reads as true; a short stream is reported by field name.
                FlowControlEnable = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FlowControlEnable");
            }
            try
            {
                AutoNegoEnable = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AutoNegoEnable");
            }
            try
            {
                RestartAutoNego = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RestartAutoNego");
            }
            try
            {
                PhyEnable = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PhyEnable");
            }
		}

        #endregion  // Packable Template
	}
}
