/*
 * Keeps a local copy of one ONU port's multicast group limit and moves it to and from the OLT
 * through the Get and Set messages. TryGet sends the current TargetPort and, only on success,
 * copies the port and MaxGroups from the response. TrySet sends both values and, on success, takes
 * back only the port. Get and Set do the same, then raise any error result as an exception, and
 * both need a connection given in the constructor or through ReInitializeOltConnection. The object
 * also packs to and unpacks from a byte stream as the port followed by one MaxGroups byte.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.Diagnostics.CodeAnalysis;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;


using System.ComponentModel.Design;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Wrapper around the GetTelbezoOnuPortMulticastGroupsMax and SetTelbezoOnuPortMulticastGroupsMax messages for ease of use.
    /// All set operations must be valid, all get operations have no guarantees of success, and will change the local values if and only if the operation completes successfully
    /// This class is also a valid IPackable and every attempt has been made to make the values XML friendly 
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TelbezoOnuPortMulticastGroupsMaxUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuPortMulticastGroupsMaxUtil> 
    {
    #region Contructors

        public TelbezoOnuPortMulticastGroupsMaxUtil(OltCommunication olt) : base()
        {
            // Stores the connection first, then starts with a new port label and a limit of zero;
            // olt may be null here.
            ReInitializeOltConnection(olt);

            targetPort = new TelbezoOnuPortLabel();
            maxGroups = 0;

        }

        /// <summary>
        /// Starts with no connection, so ReInitializeOltConnection must be called before Get or
        /// Set.
        /// </summary>
        public TelbezoOnuPortMulticastGroupsMaxUtil()
            : this(null)
        { }

    #endregion

    #region Values
        private OltCommunication olt;

        private TelbezoOnuPortLabel targetPort;

        /// <summary>
        /// Target ONU port
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [ReadOnly(false)]
        [DisplayName("Target Port")]
        [Description("Target ONU port")]
        [Category("TelbezoOnuPortMulticastGroupsMaxUtil")]
        public TelbezoOnuPortLabel TargetPort
        {
            [DebuggerStepThrough]
            get
            {
                return targetPort;
            }

            [DebuggerStepThrough]
            set
            {
                // Assigning a value that is == to the current one returns without raising
                // PropertyChanged.
                if (value == TargetPort)
                    return;

                // Null is rejected, so TargetPort is never null after construction, and Pack,
                // Clone and Equals dereference it freely.
                if (value == null)
                    throw new ArgumentNullException();

                targetPort = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        private byte maxGroups;

        /// <summary>
        /// Max number of groups that can join this port simultaniously
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [ReadOnly(false)]
        [DisplayName("Max Groups")]
        [Description("Max number of groups that can join this port simultaniously")]
        [Category("TelbezoOnuPortMulticastGroupsMaxUtil")]
        public byte MaxGroups
        {
            [DebuggerStepThrough]
            get
            {
                return maxGroups;
            }

            [DebuggerStepThrough]
            set
            {
                // Any byte from 0 to 255 is accepted; only an unchanged value skips the
                // notification.
                if (value == MaxGroups)
                    return;

                maxGroups = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxGroups"));
            }
        }


    #endregion

    #region Methods

        /// <summary>
        /// Allows for the interface to be changed if the OLT tcp interface operations
        /// This class still can not function without a interface
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Replaces the stored connection, and later Get and Set calls send through the new
            // one.
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult TryGet()
        {
            GetTelbezoOnuPortMulticastGroupsMaxRequest request = new GetTelbezoOnuPortMulticastGroupsMaxRequest();            
            // The request is given this object's port instance itself, not a clone.
            request.TargetPort = this.TargetPort;

            GetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult response = request.TrySend(this.olt);

            // On failure the local values stay as they were. On success both are overwritten, and
            // SendResult has already checked that the returned port equals the sent one.
            if (response.IsSuccess)
            {
                TargetPort = response.Response.TargetPort;
                MaxGroups = response.Response.MaxGroups;
            }

            return response;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }


        public SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult TrySet()
        {
            SetTelbezoOnuPortMulticastGroupsMaxRequest request = new SetTelbezoOnuPortMulticastGroupsMaxRequest();            
            request.TargetPort = this.TargetPort;
            request.MaxGroups = this.MaxGroups;

            SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult response = request.TrySend(this.olt);

            if (response.IsSuccess)
            {
                // Only the port is taken back; MaxGroups keeps the value that was sent.
                TargetPort = response.Response.TargetPort;
            }

            return response;
        }

    #endregion

    #region ICloneable Members

        public TelbezoOnuPortMulticastGroupsMaxUtil Clone()
        {
            // The clone shares this object's connection but gets its own copy of the port.
            TelbezoOnuPortMulticastGroupsMaxUtil clone =
                new TelbezoOnuPortMulticastGroupsMaxUtil(olt);
                        
            clone.TargetPort = TargetPort.Clone();
            clone.MaxGroups = MaxGroups;            
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

    #endregion

    #region Equatable

        public bool Equals(TelbezoOnuPortMulticastGroupsMaxUtil other)
        {
            if (ReferenceEquals(other, null))
                return false;

            // The connection is not compared, so two objects with equal port and limit are equal
            // even when bound to different connections.
            bool result = TargetPort.Equals(other.TargetPort);
            result &= MaxGroups.Equals(other.MaxGroups);
            return result;            
        }

    #endregion

    #region IBytePackable Members

    #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            writer.Write(MaxGroups);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing port object in place, so no PropertyChanged is raised
                // for it. A failure is rethrown with TargetPort added to its failure path.
                TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException unpackExp)
            {
                throw new MessageUnpackException("TargetPort", unpackExp.FailurePath);
            }

            try
            {
                // Any read failure, such as the stream ending, becomes a MessageUnpackException
                // naming MaxGroups.
                MaxGroups = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxGroups");
            }

        }

    #endregion

    #endregion

    } // End of class

} // End of namepsace
