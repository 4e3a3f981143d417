/*
 * Exposes a fixed set of named icons as static BitmapSource properties, each loaded on first
 * access and then cached for the life of the process. Every getter passes a lowercase,
 * underscore-separated name without an extension to IconFunctions.GetImage, which appends ".ico",
 * builds a pack URI under the Icons folder of the Ixnedex.Resources.Common assembly, and decodes
 * the frame whose width times height is smallest. Each getter owns one backing field and shares no
 * state with the others. The only ordering rule sits inside GetImage, which makes sure the pack
 * scheme is registered before any URI is built.
 */
using Property = Ixnedex.Resources.Common.Properties.Resources;
using System.Windows.Media.Imaging;

namespace Ixnedex.Resources.Common {
    /// <summary>
    /// All members are static, so the cached images are shared by every caller in the application
    /// domain. Once a field is set, nothing in this class clears or reloads it.
    /// </summary>
    public static class Icons {

        /// <summary>
        /// Backing field for Accept. Null means the icon has not been loaded yet, and it stays null
        /// if loading throws, so the next read of Accept tries again.
        /// </summary>
        private static BitmapSource accept;

        /// <summary>
        /// Every read after the first successful load returns the same BitmapSource instance rather
        /// than a fresh one.
        /// </summary>
        public static BitmapSource Accept {
            get {
                // For "accept", GetImage finds no extension, so the resource read is
                // Icons/accept.ico. If that file holds 16x16 and 32x32 frames, with areas 256 and
                // 1024, the 16x16 frame is the one cached.
                if (accept == null) accept = IconFunctions.GetImage("accept");
                return accept;
            }
        }

        private static BitmapSource add;

        public static BitmapSource  Add {
            get {
                // The same check-then-assign pattern as Accept. Only the field and the resource
                // name change from here to the end of the class.
                if (add == null) add = IconFunctions.GetImage("add");
                return add;
            }
        }

        private static BitmapSource arrowDivide;

        public static BitmapSource  ArrowDivide {
            get {
                // Multi-word resource names use underscores, so ArrowDivide maps to
                // Icons/arrow_divide.ico. The property name and the file name must be kept in step
                // by hand when adding or renaming an icon.
                if (arrowDivide == null) arrowDivide = IconFunctions.GetImage("arrow_divide");
                return arrowDivide;
            }
        }

        private static BitmapSource arrowDown;

        public static BitmapSource  ArrowDown {
            get {
                if (arrowDown == null) arrowDown = IconFunctions.GetImage("arrow_down");
                return arrowDown;
            }
        }

        private static BitmapSource arrowIn;

        public static BitmapSource  ArrowIn {
            get {
                if (arrowIn == null) arrowIn = IconFunctions.GetImage("arrow_in");
                return arrowIn;
            }
        }

        private static BitmapSource arrowInout;

        public static BitmapSource  ArrowInout {
            get {
                if (arrowInout == null) arrowInout = IconFunctions.GetImage("arrow_inout");
                return arrowInout;
            }
        }

        private static BitmapSource arrowMerge;

        public static BitmapSource  ArrowMerge {
            get {
                if (arrowMerge == null) arrowMerge = IconFunctions.GetImage("arrow_merge");
                return arrowMerge;
            }
        }

        private static BitmapSource arrowSwitch;

        public static BitmapSource  ArrowSwitch {
            get {
                if (arrowSwitch == null) arrowSwitch = IconFunctions.GetImage("arrow_switch");
                return arrowSwitch;
            }
        }

        private static BitmapSource arrowUp;

        public static BitmapSource  ArrowUp {
            get {
                if (arrowUp == null) arrowUp = IconFunctions.GetImage("arrow_up");
                return arrowUp;
            }
        }

        private static BitmapSource chartCurve;

        public static BitmapSource  ChartCurve {
            get {
                if (chartCurve == null) chartCurve = IconFunctions.GetImage("chart_curve");
                return chartCurve;
            }
        }

        private static BitmapSource clockEdit;

        public static BitmapSource  ClockEdit {
            get {
                if (clockEdit == null) clockEdit = IconFunctions.GetImage("clock_edit");
                return clockEdit;
            }
        }

        private static BitmapSource clockGo;

        public static BitmapSource  ClockGo {
            get {
                if (clockGo == null) clockGo = IconFunctions.GetImage("clock_go");
                return clockGo;
            }
        }

        private static BitmapSource connect;

        public static BitmapSource  Connect {
            get {
                if (connect == null) connect = IconFunctions.GetImage("connect");
                return connect;
            }
        }

        private static BitmapSource controlPlay;

        public static BitmapSource  ControlPlay {
            get {
                if (controlPlay == null) controlPlay = IconFunctions.GetImage("control_play");
                return controlPlay;
            }
        }

        private static BitmapSource controlPlayBlue;

        public static BitmapSource  ControlPlayBlue {
            get {
                // control_play_blue is a separate resource from control_play, with its own cache
                // field, so both can be loaded and held at once.
                if (controlPlayBlue == null) controlPlayBlue = IconFunctions.GetImage("control_play_blue");
                return controlPlayBlue;
            }
        }

        private static BitmapSource controlRepeatBlue;

        public static BitmapSource  ControlRepeatBlue {
            get {
                if (controlRepeatBlue == null) controlRepeatBlue = IconFunctions.GetImage("control_repeat_blue");
                return controlRepeatBlue;
            }
        }

        private static BitmapSource cross;

        public static BitmapSource  Cross {
            get {
                if (cross == null) cross = IconFunctions.GetImage("cross");
                return cross;
            }
        }

        private static BitmapSource cut;

