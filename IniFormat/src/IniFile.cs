using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Utilities;

namespace IniFormat {
	/// <summary>
	/// Indicates how a value field shown to the user.
	/// </summary>
	public class IniInfo {
		/// <summary>
		/// The numbers are fixed explicitly, so existing members keep their values if new members
		/// are inserted.
		/// </summary>
		public enum FieldTypes {
			String				= 0,
			MultiLineString		= 1,
			Bool				= 2,
			Int					= 3,
			FilePath			= 4,
			FolderPath			= 5,
			StringWithHelp		= 6,
			MultiLineStringWithHelp = 7,
			ExtendedFieldType	= 8
		}
		public string Description;
		public string Help;
		public FieldTypes DataType;
		public int MinValue;
		/// <summary>
		/// MinValue defaults to 0 and MaxValue to 100. Constructors without a range keep 0..100.
		/// </summary>
		public int MaxValue = 100;
		public bool MultiLine;

		public IniInfo(string pDescription) {
			Description = pDescription;
			DataType = FieldTypes.String;
		}

		public IniInfo(string pDescription, bool pMultiLine) {
			Description = pDescription;
			DataType = pMultiLine ? FieldTypes.MultiLineString : FieldTypes.String;
		}

		public IniInfo(string pDescription, FieldTypes pDataType) {
			Description = pDescription;
			DataType = pDataType;
		}

		public IniInfo(string pDescription, int pMinValue, int pMaxValue) {
			Description = pDescription;
			DataType = FieldTypes.Int;
			MinValue = pMinValue;
			MaxValue = pMaxValue;
		}

		public IniInfo(string pDescription, FieldTypes pDataType, int pMinValue, int pMaxValue) {
			Description = pDescription;
			DataType = pDataType;
			MinValue = pMinValue;
			MaxValue = pMaxValue;
		}

		/// <summary>
		/// Help text always selects a "WithHelp" data type. Passing false here gives
		/// StringWithHelp.
		/// </summary>
		public IniInfo(string pDescription, string pHelpTxt) : this(pDescription, pHelpTxt, false) {
		}

		public IniInfo(string pDescription, string pHelpTxt, bool pMultiLine) {
			Description = pDescription;
			Help = pHelpTxt;
			DataType = pMultiLine ? FieldTypes.MultiLineStringWithHelp : FieldTypes.StringWithHelp;
		}
	}

	/// <summary>
	/// A hash containing IniInfos. Use this like a Hashtable but the key 'Hash()' function is used
	/// to create hash keys.
	/// </summary>
	public class IniInfoCollection {
		/// <summary>
		/// Keys are built from the category and value name joined with "|", so one flat table
		/// serves both levels.
		/// </summary>
		Hashtable _hash;

		public IniInfo this[string pCategory, string pValue] {
			get { 
				return (IniInfo) _hash[Hash(pCategory, pValue)]; 
			}
			set { 
				_hash[Hash(pCategory, pValue)] = value; 
			}
		}

		public int Count { 
			get { 
				return _hash.Count; 
			} 
		}

		public ICollection Keys { 
			get { 
				return _hash.Keys; 
			} 
		}

		public IniInfoCollection() {
			_hash = new Hashtable();
		}

		public void Remove(string pCategory, string pValue) {
			_hash.Remove(Hash(pCategory, pValue));
		}

		public bool Contains(string pCategory, string pValue) {
			return _hash.Contains(Hash(pCategory, pValue));
		}

		// Make a key from the param stings
		private static string Hash(params string[] pStrings) {
			string result = pStrings[0];
			for (int i=1; i<pStrings.Length; i++) {
				result += "|" + pStrings[1];
			}
			return result;
		}
	}

	/// <summary>
	/// IniFile is a simple reader/writer for ".INI files".
	/// </summary>
	public class IniFile : ICloneable {
		ListHashTable _categories;
		string _file;

		/// <summary>
		/// FileName property.
		/// </summary>
		public string FileName { 
			get { 
				return _file; 
			} 
			set { 
				_file = value; 
			} 
		}

		/// <summary>
		/// Get or set a data value. When used as a setter, the code will create a new
		/// category and/or value if they do not already exist. If the accessed category or value
		/// does not exist, then the getter will return null.
		/// </summary>
		public string this[string pCategory, string pValueName] {
			get { 
				// The getter never creates anything. A missing category or name gives null, which
				// is also what a stored null value looks like.
				if (!_categories.Contains(pCategory)) {
					return null;
				}
				ListHashTable values = (ListHashTable)_categories[pCategory];
				if (!values.Contains(pValueName)) {
					return null;
				}
				return (string) values[pValueName];
			}
			set { 
				// The setter creates the category on first use. Assigning a value to a new name in
				// a new category therefore needs no separate step.
				if (!_categories.Contains(pCategory)) {
					_categories[pCategory] = new ListHashTable(); 
				}
				ListHashTable values = (ListHashTable)_categories[pCategory];
				values[pValueName] = value; 
			} 
		}

