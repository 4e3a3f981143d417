/*
 * Stores key/value pairs in a self-balancing binary search tree ordered by K's CompareTo, with
 * parent links so any node can step to its in-order neighbours. Each node caches the heights of
 * its two subtrees and their difference, and AvlSetBalance rebuilds these only from the children's
 * cached values, so nodes must be refreshed bottom-up after any change. Insertion and removal
 * recurse down from root and call BalanceNode as they return, which rotates once a difference
 * reaches ±2. Nearest-key lookup and enumeration walk with Prev/Next, and CheckTreeHeight
 * recomputes every height to verify the cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Utilities
{
  public class AvlTree<K, V> : IEnumerable<KeyValuePair<K, V>>, IEnumerable where K : IComparable<K>
  {
    /// <summary>
    /// Null when the tree is empty; rotations and removals replace it when the top node moves.
    /// </summary>
    public AvlTree<K, V>.AvlNode root;

    /// <summary>
    /// Recomputes subtree heights from scratch (null = 0, leaf = 1) and throws if any node's cached
    /// leftH or rightH differs, so it verifies the cache built by AvlSetBalance.
    /// </summary>
    public int CheckTreeHeight(AvlTree<K, V>.AvlNode node)
    {
      if (node == null)
        return 0;
      int rightHeight = this.CheckTreeHeight(node.right);
      int leftHeight = this.CheckTreeHeight(node.left);
      int height = (rightHeight > leftHeight ? rightHeight : leftHeight) + 1;
      if (node.leftH != leftHeight)
        throw new Exception();
      if (node.rightH != rightHeight)
        throw new Exception();
      return height;
    }

    /// <summary>
    /// Lifts root.right into root's place: for A with right child B and B's right child C, B
    /// becomes the subtree top with A left and C right, and B's old left subtree becomes A's right
    /// subtree.
    /// </summary>
    private void AvlRotateLeft(AvlTree<K, V>.AvlNode root)
    {
      AvlTree<K, V> tree = this;
      AvlTree<K, V>.AvlNode pivot = root.right;
      AvlTree<K, V>.AvlNode parent = root.p;
      root.right = pivot.left;
      if (root.right != null)
        root.right.p = root;
      pivot.left = root;
      pivot.left.p = pivot;
      // A parentless node is only re-rooted when it is the tree's root; the parent's child link is
      // otherwise swapped to pivot.
      if (parent == null)
      {
        if (root == tree.root)
        {
          tree.root = pivot;
          tree.root.p = null;
        }
      }
      else if (parent.left == root)
      {
        parent.left = pivot;
        pivot.p = parent;
      }
      else
      {
        if (parent.right != root)
          throw new Exception();
        parent.right = pivot;
        pivot.p = parent;
      }
      // root is now pivot's child, so it must be refreshed first; pivot's heights are read from
      // root's new cached values.
      root.AvlSetBalance();
      pivot.AvlSetBalance();
    }

    /// <summary>
    /// Mirror of AvlRotateLeft: root.left rises, and its right subtree becomes root's left subtree.
    /// </summary>
    private void AvlRotateRight(AvlTree<K, V>.AvlNode root)
    {
      AvlTree<K, V> tree = this;
      AvlTree<K, V>.AvlNode parent = root.p;
      AvlTree<K, V>.AvlNode pivot = root.left;
      root.left = pivot.right;
      if (pivot.right != null)
        pivot.right.p = root;
      pivot.right = root;
      root.p = pivot;
      if (parent == null)
      {
        if (root == tree.root)
        {
          tree.root = pivot;
          tree.root.p = null;
        }
      }
      else if (parent.left == root)
      {
        parent.left = pivot;
        pivot.p = parent;
      }
      else
      {
        if (parent.right != root)
          throw new Exception();
        parent.right = pivot;
        pivot.p = parent;
      }
      // Same order as in the left rotation: the demoted node first, then the pivot whose heights
      // depend on it.
      root.AvlSetBalance();
      pivot.AvlSetBalance();
    }

    /// <summary>
    /// Refreshes node's cached heights, then rotates if the difference is ±2; it assumes the
    /// children's caches are already current.
    /// </summary>
    private void BalanceNode(AvlTree<K, V>.AvlNode node)
    {
      node.AvlSetBalance();
      if (node.balance == 2)
      {
        // Right-heavy with a right child leaning right or level needs one left rotation; a right
        // child leaning left (-1) first rotates that child right, turning the case into the
        // single-rotation one.
        if (node.right.balance == 1 || node.right.balance == 0)
          this.AvlRotateLeft(node);
        else if (node.right.balance == -1)
        {
          this.AvlRotateRight(node.right);
          this.AvlRotateLeft(node);
        }
        else
          throw new Exception();
      }
      else
      {
        if (node.balance != -2)
          return;
        // Mirror case for a left-heavy node: a left child leaning right (+1) is rotated left
        // before rotating node right.
        if (node.left.balance == -1 || node.left.balance == 0)
          this.AvlRotateRight(node);
        else if (node.left.balance == 1)
        {
          this.AvlRotateLeft(node.left);
          this.AvlRotateRight(node);
        }
        else
          throw new Exception();
      }
    }

    /// <summary>
    /// Descends to the key's position, attaching a new node with only key and parent set, and
    /// rebalances each node on the path as the recursion unwinds. Every branch returns a node, so
    /// the result is never null.
    /// </summary>
    private AvlTree<K, V>.AvlNode AddNodeRec(AvlTree<K, V>.AvlNode node, K key)
    {
      AvlTree<K, V>.AvlNode result = null;
      int cmp = key.CompareTo(node.key);
      // An equal key returns the existing node, so the caller overwrites its value instead of
      // adding a duplicate.
      if (cmp == 0)
        result = node;
      else if (cmp < 0)
      {
        if (node.left == null)
        {
          node.left = new AvlTree<K, V>.AvlNode()
          {
            key = key,
            p = node
          };
          result = node.left;
        }
        else
          result = this.AddNodeRec(node.left, key);
      }
      else if (node.right == null)
      {
        node.right = new AvlTree<K, V>.AvlNode()
        {
          key = key,
          p = node
        };
        result = node.right;
      }
      else
        result = this.AddNodeRec(node.right, key);
      // Runs after the child call returns, so deeper nodes are refreshed before this one reads
      // their heights.
      this.BalanceNode(node);
      return result;
    }

    /// <summary>
    /// Deletes the node holding key from node's subtree and reports whether one was found; it
    /// balances child nodes on the way back up.
    /// </summary>
    private bool RemoveNodeRec(AvlTree<K, V>.AvlNode node, K key)
    {
      AvlTree<K, V> tree = this;
      int cmp = key.CompareTo(node.key);
      bool removed;
      if (cmp == 0)
      {
        // No right child: the left subtree, possibly null, takes the node's place under its parent
        // or as root.
        if (node.right == null)
        {
          if (node.p == null)
          {
            this.root = node.left;
            if (node.left != null)
              node.left.p = null;
          }
          else if (node.p.left == node)
          {
            node.p.left = node.left;
            if (node.left != null)
              node.left.p = node.p;
          }
          else
          {
            if (node.p.right != node)
              throw new Exception();
            node.p.right = node.left;
            if (node.left != null)
              node.left.p = node.p;
          }
          removed = true;
        }
        else if (node.right != null && node.right.left == null)
        {
          // Right child has no left child: it takes the node's place and adopts the node's left
          // subtree.
          node.right.left = node.left;
          if (node.left != null)
            node.left.p = node.right;
          if (tree.root == node)
          {
            tree.root = node.right;
            node.right.p = null;
          }
          else if (node.p.left == node)
          {
            node.p.left = node.right;
            node.right.p = node.p;
          }
          else
          {
            if (node.p.right != node)
              throw new Exception();
            node.p.right = node.right;
            node.right.p = node.p;
          }
          removed = true;
        }
        else
        {
          if (node.right == null || node.right.left == null)
            throw new Exception();
          // Otherwise the in-order successor is the leftmost node of the right subtree; its key
          // and data are copied into this node, and the successor is then removed from the right
          // subtree by that same key.
          AvlTree<K, V>.AvlNode successor = node.right;
          while (successor.left != null)
            successor = successor.left;
          node.key = successor.key;
          node.data = successor.data;
          // The copied key is smaller than every other key in the right subtree, so this search
          // ends at the successor.
          removed = this.RemoveNodeRec(node.right, node.key);
          this.BalanceNode(node.right);
        }
        // After splicing, both children of the old parent are refreshed so the parent's own later
        // rebalance reads current heights.
        if (node.p != null)
        {
          if (node.p.left != null)
            this.BalanceNode(node.p.left);
          if (node.p.right != null)
            this.BalanceNode(node.p.right);
        }
        return removed;
      }
      if (cmp < 0)
      {
        if (node.left == null)
          return false;
        removed = this.RemoveNodeRec(node.left, key);
      }
      else
      {
        if (node.right == null)
          return false;
        removed = this.RemoveNodeRec(node.right, key);
      }
      // Nothing changed on a failed search, so rebalancing is skipped.
      if (removed)
      {
        if (node.left != null)
          this.BalanceNode(node.left);
        if (node.right != null)
          this.BalanceNode(node.right);
      }
      return removed;
    }

    /// <summary>
    /// Returns false on an empty tree or a missing key; after a removal the top node gets a final
    /// rebalance.
    /// </summary>
    public bool RemoveNode(K key)
    {
      AvlTree<K, V> tree = this;
      if (tree.root == null)
        return false;
      if (this.RemoveNodeRec(tree.root, key))
      {
        if (tree.root != null)
          this.BalanceNode(tree.root);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Returns the node with key, or the in-order neighbour of the node where the search fell off
    /// the tree: its predecessor after a left miss, its successor after a right miss, or that node
    /// itself when no neighbour exists.
    /// </summary>
    private AvlTree<K, V>.AvlNode FindNodeRecNear(AvlTree<K, V>.AvlNode node, K key)
    {
      AvlTree<K, V>.AvlNode result = node;
      int cmp = key.CompareTo(node.key);
      if (cmp == 0)
        result = node;
      else if (cmp < 0)
      {
        if (node.left != null)
        {
          result = this.FindNodeRecNear(node.left, key);
        }
        else
        {
          // Prev returns null at the smallest key, so the leaf itself is kept as the result.
          result = node.Prev();
          if (result == null)
            result = node;
        }
      }
      else if (node.right != null)
      {
        result = this.FindNodeRecNear(node.right, key);
      }
      else
      {
        result = node.Next();
        if (result == null)
          result = node;
      }
      return result;
    }

    /// <summary>
    /// Exact-match search; null when the path ends without an equal key.
    /// </summary>
    private AvlTree<K, V>.AvlNode FindNodeRec(AvlTree<K, V>.AvlNode node, K key)
    {
      AvlTree<K, V>.AvlNode result = null;
      int cmp = key.CompareTo(node.key);
      if (cmp == 0)
        result = node;
      else if (cmp < 0)
      {
        if (node.left != null)
          result = this.FindNodeRec(node.left, key);
      }
      else if (node.right != null)
        result = this.FindNodeRec(node.right, key);
      return result;
    }

    /// <summary>
    /// Recurses through every node below parent, passing each node's own parent along.
    /// </summary>
    private void CheckParentsRec(AvlTree<K, V>.AvlNode parent, AvlTree<K, V>.AvlNode node)
    {
      if (node == null)
        return;
      this.CheckParentsRec(node, node.right);
      this.CheckParentsRec(node, node.left);
    }

    public void CheckParents()
    {
      if (this.root == null)
        return;
      this.CheckParentsRec(this.root, this.root.left);
      this.CheckParentsRec(this.root, this.root.right);
    }

    /// <summary>
    /// Returns the node with the greatest key not above key, or null if every key is larger. With
    /// keys 10, 20, 30 and key 25, the near search ends at 30, whose Prev is 20; with key 5 it ends
    /// at 10, whose Prev is null.
    /// </summary>
    public AvlTree<K, V>.AvlNode FindNearestNodeBelow(K key)
    {
      AvlTree<K, V> tree = this;
      if (tree.root == null)
        return null;
      AvlTree<K, V>.AvlNode node = this.FindNodeRecNear(tree.root, key);
      while (node != null && node.key.CompareTo(key) > 0)
        node = node.Prev();
      return node;
    }

    public AvlTree<K, V>.AvlNode FindNode(K key)
    {
      AvlTree<K, V> tree = this;
      if (tree.root == null)
        return null;
      return this.FindNodeRec(tree.root, key);
    }

    /// <summary>
    /// Creates the root on an empty tree; otherwise adds or finds the node and stores value. It
    /// returns true for every call, including an existing key whose value is replaced.
    /// </summary>
    public bool AddNode(K key, V value)
    {
      AvlTree<K, V> tree = this;
      AvlTree<K, V>.AvlNode node;
      if (tree.root == null)
      {
        tree.root = new AvlTree<K, V>.AvlNode()
        {
          key = key,
          p = null
        };
        node = tree.root;
      }
      else
        node = this.AddNodeRec(tree.root, key);
      if (node != null)
        node.data = value;
      return node != null;
    }

    /// <summary>
    /// Starts at the leftmost, smallest node; an empty tree gives an enumerator whose first
    /// MoveNext is false.
    /// </summary>
    public IEnumerator<KeyValuePair<K, V>> GetEnumerator()
    {
      AvlTree<K, V>.AvlNode node = this.root;
      while (node != null && node.left != null)
        node = node.left;
      return new AvlTree<K, V>.TreeEnumerator(node);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    /// <summary>
    /// Tree node with links to its children and parent p; leftH, rightH and balance are valid only
    /// after AvlSetBalance.
    /// </summary>
    public class AvlNode
    {
      public V data;
      public K key;
      public AvlTree<K, V>.AvlNode left;
      public AvlTree<K, V>.AvlNode right;
      public AvlTree<K, V>.AvlNode p;
      /// <summary>
      /// Height of each subtree, 0 when the child is null; balance is rightH minus leftH.
      /// </summary>
      public sbyte leftH;
      public sbyte rightH;
      public sbyte balance;

      public override string ToString()
      {
        return this.key.ToString() + " " + this.data.ToString();
      }

      /// <summary>
      /// In-order predecessor: the rightmost node of the left subtree, or else the nearest ancestor
      /// with a smaller key, or null at the smallest key.
      /// </summary>
      public AvlTree<K, V>.AvlNode Prev()
      {
        if (this.left != null)
        {
          AvlTree<K, V>.AvlNode left = this.left;
          while (left.right != null)
            left = left.right;
          return left;
        }
        AvlTree<K, V>.AvlNode p = this.p;
        while (p != null)
        {
          int cmp = p.key.CompareTo(this.key);
          if (cmp < 0)
            break;
          p = p.p;
        }
        return p;
      }

      /// <summary>
      /// In-order successor: the leftmost node of the right subtree, or else the nearest ancestor
      /// with a larger key, or null at the largest key.
      /// </summary>
      public AvlTree<K, V>.AvlNode Next()
      {
        if (this.right != null)
        {
          AvlTree<K, V>.AvlNode right = this.right;
          while (right.left != null)
            right = right.left;
          return right;
        }
        AvlTree<K, V>.AvlNode p = this.p;
        while (p != null)
        {
          int cmp = p.key.CompareTo(this.key);
          if (cmp > 0)
            break;
          p = p.p;
        }
        return p;
      }

      /// <summary>
      /// Each side's height is one more than the taller side of that child. A left child with leftH
      /// 1 and rightH 0 and no right child give leftH 2, rightH 0 and balance -2, which BalanceNode
      /// rotates.
      /// </summary>
      public void AvlSetBalance()
      {
        AvlTree<K, V>.AvlNode node = this;
        if (node.left != null)
        {
          node.leftH = node.left.leftH > node.left.rightH ? node.left.leftH : node.left.rightH;
          node.leftH = (sbyte) (node.leftH + 1);
        }
        else
          node.leftH = 0;
        if (node.right != null)
        {
          node.rightH = node.right.leftH > node.right.rightH ? node.right.leftH : node.right.rightH;
          node.rightH = (sbyte) (node.rightH + 1);
        }
        else
          node.rightH = 0;
        node.balance = (sbyte) (node.rightH - node.leftH);
      }
    }

    /// <summary>
    /// Walks from the smallest node by repeated Next calls; Current reads the node's key and data.
    /// </summary>
    private class TreeEnumerator : IEnumerator<KeyValuePair<K, V>>, IDisposable, IEnumerator
    {
      private AvlTree<K, V>.AvlNode node;
      private bool goForward;

      public KeyValuePair<K, V> Current
      {
        get
        {
          return new KeyValuePair<K, V>(this.node.key, this.node.data);
        }
      }

      object IEnumerator.Current
      {
        get
        {
          return this.Current;
        }
      }

      public TreeEnumerator(AvlTree<K, V>.AvlNode current)
      {
        this.node = current;
      }

      public void Dispose()
      {
        this.node = null;
      }

      /// <summary>
      /// The first call stays on the starting node and only sets goForward; later calls advance
      /// with Next until it returns null.
      /// </summary>
      public bool MoveNext()
      {
        if (this.goForward)
          this.node = this.node.Next();
        else
          this.goForward = true;
        return this.node != null;
      }

      /// <summary>
      /// The enumerator keeps no starting point to return to, so restarting is refused.
      /// </summary>
      public void Reset()
      {
        throw new NotSupportedException();
      }
    }
  }
}