        public static BitmapSource  Cut {
            get {
                if (cut == null) cut = IconFunctions.GetImage("cut");
                return cut;
            }
        }

        private static BitmapSource delete;

        public static BitmapSource  Delete {
            get {
                if (delete == null) delete = IconFunctions.GetImage("delete");
                return delete;
            }
        }

        private static BitmapSource disconnect;

        public static BitmapSource  Disconnect {
            get {
                if (disconnect == null) disconnect = IconFunctions.GetImage("disconnect");
                return disconnect;
            }
        }

        private static BitmapSource disk;

        public static BitmapSource  Disk {
            get {
                if (disk == null) disk = IconFunctions.GetImage("disk");
                return disk;
            }
        }

        private static BitmapSource diskMultiple;

        public static BitmapSource  DiskMultiple {
            get {
                // Nothing is loaded until this getter runs, so if disk_multiple.ico is not among
                // the assembly's resources, the failure surfaces on this read rather than at
                // startup.
                if (diskMultiple == null) diskMultiple = IconFunctions.GetImage("disk_multiple");
                return diskMultiple;
            }
        }

        private static BitmapSource emailGo;

        public static BitmapSource  EmailGo {
            get {
                if (emailGo == null) emailGo = IconFunctions.GetImage("email_go");
                return emailGo;
            }
        }

        private static BitmapSource error;

        public static BitmapSource  Error {
            get {
                if (error == null) error = IconFunctions.GetImage("error");
                return error;
            }
        }

        private static BitmapSource errorGo;

        public static BitmapSource  ErrorGo {
            get {
                if (errorGo == null) errorGo = IconFunctions.GetImage("error_go");
                return errorGo;
            }
        }

        private static BitmapSource folder;

        public static BitmapSource  Folder {
            get {
                if (folder == null) folder = IconFunctions.GetImage("folder");
                return folder;
            }
        }

        private static BitmapSource folderEdit;

        public static BitmapSource  FolderEdit {
            get {
                if (folderEdit == null) folderEdit = IconFunctions.GetImage("folder_edit");
                return folderEdit;
            }
        }

        private static BitmapSource help;

        public static BitmapSource  Help {
            get {
                if (help == null) help = IconFunctions.GetImage("help");
                return help;
            }
        }

        private static BitmapSource information;

        public static BitmapSource  Information {
            get {
                if (information == null) information = IconFunctions.GetImage("information");
                return information;
            }
        }

        private static BitmapSource magnifier;

        public static BitmapSource  Magnifier {
            get {
                if (magnifier == null) magnifier = IconFunctions.GetImage("magnifier");
                return magnifier;
            }
        }

        private static BitmapSource page;

        public static BitmapSource  Page {
            get {
                if (page == null) page = IconFunctions.GetImage("page");
                return page;
            }
        }

        private static BitmapSource pageCopy;

        public static BitmapSource  PageCopy {
            get {
                if (pageCopy == null) pageCopy = IconFunctions.GetImage("page_copy");
                return pageCopy;
            }
        }

        private static BitmapSource pageWhite;

        public static BitmapSource  PageWhite {
            get {
                if (pageWhite == null) pageWhite = IconFunctions.GetImage("page_white");
                return pageWhite;
            }
        }

        private static BitmapSource pageWhiteCopy;

        public static BitmapSource  PageWhiteCopy {
            get {
                // Because the name has no extension, GetImage always takes the .ico branch. A name
                // such as page_white.png would instead go through BitmapImage and skip frame
                // selection.
                if (pageWhiteCopy == null) pageWhiteCopy = IconFunctions.GetImage("page_white_copy");
                return pageWhiteCopy;
            }
        }

        private static BitmapSource pageWhiteText;

        public static BitmapSource  PageWhiteText {
            get {
                if (pageWhiteText == null) pageWhiteText = IconFunctions.GetImage("page_white_text");
                return pageWhiteText;
            }
        }

        private static BitmapSource pastePlain;

        public static BitmapSource  PastePlain {
            get {
                if (pastePlain == null) pastePlain = IconFunctions.GetImage("paste_plain");
                return pastePlain;
            }
        }

        private static BitmapSource stop;

        public static BitmapSource  Stop {
            get {
                if (stop == null) stop = IconFunctions.GetImage("stop");
                return stop;
            }
        }

        private static BitmapSource textListNumbers;

        public static BitmapSource  TextListNumbers {
            get {
                // GetIconFrame compares frame areas exactly. If two frames in
                // text_list_numbers.ico share the smallest area, the one listed first in the file
                // is returned.
                if (textListNumbers == null) textListNumbers = IconFunctions.GetImage("text_list_numbers");
                return textListNumbers;
            }
        }

        private static BitmapSource textReplace;

        public static BitmapSource  TextReplace {
            get {
                if (textReplace == null) textReplace = IconFunctions.GetImage("text_replace");
                return textReplace;
            }
        }

        private static BitmapSource tick;

        public static BitmapSource  Tick {
            get {
                // A second read of Tick, like a repeat read of any getter here, does no URI
                // building or decoding; it only checks the field.
                if (tick == null) tick = IconFunctions.GetImage("tick");
                return tick;
            }
        }

        private static BitmapSource wrench;

        public static BitmapSource  Wrench {
            get {
                if (wrench == null) wrench = IconFunctions.GetImage("wrench");
                return wrench;
            }
        }

        private static BitmapSource leaf;

        public static BitmapSource  Leaf {
            get {
                // Leaf sits after Wrench rather than in alphabetical order. Position in the class
                // has no effect on loading, since each getter is independent.
                if (leaf == null) leaf = IconFunctions.GetImage("leaf");
                return leaf;
            }
        }

    }
}
