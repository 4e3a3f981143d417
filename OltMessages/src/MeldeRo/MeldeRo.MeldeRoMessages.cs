using System;
using System.Collections.Generic;
using System.Reflection;
using Utilities;
using AutoPacker;
using OltMessages;
using OltCommunicationLib;
using ReturnCodes = OltMessages.ReturnCodes;

namespace MeldeRo
{
    public class MeldeRoBase : AutoPackable
    {
        public MeldeRoBase() : base()
        {
        }
    }

    /// <summary>
    /// Request envelope: msgId, corrTag and len are followed by a body whose type is looked up from
    /// msgId.
    /// </summary>
    [ClassifiedUnpack()]
    public class MeldeRoRequest : MeldeRoBase 
    {
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public MessageIds msgId;                // 2 bytes, 16 bits
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public UInt16 corrTag;                  // 2 bytes, 16 bits
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public UInt16 len;                      // 2 bytes, 16 bits
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        [ClassifiedByField(typeof(TkMessageClassifierAttribute), "msgId")]
        public AutoPackMessage msg;             // length in len - msgId - corrTag - 4 bytes
    }

    /// <summary>
    /// Response envelope, which adds a return code before the body.
    /// </summary>
    [ClassifiedUnpack()]
    public class MeldeRoResponse : MeldeRoBase
    {
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public MessageIds msgId;                // 2 bytes, 16 bits
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public UInt16 corrTag;                  // 2 bytes, 16 bits
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public UInt16 len;                      // 2 bytes, 16 bits
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        [ClassifyStopIfError("IsNotOkResponse")]
        public ReturnCodes rc;                  // 2 bytes, 16 bits
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        [ClassifiedByField(typeof(TkMessageClassifierAttribute), "msgId")]
        public AutoPackMessage msg;             // length in len - msgId - corrTag - 4 bytes
        public bool IsNotOkResponse()
        {
            return ReturnCodes.Ok != rc;
        }
    }

    /// <summary>
    /// Fallback body that keeps the payload as length-prefixed raw bytes.
    /// </summary>
    public class AutoPackMsgDefault : AutoPackMessage
    {
        [MessageField(PackAttributes.DONT_RESPOND | PackAttributes.LENGTH_SIZE_IS_ARRAY_LENGTH)]
        public byte[] val = new byte[0];
    }

