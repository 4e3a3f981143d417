using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Utils.Interfaces;

namespace SharedControls.FirmwareUpgrade
{
    /// <summary>
    /// Lists firmware from the shared release folder, with one category per release letter, in the
    /// order given by ReleaseLetters.
    /// </summary>
    public class IxnedexFirmwareFileGetter : IFirmwareFileGetter
    {
        public static string BaseRoot { get; set; } = System.Configuration.ConfigurationManager.AppSettings["FirmwareReleaseRoot"] ?? @"\\fileserver.example\Ixnedex\30_Engineering\TK3700_release";

        /// <summary>
        /// This array sets both which "&lt;letter&gt;-Release" folders are looked for and the order
        /// in which their categories are listed.
        /// </summary>
        static readonly char[] ReleaseLetters = new char[] { 'E', 'R', 'A', 'B', 'C', 'D', 'F', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
        /// <summary>
        /// A version folder is skipped if its name contains any of these strings anywhere, ignoring
        /// case, so "TK3700_" drops every folder with that prefix inside its name.
        /// </summary>
        static readonly string[] IgnoreVersionFolders = new string[] { "archive", "TK3700_" };

        const int DefaultMinEntries = 5;
        /// <summary>
        /// This is 30 days. Folders last written longer ago than this are only shown to make up the
        /// MinEntries count.
        /// </summary>
        static readonly TimeSpan DefaultMaximumAge = new TimeSpan(30, 0, 0, 0);
        
        /// <summary>
        /// The minimum amount of versions to get for each category
        /// </summary>
        public int MinEntries { get; set; }

        /// <summary>
        /// The maximum age of versions that we can list.<br />
        /// Only MinEntries number of versions over this amount will be returned.
        /// </summary>
        public TimeSpan MaximumAge { get; set; }
        
        public IxnedexFirmwareFileGetter()
        {
            MinEntries = DefaultMinEntries;
            MaximumAge = DefaultMaximumAge;
        }

        /// <summary>
        /// Gets all applicable file categories in the folder.
        /// </summary>
        /// <returns>An enumerable of firmware categories in the folder</returns>
        public IEnumerable<IFirmwareFileCategory> GetCategories()
        {
            foreach (var letter in ReleaseLetters)
            {
                yield return new IxnedexFirmwareFileCategory(letter, MinEntries, MaximumAge);
            }
        }

        /// <summary>
        /// Just a category of firmware files
        /// </summary>
        class IxnedexFirmwareFileCategory : IFirmwareFileCategory
        {
            /// <summary>
            /// Gets the name of this category
            /// </summary>
            public string Name
            {
                get { return string.Format("{0}-Release", ReleaseLetter); }
            }

            /// <summary>
            /// Gets the release letter for this category
            /// </summary>
            public char ReleaseLetter { get; private set; }

            /// <summary>
            /// The minimum amount of versions to get for each category
            /// </summary>
            public int MinEntries { get; private set; }

            /// <summary>
            /// The maximum age of versions that we can list.<br />
            /// Only MinEntries number of versions over this amount will be returned.
            /// </summary>
            public TimeSpan MaximumAge { get; private set; }

            /// <summary>
            /// Creates a new IxnedexFirmwareFileCategory
            /// </summary>
            /// <param name="releaseLetter">The release letter for this category</param>
            /// <param name="minEntries">The minimum amount of files to return. This many files will be returned regardless of maxAge</param>
            /// <param name="maxAge">The maximum age of the files to return</param>
            public IxnedexFirmwareFileCategory(char releaseLetter, int minEntries, TimeSpan maxAge)
            {
                ReleaseLetter = releaseLetter;
                MinEntries = minEntries;
                MaximumAge = maxAge;
            }

            /// <summary>
            /// Gets all applicable firmware versions in this category.
            /// </summary>
            /// <returns>An enumerable of firmware versions in the category</returns>
            public IEnumerable<IFirmwareFileVersion> GetVersions()
            {
                // The folder name comes from Name, so letter 'E' gives "E-Release" under BaseRoot.
                var dir = new DirectoryInfo(Path.Combine(BaseRoot, Name));
                if (!dir.Exists)
                {
                    // A missing release folder gives an empty list rather than an exception, so
                    // letters with no releases are still listed.
                    return new IFirmwareFileVersion[0];
                }

                // go through, ignore versions that match any string in the ignore array
                var listToReturn = new List<IFirmwareFileVersion>();
                var ignoredList = new List<IxnedexFirmwareFileVersion>();

                foreach (var subDir in dir.GetDirectories())
                {
                    bool ignore = false;
                    foreach (var toIgnore in IgnoreVersionFolders)
                    {
                        if (subDir.Name.IndexOf(toIgnore, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            ignore = true;
                            break;
                        }
                    }

                    if (!ignore)
                    {
                        // Age is measured from LastWriteTime, but older folders are ranked below
                        // by CreationTime, so the two orderings can differ.
                        if (DateTime.Now - subDir.LastWriteTime > MaximumAge)
                        {
                            ignoredList.Add(new IxnedexFirmwareFileVersion(subDir));
                        }
                        else
                        {
                            listToReturn.Add(new IxnedexFirmwareFileVersion(subDir));
                        }
                    }
                }

                // if we need, add some from the ignored more to listToReturn
                ignoredList.Sort((v1, v2) => v1.Directory.CreationTime.CompareTo(v2.Directory.CreationTime));

                // This tops the list up to MinEntries with the newest-created old folders, taken
                // from the end of the ascending sort. If the recent folders already number
                // MinEntries or more, no old folder is added.
                while (listToReturn.Count < MinEntries && ignoredList.Count > 0)
                {
                    listToReturn.Add(ignoredList[ignoredList.Count - 1]);
                    ignoredList.RemoveAt(ignoredList.Count - 1);
                }
                // This sorts by name in descending ordinal order, so "10" sorts before "9" and
                // version names need fixed-width numbers to order correctly.
                listToReturn.Sort((v1, v2) => v2.Name.CompareTo(v1.Name));

                return listToReturn;
            }
        }
        
        /// <summary>
        /// Just a folder that represents a firmware version
        /// </summary>
        class IxnedexFirmwareFileVersion : IFirmwareFileVersion
        {
            /// <summary>
            /// The name for this version
            /// </summary>
            public string Name
            {
                get { return Directory.Name; }
            }

            /// <summary>
            /// The directory for this version
            /// </summary>
            public DirectoryInfo Directory { get; private set; }

            /// <summary>
            /// Creates a new IxnedexFirmwareFileVersion
            /// </summary>
            /// <param name="dir">The version directory</param>
            public IxnedexFirmwareFileVersion(DirectoryInfo dir)
            {
                Directory = dir;
            }

            /// <summary>
            /// Gets the selected product for this version
            /// </summary>
            /// <param name="productID">The ProductID to get</param>
            /// <returns>The selected product for this version</returns>
            public IFirmwareFileProduct GetProduct(ushort productID)
            {
                return new IxnedexFirmwareFileProduct(Directory, productID);
            }
        }

        /// <summary>
        /// Just a folder grouping of firmware files based off the Product ID
        /// </summary>
        class IxnedexFirmwareFileProduct : IFirmwareFileProduct
        {
            // patterns that we like a lot for default
            static readonly string[] StringsWeLike = { "APP", "AMD8", "ST16", "AMD16", "SPI_8MB", "AUTO" };
            
            /// <summary>
            /// The root directory for this product
            /// </summary>
            public DirectoryInfo RootDirectory { get; private set; }

            /// <summary>
            /// The Product ID for this product
            /// </summary>
            public ushort ProductID { get; private set; }

            /// <summary>
            /// Creates a new IxnedexFirmwareFileProduct
            /// </summary>
            /// <param name="rootDir">The parent directory</param>
            /// <param name="productID">The ProductID</param>
            public IxnedexFirmwareFileProduct(DirectoryInfo rootDir, ushort productID)
            {
                RootDirectory = rootDir;
                ProductID = productID;
            }

            /// <summary>
            /// Gets all applicable firmware files in this product
            /// </summary>
            /// <returns>All applicable firmware files in this product</returns>
            public IEnumerable<FileInfo> GetFiles()
            {
                // The product ID is written as four uppercase hex digits, so 0x1A2 gives
                // "*01A2*.tkf" and a product folder named "tk01A2".
                var searchString = string.Format("*{0:X4}*.tkf", ProductID);
                var firmwareProductDir = new DirectoryInfo(Path.Combine(RootDirectory.FullName, string.Format("tk{0:X4}", ProductID)));
                if (firmwareProductDir.Exists)
                {
                    // list the archived folder
                    var dir = new DirectoryInfo(Path.Combine(firmwareProductDir.FullName, "firmware"));
                    if (dir.Exists)
                    {
                        // Files in the "firmware" subfolder are yielded before those in the
                        // product folder itself. GetDefaultFile keeps this order among files with
                        // equal scores only if the sort does too.
                        foreach (var firmware in dir.GetFiles(searchString, SearchOption.TopDirectoryOnly))
                        {
                            yield return firmware;
                        }
                    }
                    
                    // list the most recent folder
                    foreach (var firmware in firmwareProductDir.GetFiles(searchString, SearchOption.TopDirectoryOnly))
                    {
                        yield return firmware;
                    }
                }
            }
            
            /// <summary>
            /// Gets what we consider the default file that should be selected
            /// </summary>
            /// <returns>The default file that should be selected</returns>
            public FileInfo GetDefaultFile()
            {
                // This returns null when no matching file exists, and callers must handle that.
                var fileList = new List<FileInfo>(GetFiles());
                if (fileList.Count == 0)
                {
                    return null;
                }

                // The sort is ascending by score, so the highest-scoring file ends up last.
                // List.Sort is not stable, so which file wins a tie is not fixed.
                fileList.Sort((f1, f2) => GetHowMuchWeLikeFile(f1).CompareTo(GetHowMuchWeLikeFile(f2)));
                
                return fileList[fileList.Count - 1];
            }

            static int GetHowMuchWeLikeFile(FileInfo file)
            {
                int ret = 0;
                for (int i = 0; i < StringsWeLike.Length; i++)
                {
                    if (file.Name.IndexOf(StringsWeLike[i], StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        // Earlier patterns weigh more. With six patterns, "APP" adds 7 and "AUTO"
                        // adds 2, and matches add up, so "APP_AUTO" scores 9.
                        ret += StringsWeLike.Length - i + 1;
                    }
                }
                return ret;
            }
        }
    }
}
