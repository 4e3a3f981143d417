using System;
using System.IO;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Reply to message 301. It inherits AfterNextBoot and its wire layout from the set-request
	/// base, then appends one Current byte after it.
	/// </summary>
	public class GetOltNvsEnabledDisabledResponse : SetOltNvsEnabledDisabledRequestBase, IMessageResponse, IEquatable<GetOltNvsEnabledDisabledResponse>
	{
		private bool current;
		
        #region Constructor & Initialization

        /// <summary>
		/// Initializes a new instance of the GetOltNvsEnabledDisabledResponse class.
		/// </summary>
		public GetOltNvsEnabledDisabledResponse()
		{
			// Until a reply is unpacked, Current reads as disabled.
			current = (bool)false;
		}
		
        #endregion

		#region Properties
		
		/// <summary>
		/// Gets or sets the bool Current.
		/// Current OLT NVS enabled status
		/// </summary>
		public bool Current
		{
			get { return current; }
			set
			{
				// Assigning the same value raises no PropertyChanged event.
				if(value == Current) return;
				current = value;
		        OnPropertyChanged(new PropertyChangedEventArgs("Current"));
			}
		}

        /// <summary>
        /// Shares ID 301 with the get request, so the ID alone does not tell a request from a
        /// reply.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 301; } }

        #endregion
        
		/// <summary>
		/// Determines a value indicating whether the GetOltNvsEnabledDisabledResponse parameter is
		/// considered equal by value to the current GetOltNvsEnabledDisabledResponse instance.
		/// </summary>
		/// <param name="other">The GetOltNvsEnabledDisabledResponse to compare.</param>
		/// <returns><c>true</c> if the values of all properties are
		/// true if all the properties are considered equal;
		/// otherwise <c>false</c>.</returns>
		public bool Equals(GetOltNvsEnabledDisabledResponse other)
		{
			if ((object)other == null) return false;
			// Both the inherited AfterNextBoot and Current must match.
			return base.Equals((SetOltNvsEnabledDisabledRequestBase)other) && Current.Equals(other.Current);
		}

        /// <summary>
        /// Sends the message through the BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter used to send the message.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base fields go first on the wire, so Unpack must read them in the same order.
            base.Pack(writer);
            var thiss_CurrentType = (bool)Current;
            writer.Write(thiss_CurrentType);
        }

        /// <summary>
        /// Process the fields in the message.
        /// </summary>
        /// <param name="reader">The BinaryReader using to parse the message.</param>
        public override void Unpack(BinaryReader reader)
        {
            // A failure inside base.Unpack is not wrapped here, so it reports its own field path
            // rather than "Current".
            base.Unpack(reader);
            try
            {
                bool thisCurrent;
                // BinaryReader.ReadBoolean treats any nonzero byte as true.
                thisCurrent = reader.ReadBoolean();
                Current = thisCurrent;
            }
            catch (Exception)
            {
                // Any read failure, including end of stream, is reported against the field name
                // "Current".
                throw new MessageUnpackException("Current");
            }
        }
        
        /// <summary>
        /// Returns the length of the message in Bytes.
        /// </summary>
        /// <returns>The length of all the data in that makes up the message.</returns>          
        public override int GetByteLength()
        {
            int __byteLength = base.GetByteLength();
            // A bool is written as a single byte by BinaryWriter.
            __byteLength += 1;   // Length of thiss_Current
            return __byteLength;
        }

        /// <summary>
        /// Performs a deep copy of this Message instance.
        /// </summary>
        public GetOltNvsEnabledDisabledResponse Clone()
        {
            var cloned = new GetOltNvsEnabledDisabledResponse();
            // A new field added to the base must also be copied here, or clones will silently lose
            // it.
            cloned.AfterNextBoot = AfterNextBoot;
            cloned.Current = Current;

            return cloned;
        }

        /// <summary>
        /// Performs an implicit copy of this Message instance.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts the GetOltNvsEnabledDisabledResponse message to its corresponding SetOltNvsEnabledDisabledRequest message.
        /// </summary>
        /// <returns>The GetOltNvsEnabledDisabledResponse as its corresponding SetOltNvsEnabledDisabledRequest message.</returns>
        public SetOltNvsEnabledDisabledRequest ToSetRequest()
        {
            // Current is not carried over, so the set request only holds AfterNextBoot.
            var message = new SetOltNvsEnabledDisabledRequest();
            message.AfterNextBoot = AfterNextBoot;
            return message;
        }
	}

	/// <summary>
	/// Field descriptor for GetOltNvsEnabledDisabledResponse.Current.
	/// </summary>
	internal class GetOltNvsEnabledDisabled_Response_CurrentFieldDescriptor : FieldDescriptor<bool, GetOltNvsEnabledDisabledResponse>
	{
		public GetOltNvsEnabledDisabled_Response_CurrentFieldDescriptor()
			: base("Current", "Current", "Current OLT NVS enabled status")
		{ }

		public override bool GetValue(GetOltNvsEnabledDisabledResponse parent)
		{
			return parent.Current;
		}

		public override void SetValue(GetOltNvsEnabledDisabledResponse parent, bool value)
		{
			parent.Current = value;
		}
	}
}
