#pragma warning disable 1591

namespace ShockMaster.Datafiles {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the patients, their treatments, sequences and pictures.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Patients")]
    public partial class Patients : global::System.Data.DataSet {
        private PatientDataTable tablePatient;
        private TreatmentDataTable tableTreatment;
        private SequenceDataTable tableSequence;
        private TreatmentPicDataTable tableTreatmentPic;
        private global::System.Data.DataRelation relationPatient_Treatment;
        private global::System.Data.DataRelation relationTreatment_Sequence;
        private global::System.Data.DataRelation relationSequence_TreatmentPic;
        
        public Patients() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public PatientDataTable Patient {
            get {
                return this.tablePatient;
            }
        }
        
        public TreatmentDataTable Treatment {
            get {
                return this.tableTreatment;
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
            this.DataSetName = "Patients";
            this.Namespace = "http://tempuri.org/Patients.xsd";
            this.EnforceConstraints = true;
            this.tablePatient = new PatientDataTable();
            base.Tables.Add(this.tablePatient);
            this.tableTreatment = new TreatmentDataTable();
            base.Tables.Add(this.tableTreatment);
            this.tableSequence = new SequenceDataTable();
            base.Tables.Add(this.tableSequence);
            this.tableTreatmentPic = new TreatmentPicDataTable();
            base.Tables.Add(this.tableTreatmentPic);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("Patient_Treatment", new global::System.Data.DataColumn[] {
                        this.tablePatient.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTreatment.Patient_IDColumn});
            this.tableTreatment.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Treatment_Sequence", new global::System.Data.DataColumn[] {
                        this.tableTreatment.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSequence.Treatment_IDColumn});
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
            this.relationPatient_Treatment = new global::System.Data.DataRelation("Patient_Treatment", new global::System.Data.DataColumn[] {
                        this.tablePatient.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTreatment.Patient_IDColumn}, false);
            this.Relations.Add(this.relationPatient_Treatment);
            this.relationTreatment_Sequence = new global::System.Data.DataRelation("Treatment_Sequence", new global::System.Data.DataColumn[] {
                        this.tableTreatment.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSequence.Treatment_IDColumn}, false);
            this.Relations.Add(this.relationTreatment_Sequence);
            this.relationSequence_TreatmentPic = new global::System.Data.DataRelation("Sequence_TreatmentPic", new global::System.Data.DataColumn[] {
                        this.tableSequence.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTreatmentPic.Sequence_IDColumn}, false);
            this.Relations.Add(this.relationSequence_TreatmentPic);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PatientDataTable : global::System.Data.TypedTableBase<PatientRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnFirst_Name;
            private global::System.Data.DataColumn columnLast_Name;
            private global::System.Data.DataColumn columnBirthDay;
            private global::System.Data.DataColumn columnTel;
            private global::System.Data.DataColumn columnStreet;
            private global::System.Data.DataColumn columnNumber;
            private global::System.Data.DataColumn columnTown;
            private global::System.Data.DataColumn columnPostcode;
            private global::System.Data.DataColumn columnCountry;
            private global::System.Data.DataColumn columnRemarks;
            private global::System.Data.DataColumn columnOther;
            private global::System.Data.DataColumn columnFileVersion;
            
