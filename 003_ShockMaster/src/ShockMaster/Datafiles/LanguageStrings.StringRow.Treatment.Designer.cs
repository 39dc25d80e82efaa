#pragma warning disable 1591

namespace ShockMaster.Datafiles {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class LanguageStrings : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class StringRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Treatment_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Treatment_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Treatment_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Treatment_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TreatmentFinished_msg {
                get {
                    try {
                        return ((string)(this[this.tableString.TreatmentFinished_msgColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TreatmentFinished_msg\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.TreatmentFinished_msgColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SavePatientData_msg {
                get {
                    try {
                        return ((string)(this[this.tableString.SavePatientData_msgColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SavePatientData_msg\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.SavePatientData_msgColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Applicator1 {
                get {
                    try {
                        return ((string)(this[this.tableString.Applicator1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Applicator1\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Applicator1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Applicator2 {
                get {
                    try {
                        return ((string)(this[this.tableString.Applicator2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Applicator2\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Applicator2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Applicator3 {
                get {
                    try {
                        return ((string)(this[this.tableString.Applicator3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Applicator3\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Applicator3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Applicator4 {
                get {
                    try {
                        return ((string)(this[this.tableString.Applicator4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Applicator4\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Applicator4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Applicator5 {
                get {
                    try {
                        return ((string)(this[this.tableString.Applicator5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Applicator5\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Applicator5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Applicator6 {
                get {
                    try {
                        return ((string)(this[this.tableString.Applicator6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Applicator6\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Applicator6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Applicator7 {
                get {
                    try {
                        return ((string)(this[this.tableString.Applicator7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Applicator7\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Applicator7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Left {
                get {
                    try {
                        return ((string)(this[this.tableString.LeftColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Left\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.LeftColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Right {
                get {
                    try {
                        return ((string)(this[this.tableString.RightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Right\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.RightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Side {
                get {
                    try {
                        return ((string)(this[this.tableString.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Side\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.SideColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Sequence {
                get {
                    try {
                        return ((string)(this[this.tableString.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string First_Name_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.First_Name_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'First_Name_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.First_Name_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Last_Name_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Last_Name_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Last_Name_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Last_Name_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Birthday_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Birthday_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Birthday_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Birthday_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Tel_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Tel_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Tel_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Tel_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Street_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Street_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Street_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Street_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Number_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Number_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Number_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Number_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Town_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Town_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Town_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Town_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Postcode_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Postcode_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Postcode_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Postcode_txtColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Country_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Country_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Country_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Country_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remarks_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Remarks_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Remarks_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Remarks_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Other_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Other_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Other_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Other_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Seq_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Seq_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Seq_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Seq_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeleteSeq_msg {
                get {
                    try {
                        return ((string)(this[this.tableString.DeleteSeq_msgColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeleteSeq_msg\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.DeleteSeq_msgColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Diameter_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Diameter_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Diameter_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Diameter_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Application_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Application_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Application_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Application_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Penetration_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Penetration_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Penetration_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Penetration_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Energy_Density_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Energy_Density_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Energy_Density_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Energy_Density_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Change_Language_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Change_Language_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Change_Language_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Change_Language_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Warning_Reset_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Warning_Reset_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Warning_Reset_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Warning_Reset_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Archive_Ind_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Archive_Ind_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Archive_Ind_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Archive_Ind_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Archive_Pat_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Archive_Pat_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Archive_Pat_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Archive_Pat_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Search_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Search_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Search_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Search_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Archive_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Archive_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Archive_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Archive_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Sequence_Finished_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Sequence_Finished_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence_Finished_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Sequence_Finished_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string General_Info_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.General_Info_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'General_Info_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.General_Info_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Applicators_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Applicators_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Applicators_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Applicators_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Setting_Param_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Setting_Param_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Setting_Param_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Setting_Param_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Fade_in_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Fade_in_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Fade_in_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Fade_in_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Fade_in_time_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Fade_in_time_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Fade_in_time_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Fade_in_time_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Sec_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Sec_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sec_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Sec_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Help_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Help_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Help_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Help_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SelIndList_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.SelIndList_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SelIndList_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.SelIndList_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SelIndBody_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.SelIndBody_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SelIndBody_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.SelIndBody_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Exit_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Exit_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Exit_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Exit_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Exit_Without_Save_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Exit_Without_Save_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Exit_Without_Save_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Exit_Without_Save_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Exit_With_Save_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Exit_With_Save_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Exit_With_Save_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Exit_With_Save_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Filter_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Filter_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Filter_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Filter_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Normal_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Normal_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Normal_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Normal_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Triggerpoints_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Triggerpoints_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Triggerpoints_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Triggerpoints_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Sports_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Sports_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sports_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Sports_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Custom_txt {
                get {
                    try {
                        return ((string)(this[this.tableString.Custom_txtColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Custom_txt\' in table \'String\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableString.Custom_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Tendon_txt {
                get {
                    return ((string)(this[this.tableString.Tendon_txtColumn]));
                }
                set {
                    this[this.tableString.Tendon_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Muscle_txt {
                get {
                    return ((string)(this[this.tableString.Muscle_txtColumn]));
                }
                set {
                    this[this.tableString.Muscle_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Bone_txt {
                get {
                    return ((string)(this[this.tableString.Bone_txtColumn]));
                }
                set {
                    this[this.tableString.Bone_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Connective_txt {
                get {
                    return ((string)(this[this.tableString.Connective_txtColumn]));
                }
                set {
                    this[this.tableString.Connective_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Neurological_txt {
                get {
                    return ((string)(this[this.tableString.Neurological_txtColumn]));
                }
                set {
                    this[this.tableString.Neurological_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Cellulite_and_Tightening_txt {
                get {
                    return ((string)(this[this.tableString.Cellulite_and_Tightening_txtColumn]));
                }
                set {
                    this[this.tableString.Cellulite_and_Tightening_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Scars_txt {
                get {
                    return ((string)(this[this.tableString.Scars_txtColumn]));
                }
                set {
                    this[this.tableString.Scars_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Stretch_Marks_and_Wrinkles_txt {
                get {
                    return ((string)(this[this.tableString.Stretch_Marks_and_Wrinkles_txtColumn]));
                }
                set {
                    this[this.tableString.Stretch_Marks_and_Wrinkles_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Post_CryoLipo_txt {
                get {
                    return ((string)(this[this.tableString.Post_CryoLipo_txtColumn]));
                }
                set {
                    this[this.tableString.Post_CryoLipo_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Max_Shock_Count_Reached_txt {
                get {
                    return ((string)(this[this.tableString.Max_Shock_Count_Reached_txtColumn]));
                }
                set {
                    this[this.tableString.Max_Shock_Count_Reached_txtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Max_Shock_Count_Revision_txt {
                get {
                    return ((string)(this[this.tableString.Max_Shock_Count_Revision_txtColumn]));
                }
                set {
                    this[this.tableString.Max_Shock_Count_Revision_txtColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Black_Handpiece_txt {
                get {
                    return ((string)(this[this.tableString.Black_Handpiece_txtColumn]));
                }
                set {
                    this[this.tableString.Black_Handpiece_txtColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Yellow_Handpiece_txt {
                get {
                    return ((string)(this[this.tableString.Yellow_Handpiece_txtColumn]));
                }
                set {
                    this[this.tableString.Yellow_Handpiece_txtColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WrongHpTitle_txt {
                get {
                    return ((string)(this[this.tableString.WrongHpTitle_txtColumn]));
                }
                set {
                    this[this.tableString.WrongHpTitle_txtColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConnectStandardOrShortHpMsg_txt {
                get {
                    return ((string)(this[this.tableString.ConnectStandardOrShortHpMsg_txtColumn]));
                }
                set {
                    this[this.tableString.ConnectStandardOrShortHpMsg_txtColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConnectShortHpMsg_txt {
                get {
                    return ((string)(this[this.tableString.ConnectShortHpMsg_txtColumn]));
                }
                set {
                    this[this.tableString.ConnectShortHpMsg_txtColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConnectVActorMsg_txt {
                get {
                    return ((string)(this[this.tableString.ConnectVActorMsg_txtColumn]));
                }
                set {
                    this[this.tableString.ConnectVActorMsg_txtColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UseVasScore_title_txt {
                get {
                    return ((string)(this[this.tableString.UseVasScore_title_txtColumn]));
                }
                set {
                    this[this.tableString.UseVasScore_title_txtColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Bar_Eff_txt {
                get {
                    return ((string)(this[this.tableString.Bar_Eff_txtColumn]));
                }
                set {
                    this[this.tableString.Bar_Eff_txtColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UseVasScore_msg_txt {
                get {
                    return ((string)(this[this.tableString.UseVasScore_msg_txtColumn]));
                }
                set {
                    this[this.tableString.UseVasScore_msg_txtColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
