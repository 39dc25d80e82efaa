#pragma warning disable 1591

namespace ShockMaster.Datafiles {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the contra-indications text of one language.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("ContraIndications")]
    public partial class ContraIndications : global::System.Data.DataSet {
        private ContentDataTable tableContent;
        
        public ContraIndications() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public ContentDataTable Content {
            get {
                return this.tableContent;
            }
        }
        
        private void InitClass() {
            this.DataSetName = "ContraIndications";
            this.Namespace = "http://tempuri.org/ContraIndications.xsd";
            this.EnforceConstraints = true;
            this.tableContent = new ContentDataTable();
            base.Tables.Add(this.tableContent);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ContentDataTable : global::System.Data.TypedTableBase<ContentRow> {
            private global::System.Data.DataColumn columnTitle1;
            private global::System.Data.DataColumn columnText1;
            private global::System.Data.DataColumn columnTitle2;
            private global::System.Data.DataColumn columnText2;
            private global::System.Data.DataColumn columnTitle3;
            private global::System.Data.DataColumn columnText3;
            
            public ContentDataTable() {
                this.TableName = "Content";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn Title1Column {
                get {
                    return this.columnTitle1;
                }
            }
            
            public global::System.Data.DataColumn Text1Column {
                get {
                    return this.columnText1;
                }
            }
            
            public global::System.Data.DataColumn Title2Column {
                get {
                    return this.columnTitle2;
                }
            }
            
            public global::System.Data.DataColumn Text2Column {
                get {
                    return this.columnText2;
                }
            }
            
            public global::System.Data.DataColumn Title3Column {
                get {
                    return this.columnTitle3;
                }
            }
            
            public global::System.Data.DataColumn Text3Column {
                get {
                    return this.columnText3;
                }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ContentRow this[int index] {
                get {
                    return ((ContentRow)(this.Rows[index]));
                }
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ContentDataTable();
            }
            
            private void InitClass() {
                this.columnTitle1 = new global::System.Data.DataColumn("Title1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle1);
                this.columnText1 = new global::System.Data.DataColumn("Text1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText1);
                this.columnTitle2 = new global::System.Data.DataColumn("Title2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle2);
                this.columnText2 = new global::System.Data.DataColumn("Text2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText2);
                this.columnTitle3 = new global::System.Data.DataColumn("Title3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle3);
                this.columnText3 = new global::System.Data.DataColumn("Text3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText3);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ContentRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ContentRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ContentRow : global::System.Data.DataRow {
            private ContentDataTable tableContent;
            
            internal ContentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableContent = ((ContentDataTable)(this.Table));
            }
            
            public string Title1 {
                get {
                    return ((string)(this[this.tableContent.Title1Column]));
                }
                set {
                    this[this.tableContent.Title1Column] = value;
                }
            }
            
            public string Text1 {
                get {
                    return ((string)(this[this.tableContent.Text1Column]));
                }
                set {
                    this[this.tableContent.Text1Column] = value;
                }
            }
            
            public string Title2 {
                get {
                    return ((string)(this[this.tableContent.Title2Column]));
                }
                set {
                    this[this.tableContent.Title2Column] = value;
                }
            }
            
            public string Text2 {
                get {
                    return ((string)(this[this.tableContent.Text2Column]));
                }
                set {
                    this[this.tableContent.Text2Column] = value;
                }
            }
            
            public string Title3 {
                get {
                    return ((string)(this[this.tableContent.Title3Column]));
                }
                set {
                    this[this.tableContent.Title3Column] = value;
                }
            }
            
            public string Text3 {
                get {
                    return ((string)(this[this.tableContent.Text3Column]));
                }
                set {
                    this[this.tableContent.Text3Column] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
