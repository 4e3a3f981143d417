using System;
using System.IO;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Reply to message 7, holding one fixed-size OltInfo block.
	/// </summary>
	public class GetOltInformationResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetOltInformationResponse>
	{
		private Structures.OltInfo info;
		
        #region Constructor & Initialization

        /// <summary>
		/// Initializes a new instance of the GetOltInformationResponse class.
		/// </summary>
		public GetOltInformationResponse()
		{
			// Info is never null; the setter rejects null.
			info = new Structures.OltInfo();
		}
		
        #endregion

		#region Properties
		
		/// <summary>
		/// Gets or sets the Readonly.OltInfo Info.
		/// OLT information structure
		/// </summary>
		/// <exception cref="ArgumentNullException">Thrown if the value is set to null.</exception>
		public Structures.OltInfo Info
		{
			get { return info; }
			set
			{
				// Compares with == before the null check, so assigning null when Info is already
				// null would return quietly, but the constructor prevents that state.
				if(value == Info) return;
				if(value == null) throw new ArgumentNullException();
				info = value;
		        OnPropertyChanged(new PropertyChangedEventArgs("Info"));
			}
		}

        ushort IMessagePart.MessageID { get { return 7; } }

        #endregion
        
		/// <summary>
		/// Determines a value indicating whether the GetOltInformationResponse parameter is
		/// considered equal by value to the current GetOltInformationResponse instance.
		/// </summary>
		/// <param name="other">The GetOltInformationResponse to compare.</param>
		/// <returns><c>true</c> if the values of all properties are
		/// true if all the properties are considered equal;
		/// otherwise <c>false</c>.</returns>
		public bool Equals(GetOltInformationResponse other)
		{
			if ((object)other == null) return false;
			return Info.Equals(other.Info);
		}

        /// <summary>
        /// Sends the message through the BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter used to send the message.</param>
        public override void Pack(BinaryWriter writer)
        {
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
                // Unpacks into the existing OltInfo instance and does not replace it, so no
                // PropertyChanged event fires for Info.
                Info.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Prefixes "Info" to the nested failure path. Other exception types are not
                // wrapped.
                throw new MessageUnpackException("Info", ex.FailurePath);
            }
        }
        
        /// <summary>
        /// Returns the length of the message in Bytes.
        /// </summary>
        /// <returns>The length of all the data in that makes up the message.</returns>          
        public virtual int GetByteLength()
        {
            int __byteLength = 0;
            // Fixed size: this assumes OltInfo always packs to 89 bytes. Change it if OltInfo's
            // layout changes.
            __byteLength += 89;    // Length of all the data in Info
            return __byteLength;
        }

        /// <summary>
        /// Performs a deep copy of this Message instance.
        /// </summary>
        public GetOltInformationResponse Clone()
        {
            var cloned = new GetOltInformationResponse();
            // Copies Info so the clone shares no mutable state.
            cloned.Info = Info.Clone();

            return cloned;
        }

        /// <summary>
        /// Performs an implicit copy of this Message instance.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
	}
}
