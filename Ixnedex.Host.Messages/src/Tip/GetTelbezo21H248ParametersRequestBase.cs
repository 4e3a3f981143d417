using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This message is sent to the OLT to request the current TELBEZO 2.1 H248 parameters of the ONU.
    /// </summary>
    public class GetTelbezo21H248ParametersRequestBase : PackableNotifyBase, IEquatable<GetTelbezo21H248ParametersRequestBase>
    {
        #region Backing Fields

        /// <summary>
        /// A get request carries only the target ONU MAC, and a set response carries the same
        /// single field.
        /// </summary>
        private MacAddress targetOnu;
        #endregion Backing Fields

        #region Constructors
        public GetTelbezo21H248ParametersRequestBase() : base ()
        {
            targetOnu = new MacAddress();
        }

        public GetTelbezo21H248ParametersRequestBase(MacAddress targetOnu) : this()
        {
            this.TargetOnu = targetOnu;
        }
        #endregion Constructors

        #region Public Properties
        /// <summary>
        /// MAC address of the target ONU.
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // Assigning the same reference returns early without raising PropertyChanged. A
                // null value is rejected after that check.
                if (value == TargetOnu)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        #endregion Public Properties

        #region Methods

        #region Equality Overrides

        /// <summary>
        /// Returns true if these object's current values are the same.
        /// </summary>
        /// <param name="other">The value to compare.</param>
        public Boolean Equals(GetTelbezo21H248ParametersRequestBase other)
        {
            if (((object)other == null))
                return false;
            if (TargetOnu.Equals(other.TargetOnu))
            {
                return true;
            }
            
            // TargetOnu does not match
            
            return false;
        }
        #endregion // equality overrides

        #region Packing
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The wire form is just the 6-byte MAC, which matches GetByteLength.
            this.TargetOnu.Pack(writer);
        }
        #endregion // packing

        #region Unpacking
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                // Any read failure, such as a short stream, is reported under the field name
                // "TargetOnu".
                throw new MessageUnpackException("TargetOnu");
            }
        }
        #endregion // unpacking

        /// <summary>
        /// Returns the byte length of this object after packing.
        /// </summary>
        /// <returns>Length in byte.</returns>
        public virtual int GetByteLength()
        {
            int len_ = 0;

            // targetOnu
            len_ += 6; // bytes in targetOnu
            return len_;
        }
        #endregion // methods
    }
}
