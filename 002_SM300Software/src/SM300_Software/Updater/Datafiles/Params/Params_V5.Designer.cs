#pragma warning disable 1591

namespace Updater.Datafiles.Params {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the device parameters of version 5, the current one (FileVersion 5).
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Params")]
    public partial class Params_V5 : global::System.Data.DataSet {
        
        private ParamsDataTable tableParams;
        
        
        public Params_V5() {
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
            
            private global::System.Data.DataColumn columnVactorCounter;
            
            private global::System.Data.DataColumn columnDeviceCounter;
            
            private global::System.Data.DataColumn columnFadeInSpeed;
            
            private global::System.Data.DataColumn columnFileVersion;
            
            private global::System.Data.DataColumn columnHandpieceOutput2;
            
            private global::System.Data.DataColumn columnHp1RevisionComfirmed;
            
            private global::System.Data.DataColumn columnHp2RevisionComfirmed;
            
            private global::System.Data.DataColumn columnDisplayBarEff;
            
            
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
            
            
            public global::System.Data.DataColumn VactorCounterColumn {
                get {
                    return this.columnVactorCounter;
                }
            }
            
            
            public global::System.Data.DataColumn DeviceCounterColumn {
                get {
                    return this.columnDeviceCounter;
                }
            }
            
            
            public global::System.Data.DataColumn FadeInSpeedColumn {
                get {
                    return this.columnFadeInSpeed;
                }
            }
            
            
            public global::System.Data.DataColumn FileVersionColumn {
                get {
                    return this.columnFileVersion;
                }
            }
            
            
            public global::System.Data.DataColumn HandpieceOutput2Column {
                get {
                    return this.columnHandpieceOutput2;
                }
            }
            
            
            public global::System.Data.DataColumn Hp1RevisionComfirmedColumn {
                get {
                    return this.columnHp1RevisionComfirmed;
                }
            }
            
            
            public global::System.Data.DataColumn Hp2RevisionComfirmedColumn {
                get {
                    return this.columnHp2RevisionComfirmed;
                }
            }
            
            
            public global::System.Data.DataColumn DisplayBarEffColumn {
                get {
                    return this.columnDisplayBarEff;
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
            
            
            public ParamsRow AddParamsRow(int LanguageID, int HandpieceCounter1, int HandpieceCounter2, int VactorCounter, int DeviceCounter, int FadeInSpeed, short FileVersion, bool HandpieceOutput2, bool Hp1RevisionComfirmed, bool Hp2RevisionComfirmed, bool DisplayBarEff) {
                ParamsRow rowParamsRow = ((ParamsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        LanguageID,
                        HandpieceCounter1,
                        HandpieceCounter2,
                        VactorCounter,
                        DeviceCounter,
                        FadeInSpeed,
                        FileVersion,
                        HandpieceOutput2,
                        Hp1RevisionComfirmed,
                        Hp2RevisionComfirmed,
                        DisplayBarEff};
                rowParamsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowParamsRow);
                return rowParamsRow;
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
                this.columnVactorCounter = new global::System.Data.DataColumn("VactorCounter", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVactorCounter);
                this.columnDeviceCounter = new global::System.Data.DataColumn("DeviceCounter", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeviceCounter);
                this.columnFadeInSpeed = new global::System.Data.DataColumn("FadeInSpeed", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFadeInSpeed);
                this.columnFileVersion = new global::System.Data.DataColumn("FileVersion", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileVersion);
                this.columnHandpieceOutput2 = new global::System.Data.DataColumn("HandpieceOutput2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHandpieceOutput2);
                this.columnHp1RevisionComfirmed = new global::System.Data.DataColumn("Hp1RevisionComfirmed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHp1RevisionComfirmed);
                this.columnHp2RevisionComfirmed = new global::System.Data.DataColumn("Hp2RevisionComfirmed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHp2RevisionComfirmed);
                this.columnDisplayBarEff = new global::System.Data.DataColumn("DisplayBarEff", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplayBarEff);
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
            
            
            public int VactorCounter {
                get {
                    return ((int)(this[this.tableParams.VactorCounterColumn]));
                }
                set {
                    this[this.tableParams.VactorCounterColumn] = value;
                }
            }
            
            
            public int DeviceCounter {
                get {
                    return ((int)(this[this.tableParams.DeviceCounterColumn]));
                }
                set {
                    this[this.tableParams.DeviceCounterColumn] = value;
                }
            }
            
            
            public int FadeInSpeed {
                get {
                    return ((int)(this[this.tableParams.FadeInSpeedColumn]));
                }
                set {
                    this[this.tableParams.FadeInSpeedColumn] = value;
                }
            }
            
            
            public short FileVersion {
                get {
                    return ((short)(this[this.tableParams.FileVersionColumn]));
                }
                set {
                    this[this.tableParams.FileVersionColumn] = value;
                }
            }
            
            
            public bool HandpieceOutput2 {
                get {
                    return ((bool)(this[this.tableParams.HandpieceOutput2Column]));
                }
                set {
                    this[this.tableParams.HandpieceOutput2Column] = value;
                }
            }
            
            
            public bool Hp1RevisionComfirmed {
                get {
                    return ((bool)(this[this.tableParams.Hp1RevisionComfirmedColumn]));
                }
                set {
                    this[this.tableParams.Hp1RevisionComfirmedColumn] = value;
                }
            }
            
            
            public bool Hp2RevisionComfirmed {
                get {
                    return ((bool)(this[this.tableParams.Hp2RevisionComfirmedColumn]));
                }
                set {
                    this[this.tableParams.Hp2RevisionComfirmedColumn] = value;
                }
            }
            
            
            public bool DisplayBarEff {
                get {
                    return ((bool)(this[this.tableParams.DisplayBarEffColumn]));
                }
                set {
                    this[this.tableParams.DisplayBarEffColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
