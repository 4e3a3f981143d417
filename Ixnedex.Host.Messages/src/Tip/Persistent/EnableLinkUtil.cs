/*
 * Keeps an EnableLink request's settings (a target link, an options value and whether options are
 * present) together with an OLT connection, and sends them as a fresh EnableLinkRequest on demand.
 * TrySend copies the three settings into the request and sends it over the stored connection. On
 * success it takes the Target back from the response. Send does the same and throws on any error.
 * Pack and Unpack write the same layout as the request, with Options present only when HasOptions
 * is set.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip.Persistent;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class EnableLinkUtil : PackableNotifyBase,
        ICloneable,
        IEquatable<EnableLinkUtil>
    {
        private OltCommunication olt;
        private MacAddress target;
        private LinkEnableOptions options;
        /// <summary>
        /// Options are included by default; Unpack resets this flag from the number of bytes left
        /// in the stream.
        /// </summary>
        private bool hasOptions = true;
        #region Constructors
	    /// <summary>
        /// Constructs a new EnableLinkUtil.
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        public EnableLinkUtil(OltCommunication olt)
		{
            // Stores the connection as given, including null when the object is built through the
            // parameterless constructor; sending uses whatever connection is stored at that time.
            ReInitializeOltConnection(olt);
            
            this.target = new MacAddress();
            // Starts from DefaultBehavior, which is the value sent if HasOptions stays true and
            // Options is never set.
            this.options = LinkEnableOptions.DefaultBehavior;
        }
	    /// <summary>
        /// Constructs a new EnableLinkUtil, with no OLT.
        /// </summary>
        public EnableLinkUtil()
            : this(null)
		{

		}
		
		#endregion

        #region Properties
	
		public MacAddress Target
		{
			get
			{
				return target;
			}
			set
			{
				if (value == this.Target) { return; }
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.target = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		public LinkEnableOptions Options
		{
			get
			{
				return options;
			}
			set
			{
				if (value == this.Options) { return; }

				this.options = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("Options"));
			}
		}

		public bool HasOptions
		{
			get
			{
				return hasOptions;
			}
			set
			{
				hasOptions = value;
			}
		}

		#endregion
		
		#region Methods
	    /// <summary>
        /// Sets this instance's OltCommunication object to a new one.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use for communications.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
		public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        public EnableLinkRequest.SendResult TrySend()
        {
            EnableLinkRequest request = new EnableLinkRequest();
            request.Target = this.Target;
            request.Options = this.Options;
            request.HasOptions = this.HasOptions;

            // The request is sent with the stored connection, so ReInitializeOltConnection changes
            // which OLT later sends reach.
            EnableLinkRequest.SendResult result = request.TrySend(olt);
            
            if (result.IsSuccess)
            {
                // Only a successful send updates Target, replacing it with the response's Target
                // and raising PropertyChanged when the two differ by ==.
                this.Target = result.Response.Target;
            }
            return result;
        }
		

        #endregion
		
		

        #region ICloneable Members

        public EnableLinkUtil Clone()
        {
            // The copy shares the same OltCommunication reference, while Target is cloned.
            EnableLinkUtil newObj = new EnableLinkUtil(this.olt);
            newObj.Target = this.Target.Clone();
            newObj.Options = this.Options;
            newObj.HasOptions = this.HasOptions;

            return  newObj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IEquatable implementation

        public bool Equals(EnableLinkUtil other)
        {
            if ((object) other == null) { return false; }
            
            return (this.Target.Equals(other.Target)
                 && ((object) this.Options).Equals((object)other.Options)
                 && this.HasOptions.Equals(other.HasOptions));
        }

        #endregion //IEquatable implementation

        #region Packing/Unpacking

        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
		    if (HasOptions)
			{
			    // Options goes out as a 2-byte unsigned value and is skipped entirely when
			    // HasOptions is false, so the packed length depends on the flag.
			    writer.Write((UInt16) this.Options);
			}
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Target.Unpack(reader);
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Target");
            }
            try
            {
                // Options counts as present only if at least 2 bytes remain after Target. With 2
                // or more left, they are read as Options; with 1 or 0 left, HasOptions becomes
                // false and Options keeps its earlier value.
                this.hasOptions = ( reader.BaseStream.Length - reader.BaseStream.Position >= 2);
                if (HasOptions)
                {
                    this.Options = (LinkEnableOptions) reader.ReadUInt16();
                }                
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Options");
            }
        }
		#endregion
    }
}
