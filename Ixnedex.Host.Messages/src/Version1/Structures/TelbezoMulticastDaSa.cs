/*
 * Models a multicast entry made of a user VLAN ID plus destination and source MAC addresses,
 * packed as a 2-byte UInt16 followed by two MacAddress fields. Pack, Unpack and GetByteLength all
 * walk the fields in the order UserVid, Da, Sa, so the three must change together. The property
 * setters reject null MACs and raise PropertyChanged only on a real change.
 * TelbezoMulticastDaSaDescriptor and its three field descriptors expose the same properties by
 * name to the framework, and their SetValue calls go through those setters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Interfaces;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures {
    public class TelbezoMulticastDaSa : PackableNotifyBase, ICustomType, ICloneable, IEquatable<TelbezoMulticastDaSa> {

        #region Constructors

        public TelbezoMulticastDaSa() : base() {
			userVid = 0;
			da = new MacAddress();
			sa = new MacAddress();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then assigns through the setters, so a
        /// null da or sa throws ArgumentNullException.
        /// </summary>
        public TelbezoMulticastDaSa(UInt16 userVid,MacAddress da,MacAddress sa)
          : this() {
			UserVid = userVid;
			Da = da;
			Sa = sa;
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        ///User VID
        ///<summary>

        ///<value>
        ///Property backed by field UserVid
        ///</value>
        [ReadOnly(false)]

		public UInt16 UserVid {
			get { return userVid; }
			set {
				// Returns early when the value is unchanged, so listeners hear only real changes.
				if(value == this.UserVid) return;


				userVid = value;

				OnPropertyChanged(new PropertyChangedEventArgs("UserVid"));
			}
        }

        /// <summary>
        ///MAC destination address
        ///<summary>

        ///<value>
        ///Property backed by field Da
        ///</value>
        [ReadOnly(false)]

		public MacAddress Da {
			get { return da; }
			set {
				// The == check runs before the null check; a null value is compared first, then
				// rejected with ArgumentNullException.
				if(value == this.Da) return;

				if(value == null) {
					throw new System.ArgumentNullException();
				}

				da = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Da"));
			}
        }

        /// <summary>
        ///MAC source address
        ///<summary>

        ///<value>
        ///Property backed by field Sa
        ///</value>
        [ReadOnly(false)]

		public MacAddress Sa {
			get { return sa; }
			set {
				if(value == this.Sa) return;

				if(value == null) {
					throw new System.ArgumentNullException();
				}

				sa = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Sa"));
			}
        }


        #endregion Properties

        #region Private Fields
        private UInt16 userVid;
		private MacAddress da;
		private MacAddress sa;

        #endregion Private Fields

        #region Methods

        /// <summary>
        /// Compares UserVid, then Da, then Sa, and returns false at the first difference. Two null
        /// MACs count as equal.
        /// </summary>
        public bool Equals(TelbezoMulticastDaSa other) {
            if(other == null) return false;


			if(!UserVid.Equals(other.UserVid)) {
				return false;
			}


			if(Da != null) {
				if(!Da.Equals(other.Da)) {
					return false;
				}
			}
			else {
				if(other.Da != null) {
					return false;
				}
			}


			if(Sa != null) {
				if(!Sa.Equals(other.Sa)) {
					return false;
				}
			}
			else {
				if(other.Sa != null) {
					return false;
				}
			}
            return true;
        }

        #region Pack Method
        /// <summary>
        /// BinaryWriter writes the UInt16 little-endian, so a UserVid of 100 becomes bytes 0x64
        /// 0x00. The Da bytes follow, then the Sa bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            // Write all fields
			writer.Write(UserVid);
			Da.Pack(writer);
			Sa.Pack(writer);
        }

        #endregion Pack Method

        #region Unpack Method
        public TelbezoMulticastDaSa Clone() {
            TelbezoMulticastDaSa newObj = new TelbezoMulticastDaSa();

            newObj.UserVid = this.UserVid;
			// Each MAC comes from Clone() rather than from the original's reference.
			newObj.Da = this.Da.Clone();
			newObj.Sa = this.Sa.Clone();
            return newObj;
        }

        #endregion Unpack Method

        #region GetByteLength Method
        /// <summary>
        /// Counts each MAC as 6 bytes: 2 + 6 + 6 = 14, the number of bytes Pack writes when
        /// MacAddress packs six bytes. This must change together with Pack and Unpack.
        /// </summary>
        public int GetByteLength() {
            Int32 size = 0;


			size += 2; //UserVid

			size += 6; //Da

			size += 6; //Sa


            return size;
        }

        #endregion GetByteLength Method

        public override void Unpack(BinaryReader reader)
        {

            // Unpack each field
            try
            {
                // The read order must match Pack. UserVid goes through its setter and raises
                // PropertyChanged if it changed, while Da and Sa are filled in place by their own
                // Unpack.
                UserVid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UserVid");
            }

            try
            {
                Da.Unpack(reader);
            }
            catch (Exception)
            {
                // Any read failure is rethrown with the field name only; the inner exception is
                // not kept.
                throw new MessageUnpackException("Da");
            }

            try
            {
                Sa.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Sa");
            }

        }
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion Methods
    }

    /// <summary>
    /// Registers the structure under the Telbezo category. GetFields lists the field descriptors in
    /// the same order as the packed layout.
    /// </summary>
    internal class TelbezoMulticastDaSaDescriptor : StructureDescriptor<TelbezoMulticastDaSa> {

		public TelbezoMulticastDaSaDescriptor() : base(
                        "TelbezoMulticastDaSa",
                        "Telbezo Multicast Da Sa",
                        "A holder for a user ID followed by a MAC DA",
                        Categories.Telbezo) {}

		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] {
                new TelbezoMulticastDaSa_UserVidFieldDescriptor(),
                new TelbezoMulticastDaSa_DaFieldDescriptor(),
                new TelbezoMulticastDaSa_SaFieldDescriptor()
			};
		}
    }


    ///<summary>
    ///User VID
    ///</summary>
    internal class TelbezoMulticastDaSa_UserVidFieldDescriptor : FieldDescriptor<UInt16, TelbezoMulticastDaSa> {

        public TelbezoMulticastDaSa_UserVidFieldDescriptor() : base(
                        "UserVid",
                        "User Vid",
                        "User VID") {}

        public override UInt16 GetValue(TelbezoMulticastDaSa parent) {
            return parent.UserVid;
        }

        /// <summary>
        /// Goes through the UserVid setter, so change notification still fires when the value is
        /// set through the descriptor.
        /// </summary>
        public override void SetValue(TelbezoMulticastDaSa parent, UInt16 value) {
            parent.UserVid = value;
        }
    }
    ///<summary>
    ///MAC destination address
    ///</summary>
    internal class TelbezoMulticastDaSa_DaFieldDescriptor : FieldDescriptor<MacAddress, TelbezoMulticastDaSa> {

        public TelbezoMulticastDaSa_DaFieldDescriptor() : base(
                        "Da",
                        "Da",
                        "MAC destination address") {}

        public override MacAddress GetValue(TelbezoMulticastDaSa parent) {
            return parent.Da;
        }

        /// <summary>
        /// Goes through the Da setter, so a null value throws ArgumentNullException here as well.
        /// </summary>
        public override void SetValue(TelbezoMulticastDaSa parent, MacAddress value) {
            parent.Da = value;
        }
    }
    ///<summary>
    ///MAC source address
    ///</summary>
    internal class TelbezoMulticastDaSa_SaFieldDescriptor : FieldDescriptor<MacAddress, TelbezoMulticastDaSa> {

        public TelbezoMulticastDaSa_SaFieldDescriptor() : base(
                        "Sa",
                        "Sa",
                        "MAC source address") {}

        public override MacAddress GetValue(TelbezoMulticastDaSa parent) {
            return parent.Sa;
        }

        public override void SetValue(TelbezoMulticastDaSa parent, MacAddress value) {
            parent.Sa = value;
        }
    }
}
