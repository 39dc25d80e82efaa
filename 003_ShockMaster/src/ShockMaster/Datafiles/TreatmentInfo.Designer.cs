#pragma warning disable 1591

namespace ShockMaster.Datafiles {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the applicators and the treatment information of one language.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("TreatmentInfo")]
    public partial class TreatmentInfo : global::System.Data.DataSet {
        private ApplicatorDataTable tableApplicator;
        private ApplicationDataTable tableApplication;
        private SettingParametersDataTable tableSettingParameters;
        
        public TreatmentInfo() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public ApplicatorDataTable Applicator {
            get {
                return this.tableApplicator;
            }
        }
        
        public ApplicationDataTable Application {
            get {
                return this.tableApplication;
            }
        }
        
        public SettingParametersDataTable SettingParameters {
            get {
                return this.tableSettingParameters;
            }
        }
        
        private void InitClass() {
            this.DataSetName = "TreatmentInfo";
            this.Namespace = "http://tempuri.org/TreatmentInfo.xsd";
            this.EnforceConstraints = true;
            this.tableApplicator = new ApplicatorDataTable();
            base.Tables.Add(this.tableApplicator);
            this.tableApplication = new ApplicationDataTable();
            base.Tables.Add(this.tableApplication);
            this.tableSettingParameters = new SettingParametersDataTable();
            base.Tables.Add(this.tableSettingParameters);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ApplicatorDataTable : global::System.Data.TypedTableBase<ApplicatorRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnApplication;
            private global::System.Data.DataColumn columnSoftwareIndex;
            private global::System.Data.DataColumn columnApplicator1PicPath;
            private global::System.Data.DataColumn columnDiameter;
            private global::System.Data.DataColumn columnPenetration;
            private global::System.Data.DataColumn columnEnergyDensity;
            private global::System.Data.DataColumn columnPressureLimit;
            
            public ApplicatorDataTable() {
                this.TableName = "Applicator";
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
            
            public global::System.Data.DataColumn ApplicationColumn {
                get {
                    return this.columnApplication;
                }
            }
            
            public global::System.Data.DataColumn SoftwareIndexColumn {
                get {
                    return this.columnSoftwareIndex;
                }
            }
            
            public global::System.Data.DataColumn Applicator1PicPathColumn {
                get {
                    return this.columnApplicator1PicPath;
                }
            }
            
            public global::System.Data.DataColumn DiameterColumn {
                get {
                    return this.columnDiameter;
                }
            }
            
            public global::System.Data.DataColumn PenetrationColumn {
                get {
                    return this.columnPenetration;
                }
            }
            
            public global::System.Data.DataColumn EnergyDensityColumn {
                get {
                    return this.columnEnergyDensity;
                }
            }
            
            public global::System.Data.DataColumn PressureLimitColumn {
                get {
                    return this.columnPressureLimit;
                }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ApplicatorRow this[int index] {
                get {
                    return ((ApplicatorRow)(this.Rows[index]));
                }
            }
            
            public ApplicatorRow FindByID(int ID) {
                return ((ApplicatorRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ApplicatorDataTable();
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnApplication = new global::System.Data.DataColumn("Application", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplication);
                this.columnSoftwareIndex = new global::System.Data.DataColumn("SoftwareIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoftwareIndex);
                this.columnApplicator1PicPath = new global::System.Data.DataColumn("Applicator1PicPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplicator1PicPath);
                this.columnDiameter = new global::System.Data.DataColumn("Diameter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiameter);
                this.columnPenetration = new global::System.Data.DataColumn("Penetration", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPenetration);
                this.columnEnergyDensity = new global::System.Data.DataColumn("EnergyDensity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnergyDensity);
                this.columnPressureLimit = new global::System.Data.DataColumn("PressureLimit", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPressureLimit);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ApplicatorRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ApplicatorRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ApplicationDataTable : global::System.Data.TypedTableBase<ApplicationRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnInfo;
            
            public ApplicationDataTable() {
                this.TableName = "Application";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            public global::System.Data.DataColumn InfoColumn {
                get {
                    return this.columnInfo;
                }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ApplicationRow this[int index] {
                get {
                    return ((ApplicationRow)(this.Rows[index]));
                }
            }
            
            public ApplicationRow FindByID(int ID) {
                return ((ApplicationRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ApplicationDataTable();
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnInfo = new global::System.Data.DataColumn("Info", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfo);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ApplicationRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ApplicationRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SettingParametersDataTable : global::System.Data.TypedTableBase<SettingParametersRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnInfo;
            
            public SettingParametersDataTable() {
                this.TableName = "SettingParameters";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            public global::System.Data.DataColumn InfoColumn {
                get {
                    return this.columnInfo;
                }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SettingParametersRow this[int index] {
                get {
                    return ((SettingParametersRow)(this.Rows[index]));
                }
            }
            
            public SettingParametersRow FindByID(int ID) {
                return ((SettingParametersRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SettingParametersDataTable();
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnInfo = new global::System.Data.DataColumn("Info", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfo);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SettingParametersRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(SettingParametersRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ApplicatorRow : global::System.Data.DataRow {
            private ApplicatorDataTable tableApplicator;
            
            internal ApplicatorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableApplicator = ((ApplicatorDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    return ((int)(this[this.tableApplicator.IDColumn]));
                }
                set {
                    this[this.tableApplicator.IDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tableApplicator.NameColumn]));
                }
                set {
                    this[this.tableApplicator.NameColumn] = value;
                }
            }
            
            public string Application {
                get {
                    return ((string)(this[this.tableApplicator.ApplicationColumn]));
                }
                set {
                    this[this.tableApplicator.ApplicationColumn] = value;
                }
            }
            
            public int SoftwareIndex {
                get {
                    return ((int)(this[this.tableApplicator.SoftwareIndexColumn]));
                }
                set {
                    this[this.tableApplicator.SoftwareIndexColumn] = value;
                }
            }
            
            public string Applicator1PicPath {
                get {
                    return ((string)(this[this.tableApplicator.Applicator1PicPathColumn]));
                }
                set {
                    this[this.tableApplicator.Applicator1PicPathColumn] = value;
                }
            }
            
            public string Diameter {
                get {
                    return ((string)(this[this.tableApplicator.DiameterColumn]));
                }
                set {
                    this[this.tableApplicator.DiameterColumn] = value;
                }
            }
            
            public string Penetration {
                get {
                    return ((string)(this[this.tableApplicator.PenetrationColumn]));
                }
                set {
                    this[this.tableApplicator.PenetrationColumn] = value;
                }
            }
            
            public string EnergyDensity {
                get {
                    return ((string)(this[this.tableApplicator.EnergyDensityColumn]));
                }
                set {
                    this[this.tableApplicator.EnergyDensityColumn] = value;
                }
            }
            
            public byte PressureLimit {
                get {
                    return ((byte)(this[this.tableApplicator.PressureLimitColumn]));
                }
                set {
                    this[this.tableApplicator.PressureLimitColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ApplicationRow : global::System.Data.DataRow {
            private ApplicationDataTable tableApplication;
            
            internal ApplicationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableApplication = ((ApplicationDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    return ((int)(this[this.tableApplication.IDColumn]));
                }
                set {
                    this[this.tableApplication.IDColumn] = value;
                }
            }
            
            public string Info {
                get {
                    return ((string)(this[this.tableApplication.InfoColumn]));
                }
                set {
                    this[this.tableApplication.InfoColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SettingParametersRow : global::System.Data.DataRow {
            private SettingParametersDataTable tableSettingParameters;
            
            internal SettingParametersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSettingParameters = ((SettingParametersDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    return ((int)(this[this.tableSettingParameters.IDColumn]));
                }
                set {
                    this[this.tableSettingParameters.IDColumn] = value;
                }
            }
            
            public string Info {
                get {
                    return ((string)(this[this.tableSettingParameters.InfoColumn]));
                }
                set {
                    this[this.tableSettingParameters.InfoColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
