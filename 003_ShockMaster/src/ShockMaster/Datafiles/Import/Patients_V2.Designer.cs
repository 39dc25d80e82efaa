#pragma warning disable 1591

namespace ShockMaster.Datafiles.Import {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the patients files of version 2.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Patients")]
    public partial class Patients_V2 : global::System.Data.DataSet {
        private PatientDataTable tablePatient;
        private TreatmentDataTable tableTreatment;
        private global::System.Data.DataRelation relationPatient_Treatment;
        
        public Patients_V2() {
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
        
        private void InitClass() {
            this.DataSetName = "Patients";
            this.Namespace = "http://tempuri.org/Patients.xsd";
            this.EnforceConstraints = true;
            this.tablePatient = new PatientDataTable();
            base.Tables.Add(this.tablePatient);
            this.tableTreatment = new TreatmentDataTable();
            base.Tables.Add(this.tableTreatment);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("Patient_Treatment", new global::System.Data.DataColumn[] {
                        this.tablePatient.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTreatment.Patient_IDColumn});
            this.tableTreatment.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationPatient_Treatment = new global::System.Data.DataRelation("Patient_Treatment", new global::System.Data.DataColumn[] {
                        this.tablePatient.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTreatment.Patient_IDColumn}, false);
            this.Relations.Add(this.relationPatient_Treatment);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PatientDataTable : global::System.Data.TypedTableBase<PatientRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnBirthDay;
            private global::System.Data.DataColumn columnTel;
            private global::System.Data.DataColumn columnAddress;
            private global::System.Data.DataColumn columnRemarks;
            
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
            
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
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
            
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }
            
            public global::System.Data.DataColumn RemarksColumn {
                get {
                    return this.columnRemarks;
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
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnBirthDay = new global::System.Data.DataColumn("BirthDay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBirthDay);
                this.columnTel = new global::System.Data.DataColumn("Tel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTel);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnRemarks = new global::System.Data.DataColumn("Remarks", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemarks);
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
            private global::System.Data.DataColumn columnVas;
            private global::System.Data.DataColumn columnBar;
            private global::System.Data.DataColumn columnShocks;
            private global::System.Data.DataColumn columnFreq;
            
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
            
            public global::System.Data.DataColumn VasColumn {
                get {
                    return this.columnVas;
                }
            }
            
            public global::System.Data.DataColumn BarColumn {
                get {
                    return this.columnBar;
                }
            }
            
            public global::System.Data.DataColumn ShocksColumn {
                get {
                    return this.columnShocks;
                }
            }
            
            public global::System.Data.DataColumn FreqColumn {
                get {
                    return this.columnFreq;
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
                this.columnVas = new global::System.Data.DataColumn("Vas", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVas);
                this.columnBar = new global::System.Data.DataColumn("Bar", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBar);
                this.columnShocks = new global::System.Data.DataColumn("Shocks", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShocks);
                this.columnFreq = new global::System.Data.DataColumn("Freq", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreq);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AutoIncrement = true;
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TreatmentRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TreatmentRow);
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
            
            public string Name {
                get {
                    return ((string)(this[this.tablePatient.NameColumn]));
                }
                set {
                    this[this.tablePatient.NameColumn] = value;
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
            
            public string Address {
                get {
                    return ((string)(this[this.tablePatient.AddressColumn]));
                }
                set {
                    this[this.tablePatient.AddressColumn] = value;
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
            
            public short Vas {
                get {
                    return ((short)(this[this.tableTreatment.VasColumn]));
                }
                set {
                    this[this.tableTreatment.VasColumn] = value;
                }
            }
            
            public short Bar {
                get {
                    return ((short)(this[this.tableTreatment.BarColumn]));
                }
                set {
                    this[this.tableTreatment.BarColumn] = value;
                }
            }
            
            public short Shocks {
                get {
                    return ((short)(this[this.tableTreatment.ShocksColumn]));
                }
                set {
                    this[this.tableTreatment.ShocksColumn] = value;
                }
            }
            
            public short Freq {
                get {
                    return ((short)(this[this.tableTreatment.FreqColumn]));
                }
                set {
                    this[this.tableTreatment.FreqColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
