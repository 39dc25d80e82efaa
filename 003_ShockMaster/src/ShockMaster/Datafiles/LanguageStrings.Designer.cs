#pragma warning disable 1591

namespace ShockMaster.Datafiles {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the dataset part, the column fields and properties
    ///the other pieces do not hold, and the last row properties.
    ///</summary>
    public partial class LanguageStrings : global::System.Data.DataSet {
        
        private StringDataTable tableString;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LanguageStrings() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public StringDataTable String {
            get {
                return this.tableString;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            LanguageStrings cln = ((LanguageStrings)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableString = ((StringDataTable)(base.Tables["String"]));
            if ((this.tableString != null)) {
                this.tableString.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "LanguageStrings";
            this.Namespace = "http://tempuri.org/LanguageStrings.xsd";
            this.EnforceConstraints = true;
            this.tableString = new StringDataTable();
            base.Tables.Add(this.tableString);
        }
        
        public delegate void StringRowChangeEventHandler(object sender, StringRowChangeEvent e);
        
        public partial class StringDataTable : global::System.Data.TypedTableBase<StringRow> {
                        private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnLang_Name;
            private global::System.Data.DataColumn columnAnatomicalXML_Name;
            private global::System.Data.DataColumn columnContraIndicationsXML_Name;
            private global::System.Data.DataColumn columnIndicationsXML_Name;
            private global::System.Data.DataColumn columnMedicalInfoXML_Name;
            private global::System.Data.DataColumn columnTreatmentInfoXML_Name;
            private global::System.Data.DataColumn columnBar_txt;
            private global::System.Data.DataColumn columnShocks_txt;
            private global::System.Data.DataColumn columnHz_txt;
            private global::System.Data.DataColumn columnReset_txt;
            private global::System.Data.DataColumn columnSettings_txt;
            private global::System.Data.DataColumn columnYes_txt;
            private global::System.Data.DataColumn columnNo_txt;
            private global::System.Data.DataColumn columnClose_txt;
            private global::System.Data.DataColumn columnIndication_txt;
            private global::System.Data.DataColumn columnIndications_txt;
            private global::System.Data.DataColumn columnFree_txt;
            private global::System.Data.DataColumn columnNew_txt;
            private global::System.Data.DataColumn columnInfo_txt;
            private global::System.Data.DataColumn columnLoad_txt;
            private global::System.Data.DataColumn columnEdit_txt;
            private global::System.Data.DataColumn columnDelete_txt;
            private global::System.Data.DataColumn columnDeleteIndication_msg;
            private global::System.Data.DataColumn columnMedicalInfo_txt;
            private global::System.Data.DataColumn columnTreatmentProtP1_txt;
            private global::System.Data.DataColumn columnTreatmentProtP2_txt;
            private global::System.Data.DataColumn columnApplicator_txt;
            private global::System.Data.DataColumn columnPressure_txt;
            private global::System.Data.DataColumn columnHits_txt;
            private global::System.Data.DataColumn columnFrequency_txt;
            private global::System.Data.DataColumn columnName_txt;
            private global::System.Data.DataColumn columnOk_txt;
            private global::System.Data.DataColumn columnCancel_txt;
            private global::System.Data.DataColumn columnPatient_txt;
            private global::System.Data.DataColumn columnPatients_txt;
            private global::System.Data.DataColumn columnNoPatient_txt;
            private global::System.Data.DataColumn columnNewPatient_txt;
            private global::System.Data.DataColumn columnDeletePatient_msg;
            private global::System.Data.DataColumn columnVasScoreDiag_txt;
            private global::System.Data.DataColumn columnVasScore_txt;
            private global::System.Data.DataColumn columnLanguage_txt;
            private global::System.Data.DataColumn columnTime_txt;
            private global::System.Data.DataColumn columnHP_ShockCounter_txt;
            private global::System.Data.DataColumn columnSoftware_Version_txt;
            private global::System.Data.DataColumn columnResetPulsCounterQuestion;
            private global::System.Data.DataColumn columnPatientData_txt;
            private global::System.Data.DataColumn columnExport_Txt;
            private global::System.Data.DataColumn columnHP_ShockCounter2_txt;
            private global::System.Data.DataColumn columnHP_VActorCounter_txt;
            private global::System.Data.DataColumn columnBody_Area;
            private global::System.Data.DataColumn columnArea_Elbow;
            private global::System.Data.DataColumn columnArea_Hand;
            private global::System.Data.DataColumn columnArea_Ankle;
            private global::System.Data.DataColumn columnArea_Foot;
            private global::System.Data.DataColumn columnArea_Shoulder;
            private global::System.Data.DataColumn columnArea_Hip;
            private global::System.Data.DataColumn columnArea_Leg_Upper;
            private global::System.Data.DataColumn columnArea_Knee;
            private global::System.Data.DataColumn columnArea_Leg_Under;
            private global::System.Data.DataColumn columnYear_txt;
            private global::System.Data.DataColumn columnMonth_txt;
            private global::System.Data.DataColumn columnDay_txt;
            private global::System.Data.DataColumn columnHour_txt;
            private global::System.Data.DataColumn columnMinute_txt;
            private global::System.Data.DataColumn columnImport_Txt;
            private global::System.Data.DataColumn columnDevice_Counter_txt;
            private global::System.Data.DataColumn columnCannot_Delete_txt;
            private global::System.Data.DataColumn columnCurrently_Loaded_txt;
            private global::System.Data.DataColumn columnAnatomical;
            private global::System.Data.DataColumn columnIndicationAlreadyExists_txt;
            private global::System.Data.DataColumn columnPatientAlreadyExists_txt;
            private global::System.Data.DataColumn columnOverwritePatients_txt;
            private global::System.Data.DataColumn columnOverwritePatients1_msg;
            private global::System.Data.DataColumn columnAre_you_sure_txt;
            private global::System.Data.DataColumn columnTreatment_txt;
            private global::System.Data.DataColumn columnTreatmentFinished_msg;
            private global::System.Data.DataColumn columnSavePatientData_msg;
            private global::System.Data.DataColumn columnApplicator1;
            private global::System.Data.DataColumn columnApplicator2;
            private global::System.Data.DataColumn columnApplicator3;
            private global::System.Data.DataColumn columnApplicator4;
            private global::System.Data.DataColumn columnApplicator5;
            private global::System.Data.DataColumn columnApplicator6;
            private global::System.Data.DataColumn columnApplicator7;
            private global::System.Data.DataColumn columnLeft;
            private global::System.Data.DataColumn columnRight;
            private global::System.Data.DataColumn columnSide;
            private global::System.Data.DataColumn columnSequence;
            private global::System.Data.DataColumn columnFirst_Name_txt;
            private global::System.Data.DataColumn columnLast_Name_txt;
            private global::System.Data.DataColumn columnBirthday_txt;
            private global::System.Data.DataColumn columnTel_txt;
            private global::System.Data.DataColumn columnStreet_txt;
            private global::System.Data.DataColumn columnNumber_txt;
            private global::System.Data.DataColumn columnTown_txt;
            private global::System.Data.DataColumn columnPostcode_txt;
            private global::System.Data.DataColumn columnCountry_txt;
            private global::System.Data.DataColumn columnRemarks_txt;
            private global::System.Data.DataColumn columnOther_txt;
            private global::System.Data.DataColumn columnSeq_txt;
            private global::System.Data.DataColumn columnDeleteSeq_msg;
            private global::System.Data.DataColumn columnDiameter_txt;
            private global::System.Data.DataColumn columnApplication_txt;
            private global::System.Data.DataColumn columnPenetration_txt;
            private global::System.Data.DataColumn columnEnergy_Density_txt;
            private global::System.Data.DataColumn columnChange_Language_txt;
            private global::System.Data.DataColumn columnWarning_Reset_txt;
            private global::System.Data.DataColumn columnArchive_Ind_txt;
            private global::System.Data.DataColumn columnArchive_Pat_txt;
            private global::System.Data.DataColumn columnSearch_txt;
            private global::System.Data.DataColumn columnArchive_txt;
            private global::System.Data.DataColumn columnSequence_Finished_txt;
            private global::System.Data.DataColumn columnGeneral_Info_txt;
            private global::System.Data.DataColumn columnApplicators_txt;
            private global::System.Data.DataColumn columnSetting_Param_txt;
            private global::System.Data.DataColumn columnFade_in_txt;
            private global::System.Data.DataColumn columnFade_in_time_txt;
            private global::System.Data.DataColumn columnSec_txt;
            private global::System.Data.DataColumn columnHelp_txt;
            private global::System.Data.DataColumn columnSelIndList_txt;
            private global::System.Data.DataColumn columnSelIndBody_txt;
            private global::System.Data.DataColumn columnExit_txt;
            private global::System.Data.DataColumn columnExit_Without_Save_txt;
            private global::System.Data.DataColumn columnExit_With_Save_txt;
            private global::System.Data.DataColumn columnFilter_txt;
            private global::System.Data.DataColumn columnNormal_txt;
            private global::System.Data.DataColumn columnTriggerpoints_txt;
            private global::System.Data.DataColumn columnSports_txt;
            private global::System.Data.DataColumn columnCustom_txt;
            private global::System.Data.DataColumn columnTendon_txt;
            private global::System.Data.DataColumn columnMuscle_txt;
            private global::System.Data.DataColumn columnBone_txt;
            private global::System.Data.DataColumn columnConnective_txt;
            private global::System.Data.DataColumn columnNeurological_txt;
            private global::System.Data.DataColumn columnCellulite_and_Tightening_txt;
            private global::System.Data.DataColumn columnScars_txt;
            private global::System.Data.DataColumn columnStretch_Marks_and_Wrinkles_txt;
            private global::System.Data.DataColumn columnPost_CryoLipo_txt;
            private global::System.Data.DataColumn columnMax_Shock_Count_Reached_txt;
            private global::System.Data.DataColumn columnMax_Shock_Count_Revision_txt;
            private global::System.Data.DataColumn columnBlack_Handpiece_txt;
            private global::System.Data.DataColumn columnYellow_Handpiece_txt;
            private global::System.Data.DataColumn columnWrongHpTitle_txt;
            private global::System.Data.DataColumn columnConnectStandardOrShortHpMsg_txt;
            private global::System.Data.DataColumn columnConnectShortHpMsg_txt;
            private global::System.Data.DataColumn columnConnectVActorMsg_txt;
            private global::System.Data.DataColumn columnUseVasScore_title_txt;
            private global::System.Data.DataColumn columnBar_Eff_txt;
            private global::System.Data.DataColumn columnUseVasScore_msg_txt;
            private global::System.Data.DataColumn columnPressureLimitWarning_txt;
            private global::System.Data.DataColumn columnArea_Ankle_Foot;
            private global::System.Data.DataColumn columnArea_Genitalia;
            private global::System.Data.DataColumn columnArea_Hand_Wrist;
            private global::System.Data.DataColumn columnArea_Others;
            private global::System.Data.DataColumn columnService_Information;
            private global::System.Data.DataColumn columnHandpiece_Counter;
            private global::System.Data.DataColumn columnShort_Compatible;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StringDataTable() {
                this.TableName = "String";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lang_NameColumn {
                get {
                    return this.columnLang_Name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AnatomicalXML_NameColumn {
                get {
                    return this.columnAnatomicalXML_Name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContraIndicationsXML_NameColumn {
                get {
                    return this.columnContraIndicationsXML_Name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IndicationsXML_NameColumn {
                get {
                    return this.columnIndicationsXML_Name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MedicalInfoXML_NameColumn {
                get {
                    return this.columnMedicalInfoXML_Name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TreatmentInfoXML_NameColumn {
                get {
                    return this.columnTreatmentInfoXML_Name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Bar_txtColumn {
                get {
                    return this.columnBar_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Shocks_txtColumn {
                get {
                    return this.columnShocks_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Hz_txtColumn {
                get {
                    return this.columnHz_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Reset_txtColumn {
                get {
                    return this.columnReset_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Settings_txtColumn {
                get {
                    return this.columnSettings_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Yes_txtColumn {
                get {
                    return this.columnYes_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn No_txtColumn {
                get {
                    return this.columnNo_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Close_txtColumn {
                get {
                    return this.columnClose_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Indication_txtColumn {
                get {
                    return this.columnIndication_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Indications_txtColumn {
                get {
                    return this.columnIndications_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Free_txtColumn {
                get {
                    return this.columnFree_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn New_txtColumn {
                get {
                    return this.columnNew_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Info_txtColumn {
                get {
                    return this.columnInfo_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Load_txtColumn {
                get {
                    return this.columnLoad_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Edit_txtColumn {
                get {
                    return this.columnEdit_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Delete_txtColumn {
                get {
                    return this.columnDelete_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeleteIndication_msgColumn {
                get {
                    return this.columnDeleteIndication_msg;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MedicalInfo_txtColumn {
                get {
                    return this.columnMedicalInfo_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TreatmentProtP1_txtColumn {
                get {
                    return this.columnTreatmentProtP1_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TreatmentProtP2_txtColumn {
                get {
                    return this.columnTreatmentProtP2_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Applicator_txtColumn {
                get {
                    return this.columnApplicator_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Pressure_txtColumn {
                get {
                    return this.columnPressure_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Hits_txtColumn {
                get {
                    return this.columnHits_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Frequency_txtColumn {
                get {
                    return this.columnFrequency_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Name_txtColumn {
                get {
                    return this.columnName_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Ok_txtColumn {
                get {
                    return this.columnOk_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Cancel_txtColumn {
                get {
                    return this.columnCancel_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Patient_txtColumn {
                get {
                    return this.columnPatient_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Patients_txtColumn {
                get {
                    return this.columnPatients_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoPatient_txtColumn {
                get {
                    return this.columnNoPatient_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NewPatient_txtColumn {
                get {
                    return this.columnNewPatient_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeletePatient_msgColumn {
                get {
                    return this.columnDeletePatient_msg;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VasScoreDiag_txtColumn {
                get {
                    return this.columnVasScoreDiag_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VasScore_txtColumn {
                get {
                    return this.columnVasScore_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Language_txtColumn {
                get {
                    return this.columnLanguage_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Time_txtColumn {
                get {
                    return this.columnTime_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HP_ShockCounter_txtColumn {
                get {
                    return this.columnHP_ShockCounter_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Software_Version_txtColumn {
                get {
                    return this.columnSoftware_Version_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResetPulsCounterQuestionColumn {
                get {
                    return this.columnResetPulsCounterQuestion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PatientData_txtColumn {
                get {
                    return this.columnPatientData_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Export_TxtColumn {
                get {
                    return this.columnExport_Txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HP_ShockCounter2_txtColumn {
                get {
                    return this.columnHP_ShockCounter2_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HP_VActorCounter_txtColumn {
                get {
                    return this.columnHP_VActorCounter_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Body_AreaColumn {
                get {
                    return this.columnBody_Area;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area_ElbowColumn {
                get {
                    return this.columnArea_Elbow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area_HandColumn {
                get {
                    return this.columnArea_Hand;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area_AnkleColumn {
                get {
                    return this.columnArea_Ankle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area_FootColumn {
                get {
                    return this.columnArea_Foot;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area_ShoulderColumn {
                get {
                    return this.columnArea_Shoulder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area_HipColumn {
                get {
                    return this.columnArea_Hip;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area_Leg_UpperColumn {
                get {
                    return this.columnArea_Leg_Upper;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area_KneeColumn {
                get {
                    return this.columnArea_Knee;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area_Leg_UnderColumn {
                get {
                    return this.columnArea_Leg_Under;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Year_txtColumn {
                get {
                    return this.columnYear_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Month_txtColumn {
                get {
                    return this.columnMonth_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Day_txtColumn {
                get {
                    return this.columnDay_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Hour_txtColumn {
                get {
                    return this.columnHour_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Minute_txtColumn {
                get {
                    return this.columnMinute_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Import_TxtColumn {
                get {
                    return this.columnImport_Txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Device_Counter_txtColumn {
                get {
                    return this.columnDevice_Counter_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Cannot_Delete_txtColumn {
                get {
                    return this.columnCannot_Delete_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Currently_Loaded_txtColumn {
                get {
                    return this.columnCurrently_Loaded_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AnatomicalColumn {
                get {
                    return this.columnAnatomical;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IndicationAlreadyExists_txtColumn {
                get {
                    return this.columnIndicationAlreadyExists_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PatientAlreadyExists_txtColumn {
                get {
                    return this.columnPatientAlreadyExists_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OverwritePatients_txtColumn {
                get {
                    return this.columnOverwritePatients_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OverwritePatients1_msgColumn {
                get {
                    return this.columnOverwritePatients1_msg;
                }
            }
        }
        
        public partial class StringRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PressureLimitWarning_txt {
                get {
                    return ((string)(this[this.tableString.PressureLimitWarning_txtColumn]));
                }
                set {
                    this[this.tableString.PressureLimitWarning_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area_Ankle_Foot {
                get {
                    return ((string)(this[this.tableString.Area_Ankle_FootColumn]));
                }
                set {
                    this[this.tableString.Area_Ankle_FootColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area_Genitalia {
                get {
                    return ((string)(this[this.tableString.Area_GenitaliaColumn]));
                }
                set {
                    this[this.tableString.Area_GenitaliaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area_Hand_Wrist {
                get {
                    return ((string)(this[this.tableString.Area_Hand_WristColumn]));
                }
                set {
                    this[this.tableString.Area_Hand_WristColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area_Others {
                get {
                    return ((string)(this[this.tableString.Area_OthersColumn]));
                }
                set {
                    this[this.tableString.Area_OthersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Service_Information {
                get {
                    return ((string)(this[this.tableString.Service_InformationColumn]));
                }
                set {
                    this[this.tableString.Service_InformationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Handpiece_Counter {
                get {
                    return ((string)(this[this.tableString.Handpiece_CounterColumn]));
                }
                set {
                    this[this.tableString.Handpiece_CounterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Short_Compatible {
                get {
                    return ((string)(this[this.tableString.Short_CompatibleColumn]));
                }
                set {
                    this[this.tableString.Short_CompatibleColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class StringRowChangeEvent : global::System.EventArgs {
            
            private StringRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StringRowChangeEvent(StringRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StringRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
