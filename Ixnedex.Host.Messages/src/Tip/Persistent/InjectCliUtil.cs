/*
 * Wraps the InjectCli message in a reusable object that holds an OltCommunication connection and
 * the byte list to send. The connection comes from the constructor or, later, from
 * ReInitializeOltConnection. TrySend puts the list into a new InjectCliRequest, sends it over that
 * connection and returns the result. Because the response has no fields, nothing is copied back.
 * Pack, Unpack and Equals mirror InjectCliRequest and ignore the connection.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class InjectCliUtil : PackableNotifyBase, ICloneable, IEquatable<InjectCliUtil>
    {
        #region Fields
        
        /// <summary>
        /// The connection that TrySend passes to the request. It is null after the parameterless
        /// constructor until ReInitializeOltConnection supplies one.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;
        
        private BoundedList<byte> toinject;
        #endregion

        #region Constructors

        public InjectCliUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            toinject = new BoundedList<byte>();
        }
        
        public InjectCliUtil()
            : this(null) { }
        #endregion

        #region Properties
        
        public BoundedList<byte> Toinject
        {
            get { return toinject; }
            set
            {
                Debug.Assert(toinject != null);

                // If the value is the same as the current value, do nothing
                if (value == Toinject)
                    return;

                // If the value is null, throw an exception
                if (value == null)
                    throw new System.ArgumentNullException();
                
                // If list bounds don't match, throw an exception
                if (value.MinimumEntries != toinject.MinimumEntries ||
                    value.MaximumEntries != toinject.MaximumEntries)
                    throw new System.ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                        
                // Set the new value and notify of change
                toinject = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Toinject"));
            }
        }
        #endregion

        #region Methods
        
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Send()
        {
            // Calls the TrySend() function and throws any exceptions on failure
            TrySend().ThrowErrorExceptions();
        }

        public InjectCliRequest.SendResult TrySend()
        {
            // Creates a new message containing the variables to send
            var src = new InjectCliRequest();
            // The request receives this object's own list, not a copy, so later edits to Toinject
            // here also change the list inside src. The bounds check passes because both lists
            // keep the bounds of a default BoundedList<byte>.
            src.Toinject = Toinject;

            // Sends the message to the server and awaits the response
            InjectCliRequest.SendResult response = src.TrySend(olt);

            // Nothing is read back from the response, because InjectCliResponse has no fields.
            return response;
        }
        #endregion

        #region ICloneable Members
        
        /// <summary>
        /// The clone shares the same connection object and receives the list returned by
        /// BoundedList.Clone.
        /// </summary>
        public InjectCliUtil Clone()
        {
            InjectCliUtil other = new InjectCliUtil(this.olt);
            other.Toinject = this.Toinject.Clone();
            return other;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region IPackable Members
        /// <summary>
        /// Compares only list contents; the connection plays no part in equality.
        /// </summary>
        public bool Equals(InjectCliUtil other)
        {
            if ((object)other == null) return false;

            return 
                (Toinject.EntriesEqual(other.Toinject)) &&
                true;
        }
        
        public override void Pack(System.IO.BinaryWriter writer)
        {
            for (int i = 0; i < Toinject.Count; ++i)
                writer.Write(Toinject[i]);
        }

        /// <summary>
        /// Pack writes no count, so Unpack reads bytes until the end of the stream. Any exception
        /// raised while reading or adding becomes MessageUnpackException naming Toinject.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            
            try {
                Toinject.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte requestedItem = reader.ReadByte();
                    Toinject.Add(requestedItem);
                }
            }
            catch  (Exception)
                 { throw new MessageUnpackException("Toinject"); }
            
        }

        #endregion
    }
}
