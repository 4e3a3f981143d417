using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Utilities
{
  /// <summary>
  /// Back/forward history: Current plus a stack of older items (History) and a stack of newer ones
  /// (Future).
  /// </summary>
  public class ItemHistory<T> where T : class
  {
    /// <summary>
    /// Gets or sets the current value.
    /// </summary>
    public T Current { get; set; }

    /// <summary>
    /// Gets the history values.
    /// </summary>
    /// <value>The history values.</value>
    public Stack<T> History { get; private set; }

    /// <summary>
    /// Gets the forward values.
    /// </summary>
    /// <value>The forward values.</value>
    public Stack<T> Future { get; private set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="ItemHistory&lt;T&gt;"/> class.
    /// </summary>
    public ItemHistory()
    {
      Current = default(T);
      History = new Stack<T>();
      Future = new Stack<T>();
    }

    /// <summary>
    /// Removes one item from the <see cref="Current"/> and places it into the top of the <see cref="Future"/>.
    /// The <see cref="History"/> then has an item covered into the spot vacated by the <see cref="Current"/>.
    /// </summary>
    /// <returns>The current value.</returns>
    public T Backward()
    {
      return Backward(1);
    }

    /// <summary>
    /// Removes and item from the <see cref="Current"/> and places it into the top of t he<see cref="Future"/>,
    /// then moves on to the <see cref="History"/> until it has repeated the proccess for the specified amount 
    /// of times.
    /// </summary>
    /// <remarks>
    /// This can be thought of as going back in time, or removing an action's consequences.
    /// </remarks>
    /// <param name="numItems">The number of items to go backward.</param>
    /// <returns>
    /// If there were not enough items for the Curret to remain valid after the process then
    /// it leaves everything unchanged and returns the default value.
    /// </returns>
    public T Backward(int numItems)
    {
      while (numItems > 0)
      {
        // The remaining step count shrinks as fast as the stack, so a shortfall is caught on the
        // first pass and nothing moves. With 2 history items, Backward(3) returns null and leaves
        // everything unchanged.
        if (History.Count < numItems)
          return default(T);
        Future.Push(Current);
        Current = History.Pop();
        numItems--;
      }
      return Current;
    }

    /// <summary>
    /// Pushes one item into the <see cref="History"/> from the <see cref="Current"/> and pops one item 
    /// from the <see cref="Future"/> into the <see cref="Current"/>.
    /// </summary>
    public T Forward()
    {
      return Forward(1);
    }

    public T Forward(int numItems)
    {
      while (numItems > 0)
      {
        // Same all-or-nothing rule as Backward.
        if (Future.Count < numItems)
          return default(T);
        History.Push(Current);
        Current = Future.Pop();
        numItems--;
      }
      return Current;
    }

    /// <summary>
    /// Steps back exactly History.Count times, so it always succeeds.
    /// </summary>
    public void SeekStart()
    {
      Backward(History.Count);
    }

    public void SeekEnd()
    {
      Forward(Future.Count);
    }

    public void Add(T item)
    {
      // A null Current is not pushed, so the first Add leaves History empty.
      if (Current != null)
      {
        History.Push(Current);
      }
      Current = item;
      // Adding after going back discards the forward items.
      Future.Clear();
    }

    public void Remove(T item)
    {
      if (History.Contains(item))
      {
        // ToArray lists the top first; reversing before rebuilding keeps the old top on top.
        // Matching uses reference equality.
        IList<T> data = new List<T>(History.ToArray());
        ListOps.RemoveAll(data, i => i == item);
        History = new Stack<T>(data.Reverse());
      }
      if (Future.Contains(item))
      {
        IList<T> data = new List<T>(Future.ToArray());
        ListOps.RemoveAll(data, i => i == item);
        Future = new Stack<T>(data.Reverse());
      }

      // A removed Current is replaced by the most recent history item, else the next forward item,
      // else null.
      if (Current == item)
      {
        if (History.Count > 0)
        {
          Current = History.Pop();
        }
        else if (Future.Count > 0)
        {
          Current = Future.Pop();
        }
        else
        {
          Current = default(T);
        }
      }
    }
    /// <summary>
    /// Removes all the items from the history.
    /// </summary>
    public void Clear()
    {
      Current = default(T);
      History.Clear();
      Future.Clear();
    }
  }
}
