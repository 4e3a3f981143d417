/*
 * Keeps one window layout (position, size, splitter position and tab list) per device, keyed by
 * the device's GetIDString, and stores these layouts in one INI section. Each Entry turns into a
 * six-field string separated by semicolons and is parsed back from it. LoadFromIni overwrites
 * entries that have the same key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IniFormat;
using PcHostGui.Templates;


namespace PcHostGui
{
  public class WindowInfoDb : IEnumerable
  {
    public class Entry
    {
      /// <summary>
      /// -1 means the value is not set, so a new Entry from the indexer has -1 in all five numbers.
      /// </summary>
      private int _x = -1;
      private int _y = -1;
      private int _width = -1;
      private int _height = -1;
      private int _splitterPos = -1;
      private List<int> _tabs = new List<int>();

      public int X
      {
        get { return _x; }
        set { _x = value; }
      }

      public int Y
      {
        get { return _y; }
        set { _y = value; }
      }

      public int Width
      {
        get { return _width; }
        set { _width = value; }
      }

      public int Height
      {
        get { return _height; }
        set { _height = value; }
      }

      public int SplitterPos
      {
        get { return _splitterPos; }
        set { _splitterPos = value; }
      }

      public List<int> Tabs
      {
        get { return _tabs; }
        set { _tabs = value; }
      }

      /// <summary>
      /// Needs exactly six fields, for example "10;20;800;600;250;&lt;tabs&gt;". Any other count
      /// returns null, and int.Parse throws on a field that is not a number.
      /// </summary>
      public static Entry Parse(string pString)
      {
        string[] vSplitup = pString.Split(';');
        if (vSplitup.Length == 6)
          return new Entry
          {
            X = int.Parse(vSplitup[0]),
            Y = int.Parse(vSplitup[1]),
            Width = int.Parse(vSplitup[2]),
            Height = int.Parse(vSplitup[3]),
            SplitterPos = int.Parse(vSplitup[4]),
            Tabs = (List<int>)Settings.FromString(vSplitup[5], typeof(List<int>))
          };
        return null;
      }

      public override string ToString()
      {
        return string.Format
        (
          "{0};{1};{2};{3};{4};{5}",
          X,
          Y,
          Width,
          Height,
          SplitterPos,
          Settings.ToString(Tabs)
        );
      }
    }

    private Dictionary<string, Entry> _hash;

    private static string HashUp(FirstClassDeviceTemplate pDevice)
    {
      return pDevice.GetIDString();
    }

    public Entry this[FirstClassDeviceTemplate pDevice]
    {
      get
      {
        // Reading an unknown device stores a new default Entry, so a get can increase Count.
        string vHashKey = HashUp(pDevice);
        if (!_hash.ContainsKey(vHashKey))
          _hash[vHashKey] = new Entry();
        return _hash[vHashKey];
      }

      set
      {
        _hash[HashUp(pDevice)] = value;
      }
    }


    public int Count
    {
      get { return _hash.Count; }
    }


    public ICollection Keys
    {
      get { return _hash.Keys; }
    }


    public ICollection Values
    {
      get { return _hash.Values; }
    }


    public void Clear()
    {
      _hash.Clear();
    }


    public void Add(FirstClassDeviceTemplate pDevice, Entry pEntry)
    {
      // Dictionary.Add throws if the device's key is already present, while the indexer setter
      // overwrites it.
      _hash.Add(HashUp(pDevice), pEntry);
    }


    public void Remove(FirstClassDeviceTemplate pDevice)
    {
      _hash.Remove(HashUp(pDevice));
    }


    public void SaveToIni(IniFile pIni, string pCategoryName)
    {
      foreach (string vKey in _hash.Keys)
        if (_hash[vKey] != null)
          pIni[pCategoryName, vKey] = _hash[vKey].ToString();
    }


    public void LoadFromIni(IniFile pIni, string pCategoryName)
    {
      string[,] vData = pIni.GetAllValues(pCategoryName);
      for (int vI = 0; vI < vData.GetLength(0); vI++)
        _hash[vData[vI, 0]] = Entry.Parse(vData[vI, 1]);
    }


    public IEnumerator GetEnumerator()
    {
      // Yields key/value pairs, not bare Entry objects.
      return _hash.GetEnumerator();
    }


    public WindowInfoDb()
    {
      _hash = new Dictionary<string, Entry>();
    }
  }
}
