using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// This class is an automatically generated representation of the TELBEZO Ext Attribute Value POTS Status 
    /// type in the specification.  It was generated using the information provided in the Oam.spec related to TELBEZO Ext Attribute Value POTS Status.
    /// It is designed to be interchangeable with a .NET Struct.
    /// </summary>
    public class TelbezoExtAttributeValuePotsStatus: TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValuePotsStatus>
    {
        #region ======== // Properties ========

        /// <summary>
        /// Gets or sets the IadPortStatus.
        /// </summary>
		public TelbezoIadPortStatus IadPortStatus
		{
			 get {return iadPortStatus; }
			 set
			 {
			     if(value == IadPortStatus)
			     {
			         return;
			     }			     

			     iadPortStatus = value;
			     OnPropertyChanged(new PropertyChangedEventArgs("IadPortStatus"));
			 }
		}

		/// <summary>
        /// Indicates if this X contains the optional IadPortStatus property.
        /// </summary>
        public bool HasIadPortStatus
        {
            get
            {
                // All three optional fields depend on the same test, so they are present together
                // or absent together.
                return widthCache<=127;
            }
        }

        /// <summary>
        /// Gets or sets the IadPortServiceState.
        /// </summary>
		public TelbezoIadPortServiceState IadPortServiceState
		{
			 get {return iadPortServiceState; }
			 set
			 {
			     if(value == IadPortServiceState)
			     {
			         return;
			     }			     

			     iadPortServiceState = value;
			     OnPropertyChanged(new PropertyChangedEventArgs("IadPortServiceState"));
			 }
		}

		/// <summary>
        /// Indicates if this X contains the optional IadPortServiceState property.
        /// </summary>
        public bool HasIadPortServiceState
        {
            get
            {
                return widthCache<=127;
            }
        }

        /// <summary>
        /// Gets or sets the IadPortCodecMode.
        /// </summary>
		public TelbezoIadPortCodecMode IadPortCodecMode
		{
			 get {return iadPortCodecMode; }
			 set
			 {
			     if(value == IadPortCodecMode)
			     {
			         return;
			     }			     

			     iadPortCodecMode = value;
			     OnPropertyChanged(new PropertyChangedEventArgs("IadPortCodecMode"));
			 }
		}

		/// <summary>
        /// Indicates if this X contains the optional IadPortCodecMode property.
        /// </summary>
        public bool HasIadPortCodecMode
        {
            get
            {
                return widthCache<=127;
            }
        }

		/// <summary>
        /// Gets or sets the Width.
        /// </summary>		
		public Byte Width
		{
			get
			{
                // A cached width of 128 or more is returned as it was set; lower values are worked
                // out again from the contents.
                if(widthCache>=128)
                    return widthCache;
				// Determine what the value would be if not manually set
				int val = unparsedBytes.Count;
                
                if(HasIadPortStatus)
                    val += 4;

                if(HasIadPortServiceState)
                    val += 4;

                if(HasIadPortCodecMode)
                    val += 4;

			    // A width is one byte, so exactly 128 bytes is written as 0. For example, three
			    // fields of 4 bytes plus 116 unparsed bytes gives 128, which is sent as 0.
			    if(val > 128)
				{
					throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
				}

				if(val == 128)
				{
					val = 0;
				}

				return (byte)val;
			}
			set
			{
				// No change notification is raised, and the value stored here also decides whether
				// the optional fields are present.
				widthCache = value;
				return;
			}
		}


        
        /// <summary>
        /// Indicates which attribute type.
        /// </summary>
		public override TelbezoLeafExtAttribute Leaf
		{
			 get {return base.Leaf; }
			 set
			 {                 
                 if(value!=TelbezoLeafExtAttribute.PotsStatus)
                 {
                     throw new MessageFrameworkOperationException("Classifier value cannot be changed from PotsStatus");
                 }                 
			 }
		}

		#endregion // Properties


        #region =============== // Declarations =================

        TelbezoIadPortStatus iadPortStatus;
        TelbezoIadPortServiceState iadPortServiceState;
        TelbezoIadPortCodecMode iadPortCodecMode;
        byte widthCache;
        /// <summary>
        /// This starts empty so Width and the byte length can use Count before any unpack has
        /// happened.
        /// </summary>
        IList<byte> unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<Byte>(new Byte[0]);
		
        #endregion // Declarations
		
		#region ============= // Constructors ==============

        /// <summary>
        /// Default Constructor.
        /// </summary>
		public TelbezoExtAttributeValuePotsStatus()
		{
            iadPortStatus = TelbezoIadPortStatus.Registring;
            iadPortServiceState = TelbezoIadPortServiceState.EndLocal;
            iadPortCodecMode = TelbezoIadPortCodecMode.G711a;
            base.Leaf = TelbezoLeafExtAttribute.PotsStatus;      
		}

        /// <summary>
        /// Initialization Constructor.
        /// </summary>
        /// <param name="iadPortStatus">Value to use for the IadPortStatus property.</param>
        /// <param name="iadPortServiceState">Value to use for the IadPortServiceState property.</param>
        /// <param name="iadPortCodecMode">Value to use for the IadPortCodecMode property.</param>		
		public TelbezoExtAttributeValuePotsStatus(TelbezoIadPortStatus iadPortStatus, TelbezoIadPortServiceState iadPortServiceState, TelbezoIadPortCodecMode iadPortCodecMode):this()
		{
            IadPortStatus = iadPortStatus;
            IadPortServiceState = iadPortServiceState;
            IadPortCodecMode = iadPortCodecMode;
		}
		
        #endregion // Constructors

		#region ============== // Methods ===============

        /// <summary>
        /// Gets the unparsed bytes contained by this instance.
        /// </summary>
        /// <returns>The unparsed bytes within this instance.</returns>
        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        /// <summary>
        /// Determines if this instance is equal to another instance.
        /// </summary>
        /// <param name="other">The instance to compare this instance to.</param>
        /// <returns>True if both instances have the same data.  False otherwise.</returns>
        public bool Equals(TelbezoExtAttributeValuePotsStatus other)
        {
            if (other == null)
            {
                return false;
            }

            if (base.Equals(other))
            {
                if (IadPortStatus.Equals(other.IadPortStatus))
                {
                    if(HasIadPortStatus!=other.HasIadPortStatus)
                    {
                        return false;
                    }
                    if (IadPortServiceState.Equals(other.IadPortServiceState))
                    {
                        if(HasIadPortServiceState!=other.HasIadPortServiceState)
                        {
                            return false;
                        }
                        if (IadPortCodecMode.Equals(other.IadPortCodecMode))
                        {
                            if(HasIadPortCodecMode!=other.HasIadPortCodecMode)
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Determines if this instance is equal to another instance.
        /// </summary>
        /// <param name="other">The instance to compare this instance to.</param>
        /// <returns>True if both instances have the same data.  False otherwise.</returns>
        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            if (other == null)
            {
                return false;
            }

            if(typeof(TelbezoExtAttributeValuePotsStatus).IsAssignableFrom(other.GetType()))
                return Equals((TelbezoExtAttributeValuePotsStatus)other);
            return false;
        }


        /// <summary>
        /// Serializes this instance of <see cref="TelbezoExtAttributeValuePotsStatus"/>.
        /// </summary>
        /// <param name="writer">The writer to use in writing the serialized form.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
                        // The width is written right after the base fields and before any optional
                        // value, matching the order Unpack reads them.
                        writer.Write(Width);
            
            if(HasIadPortStatus)
            {
                // Each enum is written as four bytes, which matches the four bytes counted for it
                // in the length and in Width.
                writer.Write((uint)IadPortStatus);
            }
            
            if(HasIadPortServiceState)
            {
                writer.Write((uint)IadPortServiceState);
            }
            
            if(HasIadPortCodecMode)
            {
                writer.Write((uint)IadPortCodecMode);
            }

            writer.Write(unparsedBytes.ToArray());
        }        
        
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A copy of the current <see cref="TelbezoExtAttributeValuePotsStatus"/> object.</returns>
        public TelbezoExtAttributeValuePotsStatus CloneSpecific()
        {
            TelbezoExtAttributeValuePotsStatus mine = new TelbezoExtAttributeValuePotsStatus();
            
            // The width and the unparsed bytes are copied along with the three port values.
            mine.widthCache = widthCache;
            mine.unparsedBytes = unparsedBytes;
            mine.IadPortStatus = IadPortStatus;
            mine.IadPortServiceState = IadPortServiceState;
            mine.IadPortCodecMode = IadPortCodecMode;            
            
            return mine;
        }
        
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
            length += unparsedBytes.Count;
            // The single extra byte is the width field itself, which is not included in the Width
            // value.
            length += 1;
            
            if(HasIadPortStatus)
            {
                length+=4;
            }
            
            if(HasIadPortServiceState)
            {
                length+=4;
            }
            
            if(HasIadPortCodecMode)
            {
                length+=4;
            }
                return length;
        }
        
        /// <summary>
        /// Deserializes this instance of <see cref="TelbezoExtAttributeValuePotsStatus"/>.
        /// </summary>
        /// <param name="reader">The reader to use for reading the serialized data.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {	
			byte widthReadValue = new byte();
            try
            {
			    widthReadValue = reader.ReadByte();
                                // The reader is rebuilt over a constrained stream so later reads
                                // stay within this attribute: a width of 0 allows 128 bytes,
                                // widths from 1 to 127 allow that many, and 128 or more allows
                                // none.
                                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new[]{new ConstrainedStream(reader.BaseStream, (long)(widthReadValue==0?128:(widthReadValue<128?widthReadValue:0)))});			
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Width");
            }
            
            // The raw width is cached before the optional fields are read, because their presence
            // tests look at this value.
            widthCache = widthReadValue;
            try
            {
                if (HasIadPortStatus)
                {
                    IadPortStatus = (TelbezoIadPortStatus)reader.ReadUInt32();
                }
            }
            catch(Exception)
            {
                throw new MessageUnpackException("IadPortStatus");
            }
            try
            {
                if (HasIadPortServiceState)
                {
                    IadPortServiceState = (TelbezoIadPortServiceState)reader.ReadUInt32();
                }
            }
            catch(Exception)
            {
                throw new MessageUnpackException("IadPortServiceState");
            }
            try
            {
                if (HasIadPortCodecMode)
                {
                    IadPortCodecMode = (TelbezoIadPortCodecMode)reader.ReadUInt32();
                }
            }
            catch(Exception)
            {
                throw new MessageUnpackException("IadPortCodecMode");
            }
            // Bytes left inside the width limit after the known fields are kept so that Width and
            // the packed length still cover them.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
		
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A copy of the current <see cref="TelbezoExtAttributeValuePotsStatus"/> object.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
