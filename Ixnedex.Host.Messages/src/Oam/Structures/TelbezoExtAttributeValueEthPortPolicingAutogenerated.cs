/*
 * Models the eth port policing extended attribute value: a one-byte width followed by an optional
 * policing configuration and any trailing bytes kept raw. UnpackClassifiedFields reads the width
 * and limits the rest of the read to a region sized from it. It then stores the width in
 * widthCache and reads Config only when HasConfig allows, keeping any leftovers as unparsed bytes.
 * Width, HasConfig and GetSpecificByteLength all work from widthCache, unparsedBytes and Config,
 * and Pack writes the same layout back in order: base fields, width, config, unparsed bytes. The
 * descriptor classes expose the width as a read-only length field whose zero means 128.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Base protocol extended attribute value for eth port policing
	/// </summary>
	public class TelbezoExtAttributeValueEthPortPolicing : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueEthPortPolicing>
	{
        private TelbezoEthPortPolicingConfigBase config;
		/// <summary>
		/// Raw width byte from the last unpack or from the Width setter; its 0x80 bit marks the
		/// configuration as absent, and while that bit is set Width returns this byte unchanged.
		/// </summary>
		private Byte widthCache = 0;
		/// <summary>
		/// Bytes left inside the width-limited region after Config is read; it starts empty, so a
		/// new value packs no extra bytes.
		/// </summary>
		private ReadOnlyCollection<Byte> unparsedBytes = new ReadOnlyCollection<Byte>(new Byte[0]);
		
		public TelbezoExtAttributeValueEthPortPolicing()
			: base()
		{
            // A new value starts with the disabled configuration, so Config is never null.
            config = new TelbezoEthPortPolicingConfigDisabled();
			
			// The classifier is set through the base setter, because the Leaf override below only
			// rejects other values and stores nothing.
			base.Leaf = TelbezoLeafExtAttribute.EthPortPolicing;
		}

        public TelbezoExtAttributeValueEthPortPolicing(TelbezoEthPortPolicingConfigBase config)
            : this()
        {
            Config = config;
        }

				/// <summary>
		/// Features configuration
		/// </summary>
		public TelbezoEthPortPolicingConfigBase Config
		{
			get { return (config); }
			set
			{
				if(value == Config) return;
				
				// Null is refused so that Width, Pack, Equals and CloneSpecific can call into
				// Config without checks.
				if(value == null) throw (new ArgumentNullException());
				
				config = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Config"));
			}
		}
		

		/// <summary>
		/// Determines if this optional field exists
		/// </summary>
		public bool HasConfig
		{
			get
			{
				// Any width of 128 or more has the 0x80 bit set, which marks the configuration as
				// absent.
				if((widthCache & 0x80) == 0x80) return (false);
				return (true);
			}
		}
		
		
		public Byte Width
		{
			get
			{
				// With the absent flag set the stored byte is returned as is, e.g. 0x80 stays
				// 0x80.
				if((widthCache & 0x80) == 0x80) return (widthCache);
				
								
				// Otherwise the width is recomputed from the contents, e.g. 3 unparsed bytes plus
				// a 5-byte config give 8.
				int length = unparsedBytes.Count;
				
								if(HasConfig) length += ((IHasByteLength)Config).GetByteLength();
				if(length > 128) throw (new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!"));
				// A length of exactly 128 is written as 0, matching the ZeroCountsAs128 option in
				// the descriptor; anything longer cannot fit the byte and throws above.
				if(length == 128) length = 0;
				
				Byte ret = (Byte)length;
				return (ret);
			}
			// Setting Width only stores the byte; it changes behaviour solely through the 0x80
			// checks.
			set { widthCache = value; }
		}
		
				public override TelbezoLeafExtAttribute Leaf
		{
			get
			{
				return (base.Leaf);
			}
			set
			{
				if(value != TelbezoLeafExtAttribute.EthPortPolicing)
					throw (new MessageFrameworkOperationException("Classifier value cannot be changed from EthPortPolicing"));
			}
		}

		
		public IList<Byte> GetUnparsedBytes()
		{
			return (unparsedBytes);
		}
		
		
		
		public bool Equals(TelbezoExtAttributeValueEthPortPolicing other)
		{
			// Two values are equal when the base fields, Config and the presence flag match; the
			// unparsed bytes and the other width bits are not compared.
			if(other == null) return (false);
			
			if(
				base.Equals(other) &&
				
					Config.Equals(other.Config) &&
					
					HasConfig == other.HasConfig
				)
				return (true);
			else return (false);
		}
		
		public override bool Equals(TelbezoExtAttributeValueBase other)
		{
			if(other == null) return (false);
			if(other is TelbezoExtAttributeValueEthPortPolicing == false) return (false);
			return (Equals((TelbezoExtAttributeValueEthPortPolicing)other));
		}

				
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

						// Width is computed at this point, so the byte written reflects the
						// current configuration and unparsed bytes.
						writer.Write(Width);

									
			if(HasConfig) Config.Pack(writer);
			writer.Write(unparsedBytes.ToArray());
		}
		
		public TelbezoExtAttributeValueEthPortPolicing CloneSpecific()
		{
			TelbezoExtAttributeValueEthPortPolicing ret = new TelbezoExtAttributeValueEthPortPolicing();
			
            // Config, the width cache and the unparsed bytes are copied, so a clone of an
            // absent-flagged value reports HasConfig false.
            ret.Config = (TelbezoEthPortPolicingConfigBase)Config.Clone();
            ret.widthCache = widthCache;
            ret.unparsedBytes = unparsedBytes;
			return (ret);
		}
		
				/// <summary>
				/// Counts the width byte, the unparsed bytes and, when present, the configuration,
				/// e.g. 1 + 0 + 5 = 6; the base adds its own fields.
				/// </summary>
				protected override int GetSpecificByteLength()
		{
			int bytes = 0;
			
			bytes += unparsedBytes.Count;
			bytes += 1;
			
			if(HasConfig) bytes += ((IHasByteLength)Config).GetByteLength();
			
			return (bytes);
		}

				
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			Byte widthValue = 0;
			
			try
			{
				widthValue = reader.ReadByte();
				// A new reader of the same runtime type is built over a ConstrainedStream sized
				// from the width: 0 gives 128 bytes, 1 to 127 give that many, and 128 or more give
				// 0, since those widths mark the configuration as absent. The reader type needs a
				// constructor taking a stream, and any failure here is reported as a Width error.
				reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, widthValue != 0 ? (widthValue < 128 ? widthValue : 0) : 128));
			}
			catch(Exception) {throw (new MessageUnpackException("Width"));}
			// Stored before the config read, because HasConfig checks this byte.
			widthCache = widthValue;

			// A nested unpack failure keeps its inner path under Config.
			try {if(HasConfig) Config = TelbezoEthPortPolicingConfigBase.StaticUnpack(reader);}
			catch(MessageUnpackException ex) {throw (new MessageUnpackException("Config", ex.FailurePath));}

			// Whatever the configuration did not consume in the limited region becomes the
			// unparsed bytes, e.g. width 8 with a 5-byte config leaves 3.
			unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}
        
		public override object Clone()
		{
			return (CloneSpecific());
		}

		}
	
	internal class TelbezoExtAttributeValueEthPortPolicingDescriptor : StructureDescriptor<TelbezoExtAttributeValueEthPortPolicing>
	{
		public TelbezoExtAttributeValueEthPortPolicingDescriptor()
			: base("TelbezoExtAttributeValueEthPortPolicing", "TELBEZO Ext Attribute Value Eth Port Policing", "", Categories.Misc, new TelbezoExtAttributeValueEthPortPolicingLengthFieldInfo())
		{
			;
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return (new IFieldDescriptor[]
				{
				new TelbezoExtAttributeValueEthPortPolicing_WidthFieldDescriptor (),
				new TelbezoExtAttributeValueEthPortPolicing_ConfigFieldDescriptor ()
				});
		}

		private class TelbezoExtAttributeValueEthPortPolicingLengthFieldInfo : ILengthFieldInfo
		{
			public IFieldDescriptor Field
			{
				// The Width field serves as this structure's length field, with nothing added to
				// its value.
				get { return (new TelbezoExtAttributeValueEthPortPolicing_WidthFieldDescriptor()); }
			}
			
			public int Add
			{
				get { return (0); }
			}
			
			public LengthFieldOptions Options
			{
				get { return (LengthFieldOptions.ZeroCountsAs128); }
			}
			
			public IList<Byte> GetUnparsedBytes(object parent)
			{
				return (((TelbezoExtAttributeValueEthPortPolicing)parent).GetUnparsedBytes());
			}
		}
	}

			internal class TelbezoExtAttributeValueEthPortPolicing_WidthFieldDescriptor : FieldDescriptor<Byte, TelbezoExtAttributeValueEthPortPolicing>
		{
		public TelbezoExtAttributeValueEthPortPolicing_WidthFieldDescriptor()
				: base("Width", "Width", "")
		{
				}
		
		public override bool CanSetValue
		{
			get
			{
				// Width is derived from the contents, so the descriptor offers it read-only.
				return (false);
			}
		}
		
		public override Byte GetValue(TelbezoExtAttributeValueEthPortPolicing parent)
		{
			return (parent.Width);
		}

		}
}
