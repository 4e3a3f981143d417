// STAND-IN, not part of the product: what the OLT stand-in (Program.cs) keeps from the host's
// set/add/delete/clear requests and answers its gets with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using Utilities;

namespace OltStandIn
{
    /// <summary>
    /// What the OLT keeps, by reflection over the messages' public properties, with no code per
    /// message. A set/add/delete/clear request belongs to the get of the same name (SetX, AddX,
    /// DeleteX, ClearX -> GetX, GetAllX, GetListOfXs); the get request's properties are the ID
    /// fields: a kept request whose properties of those names hold the get's values answers it,
    /// copied into the response by property name.
    /// </summary>
    internal class MessageStore
    {
        private static readonly string[] StoreVerbs = { "Set", "Add", "Delete", "Clear" };

        private readonly MessageManagement messages;
        private readonly List<MacAddress> deviceMacs;
        /// <summary>Get message name (without "Get") -> its request type.</summary>
        private readonly Dictionary<string, Type> gets = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Get message names without "All"/"ListOf" and plural -> the name.</summary>
        private readonly Dictionary<string, string> normalizedGets = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Get message name (without "Get") -> the requests (or answers) kept for it.</summary>
        private readonly Dictionary<string, List<object>> kept = new Dictionary<string, List<object>>(StringComparer.OrdinalIgnoreCase);
        private readonly OnuOam onuOam = new OnuOam();
        private readonly TftpFiles tftpFiles = new TftpFiles();

        public MessageStore(MessageManagement messages, List<MacAddress> deviceMacs)
        {
            this.messages = messages;
            this.deviceMacs = deviceMacs;
            var getDescriptors = messages.GetAllMessageIDs().Select(messages.GetMessageDescriptor)
                .Where(d => d.RequestType != null && d.ResponseType != null && d.ShortName.StartsWith("Get")).ToList();
            // Exact names first, then the forms without "All"/"ListOf" and plural.
            foreach (var d in getDescriptors)
                gets[d.ShortName.Substring(3)] = d.RequestType;
            foreach (var d in getDescriptors)
                if (!normalizedGets.ContainsKey(Normalize(d.ShortName.Substring(3))))
                    normalizedGets[Normalize(d.ShortName.Substring(3))] = d.ShortName.Substring(3);
        }

        /// <summary>
        /// Keeps an answer for a get, as a set would.
        /// </summary>
        public void Keep(IMessageRequest getRequest, object answer)
        {
            string name = messages.GetMessageDescriptor(getRequest.MessageID).ShortName.Substring(3);
            Replace(name, getRequest.GetType(), getRequest, answer);
        }

        /// <summary>
        /// Fills the response to a request and gives the return code.
        /// </summary>
        public ReturnCodes Answer(IMessageDescriptor descriptor, IMessageRequest request, IMessageResponse response)
        {
            // The response echoes the request's fields of the same name (the IDs, mostly).
            CopyByName(request, response);
            if (!AnswerTftp(request, response))
                return ReturnCodes.IdUnknown;
            if (request is TransmitVendorOamPduRequest oam)
                return onuOam.Answer(oam, (TransmitVendorOamPduResponse)response, deviceMacs);

            string shortName = descriptor.ShortName;
            if (shortName.StartsWith("Get"))
            {
                string name = shortName.Substring(3);
                object found = Kept(name).LastOrDefault(k => KeysMatch(request.GetType(), k, request));
                if (found != null)
                    CopyByName(found, response);
                else if (NamesAbsentMac(request))
                    return ReturnCodes.NotApplicable;
                return ReturnCodes.Ok;
            }

            string verb = StoreVerbs.FirstOrDefault(v => shortName.StartsWith(v));
            if (verb == null)
                return ReturnCodes.Ok;
            string noun = shortName.Substring(verb.Length);
            string getName = FindGet(noun);
            if (getName == null && noun.StartsWith("All"))
                getName = FindGet(noun.Substring(3));
            if (getName == null)
                return ReturnCodes.Ok;

            Type getType = gets[getName];
            switch (verb)
            {
                case "Set":
                    Replace(getName, getType, request, Clone(request));
                    break;
                case "Add":
                    Add(getName, getType, request);
                    break;
                default:
                    Delete(getName, getType, request, verb == "Delete");
                    break;
            }
            return ReturnCodes.Ok;
        }

        #region Keeping

        private List<object> Kept(string getName)
        {
            if (!kept.TryGetValue(getName, out List<object> list))
                kept[getName] = list = new List<object>();
            return list;
        }

        private string FindGet(string noun)
        {
            if (gets.ContainsKey(noun))
                return noun;
            foreach (string form in new[] { "All" + noun, "ListOf" + noun + "s", noun + "s", "All" + noun + "s" })
                if (gets.ContainsKey(form))
                    return form;
            return normalizedGets.TryGetValue(Normalize(noun), out string name) ? name : null;
        }

