/*
 * A forward-only pre-order walk over every node of a TreeView: each node comes before its
 * children, and siblings come in order. Flags mark the states before the first MoveNext and after
 * the end, and Current throws in both. Reset is not supported, so each pass needs a new
 * enumerator.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace Utilities
{
  public class TreeNodeEnumerator : IEnumerator<TreeNode>
  {
    private TreeView treeView;
    private TreeNode current;
    private bool afterEnd;
    private bool beforeStart = true;
    public TreeNodeEnumerator(TreeView treeView)
    {
      this.treeView = treeView;
    }

    public TreeNode Current
    {
      get
      {
        if (beforeStart)
        {
          throw new ApplicationException("Must call MoveNext() before calling Current");
        }
        if (afterEnd)
        {
          throw new ApplicationException("You have moved outside the bounds of the collection");
        }
        return current;
      }
    }

    public void Dispose()
    {
    }
 
    //This function must exist for the IEnumerator<TreeNode> interface
    object IEnumerator.Current
    {
      get
      {
        return Current;
      }
    }

    public bool MoveNext()
    {
      if (afterEnd)
      {
        return false;
      }

      if (beforeStart) 
      {
        beforeStart = false;
        // An empty tree ends on the first MoveNext.
        if (treeView.Nodes.Count == 0) 
        {
          afterEnd = true;
          return false;
        }

        current = treeView.Nodes[0];
        return true;
      }

      TreeNode next = MoveNextInner(current);
      if (next == null) 
      {
        afterEnd = true;
        return false;
      }
      current = next;
      return true;
    }

    public void Reset()
    {
      throw new NotSupportedException();
    }

    //Tells you the next node
    private TreeNode MoveNextInner(TreeNode treeNode) 
    {

      // The next node is the first child if there is one. Otherwise the walk climbs to the nearest
      // node, this one or an ancestor, that has a next sibling. For roots A (children A1, A2) and
      // B, the order is A, A1, A2, B: from A2 it climbs to A, whose next sibling is B.
      if (treeNode.Nodes.Count > 0)
        return treeNode.Nodes[0];

      while (treeNode != null && treeNode.NextNode == null) 
      {
        treeNode = treeNode.Parent;
      }
      // Climbing past the roots means the current node was the last one in the tree.
      if (treeNode == null)
        return null;
      else
        return treeNode.NextNode;
    }
  }
}
