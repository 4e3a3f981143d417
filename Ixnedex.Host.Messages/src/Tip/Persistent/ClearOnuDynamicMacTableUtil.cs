/*
 * Keeps a PortToClear value and an OLT connection so that a clear request for message 54 can be
 * sent repeatedly from one object. TrySend builds a new ClearOnuDynamicMacTableRequest from the
 * current PortToClear, sends it with the connection's default timeout, and on success copies the
 * response's PortToClear back. Send does the same and then throws any error the result holds.
 * Cloning, equality and packing cover only PortToClear, never the connection.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class ClearOnuDynamicMacTableUtil :
        PackableNotifyBase,
        ICloneable,
        IEquatable<ClearOnuDynamicMacTableUtil>
    {
        private OltCommunicationLib.OltCommunication olt;

        public ClearOnuDynamicMacTableUtil(
            OltCommunicationLib.OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.portToClear = new PortLabel();
        }
        /// <summary>
        /// Leaves the connection null. ReInitializeOltConnection must supply a connection before
        /// TrySend or Send, because they call Send on it directly.
        /// </summary>
        public ClearOnuDynamicMacTableUtil() :
            this(null)
        {
        }

        private PortLabel portToClear;
        public PortLabel PortToClear
        {
            get
            {
                return this.portToClear;
            }
            set
            {
                if (value == this.PortToClear)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.portToClear = value;
                this.OnPropertyChanged(
                    new PropertyChangedEventArgs("PortToClear"));
            }
        }
        
        public void ReInitializeOltConnection(
            OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Send()
        {
            this.TrySend().ThrowErrorExceptions();
        }

        public ClearOnuDynamicMacTableRequest.SendResult
            TrySend()
        {
            ClearOnuDynamicMacTableRequest newRequest =
                new ClearOnuDynamicMacTableRequest();
            // The request receives the same PortLabel instance, not a copy.
            newRequest.PortToClear = PortToClear;

            ClearOnuDynamicMacTableRequest.SendResult result =
                newRequest.TrySend(this.olt);

            if (result.IsSuccess)
            {
                // This runs only on success, where the result has already checked that the
                // response's PortToClear equals the request's.
                this.PortToClear = result.Response.PortToClear;
            }

            return result;
        }
        
        public ClearOnuDynamicMacTableUtil Clone()
        {
            // The clone shares this object's connection but gets its own copy of the label.
            ClearOnuDynamicMacTableUtil newUtil =
                new ClearOnuDynamicMacTableUtil(this.olt);
            
            newUtil.PortToClear = this.PortToClear.Clone();
    
            return newUtil;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(ClearOnuDynamicMacTableUtil other)
        {
            if (((object)other) == null)
            {
                return false;
            }
            
            return (
                this.PortToClear.Equals(other.PortToClear));
        }

        public override void Pack(BinaryWriter writer)
        {
            this.PortToClear.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any read failure surfaces as a MessageUnpackException naming PortToClear.
                this.PortToClear.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PortToClear");
            }
        }
    }
}
