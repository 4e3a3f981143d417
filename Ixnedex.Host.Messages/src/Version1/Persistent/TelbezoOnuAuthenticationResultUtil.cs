/*
 * Holds a link MAC and an authentication result code as change-notifying properties, and sends
 * them to the OLT as a TelbezoOnuAuthenticationResultRequest. TrySend copies both values into a
 * fresh request, passes the stored OltCommunication to it, and on success takes the Link from the
 * response. Send does the same and then raises any error carried by the result. The connection
 * comes from the constructor or from ReInitializeOltConnection, and it must be set before either
 * send method because the request calls Send on it. Pack and Unpack use the same layout as the
 * request: the MAC, then one result byte.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Exceptions;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent {
    public class TelbezoOnuAuthenticationResultUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuAuthenticationResultUtil> {


        #region Constructors

        /// <summary>
        /// olt may be null here, because the parameterless constructor passes null. Link starts as
        /// a new MacAddress so Unpack has an object to fill.
        /// </summary>
        public TelbezoOnuAuthenticationResultUtil(OltCommunication olt) : base() {
            ReInitializeOltConnection(olt);
			link = new MacAddress();
			result = TelbezoOnuAuthenticationResultCode.Success;
        }

		public TelbezoOnuAuthenticationResultUtil() : this(null) { }
		#endregion Constructors

		#region Properties

        /// <summary>
        ///Target link MAC
        ///<summary>

        ///<value>
        ///Property backed by field Link
        ///</value>
        [ReadOnly(false)]

		public MacAddress Link {
			get { return link; }
			set {
				// Assigning a value that compares == to the current one returns early, so no
				// PropertyChanged is raised. Null is rejected only after that check.
				if(value == this.Link) return;

				if(value == null) {
					throw new System.ArgumentNullException();
				}

				link = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
        }

        /// <summary>
        ///ONU TELBEZO authentication result
        ///<summary>

        ///<value>
        ///Property backed by field Result
        ///</value>
        [ReadOnly(false)]

		public TelbezoOnuAuthenticationResultCode Result {
			get { return result; }
			set {
				if(value == this.Result) return;


				result = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Result"));
			}
        }


        #endregion Properties

        #region Private Fields
        private OltCommunication olt;
        private MacAddress link;
		private TelbezoOnuAuthenticationResultCode result;

        #endregion Private Fields

        #region Construction Methods
        /// <summary>
        /// Replaces the connection used by later TrySend and Send calls and by any clones made
        /// afterwards.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt) {
            this.olt = olt;
        }
        #endregion Construction Methods

        #region Methods

        public void Send() {
            TelbezoOnuAuthenticationResultRequest.SendResult result = TrySend();
            result.ThrowErrorExceptions();
        }

        public TelbezoOnuAuthenticationResultRequest.SendResult TrySend() {



			TelbezoOnuAuthenticationResultRequest req = new TelbezoOnuAuthenticationResultRequest();
			req.Link = this.Link;
			req.Result = this.Result;

			// The SendResult constructor throws IDFieldMismatchException if a successful response
			// carries a different Link, so on success the response Link already equals the request
			// Link when it is adopted below.
			TelbezoOnuAuthenticationResultRequest.SendResult result = req.TrySend(olt);
			if(result.IsSuccess) {
				this.Link = result.Response.Link;
			}
			return result;
        }
        public TelbezoOnuAuthenticationResultUtil Clone() {
            // The clone shares this object's connection but takes Link.Clone() rather than the
            // Link reference.
            TelbezoOnuAuthenticationResultUtil newObj = new TelbezoOnuAuthenticationResultUtil(olt);

			newObj.Link = this.Link.Clone();
			newObj.Result = this.Result;
            return newObj;
        }
        object ICloneable.Clone() {
            return this.Clone();
        }

		public bool Equals(TelbezoOnuAuthenticationResultUtil other) {
			if(other == null) return false;


			if(Link != null) {
				if(!Link.Equals(other.Link)) {
					return false;
				}
			}
			else {
				if(other.Link != null) {
					return false;
				}
			}


			if(!Result.Equals(other.Result)) {
				return false;
			}
			return true;
		}

		#region Pack Method
		public override void Pack(BinaryWriter writer) {
			// Write all fields
			Link.Pack(writer);
			writer.Write((Byte)Result);
		}

		#endregion Pack Method

		#region Unpack Method
        public override void Unpack(BinaryReader reader) {

            // Unpack each field
			try {
				// Link.Unpack fills the existing MacAddress, so no Link PropertyChanged is raised.
				// Any failure becomes a MessageUnpackException naming the field, and the inner
				// exception is not kept.
				Link.Unpack(reader);
			}
			catch(Exception) {
				throw new MessageUnpackException("Link");
			}

			try {
				Result = (TelbezoOnuAuthenticationResultCode)reader.ReadByte();
			}
			catch(Exception) {
				throw new MessageUnpackException("Result");
			}

        }
        #endregion Unpack Method
        #endregion Methods
    }

}
