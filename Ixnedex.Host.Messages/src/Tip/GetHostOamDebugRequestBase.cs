using System;
using System.IO;
using System.ComponentModel; //INotifyPropertyChanged

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Encapsulates a GetHostOamDebugBase message.
    /// </summary>
    public class GetHostOamDebugRequestBase : PackableNotifyBase, System.IEquatable<GetHostOamDebugRequestBase>
    {
        private MacAddress linkMac;

        #region Construction and Initilaization
        /// <summary>
        /// Creates a new GetHostOamDebugBase object with all fields initialized to default values
        /// </summary>
        public GetHostOamDebugRequestBase() 
        {
            // A new instance starts with a default address, so LinkMac is never null.
            linkMac = new MacAddress();
        }

        /// <summary>
        /// Creates a new GetHostOamDebugBase object with all fields initialized to the provided values
        /// </summary>
        /// <param name="linkMac">Parameter</param>
        public GetHostOamDebugRequestBase(MacAddress linkMac) : this()
        { 
            // The value goes through the setter, so a null argument throws ArgumentNullException.
            LinkMac = linkMac; 
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets LinkMac
        /// </summary>
        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                // The same reference returns early with no event, and this check runs before the
                // null check.
                if (value == LinkMac) { return; }//return success on unchanged value
                if (value == null) { throw new ArgumentNullException(); }
                linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));//Notify any listeners
            }
        }

        #endregion
        #region IEquatable<Message> Members
        /// <summary>
        /// Determines if an object is equal to this message.
        /// </summary>
        /// <param name="other">Object to compare to this message</param>
        /// <returns>True if input is a Message equal to this message; False otherwise.</returns>
        /// <overloads>This method provides compile-time type safety over the other Equals method</overloads>
        public bool Equals(GetHostOamDebugRequestBase other)
        {
            if (object.ReferenceEquals(other, null)) { return false; }
            return LinkMac.Equals(other.LinkMac);
        }
        #endregion
        #region IBytePackable Members
        public override void Pack(BinaryWriter writer)
        {
            LinkMac.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                LinkMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }
        }
        #endregion
        #region IHasByteLength Members
        public virtual int GetByteLength()
        {
            int totalLength = 0;
            // The link address takes 6 bytes on the wire.
            totalLength += 6;
            return totalLength;
        }
        #endregion
    }
}
