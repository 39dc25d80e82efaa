/*
 * Keeps a cursor over the Applicator table, which the next and previous calls move and clamp to
 * its rows, and returns the row it points at.
 */
namespace ShockMaster.Datafiles
{
    public partial class TreatmentInfo
    {
        private int m_selectedApplicatorIndex;

        public void SelectFirstApplicator()
        {
            m_selectedApplicatorIndex = 0;
        }

        public void NextApplicator()
        {
            if (m_selectedApplicatorIndex < NumOfApplicators - 1)
                m_selectedApplicatorIndex++;
        }

        public void PreviousApplicator()
        {
            if (m_selectedApplicatorIndex > 0)
                m_selectedApplicatorIndex--;
        }

        public int SelectedApplicatorIndex
        {
            get { return m_selectedApplicatorIndex; }
        }

        public int NumOfApplicators
        {
            get { return Applicator.Count; }
        }

        public ApplicatorRow SelectedApplicator
        {
            // Throws when the table has no rows, since index 0 is then out of range.
            get { return Applicator[m_selectedApplicatorIndex]; }
        }
    }
}
