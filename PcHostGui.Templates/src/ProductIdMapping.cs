using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Utils.Internal;
using IniFormat;
using System.Globalization;

namespace PcHostGui.Templates
{
    /// <summary>
    /// Singleton class that maps unfiltered product IDs to OLT or ONU IDs.
    /// </summary>
    public class ProductIdMapping
    {
        private static ProductIdMapping _instance = null;
        Dictionary<UInt16, UInt16> _map;

        /// <summary>
        /// Get the singleton class.
        /// </summary>
        public static ProductIdMapping Instance 
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ProductIdMapping();
                }

                return _instance;
            }
        }

        private ProductIdMapping()
        {
            _map = new Dictionary<UInt16, UInt16>();
        }

        /// <summary>
        /// Given a product ID, determine if it requires mapping
        /// </summary>
        /// <param name="unfiltered">The product ID to check</param>
        /// <returns>true if the ID requires mapping, false if not</returns>
        public bool MappingNeeded(UInt16 unfiltered)
        {
            // An ID needs mapping only when neither the OLT nor the ONU conversion recognises it.
            return (ProductIDs.ToOltProductID(unfiltered) == OltProductIDs.UNSPECIFIED &&
                    ProductIDs.ToOnuProductID(unfiltered) == OnuProductIDs.UNSPECIFIED);
        }

        /// <summary>
        /// Determine if a mapping has been defined
        /// </summary>
        /// <param name="unfiltered">The product ID to check</param>
        /// <returns>true if a mapping exists for this product, false if not</returns>
        public bool MappingExists(UInt16 unfiltered)
        {
            return _map.ContainsKey(unfiltered);
        }

        /// <summary>
        /// Get the mapping, if it exists
        /// </summary>
        /// <param name="unfiltered">The product ID to map</param>
        /// <returns>The mapped product ID, ushort.MaxValue if the mapping doesn't exist</returns>
        public UInt16 GetMapping(UInt16 unfiltered)
        {
            if(MappingExists(unfiltered))
            {
                return _map[unfiltered];
            }
            else
            {
                // 0xFFFF signals that no mapping is defined.
                return UInt16.MaxValue;
            }
        }

        /// <summary>
        /// Set a mapping
        /// </summary>
        /// <param name="unfiltered">The product ID to map</param>
        /// <param name="mapsTo">The OLT or ONU product ID it maps to</param>
        public void SetMapping(UInt16 unfiltered, UInt16 mapsTo)
        {
            // The indexer adds a new entry or overwrites an existing mapping for this ID.
            _map[unfiltered] = mapsTo;
        }

        /// <summary>
        /// Save the mappings to an ini file
        /// </summary>
        /// <param name="ini">The IniFile instance to save to</param>
        /// <param name="category">The category for the mappings</param>
        public void SaveToIni(IniFile ini, string category)
        {
            foreach (UInt16 srcID in _map.Keys)
            {
                // "X4" writes four zero-padded uppercase hex digits, so 0x1A2 becomes "01A2",
                // which LoadFromIni parses back to the same value.
                ini[category, srcID.ToString("X4")] = GetMapping(srcID).ToString("X4");
            }
        }

        /// <summary>
        /// Load mappings from the ini file
        /// </summary>
        /// <param name="ini">The IniFile instance to load from</param>
        /// <param name="category">The category for mappings</param>
        public void LoadFromIni(IniFile ini, string category)
        {
            // Clearing first makes the section replace the table rather than merge into it.
            _map.Clear();
            string[,] vals = ini.GetAllValues(category);
            
            for (int i = 0; i < vals.GetLength(0); i++)
            {
                // Parse throws on non-hex text, on a "0x" prefix or on values above FFFF. Because
                // the table was already cleared, it then holds only the pairs read before the
                // failure.
                UInt16 unfiltered = UInt16.Parse(vals[i, 0], NumberStyles.HexNumber);
                UInt16 mapping = UInt16.Parse(vals[i, 1], NumberStyles.HexNumber);
                // If the same key appears twice, the later pair wins.
                SetMapping(unfiltered, mapping);
            }
        }
    }
}
