/*
 * Keeps a local copy of the OLT's NVS state and syncs it with the device over a stored connection.
 * TryGet sends a get request and copies AfterNextBoot and Current from the reply, but only when
 * the send succeeds. TrySet sends only AfterNextBoot; Current is never sent. Set and Get are the
 * variants that throw on an error result. The connection comes from the constructor or from
 * ReInitializeOltConnection, and it must be non-null before either call, because TrySend calls
 * Send on it.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class OltNvsEnabledDisabledUtil : PackableNotifyBase, ICloneable, IEquatable<OltNvsEnabledDisabledUtil>
    {
        /// <summary>
        /// The connection used by every send. It is not part of Pack, Unpack or Equals, and Clone
        /// shares the same reference.
        /// </summary>
        OltCommunication olt;
        bool afterNextBoot;
        bool current;

        public OltNvsEnabledDisabledUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);

            this.afterNextBoot = false;
            this.current = false;
        }

        /// <summary>
        /// Leaves the connection null, so ReInitializeOltConnection must supply one before Set or
        /// Get.
        /// </summary>
        public OltNvsEnabledDisabledUtil()
            : this(null)
        {
        }

        /// <summary>
        /// <para>Description: If true, NVS will be enabled after next OLT boot</para>
        /// </summary>
        public bool AfterNextBoot
        {
            get
            {
                return this.afterNextBoot;
            }
            set
            {
                if (value == this.AfterNextBoot) { return; }

                this.afterNextBoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AfterNextBoot"));
            }
        }

        /// <summary>
        /// <para>Description: Reports the current NVS enabled state</para>
        /// </summary>
        public bool Current
        {
            get
            {
                return this.current;
            }
            set
            {
                if (value == this.Current) { return; }

                this.current = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Current"));
            }
        }


        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
		}

        /// <summary>
        /// Only AfterNextBoot goes into the request, so a locally changed Current is not sent to
        /// the OLT.
        /// </summary>
        public SetOltNvsEnabledDisabledRequest.SendResult TrySet()
        {
            var request = new SetOltNvsEnabledDisabledRequest();
            request.AfterNextBoot = this.AfterNextBoot;
            
            var result = request.TrySend(this.olt);

			return result;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetOltNvsEnabledDisabledRequest.SendResult TryGet()
        {
            var request = new GetOltNvsEnabledDisabledRequest();

            var result = request.TrySend(this.olt);
            // On failure the local properties are left as they were, so they may still hold older
            // values.
            if (result.IsSuccess)
            {
                this.AfterNextBoot = result.Response.AfterNextBoot;
                this.Current = result.Response.Current;
			}

            return result;
        }
        
        public OltNvsEnabledDisabledUtil Clone()
        {
            var clone = new OltNvsEnabledDisabledUtil(this.olt);
            clone.AfterNextBoot = this.AfterNextBoot;
            clone.Current = this.Current;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        public bool Equals(OltNvsEnabledDisabledUtil other)
        {
            if ((object)other == null) { return false; }
            return
                this.AfterNextBoot.Equals(other.AfterNextBoot) &&
                this.Current.Equals(other.Current);
        }

        /// <summary>
        /// Writes two one-byte flags, AfterNextBoot then Current. Unpack reads them back in the
        /// same order, and each read is wrapped so that a failure names its field.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
			writer.Write(this.AfterNextBoot);
			writer.Write(this.Current);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.AfterNextBoot = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("AfterNextBoot");
            }
            try
            {
                this.Current = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Current");
            }
        }
    }
}
