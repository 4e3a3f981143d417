using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using Utilities;

namespace PcHostGui
{
    /// <summary>
    /// Contains the event arguments for PonEvent handlers
    /// </summary>
    public class ProtectionSwitchingPonEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the index of the affected PON.
        /// </summary>
        public int PonIndex { get; private set; }

        /// <summary>
        /// Constructs an instance of the ProtectionSwitchingPonEventArgs class.
        /// </summary>
        /// <param name="ponIndex">Ponindex.</param>
        public ProtectionSwitchingPonEventArgs(int ponIndex)
        {
            this.PonIndex = ponIndex;
        }
    }

    /// <summary>
    /// Exception thrown when various kinds of protection switching problems occur
    /// </summary>
    public class ProtectionSwitchingException : ApplicationException
    {
        /// <summary>
        /// Constructs an instance of the ProtectionSwitchingException class
        /// </summary>
        /// <param name="message">Message.</param>
        public ProtectionSwitchingException(string message) : base(message) { }
    }

    /// <summary>
    /// Facade that provides access to the set of configured protection switching
    /// groups and their current state
    /// </summary>
    public static class ProtectionSwitchingControl
    {
        static readonly string XmlConfigFile = Path.Combine (FileFinder.ExecutablePath.DirectoryName, "PcHostGuiPSConfig.conf");
        static HashSet<ProtectionSwitchingGroup> groups = new HashSet<ProtectionSwitchingGroup>();

        /// <summary>
        /// Raised when the contents of the protection group list changes
        /// </summary>
        public static event EventHandler GroupsChanged;

        /// <summary>
        /// Raised when any of the managed protection switching groups switches
        /// active/standby systems
        /// </summary>
        public static event EventHandler AnyGroupSwitched;

        /// <summary>
        /// Gets the available protection switching groups
        /// </summary>
        public static IEnumerable<ProtectionSwitchingGroup> GetGroups()
        {
            // Ordering is by SessionA's name, so callers see a stable order even though the
            // HashSet itself has none.
            return groups.OrderBy(g => g.SessionA.ConnectionInfo.GetNameOrDescription());
        }

        /// <summary>
        /// Gets the protection group that applies to the specified session.
        /// </summary>
        /// <returns>Null if the specified session is not part of any
        /// protection switching group, otherwise returns the protection switching group
        /// session is a member of.</returns>
        /// <param name="session">Session to get protection switching group for.</param>
        public static ProtectionSwitchingGroup GetGroupForSession(Session session)
        {
            return groups.FirstOrDefault(g => g.SessionA == session || g.SessionB == session);
        }

        /// <summary>
        /// Adds a new protection switching group
        /// </summary>
        /// <param name="group">The group to add</param>
        /// <exception cref="InvalidOperationException">
        /// - If the SessionA and SessionB properties are the same
        /// - If the group type is TypeB but SessionB is null
        /// - If any other protection group is already using SessionA or SessionB
        /// </exception>
        public static void AddProtectionSwitchingGroup(ProtectionSwitchingGroup group)
        {
            // With both sessions null this check also fires, so SessionA must not be null for a
            // group that has no standby.
            if (group.SessionA == group.SessionB)
                throw new InvalidOperationException("Protection groups cannot have the save OLT as active/standby");

            if (group.Type == ProtectionSwitchingType.TypeB && group.SessionB == null)
                throw new InvalidOperationException("Type B protection groups must include a standby OLT");

            // A session may belong to at most one group in either role; the checks cover both
            // SessionA and SessionB of every existing group. The standby check is skipped when
            // SessionB is null, since several groups may lack a standby.
            if (groups.Any(g => g.SessionA == group.SessionA || g.SessionB == group.SessionA))
                throw new InvalidOperationException("Active OLT is already in use by another protection group");

            if (group.SessionB != null && groups.Any(g => g.SessionA == group.SessionB || g.SessionB == group.SessionB))
                throw new InvalidOperationException("Standby OLT is already in use by another protection group");

            // Add returns false for a group already in the set, and then no handler is attached,
            // so a group is never subscribed twice.
            if (groups.Add(group))
            {
                group.Switched += GroupSwitched;
                OnGroupsChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Removes the specified protection switching group
        /// </summary>
        /// <param name="group">The group to remove</param>
        public static void DeleteProtectionSwitchingGroup(ProtectionSwitchingGroup group)
        {
            if (groups.Remove(group))
            {
                group.Switched -= GroupSwitched;
                // Unsubscribing before disposal keeps a disposed group from raising
                // AnyGroupSwitched.
                group.Dispose();
                OnGroupsChanged(EventArgs.Empty);
            }
        }


        /// <summary>
        /// Save the protection switching configuration currently active to the private XML configuration file.
        /// </summary>
        public static void SaveToFile()
        {
            try
            {
                var doc = new XmlDocument();
                var groupsElement = doc.CreateElement("Groups");
                // Groups are written in GetGroups order, so the file lists them sorted by SessionA
                // name.
                foreach (var group in ProtectionSwitchingControl.GetGroups())
                {
                    var groupElement = doc.CreateElement("Group");
                    group.WriteToXmlElement(groupElement);
                    groupsElement.AppendChild(groupElement);
                }
                doc.AppendChild(groupsElement);
                doc.Save(XmlConfigFile);
            }
            catch { }
        }

        /// <summary>
        /// Loads the protection switching configuration from the private XML configuration file.
        /// </summary>
        /// <param name="allSessions">All sessions.</param>
        public static void LoadFromFile(IEnumerable<Session> allSessions)
        {
            try
            {
                var doc = new XmlDocument();
                // Clearing the resolver stops the document from fetching external entities or DTDs
                // during Load.
                doc.XmlResolver = null;
                doc.Load(XmlConfigFile);
                // The list is cleared only after the file has loaded, but a failure while reading
                // groups clears it again in the catch, so a bad file leaves no groups instead of a
                // partial set.
                groups.Clear();
                foreach (XmlElement groupElement in doc.DocumentElement.ChildNodes)
                {
                    var group = ProtectionSwitchingGroup.ReadFromXmlElement(allSessions, groupElement);
                    // Groups that ReadFromXmlElement returns as null are skipped. Loaded groups
                    // bypass AddProtectionSwitchingGroup, so its rules are not checked; the
                    // Switched handler is attached here instead.
                    if (group != null && groups.Add(group))
                        group.Switched += GroupSwitched;
                }
            }
            catch
            {
                groups.Clear();
            }
            // Raised whether loading succeeded or not, because the list has been replaced in both
            // cases.
            OnGroupsChanged(EventArgs.Empty);
        }

        private static void OnGroupsChanged(EventArgs e)
        {
            // Copying the delegate first avoids a null call if the last handler unsubscribes
            // between the check and the call.
            var del = GroupsChanged;
            if (del != null)
                del(null, e);
        }

        private static void OnAnyGroupSwitched(EventArgs e)
        {
            var del = AnyGroupSwitched;
            if (del != null)
                del(null, e);
        }

        /// <summary>
        /// The PON index is dropped; listeners to AnyGroupSwitched only learn that some group
        /// switched.
        /// </summary>
        static void GroupSwitched(object sender, ProtectionSwitchingPonEventArgs e)
        {
            OnAnyGroupSwitched(EventArgs.Empty);
        }
    }
}
