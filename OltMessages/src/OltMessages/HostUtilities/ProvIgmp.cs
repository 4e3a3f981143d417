/*
 * Wraps IPMC provisioning requests as static calls. Each method builds a HostIf message, marks it
 * as a get, set, add or delete, and sends it through the inherited SendMsg. The get methods then
 * read the answer back from the same message object and copy it into a Util holder for callers.
 */
using Utilities;
using OltMessages;

namespace OltMessages.HostUtilities
{
    public class ProvIgmp : ProvBase
    {
        #region IPMC Per Group Information
        /// <summary>
        /// The returned Domain is read from the message after SendMsg returns rather than taken
        /// from the argument.
        /// </summary>
        public static UtilIpmcPerGroupInfo GetIpmcPerGroupInfo(ushort domain)
        {
            HostIfIpmcGroupInfo m = new HostIfIpmcGroupInfo();
            m.domainId = domain;

            m.SetToGetMessage();

            SendMsg(m);

            UtilIpmcPerGroupInfo information = new UtilIpmcPerGroupInfo();
            information.Domain = m.domainId;
            foreach (IpmcGroupInfo i in m.groupInfo)
            {
                information.Groups.Add(i);
            }

            return information;
        }

        /// <summary>
        /// Sets the entry count from the array length. A null array throws at groups.Length before
        /// anything is sent, and lengths above 65535 wrap in the ushort cast.
        /// </summary>
        public static void SetIpmcPerGroupInfo(ushort domain, IpmcGroupInfo[] groups)
        {
            HostIfIpmcGroupInfo m = new HostIfIpmcGroupInfo();
            m.domainId = domain;
            m.numberOfGroupBandwidthEntries = (ushort)groups.Length;
            m.groupInfo = groups;

            m.SetToSetMessage();

            SendMsg(m);
        }

        public static void DeleteIpmcPerGroupInfo(ushort domain, IpmcGroupInfo[] groups)
        {
            HostIfIpmcGroupInfo m = new HostIfIpmcGroupInfo();
            m.domainId = domain;
            m.numberOfGroupBandwidthEntries = (ushort)groups.Length;
            m.groupInfo = groups;

            m.SetToDeleteMessage();

            SendMsg(m);
        }
        #endregion
        #region IPMC Groups

        public static UtilIpmcGroups GetIpmcGroups()
        {
            HostIfIpmcGroups m = new HostIfIpmcGroups();

            m.SetToGetMessage();

            SendMsg(m);
            
            UtilIpmcGroups infoHolder = new UtilIpmcGroups();
            foreach (IpmcGroupContainer i in m.groups)
                infoHolder.Groups.Add(i);

            return infoHolder;
        }

        /// <summary>
        /// Unlike the per-group calls, this sets only the groups array and fills no count field.
        /// </summary>
        public static void AddIpmcGroups(IpmcGroupContainer[] groups)
        {
            HostIfIpmcGroups m = new HostIfIpmcGroups();

            m.SetToAddMessage();

            m.groups = groups;

            ProvIgmp.SendMsg(m);
        }


        public static void DeleteIpmcGroups(IpmcGroupContainer[] groups)
        {
            HostIfIpmcGroups m = new HostIfIpmcGroups();

            m.SetToDeleteMessage();

            m.groups = groups;

            ProvIgmp.SendMsg(m);
        }
        #endregion
        #region All Groups In An Ipmc Domain

        /// <summary>
        /// Copies every group container in the message into a holder whose Domain is read back from
        /// the message after sending.
        /// </summary>
        public static UtilIpmcDomainAllGroups GetIpmcDomainAllGroups(ushort domain)
        {
            HostIfIgmpDomainGroupsGetAll m = new HostIfIgmpDomainGroupsGetAll();
            m.domainId = domain;

            m.SetToGetMessage();

            ProvIgmp.SendMsg(m);

            UtilIpmcDomainAllGroups info = new UtilIpmcDomainAllGroups();
            info.Domain = m.domainId;
            foreach (IpmcGroupContainer c in m.groups)
            {
                info.Groups.Add(c);
            }

            return info;
        }
        #endregion
    }
}
