/*
 * Maps MAC addresses to secret strings and copies them to and from one named section of an INI
 * file. Reading an unknown address through the indexer inserts an empty secret, so plain reads can
 * add entries that a later save will write.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host;
using Utilities;

namespace PcHostGui
{
    public class AuthDb : System.Collections.IEnumerable
    {
        private Dictionary<MacAddress, string> _hash;

        public AuthDb()
        {
            _hash = new Dictionary<MacAddress, string>();
        }

        public string this[MacAddress pMac]
        {
            get
            {
                // Adds a "" entry on first read, so Count grows and SaveToIni writes the key even
                // if nothing was ever assigned.
                if (!_hash.ContainsKey(pMac))
                {
                    _hash[pMac] = "";
                }
                return _hash[pMac];
            }
            set
            {
                _hash[pMac] = value;
            }
        }
        public int Count { get { return _hash.Count; } }

        public System.Collections.ICollection Keys
        {
            get { return _hash.Keys; }
        }
        public System.Collections.ICollection Values
        {
            get { return _hash.Values; }
        }

        public void Clear()
        {
            _hash.Clear();
        }
        public void Add(MacAddress pMac, string pSecret)
        {
            // Throws on a MAC already present, unlike the indexer setter, which overwrites.
            _hash.Add(pMac, pSecret);
        }
        public void Remove(MacAddress pMac)
        {
            _hash.Remove(pMac);
        }
        public void SaveToIni(IniFormat.IniFile pIni, string pCategoryName)
        {
            foreach (MacAddress i in this.Keys)
            {
                // A null secret can be stored through the setter; such entries are left out of the
                // INI section.
                if (this[i] != null)
                {
                    pIni[pCategoryName, i.ToString().ToUpper()] = this[i];
                }
            }
        }

        public void LoadFromIni(IniFormat.IniFile pIni, string pCategoryName)
        {
            string[,] items = pIni.GetAllValues(pCategoryName);
            for (int i = 0; i < items.GetLength(0); i++)
            {
                // Assigning through the dictionary overwrites loaded MACs but keeps entries that
                // are not in the section.
                this._hash[MacAddress.Parse(items[i, 0])] = items[i, 1];
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Items are KeyValuePair<MacAddress, string> values.
            return this._hash.GetEnumerator();
        }
    }
}
