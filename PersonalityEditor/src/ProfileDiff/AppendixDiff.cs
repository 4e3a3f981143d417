/*
 * Models the result of comparing appendices: each diff node carries a status, the appendix item it
 * describes and a name, and whole-appendix and sequence nodes each hold a list of child diff
 * nodes.
 */
using Utilities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace PersonalityEditor.ProfileDiff
{
    public enum PersDiffStatus
    {
        Identical = 0,
        Added = 1,
        Deleted = 2,
        Changed = 3,
        ChildrenDiffer = 4
    }

    public abstract class AppendixDiffNode
    {
        public PersDiffStatus Status { get; set; }
        public IAppendixItem Item { get; set; }
        public String Name { get; set; }

        /// <summary>
        /// Returns the first node in dList whose Item is the same object reference as pList[index],
        /// or null; an equal but distinct item does not match, and an index of 3 with a two-item
        /// pList returns null.
        /// </summary>
        public static AppendixDiffNode GetNextDiff(List<AppendixDiffNode> dList, List<IAppendixItem> pList, ushort index)
        {
            foreach (AppendixDiffNode cur in dList)
            {
                if (pList.Count > index)
                {
                    IAppendixItem item = pList[index];
                    if (item == cur.Item)
                    {
                        return (cur);
                    }
                }
            }
            return (null);
        }

        public bool HasChildren { get; set; }
    }

    public class EntireAppendixDiffNode : AppendixDiffNode
    {
        public EntireAppendixDiffNode()
        {
            nodes = new List<AppendixDiffNode>();
        }
        public List<AppendixDiffNode> nodes { get; set; }
    }

    public class SequenceAppendixDiffNode : AppendixDiffNode
    {
        public List<AppendixDiffNode> nodeList { get; set; }

        public SequenceAppendixDiffNode()
        {
            nodeList = new List<AppendixDiffNode>();
        }
    }
}
