/*
 * Defines message 275's response, which carries a single Enabled flag that defaults to false. The
 * value is packed as one boolean byte, and Unpack reads it back through the property setter.
 * Equality, Clone and GetByteLength all cover only that flag.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using System.ComponentModel;

    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;

    [TypeConverter(typeof(ExpandableObjectConverter))]    public class GetOltEnableDisableStateResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetOltEnableDisableStateResponse>
    {
        
        #region Private members

        private Boolean enabled;

        #endregion
        #region Constructors

        public GetOltEnableDisableStateResponse()
        {
            // A response that was never unpacked reports false.
            this.enabled = false;
        }

        #endregion
        #region Properties

        public Boolean Enabled
        {
            get { return this.enabled; }
            set
            {
                // Returns early on an unchanged value, so PropertyChanged fires only for real
                // changes.
                if (value == this.Enabled)
                    return;
                    
                this.enabled = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }

        #endregion
        
        /// <summary>
        /// Uses the same ID as GetOltEnableDisableStateRequest so the framework can pair the two.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 275; } }
        
        public bool Equals(GetOltEnableDisableStateResponse other)
        {
            if (other == null)
                return false;
            if (!this.Enabled.Equals(other.Enabled)) return false;            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter stores a bool as a single byte.
            writer.Write(this.Enabled);
        }

        public override void Unpack(BinaryReader reader)
        {
            // A missing byte or any read failure is rethrown as a MessageUnpackException naming
            // Enabled.
            try { this.Enabled = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("Enabled"); }
        }

        /// <summary>
        /// sizeof(Boolean) is 1 in C#, so the body is one byte, matching Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int rv = 0;
            rv += sizeof(Boolean);
            return rv;
        }

        /// <summary>
        /// Copies Enabled through the setter onto a new default instance.
        /// </summary>
        public GetOltEnableDisableStateResponse Clone()
        {
            GetOltEnableDisableStateResponse result = new GetOltEnableDisableStateResponse();
            result.Enabled = this.Enabled;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
