namespace ShockMaster.Datafiles {
    

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class LanguageStrings : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class StringDataTable : global::System.Data.TypedTableBase<StringRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StringRow NewStringRow() {
                return ((StringRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StringRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(StringRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.StringRowChanged != null)) {
                    this.StringRowChanged(this, new StringRowChangeEvent(((StringRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.StringRowChanging != null)) {
                    this.StringRowChanging(this, new StringRowChangeEvent(((StringRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.StringRowDeleted != null)) {
                    this.StringRowDeleted(this, new StringRowChangeEvent(((StringRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.StringRowDeleting != null)) {
                    this.StringRowDeleting(this, new StringRowChangeEvent(((StringRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveStringRow(StringRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LanguageStrings ds = new LanguageStrings();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "StringDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class StringRow : global::System.Data.DataRow {
            
            private StringDataTable tableString;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StringRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableString = ((StringDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableString.IDColumn]));
                }
                set {
                    this[this.tableString.IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Lang_Name {
                get {
                    return ((string)(this[this.tableString.Lang_NameColumn]));
                }
                set {
                    this[this.tableString.Lang_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AnatomicalXML_Name {
                get {
                    return ((string)(this[this.tableString.AnatomicalXML_NameColumn]));
                }
                set {
                    this[this.tableString.AnatomicalXML_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContraIndicationsXML_Name {
                get {
                    return ((string)(this[this.tableString.ContraIndicationsXML_NameColumn]));
                }
                set {
                    this[this.tableString.ContraIndicationsXML_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IndicationsXML_Name {
                get {
                    return ((string)(this[this.tableString.IndicationsXML_NameColumn]));
                }
                set {
                    this[this.tableString.IndicationsXML_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MedicalInfoXML_Name {
                get {
                    return ((string)(this[this.tableString.MedicalInfoXML_NameColumn]));
                }
                set {
                    this[this.tableString.MedicalInfoXML_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TreatmentInfoXML_Name {
                get {
                    return ((string)(this[this.tableString.TreatmentInfoXML_NameColumn]));
                }
                set {
                    this[this.tableString.TreatmentInfoXML_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Bar_txt {
                get {
                    return ((string)(this[this.tableString.Bar_txtColumn]));
                }
                set {
                    this[this.tableString.Bar_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Shocks_txt {
                get {
                    return ((string)(this[this.tableString.Shocks_txtColumn]));
                }
                set {
                    this[this.tableString.Shocks_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Hz_txt {
                get {
                    return ((string)(this[this.tableString.Hz_txtColumn]));
                }
                set {
                    this[this.tableString.Hz_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Reset_txt {
                get {
                    return ((string)(this[this.tableString.Reset_txtColumn]));
                }
                set {
                    this[this.tableString.Reset_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Settings_txt {
                get {
                    return ((string)(this[this.tableString.Settings_txtColumn]));
                }
                set {
                    this[this.tableString.Settings_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Yes_txt {
                get {
                    return ((string)(this[this.tableString.Yes_txtColumn]));
                }
                set {
                    this[this.tableString.Yes_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string No_txt {
                get {
                    return ((string)(this[this.tableString.No_txtColumn]));
                }
                set {
                    this[this.tableString.No_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Close_txt {
                get {
                    return ((string)(this[this.tableString.Close_txtColumn]));
                }
                set {
                    this[this.tableString.Close_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Indication_txt {
                get {
                    return ((string)(this[this.tableString.Indication_txtColumn]));
                }
                set {
                    this[this.tableString.Indication_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Indications_txt {
                get {
                    return ((string)(this[this.tableString.Indications_txtColumn]));
                }
                set {
                    this[this.tableString.Indications_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free_txt {
                get {
                    return ((string)(this[this.tableString.Free_txtColumn]));
                }
                set {
                    this[this.tableString.Free_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string New_txt {
                get {
                    return ((string)(this[this.tableString.New_txtColumn]));
                }
                set {
                    this[this.tableString.New_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Info_txt {
                get {
                    return ((string)(this[this.tableString.Info_txtColumn]));
                }
                set {
                    this[this.tableString.Info_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Load_txt {
                get {
                    return ((string)(this[this.tableString.Load_txtColumn]));
                }
                set {
                    this[this.tableString.Load_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Edit_txt {
                get {
                    return ((string)(this[this.tableString.Edit_txtColumn]));
                }
                set {
                    this[this.tableString.Edit_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Delete_txt {
                get {
                    return ((string)(this[this.tableString.Delete_txtColumn]));
                }
                set {
                    this[this.tableString.Delete_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeleteIndication_msg {
                get {
                    return ((string)(this[this.tableString.DeleteIndication_msgColumn]));
                }
                set {
                    this[this.tableString.DeleteIndication_msgColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MedicalInfo_txt {
                get {
                    return ((string)(this[this.tableString.MedicalInfo_txtColumn]));
                }
                set {
                    this[this.tableString.MedicalInfo_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TreatmentProtP1_txt {
                get {
                    return ((string)(this[this.tableString.TreatmentProtP1_txtColumn]));
                }
                set {
                    this[this.tableString.TreatmentProtP1_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TreatmentProtP2_txt {
                get {
                    return ((string)(this[this.tableString.TreatmentProtP2_txtColumn]));
                }
                set {
                    this[this.tableString.TreatmentProtP2_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Applicator_txt {
                get {
                    return ((string)(this[this.tableString.Applicator_txtColumn]));
                }
                set {
                    this[this.tableString.Applicator_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Pressure_txt {
                get {
                    return ((string)(this[this.tableString.Pressure_txtColumn]));
                }
                set {
                    this[this.tableString.Pressure_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Hits_txt {
                get {
                    return ((string)(this[this.tableString.Hits_txtColumn]));
                }
                set {
                    this[this.tableString.Hits_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Frequency_txt {
                get {
                    return ((string)(this[this.tableString.Frequency_txtColumn]));
                }
                set {
                    this[this.tableString.Frequency_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name_txt {
                get {
                    return ((string)(this[this.tableString.Name_txtColumn]));
                }
                set {
                    this[this.tableString.Name_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Ok_txt {
                get {
                    return ((string)(this[this.tableString.Ok_txtColumn]));
                }
                set {
                    this[this.tableString.Ok_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Cancel_txt {
                get {
                    return ((string)(this[this.tableString.Cancel_txtColumn]));
                }
                set {
                    this[this.tableString.Cancel_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Patient_txt {
                get {
                    return ((string)(this[this.tableString.Patient_txtColumn]));
                }
                set {
                    this[this.tableString.Patient_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Patients_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Patients_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Patients_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Patients_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NoPatient_txt {
                get {
                    return ((string)(this[this.tableString.NoPatient_txtColumn]));
                }
                set {
                    this[this.tableString.NoPatient_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NewPatient_txt {
                get {
                    return ((string)(this[this.tableString.NewPatient_txtColumn]));
                }
                set {
                    this[this.tableString.NewPatient_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeletePatient_msg {
                get {
                    return ((string)(this[this.tableString.DeletePatient_msgColumn]));
                }
                set {
                    this[this.tableString.DeletePatient_msgColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VasScoreDiag_txt {
                get {
                    return ((string)(this[this.tableString.VasScoreDiag_txtColumn]));
                }
                set {
                    this[this.tableString.VasScoreDiag_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VasScore_txt {
                get {
                    return ((string)(this[this.tableString.VasScore_txtColumn]));
                }
                set {
                    this[this.tableString.VasScore_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Language_txt {
                get {
                    return ((string)(this[this.tableString.Language_txtColumn]));
                }
                set {
                    this[this.tableString.Language_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Time_txt {
                get {
                    return ((string)(this[this.tableString.Time_txtColumn]));
                }
                set {
                    this[this.tableString.Time_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HP_ShockCounter_txt {
                get {
                    return ((string)(this[this.tableString.HP_ShockCounter_txtColumn]));
                }
                set {
                    this[this.tableString.HP_ShockCounter_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Software_Version_txt {
                get {
                    return ((string)(this[this.tableString.Software_Version_txtColumn]));
                }
                set {
                    this[this.tableString.Software_Version_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResetPulsCounterQuestion {
                get {
                    return ((string)(this[this.tableString.ResetPulsCounterQuestionColumn]));
                }
                set {
                    this[this.tableString.ResetPulsCounterQuestionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PatientData_txt {
                get {
                    return ((string)(this[this.tableString.PatientData_txtColumn]));
                }
                set {
                    this[this.tableString.PatientData_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Export_Txt {
                get {
                    return ((string)(this[this.tableString.Export_TxtColumn]));
                }
                set {
                    this[this.tableString.Export_TxtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HP_ShockCounter2_txt {
                get {
                    return ((string)(this[this.tableString.HP_ShockCounter2_txtColumn]));
                }
                set {
                    this[this.tableString.HP_ShockCounter2_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HP_VActorCounter_txt {
                get {
                    return ((string)(this[this.tableString.HP_VActorCounter_txtColumn]));
                }
                set {
                    this[this.tableString.HP_VActorCounter_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Body_Area {
                get {
                    try {
                        return ((string)(this[this.tableString.Body_AreaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Body_Area\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Body_AreaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area_Elbow {
                get {
                    try {
                        return ((string)(this[this.tableString.Area_ElbowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area_Elbow\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Area_ElbowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area_Hand {
                get {
                    try {
                        return ((string)(this[this.tableString.Area_HandColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area_Hand\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Area_HandColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area_Ankle {
                get {
                    try {
                        return ((string)(this[this.tableString.Area_AnkleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area_Ankle\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Area_AnkleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area_Foot {
                get {
                    try {
                        return ((string)(this[this.tableString.Area_FootColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area_Foot\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Area_FootColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area_Shoulder {
                get {
                    try {
                        return ((string)(this[this.tableString.Area_ShoulderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area_Shoulder\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Area_ShoulderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area_Hip {
                get {
                    try {
                        return ((string)(this[this.tableString.Area_HipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area_Hip\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Area_HipColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area_Leg_Upper {
                get {
                    try {
                        return ((string)(this[this.tableString.Area_Leg_UpperColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area_Leg_Upper\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Area_Leg_UpperColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area_Knee {
                get {
                    try {
                        return ((string)(this[this.tableString.Area_KneeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area_Knee\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Area_KneeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area_Leg_Under {
                get {
                    try {
                        return ((string)(this[this.tableString.Area_Leg_UnderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area_Leg_Under\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Area_Leg_UnderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Year_txt {
                get {
                    return ((string)(this[this.tableString.Year_txtColumn]));
                }
                set {
                    this[this.tableString.Year_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Month_txt {
                get {
                    return ((string)(this[this.tableString.Month_txtColumn]));
                }
                set {
                    this[this.tableString.Month_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Day_txt {
                get {
                    return ((string)(this[this.tableString.Day_txtColumn]));
                }
                set {
                    this[this.tableString.Day_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Hour_txt {
                get {
                    return ((string)(this[this.tableString.Hour_txtColumn]));
                }
                set {
                    this[this.tableString.Hour_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Minute_txt {
                get {
                    return ((string)(this[this.tableString.Minute_txtColumn]));
                }
                set {
                    this[this.tableString.Minute_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Import_Txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Import_TxtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Import_Txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Import_TxtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Device_Counter_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Device_Counter_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Device_Counter_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Device_Counter_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Cannot_Delete_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Cannot_Delete_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Cannot_Delete_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Cannot_Delete_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Currently_Loaded_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Currently_Loaded_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Currently_Loaded_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Currently_Loaded_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Anatomical {
                get {
                    try {
                        return ((string)(this[this.tableString.AnatomicalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Anatomical\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.AnatomicalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IndicationAlreadyExists_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.IndicationAlreadyExists_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IndicationAlreadyExists_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.IndicationAlreadyExists_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PatientAlreadyExists_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.PatientAlreadyExists_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PatientAlreadyExists_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.PatientAlreadyExists_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OverwritePatients_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.OverwritePatients_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OverwritePatients_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.OverwritePatients_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OverwritePatients1_msg {
                get {
                    try {
                        return ((string)(this[this.tableString.OverwritePatients1_msgColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OverwritePatients1_msg\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.OverwritePatients1_msgColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Are_you_sure_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Are_you_sure_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Are_you_sure_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Are_you_sure_txtColumn] = value;
                }
            }
        }
    }
}
