using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Glue code for invocation of GetLinkState.
    /// </summary>
    public class GetLinkStateResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetLinkStateResponse>
    {
        /// <summary>
        /// Backing variable for Target
        /// </summary>
        private MacAddress target;

        /// <summary>
        /// Backing variable for Enabled
        /// </summary>
        private Boolean enabled;

        /// <summary>
        /// Backing variable for Blocked
        /// </summary>
        private Boolean blocked;

        /// <summary>
        /// Backing variable for Registered
        /// </summary>
        private Boolean registered;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetLinkStateResponse()
        {
            // Target starts non-null, so Unpack can fill it in place, and all flags start false.
            target = new MacAddress();

            enabled = false;

            blocked = false;

            registered = false;

        }

        #region Properties

        /// <summary>
        /// OLT link to manage
        /// </summary>
        public MacAddress Target
        {
            get { return target; }
            set
            {
                if (value == Target) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        /// <summary>
        /// Is the link enabled?
        /// </summary>
        public Boolean Enabled
        {
            get { return enabled; }
            set
            {
                if (value == Enabled) { return; }
                enabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }
        /// <summary>
        /// Is the link blocked?
        /// </summary>
        public Boolean Blocked
        {
            get { return blocked; }
            set
            {
                if (value == Blocked) { return; }
                blocked = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Blocked"));
            }
        }
        /// <summary>
        /// Is the link registered?
        /// </summary>
        public Boolean Registered
        {
            get { return registered; }
            set
            {
                if (value == Registered) { return; }
                registered = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Registered"));
            }
        }

        #endregion

        /// <summary>
        /// Returns 0x18B
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 395; }
        }


        /// <summary>
        /// Checks value equality for one instance against another.
        /// </summary>
        /// <param name="other">The instance to check against.</param>
        /// <returns>True if values are equal, false otherwise.</returns>
        public bool Equals(GetLinkStateResponse other)
        {
            if (other == null)
            {
                return false;
            }
            // Every field takes part in equality, including the three state flags.
            if (!Target.Equals(other.Target))
            {
                return false;
            }
            if (!Enabled.Equals(other.Enabled))
            {
                return false;
            }
            if (!Blocked.Equals(other.Blocked))
            {
                return false;
            }
            if (!Registered.Equals(other.Registered))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Network order serialization.
        /// </summary>
        /// <param name="writer">Stream to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The response layout is the 6-byte MAC followed by one byte each for Enabled, Blocked
            // and Registered, in that order.
            Target.Pack(writer);
            writer.Write(Enabled);
            writer.Write(Blocked);
            writer.Write(Registered);
        }

        /// <summary>
        /// Network order deserialization.
        /// </summary>
        /// <param name="reader">Stream to read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Target is unpacked into the existing MacAddress instance, so this relies on the
            // constructor having set it.
            try { Target.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
            // BinaryReader.ReadBoolean treats any non-zero byte as true.
            try { Enabled = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("Enabled"); }
            try { Blocked = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("Blocked"); }
            try { Registered = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("Registered"); }
        }

        /// <summary>
        /// Computes the runtime length of this packable type.
        /// </summary>
        /// <returns>Total length in bytes</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            // The total is 6 for the MAC plus 1 for each of the three flags, which gives 9 bytes.
            length += 6;
            length++;
            length++;
            length++;
            return length;
        }


        /// <summary>
        /// Makes a copy of this message part.
        /// </summary>
        /// <returns></returns>
        public GetLinkStateResponse Clone()
        {
            var clone = new GetLinkStateResponse();
            // Target is cloned, and the three flags are plain values that are copied directly.
            clone.Target = Target.Clone();
            clone.Enabled = Enabled;
            clone.Blocked = Blocked;
            clone.Registered = Registered;
            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
