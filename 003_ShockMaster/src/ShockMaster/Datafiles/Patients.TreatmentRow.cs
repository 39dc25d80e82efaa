namespace ShockMaster.Datafiles
{
    public partial class Patients
    {
        public partial class TreatmentRow
        {
            /// <summary>
            /// Gets the name of the treatment with its side, as "name - side".
            /// </summary>
            public string NameSide
            {
                get { return Name + " - " + (LeftSide ? XmlData.SelectedLanguage.Left : XmlData.SelectedLanguage.Right); }
            }

            /// <summary>
            /// Adds a free-mode sequence with the module's default values.
            /// </summary>
            public void AddFreeSequence()
            {
                ((Patients)Table.DataSet).Sequence.AddSequenceRow(this, "Seq. " + (NumberOfSequences + 1), ShockwaveModule.Applicator_default,
                    ShockwaveModule.Pressure_default, (short)ShockwaveModule.Shocks_default, (short)ShockwaveModule.Frequency_default,
                    false, (byte)HpRestrictions.StandardOrShort, 0);
            }
        }
    }
}
