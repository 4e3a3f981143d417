using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Memory representation of the ClearOnuDynamicMacTableRequest Message
    /// </summary>
    public class ClearOnuDynamicMacTableUtil : PackableNotifyBase, ICloneable, IEquatable<ClearOnuDynamicMacTableUtil>
    {
        #region Fields
        private OltCommunication olt;
        private PortLabel portToClear;
        #endregion Fields

        #region Properties

        /// <summary>
        /// Used to inialize the current property in the table in the olt.
        /// </summary>
        public PortLabel PortToClear { get { return portToClear; }
            set
            {
                // The equality check comes before the null check, so assigning the same reference
                // raises no PropertyChanged event.
                if (value == PortToClear)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                  portToClear = value;
                  OnPropertyChanged(new PropertyChangedEventArgs("PortToClear"));
            }
        }
        #endregion Properties

        /// <summary>
        /// Used to Re-Initialize the connection to the OLT.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        #region Constructors
        public ClearOnuDynamicMacTableUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.portToClear = new PortLabel();
        }

        /// <summary>
        /// Builds an instance with no line terminal connection; TrySend then passes a null
        /// connection to the request.
        /// </summary>
        public ClearOnuDynamicMacTableUtil() : this(null)
        {
        }

        #endregion Constructors


        /// <summary>
        /// Trys to send this data to the olt.
        /// If it succedes the setting in the OLT become active and any records that are not in this class are lost.
        /// </summary>
        public void Send()
        {
            // Same as TrySend, except a failed result is raised as an exception.
            TrySend().ThrowErrorExceptions();
        }

        public ClearOnuDynamicMacTableRequest.SendResult TrySend()
        {
            var temp = new ClearOnuDynamicMacTableRequest();
            temp.PortToClear = PortToClear;

            // Call the new message to send the data.
            ClearOnuDynamicMacTableRequest.SendResult result = temp.TrySend(olt);
            
            if (result.IsSuccess)
            {
                // On success the label the line terminal returns replaces the local one, so a
                // later Send or Pack uses the terminal's value and PropertyChanged fires if it
                // differs.
                PortToClear = result.Response.PortToClear;
            }
            return result;
        }

        #region System.ICloneable Stuff
        public ClearOnuDynamicMacTableUtil Clone()
        {
            var ret = new ClearOnuDynamicMacTableUtil(this.olt);
            // The label is cloned so changes on the copy do not reach this instance; the
            // connection object is shared.
            ret.PortToClear = PortToClear.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
  
        #endregion // System.ICloneable Stuff

        public bool Equals(ClearOnuDynamicMacTableUtil other)
        {
            if (other == null)
                return false;

            bool ret = true;
            // Equality uses only the port label; two instances bound to different connections can
            // still compare equal.
            ret = ret && PortToClear.Equals(other.PortToClear);
            return ret;
        }

        public override void Pack(BinaryWriter writer)
        {
            PortToClear.Pack(writer);
        }
 
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing label object instead of assigning a new one, so no
                // PropertyChanged event is raised.
                PortToClear.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // Rethrown with the field name so the failure points to the member that could not
                // be read.
                throw new MessageUnpackException("PortToClear", e.FailurePath);
            }
        }
    }
}
