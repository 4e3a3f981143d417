/*
 * Defines OltReadyMessage, message 32768, which wraps a single OltInfo, together with the
 * descriptor that registers it. The descriptor's RequestType is null, so this message has a
 * response class but no request class. Packing, unpacking, length and equality all delegate to
 * OltInfo. The one field descriptor lets generic code get or replace Info by name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class OltReadyMessage
        : PackableBase, IMessageResponse, System.IEquatable<OltReadyMessage>
    {
        /// <summary>
        /// Never null: it is created in the constructor and guarded by the Info setter.
        /// </summary>
        private OltInfo info;

        public OltReadyMessage()
        {
            info = new OltInfo();
        }

        public OltInfo Info
        {
            get { return info; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }

                info = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            // Matches OltReadyDescriptor.MessageID, so the two must change together.
            get { return 32768; }
        }

        public bool Equals(OltReadyMessage other)
        {
            if ((object)other == null) { return false; }

            return this.Info.Equals(other.Info);
        }

        public override void Pack(BinaryWriter writer)
        {
            Info.Pack(writer);
        }

        /// <summary>
        /// Unpacks into the existing OltInfo in place instead of creating a new one.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Info.Unpack(reader);
        }

        public int GetByteLength()
        {
            int ar = 0;

            // The message has no fields of its own, so its length is exactly OltInfo's length.
            ar += this.Info.GetByteLength();

            return ar;
        }

        public OltReadyMessage Clone()
        {
            OltReadyMessage ar = new OltReadyMessage();
            // Goes through the Info setter with a cloned OltInfo rather than sharing this
            // message's reference.
            ar.Info = this.Info.Clone();
            return ar;
        }
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    internal sealed class OltReadyDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            // Null here, while ResponseType is set, marks a message that has no request class
            // paired with it.
            get { return null; }
        }

        public override Type ResponseType
        {
            get { return typeof(OltReadyMessage); }
        }

        public override ushort MessageID
        {
            get { return 32768; }
        }

        public override string ShortName
        {
            get { return @"OltReady"; }
        }

        public override string LongName
        {
            get { return @"OLT Ready"; }
        }

        public override string Description
        {
            get { return @"Sent by the OLT when it is ready"; }
        }

        public override ICategory Category
        {
            get { return Categories.OltManagement; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] 
                {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] 
                {
                };
            }
        }

        /// <summary>
        /// Info is the sole field, listed both among all fields and among response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new InfoResponseFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
            { 
                new InfoResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// Reads and writes OltReadyMessage.Info. A null parent throws ArgumentNullException, and
        /// any other type throws ArgumentException.
        /// </summary>
        private class InfoResponseFieldDescriptor : FieldDescriptor<OltInfo>
        {
            public override string ShortName
            {
                get { return @"Info"; }
            }

            public override string LongName
            {
                get { return @"Info"; }
            }

            public override string Description
            {
                get { return @""; }
            }

            public override OltInfo GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(OltReadyMessage).IsAssignableFrom(parent.GetType()))
                { return ((OltReadyMessage)parent).Info; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The assignment goes through the Info setter, so a null value throws
            /// ArgumentNullException there.
            /// </summary>
            public override void SetValue(object parent, OltInfo value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(OltReadyMessage).IsAssignableFrom(parent.GetType()))
                { ((OltReadyMessage)parent).Info = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
