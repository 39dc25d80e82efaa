#pragma warning disable 1591

namespace ShockMaster.Datafiles {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the counters no reset clears (NonResettableParams.xml).
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("NonResettableSoftwareParams")]
    public partial class NonResettableSoftwareParams : global::System.Data.DataSet {
        private ParamsDataTable tableParams;
        
        public NonResettableSoftwareParams() {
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
            this.DataSetName = "NonResettableSoftwareParams";
            this.Namespace = "http://tempuri.org/NonResettableSoftwareParams.xsd";
            this.EnforceConstraints = true;
            this.tableParams = new ParamsDataTable();
            base.Tables.Add(this.tableParams);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ParamsDataTable : global::System.Data.TypedTableBase<ParamsRow> {
            private global::System.Data.DataColumn columnDeviceCounter;
            private global::System.Data.DataColumn columnCounterAtSWUpdate;
            
            public ParamsDataTable() {
                this.TableName = "Params";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn DeviceCounterColumn {
                get {
                    return this.columnDeviceCounter;
                }
            }
            
            public global::System.Data.DataColumn CounterAtSWUpdateColumn {
                get {
                    return this.columnCounterAtSWUpdate;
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
                this.columnDeviceCounter = new global::System.Data.DataColumn("DeviceCounter", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeviceCounter);
                this.columnCounterAtSWUpdate = new global::System.Data.DataColumn("CounterAtSWUpdate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCounterAtSWUpdate);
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
            
            public int DeviceCounter {
                get {
                    return ((int)(this[this.tableParams.DeviceCounterColumn]));
                }
                set {
                    this[this.tableParams.DeviceCounterColumn] = value;
                }
            }
            
            public int CounterAtSWUpdate {
                get {
                    return ((int)(this[this.tableParams.CounterAtSWUpdateColumn]));
                }
                set {
                    this[this.tableParams.CounterAtSWUpdateColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
