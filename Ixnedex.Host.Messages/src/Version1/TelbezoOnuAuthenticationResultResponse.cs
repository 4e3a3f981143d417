/*
 * Holds the reply to message 0x23A, which carries only a link MAC. The request's TrySend overloads
 * pass a new empty instance of it to OltCommunication.Send. Pack, Unpack and GetByteLength all
 * cover the single 6-byte Link field. The Link setter rejects null and raises PropertyChanged only
 * on a change.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Exceptions;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
        public class TelbezoOnuAuthenticationResultResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<TelbezoOnuAuthenticationResultResponse> {

        #region Constructors

        /// <summary>
        /// Link starts as a new MacAddress so Unpack can fill it in place without going through the
        /// setter.
        /// </summary>
        public TelbezoOnuAuthenticationResultResponse() : base() {
			link = new MacAddress();
        }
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
				if(value == this.Link) return;

				if(value == null) {
					throw new System.ArgumentNullException();
				}

				link = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
        }


        #endregion Properties

        #region Private Fields
        private MacAddress link;

        #endregion Private Fields

        #region Interface Implementations

        /// <summary>
        /// Matches the ID used by the request and by TelbezoOnuAuthenticationResultDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 0x23A;
            }
        }

        #endregion Interface Implementations

        #region Methods

        /// <summary>
        /// Only Link is compared; two null Links count as equal.
        /// </summary>
        public bool Equals(TelbezoOnuAuthenticationResultResponse other) {
            if(other == null)
                return false;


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
            return true;
        }

        #region Pack Method
        public override void Pack(BinaryWriter writer) {
            // Write all fields
			Link.Pack(writer);
        }

        #endregion Pack Method

        #region Unpack Method
        public override void Unpack(BinaryReader reader) {

            // Unpack each field
			try {
				// Any failure is rethrown as a MessageUnpackException naming Link.
				Link.Unpack(reader);
			}
			catch(Exception) {
				throw new MessageUnpackException("Link");
			}

        }
        #endregion Unpack Method

        #region GetByteLength Method
        /// <summary>
        /// A single 6-byte MAC, so the total is 6.
        /// </summary>
        public virtual int GetByteLength() {
            Int32 size = 0;


			size += 6; //Link


            return size;
        }

        #endregion GetByteLength Method

        public TelbezoOnuAuthenticationResultResponse Clone() {
            TelbezoOnuAuthenticationResultResponse newObj = new TelbezoOnuAuthenticationResultResponse();

			// The clone gets Link.Clone(), not this response's Link reference.
			newObj.Link = this.Link.Clone();
            return newObj;
        }
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion Methods
    }

}
