using System.Collections.Generic;
using System.Data;

namespace ShockMaster.Datafiles
{
    public partial class Patients
    {
        private PatientRow m_selectedPatient;

        /// <summary>
        /// Gets or sets the patient being treated; null when none is.
        /// </summary>
        public PatientRow SelectedPatient
        {
            get { return m_selectedPatient; }
            set { m_selectedPatient = value; }
        }

        /// <summary>
        /// Orders the patients by last name, then first name.
        /// </summary>
        public void Sort()
        {
            int selectedID = (m_selectedPatient == null || m_selectedPatient.RowState == DataRowState.Detached) ? -1 : m_selectedPatient.ID;
            DataSetSort.SortFirstTable(this, "Last_Name, First_Name");
            m_selectedPatient = (selectedID == -1) ? null : Patient.FindByID(selectedID);
        }

        public partial class PatientRow
        {
            private TreatmentRow m_selectedTreatment;

            /// <summary>
            /// Gets or sets the treatment in progress or chosen to be continued.
            /// </summary>
            public TreatmentRow SelectedTreatment
            {
                get { return m_selectedTreatment; }
                set { m_selectedTreatment = value; }
            }

            /// <summary>
            /// Removes a treatment with its sequences and pictures.
            /// </summary>
            public void RemoveTreatment(TreatmentRow treatment)
            {
                if (m_selectedTreatment == treatment)
                    m_selectedTreatment = null;
                treatment.Delete();
            }

            /// <summary>
            /// Gets the latest treatment of each indication and side, the latest first.
            /// </summary>
            public TreatmentRow[] GetFilteredTreatmentRows()
            {
                List<TreatmentRow> treatments = new List<TreatmentRow>(GetTreatmentRows());
                treatments.Sort(delegate(TreatmentRow a, TreatmentRow b) { return b.Date.CompareTo(a.Date); });

                List<TreatmentRow> filtered = new List<TreatmentRow>();
                foreach (TreatmentRow treatment in treatments)
                {
                    if (!filtered.Exists(delegate(TreatmentRow t) { return t.Name == treatment.Name && t.LeftSide == treatment.LeftSide; }))
                        filtered.Add(treatment);
                }
                return filtered.ToArray();
            }
        }

        public partial class TreatmentRow
        {
            private int m_sequencesIndex;

            public int SequencesIndex
            {
                get { return m_sequencesIndex; }
            }

            public int NumberOfSequences
            {
                get { return GetSequenceRows().Length; }
            }

            public SequenceRow SelectedSequence
            {
                get { return GetSequenceRows()[m_sequencesIndex]; }
            }

            /// <summary>
            /// Gets the pictures of the selected sequence.
            /// </summary>
            public TreatmentPicRow[] TreatmentPictures
            {
                get { return SelectedSequence.GetTreatmentPicRows(); }
            }

            public int NumberOfTreatmentPictures
            {
                get { return TreatmentPictures.Length; }
            }

            public void NextSequence()
            {
                if (m_sequencesIndex < NumberOfSequences - 1)
                    m_sequencesIndex++;
            }

            public void PreviousSequence()
            {
                if (m_sequencesIndex > 0)
                    m_sequencesIndex--;
            }

            /// <summary>
            /// Adds a sequence with the default values and the pictures of an indication's sequence.
            /// </summary>
            public void AddSequence(Indications.SequenceRow sequence)
            {
                Patients patients = (Patients)Table.DataSet;
                SequenceRow added = patients.Sequence.AddSequenceRow(this, sequence.Name, sequence.Applicator1, sequence.Pressure_Default,
                    sequence.Shocks_Default, sequence.Frequency_Default, false, sequence.HpRestriction, sequence.Applicator2);
                foreach (Indications.TreatmentPicRow picture in sequence.GetTreatmentPicRows())
                    patients.TreatmentPic.AddTreatmentPicRow(added, picture.TreatmentPicPath);
            }

            /// <summary>
            /// Adds a copy of an earlier treatment's sequence, not yet finished.
            /// </summary>
            public void AddSequence(SequenceRow sequence)
            {
                Patients patients = (Patients)Table.DataSet;
                SequenceRow added = patients.Sequence.AddSequenceRow(this, sequence.Name, sequence.Applicator1, sequence.Pressure,
                    sequence.Shocks, sequence.Frequency, false, sequence.HpRestriction, sequence.Applicator2);
                foreach (TreatmentPicRow picture in sequence.GetTreatmentPicRows())
                    patients.TreatmentPic.AddTreatmentPicRow(added, picture.TreatmentPicPath);
            }
        }
    }
}
