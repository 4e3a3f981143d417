/*
 * Keeps a connection together with the last known Target and FEC support flags, and refreshes them
 * by sending GetFecAbilityRequest. TryGet builds a request from the current Target and sends it on
 * the stored connection. Only on success does it copy the response's three fields back, raising
 * PropertyChanged for each one that changes. Get does the same and throws on error. Pack and
 * Unpack use the same byte layout as GetFecAbilityResponse: Target, then one byte per flag.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetFecAbilityUtil : PackableNotifyBase, ICloneable, IEquatable<GetFecAbilityUtil>
    {
        /// <summary>
        /// Connection used by TryGet; it stays null after the parameterless constructor until
        /// ReInitializeOltConnection sets it.
        /// </summary>
        private OltCommunication olt;
        private TaggedLabelBase target;
        private bool upstreamFecSupported;
        private bool downstreamFecSupported;

        public GetFecAbilityUtil(OltCommunication olt)
        {
            // Stores the connection without checking it, so null is accepted here.
            ReInitializeOltConnection(olt);
            target = new TaggedLabelUnknown();
            
            upstreamFecSupported = false;            
            downstreamFecSupported = false;            
        }

        public GetFecAbilityUtil()
            : this(null)
        {
        }

        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (value == Target)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
		/// <summary>
        /// Is FEC supported upstream?
        /// </summary>		

        public bool UpstreamFecSupported
        {
            get { return upstreamFecSupported; }
            set
            {
                if (value == UpstreamFecSupported)
                {
                    return;
                }
                upstreamFecSupported = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpstreamFecSupported"));
            }
        }
		/// <summary>
        /// Is FEC supported downstream?
        /// </summary>		

        public bool DownstreamFecSupported
        {
            get { return downstreamFecSupported; }
            set
            {
                if (value == DownstreamFecSupported)
                {
                    return;
                }
                downstreamFecSupported = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownstreamFecSupported"));
            }
        }

        /// <summary>
        /// Replaces the stored connection; the cached Target and flags are kept.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
                this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetFecAbilityRequest.SendResult TryGet()
        {
            GetFecAbilityRequest req = new GetFecAbilityRequest();
            // The current Target selects what is queried, so it must be set before calling.
            req.Target = Target;
            // On success, the SendResult constructor has already confirmed that the reply's Target
            // equals this one.
            GetFecAbilityRequest.SendResult result = req.TrySend(olt);
            // On failure the cached values stay as they were, and the result is returned for the
            // caller to examine.
            if (result.IsSuccess)
            {
                Target = result.Response.Target;
                UpstreamFecSupported = result.Response.UpstreamFecSupported;
                DownstreamFecSupported = result.Response.DownstreamFecSupported;
            }
            return result;
        }

        #region ICloneable
        public GetFecAbilityUtil Clone()
        {
            // The copy shares the same connection object but gets its own cloned Target.
            GetFecAbilityUtil clone = new GetFecAbilityUtil(olt);

            clone.Target = (TaggedLabelBase)Target.Clone();
            
            clone.UpstreamFecSupported = UpstreamFecSupported;
            
            clone.DownstreamFecSupported = DownstreamFecSupported;
            
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region IEquatable<GetFecAbilityUtil> Members

        [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals", Justification = "No value comparisons done on subclass")]
        [SuppressMessage("Microsoft.Usage", "CA2218:OverrideGetHashCodeOnOverridingEquals", Justification = "No adding/removing to hashtables planned.")]
        public bool Equals(GetFecAbilityUtil other)
        {
            if (other == null)
            {
                return false;
            }
            // The connection is not compared; only the queried Target and both flags count.
            return 
                            (this.Target.Equals(other.Target)) &&
                            (this.UpstreamFecSupported.Equals(other.UpstreamFecSupported)) &&
                            (this.DownstreamFecSupported.Equals(other.DownstreamFecSupported));
        }

        #endregion

        public override void Pack(BinaryWriter writer)
        {
        Target.Pack(writer);
        writer.Write(UpstreamFecSupported);
        writer.Write(DownstreamFecSupported);
        }

        /// <summary>
        /// A failed Target read stops decoding before the flags, leaving them unchanged; a read
        /// failure on a flag is reported under that flag's name.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
        try
        {
            Target = TaggedLabelBase.StaticUnpack(reader);
        }
        catch (MessageUnpackException e)
        {
            throw new MessageUnpackException("Target", e.FailurePath);
        }

        try
        {
            UpstreamFecSupported = reader.ReadBoolean();
        }
        catch (Exception)
        {
            throw new MessageUnpackException("UpstreamFecSupported");
        }

        try
        {
            DownstreamFecSupported = reader.ReadBoolean();
        }
        catch (Exception)
        {
            throw new MessageUnpackException("DownstreamFecSupported");
        }
        }
    };
}
