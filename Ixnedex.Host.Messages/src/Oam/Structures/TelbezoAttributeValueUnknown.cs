/*
 * Holds an attribute value whose payload is an opaque run of bytes that follows the fields handled
 * by TelbezoAttributeValueBase. Whether that payload exists depends only on the base's widthCache.
 * When widthCache is 128 or more, HasUnknown is false, and Pack, GetSpecificByteLength and
 * UnpackClassifiedFields all skip the bytes. When unpacking, the payload is read up to the end of
 * the stream, so it must be the last thing in the stream it comes from.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using Utilities;
using System.Xml.Schema;
using System.Collections.ObjectModel;
using System.Collections;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoAttributeValueUnknown : TelbezoAttributeValueBase, IEquatable<TelbezoAttributeValueUnknown>
    {
        /// <summary>
        /// Backing list for Unknown. The constructor creates it and the setter refuses null, so it
        /// is never null.
        /// </summary>
        private BoundedList<byte> unknown;

        #region Constructors
        public TelbezoAttributeValueUnknown() : base()
        {
            unknown = new BoundedList<byte>();
			Leaf = 0;
        }

        public TelbezoAttributeValueUnknown(IEnumerable<byte> unknown)
            : this()
        {
            Unknown.AddRange(unknown);
        }

        public TelbezoAttributeValueUnknown(params byte[] unknown)
            : this()
        {
            Unknown.AddRange(unknown);
        }
        #endregion

        #region Property Accessors
        [IntFieldInfo(Size=8,MinSize=8,DisplayFormat="{0:x}")]
        public BoundedList<byte> Unknown
        {
            get { return unknown; }
            set 
            {
                // Assigning the same list returns early and raises no change event. A different
                // list must be non-null and must have the same minimum and maximum entry bounds as
                // the current one.
                if (value == Unknown)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                if (value.MinimumEntries != unknown.MinimumEntries || value.MaximumEntries != unknown.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                unknown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }

		public bool HasUnknown
		{
			get
			{
				// The payload is present only while widthCache is below 128. For example, 127
				// gives true and 128 gives false.
				if (widthCache >= 128)
				return false;
				return true;
			}
		}

        #endregion

        #region IEquatable Implementation
        public bool Equals(TelbezoAttributeValueUnknown other)
        {
            if (other == null)
                return false;

            // HasUnknown is compared as well, so two values with equal bytes but different
            // presence are not equal.
            return base.Equals(other) &&
				Unknown.EntriesEqual(other.Unknown) &&
				HasUnknown == other.HasUnknown;
        }

        public override bool Equals(TelbezoAttributeValueBase other)
        {
            // IsAssignableFrom lets derived types pass, and the cast then hands off to the typed
            // Equals.
            return other != null && typeof(TelbezoAttributeValueUnknown).IsAssignableFrom(other.GetType()) && Equals((TelbezoAttributeValueUnknown)other);
        }
        #endregion

        #region IPackable Implementation
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
						// The bytes are written raw with no count in front, so a reader can only
						// find where they stop by reaching the end of the stream.
						if (HasUnknown)
							{
    					for (int i = 0; i < Unknown.Count; i++)
        				{
                	writer.Write(Unknown[i]);
     				  }
					  }
        }
        #endregion

        #region Copy Support
        public TelbezoAttributeValueUnknown CloneSpecific()
        {
            TelbezoAttributeValueUnknown result = new TelbezoAttributeValueUnknown();
            result.Leaf = Leaf;
            // widthCache is copied so that the clone reports the same HasUnknown as the source.
            result.widthCache = widthCache;
            result.Unknown = Unknown.Clone();
            return result;
        }
        #endregion

        #region IHasByteLength Implementation
        protected override int GetSpecificByteLength()
        {
            int result = 0;
						if (HasUnknown)
						{
    					// Each stored byte adds one, so five bytes give 5. When HasUnknown is
    					// false, none are counted.
    					result += Unknown.Count;
    				}
            return result;
        }
        #endregion

        #region Overrides of TelbezoAttributeValueBase

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
			try
			{ 
				if (HasUnknown)
				{
					Unknown.Clear();
        			// After clearing earlier contents, this reads one byte at a time until the
        			// position reaches the stream length.
        			while (reader.BaseStream.Position < reader.BaseStream.Length)
            		{
						byte unknown = (byte)reader.ReadByte();
						Unknown.Add(unknown);
					}
				}
			}
			catch(Exception)
				{
					// Any exception while reading is rethrown with the field name attached.
					throw new MessageUnpackException("Unknown");
				}
		
			// If HasUnknown was true, the loop has already reached the end of the stream and this
			// reads nothing. If HasUnknown was false, every remaining byte ends up here instead.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion

        #region IClonable Implementation
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