        /// <summary>
        /// "AllX" and "ListOfX" become "X", plurals singular ("Entries" -> "Entry", "Links" -> "Link").
        /// </summary>
        private static string Normalize(string noun)
        {
            foreach (string prefix in new[] { "All", "ListOf" })
                if (noun.Length > prefix.Length && noun.StartsWith(prefix) && char.IsUpper(noun[prefix.Length]))
                    noun = noun.Substring(prefix.Length);
            if (noun.EndsWith("ies", StringComparison.OrdinalIgnoreCase))
                return noun.Substring(0, noun.Length - 3) + "y";
            if (noun.EndsWith("s", StringComparison.OrdinalIgnoreCase) && !noun.EndsWith("ss", StringComparison.OrdinalIgnoreCase))
                return noun.Substring(0, noun.Length - 1);
            return noun;
        }

        private void Replace(string getName, Type getType, object keySource, object toKeep)
        {
            List<object> list = Kept(getName);
            list.RemoveAll(k => KeysMatch(getType, k, keySource));
            list.Add(toKeep);
        }

        /// <summary>
        /// An add to a kept entry appends its list entries to the kept lists and takes its other
        /// values; otherwise it is kept like a set.
        /// </summary>
        private void Add(string getName, Type getType, IMessageRequest request)
        {
            object existing = Kept(getName).LastOrDefault(k => KeysMatch(getType, k, request));
            if (existing == null)
            {
                Kept(getName).Add(Clone(request));
                return;
            }
            foreach (PropertyInfo source in Properties(request.GetType()).Values)
            {
                PropertyInfo target = Property(existing.GetType(), source.Name);
                if (target == null)
                    continue;
                if (target.GetValue(existing, null) is IList list && source.GetValue(request, null) is IEnumerable items && !(items is string))
                {
                    foreach (object item in items)
                        if (!list.Cast<object>().Any(e => ValuesEqual(e, item)))
                            TryAdd(list, Clone(item));
                }
                else
                    Assign(existing, target, source.GetValue(request, null));
            }
        }

        /// <summary>
        /// A delete naming list entries removes those from the kept lists; otherwise (and a clear)
        /// it forgets the kept entries its ID fields name, so their get gives defaults again.
        /// </summary>
        private void Delete(string getName, Type getType, IMessageRequest request, bool entriesOnly)
        {
            List<object> list = Kept(getName);
            foreach (object existing in list.Where(k => KeysMatch(getType, k, request)).ToList())
            {
                bool removedEntries = false;
                if (entriesOnly)
                {
                    foreach (PropertyInfo source in Properties(request.GetType()).Values)
                    {
                        PropertyInfo target = Property(existing.GetType(), source.Name);
                        if (target != null && target.GetValue(existing, null) is IList keptEntries &&
                            source.GetValue(request, null) is IEnumerable items && !(items is string))
                        {
                            foreach (object item in items)
                                foreach (object e in keptEntries.Cast<object>().Where(e => ValuesEqual(e, item)).ToList())
                                    TryRemove(keptEntries, e);
                            removedEntries = true;
                        }
                    }
                }
                if (!removedEntries)
                    list.Remove(existing);
            }
        }

