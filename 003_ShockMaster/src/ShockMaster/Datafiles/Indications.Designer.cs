#pragma warning disable 1591

namespace ShockMaster.Datafiles {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the indication library, its sequences and their pictures.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Indications")]
    public partial class Indications : global::System.Data.DataSet {
        private IndicationDataTable tableIndication;
        private SequenceDataTable tableSequence;
        private TreatmentPicDataTable tableTreatmentPic;
        private global::System.Data.DataRelation relationIndication_Sequence;
        private global::System.Data.DataRelation relationSequence_TreatmentPic;
        
        public Indications() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public IndicationDataTable Indication {
            get {
                return this.tableIndication;
            }
        }
        
        public SequenceDataTable Sequence {
            get {
                return this.tableSequence;
            }
        }
        
        public TreatmentPicDataTable TreatmentPic {
            get {
                return this.tableTreatmentPic;
            }
        }
        
        private void InitClass() {
            this.DataSetName = "Indications";
            this.Namespace = "http://tempuri.org/Indications.xsd";
            this.EnforceConstraints = true;
            this.tableIndication = new IndicationDataTable();
            base.Tables.Add(this.tableIndication);
            this.tableSequence = new SequenceDataTable();
            base.Tables.Add(this.tableSequence);
            this.tableTreatmentPic = new TreatmentPicDataTable();
            base.Tables.Add(this.tableTreatmentPic);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("Indication_Sequence", new global::System.Data.DataColumn[] {
                        this.tableIndication.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSequence.Indication_IDColumn});
            this.tableSequence.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Sequence_TreatmentPic", new global::System.Data.DataColumn[] {
                        this.tableSequence.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTreatmentPic.Sequence_IDColumn});
            this.tableTreatmentPic.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationIndication_Sequence = new global::System.Data.DataRelation("Indication_Sequence", new global::System.Data.DataColumn[] {
                        this.tableIndication.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSequence.Indication_IDColumn}, false);
            this.Relations.Add(this.relationIndication_Sequence);
            this.relationSequence_TreatmentPic = new global::System.Data.DataRelation("Sequence_TreatmentPic", new global::System.Data.DataColumn[] {
                        this.tableSequence.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTreatmentPic.Sequence_IDColumn}, false);
            this.Relations.Add(this.relationSequence_TreatmentPic);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class IndicationDataTable : global::System.Data.TypedTableBase<IndicationRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnMusclePicPath;
            private global::System.Data.DataColumn columnRemarks;
            private global::System.Data.DataColumn columnType;
            private global::System.Data.DataColumn columnFreeMode;
            private global::System.Data.DataColumn columnFileVersion;
            private global::System.Data.DataColumn columnBodyArea;
            
