using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace JobDataSchema
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [System.ComponentModel.Design.HelpKeyword("vs.data.DataSet")]
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [System.Xml.Serialization.XmlRoot("JobDataSet")]
    [System.Xml.Serialization.XmlSchemaProvider("GetTypedDataSetSchema")]
    public partial class JobDataSet : DataSet
    {
        private JobDataTable tableJob;

        private VersionDataTable tableVersion;

        private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;

        [System.Diagnostics.DebuggerNonUserCode]
        public JobDataSet()
        {
            this.BeginInit();
            this.InitClass();
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected JobDataSet(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            if (this.IsBinarySerialized(info, context))
            {
                this.InitVars(false);
                CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
            if (this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)
            {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
                if (ds.Tables["Job"] != null)
                {
                    base.Tables.Add(new JobDataTable(ds.Tables["Job"]));
                }
                if (ds.Tables["Version"] != null)
                {
                    base.Tables.Add(new VersionDataTable(ds.Tables["Version"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [System.Diagnostics.DebuggerNonUserCode]
        public JobDataTable Job
        {
            get { return this.tableJob; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        public VersionDataTable Version
        {
            get { return this.tableVersion; }
        }

        [Browsable(true)]
        [System.Diagnostics.DebuggerNonUserCode]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode
        {
            get { return this._schemaSerializationMode; }
            set { this._schemaSerializationMode = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables
        {
            get { return base.Tables; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Diagnostics.DebuggerNonUserCode]
        public new DataRelationCollection Relations
        {
            get { return base.Relations; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void InitializeDerivedDataSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override DataSet Clone()
        {
            JobDataSet cln = (JobDataSet)base.Clone();
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override bool ShouldSerializeRelations()
        {
            return false;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            if (this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema)
            {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                if (ds.Tables["Job"] != null)
                {
                    base.Tables.Add(new JobDataTable(ds.Tables["Job"]));
                }
                if (ds.Tables["Version"] != null)
                {
                    base.Tables.Add(new VersionDataTable(ds.Tables["Version"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
                return;
            }
            this.ReadXml(reader);
            this.InitVars();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override XmlSchema GetSchemaSerializable()
        {
            MemoryStream stream = new MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal void InitVars()
        {
            this.InitVars(true);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal void InitVars(bool initTable)
        {
            this.tableJob = (JobDataTable)base.Tables["Job"];
            if (initTable && this.tableJob != null)
            {
                this.tableJob.InitVars();
            }
            this.tableVersion = (VersionDataTable)base.Tables["Version"];
            if (initTable && this.tableVersion != null)
            {
                this.tableVersion.InitVars();
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitClass()
        {
            this.DataSetName = "JobDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/JobDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tableJob = new JobDataTable();
            base.Tables.Add(this.tableJob);
            this.tableVersion = new VersionDataTable();
            base.Tables.Add(this.tableVersion);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private bool ShouldSerializeJob()
        {
            return false;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private bool ShouldSerializeVersion()
        {
            return false;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Remove)
            {
                this.InitVars();
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs)
        {
            JobDataSet ds = new JobDataSet();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace))
            {
                MemoryStream s1 = new MemoryStream();
                MemoryStream s2 = new MemoryStream();
                try
                {
                    dsSchema.Write(s1);
                    foreach (XmlSchema schema in xs.Schemas(dsSchema.TargetNamespace))
                    {
                        s2.SetLength(0);
                        schema.Write(s2);
                        if (s1.Length == s2.Length)
                        {
                            s1.Position = 0;
                            s2.Position = 0;
                            while (s1.Position != s1.Length && s1.ReadByte() == s2.ReadByte())
                            {
                            }
                            if (s1.Position == s1.Length)
                            {
                                return type;
                            }
                        }
                    }
                }
                finally
                {
                    s1.Close();
                    s2.Close();
                }
            }
            xs.Add(dsSchema);
            return type;
        }

        [Serializable]
        [System.Xml.Serialization.XmlSchemaProvider("GetTypedTableSchema")]
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class JobDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnName;
            private DataColumn columnPressName;
            private DataColumn columnSheetLength;
            private DataColumn columnPaperReflsLibraryName;
            private DataColumn columnPaperReflsColorName;
            private DataColumn columnBackPaperReflsLibraryName;
            private DataColumn columnBackPaperReflsColorName;
            private DataColumn columnFrontColorBarTop;
            private DataColumn columnFrontColorBarBottom;
            private DataColumn columnBackColorBarTop;
            private DataColumn columnBackColorBarBottom;
            private DataColumn columnTopLibraryNameInk1;
            private DataColumn columnTopColorNameInk1;
            private DataColumn columnTopLibraryNameInk2;
            private DataColumn columnTopColorNameInk2;
            private DataColumn columnTopLibraryNameInk3;
            private DataColumn columnTopColorNameInk3;
            private DataColumn columnTopLibraryNameInk4;
            private DataColumn columnTopColorNameInk4;
            private DataColumn columnTopLibraryNameInk5;
            private DataColumn columnTopColorNameInk5;
            private DataColumn columnTopLibraryNameInk6;
            private DataColumn columnTopColorNameInk6;
            private DataColumn columnTopLibraryNameInk7;
            private DataColumn columnTopColorNameInk7;
            private DataColumn columnTopLibraryNameInk8;
            private DataColumn columnTopColorNameInk8;
            private DataColumn columnTopLibraryNameInk9;
            private DataColumn columnTopColorNameInk9;
            private DataColumn columnTopLibraryNameInk10;
            private DataColumn columnTopColorNameInk10;
            private DataColumn columnTopLibraryNameInk11;
            private DataColumn columnTopColorNameInk11;
            private DataColumn columnTopLibraryNameInk12;
            private DataColumn columnTopColorNameInk12;
            private DataColumn columnTopLibraryNameInk13;
            private DataColumn columnTopColorNameInk13;
            private DataColumn columnTopLibraryNameInk14;
            private DataColumn columnTopColorNameInk14;
            private DataColumn columnTopLibraryNameInk15;
            private DataColumn columnTopColorNameInk15;
            private DataColumn columnTopLibraryNameInk16;
            private DataColumn columnTopColorNameInk16;
            private DataColumn columnBottomLibraryNameInk1;
            private DataColumn columnBottomColorNameInk1;
            private DataColumn columnBottomLibraryNameInk2;
            private DataColumn columnBottomColorNameInk2;
            private DataColumn columnBottomLibraryNameInk3;
            private DataColumn columnBottomColorNameInk3;
            private DataColumn columnBottomLibraryNameInk4;
            private DataColumn columnBottomColorNameInk4;
            private DataColumn columnBottomLibraryNameInk5;
            private DataColumn columnBottomColorNameInk5;
            private DataColumn columnBottomLibraryNameInk6;
            private DataColumn columnBottomColorNameInk6;
            private DataColumn columnBottomLibraryNameInk7;
            private DataColumn columnBottomColorNameInk7;
            private DataColumn columnBottomLibraryNameInk8;
            private DataColumn columnBottomColorNameInk8;
            private DataColumn columnBottomLibraryNameInk9;
            private DataColumn columnBottomColorNameInk9;
            private DataColumn columnBottomLibraryNameInk10;
            private DataColumn columnBottomColorNameInk10;
            private DataColumn columnBottomLibraryNameInk11;
            private DataColumn columnBottomColorNameInk11;
            private DataColumn columnBottomLibraryNameInk12;
            private DataColumn columnBottomColorNameInk12;
            private DataColumn columnBottomLibraryNameInk13;
            private DataColumn columnBottomColorNameInk13;
            private DataColumn columnBottomLibraryNameInk14;
            private DataColumn columnBottomColorNameInk14;
            private DataColumn columnBottomLibraryNameInk15;
            private DataColumn columnBottomColorNameInk15;
            private DataColumn columnBottomLibraryNameInk16;
            private DataColumn columnBottomColorNameInk16;
            private DataColumn columnJobTag1;
            private DataColumn columnJobTag2;
            private DataColumn columnJobTag3;
            private DataColumn columnJobTag4;
            private DataColumn columnJobTag5;
            private DataColumn columnJobTag6;
            private DataColumn columnJobTag7;
            private DataColumn columnJobTag8;
            private DataColumn columnJobTag9;
            private DataColumn columnJobTag10;
            private DataColumn columnJobTag11;
            private DataColumn columnJobTag12;
            private DataColumn columnJobTag13;
            private DataColumn columnJobTag14;
            private DataColumn columnJobTag15;
            private DataColumn columnJobTag16;
            private DataColumn columnJobTag17;
            private DataColumn columnJobTag18;
            private DataColumn columnFrontColorBarLocation;
            private DataColumn columnBackColorBarLocation;
            private DataColumn columnAssumePaperBeforeFirstPatch;
            private DataColumn columnReStateAllSheetOnOK;
            private DataColumn columnIlluminantObserver;
            private DataColumn columnDefaultDeltaECalculation;
            private DataColumn columnDensityStatus;
            private DataColumn columnUseDensityOnlyDuringMakeReady;
            private DataColumn columnMinusPaper;
            private DataColumn columnLDeltaECMC;
            private DataColumn columnCDeltaECMC;
            private DataColumn columnLDeltaECIE94;
            private DataColumn columnLDeltaECIE2000;
            private DataColumn columnCDeltaECIE94;
            private DataColumn columnCDeltaECIE2000;
            private DataColumn columnVerbalColorType;
            private DataColumn columnCompensationFactorForDotGain;
            private DataColumn columnFrontWideTolFactor;
            private DataColumn columnBackWideTolFactor;
            private DataColumn columnProfileTargetName;
            private DataColumn columnProfileOptionsBlackGenType;
            private DataColumn columnProfileOptionsBlackGenAmount;
            private DataColumn columnProfileOptionsBlackCurveType;
            private DataColumn columnProfileOptionsBlackInkMax;
            private DataColumn columnProfileOptionsTotalInkMax;
            private DataColumn columnProfileOptionsRenderingIntent;
            private DataColumn columnProfileOptionsTableResolution;
            private DataColumn columnProfileEnvProfileFolderName;
            private DataColumn columnProfileEnvMeasuredDataFolderName;
            private DataColumn columnProfileEnvProfileFileName;
            private DataColumn columnProfileEnvMeasuedDataFileName;
            private DataColumn columnProfileEnvSaveProfileFile;
            private DataColumn columnProfileEnvSaveMeasuredData;
            private DataColumn columnProfileEnvFileFormat;
            private DataColumn columnProfileEnvDensityRangeTolerance;
            private DataColumn columnProfileEnvDensityBtnDisabled;
            private DataColumn columnProfileEnvDensityRangeWarning;
            private DataColumn columnProfileEnvDudMaxNumber;
            private DataColumn columnProfileEnvDudFixReminder;
            private DataColumn columnProfileEnvDudShowViewer;
            private DataColumn columnTrackingGraytintG7NeutralDensity;
            private DataColumn columnCalSpaceType;

            private JobRowChangeEventHandler jobRowChangingHandler;
            private JobRowChangeEventHandler jobRowChangedHandler;
            private JobRowChangeEventHandler jobRowDeletingHandler;
            private JobRowChangeEventHandler jobRowDeletedHandler;

            [System.Diagnostics.DebuggerNonUserCode]
            public JobDataTable()
            {
                this.TableName = "Job";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            internal JobDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected JobDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn PressNameColumn
            {
                get { return this.columnPressName; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn SheetLengthColumn
            {
                get { return this.columnSheetLength; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn PaperReflsLibraryNameColumn
            {
                get { return this.columnPaperReflsLibraryName; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn PaperReflsColorNameColumn
            {
                get { return this.columnPaperReflsColorName; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BackPaperReflsLibraryNameColumn
            {
                get { return this.columnBackPaperReflsLibraryName; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BackPaperReflsColorNameColumn
            {
                get { return this.columnBackPaperReflsColorName; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn FrontColorBarTopColumn
            {
                get { return this.columnFrontColorBarTop; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn FrontColorBarBottomColumn
            {
                get { return this.columnFrontColorBarBottom; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BackColorBarTopColumn
            {
                get { return this.columnBackColorBarTop; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BackColorBarBottomColumn
            {
                get { return this.columnBackColorBarBottom; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk1Column
            {
                get { return this.columnTopLibraryNameInk1; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk1Column
            {
                get { return this.columnTopColorNameInk1; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk2Column
            {
                get { return this.columnTopLibraryNameInk2; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk2Column
            {
                get { return this.columnTopColorNameInk2; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk3Column
            {
                get { return this.columnTopLibraryNameInk3; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk3Column
            {
                get { return this.columnTopColorNameInk3; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk4Column
            {
                get { return this.columnTopLibraryNameInk4; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk4Column
            {
                get { return this.columnTopColorNameInk4; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk5Column
            {
                get { return this.columnTopLibraryNameInk5; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk5Column
            {
                get { return this.columnTopColorNameInk5; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk6Column
            {
                get { return this.columnTopLibraryNameInk6; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk6Column
            {
                get { return this.columnTopColorNameInk6; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk7Column
            {
                get { return this.columnTopLibraryNameInk7; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk7Column
            {
                get { return this.columnTopColorNameInk7; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk8Column
            {
                get { return this.columnTopLibraryNameInk8; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk8Column
            {
                get { return this.columnTopColorNameInk8; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk9Column
            {
                get { return this.columnTopLibraryNameInk9; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk9Column
            {
                get { return this.columnTopColorNameInk9; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk10Column
            {
                get { return this.columnTopLibraryNameInk10; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk10Column
            {
                get { return this.columnTopColorNameInk10; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk11Column
            {
                get { return this.columnTopLibraryNameInk11; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk11Column
            {
                get { return this.columnTopColorNameInk11; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk12Column
            {
                get { return this.columnTopLibraryNameInk12; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk12Column
            {
                get { return this.columnTopColorNameInk12; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk13Column
            {
                get { return this.columnTopLibraryNameInk13; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk13Column
            {
                get { return this.columnTopColorNameInk13; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk14Column
            {
                get { return this.columnTopLibraryNameInk14; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk14Column
            {
                get { return this.columnTopColorNameInk14; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk15Column
            {
                get { return this.columnTopLibraryNameInk15; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk15Column
            {
                get { return this.columnTopColorNameInk15; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopLibraryNameInk16Column
            {
                get { return this.columnTopLibraryNameInk16; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn TopColorNameInk16Column
            {
                get { return this.columnTopColorNameInk16; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomLibraryNameInk1Column
            {
                get { return this.columnBottomLibraryNameInk1; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomColorNameInk1Column
            {
                get { return this.columnBottomColorNameInk1; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomLibraryNameInk2Column
            {
                get { return this.columnBottomLibraryNameInk2; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomColorNameInk2Column
            {
                get { return this.columnBottomColorNameInk2; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomLibraryNameInk3Column
            {
                get { return this.columnBottomLibraryNameInk3; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomColorNameInk3Column
            {
                get { return this.columnBottomColorNameInk3; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomLibraryNameInk4Column
            {
                get { return this.columnBottomLibraryNameInk4; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomColorNameInk4Column
            {
                get { return this.columnBottomColorNameInk4; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomLibraryNameInk5Column
            {
                get { return this.columnBottomLibraryNameInk5; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomColorNameInk5Column
            {
                get { return this.columnBottomColorNameInk5; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomLibraryNameInk6Column
            {
                get { return this.columnBottomLibraryNameInk6; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomColorNameInk6Column
            {
                get { return this.columnBottomColorNameInk6; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomLibraryNameInk7Column
            {
                get { return this.columnBottomLibraryNameInk7; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomColorNameInk7Column
            {
                get { return this.columnBottomColorNameInk7; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomLibraryNameInk8Column
            {
                get { return this.columnBottomLibraryNameInk8; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomColorNameInk8Column
            {
                get { return this.columnBottomColorNameInk8; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn BottomLibraryNameInk9Column
            {
                get { return this.columnBottomLibraryNameInk9; }
            }
        }
    }
}
