namespace JobDataSchema {
    
    
    /// <summary>
    /// The members of the typed data set that no other part declares: the Job rows' remaining typed
    /// accessors, the Job table's row plumbing, and the Version table.
    /// </summary>
    public partial class JobDataSet : global::System.Data.DataSet {
        
        public partial class JobDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public JobRow NewJobRow() {
                return ((JobRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new JobRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(JobRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.jobRowChangedHandler != null)) {
                    this.jobRowChangedHandler(this, new JobRowChangeEvent(((JobRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.jobRowChangingHandler != null)) {
                    this.jobRowChangingHandler(this, new JobRowChangeEvent(((JobRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.jobRowDeletedHandler != null)) {
                    this.jobRowDeletedHandler(this, new JobRowChangeEvent(((JobRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.jobRowDeletingHandler != null)) {
                    this.jobRowDeletingHandler(this, new JobRowChangeEvent(((JobRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveJobRow(JobRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class JobRow : global::System.Data.DataRow {
            
            private JobDataTable tableJob;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal JobRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableJob = ((JobDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableJob.NameColumn]));
                }
                set {
                    this[this.tableJob.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PressName {
                get {
                    return ((string)(this[this.tableJob.PressNameColumn]));
                }
                set {
                    this[this.tableJob.PressNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SheetLength {
                get {
                    return ((double)(this[this.tableJob.SheetLengthColumn]));
                }
                set {
                    this[this.tableJob.SheetLengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PaperReflsLibraryName {
                get {
                    return ((string)(this[this.tableJob.PaperReflsLibraryNameColumn]));
                }
                set {
                    this[this.tableJob.PaperReflsLibraryNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PaperReflsColorName {
                get {
                    return ((string)(this[this.tableJob.PaperReflsColorNameColumn]));
                }
                set {
                    this[this.tableJob.PaperReflsColorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BackPaperReflsLibraryName {
                get {
                    try {
                        return ((string)(this[this.tableJob.BackPaperReflsLibraryNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BackPaperReflsLibraryName\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BackPaperReflsLibraryNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BackPaperReflsColorName {
                get {
                    try {
                        return ((string)(this[this.tableJob.BackPaperReflsColorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BackPaperReflsColorName\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BackPaperReflsColorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FrontColorBarTop {
                get {
                    try {
                        return ((string)(this[this.tableJob.FrontColorBarTopColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FrontColorBarTop\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.FrontColorBarTopColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FrontColorBarBottom {
                get {
                    try {
                        return ((string)(this[this.tableJob.FrontColorBarBottomColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FrontColorBarBottom\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.FrontColorBarBottomColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BackColorBarTop {
                get {
                    try {
                        return ((string)(this[this.tableJob.BackColorBarTopColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BackColorBarTop\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BackColorBarTopColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BackColorBarBottom {
                get {
                    try {
                        return ((string)(this[this.tableJob.BackColorBarBottomColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BackColorBarBottom\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BackColorBarBottomColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk1 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk1\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk1 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk1\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk2 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk2\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk2 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk2\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk3 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk3\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk3 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk3\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk4 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk4\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk4 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk4\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk5 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk5\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk5 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk5\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk6 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk6\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk6 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk6\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk7 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk7\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk7 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk7\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk8 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk8\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk8 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk8\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk9 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk9\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk9 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk9\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk10 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk10\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk10 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk10\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopLibraryNameInk11 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopLibraryNameInk11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopLibraryNameInk11\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopLibraryNameInk11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TopColorNameInk11 {
                get {
                    try {
                        return ((string)(this[this.tableJob.TopColorNameInk11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TopColorNameInk11\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TopColorNameInk11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DensityStatus {
                get {
                    try {
                        return ((int)(this[this.tableJob.DensityStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DensityStatus\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.DensityStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseDensityOnlyDuringMakeReady {
                get {
                    try {
                        return ((bool)(this[this.tableJob.UseDensityOnlyDuringMakeReadyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseDensityOnlyDuringMakeReady\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.UseDensityOnlyDuringMakeReadyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool MinusPaper {
                get {
                    try {
                        return ((bool)(this[this.tableJob.MinusPaperColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinusPaper\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.MinusPaperColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LDeltaECMC {
                get {
                    try {
                        return ((double)(this[this.tableJob.LDeltaECMCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LDeltaECMC\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.LDeltaECMCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CDeltaECMC {
                get {
                    try {
                        return ((double)(this[this.tableJob.CDeltaECMCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CDeltaECMC\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.CDeltaECMCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LDeltaECIE94 {
                get {
                    try {
                        return ((double)(this[this.tableJob.LDeltaECIE94Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LDeltaECIE94\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.LDeltaECIE94Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LDeltaECIE2000 {
                get {
                    try {
                        return ((double)(this[this.tableJob.LDeltaECIE2000Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LDeltaECIE2000\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.LDeltaECIE2000Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CDeltaECIE94 {
                get {
                    try {
                        return ((double)(this[this.tableJob.CDeltaECIE94Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CDeltaECIE94\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.CDeltaECIE94Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CDeltaECIE2000 {
                get {
                    try {
                        return ((double)(this[this.tableJob.CDeltaECIE2000Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CDeltaECIE2000\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.CDeltaECIE2000Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VerbalColorType {
                get {
                    try {
                        return ((int)(this[this.tableJob.VerbalColorTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VerbalColorType\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.VerbalColorTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CompensationFactorForDotGain {
                get {
                    try {
                        return ((double)(this[this.tableJob.CompensationFactorForDotGainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompensationFactorForDotGain\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.CompensationFactorForDotGainColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double FrontWideTolFactor {
                get {
                    try {
                        return ((double)(this[this.tableJob.FrontWideTolFactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FrontWideTolFactor\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.FrontWideTolFactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double BackWideTolFactor {
                get {
                    try {
                        return ((double)(this[this.tableJob.BackWideTolFactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BackWideTolFactor\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.BackWideTolFactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProfileTargetName {
                get {
                    try {
                        return ((string)(this[this.tableJob.ProfileTargetNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileTargetName\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileTargetNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sbyte ProfileOptionsBlackGenType {
                get {
                    try {
                        return ((sbyte)(this[this.tableJob.ProfileOptionsBlackGenTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileOptionsBlackGenType\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileOptionsBlackGenTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProfileOptionsBlackGenAmount {
                get {
                    try {
                        return ((int)(this[this.tableJob.ProfileOptionsBlackGenAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileOptionsBlackGenAmount\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileOptionsBlackGenAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sbyte ProfileOptionsBlackCurveType {
                get {
                    try {
                        return ((sbyte)(this[this.tableJob.ProfileOptionsBlackCurveTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileOptionsBlackCurveType\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileOptionsBlackCurveTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProfileOptionsBlackInkMax {
                get {
                    try {
                        return ((int)(this[this.tableJob.ProfileOptionsBlackInkMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileOptionsBlackInkMax\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileOptionsBlackInkMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProfileOptionsTotalInkMax {
                get {
                    try {
                        return ((int)(this[this.tableJob.ProfileOptionsTotalInkMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileOptionsTotalInkMax\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileOptionsTotalInkMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sbyte ProfileOptionsRenderingIntent {
                get {
                    try {
                        return ((sbyte)(this[this.tableJob.ProfileOptionsRenderingIntentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileOptionsRenderingIntent\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileOptionsRenderingIntentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProfileOptionsTableResolution {
                get {
                    try {
                        return ((int)(this[this.tableJob.ProfileOptionsTableResolutionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileOptionsTableResolution\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileOptionsTableResolutionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProfileEnvProfileFolderName {
                get {
                    try {
                        return ((string)(this[this.tableJob.ProfileEnvProfileFolderNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileEnvProfileFolderName\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileEnvProfileFolderNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProfileEnvMeasuredDataFolderName {
                get {
                    try {
                        return ((string)(this[this.tableJob.ProfileEnvMeasuredDataFolderNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileEnvMeasuredDataFolderName\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileEnvMeasuredDataFolderNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProfileEnvProfileFileName {
                get {
                    try {
                        return ((string)(this[this.tableJob.ProfileEnvProfileFileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileEnvProfileFileName\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileEnvProfileFileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProfileEnvMeasuedDataFileName {
                get {
                    try {
                        return ((string)(this[this.tableJob.ProfileEnvMeasuedDataFileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileEnvMeasuedDataFileName\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileEnvMeasuedDataFileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ProfileEnvSaveProfileFile {
                get {
                    try {
                        return ((bool)(this[this.tableJob.ProfileEnvSaveProfileFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileEnvSaveProfileFile\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileEnvSaveProfileFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ProfileEnvSaveMeasuredData {
                get {
                    try {
                        return ((bool)(this[this.tableJob.ProfileEnvSaveMeasuredDataColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileEnvSaveMeasuredData\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileEnvSaveMeasuredDataColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sbyte ProfileEnvFileFormat {
                get {
                    try {
                        return ((sbyte)(this[this.tableJob.ProfileEnvFileFormatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileEnvFileFormat\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileEnvFileFormatColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ProfileEnvDensityRangeTolerance {
                get {
                    try {
                        return ((double)(this[this.tableJob.ProfileEnvDensityRangeToleranceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileEnvDensityRangeTolerance\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileEnvDensityRangeToleranceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ProfileEnvDensityBtnDisabled {
                get {
                    try {
                        return ((bool)(this[this.tableJob.ProfileEnvDensityBtnDisabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileEnvDensityBtnDisabled\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileEnvDensityBtnDisabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ProfileEnvDensityRangeWarning {
                get {
                    try {
                        return ((bool)(this[this.tableJob.ProfileEnvDensityRangeWarningColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileEnvDensityRangeWarning\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileEnvDensityRangeWarningColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProfileEnvDudMaxNumber {
                get {
                    try {
                        return ((int)(this[this.tableJob.ProfileEnvDudMaxNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileEnvDudMaxNumber\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileEnvDudMaxNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ProfileEnvDudFixReminder {
                get {
                    try {
                        return ((bool)(this[this.tableJob.ProfileEnvDudFixReminderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileEnvDudFixReminder\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileEnvDudFixReminderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ProfileEnvDudShowViewer {
                get {
                    try {
                        return ((bool)(this[this.tableJob.ProfileEnvDudShowViewerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProfileEnvDudShowViewer\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.ProfileEnvDudShowViewerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TrackingGraytintG7NeutralDensity {
                get {
                    try {
                        return ((int)(this[this.tableJob.TrackingGraytintG7NeutralDensityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TrackingGraytintG7NeutralDensity\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.TrackingGraytintG7NeutralDensityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CalSpaceType {
                get {
                    try {
                        return ((int)(this[this.tableJob.CalSpaceTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CalSpaceType\' in table \'Job\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableJob.CalSpaceTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBackPaperReflsLibraryNameNull() {
                return this.IsNull(this.tableJob.BackPaperReflsLibraryNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBackPaperReflsLibraryNameNull() {
                this[this.tableJob.BackPaperReflsLibraryNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBackPaperReflsColorNameNull() {
                return this.IsNull(this.tableJob.BackPaperReflsColorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBackPaperReflsColorNameNull() {
                this[this.tableJob.BackPaperReflsColorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFrontColorBarTopNull() {
                return this.IsNull(this.tableJob.FrontColorBarTopColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFrontColorBarTopNull() {
                this[this.tableJob.FrontColorBarTopColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFrontColorBarBottomNull() {
                return this.IsNull(this.tableJob.FrontColorBarBottomColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFrontColorBarBottomNull() {
                this[this.tableJob.FrontColorBarBottomColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBackColorBarTopNull() {
                return this.IsNull(this.tableJob.BackColorBarTopColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBackColorBarTopNull() {
                this[this.tableJob.BackColorBarTopColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBackColorBarBottomNull() {
                return this.IsNull(this.tableJob.BackColorBarBottomColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBackColorBarBottomNull() {
                this[this.tableJob.BackColorBarBottomColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk1Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk1Null() {
                this[this.tableJob.TopLibraryNameInk1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk1Null() {
                return this.IsNull(this.tableJob.TopColorNameInk1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk1Null() {
                this[this.tableJob.TopColorNameInk1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk2Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk2Null() {
                this[this.tableJob.TopLibraryNameInk2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk2Null() {
                return this.IsNull(this.tableJob.TopColorNameInk2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk2Null() {
                this[this.tableJob.TopColorNameInk2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk3Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk3Null() {
                this[this.tableJob.TopLibraryNameInk3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk3Null() {
                return this.IsNull(this.tableJob.TopColorNameInk3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk3Null() {
                this[this.tableJob.TopColorNameInk3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk4Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk4Null() {
                this[this.tableJob.TopLibraryNameInk4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk4Null() {
                return this.IsNull(this.tableJob.TopColorNameInk4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk4Null() {
                this[this.tableJob.TopColorNameInk4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk5Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk5Null() {
                this[this.tableJob.TopLibraryNameInk5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk5Null() {
                return this.IsNull(this.tableJob.TopColorNameInk5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk5Null() {
                this[this.tableJob.TopColorNameInk5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk6Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk6Null() {
                this[this.tableJob.TopLibraryNameInk6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk6Null() {
                return this.IsNull(this.tableJob.TopColorNameInk6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk6Null() {
                this[this.tableJob.TopColorNameInk6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk7Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk7Null() {
                this[this.tableJob.TopLibraryNameInk7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk7Null() {
                return this.IsNull(this.tableJob.TopColorNameInk7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk7Null() {
                this[this.tableJob.TopColorNameInk7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk8Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk8Null() {
                this[this.tableJob.TopLibraryNameInk8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk8Null() {
                return this.IsNull(this.tableJob.TopColorNameInk8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk8Null() {
                this[this.tableJob.TopColorNameInk8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk9Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk9Null() {
                this[this.tableJob.TopLibraryNameInk9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk9Null() {
                return this.IsNull(this.tableJob.TopColorNameInk9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk9Null() {
                this[this.tableJob.TopColorNameInk9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk10Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk10Null() {
                this[this.tableJob.TopLibraryNameInk10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk10Null() {
                return this.IsNull(this.tableJob.TopColorNameInk10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk10Null() {
                this[this.tableJob.TopColorNameInk10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk11Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk11Null() {
                this[this.tableJob.TopLibraryNameInk11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk11Null() {
                return this.IsNull(this.tableJob.TopColorNameInk11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk11Null() {
                this[this.tableJob.TopColorNameInk11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk12Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk12Null() {
                this[this.tableJob.TopLibraryNameInk12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk12Null() {
                return this.IsNull(this.tableJob.TopColorNameInk12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk12Null() {
                this[this.tableJob.TopColorNameInk12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk13Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk13Null() {
                this[this.tableJob.TopLibraryNameInk13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk13Null() {
                return this.IsNull(this.tableJob.TopColorNameInk13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk13Null() {
                this[this.tableJob.TopColorNameInk13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk14Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk14Null() {
                this[this.tableJob.TopLibraryNameInk14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk14Null() {
                return this.IsNull(this.tableJob.TopColorNameInk14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk14Null() {
                this[this.tableJob.TopColorNameInk14Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class VersionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnProject;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionDataTable() {
                this.TableName = "Version";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VersionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected VersionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectColumn {
                get {
                    return this.columnProject;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow this[int index] {
                get {
                    return ((VersionRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddVersionRow(VersionRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow AddVersionRow(int Project) {
                VersionRow rowVersionRow = ((VersionRow)(this.NewRow()));
                rowVersionRow.ItemArray = new object[] {
                        Project};
                this.Rows.Add(rowVersionRow);
                return rowVersionRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                VersionDataTable cln = ((VersionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new VersionDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProject = base.Columns["Project"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProject = new global::System.Data.DataColumn("Project", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProject);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow NewVersionRow() {
                return ((VersionRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VersionRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(VersionRow);
            }
        }
    }
}
