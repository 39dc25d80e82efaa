#pragma warning disable 1591

namespace ShockMaster.Datafiles {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the medical information of one language.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("MedicalInfo")]
    public partial class MedicalInfo : global::System.Data.DataSet {
        private IndicationDataTable tableIndication;
        
        public MedicalInfo() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public IndicationDataTable Indication {
            get {
                return this.tableIndication;
            }
        }
        
        private void InitClass() {
            this.DataSetName = "MedicalInfo";
            this.Namespace = "http://tempuri.org/MedicalInfo.xsd";
            this.EnforceConstraints = true;
            this.tableIndication = new IndicationDataTable();
            base.Tables.Add(this.tableIndication);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class IndicationDataTable : global::System.Data.TypedTableBase<IndicationRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnInfo;
            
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
            
            public IndicationRow this[int index] {
                get {
                    return ((IndicationRow)(this.Rows[index]));
                }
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
                this.columnInfo = new global::System.Data.DataColumn("Info", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfo);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IndicationRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(IndicationRow);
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
            
            public string Info {
                get {
                    return ((string)(this[this.tableIndication.InfoColumn]));
                }
                set {
                    this[this.tableIndication.InfoColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
