/*
 * Keeps a process-wide list of file names, most recent first, capped at MaxRecentFiles, which
 * defaults to 8.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Utilities;

namespace PlaybackEditor
{
    public static class RecentFiles
    {
        public static ObservableCollection<string> FileList { get; set; }
        public static int MaxRecentFiles { get; set; }

        static RecentFiles()
        {
            FileList = new System.Collections.ObjectModel.ObservableCollection<string>();
            MaxRecentFiles = 8;
        }
        public static void Add(string filename)
        {
            // Removing an existing copy first keeps each name in the list at most once and moves a
            // reopened file to the front.
            if (FileList.Contains(filename))
                FileList.Remove(filename);
            FileList.AddFirst(filename);

            // For example, a ninth distinct name with the cap at 8 gives a count of 9, so one
            // entry is dropped from the end.
            while (FileList.Count > MaxRecentFiles)
                FileList.RemoveLast();
        }
    }
}
