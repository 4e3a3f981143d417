using System;
using System.Net.Sockets;

namespace ComtrolControl
{
  /// <summary>
  /// Fixed-size byte queue addressed through two advancing counters; only their difference
  /// and the modulo mapping matter, so both are lowered together by the buffer length when start reaches it.
  /// </summary>
  public class CircBuf
  {
    //Array of data
    byte[] lineBuf;

    //Start pointer
    int lineBufStart = 0;

    //End pointer
    int lineBufEnd = 0;

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Constructor for CircBuf
    /// </summary>
    /// <param name="bufSize">Size of buffer</param>

    public CircBuf(int bufSize)
    {
      //Create buffer
      lineBuf = new byte[bufSize];
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Add a new value to the circular buffer
    /// </summary>
    /// <param name="b">Value to add</param>

    public void Add(byte b)
    {
      //Add new value at end
      this[Count] = b;

      //Just increment the end
      lineBufEnd++;

      //Check for too many
      if (Count == MaxSize)
      {
        //Take the value back off, so the buffer is left as it was before the failed Add
        lineBufEnd--;

        //Report the error
        throw new IndexOutOfRangeException(" > " + MaxSize + " added");
      }
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Remove the head element from the circular buffer
    /// </summary>
    /// <returns>Head elemnt from buffer</returns>

    public byte Out()
    {
      //Save the first element
      byte b = this[0];

      //Move up the start
      lineBufStart++;

      //Keep both counters small without changing their difference or mapping
      if (lineBufStart >= lineBuf.Length)
      {
        lineBufStart -= lineBuf.Length;
        lineBufEnd -= lineBuf.Length;
      }
  
      //Return the element
      return b;
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Calculate the maximum size of buffer
    /// </summary>
    /// <value>Maximum size (number of elements)</value>

    public int MaxSize
    {
      // One slot is never usable: Add throws as soon as Count reaches this value, leaving at most
      // MaxSize - 1 stored.
      get
      {
        //Return length of buffer
        return lineBuf.Length;
      }
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Calculate the current number of elements in circular buffer
    /// </summary>
    /// <value>Number of elements</value>

    public int Count
    {
      // Start never passes end when Out is called only while Count is above zero, so the result
      // stays between zero and MaxSize.
      get
      {
        //Caluclate the number of elements
        return lineBufEnd - lineBufStart;
      }
    }


    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Element accesor for circular buffer
    /// </summary>
    /// <param name="i">Element number</param>
    /// <value>Element value</value>

    public byte this[int i]
    {
      // Index 0 is the oldest element. With length 8, start 6 and i 3, the slot read is 9 % 8 = 1.
      get
      {
        //Return element by calculating mapping in buffer
        return lineBuf[(lineBufStart + i) % lineBuf.Length];
      }
      // Writing through the indexer is private so that only Add can place data, at index Count.
      private set
      {
        //Add element by calculating mapping in buffer
        lineBuf[(lineBufStart + i) % lineBuf.Length] = value;
      }
    }
  }
}
