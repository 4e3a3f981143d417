#region

using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    ///     Utility class to simplify the adding and getting of DestinationStaticEntry
    /// </summary>
    /// <remarks> Discussion:
    ///     <para>This util class allows you to manipulate the static entry for the given dest/mac.</para>
    /// </remarks>
    public class DestinationStaticEntryUtil : PackableNotifyBase, ICloneable, IEquatable<DestinationStaticEntryUtil>
    {
        private OltCommunication olt;
        private UInt16 destID;
        private MacAddress mac;

        /// <summary>
        ///     Creates a new instance of DestinationStaticEntryUtil
        /// </summary>
        public DestinationStaticEntryUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            // Destination 0 and a default MacAddress until the caller sets real values.
            this.destID = 0x0000;
            this.mac = new MacAddress();
        }

        /// <summary>
        ///     Creates a new instance of DestinationStaticEntryUtil
        /// </summary>
        public DestinationStaticEntryUtil()
            : this(null)
        {
        }

        /// <summary>
        ///     Gets/sets the DestID for this entry.
        /// </summary> 
        public UInt16 DestID
        {
            get { return this.destID; }
            set
            {
                if (value == this.DestID) return;

                this.destID = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameMacros.GetPropertyName(() => this.DestID)));
            }
        }

        /// <summary>
        ///     Gets/sets the Mac.
        /// </summary> 
        public MacAddress Mac
        {
            get { return this.mac; }
            set
            {
                // Reference comparison: a different MacAddress instance with equal contents still
                // replaces the field and raises PropertyChanged.
                if (value == this.Mac) return;

                if (value == null) throw new ArgumentNullException();

                this.mac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameMacros.GetPropertyName(() => this.Mac)));
            }
        }

        /// <summary>
        ///     Performs the logic needed to connect to a new instance of OltCommunication
        /// </summary>
        /// <param name="olt">The new OltCommunication instance to use</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        ///     Performs the DestinationStaticEntry add for the given DestinationStaticEntry
        /// </summary>
        /// <exception cref="MessageException">
        ///     Performs error checking on the exchange, and will throw exceptions related to the
        ///     exchange.
        /// </exception>
        public void Add()
        {
            this.TryAdd().ThrowErrorExceptions();
        }

        /// <summary>
        ///     Performs the DestinationStaticEntry add for the given DestinationStaticEntry
        /// </summary>
        public AddDestinationStaticEntryRequest.SendResult TryAdd()
        {
            var message = new AddDestinationStaticEntryRequest
                          {
                              DestID = this.DestID, Mac = this.Mac,
                          };

            AddDestinationStaticEntryRequest.SendResult result = message.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // SendResult has already thrown if the returned DestID differs, so this assignment
                // cannot change the value and raises no PropertyChanged.
                this.DestID = result.Response.DestID;
            }
            return result;
        }

        /// <summary>
        ///     Performs the DestinationStaticEntry delete for the given DestinationStaticEntry
        /// </summary>
        /// <exception cref="MessageException">
        ///     Performs error checking on the exchange, and will throw exceptions related to the
        ///     exchange.
        /// </exception>
        public void Delete()
        {
            this.TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        ///     Performs the DestinationStaticEntry delete for the given DestinationStaticEntry
        /// </summary>
        public DeleteDestinationStaticEntryRequest.SendResult TryDelete()
        {
            var message = new DeleteDestinationStaticEntryRequest
                          {
                              DestID = this.DestID, Mac = this.Mac,
                          };

            // Delete sends the same DestID and Mac as Add, only as a different message type.
            DeleteDestinationStaticEntryRequest.SendResult result = message.TrySend(this.olt);
            if (result.IsSuccess)
            {
                this.DestID = result.Response.DestID;
            }
            return result;
        }

        /// <summary>
        ///     Makes a deep copy of this class
        /// </summary>
        public DestinationStaticEntryUtil Clone()
        {
            var clone = new DestinationStaticEntryUtil(this.olt)
                        {
                            DestID = this.DestID,
                            Mac = this.Mac.Clone(),
                        };
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        ///     Performs an equality check on all fields
        /// </summary>
        public bool Equals(DestinationStaticEntryUtil other)
        {
            if ((object) other == null) return false;
            return 
                this.DestID.Equals(other.DestID)&&
                this.Mac.Equals(other.Mac) ;
        }

        /// <summary>
        ///     Packs this message into the byte buffer
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Layout is a 2-byte DestID, little-endian as BinaryWriter writes it, followed by the
            // Mac bytes.
            writer.Write(DestID);
            Mac.Pack(writer);
        }

        /// <summary>
        ///     Populates this message from the byte buffer
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any read error, such as reaching the end of the stream, is turned into a
                // MessageUnpackException that names the field.
                DestID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }
            try
            {
                // Unpacks into the existing Mac instance, so it is filled in place and no
                // PropertyChanged is raised for Mac.
                Mac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mac");
            }
        }
    }
}