            public IndicationDataTable() {
                this.TableName = "Indication";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public global::System.Data.DataColumn MusclePicPathColumn {
                get {
                    return this.columnMusclePicPath;
                }
            }
            
            public global::System.Data.DataColumn RemarksColumn {
                get {
                    return this.columnRemarks;
                }
            }
            
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            public global::System.Data.DataColumn FreeModeColumn {
                get {
                    return this.columnFreeMode;
                }
            }
            
            public global::System.Data.DataColumn FileVersionColumn {
                get {
                    return this.columnFileVersion;
                }
            }
            
            public global::System.Data.DataColumn BodyAreaColumn {
                get {
                    return this.columnBodyArea;
                }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public IndicationRow this[int index] {
                get {
                    return ((IndicationRow)(this.Rows[index]));
                }
            }
            
            public IndicationRow AddIndicationRow(string Name, string MusclePicPath, string Remarks, byte Type, bool FreeMode, short FileVersion, byte BodyArea) {
                IndicationRow rowIndicationRow = ((IndicationRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Name,
                        MusclePicPath,
                        Remarks,
                        Type,
                        FreeMode,
                        FileVersion,
                        BodyArea};
                rowIndicationRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowIndicationRow);
                return rowIndicationRow;
            }
            
            public IndicationRow FindByID(int ID) {
                return ((IndicationRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new IndicationDataTable();
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnMusclePicPath = new global::System.Data.DataColumn("MusclePicPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMusclePicPath);
                this.columnRemarks = new global::System.Data.DataColumn("Remarks", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemarks);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnFreeMode = new global::System.Data.DataColumn("FreeMode", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreeMode);
                this.columnFileVersion = new global::System.Data.DataColumn("FileVersion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileVersion);
                this.columnBodyArea = new global::System.Data.DataColumn("BodyArea", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyArea);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AutoIncrement = true;
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnFreeMode.DefaultValue = ((object)(((bool)(false))));
                this.columnBodyArea.DefaultValue = ((object)(((byte)(0))));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IndicationRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(IndicationRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SequenceDataTable : global::System.Data.TypedTableBase<SequenceRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnIndication_ID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnInfo;
            private global::System.Data.DataColumn columnApplicator1;
            private global::System.Data.DataColumn columnApplicator2;
            private global::System.Data.DataColumn columnPressure_Min;
            private global::System.Data.DataColumn columnShocks_Min;
            private global::System.Data.DataColumn columnFrequency_Min;
            private global::System.Data.DataColumn columnPressure_Default;
            private global::System.Data.DataColumn columnShocks_Default;
            private global::System.Data.DataColumn columnFrequency_Default;
            private global::System.Data.DataColumn columnPressure_Max;
            private global::System.Data.DataColumn columnShocks_Max;
            private global::System.Data.DataColumn columnFrequency_Max;
            private global::System.Data.DataColumn columnHpRestriction;
            
            public SequenceDataTable() {
                this.TableName = "Sequence";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            public global::System.Data.DataColumn Indication_IDColumn {
                get {
                    return this.columnIndication_ID;
                }
            }
            
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public global::System.Data.DataColumn InfoColumn {
                get {
                    return this.columnInfo;
                }
            }
            
            public global::System.Data.DataColumn Applicator1Column {
                get {
                    return this.columnApplicator1;
                }
            }
            
            public global::System.Data.DataColumn Applicator2Column {
                get {
                    return this.columnApplicator2;
                }
            }
            
            public global::System.Data.DataColumn Pressure_MinColumn {
                get {
                    return this.columnPressure_Min;
                }
            }
            
            public global::System.Data.DataColumn Shocks_MinColumn {
                get {
                    return this.columnShocks_Min;
                }
            }
            
            public global::System.Data.DataColumn Frequency_MinColumn {
                get {
                    return this.columnFrequency_Min;
                }
            }
            
            public global::System.Data.DataColumn Pressure_DefaultColumn {
                get {
                    return this.columnPressure_Default;
                }
            }
            
            public global::System.Data.DataColumn Shocks_DefaultColumn {
                get {
                    return this.columnShocks_Default;
                }
            }
            
            public global::System.Data.DataColumn Frequency_DefaultColumn {
                get {
                    return this.columnFrequency_Default;
                }
            }
            
            public global::System.Data.DataColumn Pressure_MaxColumn {
                get {
                    return this.columnPressure_Max;
                }
            }
            
            public global::System.Data.DataColumn Shocks_MaxColumn {
                get {
                    return this.columnShocks_Max;
                }
            }
            
            public global::System.Data.DataColumn Frequency_MaxColumn {
                get {
                    return this.columnFrequency_Max;
                }
            }
            
            public global::System.Data.DataColumn HpRestrictionColumn {
                get {
                    return this.columnHpRestriction;
                }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SequenceRow this[int index] {
                get {
                    return ((SequenceRow)(this.Rows[index]));
                }
            }
            
            public SequenceRow AddSequenceRow(IndicationRow parentIndicationRowByIndication_Sequence, string Name, string Info, ushort Applicator1, ushort Applicator2, short Pressure_Min, short Shocks_Min, short Frequency_Min, short Pressure_Default, short Shocks_Default, short Frequency_Default, short Pressure_Max, short Shocks_Max, short Frequency_Max, byte HpRestriction) {
                SequenceRow rowSequenceRow = ((SequenceRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        null,
                        Name,
                        Info,
                        Applicator1,
                        Applicator2,
                        Pressure_Min,
                        Shocks_Min,
                        Frequency_Min,
                        Pressure_Default,
                        Shocks_Default,
                        Frequency_Default,
                        Pressure_Max,
                        Shocks_Max,
                        Frequency_Max,
                        HpRestriction};
                if ((parentIndicationRowByIndication_Sequence != null)) {
                    columnValuesArray[1] = parentIndicationRowByIndication_Sequence[0];
                }
                rowSequenceRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSequenceRow);
                return rowSequenceRow;
            }
            
            public SequenceRow FindByID(int ID) {
                return ((SequenceRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SequenceDataTable();
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnIndication_ID = new global::System.Data.DataColumn("Indication_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIndication_ID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnInfo = new global::System.Data.DataColumn("Info", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfo);
                this.columnApplicator1 = new global::System.Data.DataColumn("Applicator1", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplicator1);
                this.columnApplicator2 = new global::System.Data.DataColumn("Applicator2", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplicator2);
                this.columnPressure_Min = new global::System.Data.DataColumn("Pressure_Min", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPressure_Min);
                this.columnShocks_Min = new global::System.Data.DataColumn("Shocks_Min", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShocks_Min);
                this.columnFrequency_Min = new global::System.Data.DataColumn("Frequency_Min", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFrequency_Min);
                this.columnPressure_Default = new global::System.Data.DataColumn("Pressure_Default", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPressure_Default);
                this.columnShocks_Default = new global::System.Data.DataColumn("Shocks_Default", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShocks_Default);
                this.columnFrequency_Default = new global::System.Data.DataColumn("Frequency_Default", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFrequency_Default);
                this.columnPressure_Max = new global::System.Data.DataColumn("Pressure_Max", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPressure_Max);
                this.columnShocks_Max = new global::System.Data.DataColumn("Shocks_Max", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShocks_Max);
                this.columnFrequency_Max = new global::System.Data.DataColumn("Frequency_Max", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFrequency_Max);
                this.columnHpRestriction = new global::System.Data.DataColumn("HpRestriction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHpRestriction);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AutoIncrement = true;
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnApplicator1.DefaultValue = ((object)(((ushort)(0))));
                this.columnApplicator2.DefaultValue = ((object)(((ushort)(0))));
                this.columnHpRestriction.DefaultValue = ((object)(((byte)(0))));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SequenceRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(SequenceRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TreatmentPicDataTable : global::System.Data.TypedTableBase<TreatmentPicRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnSequence_ID;
            private global::System.Data.DataColumn columnTreatmentPicPath;
            
            public TreatmentPicDataTable() {
                this.TableName = "TreatmentPic";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            public global::System.Data.DataColumn Sequence_IDColumn {
                get {
                    return this.columnSequence_ID;
                }
            }
            
            public global::System.Data.DataColumn TreatmentPicPathColumn {
                get {
                    return this.columnTreatmentPicPath;
                }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public TreatmentPicRow this[int index] {
                get {
                    return ((TreatmentPicRow)(this.Rows[index]));
                }
            }
            
            public TreatmentPicRow AddTreatmentPicRow(int ID, SequenceRow parentSequenceRowBySequence_TreatmentPic, string TreatmentPicPath) {
                TreatmentPicRow rowTreatmentPicRow = ((TreatmentPicRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        null,
                        TreatmentPicPath};
                if ((parentSequenceRowBySequence_TreatmentPic != null)) {
                    columnValuesArray[1] = parentSequenceRowBySequence_TreatmentPic[0];
                }
                rowTreatmentPicRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTreatmentPicRow);
                return rowTreatmentPicRow;
            }
            
            public TreatmentPicRow FindByID(int ID) {
                return ((TreatmentPicRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TreatmentPicDataTable();
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnSequence_ID = new global::System.Data.DataColumn("Sequence_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence_ID);
                this.columnTreatmentPicPath = new global::System.Data.DataColumn("TreatmentPicPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTreatmentPicPath);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TreatmentPicRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TreatmentPicRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class IndicationRow : global::System.Data.DataRow {
            private IndicationDataTable tableIndication;
            
            internal IndicationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIndication = ((IndicationDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    return ((int)(this[this.tableIndication.IDColumn]));
                }
                set {
                    this[this.tableIndication.IDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tableIndication.NameColumn]));
                }
                set {
                    this[this.tableIndication.NameColumn] = value;
                }
            }
            
            public string MusclePicPath {
                get {
                    return ((string)(this[this.tableIndication.MusclePicPathColumn]));
                }
                set {
                    this[this.tableIndication.MusclePicPathColumn] = value;
                }
            }
            
            public string Remarks {
                get {
                    return ((string)(this[this.tableIndication.RemarksColumn]));
                }
                set {
                    this[this.tableIndication.RemarksColumn] = value;
                }
            }
            
            public byte Type {
                get {
                    return ((byte)(this[this.tableIndication.TypeColumn]));
                }
                set {
                    this[this.tableIndication.TypeColumn] = value;
                }
            }
            
            public bool FreeMode {
                get {
                    return ((bool)(this[this.tableIndication.FreeModeColumn]));
                }
                set {
                    this[this.tableIndication.FreeModeColumn] = value;
                }
            }
            
            public short FileVersion {
                get {
                    return ((short)(this[this.tableIndication.FileVersionColumn]));
                }
                set {
                    this[this.tableIndication.FileVersionColumn] = value;
                }
            }
            
            public byte BodyArea {
                get {
                    return ((byte)(this[this.tableIndication.BodyAreaColumn]));
                }
                set {
                    this[this.tableIndication.BodyAreaColumn] = value;
                }
            }
            
            public SequenceRow[] GetSequenceRows() {
                if ((this.Table.ChildRelations["Indication_Sequence"] == null)) {
                    return new SequenceRow[0];
                }
                else {
                    return ((SequenceRow[])(base.GetChildRows(this.Table.ChildRelations["Indication_Sequence"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SequenceRow : global::System.Data.DataRow {
            private SequenceDataTable tableSequence;
            
            internal SequenceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSequence = ((SequenceDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    return ((int)(this[this.tableSequence.IDColumn]));
                }
                set {
                    this[this.tableSequence.IDColumn] = value;
                }
            }
            
            public int Indication_ID {
                get {
                    return ((int)(this[this.tableSequence.Indication_IDColumn]));
                }
                set {
                    this[this.tableSequence.Indication_IDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tableSequence.NameColumn]));
                }
                set {
                    this[this.tableSequence.NameColumn] = value;
                }
            }
            
            public string Info {
                get {
                    return ((string)(this[this.tableSequence.InfoColumn]));
                }
                set {
                    this[this.tableSequence.InfoColumn] = value;
                }
            }
            
            public ushort Applicator1 {
                get {
                    return ((ushort)(this[this.tableSequence.Applicator1Column]));
                }
                set {
                    this[this.tableSequence.Applicator1Column] = value;
                }
            }
            
            public ushort Applicator2 {
                get {
                    return ((ushort)(this[this.tableSequence.Applicator2Column]));
                }
                set {
                    this[this.tableSequence.Applicator2Column] = value;
                }
            }
            
            public short Pressure_Min {
                get {
                    return ((short)(this[this.tableSequence.Pressure_MinColumn]));
                }
                set {
                    this[this.tableSequence.Pressure_MinColumn] = value;
                }
            }
            
            public short Shocks_Min {
                get {
                    return ((short)(this[this.tableSequence.Shocks_MinColumn]));
                }
                set {
                    this[this.tableSequence.Shocks_MinColumn] = value;
                }
            }
            
            public short Frequency_Min {
                get {
                    return ((short)(this[this.tableSequence.Frequency_MinColumn]));
                }
                set {
                    this[this.tableSequence.Frequency_MinColumn] = value;
                }
            }
            
            public short Pressure_Default {
                get {
                    return ((short)(this[this.tableSequence.Pressure_DefaultColumn]));
                }
                set {
                    this[this.tableSequence.Pressure_DefaultColumn] = value;
                }
            }
            
            public short Shocks_Default {
                get {
                    return ((short)(this[this.tableSequence.Shocks_DefaultColumn]));
                }
                set {
                    this[this.tableSequence.Shocks_DefaultColumn] = value;
                }
            }
            
            public short Frequency_Default {
                get {
                    return ((short)(this[this.tableSequence.Frequency_DefaultColumn]));
                }
                set {
                    this[this.tableSequence.Frequency_DefaultColumn] = value;
                }
            }
            
            public short Pressure_Max {
                get {
                    return ((short)(this[this.tableSequence.Pressure_MaxColumn]));
                }
                set {
                    this[this.tableSequence.Pressure_MaxColumn] = value;
                }
            }
            
            public short Shocks_Max {
                get {
                    return ((short)(this[this.tableSequence.Shocks_MaxColumn]));
                }
                set {
                    this[this.tableSequence.Shocks_MaxColumn] = value;
                }
            }
            
            public short Frequency_Max {
                get {
                    return ((short)(this[this.tableSequence.Frequency_MaxColumn]));
                }
                set {
                    this[this.tableSequence.Frequency_MaxColumn] = value;
                }
            }
            
            public byte HpRestriction {
                get {
                    return ((byte)(this[this.tableSequence.HpRestrictionColumn]));
                }
                set {
                    this[this.tableSequence.HpRestrictionColumn] = value;
                }
            }
            
            public TreatmentPicRow[] GetTreatmentPicRows() {
                if ((this.Table.ChildRelations["Sequence_TreatmentPic"] == null)) {
                    return new TreatmentPicRow[0];
                }
                else {
                    return ((TreatmentPicRow[])(base.GetChildRows(this.Table.ChildRelations["Sequence_TreatmentPic"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TreatmentPicRow : global::System.Data.DataRow {
            private TreatmentPicDataTable tableTreatmentPic;
            
            internal TreatmentPicRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTreatmentPic = ((TreatmentPicDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    return ((int)(this[this.tableTreatmentPic.IDColumn]));
                }
                set {
                    this[this.tableTreatmentPic.IDColumn] = value;
                }
            }
            
            public int Sequence_ID {
                get {
                    return ((int)(this[this.tableTreatmentPic.Sequence_IDColumn]));
                }
                set {
                    this[this.tableTreatmentPic.Sequence_IDColumn] = value;
                }
            }
            
            public string TreatmentPicPath {
                get {
                    return ((string)(this[this.tableTreatmentPic.TreatmentPicPathColumn]));
                }
                set {
                    this[this.tableTreatmentPic.TreatmentPicPathColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
