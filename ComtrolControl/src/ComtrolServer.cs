using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Utilities;

namespace ComtrolControl
{
  /// <summary>
  /// All members are synchronized on this type, so lookup-or-create and removal never interleave
  /// across threads.
  /// </summary>
  public static class ComtrolServer
  {
    /// <summary>
    /// Dictionary of comtrol IP endpoint and comtrol serial port wrapper
    /// </summary>
    private static Dictionary<IPEndPoint,ComtrolSerialPort> comtrols = new Dictionary<IPEndPoint,ComtrolSerialPort>();

    /// <summary>
    /// Obtains a comtrol wrapper class for a specific endpoint. If one has not been created this is done
    /// here subsequent calls will return the same instance of the comtrol.
    /// </summary>
    /// <param name="comtrol">IP and Port of Comtrol</param>
    /// <returns>Comtrol server's serial port wrapper</returns>
    [MethodImpl(MethodImplOptions.Synchronized)] 
    public static ComtrolSerialPort GetComtrolSerialPort(IPEndPoint comtrol)
    {
      // add a comtrol to the comtrols dictionary if it does not already exist
      if(!comtrols.ContainsKey(comtrol))
            comtrols[comtrol] = new ComtrolSerialPort(new ComtrolComm(comtrol));		

      // return Comtrol.
      return comtrols[comtrol];
    }

    /// <summary>
    /// Removes a comtrol wrapper class from the list.
    /// As the comtrol object may not be valid we just remove the comtrol from the list.
    /// </summary>
    /// <param name="comtrol">Comtrol wrapper class</param>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public static void Remove(ComtrolSerialPort comtrol)
    {
      // The endpoint is removed from the dictionary before the connection is disposed, so a later
      // GetComtrolSerialPort for the same endpoint creates a fresh wrapper rather than returning
      // the disposed one.
      if (comtrols.ContainsKey(comtrol.comm.Remote))
        comtrols.Remove(comtrol.comm.Remote);

      // close the connection
      comtrol.comm.Dispose();
    }
  }
}
