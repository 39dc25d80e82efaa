#pragma warning disable 1591

namespace Updater.Datafiles.Params {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the device parameters of version 1 (marked by PCBVersion, counters with totals).
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Params")]
    public partial class Params_V1 : global::System.Data.DataSet {
        
        private ParamsDataTable tableParams;
        
        
        public Params_V1() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        
        public ParamsDataTable Params {
            get {
                return this.tableParams;
            }
        }
        
        
        private void InitClass() {
            this.DataSetName = "Params";
            this.Namespace = "http://tempuri.org/Params.xsd";
            this.EnforceConstraints = true;
            this.tableParams = new ParamsDataTable();
            base.Tables.Add(this.tableParams);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ParamsDataTable : global::System.Data.TypedTableBase<ParamsRow> {
            
            private global::System.Data.DataColumn columnLanguageID;
            
            private global::System.Data.DataColumn columnHandpieceCounter1;
            
            private global::System.Data.DataColumn columnHandpieceCounter2;
            
            private global::System.Data.DataColumn columnVActorCounter;
            
            private global::System.Data.DataColumn columnHandpieceCounter1Total;
            
            private global::System.Data.DataColumn columnHandpieceCounter2Total;
            
            private global::System.Data.DataColumn columnVActorCounterTotal;
            
            private global::System.Data.DataColumn columnPCBVersion;
            
            
            public ParamsDataTable() {
                this.TableName = "Params";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            
            public global::System.Data.DataColumn LanguageIDColumn {
                get {
                    return this.columnLanguageID;
                }
            }
            
            
            public global::System.Data.DataColumn HandpieceCounter1Column {
                get {
                    return this.columnHandpieceCounter1;
                }
            }
            
            
            public global::System.Data.DataColumn HandpieceCounter2Column {
                get {
                    return this.columnHandpieceCounter2;
                }
            }
            
            
            public global::System.Data.DataColumn VActorCounterColumn {
                get {
                    return this.columnVActorCounter;
                }
            }
            
            
            public global::System.Data.DataColumn HandpieceCounter1TotalColumn {
                get {
                    return this.columnHandpieceCounter1Total;
                }
            }
            
            
            public global::System.Data.DataColumn HandpieceCounter2TotalColumn {
                get {
                    return this.columnHandpieceCounter2Total;
                }
            }
            
            
            public global::System.Data.DataColumn VActorCounterTotalColumn {
                get {
                    return this.columnVActorCounterTotal;
                }
            }
            
            
            public global::System.Data.DataColumn PCBVersionColumn {
                get {
                    return this.columnPCBVersion;
                }
            }
            
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            
            public ParamsRow this[int index] {
                get {
                    return ((ParamsRow)(this.Rows[index]));
                }
            }
            
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ParamsDataTable();
            }
            
            
            private void InitClass() {
                this.columnLanguageID = new global::System.Data.DataColumn("LanguageID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLanguageID);
                this.columnHandpieceCounter1 = new global::System.Data.DataColumn("HandpieceCounter1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHandpieceCounter1);
                this.columnHandpieceCounter2 = new global::System.Data.DataColumn("HandpieceCounter2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHandpieceCounter2);
                this.columnVActorCounter = new global::System.Data.DataColumn("VActorCounter", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVActorCounter);
                this.columnHandpieceCounter1Total = new global::System.Data.DataColumn("HandpieceCounter1Total", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHandpieceCounter1Total);
                this.columnHandpieceCounter2Total = new global::System.Data.DataColumn("HandpieceCounter2Total", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHandpieceCounter2Total);
                this.columnVActorCounterTotal = new global::System.Data.DataColumn("VActorCounterTotal", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVActorCounterTotal);
                this.columnPCBVersion = new global::System.Data.DataColumn("PCBVersion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCBVersion);
            }
            
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ParamsRow(builder);
            }
            
            
            protected override global::System.Type GetRowType() {
                return typeof(ParamsRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ParamsRow : global::System.Data.DataRow {
            
            private ParamsDataTable tableParams;
            
            
            internal ParamsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableParams = ((ParamsDataTable)(this.Table));
            }
            
            
            public int LanguageID {
                get {
                    return ((int)(this[this.tableParams.LanguageIDColumn]));
                }
                set {
                    this[this.tableParams.LanguageIDColumn] = value;
                }
            }
            
            
            public int HandpieceCounter1 {
                get {
                    return ((int)(this[this.tableParams.HandpieceCounter1Column]));
                }
                set {
                    this[this.tableParams.HandpieceCounter1Column] = value;
                }
            }
            
            
            public int HandpieceCounter2 {
                get {
                    return ((int)(this[this.tableParams.HandpieceCounter2Column]));
                }
                set {
                    this[this.tableParams.HandpieceCounter2Column] = value;
                }
            }
            
            
            public int VActorCounter {
                get {
                    return ((int)(this[this.tableParams.VActorCounterColumn]));
                }
                set {
                    this[this.tableParams.VActorCounterColumn] = value;
                }
            }
            
            
            public int HandpieceCounter1Total {
                get {
                    return ((int)(this[this.tableParams.HandpieceCounter1TotalColumn]));
                }
                set {
                    this[this.tableParams.HandpieceCounter1TotalColumn] = value;
                }
            }
            
            
            public int HandpieceCounter2Total {
                get {
                    return ((int)(this[this.tableParams.HandpieceCounter2TotalColumn]));
                }
                set {
                    this[this.tableParams.HandpieceCounter2TotalColumn] = value;
                }
            }
            
            
            public int VActorCounterTotal {
                get {
                    return ((int)(this[this.tableParams.VActorCounterTotalColumn]));
                }
                set {
                    this[this.tableParams.VActorCounterTotalColumn] = value;
                }
            }
            
            
            public string PCBVersion {
                get {
                    return ((string)(this[this.tableParams.PCBVersionColumn]));
                }
                set {
                    this[this.tableParams.PCBVersionColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
