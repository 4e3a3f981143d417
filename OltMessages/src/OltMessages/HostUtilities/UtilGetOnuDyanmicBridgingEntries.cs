using System;
using System.Collections;
using Utilities;

namespace OltMessages.HostUtilities
{
  /// <summary>
  /// Provides the additional functionality for dealing with the
  /// GetOnuDyanmicBridgingEntries synchronous command.
  /// </summary>
  public class UtilGetOnuDyanmicBridgingEntries : UtilityBase
  {
    #region Helper Class Members

    /// <summary>
    /// Combines the contained values with the stored values
    /// using a logical AND.
    /// </summary>
    /// <param name="entries">Collections of Mac Addresses to tests.</param>
    /// <returns>True is all values are contained.</returns>
    public bool Has(params MacAddress[] entries)
    {
      // Every requested entry must be present; an empty argument list returns true.
      foreach (MacAddress entry in entries)
      {
        // ArrayList.Contains compares with Equals, so the result depends on how MacAddress defines
        // equality.
        if (!this.entries.Contains(entry))
          return false;
      }

      return true;
    }

    /// <summary>
    /// Repeats the utility but copies the new values in
    /// to this utility.
    /// </summary>
    public void Get()
    {
      // Sends a new request on the current port, and the port returned in the reply replaces it.
      UtilGetOnuDyanmicBridgingEntries update = ProvOnu.GetOnuDyanmicBridgingEntries(onuPort);
      onuPort = update.onuPort;

      // Replaces the existing entries with the ones in the reply.
      entries.Clear();
      entries.AddRange(update.entries);
    }

    #endregion

    #region Member Variables

    private PortLabel onuPort;
    private ArrayList entries = new ArrayList();

    #endregion

    #region Constructor

    public UtilGetOnuDyanmicBridgingEntries()
    { }

    internal UtilGetOnuDyanmicBridgingEntries(PortLabel onuPort, params MacAddress[] entries)
    {
      this.onuPort = onuPort;
      this.entries.AddRange(entries);
    }

    #endregion

    #region Accessors

    public PortLabel OnuPort
    {
      get { return this.onuPort; }
      set { this.onuPort = value; }
    }

    public MacAddress[] Entries
    {
      // Returns a new array each time; changing it leaves the stored list untouched.
      get { return (MacAddress[])this.entries.ToArray(typeof(MacAddress)); }
    }

    #endregion
  }

  /// <summary>
  /// Provides the additional functionality for dealing with the
  /// GetOltDyanmicBridgingEntries synchronous command.
  /// </summary>
  public class UtilGetOltDyanmicBridgingEntries : UtilityBase
  {
    #region Helper Class Members

    /// <summary>
    /// Combines the contained values with the stored values
    /// using a logical AND.
    /// </summary>
    /// <param name="entries">Collections of Mac Addresses to tests.</param>
    /// <returns>True is all values are contained.</returns>
    public bool Has(params MacAddress[] entries)
    {
      foreach (MacAddress entry in entries)
      {
        if (!this.entries.Contains(entry))
          return false;
      }

      return true;
    }

    /// <summary>
    /// Repeats the utility but copies the new values in
    /// to this utility.
    /// </summary>
    public void Get()
    {
      // Sends a new request on the current link, and the link returned in the reply replaces it.
      UtilGetOltDyanmicBridgingEntries update = ProvOlt.GetOltDynamicBridgingEntries(link);
      link = update.link;

      // Replaces the existing entries with the ones in the reply.
      entries.Clear();
      entries.AddRange(update.entries);
    }

    #endregion

    #region Member Variables

    private MacAddress link;
    private ArrayList entries = new ArrayList();

    #endregion

    #region Constructor

    public UtilGetOltDyanmicBridgingEntries()
    { }

    internal UtilGetOltDyanmicBridgingEntries(MacAddress link, params MacAddress[] entries)
    {
      this.link = link;
      this.entries.AddRange(entries);
    }

    #endregion

    #region Accessors

    public MacAddress Link
    {
      get { return this.link; }
      set { this.link = value; }
    }

    public MacAddress[] Entries
    {
      get { return (MacAddress[])this.entries.ToArray(typeof(MacAddress)); }
    }

    #endregion
  }

  /// <summary>
  /// Provides the additional functionality for dealing with the
  /// GetOltStaticBridgingEntries synchronous command.
  /// </summary>
  public class UtilGetOltStaticBridgingEntries : UtilityBase
  {
    #region Helper Class Members

    /// <summary>
    /// Combines the contained values with the stored values
    /// using a logical AND.
    /// </summary>
    /// <param name="entries">Collections of Mac Addresses to tests.</param>
    /// <returns>True is all values are contained.</returns>
    public bool Has(params MacAddress[] entries)
    {
      foreach (MacAddress entry in entries)
      {
        if (!this.entries.Contains(entry))
          return false;
      }

      return true;
    }

    /// <summary>
    /// Repeats the utility but copies the new values in
    /// to this utility.
    /// </summary>
    public void Get()
    {
      // Sends a new request on the current link, and the link returned in the reply replaces it.
      UtilGetOltStaticBridgingEntries update = ProvOlt.GetOltStaticBridgingEntries(link);
      link = update.link;

      // Replaces the existing entries with the ones in the reply.
      entries.Clear();
      entries.AddRange(update.entries);
    }

    #endregion

    #region Member Variables

    private MacAddress link;
    private ArrayList entries = new ArrayList();

    #endregion

    #region Constructor

    public UtilGetOltStaticBridgingEntries()
    { }

    internal UtilGetOltStaticBridgingEntries(MacAddress link, params MacAddress[] entries)
    {
      this.link = link;
      this.entries.AddRange(entries);
    }

    #endregion

    #region Accessors

    public MacAddress Link
    {
      get { return this.link; }
      set { this.link = value; }
    }

    public MacAddress[] Entries
    {
      get { return (MacAddress[])this.entries.ToArray(typeof(MacAddress)); }
    }

    #endregion
  }
}
