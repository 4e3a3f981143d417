/*
 * Abstract base for port templates that sit under a FirstClassDeviceTemplate. It stores the port
 * type and number, and the parent constructor derives the template name from them. It finds child
 * setting templates by their exact runtime type. Subclasses supply the raw port number, display
 * name and tagged label.
 */
namespace PcHostGui.Templates.Common_Templates
{
  using System;
  using System.Collections.Generic;
  using PcHostGui.Templates.ONU_Templates;
  using Ixnedex.Host.Messages.Tip;
  using Ixnedex.Host.Messages.Tip.Structures;
  using Ixnedex.Utils.Internal;
  using Utilities;
  using Utilities.ExtensibleObject;
  public abstract class PortTemplate : DeviceTemplate, IHasTaggedLabel
  {
    #region Fields (2)

    //Parent will be the FirstClassDeviceTemplate
    private ushort portNum;
    private PortType type;

    #endregion Fields

    #region Constructors (3)

    // Constructors (3) 

    public PortTemplate(FirstClassDeviceTemplate parent, PortType type, ushort portNum)
      : base(type + " Port " + portNum, parent)
    {
      // The base name was built from the enum text and the number, so PortType.Epon with 3 gives
      // "Epon Port 3".
      this.type = type;
      this.portNum = portNum;
    }

    public PortTemplate()
      : base()
    { }
    #endregion Constructors

    #region Methods (5)

    // Public Methods (3) 

    public ushort PortNum { get { return this.portNum; } set { this.portNum = value; } }
    public PortType PortType { get { return this.type; } set { this.type = value; } }

    public IEnumerable<DeviceTemplate> GetAllSettings()
    {
      List<DeviceTemplate> settings = new List<DeviceTemplate>();
      // Only children that are DeviceTemplate are kept, and a new list is returned each call.
      foreach (Template t in Children)
      {
        if (t is DeviceTemplate)
          settings.Add((DeviceTemplate)t);
      }
      return settings;
    }
    public T GetSetting<T>() where T : PortSettingsTemplate
    {
      // When no child matches, the null result casts cleanly and the caller gets null.
      return (T)GetSetting(typeof(T));
    }

    public PortSettingsTemplate GetSetting(Type settingType)
    {
      foreach (Template t in Children)
      {
        // Matching is by exact type, so subclasses of settingType are not found, and the first
        // match wins.
        if (t != null && t.GetType() == settingType)
          return (PortSettingsTemplate)t;
      }
      return null;
    }
    #endregion Methods
    #region Properties (3)

    // Properties (3) //

    public abstract ushort RawPortNum { get; }

    public abstract string NiceName
    {
      get;
    }
    public abstract PcHostGui.Templates.TaggedLabel Label
    {
      get;
    }

    public override FirstClassDeviceTemplate FirstClassDevice
    {
      get
      {
        // Throws if the parent is not a FirstClassDeviceTemplate.
        return (FirstClassDeviceTemplate)Parent;
      }
    }
    #endregion Properties
  }
}
