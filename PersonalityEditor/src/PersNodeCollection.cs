/*
 * Keeps an ordered list of PersNode objects and lets each node belong to at most one such
 * collection. Adding, inserting or setting a node stamps this collection into its
 * ParentCollection, and a node stamped with another collection is rejected. Remove and Clear reset
 * that stamp to null so the node can be added elsewhere. Tree is stored alongside but is not used
 * by these checks.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace PersonalityEditor
{
    /// <summary>
    /// A strongly-typed collection of PersNode objects.
    /// </summary>
    public class PersNodeCollection : CollectionBase, IList<PersNode>
    {
        private PersTree _tree;

        public PersTree Tree
        {
            get { return _tree; }
            set { _tree = value; }
        }

        public PersNode this[int pIndex]
        {
            get
            {
                return (PersNode)List[pIndex];
            }
            set
            {
                // A node whose ParentCollection is already this collection passes, so the same
                // node can appear at more than one index.
                if (value.ParentCollection != null && value.ParentCollection != this)
                {
                    throw new ApplicationException("Cannot add a PersNode to more than one PersNodeCollection!");
                }

                value.ParentCollection = this;
                List[pIndex] = value;
            }
        }

        public void Add(PersNode pNode)
        {
            // Only a foreign owner throws, so a node already in this list is appended again as a
            // duplicate.
            if (pNode.ParentCollection != null && pNode.ParentCollection != this)
            {
                throw new ApplicationException("Cannot add a PersNode to more than one PersNodeCollection!");
            }

            pNode.ParentCollection = this;
            List.Add(pNode);
        }

        public void Insert(int pIndex, PersNode pNode)
        {
            if (pNode.ParentCollection != null && pNode.ParentCollection != this)
            {
                throw new ApplicationException("Cannot add a PersNode to more than one PersNodeCollection!");
            }

            pNode.ParentCollection = this;
            List.Insert(pIndex, pNode);
        }

        public bool Remove(PersNode pNode)
        {
            // The node's owner is cleared only when the list actually holds it, so a node from
            // another collection keeps its owner and false is returned.
            if (Contains(pNode))
            {
                pNode.ParentCollection = null;
                List.Remove(pNode);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// CollectionBase calls OnClear before emptying its inner list, so the nodes are still
        /// there to be released here.
        /// </summary>
        protected override void OnClear()
        {
            foreach (PersNode node in this.List)
            {
                node.ParentCollection = null;
            }
        }

        #region IList<PersNode> Members

        public int IndexOf(PersNode pn)
        {
            return List.IndexOf(pn);
        }

        /// <summary>
        /// Order matters: lists holding the same nodes in different positions are unequal, and each
        /// pair is compared by PersNode.Equals with the two flags passed on.
        /// </summary>
        public bool Equals(PersNodeCollection pOther, bool pCheckProfile, bool pCheckData)
        {
            if (pOther == null)
            {
                return false;
            }
            if (pOther.Count != this.Count)
            {
                return false;
            }

            for (int i = 0; i < this.Count; i++)
            {
                if (!this[i].Equals(pOther[i], pCheckProfile, pCheckData))
                {
                    return false;
                }
            }
            return true;
        }

        public bool Contains(PersNode node)
        {
            return List.Contains(node);
        }

        public void CopyTo(PersNode[] array, int arrayIndex)
        {
            List.CopyTo(array, arrayIndex);
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        #endregion

        #region IEnumerable<PersNode> Members

        /// <summary>
        /// Yields lazily from the inner list, so changing the collection during a foreach makes the
        /// underlying enumerator throw.
        /// </summary>
        public IEnumerator<PersNode> GetEnumerator()
        {
            foreach (PersNode node in this.List)
            {
                yield return node;
            }
        }

        #endregion
    }
}
