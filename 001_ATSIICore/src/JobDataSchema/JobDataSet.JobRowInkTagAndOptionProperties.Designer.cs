#pragma warning disable 1591

namespace JobDataSchema {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class JobDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class JobRow : global::System.Data.DataRow {
            
            /// <summary>
            ///Gets or sets the value of the TopLibraryNameInk12 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk12 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk12\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk12Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the TopColorNameInk12 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk12 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk12\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk12Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the TopLibraryNameInk13 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk13 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk13\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk13Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the TopColorNameInk13 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk13 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk13\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk13Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the TopLibraryNameInk14 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk14 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk14\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk14Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the TopColorNameInk14 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk14 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk14\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk14Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the TopLibraryNameInk15 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk15 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk15\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk15Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the TopColorNameInk15 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk15 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk15\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk15Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the TopLibraryNameInk16 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk16 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk16\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk16Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the TopColorNameInk16 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk16 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk16\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk16Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk1 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk1 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk1\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk1Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk1 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk1 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk1\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk1Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk2 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk2 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk2\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk2Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk2 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk2 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk2\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk2Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk3 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk3 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk3\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk3Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk3 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk3 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk3\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk3Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk4 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk4 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk4\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk4Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk4 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk4 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk4\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk4Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk5 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk5 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk5\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk5Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk5 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk5 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk5\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk5Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk6 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk6 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk6\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk6Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk6 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk6 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk6\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk6Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk7 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk7 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk7\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk7Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk7 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk7 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk7\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk7Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk8 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk8 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk8\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk8Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk8 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk8 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk8\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk8Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk9 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk9 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk9\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk9Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk9 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk9 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk9\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk9Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk10 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk10 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk10\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk10Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk10 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk10 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk10\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk10Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk11 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk11 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk11\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk11Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk11 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk11 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk11\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk11Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk12 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk12 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk12\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk12Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk12 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk12 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk12\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk12Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk13 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk13 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk13\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk13Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk13 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk13 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk13\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk13Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk14 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk14 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk14\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk14Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk14 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk14 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk14\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk14Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk15 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk15 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk15\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk15Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk15 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk15 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk15\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk15Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomLibraryNameInk16 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomLibraryNameInk16 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomLibraryNameInk16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomLibraryNameInk16\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomLibraryNameInk16Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BottomColorNameInk16 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BottomColorNameInk16 {
                get {
                    try {
                        return ((string)(this[this.tableJob.BottomColorNameInk16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BottomColorNameInk16\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BottomColorNameInk16Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag1 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag1 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag1\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag1Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag2 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag2 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag2\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag2Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag3 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag3 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag3\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag3Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag4 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag4 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag4\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag4Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag5 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag5 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag5\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag5Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag6 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag6 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag6\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag6Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag7 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag7 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag7\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag7Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag8 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag8 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag8\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag8Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag9 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag9 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag9\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag9Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag10 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag10 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag10\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag10Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag11 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag11 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag11\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag11Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag12 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag12 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag12\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag12Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag13 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag13 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag13\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag13Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag14 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag14 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag14\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag14Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag15 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag15 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag15\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag15Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag16 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag16 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag16\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag16Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag17 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag17 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag17Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag17\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag17Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the JobTag18 column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobTag18 {
                get {
                    try {
                        return ((string)(this[this.tableJob.JobTag18Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobTag18\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.JobTag18Column] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the FrontColorBarLocation column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FrontColorBarLocation {
                get {
                    return ((int)(this[this.tableJob.FrontColorBarLocationColumn]));
                }
                set {
                    this[this.tableJob.FrontColorBarLocationColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the BackColorBarLocation column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BackColorBarLocation {
                get {
                    return ((int)(this[this.tableJob.BackColorBarLocationColumn]));
                }
                set {
                    this[this.tableJob.BackColorBarLocationColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the AssumePaperBeforeFirstPatch column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AssumePaperBeforeFirstPatch {
                get {
                    try {
                        return ((bool)(this[this.tableJob.AssumePaperBeforeFirstPatchColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AssumePaperBeforeFirstPatch\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.AssumePaperBeforeFirstPatchColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the ReStateAllSheetOnOK column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReStateAllSheetOnOK {
                get {
                    try {
                        return ((bool)(this[this.tableJob.ReStateAllSheetOnOKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReStateAllSheetOnOK\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ReStateAllSheetOnOKColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the IlluminantObserver column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IlluminantObserver {
                get {
                    try {
                        return ((int)(this[this.tableJob.IlluminantObserverColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IlluminantObserver\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.IlluminantObserverColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the DefaultDeltaECalculation column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DefaultDeltaECalculation {
                get {
                    try {
                        return ((int)(this[this.tableJob.DefaultDeltaECalculationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefaultDeltaECalculation\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.DefaultDeltaECalculationColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
