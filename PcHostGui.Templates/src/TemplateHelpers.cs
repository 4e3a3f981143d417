/*
 * Holds shared static helpers used by the templates. TemplateHelpers turns an old list and a new
 * list into delete and add batches. TemplateCommon holds comparison and list utilities, bit-level
 * float conversion, split and naming of multicast join and leave states, and the "apply to all"
 * logic. That logic first orders templates so each one follows its batch prerequisites. It then
 * watches which settings change while a user action runs on one link or ONU and copies each
 * changed setting, through XML, onto the same-type setting of every other link or ONU, retrying
 * the apply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.ONU_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils;
using Utilities;
using Ixnedex.Utils.Internal;


namespace PcHostGui.Templates
{
    public static class TemplateHelpers
    {
        public delegate bool ListAction<T>(List<T> rules);

        /// <summary>
        /// Finds membership differences with Contains, so equality is each type's Equals. Deletes
        /// go first, and then adds. An action is called only when its batch is not empty, and the
        /// method returns false at the first action that fails, skipping later ones. Example: orig
        /// [1,2] and new [2,3] give deleteAction([1]) and then addAction([3]). If new holds 3
        /// twice, both copies are added.
        /// </summary>
        public static bool ApplyChangedList<T>(IList<T> origList, IList<T> newList, ListAction<T> addAction, ListAction<T> deleteAction)
        {
            List<T> toAdd = new List<T>();
            List<T> toDelete = new List<T>();
            foreach (T cur in newList)
            {
                if (!origList.Contains(cur))
                    toAdd.Add(cur);
            }
            foreach (T cur in origList)
            {
                if (!newList.Contains(cur))
                    toDelete.Add(cur);
            }
            
            if ((toDelete.Count > 0) && (!deleteAction(toDelete)))
                return false;
            if ((toAdd.Count > 0) && (!addAction(toAdd)))
                return false;

            return true;
        }
    }

    public static class TemplateCommon
    {
        /// <summary>
        /// This value is not read by any method in TemplateCommon.
        /// </summary>
        public const int ConnectionTimeout = 500;
        /// <summary>
        /// DoApplySingle calls Apply on a destination setting at most this many times.
        /// </summary>
        public const int NumApplyAllRetries = 3;

        //Remote join state is bits 4 and 5, and remote leave state is bits 4 and 5
        const MulticastGroupJoinState RemoteJoinStateMask = (MulticastGroupJoinState)0x30;
        /// <summary>
        /// Both masks are 0x30, so in a byte like 0x31 the remote part is 0x30 and the local part
        /// is 0x01.
        /// </summary>
        const MulticastGroupLeaveState RemoteLeaveStateMask = (MulticastGroupLeaveState)0x30;

        /// <summary>
        /// Returns a display name only for the chip id and version pairs listed here. Any other
        /// pair, including a known id with an unlisted version, falls through and returns null, so
        /// callers must allow for null. Two ids share the TK3713 branch.
        /// </summary>
        public static string GetChipType(ushort pChipId, uint pChipVersion)
        {
            switch (pChipId)
            {
                case ChipIds.TK3701:
                    switch (pChipVersion)
                    {
                        case ChipVersions.TK3701_TKY:
                            return "TK3701Y/IPG";
                        case 0xF0030130:
                            return "TK3701X";
                    }
                    break;

                case ChipIds.TK3711:

                    switch (pChipVersion)
                    {
                        case ChipVersions.TK3711_TKY:
                            return "TK3711Y";
                        case 0xA0050510:
                            return "TK3711Z";
                    }

                    break;
                
                case ChipIds.TK3721:

                    switch (pChipVersion)
                    {
                        case ChipVersions.TK3721_TKYE_B0:
                            return "TK3721";
                    }

                    break;
                
                case ChipIds.TK3713:
                case 0x4D13:

                    switch (pChipVersion)
                    {
                        case ChipVersions.TK3713:
                            return "TK3713";
                    }

                    break;
                   
                
            }

            return null;
        }
        /// <summary>
        /// Pads the list at the end with new T() instances or removes items from the end. Example:
        /// a list of 5 resized to 3 loses items 4 and 3, while resizing to 7 appends two default
        /// items. A size of zero or less empties the list.
        /// </summary>
        public static void ResizeList<T>(IList<T> list, int newSize) where T:new()
        {
            while (list.Count < newSize)
                list.Add(new T());

            while (list.Count > newSize)
                list.RemoveAt(list.Count - 1);
        }

        /// <summary>
        /// The All mask matches any id without asking ProductIDs.
        /// </summary>
        public static bool IsProductIdSupported(OltProductIDs productIdMask, UInt16 productId)
        {
            if (productIdMask == OltProductIDs.All)
            {
                return true;
            }
            return (ProductIDs.Is(productId, productIdMask));
        }

        /// <summary>
        /// Unlike the OLT overload, the All shortcut is refused for an id that matches
        /// OnuProductIDs.None. That id is then checked against the All mask through ProductIDs.Is.
        /// </summary>
        public static bool IsProductIdSupported(OnuProductIDs productIdMask, UInt16 productId)
        {
            if (
                (productIdMask == OnuProductIDs.All)
                &&(!ProductIDs.Is(productId, OnuProductIDs.None))
               )
            {
                return true;
            }
            return (ProductIDs.Is(productId, productIdMask));
        }

        /// <summary>
        /// Uses Equals, so a null in the list at the first position of a compared pair throws.
        /// </summary>
        public static void RemoveDuplicates(System.Collections.IList list)
        {
            RemoveDuplicates(list, delegate(Object obj1, Object obj2)
            {
                return obj1.Equals(obj2);
            });
        }

        /// <summary>
        /// Keeps the first of each set of equal items and preserves order, at O(n²) comparisons.
        /// After a removal, j is decremented so the item that shifted into slot j is also tested.
        /// Example: [a,b,a,a] gives, for i=0, removal at j=2, then again at j=2, leaving [a,b].
        /// </summary>
        public static void RemoveDuplicates(System.Collections.IList list, EqualityComparison comparer)
        {
            for (int i = 0; i < list.Count - 1; i++)
            {
                for (int j = i + 1; j < list.Count; j++)
                {
                    if (comparer(list[i], list[j]))
                    {
                        list.RemoveAt(j);
                        j--;
                    }
                }
            }
        }

        /// <summary>
        /// Order-sensitive: items are compared in pairs with Equals, two nulls count as equal, and
        /// a null paired with a value does not. A longer first sequence fails inside the loop,
        /// while a longer second one fails after it.
        /// </summary>
        public static bool AreListsEqual(System.Collections.IEnumerable first, System.Collections.IEnumerable second)
        {
            if ((first == null) && (second == null))
                return true;

            if ((first == null) || ( second == null))
                return false;
                        
            System.Collections.IEnumerator firstEnum = first.GetEnumerator();
            System.Collections.IEnumerator secondEnum = second.GetEnumerator();

            while (firstEnum.MoveNext())
            {
                if (!secondEnum.MoveNext())
                    return false;

                Object firstObj = firstEnum.Current;
                Object secondObj = secondEnum.Current;

                if ((firstObj != null)||(secondObj != null))
                {
                    if ((firstObj == null) || (secondObj == null))
                        return false;

                    if (!firstObj.Equals(secondObj))
                        return false;
                }
            }

            if (secondEnum.MoveNext())
                return false; //second has extra data.

            return true;
        }

        public static bool AreListsEqual<T>(IEnumerable<T> first, IEnumerable<T> second)
        {
            return AreListsEqual((System.Collections.IEnumerable)first, (System.Collections.IEnumerable)second);
        }

        // Useful when you need to find the smallest element of a list.
        public static T FindMinimum<T>(IEnumerable<T> list) where T : IComparable
        {
            IEnumerator<T> iter = list.GetEnumerator();

            T minItem = default(T);

            if (iter.MoveNext())
            {
                minItem = iter.Current;
                while (iter.MoveNext())
                {
                    if (iter.Current.CompareTo(minItem) < 0)
                        minItem = iter.Current;
                }
            }

            return minItem;
        }
        
        /// <summary>
        /// Runs the getters lazily, in order, and returns the first nonzero result, so later
        /// comparisons run only to break ties. It returns 0 when all are equal or none are given.
        /// </summary>
        public static int ChainedCompare(params ValueGetter<int>[] funcs)
        {
            foreach (ValueGetter<int> getter in funcs)
            {
                int curValue = getter();
                if (curValue != 0)
                    return curValue;
            }

            return 0;
        }

        /// <summary>
        /// A null value sorts before any non-null value, and two nulls compare as equal.
        /// </summary>
        public static int CompareObjects<T>(T obj1, T obj2) where T : class, IComparable
        {
            if ((obj1 == null) && (obj2 == null))
                return 0;
            if (obj1 == null)
                return -1;
            if (obj2 == null)
                return 1;

            return obj1.CompareTo(obj2);
        }
        
        /// <summary>
        /// A value with no content sorts before one that has content, the same as CompareObjects
        /// does for nulls.
        /// </summary>
        public static int CompareNullables<T>(Nullable<T> obj1, Nullable<T> obj2) where T : struct, IComparable
        {
            if (!obj1.HasValue && !obj2.HasValue)
                return 0;
            if (!obj1.HasValue)
                return -1;
            if (!obj2.HasValue)
                return 1;

            return obj1.Value.CompareTo(obj2.Value);
        }

        /// <summary>
        /// Sorts copies of both sequences, so the comparison ignores the original order and leaves
        /// the inputs as they were. Items are compared pairwise over the shared length, and after
        /// that the shorter list sorts first. Example: {3,1} against {5,1,3} gives [1,3] against
        /// [1,3,5], equal for two items, then the count 2 &lt; 3 returns -1.
        /// </summary>
        public static int CompareLists<T>(IEnumerable<T> first, IEnumerable<T> second) where T : IComparable
        {
            if ((first == null) && (second == null))
                return 0;
            if (first == null)
                return -1;
            if (second == null)
                return 1;

            List<T> list1 = new List<T>(first);
            List<T> list2 = new List<T>(second);

            list1.Sort();
            list2.Sort();

            for (int i = 0; i < Math.Min(list1.Count, list2.Count); i++)
            {
                int res = list1[i].CompareTo(list2[i]);
                if (res != 0)
                    return res;
            }

            return list1.Count.CompareTo(list2.Count);
        }

        // Useful when you need to find the largest element of a list.
        public static T FindMaxnimum<T>(IEnumerable<T> list) where T : IComparable
        {
            IEnumerator<T> iter = list.GetEnumerator();

            T maxItem = default(T);

            if (iter.MoveNext())
            {
                maxItem = iter.Current;
                while (iter.MoveNext())
                {
                    if (iter.Current.CompareTo(maxItem) > 0)
                        maxItem = iter.Current;
                }
            }

            return maxItem;
        }

        /// <summary>
        /// Keeps the exact bit pattern, not the numeric value: the uint is written and then read
        /// back as a float, both in big-endian order, so the byte order cancels out. Example:
        /// 0x3F800000 yields 1.0f.
        /// </summary>
        public static float UintToFloat(UInt32 val)
        {
            using (MemoryStream temp = new MemoryStream())
            {
                BigEndianBinaryWriter writer = new BigEndianBinaryWriter(temp);

                writer.Write(val);

                // The stream must be rewound after writing, or the reader would start at the end
                // and have no bytes left to read.
                temp.Seek(0, SeekOrigin.Begin);

                BigEndianBinaryReader reader = new BigEndianBinaryReader(temp);

                return reader.ReadSingle();
            }
        }

        /// <summary>
        /// The inverse of UintToFloat: the bits of the float are returned as an unsigned integer.
        /// </summary>
        public static UInt32 FloatToUint(float val)
        {
            using (MemoryStream temp = new MemoryStream())
            {
                BigEndianBinaryWriter writer = new BigEndianBinaryWriter(temp);

                writer.Write(val);

                temp.Seek(0, SeekOrigin.Begin);

                BigEndianBinaryReader reader = new BigEndianBinaryReader(temp);

                return reader.ReadUInt32();
            }
        }

        #region Apply All Stuff
        /// <summary>
        /// A depth-first step of the prerequisite ordering. The current template is removed from
        /// notDone before recursing, so a cycle ends instead of looping, and a prerequisite is
        /// followed only while it is still in notDone. Prerequisites outside the input set are
        /// ignored. Each prerequisite is appended to done before the template that needs it.
        /// </summary>
        private static void FilterNextPrereq(DeviceTemplate cur, List<DeviceTemplate> notDone, List<DeviceTemplate> done)
        {
            notDone.Remove(cur);
            foreach (DeviceTemplate child in cur.GetBatchPrereqTemplates())
            {
                if (notDone.Contains(child))
                    FilterNextPrereq(child, notDone, done);
            }

            done.Add(cur);
        }
        /// <summary>
        /// Clears bits 4 and 5 and keeps every other bit as the local state.
        /// </summary>
        public static MulticastGroupJoinState GetLocalState(MulticastGroupJoinState state)
        {
            return (MulticastGroupJoinState)((byte)state & ~(byte)RemoteJoinStateMask);
        }

        /// <summary>
        /// Combines the local bits of local with the remote bits of baseState. Example: base 0x21
        /// and local 0x02 give 0x02 | 0x20 = 0x22.
        /// </summary>
        public static MulticastGroupJoinState SetLocalState(MulticastGroupJoinState baseState, MulticastGroupJoinState local)
        {
            return GetLocalState(local) | GetRemoteState(baseState);
        }

        public static MulticastGroupJoinState GetRemoteState(MulticastGroupJoinState state)
        {
            return (MulticastGroupJoinState)((byte)state & (byte)RemoteJoinStateMask);
        }

        public static MulticastGroupJoinState SetRemoteState(MulticastGroupJoinState baseState, MulticastGroupJoinState remote)
        {
            // Combines the remote bits of remote with the local bits of baseState. Example: base
            // 0x21 and remote 0x10 give 0x10 | 0x01 = 0x11.
            return GetRemoteState(remote) | GetLocalState(baseState);
        }

        public static MulticastGroupLeaveState GetLocalState(MulticastGroupLeaveState state)
        {
            return (MulticastGroupLeaveState)((byte)state & ~(byte)RemoteLeaveStateMask);
        }

        public static MulticastGroupLeaveState SetLocalState(MulticastGroupLeaveState baseState, MulticastGroupLeaveState local)
        {
            return GetLocalState(local) | GetRemoteState(baseState);
        }

        public static MulticastGroupLeaveState GetRemoteState(MulticastGroupLeaveState state)
        {
            return (MulticastGroupLeaveState)((byte)state & (byte)RemoteLeaveStateMask);
        }

        public static MulticastGroupLeaveState SetRemoteState(MulticastGroupLeaveState baseState, MulticastGroupLeaveState remote)
        {
            return GetRemoteState(remote) | GetLocalState(baseState);
        }

        /// <summary>
        /// Builds the text from the local name followed by a bracketed remote tag. A NoChange local
        /// part adds no text, so the remote tag then has no leading space. Remote values other than
        /// the two listed add nothing, so a state of NoChange with no remote tag gives an empty
        /// string.
        /// </summary>
        public static string GetNiceName(MulticastGroupJoinState joinState)
        {
            MulticastGroupJoinState localState = GetLocalState(joinState);
            MulticastGroupJoinState remoteState = GetRemoteState(joinState);
            StringBuilder sb = new StringBuilder();
            switch (localState)
            {
                case MulticastGroupJoinState.Normal:
                    sb.Append("Normal");
                    break;
                case MulticastGroupJoinState.Pinned:
                    sb.Append("Pinned");
                    break;
                case MulticastGroupJoinState.Stateless:
                    sb.Append("Stateless");
                    break;
                case MulticastGroupJoinState.NoChange:
                    break;
                default:
                    sb.AppendFormat("Uknown IPMC Join Method ({0})", (int)GetLocalState(joinState));
                    break;
            }

            switch (remoteState)
            {
                case MulticastGroupJoinState.RemoteDoNotSendReport:
                    if (sb.Length > 0)
                        sb.Append(" ");
                    sb.Append("[Remote]");
                    break;
                case MulticastGroupJoinState.RemoteSendReport:
                    if (sb.Length > 0)
                        sb.Append(" ");
                    sb.Append("[Remote/Report]");
                    break;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the text the same way as the join-state overload, from the local leave name plus
        /// an optional bracketed remote tag.
        /// </summary>
        public static string GetNiceName(MulticastGroupLeaveState leaveState)
        {
            MulticastGroupLeaveState localState = GetLocalState(leaveState);
            MulticastGroupLeaveState remoteState = GetRemoteState(leaveState);
            StringBuilder sb = new StringBuilder();
            switch (localState)
            {
                case MulticastGroupLeaveState.DoNotGenerateLeave:
                    sb.Append("Do Not Generate Leave");
                    break;
                case MulticastGroupLeaveState.GenerateLeave:
                    sb.Append("Generate Leave");
                    break;
                case MulticastGroupLeaveState.NoChange:
                    break;
                default:
                    sb.AppendFormat("Uknown IPMC Leave Method ({0})", (int)leaveState);
                    break;
            }

            switch (remoteState)
            {
                case MulticastGroupLeaveState.RemoteDoNotGenerate:
                    if (sb.Length > 0)
                        sb.Append(" ");
                    sb.Append("[Remote]");
                    break;
                case MulticastGroupLeaveState.RemoteGenerate:
                    if (sb.Length > 0)
                        sb.Append(" ");
                    sb.Append("[Remote/Report]");
                    break;
            }

            return sb.ToString();
        }
        
        /// <summary>
        /// Orders the templates so each comes after the prerequisites it names. The search starts
        /// from the last remaining template each time. Example: input [Params, Relay], where Relay
        /// needs Params, removes Relay, visits Params first, and yields [Params, Relay].
        /// </summary>
        public static List<DeviceTemplate> SortByPrereqs(IEnumerable<DeviceTemplate> deviceTemplates)
        {
            List<DeviceTemplate> notDone = new List<DeviceTemplate>(deviceTemplates);
            List<DeviceTemplate> done = new List<DeviceTemplate>();

            while (notDone.Count > 0)
            {
                FilterNextPrereq(notDone[notDone.Count - 1], notDone, done);
            }

            return done;
        }

        /// <summary>
        /// Subscribes to ChangeSignaled on every setting of target, runs changeAction, and then
        /// unsubscribes, so only changes made during the action are collected, each sender once.
        /// Each changed setting is then copied into the same-type setting of every link in others.
        /// Links that lack that type are skipped. The returned list holds the destination settings
        /// whose apply failed after retries, and it is empty when all succeeded.
        /// </summary>
        public static List<DeviceTemplate> ApplyChangesToAllLinks(LinkTemplate target, MethodInvoker changeAction, IEnumerable<LinkTemplate> others)
        {
            List<DeviceTemplate> settingsChanged = new List<DeviceTemplate>();

            List<DeviceTemplate> retList = new List<DeviceTemplate>();

            EventHandler changeHandler = delegate(Object sender, EventArgs e)
            {
                if (!settingsChanged.Contains(sender as DeviceTemplate))
                    settingsChanged.Add(sender as DeviceTemplate);
            };

            foreach (DeviceTemplate cur in target.GetAllSettings())
                cur.ChangeSignaled += changeHandler;

            changeAction();

            foreach (DeviceTemplate cur in target.GetAllSettings())
                cur.ChangeSignaled -= changeHandler;

            foreach (DeviceTemplate cur in settingsChanged)
            {
                foreach (LinkTemplate curLink in others)
                {
                    DeviceTemplate link = curLink.GetSetting(cur.GetType());
                    if ((link != null) && (!DoApplySingle(link, cur)))
                        retList.Add(link);
                }
            }
            
            return retList;
        }

        public static List<DeviceTemplate> ApplyChangesToAllOnus(OnuTemplate target, MethodInvoker changeAction, IEnumerable<OnuTemplate> others)
        {
            List<DeviceTemplate> settingsChanged = new List<DeviceTemplate>();
            List<DeviceTemplate> retList = new List<DeviceTemplate>();

            EventHandler changeHandler = delegate(Object sender, EventArgs e)
            {
                if (!settingsChanged.Contains(sender as DeviceTemplate))
                    settingsChanged.Add(sender as DeviceTemplate);
            };

            foreach (DeviceTemplate cur in target.GetAllSettings())
                cur.ChangeSignaled += changeHandler;

            // Port-level settings are watched as well as ONU-level ones, so changes on any port
            // are caught.
            foreach (OnuPortTemplate curPort in target.Ports)
            {
                foreach (DeviceTemplate cur in curPort.GetAllSettings())
                    cur.ChangeSignaled += changeHandler;
            }

            changeAction();

            foreach (DeviceTemplate cur in target.GetAllSettings())
                cur.ChangeSignaled -= changeHandler;

            foreach (OnuPortTemplate curPort in target.Ports)
            {
                foreach (DeviceTemplate cur in curPort.GetAllSettings())
                    cur.ChangeSignaled -= changeHandler;
            }

            foreach (DeviceTemplate cur in settingsChanged)
            {
                // A setting whose parent is the ONU itself goes to the matching ONU-level setting
                // on each other ONU. A setting whose parent is a port goes only to the port on the
                // other ONU with the same number and type.
                if (cur.Parent == target)
                {
                    foreach (OnuTemplate curOther in others)
                    {
                        DeviceTemplate other = curOther.GetSetting(cur.GetType());
                        if ((other != null) && (!DoApplySingle(other, cur)))
                            retList.Add(other);
                    }
                }
                else if (cur.Parent is OnuPortTemplate)
                {
                    OnuPortTemplate port = cur.Parent as OnuPortTemplate;
                    foreach (OnuTemplate curOther in others)
                    {
                        // Other ONUs whose port count is not greater than the source port number
                        // are skipped before their ports are searched.
                        if (port.PortNum < curOther.Ports.Count)
                        {
                            DeviceTemplate other = null;
                            foreach (OnuPortTemplate otherPort in curOther.Ports)
                            {
                                if ((otherPort.PortNum == port.PortNum) && (otherPort.PortType == port.PortType))
                                {
                                    other = otherPort.GetSetting(cur.GetType());
                                    break;
                                }
                            }
                            
                            if ((other != null) && (!DoApplySingle(other, cur)))
                                retList.Add(other);
                        }
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Returns false without applying anything if either setting is null. The source is
        /// serialized into a scratch XML element and loaded into the destination, so every value
        /// carried by ToXml is copied. Apply is then tried up to NumApplyAllRetries (3) times,
        /// stopping at the first success.
        /// </summary>
        private static bool DoApplySingle(DeviceTemplate destSetting, DeviceTemplate sourceSetting)
        {
            if ((destSetting == null) || (sourceSetting == null))
                return false;

            XmlDocument temp = new XmlDocument();
            XmlElement tempElement = temp.CreateElement("NOTUSED"); ;

            sourceSetting.ToXml(tempElement);
            destSetting.FromXml(tempElement);

            for (int i = 0; i < NumApplyAllRetries; i++)
            {
                if (destSetting.Apply())
                    return true;
            }

            return false;
        }
        #endregion
    }
}