		/// <summary>
		/// Total number of values in the file.
		/// </summary>
		public int Count {
			get {
				int lCount = 0;
				foreach (ListHashTable values in _categories.Values) {
					lCount += values.Count;
				}
				return lCount;
			}
		}

		/// <summary>
		/// Create new data set for an INI file. Use "Save" to write the file to disk.
		/// </summary>
		/// <param name="pFileName">Path name for INI file (from access point of call).</param>
		/// <seealso cref="Save()"/>
		public IniFile(string pFileName) {
			_categories = new ListHashTable();
			_file = pFileName;
		}

		/// <summary>
		/// Create a data set with no file name yet, for loading from and saving to streams
		/// (set FileName before "Save()").
		/// </summary>
		public IniFile() : this(null) {
		}

		/// <summary>
		/// Return a list of all the category names.
		/// </summary>
		public string[] GetAllCategories() {
			string[] list = new string[_categories.Count];
			int i = 0;
			foreach (string category in _categories.Keys) {
				list[i] = category;
				i++;
			}
			return list;
		}

		/// <summary>
		/// Return a list of all the names and values in a category. Each row lists
		/// a name and its value.
		/// </summary>
		/// <param name="pCategory">Name of category containing the values to be returned.</param>
		public string[,] GetAllValues(string pCategory) {
			ListHashTable values = (ListHashTable)_categories[pCategory];
			if (values == null) {
				// An unknown category yields an empty 0x2 array, not null, so callers can loop
				// without checking.
				return new string[0,2];
			}
			string[,] list = new string[values.Count,2];
			int i = 0;
			foreach (string valueName in values.Keys) {
				list[i, 0] = valueName;
				list[i, 1] = (string) values[valueName];
				i++;
			}
			return list;
		}

		/// <summary>
		/// Return a list of all names, values and categories.
		/// </summary>
		/// <returns>Each entry in the list of category, name, and value.</returns>
		public string[,] GetAllValues() {
			// The array is sized by Count, which sums the same per-category tables walked below,
			// so every row is filled.
			string[,] list = new string[Count,3];
			int index = 0;
			foreach (string lCategory in _categories.Keys) {
				ListHashTable values = (ListHashTable)_categories[lCategory];
                foreach (string valueName in values.Keys) {
					list[index, 0] = lCategory;
					list[index, 1] = valueName;
					list[index, 2] = (string)values[valueName];
					index++;
				}
			}
			return list;
		}

