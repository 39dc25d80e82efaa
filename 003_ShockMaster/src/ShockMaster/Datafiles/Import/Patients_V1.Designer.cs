#pragma warning disable 1591

namespace ShockMaster.Datafiles.Import {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the patients file of version 1 (Patients.xml).
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Patients")]
    public partial class Patients_V1 : global::System.Data.DataSet {
        private PatientDataTable tablePatient;
        private TreadmentDataTable tableTreadment;
        private global::System.Data.DataRelation relationPatient_Treadment;
        
        public Patients_V1() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public PatientDataTable Patient {
            get {
                return this.tablePatient;
            }
        }
        
        public TreadmentDataTable Treadment {
            get {
                return this.tableTreadment;
            }
        }
        
        private void InitClass() {
            this.DataSetName = "Patients";
            this.Namespace = "http://tempuri.org/Patients.xsd";
            this.EnforceConstraints = true;
            this.tablePatient = new PatientDataTable();
            base.Tables.Add(this.tablePatient);
            this.tableTreadment = new TreadmentDataTable();
            base.Tables.Add(this.tableTreadment);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("Patient_Treadment", new global::System.Data.DataColumn[] {
                        this.tablePatient.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTreadment.Patient_IDColumn});
            this.tableTreadment.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationPatient_Treadment = new global::System.Data.DataRelation("Patient_Treadment", new global::System.Data.DataColumn[] {
                        this.tablePatient.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTreadment.Patient_IDColumn}, false);
            this.Relations.Add(this.relationPatient_Treadment);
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
        public partial class TreadmentDataTable : global::System.Data.TypedTableBase<TreadmentRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnPatient_ID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnDate;
            private global::System.Data.DataColumn columnVas;
            private global::System.Data.DataColumn columnBar;
            private global::System.Data.DataColumn columnShocks;
            private global::System.Data.DataColumn columnFreq;
            
            public TreadmentDataTable() {
                this.TableName = "Treadment";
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
            
            public TreadmentRow this[int index] {
                get {
                    return ((TreadmentRow)(this.Rows[index]));
                }
            }
            
            public TreadmentRow FindByID(int ID) {
                return ((TreadmentRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TreadmentDataTable();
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
                return new TreadmentRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TreadmentRow);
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
            
            public TreadmentRow[] GetTreadmentRows() {
                if ((this.Table.ChildRelations["Patient_Treadment"] == null)) {
                    return new TreadmentRow[0];
                }
                else {
                    return ((TreadmentRow[])(base.GetChildRows(this.Table.ChildRelations["Patient_Treadment"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TreadmentRow : global::System.Data.DataRow {
            private TreadmentDataTable tableTreadment;
            
            internal TreadmentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTreadment = ((TreadmentDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    return ((int)(this[this.tableTreadment.IDColumn]));
                }
                set {
                    this[this.tableTreadment.IDColumn] = value;
                }
            }
            
            public int Patient_ID {
                get {
                    return ((int)(this[this.tableTreadment.Patient_IDColumn]));
                }
                set {
                    this[this.tableTreadment.Patient_IDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tableTreadment.NameColumn]));
                }
                set {
                    this[this.tableTreadment.NameColumn] = value;
                }
            }
            
            public global::System.DateTime Date {
                get {
                    return ((global::System.DateTime)(this[this.tableTreadment.DateColumn]));
                }
                set {
                    this[this.tableTreadment.DateColumn] = value;
                }
            }
            
            public short Vas {
                get {
                    return ((short)(this[this.tableTreadment.VasColumn]));
                }
                set {
                    this[this.tableTreadment.VasColumn] = value;
                }
            }
            
            public short Bar {
                get {
                    return ((short)(this[this.tableTreadment.BarColumn]));
                }
                set {
                    this[this.tableTreadment.BarColumn] = value;
                }
            }
            
            public short Shocks {
                get {
                    return ((short)(this[this.tableTreadment.ShocksColumn]));
                }
                set {
                    this[this.tableTreadment.ShocksColumn] = value;
                }
            }
            
            public short Freq {
                get {
                    return ((short)(this[this.tableTreadment.FreqColumn]));
                }
                set {
                    this[this.tableTreadment.FreqColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
