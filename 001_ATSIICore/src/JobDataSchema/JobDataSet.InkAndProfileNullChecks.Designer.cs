namespace JobDataSchema {
    public partial class JobDataSet : global::System.Data.DataSet {
        public partial class JobRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk15Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk15Null() {
                this[this.tableJob.TopLibraryNameInk15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk15Null() {
                return this.IsNull(this.tableJob.TopColorNameInk15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk15Null() {
                this[this.tableJob.TopColorNameInk15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopLibraryNameInk16Null() {
                return this.IsNull(this.tableJob.TopLibraryNameInk16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopLibraryNameInk16Null() {
                this[this.tableJob.TopLibraryNameInk16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTopColorNameInk16Null() {
                return this.IsNull(this.tableJob.TopColorNameInk16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTopColorNameInk16Null() {
                this[this.tableJob.TopColorNameInk16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk1Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk1Null() {
                this[this.tableJob.BottomLibraryNameInk1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk1Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk1Null() {
                this[this.tableJob.BottomColorNameInk1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk2Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk2Null() {
                this[this.tableJob.BottomLibraryNameInk2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk2Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk2Null() {
                this[this.tableJob.BottomColorNameInk2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk3Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk3Null() {
                this[this.tableJob.BottomLibraryNameInk3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk3Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk3Null() {
                this[this.tableJob.BottomColorNameInk3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk4Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk4Null() {
                this[this.tableJob.BottomLibraryNameInk4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk4Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk4Null() {
                this[this.tableJob.BottomColorNameInk4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk5Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk5Null() {
                this[this.tableJob.BottomLibraryNameInk5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk5Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk5Null() {
                this[this.tableJob.BottomColorNameInk5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk6Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk6Null() {
                this[this.tableJob.BottomLibraryNameInk6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk6Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk6Null() {
                this[this.tableJob.BottomColorNameInk6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk7Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk7Null() {
                this[this.tableJob.BottomLibraryNameInk7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk7Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk7Null() {
                this[this.tableJob.BottomColorNameInk7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk8Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk8Null() {
                this[this.tableJob.BottomLibraryNameInk8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk8Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk8Null() {
                this[this.tableJob.BottomColorNameInk8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk9Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk9Null() {
                this[this.tableJob.BottomLibraryNameInk9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk9Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk9Null() {
                this[this.tableJob.BottomColorNameInk9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk10Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk10Null() {
                this[this.tableJob.BottomLibraryNameInk10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk10Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk10Null() {
                this[this.tableJob.BottomColorNameInk10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk11Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk11Null() {
                this[this.tableJob.BottomLibraryNameInk11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk11Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk11Null() {
                this[this.tableJob.BottomColorNameInk11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk12Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk12Null() {
                this[this.tableJob.BottomLibraryNameInk12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk12Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk12Null() {
                this[this.tableJob.BottomColorNameInk12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk13Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk13Null() {
                this[this.tableJob.BottomLibraryNameInk13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk13Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk13Null() {
                this[this.tableJob.BottomColorNameInk13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk14Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk14Null() {
                this[this.tableJob.BottomLibraryNameInk14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk14Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk14Null() {
                this[this.tableJob.BottomColorNameInk14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk15Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk15Null() {
                this[this.tableJob.BottomLibraryNameInk15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk15Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk15Null() {
                this[this.tableJob.BottomColorNameInk15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomLibraryNameInk16Null() {
                return this.IsNull(this.tableJob.BottomLibraryNameInk16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomLibraryNameInk16Null() {
                this[this.tableJob.BottomLibraryNameInk16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBottomColorNameInk16Null() {
                return this.IsNull(this.tableJob.BottomColorNameInk16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBottomColorNameInk16Null() {
                this[this.tableJob.BottomColorNameInk16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag1Null() {
                return this.IsNull(this.tableJob.JobTag1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag1Null() {
                this[this.tableJob.JobTag1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag2Null() {
                return this.IsNull(this.tableJob.JobTag2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag2Null() {
                this[this.tableJob.JobTag2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag3Null() {
                return this.IsNull(this.tableJob.JobTag3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag3Null() {
                this[this.tableJob.JobTag3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag4Null() {
                return this.IsNull(this.tableJob.JobTag4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag4Null() {
                this[this.tableJob.JobTag4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag5Null() {
                return this.IsNull(this.tableJob.JobTag5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag5Null() {
                this[this.tableJob.JobTag5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag6Null() {
                return this.IsNull(this.tableJob.JobTag6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag6Null() {
                this[this.tableJob.JobTag6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag7Null() {
                return this.IsNull(this.tableJob.JobTag7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag7Null() {
                this[this.tableJob.JobTag7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag8Null() {
                return this.IsNull(this.tableJob.JobTag8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag8Null() {
                this[this.tableJob.JobTag8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag9Null() {
                return this.IsNull(this.tableJob.JobTag9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag9Null() {
                this[this.tableJob.JobTag9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag10Null() {
                return this.IsNull(this.tableJob.JobTag10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag10Null() {
                this[this.tableJob.JobTag10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag11Null() {
                return this.IsNull(this.tableJob.JobTag11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag11Null() {
                this[this.tableJob.JobTag11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag12Null() {
                return this.IsNull(this.tableJob.JobTag12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag12Null() {
                this[this.tableJob.JobTag12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag13Null() {
                return this.IsNull(this.tableJob.JobTag13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag13Null() {
                this[this.tableJob.JobTag13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag14Null() {
                return this.IsNull(this.tableJob.JobTag14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag14Null() {
                this[this.tableJob.JobTag14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag15Null() {
                return this.IsNull(this.tableJob.JobTag15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag15Null() {
                this[this.tableJob.JobTag15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag16Null() {
                return this.IsNull(this.tableJob.JobTag16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag16Null() {
                this[this.tableJob.JobTag16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag17Null() {
                return this.IsNull(this.tableJob.JobTag17Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag17Null() {
                this[this.tableJob.JobTag17Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTag18Null() {
                return this.IsNull(this.tableJob.JobTag18Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTag18Null() {
                this[this.tableJob.JobTag18Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAssumePaperBeforeFirstPatchNull() {
                return this.IsNull(this.tableJob.AssumePaperBeforeFirstPatchColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAssumePaperBeforeFirstPatchNull() {
                this[this.tableJob.AssumePaperBeforeFirstPatchColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReStateAllSheetOnOKNull() {
                return this.IsNull(this.tableJob.ReStateAllSheetOnOKColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReStateAllSheetOnOKNull() {
                this[this.tableJob.ReStateAllSheetOnOKColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIlluminantObserverNull() {
                return this.IsNull(this.tableJob.IlluminantObserverColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIlluminantObserverNull() {
                this[this.tableJob.IlluminantObserverColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefaultDeltaECalculationNull() {
                return this.IsNull(this.tableJob.DefaultDeltaECalculationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefaultDeltaECalculationNull() {
                this[this.tableJob.DefaultDeltaECalculationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDensityStatusNull() {
                return this.IsNull(this.tableJob.DensityStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDensityStatusNull() {
                this[this.tableJob.DensityStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseDensityOnlyDuringMakeReadyNull() {
                return this.IsNull(this.tableJob.UseDensityOnlyDuringMakeReadyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseDensityOnlyDuringMakeReadyNull() {
                this[this.tableJob.UseDensityOnlyDuringMakeReadyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMinusPaperNull() {
                return this.IsNull(this.tableJob.MinusPaperColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMinusPaperNull() {
                this[this.tableJob.MinusPaperColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLDeltaECMCNull() {
                return this.IsNull(this.tableJob.LDeltaECMCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLDeltaECMCNull() {
                this[this.tableJob.LDeltaECMCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCDeltaECMCNull() {
                return this.IsNull(this.tableJob.CDeltaECMCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCDeltaECMCNull() {
                this[this.tableJob.CDeltaECMCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLDeltaECIE94Null() {
                return this.IsNull(this.tableJob.LDeltaECIE94Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLDeltaECIE94Null() {
                this[this.tableJob.LDeltaECIE94Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLDeltaECIE2000Null() {
                return this.IsNull(this.tableJob.LDeltaECIE2000Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLDeltaECIE2000Null() {
                this[this.tableJob.LDeltaECIE2000Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCDeltaECIE94Null() {
                return this.IsNull(this.tableJob.CDeltaECIE94Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCDeltaECIE94Null() {
                this[this.tableJob.CDeltaECIE94Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCDeltaECIE2000Null() {
                return this.IsNull(this.tableJob.CDeltaECIE2000Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCDeltaECIE2000Null() {
                this[this.tableJob.CDeltaECIE2000Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVerbalColorTypeNull() {
                return this.IsNull(this.tableJob.VerbalColorTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVerbalColorTypeNull() {
                this[this.tableJob.VerbalColorTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompensationFactorForDotGainNull() {
                return this.IsNull(this.tableJob.CompensationFactorForDotGainColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompensationFactorForDotGainNull() {
                this[this.tableJob.CompensationFactorForDotGainColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFrontWideTolFactorNull() {
                return this.IsNull(this.tableJob.FrontWideTolFactorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFrontWideTolFactorNull() {
                this[this.tableJob.FrontWideTolFactorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBackWideTolFactorNull() {
                return this.IsNull(this.tableJob.BackWideTolFactorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBackWideTolFactorNull() {
                this[this.tableJob.BackWideTolFactorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProfileTargetNameNull() {
                return this.IsNull(this.tableJob.ProfileTargetNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProfileTargetNameNull() {
                this[this.tableJob.ProfileTargetNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProfileOptionsBlackGenTypeNull() {
                return this.IsNull(this.tableJob.ProfileOptionsBlackGenTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProfileOptionsBlackGenTypeNull() {
                this[this.tableJob.ProfileOptionsBlackGenTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProfileOptionsBlackGenAmountNull() {
                return this.IsNull(this.tableJob.ProfileOptionsBlackGenAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProfileOptionsBlackGenAmountNull() {
                this[this.tableJob.ProfileOptionsBlackGenAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProfileOptionsBlackCurveTypeNull() {
                return this.IsNull(this.tableJob.ProfileOptionsBlackCurveTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProfileOptionsBlackCurveTypeNull() {
                this[this.tableJob.ProfileOptionsBlackCurveTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProfileOptionsBlackInkMaxNull() {
                return this.IsNull(this.tableJob.ProfileOptionsBlackInkMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProfileOptionsBlackInkMaxNull() {
                this[this.tableJob.ProfileOptionsBlackInkMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProfileOptionsTotalInkMaxNull() {
                return this.IsNull(this.tableJob.ProfileOptionsTotalInkMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProfileOptionsTotalInkMaxNull() {
                this[this.tableJob.ProfileOptionsTotalInkMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProfileOptionsRenderingIntentNull() {
                return this.IsNull(this.tableJob.ProfileOptionsRenderingIntentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProfileOptionsRenderingIntentNull() {
                this[this.tableJob.ProfileOptionsRenderingIntentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProfileOptionsTableResolutionNull() {
                return this.IsNull(this.tableJob.ProfileOptionsTableResolutionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProfileOptionsTableResolutionNull() {
                this[this.tableJob.ProfileOptionsTableResolutionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProfileEnvProfileFolderNameNull() {
                return this.IsNull(this.tableJob.ProfileEnvProfileFolderNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProfileEnvProfileFolderNameNull() {
                this[this.tableJob.ProfileEnvProfileFolderNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProfileEnvMeasuredDataFolderNameNull() {
                return this.IsNull(this.tableJob.ProfileEnvMeasuredDataFolderNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProfileEnvMeasuredDataFolderNameNull() {
                this[this.tableJob.ProfileEnvMeasuredDataFolderNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProfileEnvProfileFileNameNull() {
                return this.IsNull(this.tableJob.ProfileEnvProfileFileNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProfileEnvProfileFileNameNull() {
                this[this.tableJob.ProfileEnvProfileFileNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProfileEnvMeasuedDataFileNameNull() {
                return this.IsNull(this.tableJob.ProfileEnvMeasuedDataFileNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProfileEnvMeasuedDataFileNameNull() {
                this[this.tableJob.ProfileEnvMeasuedDataFileNameColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