    /// <summary>
    /// Placed on message classes to map a message id to a type. Several are allowed per class, but
    /// each id may map to only one type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class TkMessageClassifierAttribute : Attribute
    {
        public ushort MessageID
        {
            get;
            private set;
        }
        public MessageTypes AssocType
        {
            get;
            private set;
        }

        /// <summary>
        /// A request: the associated type is MessageTypes.Request.
        /// </summary>
        public TkMessageClassifierAttribute(ushort messageID)
            : this(messageID, MessageTypes.Request)
        {
        }

        public TkMessageClassifierAttribute(ushort messageID, MessageTypes assocType)
        {
            this.MessageID = messageID;
            this.AssocType = assocType;
        }

        // cache of all of the message type to message id mappings
        static Dictionary<ushort, Type> msgTypes = new Dictionary<ushort, Type>();

        // whether or not the metadata in msgTypes has been loaded if it is dirty (after loading this will fix up msgTypes)
        static bool metaDataLoaded = false;
        static bool metaDataDirty = true;
        static readonly Object assemblyLock = new Object();

        /// <summary>
        /// Registering the same type for an id twice is allowed, but a second type for an id
        /// throws.
        /// </summary>
        private static void FixUpOne(TkMessageClassifierAttribute attribute, Type type)
        {
            if (msgTypes.ContainsKey(attribute.MessageID) && msgTypes[attribute.MessageID] != type)
            {
                throw new ApplicationException("Message IDs must be unique per message! Offenders: " + msgTypes[attribute.MessageID].Name + ", " + type.Name + "!");
            }
            msgTypes[attribute.MessageID] = type;
        }

        /// <summary>
        /// Only exported types are scanned, so non-public message classes are never registered.
        /// </summary>
        private static void ProcessAssembly(Assembly assembly)
        {
            try
            {
                Type[] types = assembly.GetExportedTypes();
                foreach (Type t in types)
                {
                    foreach (TkMessageClassifierAttribute attr in t.GetCustomAttributes(typeof(TkMessageClassifierAttribute), false))
                    {
                        FixUpOne(attr, t);
                    }
                }
            }
            catch (NotSupportedException)
            { } // happens for dynamic assemblies
            catch (ReflectionTypeLoadException e)
            {
                // Some types could not be loaded (under Mono, those built on WPF); the public
                // types that did load are scanned.
                foreach (Type t in e.Types)
                {
                    if (t == null || !t.IsVisible)
                        continue;
                    foreach (TkMessageClassifierAttribute attr in t.GetCustomAttributes(typeof(TkMessageClassifierAttribute), false))
                    {
                        FixUpOne(attr, t);
                    }
                }
            }
        }

        /// <summary>
        /// Registers the assembly-load handler once. It then rescans every loaded assembly whenever
        /// a load has marked the cache dirty, so types in newly loaded assemblies become visible.
        /// </summary>
        private static void LoadMetaData()
        {
            lock (TkMessageClassifierAttribute.assemblyLock)
            {
                // load metadata if not yet loaded
                if (!metaDataLoaded)
                {
                    AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);
                    metaDataLoaded = true;
                }

                // load metadata if needed
                if (metaDataDirty)
                {
                    metaDataDirty = false;
                    // Cleared first, so the cache is rebuilt completely rather than merged.
                    msgTypes.Clear();
                    Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                    foreach (Assembly a in assemblies)
                    {
                        ProcessAssembly(a);
                    }
                }
            } // lock
        }

        /// <summary>
        /// Runs outside the lock and only raises the flag; the next lookup rebuilds the cache.
        /// </summary>
        static void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            metaDataDirty = true;
        }

        /// <summary>
        /// Returns a sorted list (ascending order) of all message ids of classified messages
        /// </summary>
        /// <returns></returns>
        public static List<ushort> GetAllClassifiedMessageIDs()
        {
            List<ushort> ret;
            lock (TkMessageClassifierAttribute.assemblyLock)
            {
                LoadMetaData();
                ret = new List<ushort>(TkMessageClassifierAttribute.msgTypes.Keys);
            }
            ret.Sort();
            return ret;
        }

        /// <summary>
        /// Returns a sorted list of the types of all of the classified messges
        /// </summary>
        /// <returns></returns>
        public static List<Type> GetAllClassifiedTypes()
        {
            // The list follows ascending message id order.
            return GetAllClassifiedMessageIDs().ConvertAll<Type>(delegate(ushort id) { return GetMessageType(id); });
        }

        /// <summary>
        /// Returns the type given a message id
        /// </summary>
        /// <param name="messageID"></param>
        /// <returns></returns>
        public static Type GetMessageType(ushort messageID)
        {
            LoadMetaData();
            lock (TkMessageClassifierAttribute.assemblyLock)
            {
                if (TkMessageClassifierAttribute.msgTypes.ContainsKey(messageID))
                {
                    return TkMessageClassifierAttribute.msgTypes[messageID];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the type of message this is given the id of the message
        /// </summary>
        /// <param name="messageID"></param>
        /// <returns>0 if the message id is not found</returns>
        public static MessageTypes GetAssocType(ushort messageID)
        {
            Type messageType = GetMessageType(messageID);
            if (messageType == null)
            {
                return 0;
            }

            // this has already been fixed up so we know there might be only one set of attributes
            foreach (TkMessageClassifierAttribute attr in messageType.GetCustomAttributes(typeof(TkMessageClassifierAttribute), false))
            {
                if (attr.MessageID == messageID)
                {
                    return attr.AssocType;
                }
            }

            return 0;
        }
    }
}
