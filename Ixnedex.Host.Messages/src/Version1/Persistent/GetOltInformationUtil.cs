using System;
using System.Linq;
using System.IO;
using System.ComponentModel;

using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Keeps the last OltInfo read from a connection so it can be rebound and repacked.
    /// </summary>
    public class GetOltInformationUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltInformationUtil>
    {
        private OltCommunication olt;

        private Ixnedex.Host.Messages.Version1.Structures.OltInfo info;
        /// <summary>
        /// Gets or sets the Ixnedex.Host.Messages.Version1.Structures.OltInfo Info.
        /// OLT information structure
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown if the value is set to null.</exception>
        public Ixnedex.Host.Messages.Version1.Structures.OltInfo Info
        {
            get { return info; }
            set
            {
		        if(value == info) return;
                if(value == null) throw new ArgumentNullException();
                info = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Info"));
            }
        }

        /// <summary>
        /// Initializes a new instance of the GetOltInformationUtil class.
        /// </summary>
        /// <param name="olt">The OltCommunication used to send the message.</param>
        public GetOltInformationUtil(OltCommunication olt)
        {
            // olt may be null here. A later TryGet then calls Send on null.
            ReInitializeOltConnection(olt);
            info = new Ixnedex.Host.Messages.Version1.Structures.OltInfo();
        }

        /// <summary>
        /// Initializes a new instance of the GetOltInformationUtil class.
        /// </summary>
        public GetOltInformationUtil()
            : this(null)
        {}

        /// <summary>
        /// Reconnects the GetOltInformationUtil to the OLT to exchange messages with.
        /// </summary>
        /// <param name="olt">The OltCommunication instance to interface with.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Gets OltInformation data from the olt.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Gets OltInformation data from the olt.
        /// </summary>
        public GetOltInformationRequest.SendResult TryGet()
        {
			// A new request object is created for every call.
			GetOltInformationRequest transmitPacket = new GetOltInformationRequest();
			GetOltInformationRequest.SendResult result = transmitPacket.TrySend(olt);

			if (result.IsSuccess)
			{				
				// Takes the reply's OltInfo instance itself rather than a copy.
				Info = result.Response.Info;
			}
			return result;            
        }

        /// <summary>
        /// Performs a deep copy of the GetOltInformationUtil.
        /// </summary>
        /// <returns>A cloned GetOltInformationUtil.</returns>
        public GetOltInformationUtil Clone()
        {
            // The clone shares the same connection but gets its own copy of Info.
            var cloned = new GetOltInformationUtil(olt);
            cloned.Info = Info.Clone();
            return cloned;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }

		/// <summary>
		/// Determines a value indicating whether the GetOltInformationUtil parameter is
		/// considered equal by value to the current GetOltInformationUtil instance.
		/// </summary>
		/// <param name="other">The GetOltInformationUtil to compare.</param>
		/// <returns><c>true</c> if the values of all properties are
		/// true if all the properties are considered equal;
		/// otherwise <c>false</c>.</returns>
		public bool Equals(GetOltInformationUtil other)
        {
            if ((object)other == null) return false;
            // The connection is ignored; only the data is compared.
            return Info.Equals(other.Info);
        }

        /// <summary>
        /// Sends the message through the BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter used to send the message.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The packed form is the bare OltInfo, with no message header.
            Info.Pack(writer);
        }

        /// <summary>
        /// Process the fields in the message.
        /// </summary>
        /// <param name="reader">The BinaryReader using to parse the message.</param>
        public override void Unpack(BinaryReader reader)
        {
			try
			{		
				Info.Unpack(reader);
			}
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Info", ex.FailurePath);
            }
        }



    }
}
