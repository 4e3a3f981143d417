/*
 * Carries a list of link MAC addresses as the body of message 0x8014. Pack writes the MACs back to
 * back, Unpack reads MACs until the stream ends, and GetByteLength counts 6 bytes per entry.
 * Equality compares only the entries. The same ID is returned here from IMessagePart.MessageID and
 * is also passed to the descriptor.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using Utilities;
using System.Xml.Schema;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    [Serializable, XmlRoot("TelbezoUnallowedLinkAttemptedToRegister"), XmlType("TelbezoUnallowedLinkAttemptedToRegisterType", AnonymousType=true)]
    public class UnallowedLinkAttemptedToRegisterMessage : PackableNotifyBase, IMessageResponse, IEquatable<UnallowedLinkAttemptedToRegisterMessage>
    {
        /// <summary>
        /// The constructor creates this list and the setter refuses null, so it is never null.
        /// </summary>
        private BoundedList<MacAddress> linkMacs;
        #region Constructors
        public UnallowedLinkAttemptedToRegisterMessage() : base()
        {
            linkMacs = new BoundedList<MacAddress>();
        }
        #endregion

        #region Property Accessors
        [XmlArray("LinkMacs", Form=XmlSchemaForm.Unqualified)]
        [XmlArrayItem("linkMacs", Form=XmlSchemaForm.Unqualified)]
        [LengthFieldInfo(typeof(uint), Options=LengthFieldOptions.Count)]
        public BoundedList<MacAddress> LinkMacs
        {
            get { return linkMacs; }
            set 
            {
                // Reassigning the same list does nothing. A replacement must be non-null and have
                // the same entry bounds.
                if (value == LinkMacs)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                if (value.MinimumEntries != linkMacs.MinimumEntries || value.MaximumEntries != linkMacs.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                linkMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
            }
        }


        #endregion

        #region IEquatable Implementation
        public bool Equals(UnallowedLinkAttemptedToRegisterMessage other)
        {
            if (other == null)
                return false;

            return LinkMacs.EntriesEqual(other.LinkMacs);
        }

        #endregion

        #region IPackable Implementation
        public override void Pack(BinaryWriter writer)
        {
                // Only the entries are written here, with no count or length in front of them.
                for (int i = 0; i < LinkMacs.Count; i++)
                {
                    LinkMacs[i].Pack(writer);
                }
        }

        public override void Unpack(BinaryReader reader)
        {
				try
				{ 
        			LinkMacs.Clear();
        			// The end of the stream is the only terminator. The local named linkMacs hides
        			// the field, so entries reach the list through the LinkMacs property.
        			while (reader.BaseStream.Position < reader.BaseStream.Length)
            		{
							MacAddress linkMacs = new MacAddress();
							linkMacs.Unpack(reader);
							LinkMacs.Add(linkMacs);
					}
				}
			catch(Exception)
				{
					// Any exception while reading is rethrown as an unpack error that names
					// LinkMacs.
					throw new MessageUnpackException("LinkMacs");
				}
		}
        #endregion

        #region Copy Support
        public UnallowedLinkAttemptedToRegisterMessage Clone()
        {
            UnallowedLinkAttemptedToRegisterMessage result = new UnallowedLinkAttemptedToRegisterMessage();
            // This goes through the setter, which throws if the cloned list's bounds differ from
            // the new message's list.
            result.LinkMacs = LinkMacs.Clone();
            return result;
        }
        #endregion

        #region IHasByteLength Implementation
        public virtual int GetByteLength()
        {
            int result = 0;
						// Each MAC counts as 6 bytes, so three entries give 18.
						result += (6 * LinkMacs.Count);
            return result;
        }
        #endregion

        #region IMessagePart Implementation
        ushort IMessagePart.MessageID
        {
            get { return 0x8014; }
        }

        #endregion

        #region IClonable Implementation
        /// <summary>
        /// Explicit ICloneable member that delegates to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
