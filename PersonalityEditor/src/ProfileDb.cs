/*
 * Indexes the .tkp profiles in the quick-profiles folder by product ID and version, so a profile
 * path can be looked up for a pair or for a TKF file's header. Refresh rebuilds the table and
 * keeps the most recently created file when several profiles share a pair. The constructor runs
 * Refresh once, and Instance creates one shared object on first use.
 */
using System.Collections;
using System.IO;
using System;

namespace PersonalityEditor
{
	public class ProfileDb
	{
		private static ProfileDb _instance;
		public static ProfileDb Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new ProfileDb();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Keys are strings made by Hash; values are Entry objects.
		/// </summary>
		private Hashtable _hash;

		public ProfileDb()
		{
			_hash = new Hashtable();
			this.Refresh(Prefs.QuickProfilesPath);
		}

		public string this[ushort pId, ushort pVersion]
		{
			get
			{
				object hashKey = Hash(pId, pVersion);
				if (_hash.Contains(hashKey))
				{
					return ((Entry)_hash[hashKey]).Path;
				}
				else
				{
					return null;
				}
			}
		}

		public IdAndVersion[] GetAll()
		{
			IdAndVersion[] ret = new IdAndVersion[_hash.Keys.Count];
			int i = 0;
			foreach (string s in _hash.Keys)
			{
				ret[i] = UnHash(s);
				i++;
			}

			return ret;
		}

		/// <summary>
		/// Reads the product ID and version from the TKF header and returns the matching profile
		/// path, or null if none was indexed.
		/// </summary>
		public string GetForTkfBytes(byte[] pTkfBytes)
		{
			Ixnedex.Utils.Internal.TkfHeader header = Ixnedex.Utils.Internal.TkfHeader.Create(pTkfBytes);
			return this[header.ProductID, header.Version];
		}

		/// <summary>
		/// Failures are swallowed: an unreadable folder leaves the table empty.
		/// </summary>
		public void Refresh(string pPath)
		{
			_hash.Clear();

			try
			{
				string[] files = Directory.GetFiles(pPath);
				foreach (string f in files)
				{
					string filename = Path.GetFileName(f);
					if (filename.EndsWith(".tkp"))
					{
						try
						{
							// A profile that cannot be read, or whose ID or version won't convert
							// to ushort, is skipped.
							PersTree tree = PersTree.FromXml(f, true);
							ushort id = Convert.ToUInt16(tree.ProductID);
							ushort version = Convert.ToUInt16(tree.PersVersion);
							object hashKey = Hash(id, version);
							Entry newEntry = new Entry(f, new FileInfo(f).CreationTime);

							// A duplicate ID and version replaces the stored entry only when its
							// file was created later.
							Entry prevEntry = _hash[hashKey] as Entry;
							if (prevEntry == null || newEntry.DateCreated > prevEntry.DateCreated)
							{
								_hash[hashKey] = newEntry;
							}
						}
						catch (Exception)
						{
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private class Entry
		{
			public string Path { get; set; }
			public DateTime DateCreated { get; set; }

			public Entry(string pPath, DateTime pCreated)
			{
				Path = pPath;
				DateCreated = pCreated;
			}
		}

		public struct IdAndVersion
		{
			public ushort Id;
			public ushort Version;

			public IdAndVersion(ushort pId, ushort pVersion)
			{
				Id = pId;
				Version = pVersion;
			}
		}

		/// <summary>
		/// The ID is written in hex and the version in decimal: ID 0x4E13 with version 5 gives
		/// "4E13.5", which UnHash splits at the dot and parses back.
		/// </summary>
		private static object Hash(ushort pId, ushort pVersion)
		{
			return pId.ToString("X") + "." + pVersion;
		}

		private static IdAndVersion UnHash(string pHashed)
		{
			string[] split = pHashed.Split('.');
			return new IdAndVersion(
				ushort.Parse(split[0], System.Globalization.NumberStyles.HexNumber),
				ushort.Parse(split[1]));
		}

		/// <summary>
		/// Known IDs get fixed names; any other ID becomes "TK" followed by four hex digits, so
		/// 0x12 gives TK0012.
		/// </summary>
		public static string GetProductName(ushort pId)
		{
			switch (pId)
			{
				case 0x4d13:
					return "TK3713 + Marvell";
				case 0x4e13:
					return "TK3713 [CALTEVEX]";
                case 0x4e14:
                    return "TK3714 [CALTEVEX]";
				default:
					return "TK" + pId.ToString("X4");
			}
		}
	}
}