            public PatientDataTable() {
                this.TableName = "Patient";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            public global::System.Data.DataColumn First_NameColumn {
                get {
                    return this.columnFirst_Name;
                }
            }
            
            public global::System.Data.DataColumn Last_NameColumn {
                get {
                    return this.columnLast_Name;
                }
            }
            
            public global::System.Data.DataColumn BirthDayColumn {
                get {
                    return this.columnBirthDay;
                }
            }
            
            public global::System.Data.DataColumn TelColumn {
                get {
                    return this.columnTel;
                }
            }
            
            public global::System.Data.DataColumn StreetColumn {
                get {
                    return this.columnStreet;
                }
            }
            
            public global::System.Data.DataColumn NumberColumn {
                get {
                    return this.columnNumber;
                }
            }
            
            public global::System.Data.DataColumn TownColumn {
                get {
                    return this.columnTown;
                }
            }
            
            public global::System.Data.DataColumn PostcodeColumn {
                get {
                    return this.columnPostcode;
                }
            }
            
            public global::System.Data.DataColumn CountryColumn {
                get {
                    return this.columnCountry;
                }
            }
            
            public global::System.Data.DataColumn RemarksColumn {
                get {
                    return this.columnRemarks;
                }
            }
            
            public global::System.Data.DataColumn OtherColumn {
                get {
                    return this.columnOther;
                }
            }
            
            public global::System.Data.DataColumn FileVersionColumn {
                get {
                    return this.columnFileVersion;
                }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public PatientRow this[int index] {
                get {
                    return ((PatientRow)(this.Rows[index]));
                }
            }
            
            public PatientRow AddPatientRow(string First_Name, string Last_Name, string BirthDay, string Tel, string Street, string Number, string Town, string Postcode, string Country, string Remarks, string Other, short FileVersion) {
                PatientRow rowPatientRow = ((PatientRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        First_Name,
                        Last_Name,
                        BirthDay,
                        Tel,
                        Street,
                        Number,
                        Town,
                        Postcode,
                        Country,
                        Remarks,
                        Other,
                        FileVersion};
                rowPatientRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPatientRow);
                return rowPatientRow;
            }
            
            public PatientRow FindByID(int ID) {
                return ((PatientRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PatientDataTable();
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnFirst_Name = new global::System.Data.DataColumn("First_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirst_Name);
                this.columnLast_Name = new global::System.Data.DataColumn("Last_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLast_Name);
                this.columnBirthDay = new global::System.Data.DataColumn("BirthDay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBirthDay);
                this.columnTel = new global::System.Data.DataColumn("Tel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTel);
                this.columnStreet = new global::System.Data.DataColumn("Street", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStreet);
                this.columnNumber = new global::System.Data.DataColumn("Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumber);
                this.columnTown = new global::System.Data.DataColumn("Town", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTown);
                this.columnPostcode = new global::System.Data.DataColumn("Postcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostcode);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                this.columnRemarks = new global::System.Data.DataColumn("Remarks", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemarks);
                this.columnOther = new global::System.Data.DataColumn("Other", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOther);
                this.columnFileVersion = new global::System.Data.DataColumn("FileVersion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileVersion);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AutoIncrement = true;
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PatientRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PatientRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TreatmentDataTable : global::System.Data.TypedTableBase<TreatmentRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnPatient_ID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnDate;
            private global::System.Data.DataColumn columnMusclePicPath;
            private global::System.Data.DataColumn columnVas;
            private global::System.Data.DataColumn columnFree_Mode;
            private global::System.Data.DataColumn columnLeftSide;
            
            public TreatmentDataTable() {
                this.TableName = "Treatment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            public global::System.Data.DataColumn Patient_IDColumn {
                get {
                    return this.columnPatient_ID;
                }
            }
            
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public global::System.Data.DataColumn DateColumn {
                get {
                    return this.columnDate;
                }
            }
            
            public global::System.Data.DataColumn MusclePicPathColumn {
                get {
                    return this.columnMusclePicPath;
                }
            }
            
            public global::System.Data.DataColumn VasColumn {
                get {
                    return this.columnVas;
                }
            }
            
            public global::System.Data.DataColumn Free_ModeColumn {
                get {
                    return this.columnFree_Mode;
                }
            }
            
            public global::System.Data.DataColumn LeftSideColumn {
                get {
                    return this.columnLeftSide;
                }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public TreatmentRow this[int index] {
                get {
                    return ((TreatmentRow)(this.Rows[index]));
                }
            }
            
            public TreatmentRow AddTreatmentRow(PatientRow parentPatientRowByPatient_Treatment, string Name, global::System.DateTime Date, string MusclePicPath, short Vas, bool Free_Mode, bool LeftSide) {
                TreatmentRow rowTreatmentRow = ((TreatmentRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        null,
                        Name,
                        Date,
                        MusclePicPath,
                        Vas,
                        Free_Mode,
                        LeftSide};
                if ((parentPatientRowByPatient_Treatment != null)) {
                    columnValuesArray[1] = parentPatientRowByPatient_Treatment[0];
                }
                rowTreatmentRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTreatmentRow);
                return rowTreatmentRow;
            }
            
            public TreatmentRow FindByID(int ID) {
                return ((TreatmentRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TreatmentDataTable();
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnPatient_ID = new global::System.Data.DataColumn("Patient_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_ID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDate = new global::System.Data.DataColumn("Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDate);
                this.columnMusclePicPath = new global::System.Data.DataColumn("MusclePicPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMusclePicPath);
                this.columnVas = new global::System.Data.DataColumn("Vas", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVas);
                this.columnFree_Mode = new global::System.Data.DataColumn("Free_Mode", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree_Mode);
                this.columnLeftSide = new global::System.Data.DataColumn("LeftSide", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLeftSide);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AutoIncrement = true;
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnFree_Mode.DefaultValue = ((object)(((bool)(false))));
                this.columnLeftSide.DefaultValue = ((object)(((bool)(false))));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TreatmentRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TreatmentRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SequenceDataTable : global::System.Data.TypedTableBase<SequenceRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnTreatment_ID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnApplicator1;
            private global::System.Data.DataColumn columnPressure;
            private global::System.Data.DataColumn columnShocks;
            private global::System.Data.DataColumn columnFrequency;
            private global::System.Data.DataColumn columnFinished;
            private global::System.Data.DataColumn columnHpRestriction;
            private global::System.Data.DataColumn columnApplicator2;
            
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
            
            public global::System.Data.DataColumn Treatment_IDColumn {
                get {
                    return this.columnTreatment_ID;
                }
            }
            
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public global::System.Data.DataColumn Applicator1Column {
                get {
                    return this.columnApplicator1;
                }
            }
            
            public global::System.Data.DataColumn PressureColumn {
                get {
                    return this.columnPressure;
                }
            }
            
            public global::System.Data.DataColumn ShocksColumn {
                get {
                    return this.columnShocks;
                }
            }
            
            public global::System.Data.DataColumn FrequencyColumn {
                get {
                    return this.columnFrequency;
                }
            }
            
            public global::System.Data.DataColumn FinishedColumn {
                get {
                    return this.columnFinished;
                }
            }
            
            public global::System.Data.DataColumn HpRestrictionColumn {
                get {
                    return this.columnHpRestriction;
                }
            }
            
            public global::System.Data.DataColumn Applicator2Column {
                get {
                    return this.columnApplicator2;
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
            
            public SequenceRow AddSequenceRow(TreatmentRow parentTreatmentRowByTreatment_Sequence, string Name, ushort Applicator1, short Pressure, short Shocks, short Frequency, bool Finished, byte HpRestriction, ushort Applicator2) {
                SequenceRow rowSequenceRow = ((SequenceRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        null,
                        Name,
                        Applicator1,
                        Pressure,
                        Shocks,
                        Frequency,
                        Finished,
                        HpRestriction,
                        Applicator2};
                if ((parentTreatmentRowByTreatment_Sequence != null)) {
                    columnValuesArray[1] = parentTreatmentRowByTreatment_Sequence[0];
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
                this.columnTreatment_ID = new global::System.Data.DataColumn("Treatment_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTreatment_ID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnApplicator1 = new global::System.Data.DataColumn("Applicator1", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplicator1);
                this.columnPressure = new global::System.Data.DataColumn("Pressure", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPressure);
                this.columnShocks = new global::System.Data.DataColumn("Shocks", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShocks);
                this.columnFrequency = new global::System.Data.DataColumn("Frequency", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFrequency);
                this.columnFinished = new global::System.Data.DataColumn("Finished", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinished);
                this.columnHpRestriction = new global::System.Data.DataColumn("HpRestriction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHpRestriction);
                this.columnApplicator2 = new global::System.Data.DataColumn("Applicator2", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplicator2);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AutoIncrement = true;
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnApplicator1.DefaultValue = ((object)(((ushort)(0))));
                this.columnFinished.DefaultValue = ((object)(((bool)(false))));
                this.columnHpRestriction.DefaultValue = ((object)(((byte)(0))));
                this.columnApplicator2.DefaultValue = ((object)(((ushort)(0))));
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
            
            public TreatmentPicRow AddTreatmentPicRow(SequenceRow parentSequenceRowBySequence_TreatmentPic, string TreatmentPicPath) {
                TreatmentPicRow rowTreatmentPicRow = ((TreatmentPicRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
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
                this.columnID.AutoIncrement = true;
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
        public partial class PatientRow : global::System.Data.DataRow {
            private PatientDataTable tablePatient;
            
            internal PatientRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePatient = ((PatientDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    return ((int)(this[this.tablePatient.IDColumn]));
                }
                set {
                    this[this.tablePatient.IDColumn] = value;
                }
            }
            
            public string First_Name {
                get {
                    return ((string)(this[this.tablePatient.First_NameColumn]));
                }
                set {
                    this[this.tablePatient.First_NameColumn] = value;
                }
            }
            
            public string Last_Name {
                get {
                    return ((string)(this[this.tablePatient.Last_NameColumn]));
                }
                set {
                    this[this.tablePatient.Last_NameColumn] = value;
                }
            }
            
            public string BirthDay {
                get {
                    return ((string)(this[this.tablePatient.BirthDayColumn]));
                }
                set {
                    this[this.tablePatient.BirthDayColumn] = value;
                }
            }
            
            public string Tel {
                get {
                    return ((string)(this[this.tablePatient.TelColumn]));
                }
                set {
                    this[this.tablePatient.TelColumn] = value;
                }
            }
            
            public string Street {
                get {
                    return ((string)(this[this.tablePatient.StreetColumn]));
                }
                set {
                    this[this.tablePatient.StreetColumn] = value;
                }
            }
            
            public string Number {
                get {
                    return ((string)(this[this.tablePatient.NumberColumn]));
                }
                set {
                    this[this.tablePatient.NumberColumn] = value;
                }
            }
            
            public string Town {
                get {
                    return ((string)(this[this.tablePatient.TownColumn]));
                }
                set {
                    this[this.tablePatient.TownColumn] = value;
                }
            }
            
            public string Postcode {
                get {
                    return ((string)(this[this.tablePatient.PostcodeColumn]));
                }
                set {
                    this[this.tablePatient.PostcodeColumn] = value;
                }
            }
            
            public string Country {
                get {
                    return ((string)(this[this.tablePatient.CountryColumn]));
                }
                set {
                    this[this.tablePatient.CountryColumn] = value;
                }
            }
            
            public string Remarks {
                get {
                    return ((string)(this[this.tablePatient.RemarksColumn]));
                }
                set {
                    this[this.tablePatient.RemarksColumn] = value;
                }
            }
            
            public string Other {
                get {
                    return ((string)(this[this.tablePatient.OtherColumn]));
                }
                set {
                    this[this.tablePatient.OtherColumn] = value;
                }
            }
            
            public short FileVersion {
                get {
                    return ((short)(this[this.tablePatient.FileVersionColumn]));
                }
                set {
                    this[this.tablePatient.FileVersionColumn] = value;
                }
            }
            
            public TreatmentRow[] GetTreatmentRows() {
                if ((this.Table.ChildRelations["Patient_Treatment"] == null)) {
                    return new TreatmentRow[0];
                }
                else {
                    return ((TreatmentRow[])(base.GetChildRows(this.Table.ChildRelations["Patient_Treatment"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TreatmentRow : global::System.Data.DataRow {
            private TreatmentDataTable tableTreatment;
            
            internal TreatmentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTreatment = ((TreatmentDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    return ((int)(this[this.tableTreatment.IDColumn]));
                }
                set {
                    this[this.tableTreatment.IDColumn] = value;
                }
            }
            
            public int Patient_ID {
                get {
                    return ((int)(this[this.tableTreatment.Patient_IDColumn]));
                }
                set {
                    this[this.tableTreatment.Patient_IDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tableTreatment.NameColumn]));
                }
                set {
                    this[this.tableTreatment.NameColumn] = value;
                }
            }
            
            public global::System.DateTime Date {
                get {
                    return ((global::System.DateTime)(this[this.tableTreatment.DateColumn]));
                }
                set {
                    this[this.tableTreatment.DateColumn] = value;
                }
            }
            
            public string MusclePicPath {
                get {
                    return ((string)(this[this.tableTreatment.MusclePicPathColumn]));
                }
                set {
                    this[this.tableTreatment.MusclePicPathColumn] = value;
                }
            }
            
            public short Vas {
                get {
                    return ((short)(this[this.tableTreatment.VasColumn]));
                }
                set {
                    this[this.tableTreatment.VasColumn] = value;
                }
            }
            
            public bool Free_Mode {
                get {
                    return ((bool)(this[this.tableTreatment.Free_ModeColumn]));
                }
                set {
                    this[this.tableTreatment.Free_ModeColumn] = value;
                }
            }
            
            public bool LeftSide {
                get {
                    return ((bool)(this[this.tableTreatment.LeftSideColumn]));
                }
                set {
                    this[this.tableTreatment.LeftSideColumn] = value;
                }
            }
            
            public SequenceRow[] GetSequenceRows() {
                if ((this.Table.ChildRelations["Treatment_Sequence"] == null)) {
                    return new SequenceRow[0];
                }
                else {
                    return ((SequenceRow[])(base.GetChildRows(this.Table.ChildRelations["Treatment_Sequence"])));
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
            
            public int Treatment_ID {
                get {
                    return ((int)(this[this.tableSequence.Treatment_IDColumn]));
                }
                set {
                    this[this.tableSequence.Treatment_IDColumn] = value;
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
            
            public ushort Applicator1 {
                get {
                    return ((ushort)(this[this.tableSequence.Applicator1Column]));
                }
                set {
                    this[this.tableSequence.Applicator1Column] = value;
                }
            }
            
            public short Pressure {
                get {
                    return ((short)(this[this.tableSequence.PressureColumn]));
                }
                set {
                    this[this.tableSequence.PressureColumn] = value;
                }
            }
            
            public short Shocks {
                get {
                    return ((short)(this[this.tableSequence.ShocksColumn]));
                }
                set {
                    this[this.tableSequence.ShocksColumn] = value;
                }
            }
            
            public short Frequency {
                get {
                    return ((short)(this[this.tableSequence.FrequencyColumn]));
                }
                set {
                    this[this.tableSequence.FrequencyColumn] = value;
                }
            }
            
            public bool Finished {
                get {
                    return ((bool)(this[this.tableSequence.FinishedColumn]));
                }
                set {
                    this[this.tableSequence.FinishedColumn] = value;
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
            
            public ushort Applicator2 {
                get {
                    return ((ushort)(this[this.tableSequence.Applicator2Column]));
                }
                set {
                    this[this.tableSequence.Applicator2Column] = value;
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
