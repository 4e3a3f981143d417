/*
 * Holds OLT switching options locally and syncs them with the OLT. TryGet reads them with a Get
 * request and, on success, copies all four values in; TrySet writes the current four values with a
 * Set request. Get and Set are the throwing forms of those calls. The connection is a reference
 * that ReInitializeOltConnection replaces and that clones share. Pack and Unpack give a four-byte
 * image of the settings.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OltSwitchingOptionsUtil : PackableNotifyBase, ICloneable, IEquatable<OltSwitchingOptionsUtil>
    {
        /// <summary>
        /// The parameterless constructor leaves this null. TryGet and TrySet pass it to TrySend, so
        /// a connection must be set first.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;

        private OltAclOptions aclOptions;
        private bool allowOnuTraffic;
        private byte aclRulePrecedence;
        private OltSwitchingMiscOptions miscOptions;

        public OltSwitchingOptionsUtil(OltCommunicationLib.OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            // The defaults are no ACL flags, ONU traffic off, precedence 0 and no miscellaneous
            // flags. These are the values TrySet sends if no Get has run.
            aclOptions = OltAclOptions.None;
            allowOnuTraffic = false;
            aclRulePrecedence = 0;
            miscOptions = OltSwitchingMiscOptions.None;
        }

        public OltSwitchingOptionsUtil()
            : this(null)
        {
        }

        /// <summary>
        /// ACL option flags
        /// </summary>
        public OltAclOptions AclOptions
        {
            get { return aclOptions; }
            set
            {
                if (value == this.AclOptions) return;
                aclOptions = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AclOptions"));
            }
        }

        /// <summary>
        /// Allow traffic to/from DA/SA = Link MAC
        /// </summary>
        public bool AllowOnuTraffic
        {
            get { return allowOnuTraffic; }
            set
            {
                if (value == this.AllowOnuTraffic) return;
                allowOnuTraffic = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AllowOnuTraffic"));
            }
        }

        /// <summary>
        /// ACL rule precedence
        /// </summary>
        public byte AclRulePrecedence
        {
            get { return aclRulePrecedence; }
            set
            {
                if (value == this.AclRulePrecedence) return;
                aclRulePrecedence = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AclRulePrecedence"));
            }
        }

        /// <summary>
        /// Miscellaneous switching options
        /// </summary>
        public OltSwitchingMiscOptions MiscOptions
        {
            get { return miscOptions; }
            set
            {
                if (value == this.MiscOptions) return;
                miscOptions = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MiscOptions"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetOltSwitchingOptionsRequest.SendResult TryGet()
        {
            var req = new GetOltSwitchingOptionsRequest();
			// The read request carries no values from this object and asks for the whole set of
			// options.
			var res = req.TrySend(olt);

            // Values change only on success, and each goes through its setter, so PropertyChanged
            // fires only for fields whose value differs.
            if (res.IsSuccess)
            {
                this.AclOptions = res.Response.AclOptions;
                this.AllowOnuTraffic = res.Response.AllowOnuTraffic;
                this.AclRulePrecedence = res.Response.AclRulePrecedence;
                this.MiscOptions = res.Response.MiscOptions;
            }

            return res;
        }

        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the local values as they are. The result is returned without updating this object
        /// or reading the values back.
        /// </summary>
        public SetOltSwitchingOptionsRequest.SendResult TrySet()
        {
            var req = new SetOltSwitchingOptionsRequest();

			req.AclOptions = this.AclOptions;
			req.AllowOnuTraffic = this.AllowOnuTraffic;
			req.AclRulePrecedence = this.AclRulePrecedence;
			req.MiscOptions = this.MiscOptions;

            var res = req.TrySend(olt);

            return res;
        }

        public OltSwitchingOptionsUtil Clone()
        {
            // The four values are copied directly, and the new object shares this one's
            // connection.
            var result = new OltSwitchingOptionsUtil(this.olt);

			result.AclOptions = this.AclOptions;
			result.AllowOnuTraffic = this.AllowOnuTraffic;
			result.AclRulePrecedence = this.AclRulePrecedence;
			result.MiscOptions = this.MiscOptions;

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(OltSwitchingOptionsUtil other)
        {
            if (other == null) return false;
            return (
                this.AclOptions.Equals(other.AclOptions) &&
				this.AllowOnuTraffic.Equals(other.AllowOnuTraffic) &&
				this.AclRulePrecedence.Equals(other.AclRulePrecedence) &&
				this.MiscOptions.Equals(other.MiscOptions)
                );
        }

        /// <summary>
        /// Each enum is cast to one byte and BinaryWriter writes the bool as one byte. This gives
        /// four bytes in the order AclOptions, AllowOnuTraffic, AclRulePrecedence, MiscOptions.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.AclOptions);
			writer.Write(this.AllowOnuTraffic);
			writer.Write(this.AclRulePrecedence);
			writer.Write((byte)this.MiscOptions);
        }

        /// <summary>
        /// Reads back in the same order. ReadBoolean treats any nonzero byte as true, and each byte
        /// is cast to its enum without checking that it names defined flags. A failure names the
        /// field that could not be read, and fields read before it keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
			try { this.AclOptions = (OltAclOptions)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("AclOptions"); }
			try { this.AllowOnuTraffic = reader.ReadBoolean(); }
			catch (Exception) { throw new MessageUnpackException("AllowOnuTraffic"); }
			try { this.AclRulePrecedence = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("AclRulePrecedence"); }
			try { this.MiscOptions = (OltSwitchingMiscOptions)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("MiscOptions"); }
        }
    }
}