        /// <summary>
        /// The get request's settable properties are the ID fields; where both objects have one,
        /// the values must be equal.
        /// </summary>
        private static bool KeysMatch(Type getType, object a, object b)
        {
            foreach (PropertyInfo key in Properties(getType).Values.Where(p => p.GetSetMethod() != null))
            {
                PropertyInfo pa = Property(a.GetType(), key.Name);
                PropertyInfo pb = Property(b.GetType(), key.Name);
                if (pa != null && pb != null && !ValuesEqual(pa.GetValue(a, null), pb.GetValue(b, null)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A get naming a MAC that is neither one of the OLT's devices nor kept asks for an absent entry.
        /// </summary>
        private bool NamesAbsentMac(IMessageRequest request)
        {
            return Properties(request.GetType()).Values
                .Select(p => p.GetValue(request, null)).OfType<MacAddress>()
                .Any(mac => !deviceMacs.Contains(mac));
        }

        #endregion

        #region TFTP

        /// <summary>
        /// A request carrying a TFTP frame (firmware or personality, to the OLT or to the ONU its
        /// OnuMac names) gets the frame a TFTP server sends back (TftpFiles keeps what a write
        /// delivers and serves a read of it). The OLT runs no TFTP sessions: a frame for a session
        /// (parallel upgrade) names an unknown one (false), so the host upgrades one device at a time.
        /// </summary>
        private bool AnswerTftp(IMessageRequest request, IMessageResponse response)
        {
            PropertyInfo sent = Property(request.GetType(), "TftpFrame");
            PropertyInfo reply = Property(response.GetType(), "TftpFrame");
            if (sent == null || !(sent.GetValue(request, null) is IEnumerable<byte> frameBytes))
                return true;
            if (Property(request.GetType(), "SessionID") != null)
                return false;
            byte[] frame = frameBytes.ToArray();
            if (reply == null || frame.Length < 2)
                return true;
            object onu = Property(request.GetType(), "OnuMac")?.GetValue(request, null);
            Assign(response, reply, tftpFiles.Answer(onu != null ? onu.ToString() : "OLT", frame));
            return true;
        }

        #endregion

        #region Reflection helpers

        /// <summary>
        /// Public instance properties by name (a property a subclass hides with 'new' wins).
        /// </summary>
        private static Dictionary<string, PropertyInfo> Properties(Type type)
        {
            var result = new Dictionary<string, PropertyInfo>();
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.GetIndexParameters().Length > 0 || p.GetGetMethod() == null)
                    continue;
                if (!result.TryGetValue(p.Name, out PropertyInfo other) || p.DeclaringType.IsSubclassOf(other.DeclaringType))
                    result[p.Name] = p;
            }
            return result;
        }

        private static PropertyInfo Property(Type type, string name)
        {
            return Properties(type).TryGetValue(name, out PropertyInfo p) ? p : null;
        }

        private static void CopyByName(object source, object target)
        {
            Dictionary<string, PropertyInfo> sourceProperties = Properties(source.GetType());
            foreach (PropertyInfo t in Properties(target.GetType()).Values)
                if (sourceProperties.TryGetValue(t.Name, out PropertyInfo s))
                    Assign(target, t, s.GetValue(source, null));
        }

        /// <summary>
        /// Sets the property to (a copy of) the value: the same type directly, lists entry by entry,
        /// other packable types through their bytes, numbers and enums converted.
        /// </summary>
        private static void Assign(object target, PropertyInfo property, object value)
        {
            if (value == null)
                return;
            bool settable = property.GetSetMethod() != null;
            if (settable && property.PropertyType.IsInstanceOfType(value))
            {
                try
                {
                    property.SetValue(target, Clone(value), null);
                    return;
                }
                catch (TargetInvocationException)
                {
                    // e.g. a bounded list of other bounds: copied entry by entry below.
                }
            }

            object current = property.GetValue(target, null);
            if (current is IList list && value is IEnumerable items && !(value is string))
            {
                if (ReferenceEquals(current, value))
                    return;
                try
                {
                    list.Clear();
                }
                catch (Exception)
                {
                    // A list of fixed size: overwritten in place.
                    int i = 0;
                    foreach (object item in items)
                        if (i < list.Count)
                            try { list[i++] = Clone(item); } catch (Exception) { }
                    return;
                }
                foreach (object item in items)
                    TryAdd(list, Clone(item));
                return;
            }

            if (current is IPackable packable && value is IPackable)
            {
                try
                {
                    packable.Unpack(new BigEndianBinaryReader(new MemoryStream(PackBytes(value))));
                    if (settable && property.PropertyType.IsValueType)
                        property.SetValue(target, packable, null);
                }
                catch (Exception)
                {
                }
                return;
            }

            if (settable && value is IConvertible)
            {
                try
                {
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    object raw = value is Enum ? Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())) : value;
                    property.SetValue(target, type.IsEnum ? Enum.ToObject(type, raw) : Convert.ChangeType(raw, type), null);
                }
                catch (Exception)
                {
                }
            }
        }

        private static void TryAdd(IList list, object item)
        {
            try
            {
                list.Add(item);
            }
            catch (Exception)
            {
                // Wrong entry type, or the list is full.
            }
        }

        private static void TryRemove(IList list, object item)
        {
            try
            {
                list.Remove(item);
            }
            catch (Exception)
            {
                // The list is at its minimum size.
            }
        }

        private static object Clone(object value)
        {
            if (value is ICloneable cloneable && !(value is string))
            {
                try
                {
                    return cloneable.Clone();
                }
                catch (Exception)
                {
                }
            }
            return value;
        }

        private static bool ValuesEqual(object a, object b)
        {
            if (a == null || b == null)
                return a == null && b == null;
            if (a is IPackable && b is IPackable)
                return PackBytes(a).SequenceEqual(PackBytes(b));
            if (a is IEnumerable ea && b is IEnumerable eb && !(a is string))
            {
                List<object> la = ea.Cast<object>().ToList(), lb = eb.Cast<object>().ToList();
                return la.Count == lb.Count && la.Zip(lb, ValuesEqual).All(x => x);
            }
            return a.Equals(b);
        }

        private static byte[] PackBytes(object packable)
        {
            using (var stream = new MemoryStream())
            {
                ((IPackable)packable).Pack(new BigEndianBinaryWriter(stream));
                return stream.ToArray();
            }
        }

        #endregion
    }
}
