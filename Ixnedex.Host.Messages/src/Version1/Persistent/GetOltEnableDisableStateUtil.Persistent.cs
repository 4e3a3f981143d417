/*
 * Keeps a cached Enabled flag together with an OltCommunication connection. TryGet sends a new
 * message 275 request over that connection, and on success copies the response's Enabled into the
 * cache. Get does the same but throws on reported errors. Only Enabled takes part in Pack, Unpack
 * and Equals. The connection is passed along by Clone but is never serialised.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.IO;
    using System.ComponentModel;

    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;

    [TypeConverter(typeof(ExpandableObjectConverter))]    public class GetOltEnableDisableStateUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltEnableDisableStateUtil>
    {
        #region Private members

        /// <summary>
        /// May be null after the parameterless constructor; ReInitializeOltConnection must set it
        /// before TryGet hands it to TrySend.
        /// </summary>
        private OltCommunication olt;
        private Boolean enabled;

        #endregion
        #region Constructors

        /// <summary>
        /// Stores the connection before the flag is set to its false default.
        /// </summary>
        public GetOltEnableDisableStateUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.enabled = false;
        }

        public GetOltEnableDisableStateUtil()
            : this(null)
        { }

        #endregion
        #region Properties

        public Boolean Enabled
        {
            get { return this.enabled; }
            set
            {
                if (value == this.Enabled)
                    return;
                    
                this.enabled = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }

        #endregion
        #region ReInitializeOltConnection Method

        /// <summary>
        /// Replaces the connection without touching Enabled, so the cached value survives a
        /// reconnect.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        #endregion
        #region Get Method

        /// <summary>
        /// Discards the result and throws on any reported error; on success the new value is read
        /// from Enabled.
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// A failed send leaves Enabled at its previous value; the setter raises PropertyChanged
        /// only if the new value differs.
        /// </summary>
        public GetOltEnableDisableStateRequest.SendResult TryGet()
        {
            GetOltEnableDisableStateRequest request = new GetOltEnableDisableStateRequest();

            GetOltEnableDisableStateRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                this.Enabled = result.Response.Enabled;
            }
            return result;
        }

        #endregion
        #region Equals Method

        /// <summary>
        /// The copy shares this instance's connection reference and copies Enabled.
        /// </summary>
        public GetOltEnableDisableStateUtil Clone()
        {
            GetOltEnableDisableStateUtil result = new GetOltEnableDisableStateUtil(this.olt);
            result.Enabled = this.Enabled;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Compares only Enabled, so two instances bound to different connections can still be
        /// equal.
        /// </summary>
        public bool Equals(GetOltEnableDisableStateUtil other)
        {
            if (other == null)
                return false;
            if (!this.Enabled.Equals(other.Enabled)) return false;            return true;
        }

        #endregion
        #region Pack/Unpack Methods
        
        /// <summary>
        /// Writes a single boolean byte, matching GetOltEnableDisableStateResponse's layout.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Enabled);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Any read failure is rethrown as a MessageUnpackException naming Enabled.
            try { this.Enabled = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("Enabled"); }
        }

        #endregion
    }
}
