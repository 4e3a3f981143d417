using System;
using System.ComponentModel; //INotifyPropertyChanged
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Encapsulates a GetHostOamDebugBase message.
    /// </summary>
    public class GetHostOamDebugResponseBase : PackableNotifyBase, IEquatable<GetHostOamDebugResponseBase>
    {
        private MacAddress linkMac;
        private bool debugActive;

        #region Construction and Initilaization        
        /// <summary>
        /// Creates a new GetHostOamDebugBase object with all fields initialized to default values
        /// </summary>
        public GetHostOamDebugResponseBase()
        {
            linkMac = new MacAddress();
            // Defaults to inactive until a reply sets the flag.
            debugActive = false;
        }
        /// <summary>
        /// Creates a new GetHostOamDebugResponseBase object with all fields initialized to the provided values
        /// </summary>
        /// <param name="linkMac">MAC Address of an ONT</param>
        /// <param name="debugActive">Flag indicating whether the debugging OAM channel is in use or not</param>
        public GetHostOamDebugResponseBase(MacAddress linkMac, bool debugActive) : this()
        {
            LinkMac = linkMac;
            DebugActive = debugActive;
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
                // Returning early for the same reference means PropertyChanged fires only on a
                // real change.
                if (value == LinkMac) { return; }//return success on unchanged value
                if (value == null) { throw new ArgumentNullException(); }
                linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));//Notify any listeners
            }
        }
        /// <summary>
        /// Gets or sets DebugActive
        /// </summary>
        public bool DebugActive
        {
            get { return debugActive; }
            set
            {
                if (value == DebugActive) { return; }//return success on unchanged value
                debugActive = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DebugActive"));//Notify any listeners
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
        public bool Equals(GetHostOamDebugResponseBase other)
        {
            if (object.ReferenceEquals(other, null)) { return false; }
            return LinkMac.Equals(other.LinkMac)
             && DebugActive.Equals(other.DebugActive) ; 
        }
        #endregion
        #region IBytePackable Members
        public override void Pack(BinaryWriter writer)
        {
            LinkMac.Pack(writer);
            // BinaryWriter stores the bool as a single byte after the 6-byte address, which gives
            // the 7 bytes counted in GetByteLength.
            writer.Write(DebugActive);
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
            try
            {
                // ReadBoolean treats any non-zero byte as true.
                DebugActive = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DebugActive");
            }
        }
        #endregion
        #region IHasByteLength Members
        public virtual int GetByteLength()
        {
            int totalLength = 0;
            // The 6 address bytes plus 1 flag byte make 7 bytes.
            totalLength += 6;
            totalLength++;
            return totalLength;
        }
        #endregion
    }
}
