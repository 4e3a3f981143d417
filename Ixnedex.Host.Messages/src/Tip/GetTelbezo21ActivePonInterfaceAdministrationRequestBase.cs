using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get the presence of active ONU PON interfaces on a management domain - Request base
    /// </summary>
    public class GetTelbezo21ActivePonInterfaceAdministrationRequestBase :
        PackableNotifyBase, IEquatable<GetTelbezo21ActivePonInterfaceAdministrationRequestBase>
    {
        #region Constructors

        /// <summary>
        /// Get the presence of active ONU PON interfaces on a management domain - Request base
        /// </summary>
        public GetTelbezo21ActivePonInterfaceAdministrationRequestBase()
        {
            // Never null, so Pack can always write the address.
            targetOnu = new MacAddress();
        }

        /// <summary>
        /// Get the presence of active ONU PON interfaces on a management domain - Request base
        /// </summary>
        /// <param name="targetOnu">Target ONU address</param>
        public GetTelbezo21ActivePonInterfaceAdministrationRequestBase(MacAddress targetOnu)
            : this()
        {
            TargetOnu = targetOnu;
        }

        #endregion
        #region Data Members/Properties

        private MacAddress targetOnu;

        /// <summary>
        /// Target ONU address
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                if (value == TargetOnu)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        #endregion
        #region IEquatable<GetTelbezo21ActivePonInterfaceAdministrationRequestBase> Members

        /// <summary>
        /// Strict equality comparison with other GetTelbezo21ActivePonInterfaceAdministrationRequestBase instance,
        /// if other is null returns false
        /// </summary>
        /// <param name="other">GetTelbezo21ActivePonInterfaceAdministrationRequestBase instance to compare against</param>
        public bool Equals(GetTelbezo21ActivePonInterfaceAdministrationRequestBase other)
        {
            if ((object)other == null)
                return false;

            return TargetOnu.Equals(other.TargetOnu);
        }

        #endregion
        #region PackableNotifyBase Overrides

        /// <summary>
        /// Pack this instance into the supplied BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The body is only the 6-byte address, matching GetByteLength.
            TargetOnu.Pack(writer);
        }

        /// <summary>
        /// Unpack this instance from the supplied BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            try { TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
        }

        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of this instance once it has been packed.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            // A MAC address takes 6 bytes, and there are no other fields.
            length += 6;

            return length;
        }

        #endregion
    }
}
