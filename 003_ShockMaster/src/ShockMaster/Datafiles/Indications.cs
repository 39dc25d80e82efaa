/*
 * Adds three things to the indications data set: a selected indication kept outside the tables, a
 * sort that keeps that selection, and a cursor over each indication's sequences. Sorting rebuilds
 * every row, so references to old rows go stale, and the per-row cursor starts again at 0.
 */
using System.Data;
namespace ShockMaster.Datafiles
{
    public partial class Indications
    {
        private IndicationRow m_selectedIndication;

        /// <summary>
        /// Gets or sets the indication chosen for the treatment; null when none is.
        /// </summary>
        public IndicationRow SelectedIndication
        {
            get { return m_selectedIndication; }
            set { m_selectedIndication = value; }
        }

        /// <summary>
        /// Orders the indications by name.
        /// </summary>
        public void Sort()
        {
            // Sorting clears and re-adds the rows, so only the ID survives; a selection that is
            // already detached counts as none.
            int selectedID = (m_selectedIndication == null || m_selectedIndication.RowState == DataRowState.Detached) ? -1 : m_selectedIndication.ID;
            DataSetSort.SortFirstTable(this, "Name");
            // The rebuilt row with the same ID replaces the stale reference, so ID 5 stays
            // selected as the new row with ID 5.
            m_selectedIndication = (selectedID == -1) ? null : Indication.FindByID(selectedID);
        }

        public partial class IndicationRow
        {
            /// <summary>
            /// Cursor into GetSequenceRows(); it is kept in the row object, not in the table.
            /// </summary>
            private int m_sequencesIndex;

            public IndicationType TypeNamed
            {
                get { return (IndicationType)Type; }
            }

            public BodyAreaIndication BodyAreaNamed
            {
                get { return (BodyAreaIndication)BodyArea; }
            }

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
                // Throws an index error when the indication has no sequences.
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

            public void FirstSequence()
            {
                m_sequencesIndex = 0;
            }

            public void NextSequence()
            {
                // Stops at the last sequence: with 3 sequences, repeated calls move the index 0,
                // 1, 2, 2.
                if (m_sequencesIndex < NumberOfSequences - 1)
                    m_sequencesIndex++;
            }

            public void PreviousSequence()
            {
                if (m_sequencesIndex > 0)
                    m_sequencesIndex--;
            }
        }
    }
}
