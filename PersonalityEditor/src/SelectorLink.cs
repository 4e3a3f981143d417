/*
 * SelectorLink keeps one path string, defaulting to a prompt text, and raises PathChanged whenever
 * the Path property is set. It round-trips through a "selector" element with a "link" type and a
 * "path" child. FromXmlSpecific expects the type element to have been read already, reads the path
 * and then consumes the closing selector tag.
 */
using System;
using System.Xml;

namespace PersonalityEditor
{
  public class SelectorLink : Selector
  {
    #region Variables
    private string _path = "Select a Field";
    #endregion Variables

    #region Properties
    public string Path
    {
      get { return _path; }
      set
      {
        _path = value;
        OnPathChanged();
      }
    }
    #endregion Properties

    #region Events
    public event EventHandler PathChanged;
    #endregion Events

    // Methods
    public override void WriteXml(XmlTextWriter pOut)
    {
      pOut.WriteStartElement("selector");
      pOut.WriteElementString("type", "link");
      pOut.WriteElementString("path", _path);
      pOut.WriteEndElement();
    }

    public override Selector Clone()
    {
      // Setting the field directly skips PathChanged, and the copy starts with no event
      // subscribers.
      return new SelectorLink() { _path = _path };
    }

    public override bool Equals(Selector pOther)
    {
      SelectorLink tOther = (pOther as SelectorLink);
      if (tOther == null)
        return false;
      // Paths are compared with ordinal string equality; null or any other selector type gives
      // false.
      return (tOther._path == _path);
    }

    public static Selector FromXmlSpecific(XmlTextReader pIn)
    {
      SelectorLink tOut = new SelectorLink() { _path = pIn.ReadElementString("path") };
      pIn.ReadEndElement();
      return tOut;
    }

    private void OnPathChanged()
    {
      if (PathChanged != null)
        PathChanged(this, EventArgs.Empty);
    }
  }
}
