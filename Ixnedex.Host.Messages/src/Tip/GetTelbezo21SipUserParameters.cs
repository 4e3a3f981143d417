#region Using Statements
using System;
using System.Collections.Generic;
using System.IO;
using Reflection = System.Reflection;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
#endregion
namespace Ixnedex.Host.Messages.Tip
{
    #region GetTelbezo21SipUserParametersRequestBase + GetTelbezo21SipUserParametersRequestBaseBase
    #region GetTelbezo21SipUserParametersRequestBase
    /// <summary>
    /// A base class of general fields for GetTelbezo21SipUserParametersRequestBase messages.
    /// </summary>
    public partial class GetTelbezo21SipUserParametersRequestBase : PackableNotifyBase, IEquatable<GetTelbezo21SipUserParametersRequestBase>
    {

        #region Constructors

            #region partial void CustomInit();
            /// <summary>
            /// Partial hook for per-message setup; it does nothing unless another part of the class
            /// implements it.
            /// </summary>
            partial void CustomInit();

            /// <summary>
            /// Parameterless constructor
            /// </summary>
            public GetTelbezo21SipUserParametersRequestBase()
            {
                // Defaults to the TELBEZO 2.1 port label, so TargetPort is never null after
                // construction.
                targetPort = new TelbezoOnuPortLabel21();

                CustomInit();
            }


            /// <summary>
            /// Constructs a message with the intialization lists specified.
            /// </summary>
            public GetTelbezo21SipUserParametersRequestBase(
                    TelbezoOnuPortLabelBase targetPort
                )
                : this()
            {
                // Routed through the property so a null argument throws instead of replacing the
                // default label.
                TargetPort = targetPort;
            
            }
            
            #endregion

        #region Fields
            #region Property - TargetPort

            private TelbezoOnuPortLabelBase targetPort;

            /// <summary>
            /// The Port Label for the SIP service.
            /// </summary>
            public TelbezoOnuPortLabelBase TargetPort
            {
                get { return targetPort; }
                set
                {
                    // Assigning the same instance is a no-op and raises no change notification.
                    if (value == TargetPort)
                    {
                        return;
                    }
                    // The null check comes after the identity check, so assigning null only throws
                    // when the current value is not null, which the constructor guarantees.
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    targetPort = value;
                    
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
                }
            }

            #endregion
        #endregion

        #endregion

        #region IEquatable<GetTelbezo21SipUserParametersRequestBase> Members

        /// <summary>
        /// Determines if a GetTelbezo21SipUserParametersRequestBase message is equal to this one
        /// </summary>
        /// <param name="other">The message to which to compare.</param>
        /// <returns>True if all parameters are equal, false otherwise.</returns>
        public Boolean Equals(GetTelbezo21SipUserParametersRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality covers only the port, since that is the only field this base carries.
            return
                TargetPort.Equals(other.TargetPort);
        }
        #endregion


        #region IBytePackable Members
            #region IPackable Members
            /// <summary>
            /// Packs a GetTelbezo21SipUserParametersRequestBase message into a BinaryWriter
            /// </summary>
            /// <param name="writer">The BinaryWriter to write data to.</param>
            public override void Pack(BinaryWriter writer)
            {
                // The wire form is the port label alone.
                TargetPort.Pack(writer);
            }


            /// <summary>
            /// Unpacks a GetTelbezo21SipUserParametersRequestBase message from a BinaryReader
            /// If subfields fail to unpack, this method will throw a MessageUnpackException
            /// with the failing subfield encapsulated within it.
            /// </summary>
            /// <param name="reader">The BinaryReader to read data from.</param>
            public override void Unpack(BinaryReader reader)
            {
                // StaticUnpack chooses the label type from the data, so after this the port may be
                // a type other than the default.
                try
                {
                    TargetPort =
                        TelbezoOnuPortLabelBase.StaticUnpack(reader);
                }
                catch (MessageUnpackException mue)
                {
                    // The failure path is rewrapped under "TargetPort" so callers can see which
                    // field failed.
                    throw new MessageUnpackException(
                        "TargetPort",
                        mue.FailurePath
                    );
                }
            }
            #endregion
            #region IHasByteLength Members
            /// <summary>
            /// Returns the byte length of a packed GetTelbezo21SipUserParametersRequestBase message
            /// </summary>
            /// <returns>The Byte of a packed GetTelbezo21SipUserParametersRequestBase message</returns>
            public virtual Int32 GetByteLength()
            {
                Int32 length = 0;
                // Length depends on the concrete label type, which is why it is asked of the label
                // and not fixed.
                length += TargetPort.GetByteLength();

                return length;
            }
            #endregion
        #endregion

    }
    #endregion
    #endregion


