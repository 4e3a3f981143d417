namespace PersonalityEditor.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   The menu and toolbar images (blank placeholders in Resources\).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PersonalityEditor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap application_osx_terminal {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("application_osx_terminal", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap application_side_list {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("application_side_list", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap application_side_tree {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("application_side_tree", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap arrow_left {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_left", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap arrow_right {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_right", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap arrow_up {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_up", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap book_next {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("book_next", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap book_previous {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("book_previous", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap comment_edit {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("comment_edit", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap connect {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("connect", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap cross {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cross", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap cut {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cut", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap database_save {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("database_save", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap disconnect {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("disconnect", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap find {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("find", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap folder_go {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("folder_go", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap folder_page {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("folder_page", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap folder_table {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("folder_table", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap help {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("help", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap information {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("information", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap layout {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("layout", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap lightning {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lightning", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap page_copy {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("page_copy", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap page_delete {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("page_delete", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap page_paste {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("page_paste", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap page_save {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("page_save", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap prim {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("prim", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap report {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("report", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap resultset_first {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("resultset_first", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap resultset_last {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("resultset_last", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap resultset_next {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("resultset_next", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap resultset_previous {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("resultset_previous", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap script_go {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("script_go", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap spellcheck {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("spellcheck", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap table {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("table", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap table_save {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("table_save", resourceCulture)));
            }
        }
    }
}
