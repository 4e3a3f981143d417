/*
 * Saves a settings object to a file and loads it back using TestSettingsSerializer, which writes
 * and reads this instance's own members. SettingsFileName holds the working path. Reload fills
 * this instance from that path, Save writes to it, and SaveAs writes elsewhere without changing
 * it. Subclasses can override the two stream methods to change the format.
 */
using System;
using System.IO;
using System.Windows;
using Utilities;

namespace Utilities
{
	public class SettingsHolderBase
	{
		/// <summary>
		/// Gets the application base directory path
		/// </summary>
        /// <value>The application base path.</value>
        public static string ApplicationBasePath
        {
            get { return FileFinder.ExecutablePath.Directory.FullName + Path.DirectorySeparatorChar; }
        }

        [TestSettingsSerialization(false)]
        public string SettingsFileName { get; set; }

		protected SettingsHolderBase(string fileName)
		{
			// A relative name is joined to the executable's directory, so "a.set" becomes the base
			// path plus "a.set".
			SettingsFileName = Path.Combine(ApplicationBasePath, fileName);
		}

		protected SettingsHolderBase()
		{
			// File.Exists is false for null, so until a path is set Reload leaves all values
			// unchanged.
			SettingsFileName = null; 
		}

		public void OpenFromFile(string fileFullPath)
		{
			SettingsFileName = fileFullPath;
			Reload();
		}

		public void Reload()
		{
			LoadObject(SettingsFileName, GetType());
		}

		public void Save()
		{
			SaveObject(SettingsFileName);
		}

		public void SaveAs(string fileToSaveTo)
		{
			SaveObject(fileToSaveTo);
		}

		protected virtual void SaveToStream(FileStream stream)
		{
			TestSettingsSerializer tsSerializer = new TestSettingsSerializer();
			tsSerializer.Serialize(stream, this);
		}

		protected virtual void LoadFromStream(FileStream stream)
		{
			TestSettingsSerializer tsSerializer = new TestSettingsSerializer();
			tsSerializer.Deserialize(stream, this);
		}

		private void SaveObject(string fName)
		{
			FileInfo fileInfo = new FileInfo(fName); 
			// Missing folders are created first so the stream can open. FileMode.Create overwrites
			// any existing file.
			if (!Directory.Exists(fileInfo.Directory.FullName)) {Directory.CreateDirectory(fileInfo.Directory.FullName);}
			FileStream fStream = new FileStream(fName, FileMode.Create);  

			try
			{
				SaveToStream(fStream);
			}
			finally
			{
				fStream.Close();
			}

		}

		private void LoadObject(string fName, Type objType)
		{
			// A missing file keeps the current values.
			if (!File.Exists(fName)) {return;}
			FileStream fStream = new FileStream(fName, FileMode.Open, FileAccess.Read, FileShare.Read);
			
			try
			{
				// Any error while reading is swallowed, so a bad file raises nothing to callers.
				LoadFromStream(fStream); 
			}
			catch(Exception)
			{
            }
			finally
			{
				fStream.Close();
			}
		}	
	}
}