    #region GetTelbezo21SipUserParametersResponseBase
    /// <summary>
    /// Specifies the response and container struct for SIP user account parameters.
    /// </summary>
    public partial class GetTelbezo21SipUserParametersResponseBase : PackableNotifyBase, IEquatable<GetTelbezo21SipUserParametersResponseBase>
    {
        #region Constructors
            #region partial void CustomInit();
            /// <summary>
            /// Partial hook, called after all four fields exist.
            /// </summary>
            partial void CustomInit();

            /// <summary>
            /// Parameterless constructor
            /// </summary>
            public GetTelbezo21SipUserParametersResponseBase()
            {
                // Min and max are equal in each list, so every field has a fixed length: Account
                // 16, Name 32, Password 16 bytes.
                targetPort = new TelbezoOnuPortLabel21();
                account = new BoundedList<Byte>(16, 16);
                name = new BoundedList<Byte>(32, 32);
                password = new BoundedList<Byte>(16, 16);
                
                CustomInit();
            }


            /// <summary>
            /// Constructs a message with the intialization lists specified.
            /// </summary>
            public GetTelbezo21SipUserParametersResponseBase(
                    TelbezoOnuPortLabelBase targetPort, 
                    IList<Byte> account, 
                    IList<Byte> name, 
                    IList<Byte> password
                )
                : this()
            {
                
                TargetPort = targetPort;
                Account.SetEntries(account);
                Name.SetEntries(name);
                Password.SetEntries(password);
                
                // CustomInit runs twice on this path: once through this() and again here.
                CustomInit();
            }
            
            #endregion

        #region Fields
            #region Property - TargetPort

            private TelbezoOnuPortLabelBase targetPort;

            /// <summary>
            /// The port that is the target of the SIP service being set or get.
            /// </summary>
            public TelbezoOnuPortLabelBase TargetPort
            {
                get { return targetPort; }
                set
                {
                    // Same instance: nothing changes and no event is raised.
                    if (value == TargetPort)
                    {
                        return;
                    }
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    targetPort = value;
                    
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
                }
            }

            #endregion
            #region Property - Account

            private BoundedList<Byte> account;

            /// <summary>
            /// The SIP authentication account name.
            /// </summary>
            public BoundedList<Byte> Account
            {
                get { return account; }
                set
                {
                    // Same instance: return early, so no bounds check runs and no event is raised.
                    if (value == Account)
                    {
                        return;
                    }
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    else
                    {
                        // A replacement list must have the same fixed bounds, or Pack and
                        // GetByteLength would no longer agree on 16 bytes.
                        if (value.MinimumEntries != account.MinimumEntries || value.MaximumEntries != account.MaximumEntries)
                        {
                            throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                        }
                    }
                    account = value;
                    
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Account"));
                }
            }

            #endregion
            #region Property - Name

            private BoundedList<Byte> name;

            /// <summary>
            /// The SIP Callerid Name used.
            /// </summary>
            public BoundedList<Byte> Name
            {
                get { return name; }
                set
                {
                    if (value == Name)
                    {
                        return;
                    }
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    else
                    {
                        // Name must keep its 32/32 bounds for the same wire-length reason.
                        if (value.MinimumEntries != name.MinimumEntries || value.MaximumEntries != name.MaximumEntries)
                        {
                            throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                        }
                    }
                    name = value;
                    
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Name"));
                }
            }

            #endregion
            #region Property - Password

            private BoundedList<Byte> password;

            /// <summary>
            /// The SIP authentication password.
            /// </summary>
            public BoundedList<Byte> Password
            {
                get { return password; }
                set
                {
                    if (value == Password)
                    {
                        return;
                    }
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    else
                    {
                        // Password must keep its 16/16 bounds so the packed size stays fixed.
                        if (value.MinimumEntries != password.MinimumEntries || value.MaximumEntries != password.MaximumEntries)
                        {
                            throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                        }
                    }
                    password = value;
                    
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Password"));
                }
            }

