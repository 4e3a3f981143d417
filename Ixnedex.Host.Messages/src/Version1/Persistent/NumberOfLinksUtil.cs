using System;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// The Number of Links Utility class provides easy access to an OLT's Maximum Links setting.  It allows you to Get, Set and Clone that setting.
    /// </summary>
    public class NumberOfLinksUtil : PackableNotifyBase, ICloneable, IEquatable<NumberOfLinksUtil>
    {
        private OltCommunication olt;
        private ushort maxLinks;
        
        /// <summary>
        /// Constructs an Utility object with the Maximum Links value initialized to 0.
        /// </summary>
        /// <param name="olt">the communication resource</param>
        public NumberOfLinksUtil(OltCommunication olt)
        {
            // The connection may be null, as with the parameterless constructor. Any Get or Set
            // then depends on a connection being supplied later through ReInitializeOltConnection.
            this.ReInitializeOltConnection(olt);
            this.maxLinks = 0;
        }

        public NumberOfLinksUtil()
            : this((OltCommunication)null)
        {
        }
        
        /// <summary>
        /// Gets or Sets the Maximum Links value.
        /// </summary>
        public ushort MaxLinks
        {
            get
            {
                return maxLinks;
            }
            set
            {
                // Assigning an equal value raises no PropertyChanged, so listeners see only real
                // changes.
                if (value == MaxLinks)
                {
                    // No Change, ignore.
                    return;
                }
                maxLinks = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MaxLinks"));
            }
        }

        /// <summary>
        /// Changes the OLT connection that this instance is used for.  It does not copy any settings from the old to the new connection.  It can only be used for non-persistent instances.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Communicates with the OLT to set all the values from the olt.  Throws on failure.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Communicates with the OLT to set all the values from the olt.
        /// </summary>
        /// <returns>Response and error status</returns>
        public GetNumberOfLinksRequest.SendResult TryGet()
        {
            GetNumberOfLinksRequest getNumberOfLinksRequest = new GetNumberOfLinksRequest();
            // The request is sent to whatever connection is current. A null connection is passed
            // through unchecked.
            GetNumberOfLinksRequest.SendResult getNumberOfLinksResult = getNumberOfLinksRequest.TrySend(this.olt);

            // The local value is only overwritten on success, so a failed read keeps the previous
            // setting.
            if (getNumberOfLinksResult.IsSuccess)
            {
                this.MaxLinks = getNumberOfLinksResult.Response.MaxLinks;
            }
            return getNumberOfLinksResult;
        }

        /// <summary>
        /// Communicates with the OLT to set all the values to the olt.  Throws on failure.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Communicates with the OLT to set all the values to the olt.
        /// </summary>
        /// <returns>Response and error status</returns>
        public SetNumberOfLinksRequest.SendResult TrySet()
        {
            // Sends the locally held value as it stands. Nothing is read back from the OLT after
            // the write.
            SetNumberOfLinksRequest setNumberOfLinksRequest = new SetNumberOfLinksRequest{ MaxLinks = this.MaxLinks };
            SetNumberOfLinksRequest.SendResult setNumberOfLinksResult = setNumberOfLinksRequest.TrySend(this.olt);

            return setNumberOfLinksResult;
        }

        #region ICloneable<NumberOfLinksUtil> Members
        /// <summary>
        /// Creates and returns a copy of the Number of Links Utility object.
        /// </summary>
        /// <returns>The clone</returns>
        public NumberOfLinksUtil Clone()
        {
            // The clone shares the same connection object, and only the setting is copied.
            return new NumberOfLinksUtil(this.olt)
            {
                MaxLinks = this.MaxLinks,
            };
        }
        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IEquatable<NumberOfLinksUtil> Members

        /// <summary>
        /// Only MaxLinks is compared, so two utilities bound to different OLTs are equal when their
        /// values match.
        /// </summary>
        public bool Equals(NumberOfLinksUtil other)
        {
            if (other == null) return false;
            return (
                this.MaxLinks.Equals(other.MaxLinks)   );
        }

        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Will pack all of the settings and store them to the provided binary buffer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Writes exactly two bytes, an unsigned 16-bit value in BinaryWriter's little-endian
            // order.
            writer.Write(MaxLinks);
        }

        /// <summary>
        /// Will reads all of the items from the binary buffer and set the matching settings, in order.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                MaxLinks = reader.ReadUInt16();
            }
            catch (Exception)
            {
                // Any read failure, such as a truncated buffer, is reported by the field name
                // instead of the underlying exception.
                throw new MessageUnpackException("MaxLinks");
            }
        }
        #endregion
    }
}
