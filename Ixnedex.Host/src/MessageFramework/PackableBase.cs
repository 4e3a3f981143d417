/*
 * Base for byte-packable messages. Subclasses implement stream-based Pack and Unpack, and this
 * class wraps them with byte-array versions that use big-endian readers and writers over a
 * MemoryStream. It also gives text forms through MessagePrinter. The printer needs a
 * MessageManagement, which is found by searching the message's assembly for an exported
 * IMessageSet type whose namespace is a prefix of the message's namespace. That instance is then
 * created and cached per namespace.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.HostLibs;
using Utilities;

namespace Ixnedex.Host.MessageFramework
{
    public abstract class PackableBase : IBytePackable
    {
        /// <summary>
        /// Static cache keyed by the message type's namespace and shared by every subclass, so each
        /// namespace builds its message set only once.
        /// </summary>
        private static Dictionary<string, MessageManagement> namespaceToMessageManagement = new Dictionary<string, MessageManagement>();

        public abstract void Pack(BinaryWriter writer);

        public abstract void Unpack(BinaryReader reader);

        private static MessageManagement GetThisMessageManagement(System.Type msgType)
        {
            MessageManagement msgManagement;
            if (namespaceToMessageManagement.TryGetValue(msgType.Namespace, out msgManagement))
            {
                return msgManagement;
            }

            // Plain string prefix match, e.g. a message in "A.B" matches a set declared in "A" or
            // in "A.B".
            var candidateMessageSets = from typ in msgType.Assembly.GetExportedTypes()
                                       where typ.GetInterface(typeof(IMessageSet).FullName) != null
                                       where msgType.Namespace.StartsWith(typ.Namespace)
                                       select typ;
            // First throws InvalidOperationException when no candidate exists; with several
            // candidates, the first in exported-type order is used.
            var messageSetTypes = candidateMessageSets.First();
            // The message set type needs a public parameterless constructor for Activator to build
            // it.
            IMessageSet thisMessageSet = (IMessageSet)System.Activator.CreateInstance(messageSetTypes);

            msgManagement = new MessageManagement(thisMessageSet);
            namespaceToMessageManagement[msgType.Namespace] = msgManagement;
            return msgManagement;
        }

        /// <summary>
        /// Packs this message
        /// </summary>
        /// <returns>
        /// Packed byte array 
        /// </returns>
        public byte[] Pack()
        {
            using (MemoryStream mem = new MemoryStream())
            {
                BigEndianBinaryWriter writer = new BigEndianBinaryWriter(mem);
                this.Pack(writer);
                // ToArray is read after the subclass Pack returns, so it holds every byte written.
                return mem.ToArray();
            }
        }

        /// <summary>
        /// Unpacks the given bytes into this instance
        /// </summary>
        /// <param name="bytes">The packed bytes.</param>
        public void Unpack(byte[] bytes)
        {
            using (MemoryStream mem = new MemoryStream(bytes))
            {
                BigEndianBinaryReader reader = new BigEndianBinaryReader(mem);
                this.Unpack(reader);
            }
        }

        public string ToShortString()
        {
            // Prints through a MessagePrinter built on the cached MessageManagement for this
            // message's namespace.
            return new MessagePrinter(GetThisMessageManagement(this.GetType())).Print(this);
        }

        public override string ToString()
        {
            return ToShortString();
        }

        public string ToLongString()
        {
            return new MessagePrinter(GetThisMessageManagement(this.GetType())).Print(this);
        }
    }
}