            #endregion
        #endregion

        #endregion

        #region IEquatable<GetTelbezo21SipUserParametersResponseBase> Members

        /// <summary>
        /// Determines if a GetTelbezo21SipUserParametersResponseBase message is equal to this one
        /// </summary>
        /// <param name="other">The message to which to compare.</param>
        /// <returns>True if all parameters are equal, false otherwise.</returns>
        public Boolean Equals(GetTelbezo21SipUserParametersResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Lists are compared by content through EntriesEqual, not by reference.
            return
                TargetPort.Equals(other.TargetPort) &&
                Account.EntriesEqual(other.Account) &&
                Name.EntriesEqual(other.Name) &&
                Password.EntriesEqual(other.Password);
        }
        #endregion


        #region IBytePackable Members
            #region IPackable Members
            /// <summary>
            /// Packs a GetTelbezo21SipUserParametersResponseBase message into a BinaryWriter
            /// </summary>
            /// <param name="writer">The BinaryWriter to write data to.</param>
            public override void Pack(BinaryWriter writer)
            {
                // Field order on the wire is port, Account, Name, Password, with no length
                // prefixes; Unpack must read in the same order.
                TargetPort.Pack(writer);
                // Write out all bytes of arrays of size: Account
                for (Int32 i = 0; i < this.Account.Count; i++)
                {
                    // Each entry is written as one raw byte, and all Count bytes are written,
                    // including any unused trailing ones.
                    writer.Write(Account[i]);
                }
                // Write out all bytes of arrays of size: Name
                for (Int32 i = 0; i < this.Name.Count; i++)
                {
                    writer.Write(Name[i]);
                }
                // Write out all bytes of arrays of size: Password
                for (Int32 i = 0; i < this.Password.Count; i++)
                {
                    writer.Write(Password[i]);
                }
            }


            /// <summary>
            /// Unpacks a GetTelbezo21SipUserParametersResponseBase message from a BinaryReader
            /// If subfields fail to unpack, this method will throw a MessageUnpackException
            /// with the failing subfield encapsulated within it.
            /// </summary>
            /// <param name="reader">The BinaryReader to read data from.</param>
            public override void Unpack(BinaryReader reader)
            {
                // The port comes first because its length varies, and the fixed-length fields
                // follow it.
                try
                {
                    TargetPort =
                        TelbezoOnuPortLabelBase.StaticUnpack(reader);
                }
                catch (MessageUnpackException mue)
                {
                    throw new MessageUnpackException(
                        "TargetPort",
                        mue.FailurePath
                    );
                }
                
                 // Read in all bytes of arrays of size: Account
                try
                {
                    // Count is the fixed list size, so exactly 16 bytes are read whatever their
                    // content.
                    for (Int32 i = 0; i < this.Account.Count; i++)
                    {
                        Account[i] = reader.ReadByte();
                    }
                }
                catch (Exception)
                {
                    // A short stream fails with the field name only; bytes already read into
                    // Account are kept.
                    throw new MessageUnpackException("Account");
                }
                
                 // Read in all bytes of arrays of size: Name
                try
                {
                    for (Int32 i = 0; i < this.Name.Count; i++)
                    {
                        Name[i] = reader.ReadByte();
                    }
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("Name");
                }
                
                 // Read in all bytes of arrays of size: Password
                try
                {
                    for (Int32 i = 0; i < this.Password.Count; i++)
                    {
                        Password[i] = reader.ReadByte();
                    }
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("Password");
                }
                

            }
            #endregion
            #region IHasByteLength Members
            /// <summary>
            /// Returns the byte length of a packed GetTelbezo21SipUserParametersResponseBase message
            /// </summary>
            /// <returns>The Byte of a packed GetTelbezo21SipUserParametersResponseBase message</returns>
            public virtual Int32 GetByteLength()
            {
                Int32 length = 0;
                length += TargetPort.GetByteLength();
                // These constants must match the BoundedList sizes in the constructor; 16 + 32 +
                // 16 = 64 bytes beyond the port.
                length += 16; // account always 16 items.
                length += 32; // name always 32 items.
                length += 16; // Password always 16 items.

                return length;
            }
            #endregion
        #endregion

    }
    #endregion

}
