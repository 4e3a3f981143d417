/*
 * Maps 16-bit message IDs and return codes to display names, caching one set of name tables per
 * language. Every public lookup takes a CultureInfo, or the current one when none is given, and
 * resolves it through GetNames. GetNames keys a static dictionary by the culture's three-letter
 * ISO language name and fills a missing entry through Populate. Populate gives every language the
 * English tables, wrapped in a NameCollection that splits IDs into standard (below 0x8000),
 * autonomous (0x8000 to 0x800F) and multi-part autonomous (0x8010 up). The range helpers list the
 * IDs that have table slots in each range, adding the range base to each index.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace VelvaLin
{
    /// <summary>
    /// The only state is the cultures cache, so every member can be called without setup; the first
    /// lookup for a language builds its tables and later lookups reuse them.
    /// </summary>
    public static class TkMessageNames 
    {
        /// <summary>
        /// Placeholder stored in unassigned slots of the tables, so an ID inside a table but
        /// unassigned returns this string, while an ID past the end of its table returns null.
        /// Example: GetName(4) gives Reserved because the fifth standard entry is this constant;
        /// callers can compare against it to filter out gaps.
        /// </summary>
        public const string Reserved = "Reserved";

        /// <summary>
        /// Keyed by ThreeLetterISOLanguageName, so regional variants of one language, such as en-US
        /// and en-GB, share one entry. Entries are added only by Populate, and only when a key is
        /// missing, so the dictionary gains one entry per distinct language looked up and existing
        /// entries are never replaced.
        /// </summary>
        private static readonly Dictionary<string, NameCollection> cultures = new Dictionary<string, NameCollection>();

        /// <summary>
        /// Resolves against the calling thread's current culture; the culture overload below does
        /// the range selection.
        /// </summary>
        public static string GetName(ushort messageID) 
        {
            return GetName(messageID, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns one of three things: the table name for messageID, the Reserved placeholder for
        /// a gap inside a table, or null when the ID lies past the end of its range's table. It
        /// never throws for an unknown ID. Example: 0x8000 yields "OLT Ready", while 0x8009 yields
        /// null because the autonomous table ends at 0x8008.
        /// </summary>
        public static string GetName(ushort messageID, CultureInfo culture) 
        {
            // GetNames may first build and cache the tables for this culture's language, so the
            // first call for each language also constructs all four arrays.
            return GetNames(culture).GetName(messageID);
        }

        /// <summary>
        /// Because the standard table is indexed by ID from zero, this count is also one past the
        /// highest standard ID that has a slot, Reserved slots included.
        /// </summary>
        public static int GetStandardCount() 
        {
            return GetStandardCount(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The length includes Reserved slots, so it is not the number of assigned messages; it is
        /// the exclusive upper bound that NameCollection.GetName applies to IDs below 0x8000.
        /// </summary>
        public static int GetStandardCount(CultureInfo culture)
        {
            // After the first call for a language this only reads Length on the cached array.
            return GetNames(culture).Standard.Length;
        }
        
        /// <summary>
        /// Enumerates 0 up to GetStandardCount() - 1 for the current culture.
        /// </summary>
        public static IEnumerable<ushort> GetStandardRange()
        {
            return GetStandardRange(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns, in ascending order, every standard ID that has a table slot, Reserved ones
        /// included, so callers who want only named messages must filter out Reserved themselves.
        /// Each call builds a new List, so a caller may change the result without affecting later
        /// calls.
        /// </summary>
        public static IEnumerable<ushort> GetStandardRange(CultureInfo culture)
        {
            var range = new List<ushort>();
            // The bound is read again through GetStandardCount on every pass, which repeats the
            // dictionary lookup each time. The comparison widens the ushort counter to int, and
            // the loop stops when the counter reaches the table length.
            for (ushort i = 0; i < GetStandardCount(culture); i++)
            {
                // Standard IDs start at zero, so the index is used as the ID with no offset,
                // unlike the two autonomous ranges.
                range.Add(i);
            }

            // The list is fully built before it is returned, so the tables are read only during
            // this call.
            return range;
        }

        /// <summary>
        /// With the English tables this is nine, covering 0x8000 through 0x8008.
        /// </summary>
        public static int GetAutonomousCount() 
        {
            return GetAutonomousCount(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The length bounds only the table. GetName sends every ID from 0x8000 to 0x800F to this
        /// table, so IDs between its last entry and 0x800F pass routing but still return null.
        /// </summary>
        public static int GetAutonomousCount(CultureInfo culture)
        {
            return GetNames(culture).Autonomous.Length;
        }
        
        /// <summary>
        /// Current-culture form of the autonomous ID enumeration.
        /// </summary>
        public static IEnumerable<ushort> GetAutonomousRange()
        {
            return GetAutonomousRange(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns autonomous IDs in ascending order from 0x8000. Table index i becomes ID i +
        /// 0x8000, which reverses the subtraction in NameCollection.GetName, so every returned ID
        /// maps back to its own entry.
        /// </summary>
        public static IEnumerable<ushort> GetAutonomousRange(CultureInfo culture)
        {
            var range = new List<ushort>();
            int count = GetAutonomousCount();
            // The loop bound comes from the culture passed in and is read again on each pass.
            for (ushort i = 0; i < GetAutonomousCount(culture); i++)
            {
                // Worked example: with the nine-entry English table, i runs from 0 to 8 and the
                // list holds 0x8000 through 0x8008. The addition happens in int and is cast back
                // to ushort for the ID.
                range.Add((ushort)(i + 0x8000));
            }

            return range;
        }

        /// <summary>
        /// With the English tables this is 24, covering 0x8010 through 0x8027.
        /// </summary>
        public static int GetMultiAutonomousCount() 
        {
            return GetMultiAutonomousCount(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// This length is the only upper bound on the multi-part range. GetName sends every ID from
        /// 0x8010 to 0xFFFF here, and IDs past the table return null.
        /// </summary>
        public static int GetMultiAutonomousCount(CultureInfo culture)
        {
            return GetNames(culture).MultiAutonomous.Length;
        }
        
        /// <summary>
        /// Current-culture form of the multi-part autonomous ID enumeration.
        /// </summary>
        public static IEnumerable<ushort> GetMultiAutonomousRange()
        {
            return GetMultiAutonomousRange(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Follows the same pattern as the autonomous range but starts at 0x8010, the ID at which
        /// NameCollection.GetName switches to the multi-part table.
        /// </summary>
        public static IEnumerable<ushort> GetMultiAutonomousRange(CultureInfo culture)
        {
            var range = new List<ushort>();
            for (ushort i = 0; i < GetMultiAutonomousCount(culture); i++)
            {
                // Worked example: index 10 becomes 0x801A, which GetName maps back to index 10,
                // "Report Alarm". With 24 entries the list runs from 0x8010 to 0x8027, including
                // Reserved slots such as 0x8010 itself.
                range.Add((ushort)(i + 0x8010));
            }

            return range;
        }

        /// <summary>
        /// Describes a return code using the current culture's table.
        /// </summary>
        public static string GetReturnCodeError(ushort retCode)
        {
            return GetReturnCodeError(retCode, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns the text for a numeric return code, or built text that embeds the number when
        /// the code is past the table. Example: 3 gives "Parameter Out of Range", 9 gives "OK, More
        /// to Come", and 16 gives "Unknown Return Code (16)" because the English table holds codes
        /// 0 to 15.
        /// </summary>
        public static string GetReturnCodeError(ushort retCode, CultureInfo culture)
        {
            // The bound is the length of the English return-code array, which is built anew on
            // each call. Populate gives every language the English tables, so that length equals
            // the length of the culture's own ReturnCodes array, and the index on the next line
            // stays in range.
            if (retCode < GetEnglishReturnCodes().Length)
                return GetNames(culture).ReturnCodes[retCode];
            else
                return "Unknown Return Code (" + retCode + ")";
        }
        
        /// <summary>
        /// Returns the cached NameCollection for the culture's language and builds it on first
        /// request. Because the key is the three-letter language name, two cultures of the same
        /// language share one collection, and the invariant culture gets a key of its own.
        /// </summary>
        private static NameCollection GetNames(CultureInfo culture)
        {
            // A null culture throws a NullReferenceException when this property is read. The
            // public overloads pass either CultureInfo.CurrentCulture or the caller's argument
            // straight through.
            var iso = culture.ThreeLetterISOLanguageName;
            // Populating only when the key is missing means each language's arrays are built once,
            // and the same instances are returned from then on.
            if (!cultures.ContainsKey(iso))
            {
                // Populate stores the new collection in the dictionary instead of returning it, so
                // the indexer below is what retrieves the entry.
                Populate(iso);
            }

            // The key is present at this point, because Populate's default branch adds an entry
            // for any key it receives.
            return cultures[iso];
        }

        /// <summary>
        /// Builds the name tables for one language key and stores them in the cache. The switch
        /// holds only a default branch, so every language, known or not, gets the English text. To
        /// add a translated language, add a case that stores its own NameCollection under that
        /// language's key.
        /// </summary>
        private static void Populate(string isoName)
        {
            switch (isoName)
            {
                // Keys such as "deu" or "fra" also reach this branch and are cached under their
                // own key with English arrays. Existing entries are never rebuilt, so a
                // translation must be in place before that language's first lookup.
                default:
                    // Each table method returns a new array, so each language key owns separate
                    // array instances even though their contents match.
                    var english = 
                        new NameCollection(
                            GetEnglishStringTable(),
                            GetEnglishAutoStringTable(),
                            GetEnglishMultiAutoStringTable(),
                            GetEnglishReturnCodes());

                    // Default to English
                    cultures[isoName] = english;
                    break;
            }
        }

        /// <summary>
        /// Holds the four tables for one language and resolves an ID to the right table by range.
        /// The properties have private setters and are assigned only in the constructor, so a
        /// collection's array references never change after creation.
        /// </summary>
        private class NameCollection
        {
            /// <summary>
            /// Indexed directly by standard message ID, starting at 0.
            /// </summary>
            public string[] Standard { get; private set; }

            /// <summary>
            /// Indexed by message ID minus 0x8000.
            /// </summary>
            public string[] Autonomous { get; private set; }

            /// <summary>
            /// Indexed by message ID minus 0x8010.
            /// </summary>
            public string[] MultiAutonomous { get; private set; }

            /// <summary>
            /// Indexed by numeric return code; GetReturnCodeError reads it, and GetName does not.
            /// </summary>
            public string[] ReturnCodes { get; private set; }

            /// <summary>
            /// Stores the arrays as given, without null checks. A null array would throw later,
            /// when GetName or one of the count methods reads it.
            /// </summary>
            public NameCollection(
                string[] standard, 
                string[] auto, 
                string[] multiAuto,
                string[] returnCodes)
            {
                // The references are stored without copying, so any later change to a passed array
                // shows through. The English table methods return fresh arrays that nothing else
                // holds.
                Standard = standard;
                Autonomous = auto;
                MultiAutonomous = multiAuto;
                ReturnCodes = returnCodes;
            }

            /// <summary>
            /// Picks a table by fixed ID boundaries, not by table lengths, and then checks the
            /// offset against that table; any miss falls through to return null. Worked examples: 1
            /// reads Standard[1], "Set Default OAM Rate"; 0x8002 reads Autonomous[2], "Link
            /// Discovery (Legacy)"; 0x801A reads MultiAutonomous[10], "Report Alarm". 0x800C goes
            /// to Autonomous, but offset 12 is past its nine entries, so it returns null.
            /// </summary>
            public String GetName(ushort messageID)
            {
                // 0x8000 is the first autonomous ID, so every lower value is treated as standard,
                // however short the standard table is.
                if (messageID < 0x8000)
                {
                    // Rejects standard IDs that have no slot, such as any value past the table's
                    // last entry.
                    if(messageID < Standard.Length)
                    {
                        return Standard[messageID];
                    }
                }
                else if (messageID < 0x8010)
                {
                    // The subtraction happens in int. In this branch messageID is at least 0x8000,
                    // so the offset runs from 0 to 15 and is never negative.
                    if(messageID - 0x8000 < Autonomous.Length)
                    {
                        return Autonomous[messageID - 0x8000];
                    }
                }
                else
                {
                    // Every ID from 0x8010 to 0xFFFF lands here, giving offsets up to 0x7FEF; only
                    // the first MultiAutonomous.Length of them have names.
                    if(messageID - 0x8010 < MultiAutonomous.Length)
                    {
                        return MultiAutonomous[messageID - 0x8010];
                    }
                }

                // null marks an ID that has no slot at all, whereas gaps inside a table return the
                // Reserved string. Callers of TkMessageNames.GetName receive this null unchanged.
                return null;
            }
        }
        
        /// <summary>
        /// Builds the English standard names, where array position equals message ID. Entries may
        /// be replaced but never inserted or removed, because shifting one entry renames every
        /// later ID. Gaps hold the Reserved constant to keep positions aligned. To add a new ID
        /// past the end, append it at the matching position and fill any skipped IDs with Reserved.
        /// </summary>
        private static string[] GetEnglishStringTable()
        {
            // The trailing number on each entry is the ID it is meant to have; nothing in the code
            // checks these numbers, so keep them in step with the positions by hand when editing.
            return new string[] {"Get Default OAM Rate",                            //0
                                "Set Default OAM Rate",                             //1
                                "Get Loopback Timeout",                             //2
                                "Set Loopback Timeout",                             //3
                                Reserved,                                           //4
                                Reserved,                                           //5
                                "Reset OLT",                                        //6
                                "Get OLT Information",                              //7
                                "Enable OLT",                                       //8
                                "Disable OLT",                                      //9
                                "Restore OLT Defaults",                             //10
                                "Upgrade/Download OLT Firmware",                    //11
                                "Get Autonomous Message Control",                   //12
                                "Set Autonomous Message Control",                   //13
                                "Get Flow Control Parameters",                      //14
                                "Set Flow Control Parameters",                      //15
                                "Add Blocked Link",                                 //16
                                "Delete Blocked Link",                              //17
                                "Force Link Rediscovery",                           //18
                                "Get ONU Information (Legacy)",                     //19
                                "Upgrade/Download ONU Firmware",                    //20
                                "Get Port",                                         //21
                                "Set Port",                                         //22
                                "Disable Port",                                     //23
                                "Enable Port",                                      //24
                                "Enable Loopback, Manual",                          //25
                                "Disable Loopback, Manual",                         //26
                                "Transmit EAP Frame",                               //27
                                "Add Link Cross Connect",                           //28
                                "Delete Link Cross Connect",                        //29                        
                                Reserved,                                           //30
                                Reserved,                                           //31
                                Reserved,                                           //32
                                Reserved,                                           //33
                                Reserved,                                           //34
                                Reserved,                                           //35
                                Reserved,                                           //36
                                "Add OLT Static Bridging Entry",                    //37
                                "Delete OLT Static Bridging Entry",                 //38
                                "Get OLT Static Bridging Entries",                  //39
                                "Get OLT Dynamic Bridging Entries",                 //40
                                "Clear OLT Dynamic MAC Tables",                     //41
                                "Get VLAN Tags for Logical Link",                   //42
                                "Set VLAN Tag",                                     //43
                                "Delete VLAN Tag",                                  //44
                                 Reserved,                                          //45
                                 Reserved,                                          //46
                                 Reserved,                                          //47
                                "Get ONU Bridging Mode",                            //48
                                "Set ONU Bridging Mode",                            //49
                                Reserved,                                           //50
                                Reserved,                                           //51
                                Reserved,                                           //52
                                "Get ONU Dynamic Bridging Entries",                 //53
                                "Clear ONU Dynamic MAC Table",                      //54
                                Reserved,                                           //55
                                Reserved,                                           //56
                                Reserved,                                           //57
                                Reserved,                                           //58
                                Reserved,                                           //59
                                "Get Alarm Soak Times",                             //60
                                "Set Alarm Soak Times",                             //61
                                Reserved,                                           //62
                                "Get Link Cross Connect",                           //63
                                Reserved,                                           //64
                                Reserved,                                           //65
                                Reserved,                                           //66
                                Reserved,                                           //67
                                "Get List of Discovered Links",                     //68
                                "Get List of Blocked Links",                        //69
                                "Get OLT Register",                                 //70
                                "Set OLT Register",                                 //71
                                "Get OLT GPIO",                                     //72
                                "Set OLT GPIO",                                     //73
                                "Transmit Vendor OAM PDU",                          //74
                                "Get OLT MDIO",                                     //75
                                "Set OLT MDIO",                                     //76
                                "Get Universal Scratch Pad Area",                   //77
                                "Set Universal Scratch Pad Area",                   //78
                                "Get OLT Bridging Configuration",                   //79
                                "Set OLT Bridging Configuration",                   //80
                                "Get Logical Links for VLAN Tag",                   //81
                                "Integrated Loopback Test ",                        //82
                                "Reset ONU",                                        //83
                                Reserved,                                           //84
                                Reserved,                                           //85
                                Reserved,                                           //86
                                "Get ONU Queue Configuration",                      //87
                                "Set ONU Queue Configuration",                      //88
                                "Get OLT Priority Copy Mapping",                    //89
                                "Set OLT Priority Copy Mapping",                    //90
                                "Get ONU GPIO Mode",                                //91
                                "Set ONU GPIO Mode",                                //92
                                "Get ONU GPIO Data",                                //93
                                "Set ONU GPIO Data",                                //94
                                Reserved,                                           //95
                                Reserved,                                           //96
                                Reserved,                                           //97
                                "Get ONU MDIO",                                     //98
                                "Set ONU MDIO",                                     //99
                                Reserved,                                           //100
                                Reserved,                                           //101
                                "Read ONU I2C Device",                              //102
                                "Write ONU I2C Device",                             //103
                                "Get SLA Priority Block Size",                      //104
                                "Set SLA Priority Block Size",                      //105
                                Reserved,                                           //106
                                Reserved,                                           //107
                                "Transmit Ethernet Frame Downstream",               //108
                                Reserved,                                           //109
                                Reserved,                                           //110
                                Reserved,                                           //111
                                Reserved,                                           //112
                                Reserved,                                           //113
                                Reserved,                                           //114
                                Reserved,                                           //115
                                Reserved,                                           //116
                                Reserved,                                           //117
                                "Get List of All Known Logical Links",              //118
                                "Clear All Provisioning for a Logical Link",        //119
                                Reserved,                                           //120
                                Reserved,                                           //121
                                Reserved,                                           //122
                                Reserved,                                           //123
                                Reserved,                                           //124                                
                                "Get Priority VLAN",                                //125
                                "Set Priority VLAN",                                //126
                                "Delete Priority VLAN",                             //127
                                "Get Port Auto Negotiation Capabilities",           //128
                                "Set Port Auto Negotiation Capabilities",           //129
                                "Get OLT Additional VLAN Ethertype",                //130
                                "Set OLT Additional VLAN Ethertype",                //131
                                Reserved,                                           //132
                                Reserved,                                           //133
                                "Reset All OLT Statistic Counters",                 //134
                                "Reset All ONU Statistic Counters",                 //135
                                "Restore ONU Defaults",                             //136 
                                "Get ONU IGMP Snooping Parameters",                 //137
                                "Set ONU IGMP Snooping Parameters",                 //138
                                "Get Link Encryption Mode",                         //139
                                "Set Link Encryption Mode",                         //140
                                Reserved,                                           //141
                                Reserved,                                           //142
                                "Get PHY Addressable ONU MDIO",                     //143
                                "Set PHY Addressable ONU MDIO",                     //144
                                Reserved,                                           //145
                                "Enable ONU User Traffic",                          //146
                                "Disable ONU User Traffic",                         //147
                                Reserved,                                           //148
                                Reserved,                                           //149
                                Reserved,                                           //150
                                "Get ONU Downstream Broadcast Queue",               //151
                                "Set ONU Downstream Broadcast Queue",               //152
                                "Get Link OAM Rate Control",                        //153
                                "Set Link OAM Rate Control",                        //154
                                "Get ONU LUE Field Selectors",                      //155
                                "Set ONU LUE Field Selectors",                      //156
                                Reserved,                                           //157
                                Reserved,                                           //158 
                                "Get DHCP Option 82 Data",                          //159
                                "Set DHCP Option 82 Data",                          //160
                                Reserved,                                           //161
                                Reserved,                                           //162
                                "Get ONU Additional VLAN Ethertype",                //163
                                "Set ONU Additional VLAN Ethertype",                //164
                                Reserved,                                           //165
                                "Get Layer 3 DHCP Parameters",                      //166
                                "Set Layer 3 DHCP Parameters",                      //167
                                "Get OLT Load Information",                         //168
                                "Get ONU Load Information",                         //169
                                Reserved,                                           //170
                                Reserved,                                           //171
                                "L3 Set Static IP",                                 //172
                                "L3 Delete Static IP",                              //173
                                "L3 Get Dynamic Entries",                           //174
                                "L3 Delete Dynamic Entries",                        //175
                                "L3 Get Static Entries",                            //176
                                "L3 Delete Static Entries",                         //177
                                "L3 Get All IP Bridging Entries",                   //178
                                "L3 Set All IP Bridging Entries",                   //179
                                Reserved,                                           //180 
                                Reserved,                                           //181                                 
                                "Get ONU Rules, Advanced",                          //182
                                "Set ONU Rules, Advanced",                          //183
                                "Delete ONU Rules, Advanced",                       //184
                                Reserved,                                           //185
                                Reserved,                                           //186
                                Reserved,                               //187
                                Reserved,									   //188
                                Reserved,                               //189
                                Reserved,                               //190
                                Reserved,                               //191
                                Reserved,                               //192
                                Reserved,                               //193
                                "Get ONU RSTP Control",                 //194
                                "Set ONU RSTP Control",                 //195
                                "Get ONU RSTP Status (Legacy)",         //196
                                "Get ONU Port Frame Enqueuing Map",     //197
                                "Set ONU Port Frame Enqueuing Map",     //198
                                "Get ONU Port 802.1p CoS Translation",  //199
                                "Set ONU Port 802.1p CoS Translation",  //200
                                "Get ONU Port Egress Shaping",          //201
                                "Set ONU Port Egress Shaping",          //202
                                "Get ONU Port Ingress Policing",        //203
                                "Set ONU Port Ingress Policing",        //204
                                "Get ONU Port VLAN",                    //205
                                "Set ONU Port VLAN",                    //206
                                Reserved,                               //207
                                Reserved,                               //208
                                Reserved,                               //209
                                Reserved,                               //210
                                "Get ONU IGMP VLAN Provisioning",       //211
                                "Set ONU IGMP VLAN Provisioning",       //212
                                Reserved,								   //213
                                Reserved,                               //214
                                Reserved,                               //215
                                Reserved,                               //216
                                Reserved,                               //217
                                Reserved,                               //218
                                Reserved,                               //219
                                Reserved,								   //220                                                                
                                Reserved,								   //221                                                                
                                "Transmit  Ethernet Frame",             //222
                                "Test Multi Response",                  //223
                                Reserved,                               //224
                                Reserved,                               //225
                                "TELBEZO Get DBA",                          //226
                                "TELBEZO Set DBA",                          //227
                                Reserved,                               //228
                                Reserved,                               //229
                                "TELBEZO Get Key Exchange Timer (Legacy)",  //230
                                "TELBEZO Set Key Exchange Timer (Legacy)",  //231
                                "TELBEZO Get ONU Capabilities",             //232
                                "TELBEZO Get ONU Firmware Version",         //233
                                "TELBEZO Get ONU Chip Info",                //234
                                "TELBEZO Get ONU Serial Number",            //235
                                "TELBEZO Get Configuration",                //236
                                "TELBEZO Set Configuration",                //237
                                "Get ONU ARP Replication Path",         //238
                                "Set ONU ARP Replication Path",         //239
                                "Get OLT RSTP Pass Through (Legacy)",   //240
                                "Set OLT RSTP Pass Through (Legacy)",   //241
                                "Get OLT LACP Pass Through (Legacy)",   //242
                                "Set OLT LACP Pass Through (Legacy)",   //243
                                "Get ONU LACP Configuration ",          //244
                                "Set ONU LACP Configuration",           //245
                                Reserved,                               //246
                                Reserved,                               //247
                                "Get OLT LACP Pass-Through Stats (Legacy)", //248
                                "Get OLT RSTP Pass-Through Stats (Legacy)", //249
                                Reserved,                               //250
                                Reserved,                               //251
                                Reserved,                               //252
                                Reserved,                               //253
                                "Get PPPoE Parameters (Legacy)",        //254
                                "Set PPPoE Parameters (Legacy)",        //255
                                "Get PPPoE Entries (Legacy)",           //256
                                "Delete PPPoE Entries (Legacy)",        //257
                                "Get PPPoE+ Entry (for Legacy Bridging Modes)",   //258
                                "Set PPPoE+ Entry (for Legacy Bridging Modes)",   //259
                                "Get Multicast Link Configuration (Legacy)",      //260
                                "Set Multicast Link Configuration (Legacy)",     //261
                                "Delete Multicast Link Configuration (Legacy)",   //262
                                "Get List of Multicast Links (Legacy)",           //263
                                "Get Host OAM Debug",                   //264
                                "Set Host OAM Debug",                   //265
                                Reserved,                               //266
                                Reserved,                               //267
                                "TELBEZO Get Downstream Rate Limiting",     //268
                                "TELBEZO Set Downstream Rate Limiting",     //269
                                "TELBEZO Get Policing",                     //270
                                "TELBEZO Set Policing",                     //271
                                "TELBEZO Get VLAN",                         //272
                                "TELBEZO Set VLAN",                         //273
                                "TELBEZO Get Port",                         //274
                                "Get OLT Enable/Disable State",         //275
                                "TELBEZO Get Multicast VLAN",               //276
                                "TELBEZO Add Multicast VLAN",               //277
                                "TELBEZO Delete Multicast VLAN",            //278
                                "TELBEZO Get Multicast Groups",             //279
                                "TELBEZO Add Multicast Groups",             //280
                                "TELBEZO Delete Multicast Groups",          //281
                                "TELBEZO Get Group Number Max",             //282
                                "TELBEZO Set Group Number Max",             //283
                                "TELBEZO Get Classification",               //284
                                "TELBEZO Add Classification",               //285
                                Reserved,                               //286
                                Reserved,                               //287
                                "Get OLT GPIO State",                   //288
                                "Set OLT GPIO State",                   //289
                                Reserved,                               //290
                                Reserved,                               //291
                                Reserved,                               //292
                                "Get Allowed Links",                    //293
                                "Clear Allowed Links",                  //294
                                "Add Allowed Link",                     //295
                                "Delete Allowed Link",                  //296
                                Reserved,                               //297
                                Reserved,                               //298
                                "TELBEZO Set Ethernet Port",                //299
                                "TELBEZO Get ONU Fast Leave Ability",       //300
                                "Get OLT NVS Enabled",                  //301
                                "Set OLT NVS Enabled",                  //302
                                "Get ONU NVS Scratchpad",               //303
                                "Set ONU NVS Scratchpad",               //304
                                "TELBEZO Get Ethernet Port Status",         //305
                                "TELBEZO Get Port Multicast Stripping",     //306
                                "TELBEZO Set Port Multicast Stripping",     //307
                                "TELBEZO Clear Multicast Groups",           //308
                                "TELBEZO Clear Multicast VLANs",            //309
                                "TELBEZO Clear Classification",             //310
                                "TELBEZO Delete Classification",            //311
                                "Get Statistics",                       //312
                                "Get ONU Bridging Configuration",       //313
                                "Set ONU Bridging Configuration",       //314
                                Reserved,                               //315
                                Reserved,                               //316                                
                                Reserved,                               //317
                                "Clear All OLT Static MAC Table for Link", //318
                                "Clear All OLT Dynamic MAC Table for Link", //319
                                "TELBEZO Get Multicast Mode",               //320
                                "TELBEZO Set Multicast Mode",               //321
                                "TELBEZO Clear Multicast Groups (NI)",      //322
                                "TELBEZO Get Multicast Groups (NI)",        //323
                                "TELBEZO Add Multicast Groups (NI)",        //324
                                "TELBEZO Delete Multicast Groups (NI)",     //325
                                "PIO Test",                             //326
                                Reserved,                               //327
                                Reserved,                               //328
                                "Firmware Restart",                     //329
                                Reserved,                               //330
                                Reserved,                               //331
                                Reserved,                               //332
                                Reserved,                               //333
                                "Get OLT IP Multicast Global Provisioning", //334
                                "Set OLT IP Multicast Global Provisioning", //335
                                "Get OLT IP Multicast Domain Proxy Provisioning", //336
                                "Set OLT IP Multicast Domain Proxy Provisioning", //337
                                "Delete OLT IP Multicast Domain Proxy Provisioning", //338
                                "Get OLT IP Multicast Per Group Info",  //339
                                "Add OLT IP Multicast Per Group Info",  //340
                                "Delete OLT IP Multicast Per Group Info", //341
                                "Get OLT IP Multicast Groups",          //342
                                "Add OLT IP Multicast Groups",          //343
                                "Delete OLT IP Multicast Groups",           //344
                                "Get OLT IP Multicast Domain All Groups",   //345
                                "Get OLT IP Multicast Domain Bandwidth In Use", //346
                                "Get OLT IPMC Bandwidth In Use",            //347
                                "Get OLT IP Multicast Host Copy",       //348
                                "Set OLT IP Multicast Host Copy",       //349
                                "Get Shaper Drop-down Weights",            //350
                                "Set Shaper Drop-down Weights",            //351
                                "Get DBA Drop-down Weights",               //352
                                "Set DBA Drop-down Weights",               //353
                                "Get DBA Polling Interval, High Resolution", //354
                                "Set DBA Polling Interval, High Resolution", //355
                                "Get VLAN Stuffing Option",             //356
                                "Set VLAN Stuffing Option",             //357
                                "Get EPON Loop Timing",                 //358
                                "Set EPON Loop Timing",                 //359
                                Reserved,                               //360
                                "Get OLT EPON Strobes Parameters ",     //361
                                "Set OLT EPON Strobes Parameters",      //362
                                "Get ONU Information", 	                //363
                                "Get Discovery Parameters",             //364
                                "Set Discovery Parameters",             //365
                                "Get MPCP Deregistration Timeout",      //366
                                "Set MPCP Deregistration Timeout",      //367
                                "Get Number of Links",                  //368
                                "Set Number of Links",                  //369
                                "Get Aggregate Bandwidth",              //370
                                "Set Aggregate Bandwidth",              //371
                                "Get Alarms For Entity",                //372
                                "Get Statistic Alarm Info",             //373
                                "Set Statistic Alarm Info",             //374
                                "Get Path",                             //375
                                "Set Path",                             //376
                                "Get All Paths",                        //377
                                "Delete Paths",                         //378
                                "Get Domain Version 1",                 //379
                                "Set Domain Version 1",                 //380
                                "Get All Domains",                      //381
                                "Delete Domains",                       //382
                                "Get Queue SLA",                        //383
                                "Set Queue SLA",                        //384
                                "Enable Link",                          //385
                                "Disable Link",                         //386
                                "Delete Queue SLA",                     //387
                                "Get OLT Bridging Mode",                //388
                                "Set OLT Bridging Mode",                //389
                                "Get OLT MPCP Registration Gate Mode",  //390
                                "Set OLT MPCP Registration Gate Mode",  //391
                                "Get Encryption Mode Default",          //392
                                "Set Encryption Mode Default",          //393
                                "Delete Link Encryption Mode",          //394
                                "Get Link State",                       //395
                                "Get Link SLA",                         //396
                                "Set Link SLA",                         //397
                                "Delete Link SLA",                      //398
                                "Get OLT Port/Link Rules",              //399
                                "Set OLT Port/Link Rules",              //400
                                "Delete OLT Port/Link Rules",           //401
                                "Get OLT Domain Rules",                 //402
                                "Set OLT Domain Rules",                 //403
                                "Delete OLT Domain Rules",              //404
                                "Get Destination",                      //405
                                "Set Destination",                      //406
                                "Get All Destinations",                 //407
                                "Delete Destinations",                  //408
                                "Get Destination Learning Control",     //409
                                "Set Destination Learning Control",     //410
                                "Get DBA Aggregate Bandwidth",          //411
                                "Set DBA Aggregate Bandwidth",          //412
                                "Get WDM Mode",                         //413
                                "Set WDM Mode",                         //414
                                Reserved,                               //415
                                Reserved,                               //416
                                Reserved,                               //417
                                Reserved,                               //418
                                Reserved,                               //419
                                Reserved,                               //420
                                Reserved,                               //421
                                Reserved,                               //422
                                Reserved,                               //423
                                Reserved,                               //424
                                "TELBEZO Get ONU Fast Leave State",         //425
                                "TELBEZO Set ONU Fast Leave Control",       //426
                                Reserved,                               //427
                                "ONU Optical Tx Power",                 //428
                                "Get ONU IP Multicast Domains",         //429
                                "Add ONU IP Multicast Domains",         //430
                                "Delete ONU IP Multicast Domains",      //431
                                "Get ONU IP Multicast Control Global Snooping Parameters", //432
                                "Set ONU IP Multicast Control Global Snooping Parameters", //433
                                "Execute Diagnostic",                   //434
                                "Get OAM Extension Set Support",        //435
                                "Set OAM Extension Set Support",        //436
                                Reserved,                               //437
                                Reserved,                               //438
                                Reserved,                               //439
                                Reserved,                               //440
                                "Get ONU RSTP Status",                  //441
                                "Get ONU Loop Detect",                  //442
                                "Set ONU Loop Detect",                  //443
                                "Add ONU IGMP Groups with VID",         //444
                                "Delete ONU IGMP Group with VID",       //445
                                "Get ONU IGMP Group with VID",          //446
                                "Set IP Multicast Filter",              //447
                                Reserved,                               //448
                                Reserved,                               //449
                                "Read/Write OLT I2C",                   //450
                                "Get Optical Monitoring Configuration", //451
                                "Set Optical Monitoring Configuration", //452
                                "Get Optical Monitoring Control",       //453
                                "Set Optical Monitoring Control",       //454
                                Reserved,                               //455
                                "Get OLT IP Multicast Group Range",     //456
                                "Add OLT IP Multicast Group Range",     //457
                                "Delete OLT IP Multicast Group Range",  //458
                                "Get OLT LUE Field Selectors",          //459
                                "Set OLT LUE Field Selectors",          //460
                                Reserved,                               //461
                                Reserved,                               //462
                                Reserved,                               //463
                                Reserved,                               //464
                                Reserved,                               //465
                                Reserved,                               //466
                                "Add Destination Static Entry",         //467
                                "Delete Destination Static Entry",      //468
                                "Get Destination Static Entries",       //469
                                "Get Destination Dynamic Entries",      //470
                                "Clear All Destination Static Entries", //471
                                "Clear All Destination Dynamic Entries", //472
                                Reserved,                               //473
                                "Get FEC Mode",                         //474
                                "Set FEC Mode",                         //475
                                "Get FEC Ability",                      //476
                                Reserved,                               //477
                                "Get IPv6 DHCP / NDP Parameters",       //478
                                "Set IPv6 DHCP / NDP Parameters",       //479
                                "Get IPv6 DHCP Relay Agent Destination Parameters",     //480
                                "Set IPv6 DHCP Relay Agent Destination Parameters",     //481
                                "Clear IPv6 DHCP Relay Agent Destination Parameters",   //482
                                "Get IPv6 Dynamic Bindings",            //483
                                "Delete IPv6 Dynamic Bindings",         //484
                                "Get IPv6 Static Bindings",             //485
                                "Delete IPv6 Static Bindings",          //486
                                "Get All IPv6 Bindings",                //487
                                "Add IPv6 Bindings",                    //488
                                "Get Binding by IPv6 Address",          //489
                                "Get Floating IPv6 Service Binding",    //490
                                "Set Floating IPv6 Service Binding",    //491
                                Reserved,                               //492
                                "Delete Destination Learning Control",  //493
                                "Get ONU IP Multicast Groups",          //494
                                "Add ONU IP Multicast Groups",          //495
                                "Delete ONU IP Multicast Groups",       //496
                                "Get Domain Selectors",                 //497
                                "Set Domain Selectors",                 //498
                                "Delete Domain Selectors",              //499
                                "Get IPv4 DHCP Parameters",             //500
                                "Set IPv4 DHCP Parameters",             //501
                                "Get IPv4 DHCP Option 82 Data for Destination", //502
                                "Set IPv4 DHCP Option 82 Data for Destination", //503
                                "Get IPv4 Dynamic Bindings",            //504
                                "Delete IPv4 Dynamic Binding(s)",       //505
                                "Get IPv4 Static Bindings",             //506
                                "Delete IPv4 Static Binding(s)",        //507
                                "Get All IPv4 Bindings",                //508
                                "Add IPv4 Bindings",                    //509
                                "Get PPPoE Parameters",                 //510
                                "Set PPPoE Parameters",                 //511
                                "Get PPPoE Entries",                    //512
                                "Delete PPPoE Entries",                 //513
                                "Get PPPoE+ Entry (for Destination-based Modes)",   //514
                                "Set PPPoE+ Entry (for Destination-based Modes)",   //515
                                "Get Destination Rules",                //516
                                "Add Destination Rules",                //517
                                "Delete Destination Rules",             //518
                                "Get IPv4 Port Parameters",             //519
                                "Set IPv4 Port Parameters",             //520
                                Reserved,                               //521
                                Reserved,                               //522
                                Reserved,                               //523
                                Reserved,                               //524
                                Reserved,                               //525
                                Reserved,                               //526
                                Reserved,                               //527
                                "Get Laser Information",                //528
                                "Delete Destination Dynamic Entries",   //529
                                "Get Destination Information for a MAC Address",    //530
                                "Get Autonomous Message Generation",    //531
                                "Set Autonomous Message Generation",    //532
                                "Get Unicast Discovery Link Macs",      //533
                                "Set Unicast Discovery Link Macs",      //534
                                "Start Unicast Discovery",              //535
                                "Get ONU IGMP Leave Forwarding",        //536
                                "Set ONU IGMP Leave Forwarding",        //537
                                "Get OAM Extension Set Precedence",     //538
                                "Set OAM Extension Set Precedence",     //539
                                Reserved,                               //540
                                Reserved,                               //541
                                Reserved,                               //542
                                "Get EPON Sync Time",                   //543
                                "Set EPON Sync Time",                   //544
                                "Clear EPON Sync Time",                 //545
                                Reserved,                               //546                                
                                Reserved,                               //547
                                "Get Domain Version 2",                 //548
                                "Set Domain Version 2",                 //549
                                "Get ONU Holdover",                     //550
                                "Set ONU Holdover",                     //551
                                "Set EPON Range Delta",                 //552
                                "TFTP Upgrade Packet",                  //553
                                "Get TFTP Session Parameters",          //554
                                "Set TFTP Session Parameters",          //555
                                "Get TFTP Session Status",              //556
                                "Abort TFTP Session",                   //557
                                "Shutdown ONU Laser",                   //558
                                Reserved,                               //559
                                "Add PPPoE Entries",                    //560
                                "Get Static Link Registration",         //561
                                "Set Static Link Registration",         //562
                                "Delete Static Link Registration",      //563
                                Reserved,                               //564
                                Reserved,                               //565
                                "Get Domain Rule Block Usage",          //566
                                "Get Destination Rule Block Usage",     //567
                                "Get OLT Port Rule Block Usage",        //568
                                "TELBEZO ONU Authentication Request",       //569
                                "TELBEZO ONU Authentication Result",        //570
                                "Get OLT Switching Options",            //571
                                "Set OLT Switching Options",            //572
                                "Get ONU Port Broadcast Rate Filtering", //573
                                "Set ONU Port Broadcast Rate Filtering", //574
                                "Get ONU Switch Bypass Software Learning", //575
                                "Set ONU Switch Bypass Software Learning", //576
                                Reserved,                               //577
                                "Get FEC Configuration",                //578
                                "Set FEC Configuration",                //579
                                Reserved,                               //580
                                Reserved,                               //581
                                Reserved,                               //582
                                "Get Destination MAC Moved List",       //583
            };
        }
        
        /// <summary>
        /// Builds the English autonomous names, indexed by ID minus 0x8000. Its nine entries cover
        /// 0x8000 through 0x8008, and position must equal offset, as in the standard table.
        /// </summary>
        private static string[] GetEnglishAutoStringTable()
        {
            // Index 1 (0x8001) is Reserved, so GetName(0x8001) returns the placeholder, while
            // GetName(0x8009) returns null. Entries added past the sixteenth could never be
            // reached through GetName, because 0x8010 and above go to the multi-part table.
            return new string[] {"OLT Ready",                       //0x8000
                                Reserved,                           //0x8001
                                "Link Discovery (Legacy)",          //0x8002
                                "EAP Frame ",                       //0x8003
                                "OLT GPIO Change Alert",            //0x8004
                                "Ethernet Frame ",                  //0x8005
                                "Vendor OAM PDU ",                  //0x8006
                                "L3 Dynamic IP Bind",               //0x8007
                                "L3 Dynamic IP Unbind",             //0x8008
                                };
        }

        /// <summary>
        /// Builds the English multi-part autonomous names, indexed by ID minus 0x8010; its 24
        /// entries cover 0x8010 through 0x8027.
        /// </summary>
        private static string[] GetEnglishMultiAutoStringTable()
        {
            // The first slot, 0x8010, is Reserved, so GetMultiAutonomousRange starts with an ID
            // whose name is the placeholder. The trailing hex labels give each entry's ID and must
            // match its position, because GetName finds the index purely by subtraction.
            return new string[] {Reserved,                                       //0x8010 
                                "PPPoE Session Bind (for Legacy Bridging Modes)", //0x8011
                                "PPPoE Session Unbind (for Legacy Bridging Modes)", //0x8012
                                "OAM Debug Packet",                   //0x8013
                                "Not Allowed Link Registration Attempt",    //0x8014
                                "Captured Frame from Host",           //0x8015
                                Reserved,                             //0x8016
                                Reserved,                             //0x8017
                                "OLT IP Multicast Monitor Event Notification", //0x8018
                                "Link Discovery",                     //0x8019
                                "Report Alarm",                       //0x801A
                                Reserved,                             //0x801B
                                "IPv6 Dynamic Bind",                  //0x801C
                                "IPv6 Dynamic Unbind",                //0x801D
                                "Ipv4 Dynamic Bind",                  //0x801E
                                "IPv4 Dynamic Unbind",                //0x801F
                                "PPPoE Session Bind (for Destination-based Modes)", //0x8020
                                "PPPoE Session Unbind (for Destination-based Modes)", //0x8021
                                "L2 Address Destination Change Alert", //0x8022
                                Reserved,                             //0x8023
                                "Captured Frame from Host with Destination ID", //0x8024
                                Reserved,                             //0x8025
                                "Protection Switch Link Working",     //0x8026
                                "Protection Switch Link Standby",     //0x8027
            };
        }

        /// <summary>
        /// Builds the English return-code texts, indexed by numeric code. Its 16 entries cover
        /// codes 0 to 15, and its length is the bound that GetReturnCodeError checks.
        /// </summary>
        private static string[] GetEnglishReturnCodes()
        {
            // Appending a code here raises the limit in GetReturnCodeError with no other change,
            // because that check reads this array's length; inserting a code would renumber every
            // later one.
            return new string[] {"OK",  //0
                                "Command Not Supported",    //1
                                "ID Unknown",   //2
                                "Parameter Out of Range",   //3
                                "Command Failed",   //4
                                "Not Enough Resources", //5
                                "Not Applicable",   //6
                                "Unknown Error",    //7
                                "Command Too Short",    //8
                                "OK, More to Come", //9
                                "No OAM Bandwidth", //10
                                "No ONU Response",  //11
                                "Command Not Supported in Current OLT Mode",    //12
                                "ONU Returned Error",   //13
                                "Multi-Part Message",   //14
                                "Multi-Part Last",  //15
            };
        }

    }
}