		/// <summary>
		/// Writes a representation of the IniFile to the writer.
		/// </summary>
		/// <param name="pWriter">Text writer to accept the data.</param>
		/// <returns>True on a successful save.</returns>
		public bool Save(TextWriter pWriter) {
			try {
				foreach (string lCategory in _categories.Keys) {
					pWriter.WriteLine("[" + lCategory + "]");
					ListHashTable values = (ListHashTable)_categories[lCategory];
					foreach (string lValueName in values.Keys) {
						if (values[lValueName] == null) {
							continue;
						}
						// Names and values are encoded so that newlines, tabs and backslashes stay
						// on one line and survive Load. Section names are not encoded.
						pWriter.WriteLine(Encode(lValueName) + "=" + Encode((string)values[lValueName]));
					}
				}
			} catch (Exception lEx) {
                        Console.WriteLine(lEx.GetType().Name + ": " + lEx.Message + Environment.NewLine + lEx.StackTrace);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes return the representation of an IniFile.
		/// </summary>
		/// <returns>String representation.</returns>
		public string Dump() {
			try {
				// The buffered text is read back as UTF-8 bytes below.
				StreamWriter lOut = new StreamWriter(new MemoryStream());
				Save(lOut);
				// The writer must be flushed before ToArray, or buffered text would be missing
				// from the bytes.
				lOut.Flush();
				Byte[] lBytes = ((MemoryStream)lOut.BaseStream).ToArray();
				lOut.Close();
				return Encoding.UTF8.GetString(lBytes);
			} catch (Exception) {
				return null;
			}
		}

		/// <summary>
		/// Writes the file to disk.
		/// </summary>
		/// <returns>True on a successful save.</returns>
		public bool Save() {
			StreamWriter lOut = null;
			bool lSuccess = false;
			try {
				// This StreamWriter constructor overwrites an existing file rather than appending
				// to it.
				lOut = new StreamWriter(_file);
				lSuccess = Save(lOut);
			} catch (Exception lEx) {
                        Console.WriteLine(lEx.GetType().Name + ": " + lEx.Message + Environment.NewLine + lEx.StackTrace);
				return false;
			}
			if (lOut != null) {
				lOut.Close();
			}
			return lSuccess;
		}


		/// <summary>
		/// Read a value from the backing storage.
		/// </summary>
		/// <param name="pReader">Text reader to read the representation of the ini.</param>
		/// <returns>True if the read succeeded. When false, the state and contents of this
		/// object is undefined.</returns>
		public bool Load(TextReader pReader) {
			try {
				string lCategory = null, lLine;
				// Lines before the first header, and lines without '=', are skipped. Existing
				// contents are never cleared, so loading into a populated object merges the file
				// into it.
				while ((lLine = pReader.ReadLine()) != null){
					// A header line needs both brackets exactly at the ends. Its name is taken
					// verbatim, with no decoding and no trimming, matching Save, which writes
					// headers without Encode.
					if (lLine.StartsWith("[") && lLine.EndsWith("]")) {
						lCategory = lLine.Substring(1, lLine.Length - 2);
					} else if (lCategory != null 
							&& lLine.IndexOf('=') >= 0) {
						// Splitting into at most two parts lets a value contain '='. The name
						// keeps any surrounding spaces. A name repeated later in the same section
						// overwrites the earlier value.
						string[] lNameValue = lLine.Split(new Char[] {'='}, 2);
						this[lCategory, Decode(lNameValue[0])] 
								= Decode(lNameValue[1]);
					}
				}
			} catch (Exception) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Read the INI file from disk.
		/// </summary>
		/// <returns>True if the read succeeds. When false, the state of the object is undefined.</returns>
		public bool Load() {
			StreamReader lIn = null;
			bool lSuccess = false;
			try {
				lIn = new StreamReader(_file);
				lSuccess = Load(lIn);
			} catch (Exception) {
				lSuccess = false;
			}			
			// The reader is closed on the success path. The method returns false rather than
			// throwing when the file cannot be opened.
			if (lIn != null) {
				lIn.Close();
			}
			return lSuccess;
		}

		/// <summary>
		/// Read a linear format string (\r\n delimited) to an IniFile data structure.
		/// </summary>
		/// <param name="pIniString">Contents of a .ini file. Assumes CR/LF delimeter which is standard
		/// for Windows systems.</param>
		/// <returns>True if the read succeeds. When false, the state of the object is undefined.</returns>
		public bool Load(string pIniString) {
			StreamReader lIn = null;
			bool lSuccess = false;
			try {
				// The string is turned into bytes so the same reader-based Load can parse it line
				// by line. ReadLine accepts CR, LF or CRLF endings.
				Byte[] lBytes = Encoding.UTF8.GetBytes(pIniString);
				lIn = new StreamReader(new MemoryStream(lBytes));
				lSuccess = Load(lIn);
			} catch (Exception) {
				return false;
			}			
			if (lIn != null) {
				lIn.Close();
			}
			return lSuccess;
		}

		/// <summary>
		/// Clone (deep copy) of this object.
		/// </summary>
		public object Clone() {
			// Values are copied as strings through GetAllValues. A category that holds no values
			// does not appear there, so it is not recreated in the clone.
			IniFile lClone = new IniFile(FileName);
			string[,] values = GetAllValues();
			for (int i=0; i<values.GetLength(0); i++) {
				lClone[values[i,0], values[i,1]] = values[i,2];
			}
			return lClone;
		}


		// Encode the string
		//		The order of precedence is: first the "\" then CRLF and
		//		then the tab character.
		static string Encode(string pStr) {
			// Backslashes must be doubled before any other escape is added, or the backslash of a
			// new "\n" would be doubled too. For example, a real newline becomes the two
			// characters \ and n, while a literal \ followed by n becomes \\n, so Decode can tell
			// them apart.
			pStr = pStr.Replace("\\", @"\\");
			pStr = pStr.Replace("\n", @"\n");
			pStr = pStr.Replace("\r", @"\r");
			pStr = pStr.Replace("\t", @"\t");
			return pStr;
		}

		// Decode the string.
		static string Decode(string pStr) {
			// A recursive and unelegant method to decode the iniString of
			//	metachars.
			int offset = pStr.IndexOf('\\');
			// Each backslash pair adds one level of recursion, so depth grows with the number of
			// backslashes in the string.
			if (offset >= 0 && offset < pStr.Length - 1) {
				switch (pStr[offset + 1]) {
					case '\\':
						// Decoding resumes after the escape pair, so "\\n" yields a backslash
						// followed by a plain n, not a newline.
						return pStr.Substring(0, offset) + @"\" + Decode(pStr.Substring(offset + 2));
					case 'n':
						return pStr.Substring(0, offset) + "\n" + Decode(pStr.Substring(offset + 2));
					case 'r':
						return pStr.Substring(0, offset) + "\r" + Decode(pStr.Substring(offset + 2));
					case 't':
						return pStr.Substring(0, offset) + "\t" + Decode(pStr.Substring(offset + 2));
					// An unknown pair such as \x is kept as both characters. A backslash that is
					// the last character falls to the else branch and is kept as it stands.
					default:
						// if unknown \, then not Unescaped.
						// Just go to the next char.
						return pStr.Substring(0, offset + 2) + Decode(pStr.Substring(offset + 2));
				}
			} else {
				return pStr;
			}
		}
	}

    /// <summary>
    /// Custom attribute to adorn fields in classes destined to be edited with an ini data editor.
    /// </summary>
    public class IniInfoAttribute : Attribute {
        private IniInfo _info;

        public IniInfo Info { get { return _info; } }

        ///<summary>
        ///Create a new field info instance.
        ///</summary>
        ///<param name="pDescription">Developer/maintainer style name displayed to the user.</param>

        public IniInfoAttribute(string pDescription) {
            _info = new IniInfo(pDescription);
        }

        ///<summary>
        ///Create a new field info instance.
        ///</summary>
        ///<param name="pDescription">Developer/maintainer style name displayed to the user.</param>
        ///<param name="pMultiLine">
        ///Is it a multiline data type? (Available only when IniInfo.FieldTypes = MultiLineString; 
        ///does not force to be a multi-line data value, only shown to the user as such.)
        ///</param>
        public IniInfoAttribute(string pDescription, bool pMultiLine) {
            _info = new IniInfo(pDescription, pMultiLine);
        }

        ///<summary>
        ///Create a new field info instance.
        ///</summary>
        ///<param name="pDescription">Developer/maintainer style name displayed to the user.</param>
        ///<param name="pDataType">Indicates to the GUI what data type to use for editing field.</param>

        public IniInfoAttribute(string pDescription, IniInfo.FieldTypes pDataType) {
            _info = new IniInfo(pDescription, pDataType);
        }

        ///<summary>
        ///Create a new field info instance.
        ///</summary>
        ///<param name="pDescription">Developer/maintainer style name displayed to the user.</param>
        ///<param name="pMinValue">Minimum range value (for IntegerType).</param>
        ///<param name="pMaxValue">Maximum range value (for IntegerType).</param>
        public IniInfoAttribute(string pDescription, int pMinValue, int pMaxValue) {
            _info = new IniInfo(pDescription, pMinValue, pMaxValue);
        }

        ///<summary>
        ///Create a new field info instance.
        ///</summary>
        ///<param name="pDescription">Developer/maintainer style name displayed to the user.</param>
        ///<param name="pMinValue">Minimum range value (for IntegerType).</param>
        ///<param name="pMaxValue">Maximum range value (for IntegerType).</param>
        ///<param name="pDataType">Indicates to the GUI what data type to use for editing field.</param>
        public IniInfoAttribute(string pDescription, IniInfo.FieldTypes pDataType, int pMinValue, int pMaxValue) {
            _info = new IniInfo(pDescription, pDataType, pMinValue, pMaxValue);
        }

        ///<summary>
        ///Create a new field info instance.
        ///</summary>
        ///<param name="pDescription">Developer/maintainer style name displayed to the user.</param>
        ///<param name="pHelpTxt">Help text to display.</param>
        public IniInfoAttribute(string pDescription, string pHelpTxt) {
            _info = new IniInfo(pDescription, pHelpTxt);
        }

        ///<summary>
        ///Create a new field info instance.
        ///</summary>
        ///<param name="pDescription">Developer/maintainer style name displayed to the user.</param>
        ///<param name="pHelpTxt">Help text to display.</param>
        ///<param name="pMultiLine">Is it a multiline data type?</param>
        public IniInfoAttribute(string pDescription, string pHelpTxt, bool pMultiLine) {
            _info = new IniInfo(pDescription, pHelpTxt, pMultiLine);
        }
    }

    ///<summary>Delegate function signature.</summary>
	public delegate string ChangeString(string pStr);
}
