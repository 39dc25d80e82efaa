#pragma warning disable 1591

namespace ShockMaster.Datafiles {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the anatomical library of one language.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("AnatomicalLib")]
    public partial class AnatomicalLib : global::System.Data.DataSet {
        private BodyAreaDataTable tableBodyArea;
        private ExplanationDataTable tableExplanation;
        private StringsDataTable tableStrings;
        private global::System.Data.DataRelation relationBodyArea_Explanation;
        
        public AnatomicalLib() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public BodyAreaDataTable BodyArea {
            get {
                return this.tableBodyArea;
            }
        }
        
        public ExplanationDataTable Explanation {
            get {
                return this.tableExplanation;
            }
        }
        
        public StringsDataTable Strings {
            get {
                return this.tableStrings;
            }
        }
        
        private void InitClass() {
            this.DataSetName = "AnatomicalLib";
            this.Namespace = "http://tempuri.org/AnatomicalLib.xsd";
            this.EnforceConstraints = true;
            this.tableBodyArea = new BodyAreaDataTable();
            base.Tables.Add(this.tableBodyArea);
            this.tableExplanation = new ExplanationDataTable();
            base.Tables.Add(this.tableExplanation);
            this.tableStrings = new StringsDataTable();
            base.Tables.Add(this.tableStrings);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("BodyArea_Explanation", new global::System.Data.DataColumn[] {
                        this.tableBodyArea.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableExplanation.BodyArea_IDColumn});
            this.tableExplanation.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationBodyArea_Explanation = new global::System.Data.DataRelation("BodyArea_Explanation", new global::System.Data.DataColumn[] {
                        this.tableBodyArea.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableExplanation.BodyArea_IDColumn}, false);
            this.Relations.Add(this.relationBodyArea_Explanation);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class BodyAreaDataTable : global::System.Data.TypedTableBase<BodyAreaRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnName;
            
            public BodyAreaDataTable() {
                this.TableName = "BodyArea";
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
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public BodyAreaRow this[int index] {
                get {
                    return ((BodyAreaRow)(this.Rows[index]));
                }
            }
            
            public BodyAreaRow FindByID(int ID) {
                return ((BodyAreaRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new BodyAreaDataTable();
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BodyAreaRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(BodyAreaRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ExplanationDataTable : global::System.Data.TypedTableBase<ExplanationRow> {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnBodyArea_ID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnGeneral;
            private global::System.Data.DataColumn columnPicPath;
            private global::System.Data.DataColumn columnOrigin;
            private global::System.Data.DataColumn columnInsertion;
            private global::System.Data.DataColumn columnAction;
            private global::System.Data.DataColumn columnInnervation;
            private global::System.Data.DataColumn columnArterial_Supply;
            
            public ExplanationDataTable() {
                this.TableName = "Explanation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            public global::System.Data.DataColumn BodyArea_IDColumn {
                get {
                    return this.columnBodyArea_ID;
                }
            }
            
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public global::System.Data.DataColumn GeneralColumn {
                get {
                    return this.columnGeneral;
                }
            }
            
            public global::System.Data.DataColumn PicPathColumn {
                get {
                    return this.columnPicPath;
                }
            }
            
            public global::System.Data.DataColumn OriginColumn {
                get {
                    return this.columnOrigin;
                }
            }
            
            public global::System.Data.DataColumn InsertionColumn {
                get {
                    return this.columnInsertion;
                }
            }
            
            public global::System.Data.DataColumn ActionColumn {
                get {
                    return this.columnAction;
                }
            }
            
            public global::System.Data.DataColumn InnervationColumn {
                get {
                    return this.columnInnervation;
                }
            }
            
            public global::System.Data.DataColumn Arterial_SupplyColumn {
                get {
                    return this.columnArterial_Supply;
                }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ExplanationRow this[int index] {
                get {
                    return ((ExplanationRow)(this.Rows[index]));
                }
            }
            
            public ExplanationRow FindByID(int ID) {
                return ((ExplanationRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ExplanationDataTable();
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnBodyArea_ID = new global::System.Data.DataColumn("BodyArea_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBodyArea_ID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnGeneral = new global::System.Data.DataColumn("General", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGeneral);
                this.columnPicPath = new global::System.Data.DataColumn("PicPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPicPath);
                this.columnOrigin = new global::System.Data.DataColumn("Origin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrigin);
                this.columnInsertion = new global::System.Data.DataColumn("Insertion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInsertion);
                this.columnAction = new global::System.Data.DataColumn("Action", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAction);
                this.columnInnervation = new global::System.Data.DataColumn("Innervation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInnervation);
                this.columnArterial_Supply = new global::System.Data.DataColumn("Arterial_Supply", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArterial_Supply);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
                this.columnGeneral.DefaultValue = ((object)(((string)(""))));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ExplanationRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ExplanationRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class StringsDataTable : global::System.Data.TypedTableBase<StringsRow> {
            private global::System.Data.DataColumn columnOrigin;
            private global::System.Data.DataColumn columnInsertion;
            private global::System.Data.DataColumn columnAction;
            private global::System.Data.DataColumn columnInnervation;
            private global::System.Data.DataColumn columnArterial;
            private global::System.Data.DataColumn columnSupply;
            
            public StringsDataTable() {
                this.TableName = "Strings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn OriginColumn {
                get {
                    return this.columnOrigin;
                }
            }
            
            public global::System.Data.DataColumn InsertionColumn {
                get {
                    return this.columnInsertion;
                }
            }
            
            public global::System.Data.DataColumn ActionColumn {
                get {
                    return this.columnAction;
                }
            }
            
            public global::System.Data.DataColumn InnervationColumn {
                get {
                    return this.columnInnervation;
                }
            }
            
            public global::System.Data.DataColumn ArterialColumn {
                get {
                    return this.columnArterial;
                }
            }
            
            public global::System.Data.DataColumn SupplyColumn {
                get {
                    return this.columnSupply;
                }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public StringsRow this[int index] {
                get {
                    return ((StringsRow)(this.Rows[index]));
                }
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new StringsDataTable();
            }
            
            private void InitClass() {
                this.columnOrigin = new global::System.Data.DataColumn("Origin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrigin);
                this.columnInsertion = new global::System.Data.DataColumn("Insertion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInsertion);
                this.columnAction = new global::System.Data.DataColumn("Action", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAction);
                this.columnInnervation = new global::System.Data.DataColumn("Innervation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInnervation);
                this.columnArterial = new global::System.Data.DataColumn("Arterial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArterial);
                this.columnSupply = new global::System.Data.DataColumn("Supply", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupply);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StringsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(StringsRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class BodyAreaRow : global::System.Data.DataRow {
            private BodyAreaDataTable tableBodyArea;
            
            internal BodyAreaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBodyArea = ((BodyAreaDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    return ((int)(this[this.tableBodyArea.IDColumn]));
                }
                set {
                    this[this.tableBodyArea.IDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tableBodyArea.NameColumn]));
                }
                set {
                    this[this.tableBodyArea.NameColumn] = value;
                }
            }
            
            public ExplanationRow[] GetExplanationRows() {
                if ((this.Table.ChildRelations["BodyArea_Explanation"] == null)) {
                    return new ExplanationRow[0];
                }
                else {
                    return ((ExplanationRow[])(base.GetChildRows(this.Table.ChildRelations["BodyArea_Explanation"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ExplanationRow : global::System.Data.DataRow {
            private ExplanationDataTable tableExplanation;
            
            internal ExplanationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableExplanation = ((ExplanationDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    return ((int)(this[this.tableExplanation.IDColumn]));
                }
                set {
                    this[this.tableExplanation.IDColumn] = value;
                }
            }
            
            public int BodyArea_ID {
                get {
                    return ((int)(this[this.tableExplanation.BodyArea_IDColumn]));
                }
                set {
                    this[this.tableExplanation.BodyArea_IDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tableExplanation.NameColumn]));
                }
                set {
                    this[this.tableExplanation.NameColumn] = value;
                }
            }
            
            public string General {
                get {
                    return ((string)(this[this.tableExplanation.GeneralColumn]));
                }
                set {
                    this[this.tableExplanation.GeneralColumn] = value;
                }
            }
            
            public string PicPath {
                get {
                    return ((string)(this[this.tableExplanation.PicPathColumn]));
                }
                set {
                    this[this.tableExplanation.PicPathColumn] = value;
                }
            }
            
            public string Origin {
                get {
                    return ((string)(this[this.tableExplanation.OriginColumn]));
                }
                set {
                    this[this.tableExplanation.OriginColumn] = value;
                }
            }
            
            public string Insertion {
                get {
                    return ((string)(this[this.tableExplanation.InsertionColumn]));
                }
                set {
                    this[this.tableExplanation.InsertionColumn] = value;
                }
            }
            
            public string Action {
                get {
                    return ((string)(this[this.tableExplanation.ActionColumn]));
                }
                set {
                    this[this.tableExplanation.ActionColumn] = value;
                }
            }
            
            public string Innervation {
                get {
                    return ((string)(this[this.tableExplanation.InnervationColumn]));
                }
                set {
                    this[this.tableExplanation.InnervationColumn] = value;
                }
            }
            
            public string Arterial_Supply {
                get {
                    return ((string)(this[this.tableExplanation.Arterial_SupplyColumn]));
                }
                set {
                    this[this.tableExplanation.Arterial_SupplyColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class StringsRow : global::System.Data.DataRow {
            private StringsDataTable tableStrings;
            
            internal StringsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStrings = ((StringsDataTable)(this.Table));
            }
            
            public string Origin {
                get {
                    return ((string)(this[this.tableStrings.OriginColumn]));
                }
                set {
                    this[this.tableStrings.OriginColumn] = value;
                }
            }
            
            public string Insertion {
                get {
                    return ((string)(this[this.tableStrings.InsertionColumn]));
                }
                set {
                    this[this.tableStrings.InsertionColumn] = value;
                }
            }
            
            public string Action {
                get {
                    return ((string)(this[this.tableStrings.ActionColumn]));
                }
                set {
                    this[this.tableStrings.ActionColumn] = value;
                }
            }
            
            public string Innervation {
                get {
                    return ((string)(this[this.tableStrings.InnervationColumn]));
                }
                set {
                    this[this.tableStrings.InnervationColumn] = value;
                }
            }
            
            public string Arterial {
                get {
                    return ((string)(this[this.tableStrings.ArterialColumn]));
                }
                set {
                    this[this.tableStrings.ArterialColumn] = value;
                }
            }
            
            public string Supply {
                get {
                    return ((string)(this[this.tableStrings.SupplyColumn]));
                }
                set {
                    this[this.tableStrings.SupplyColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
