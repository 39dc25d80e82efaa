#pragma warning disable 1591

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
            public global::System.Data.DataColumn Are_you_sure_txtColumn {
                get {
                    return this.columnAre_you_sure_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Treatment_txtColumn {
                get {
                    return this.columnTreatment_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TreatmentFinished_msgColumn {
                get {
                    return this.columnTreatmentFinished_msg;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SavePatientData_msgColumn {
                get {
                    return this.columnSavePatientData_msg;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Applicator1Column {
                get {
                    return this.columnApplicator1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Applicator2Column {
                get {
                    return this.columnApplicator2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Applicator3Column {
                get {
                    return this.columnApplicator3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Applicator4Column {
                get {
                    return this.columnApplicator4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Applicator5Column {
                get {
                    return this.columnApplicator5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Applicator6Column {
                get {
                    return this.columnApplicator6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Applicator7Column {
                get {
                    return this.columnApplicator7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LeftColumn {
                get {
                    return this.columnLeft;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RightColumn {
                get {
                    return this.columnRight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SideColumn {
                get {
                    return this.columnSide;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn First_Name_txtColumn {
                get {
                    return this.columnFirst_Name_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Last_Name_txtColumn {
                get {
                    return this.columnLast_Name_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Birthday_txtColumn {
                get {
                    return this.columnBirthday_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Tel_txtColumn {
                get {
                    return this.columnTel_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Street_txtColumn {
                get {
                    return this.columnStreet_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Number_txtColumn {
                get {
                    return this.columnNumber_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Town_txtColumn {
                get {
                    return this.columnTown_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Postcode_txtColumn {
                get {
                    return this.columnPostcode_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Country_txtColumn {
                get {
                    return this.columnCountry_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Remarks_txtColumn {
                get {
                    return this.columnRemarks_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Other_txtColumn {
                get {
                    return this.columnOther_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Seq_txtColumn {
                get {
                    return this.columnSeq_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeleteSeq_msgColumn {
                get {
                    return this.columnDeleteSeq_msg;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Diameter_txtColumn {
                get {
                    return this.columnDiameter_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Application_txtColumn {
                get {
                    return this.columnApplication_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Penetration_txtColumn {
                get {
                    return this.columnPenetration_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Energy_Density_txtColumn {
                get {
                    return this.columnEnergy_Density_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Change_Language_txtColumn {
                get {
                    return this.columnChange_Language_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Warning_Reset_txtColumn {
                get {
                    return this.columnWarning_Reset_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Archive_Ind_txtColumn {
                get {
                    return this.columnArchive_Ind_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Archive_Pat_txtColumn {
                get {
                    return this.columnArchive_Pat_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Search_txtColumn {
                get {
                    return this.columnSearch_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Archive_txtColumn {
                get {
                    return this.columnArchive_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Sequence_Finished_txtColumn {
                get {
                    return this.columnSequence_Finished_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn General_Info_txtColumn {
                get {
                    return this.columnGeneral_Info_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Applicators_txtColumn {
                get {
                    return this.columnApplicators_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Setting_Param_txtColumn {
                get {
                    return this.columnSetting_Param_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Fade_in_txtColumn {
                get {
                    return this.columnFade_in_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Fade_in_time_txtColumn {
                get {
                    return this.columnFade_in_time_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Sec_txtColumn {
                get {
                    return this.columnSec_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Help_txtColumn {
                get {
                    return this.columnHelp_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelIndList_txtColumn {
                get {
                    return this.columnSelIndList_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelIndBody_txtColumn {
                get {
                    return this.columnSelIndBody_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Exit_txtColumn {
                get {
                    return this.columnExit_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Exit_Without_Save_txtColumn {
                get {
                    return this.columnExit_Without_Save_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Exit_With_Save_txtColumn {
                get {
                    return this.columnExit_With_Save_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Filter_txtColumn {
                get {
                    return this.columnFilter_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Normal_txtColumn {
                get {
                    return this.columnNormal_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Triggerpoints_txtColumn {
                get {
                    return this.columnTriggerpoints_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Sports_txtColumn {
                get {
                    return this.columnSports_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Custom_txtColumn {
                get {
                    return this.columnCustom_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Tendon_txtColumn {
                get {
                    return this.columnTendon_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Muscle_txtColumn {
                get {
                    return this.columnMuscle_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Bone_txtColumn {
                get {
                    return this.columnBone_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Connective_txtColumn {
                get {
                    return this.columnConnective_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Neurological_txtColumn {
                get {
                    return this.columnNeurological_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Cellulite_and_Tightening_txtColumn {
                get {
                    return this.columnCellulite_and_Tightening_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Scars_txtColumn {
                get {
                    return this.columnScars_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Stretch_Marks_and_Wrinkles_txtColumn {
                get {
                    return this.columnStretch_Marks_and_Wrinkles_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Post_CryoLipo_txtColumn {
                get {
                    return this.columnPost_CryoLipo_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Max_Shock_Count_Reached_txtColumn {
                get {
                    return this.columnMax_Shock_Count_Reached_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Max_Shock_Count_Revision_txtColumn {
                get {
                    return this.columnMax_Shock_Count_Revision_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Black_Handpiece_txtColumn {
                get {
                    return this.columnBlack_Handpiece_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Yellow_Handpiece_txtColumn {
                get {
                    return this.columnYellow_Handpiece_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WrongHpTitle_txtColumn {
                get {
                    return this.columnWrongHpTitle_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConnectStandardOrShortHpMsg_txtColumn {
                get {
                    return this.columnConnectStandardOrShortHpMsg_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConnectShortHpMsg_txtColumn {
                get {
                    return this.columnConnectShortHpMsg_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConnectVActorMsg_txtColumn {
                get {
                    return this.columnConnectVActorMsg_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseVasScore_title_txtColumn {
                get {
                    return this.columnUseVasScore_title_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Bar_Eff_txtColumn {
                get {
                    return this.columnBar_Eff_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseVasScore_msg_txtColumn {
                get {
                    return this.columnUseVasScore_msg_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PressureLimitWarning_txtColumn {
                get {
                    return this.columnPressureLimitWarning_txt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area_Ankle_FootColumn {
                get {
                    return this.columnArea_Ankle_Foot;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area_GenitaliaColumn {
                get {
                    return this.columnArea_Genitalia;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area_Hand_WristColumn {
                get {
                    return this.columnArea_Hand_Wrist;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area_OthersColumn {
                get {
                    return this.columnArea_Others;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Service_InformationColumn {
                get {
                    return this.columnService_Information;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Handpiece_CounterColumn {
                get {
                    return this.columnHandpiece_Counter;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Short_CompatibleColumn {
                get {
                    return this.columnShort_Compatible;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StringRow this[int index] {
                get {
                    return ((StringRow)(this.Rows[index]));
                }
            }
            
            public event StringRowChangeEventHandler StringRowChanging;
            
            public event StringRowChangeEventHandler StringRowChanged;
            
            public event StringRowChangeEventHandler StringRowDeleting;
            
            public event StringRowChangeEventHandler StringRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddStringRow(StringRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StringRow AddStringRow(string Lang_Name, string AnatomicalXML_Name, string ContraIndicationsXML_Name, string IndicationsXML_Name, 
                    string MedicalInfoXML_Name, string TreatmentInfoXML_Name, string Bar_txt, string Shocks_txt, string Hz_txt, string Reset_txt, string Settings_txt, 
                    string Yes_txt, string No_txt, string Close_txt, string Indication_txt, string Indications_txt, string Free_txt, string New_txt, 
                    string Info_txt, string Load_txt, string Edit_txt, string Delete_txt, string DeleteIndication_msg, string MedicalInfo_txt, 
                    string TreatmentProtP1_txt, string TreatmentProtP2_txt, string Applicator_txt, string Pressure_txt, string Hits_txt, 
                    string Frequency_txt, string Name_txt, string Ok_txt, string Cancel_txt, string Patient_txt, string Patients_txt, string NoPatient_txt, 
                    string NewPatient_txt, string DeletePatient_msg, string VasScoreDiag_txt, string VasScore_txt, string Language_txt, string Time_txt, 
                    string HP_ShockCounter_txt, string Software_Version_txt, string ResetPulsCounterQuestion, string PatientData_txt, string Export_Txt, 
                    string HP_ShockCounter2_txt, string HP_VActorCounter_txt, string Body_Area, string Area_Elbow, string Area_Hand, string Area_Ankle, 
                    string Area_Foot, string Area_Shoulder, string Area_Hip, string Area_Leg_Upper, string Area_Knee, string Area_Leg_Under, string Year_txt, 
                    string Month_txt, string Day_txt, string Hour_txt, string Minute_txt, string Import_Txt, string Device_Counter_txt, string Cannot_Delete_txt, 
                    string Currently_Loaded_txt, string Anatomical, string IndicationAlreadyExists_txt, string PatientAlreadyExists_txt, string OverwritePatients_txt, 
                    string OverwritePatients1_msg, string Are_you_sure_txt, string Treatment_txt, string TreatmentFinished_msg, string SavePatientData_msg, 
                    string Applicator1, string Applicator2, string Applicator3, string Applicator4, string Applicator5, string Applicator6, string Applicator7, 
                    string Left, string Right, string Side, string Sequence, string First_Name_txt, string Last_Name_txt, string Birthday_txt, string Tel_txt, 
                    string Street_txt, string Number_txt, string Town_txt, string Postcode_txt, string Country_txt, string Remarks_txt, string Other_txt, 
                    string Seq_txt, string DeleteSeq_msg, string Diameter_txt, string Application_txt, string Penetration_txt, string Energy_Density_txt, 
                    string Change_Language_txt, string Warning_Reset_txt, string Archive_Ind_txt, string Archive_Pat_txt, string Search_txt, 
                    string Archive_txt, string Sequence_Finished_txt, string General_Info_txt, string Applicators_txt, string Setting_Param_txt, 
                    string Fade_in_txt, string Fade_in_time_txt, string Sec_txt, string Help_txt, string SelIndList_txt, string SelIndBody_txt, 
                    string Exit_txt, string Exit_Without_Save_txt, string Exit_With_Save_txt, string Filter_txt, string Normal_txt, string Triggerpoints_txt, 
                    string Sports_txt, string Custom_txt, string Tendon_txt, string Muscle_txt, string Bone_txt, string Connective_txt, 
                    string Neurological_txt, string Cellulite_and_Tightening_txt, string Scars_txt, string Stretch_Marks_and_Wrinkles_txt, 
                    string Post_CryoLipo_txt, string Max_Shock_Count_Reached_txt, string Max_Shock_Count_Revision_txt, string Black_Handpiece_txt, 
                    string Yellow_Handpiece_txt, string WrongHpTitle_txt, string ConnectStandardOrShortHpMsg_txt, string ConnectShortHpMsg_txt, 
                    string ConnectVActorMsg_txt, string UseVasScore_title_txt, string Bar_Eff_txt, string UseVasScore_msg_txt, string PressureLimitWarning_txt, 
                    string Area_Ankle_Foot, string Area_Genitalia, string Area_Hand_Wrist, string Area_Others, string Service_Information, 
                    string Handpiece_Counter, string Short_Compatible) {
                StringRow rowStringRow = ((StringRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Lang_Name,
                        AnatomicalXML_Name,
                        ContraIndicationsXML_Name,
                        IndicationsXML_Name,
                        MedicalInfoXML_Name,
                        TreatmentInfoXML_Name,
                        Bar_txt,
                        Shocks_txt,
                        Hz_txt,
                        Reset_txt,
                        Settings_txt,
                        Yes_txt,
                        No_txt,
                        Close_txt,
                        Indication_txt,
                        Indications_txt,
                        Free_txt,
                        New_txt,
                        Info_txt,
                        Load_txt,
                        Edit_txt,
                        Delete_txt,
                        DeleteIndication_msg,
                        MedicalInfo_txt,
                        TreatmentProtP1_txt,
                        TreatmentProtP2_txt,
                        Applicator_txt,
                        Pressure_txt,
                        Hits_txt,
                        Frequency_txt,
                        Name_txt,
                        Ok_txt,
                        Cancel_txt,
                        Patient_txt,
                        Patients_txt,
                        NoPatient_txt,
                        NewPatient_txt,
                        DeletePatient_msg,
                        VasScoreDiag_txt,
                        VasScore_txt,
                        Language_txt,
                        Time_txt,
                        HP_ShockCounter_txt,
                        Software_Version_txt,
                        ResetPulsCounterQuestion,
                        PatientData_txt,
                        Export_Txt,
                        HP_ShockCounter2_txt,
                        HP_VActorCounter_txt,
                        Body_Area,
                        Area_Elbow,
                        Area_Hand,
                        Area_Ankle,
                        Area_Foot,
                        Area_Shoulder,
                        Area_Hip,
                        Area_Leg_Upper,
                        Area_Knee,
                        Area_Leg_Under,
                        Year_txt,
                        Month_txt,
                        Day_txt,
                        Hour_txt,
                        Minute_txt,
                        Import_Txt,
                        Device_Counter_txt,
                        Cannot_Delete_txt,
                        Currently_Loaded_txt,
                        Anatomical,
                        IndicationAlreadyExists_txt,
                        PatientAlreadyExists_txt,
                        OverwritePatients_txt,
                        OverwritePatients1_msg,
                        Are_you_sure_txt,
                        Treatment_txt,
                        TreatmentFinished_msg,
                        SavePatientData_msg,
                        Applicator1,
                        Applicator2,
                        Applicator3,
                        Applicator4,
                        Applicator5,
                        Applicator6,
                        Applicator7,
                        Left,
                        Right,
                        Side,
                        Sequence,
                        First_Name_txt,
                        Last_Name_txt,
                        Birthday_txt,
                        Tel_txt,
                        Street_txt,
                        Number_txt,
                        Town_txt,
                        Postcode_txt,
                        Country_txt,
                        Remarks_txt,
                        Other_txt,
                        Seq_txt,
                        DeleteSeq_msg,
                        Diameter_txt,
                        Application_txt,
                        Penetration_txt,
                        Energy_Density_txt,
                        Change_Language_txt,
                        Warning_Reset_txt,
                        Archive_Ind_txt,
                        Archive_Pat_txt,
                        Search_txt,
                        Archive_txt,
                        Sequence_Finished_txt,
                        General_Info_txt,
                        Applicators_txt,
                        Setting_Param_txt,
                        Fade_in_txt,
                        Fade_in_time_txt,
                        Sec_txt,
                        Help_txt,
                        SelIndList_txt,
                        SelIndBody_txt,
                        Exit_txt,
                        Exit_Without_Save_txt,
                        Exit_With_Save_txt,
                        Filter_txt,
                        Normal_txt,
                        Triggerpoints_txt,
                        Sports_txt,
                        Custom_txt,
                        Tendon_txt,
                        Muscle_txt,
                        Bone_txt,
                        Connective_txt,
                        Neurological_txt,
                        Cellulite_and_Tightening_txt,
                        Scars_txt,
                        Stretch_Marks_and_Wrinkles_txt,
                        Post_CryoLipo_txt,
                        Max_Shock_Count_Reached_txt,
                        Max_Shock_Count_Revision_txt,
                        Black_Handpiece_txt,
                        Yellow_Handpiece_txt,
                        WrongHpTitle_txt,
                        ConnectStandardOrShortHpMsg_txt,
                        ConnectShortHpMsg_txt,
                        ConnectVActorMsg_txt,
                        UseVasScore_title_txt,
                        Bar_Eff_txt,
                        UseVasScore_msg_txt,
                        PressureLimitWarning_txt,
                        Area_Ankle_Foot,
                        Area_Genitalia,
                        Area_Hand_Wrist,
                        Area_Others,
                        Service_Information,
                        Handpiece_Counter,
                        Short_Compatible};
                rowStringRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowStringRow);
                return rowStringRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StringRow FindByID(int ID) {
                return ((StringRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                StringDataTable cln = ((StringDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new StringDataTable();
            }
        }
        
    }
}

#pragma warning restore 1591
