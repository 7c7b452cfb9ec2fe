namespace AlraLio.UI {
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class AlraLioUIStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AlraLioUIStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlraLio.UI.AlraLioUIStrings", typeof(AlraLioUIStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Application Error.
        /// </summary>
        internal static string Application_Error {
            get {
                return ResourceManager.GetString("Application Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Are You sure you would like to permanently delete this item?.
        /// </summary>
        internal static string Are_You_sure_you_would_like_to_permanently_delete_this_item_ {
            get {
                return ResourceManager.GetString("Are You sure you would like to permanently delete this item?", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirm Delete.
        /// </summary>
        internal static string Confirm_Delete {
            get {
                return ResourceManager.GetString("Confirm Delete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter Name.
        /// </summary>
        internal static string Enter_Name {
            get {
                return ResourceManager.GetString("Enter Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ERROR.
        /// </summary>
        internal static string ERROR {
            get {
                return ResourceManager.GetString("ERROR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to File name can not be empty. Please try again.
        /// </summary>
        internal static string File_name_can_not_be_empty__Please_try_again {
            get {
                return ResourceManager.GetString("File name can not be empty. Please try again", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to File name can not contain the following characters /\?:*&lt;&gt;|.
        /// </summary>
        internal static string File_name_can_not_contain_the_following_characters_________ {
            get {
                return ResourceManager.GetString("File name can not contain the following characters /\\?:*<>|", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Find {0}.
        /// </summary>
        internal static string Find__0_ {
            get {
                return ResourceManager.GetString("Find {0}", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Full.
        /// </summary>
        internal static string Full {
            get {
                return ResourceManager.GetString("Full", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Half.
        /// </summary>
        internal static string Half {
            get {
                return ResourceManager.GetString("Half", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HIRANGANA.
        /// </summary>
        internal static string HiranganaCharacter {
            get {
                return ResourceManager.GetString("HiranganaCharacter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Item {0} of {1} selected.
        /// </summary>
        internal static string Item__0__of__1__selected {
            get {
                return ResourceManager.GetString("Item {0} of {1} selected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FULL.
        /// </summary>
        internal static string JapaneseFullCharacter {
            get {
                return ResourceManager.GetString("JapaneseFullCharacter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HALF.
        /// </summary>
        internal static string JapaneseHalfCharacter {
            get {
                return ResourceManager.GetString("JapaneseHalfCharacter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to KATAKANA.
        /// </summary>
        internal static string KatakanaCharacter {
            get {
                return ResourceManager.GetString("KatakanaCharacter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SHEET {0} OF {1}.
        /// </summary>
        internal static string LblSheet_SHEET__0__OF__1_ {
            get {
                return ResourceManager.GetString("LblSheet.SHEET {0} OF {1}", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No item selected.
        /// </summary>
        internal static string ListBoxTouchScreenUserControl_NoItemSelected {
            get {
                return ResourceManager.GetString("ListBoxTouchScreenUserControl.NoItemSelected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No page currently exists.
        /// </summary>
        internal static string ListBoxTouchScreenUserControl_NoPageSelected {
            get {
                return ResourceManager.GetString("ListBoxTouchScreenUserControl.NoPageSelected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Loading...
        /// </summary>
        internal static string Loading___ {
            get {
                return ResourceManager.GetString("Loading...", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New Job.
        /// </summary>
        internal static string New_Job {
            get {
                return ResourceManager.GetString("New Job", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Open File.
        /// </summary>
        internal static string Open_File {
            get {
                return ResourceManager.GetString("Open File", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scroll Control( {0} ).
        /// </summary>
        internal static string ScalablePanelScroll_Scroll_Control___0___ {
            get {
                return ResourceManager.GetString("ScalablePanelScroll.Scroll Control( {0} )", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Export {0}.
        /// </summary>
        internal static string Shower_Export__0_ {
            get {
                return ResourceManager.GetString("Shower.Export {0}", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Import {0}.
        /// </summary>
        internal static string Shower_Import__0_ {
            get {
                return ResourceManager.GetString("Shower.Import {0}", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TARGETS LIBRARY.
        /// </summary>
        internal static string TARGETS_LIBRARY {
            get {
                return ResourceManager.GetString("TARGETS LIBRARY", resourceCulture);
            }
        }
    }
}
