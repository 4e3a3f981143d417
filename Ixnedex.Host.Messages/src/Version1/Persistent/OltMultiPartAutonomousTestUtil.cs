using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Microhost Utility - Test OLT multi-part message autonomous messages
	/// </summary>
	public class OltMultiPartAutonomousTestUtil: PackableNotifyBase, ICloneable,IEquatable<OltMultiPartAutonomousTestUtil>
	{
		#region Private member variables
		/// <summary>
		/// Null when the class is built with the default constructor; a connection has to be given
		/// through ReInitializeOltConnection before a send.
		/// </summary>
		private OltCommunication olt;
         
		/// The total size of the message to be split up and returned (the sum of these values)
		private BoundedList<ushort> responseLengths;
		#endregion

		#region Constructors
		/// <summary>
		/// Initialize the Utility
		/// </summary>
		/// 
		/// <param name="olt">OLT object to send message to</param>
		public OltMultiPartAutonomousTestUtil(OltCommunication olt)
		{
			// Only stores the reference; nothing is opened or checked here.
			ReInitializeOltConnection(olt);
			
			responseLengths = new BoundedList<ushort>();

		}

		/// <summary>
		/// Default contructor for OltMultiPartAutonomousTestUtil class
		/// </summary>
		public OltMultiPartAutonomousTestUtil()
			:this(null)
		{
            
		}
		#endregion

		/// <summary>
		/// The total size of the message to be split up and returned (the sum of these values)
		/// </summary>
		public BoundedList<ushort> ResponseLengths
		{
			get { return responseLengths; }
			set
			{
				if (value == ResponseLengths) return;
				if (value == null) throw new ArgumentNullException();
				// Replacing the list follows the same bounds rule as on the request.
				if (value.MinimumEntries != responseLengths.MinimumEntries || value.MaximumEntries != responseLengths.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				responseLengths = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ResponseLengths"));
				}
		}
        /// <summary>
        /// Change the OltCommunication object for sending message.
        /// </summary>
        /// <param name="olt">A OltCommunication reference</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        

        /// <summary>
        /// Send the message synchronously with the default timeout and serial port
        /// Any user interface elements need to be locked before calling this method
        /// </summary> 
        ///
        /// <exception cref="SendMessageResponseException">Throws an exception on error.</exception>
        public void Send()
        {
            // TrySend returns errors as data; this turns them into exceptions.
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Trys to send this message synchronously with the default timeout and serial port
        /// Any user interface elements need to be locked before calling this method
        /// </summary> 
        ///
        public OltMultiPartAutonomousTestRequest.SendResult TrySend()
        {
            var request = new OltMultiPartAutonomousTestRequest();
            // The request holds this utility's own list instance, not a copy, so the entries are
            // shared with the request.
            request.ResponseLengths = this.ResponseLengths;
			// Uses the terminal's default timeout; no timeout overload is offered here.
			OltMultiPartAutonomousTestRequest.SendResult result  = request.TrySend(olt);
            return result;
        }

        /// <summary>
		/// Clones a deep copy of the object
		/// </summary>
		/// <returns>A deep copy</returns>
        public OltMultiPartAutonomousTestUtil Clone()
        {
            // The clone shares the connection reference but gets its own copy of the list.
            var clone = new OltMultiPartAutonomousTestUtil(olt);
			clone.ResponseLengths = this.ResponseLengths.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// The connection is ignored; only the list entries are compared.
        /// </summary>
        public bool Equals(OltMultiPartAutonomousTestUtil other)
        {
            if (other == null) return false;
            return (
                ResponseLengths.EntriesEqual(other.ResponseLengths)
                 );
        }

        /// <summary>
		/// Pack the structure into the write stream
		/// </summary>
		/// <param name="writer">Stream to write structure to</param>
		public override void Pack(BinaryWriter writer)
		{
			for(int i = 0; i < ResponseLengths.Count; i++)
			{
				writer.Write(ResponseLengths[i]);
			}

		}
		
		/// <summary>
		/// Unpack the stream into the object
		/// </summary>
		/// <param name="reader">Stream to unpack from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.ResponseLengths.Clear();
				// As in the request, the reader must contain only this payload, because entries
				// are read until the end of the stream.
				while(reader.BaseStream.Position < reader.BaseStream.Length)
				{
					ushort temp = reader.ReadUInt16();
					ResponseLengths.Add(temp);
				}
			}
			catch (Exception)
			{
				string fieldName = "ResponseLengths";
				throw new MessageUnpackException(fieldName);
			}
		}
    }
    
}
