/*
 * A list row for one patient, shown as last name, a space, then first name between top and bottom
 * rule lines. It keeps the patient row for the Patient property. Colours are reapplied whenever
 * the item is added to a list or its selection changes.
 */
using System;
using System.Windows.Forms;

using GLib;
using GLib.UI;

using ShockMaster;
using ShockMaster.Datafiles;
using static ShockMaster.Datafiles.Patients;
using ShockMaster.Screens;
using ShockMaster.Screens.Controls;

namespace ShockMaster.Screens.Patients
{
    public class PatientItem : GListViewItem
    {
        protected PatientItemLayout m_layout = null;
        protected PatientRow m_patient	  = null;

        public PatientItem(PatientRow patient)
        {
            m_patient = patient;

            m_layout = new PatientItemLayout();
            m_layout.TopLine	= true;
            m_layout.BottomLine = true;
            m_layout.Text = patient.Last_Name + " " + patient.First_Name;

            Control = m_layout;
        }

        private void UpdateControl()
        {
            // Selected rows swap the two colours. Other rows alternate backgrounds by position, so
            // Index 0 gets BackGrndColor1 and Index 3 gets BackGrndColor2.
            if (m_selected)
            {
                m_layout.ForeColor = Application.Style.BackGrndColor2;
                m_layout.BackColor = Application.Style.BackGrndColor4;
            }
            else if ((Index % 2) == 0)
            {
                m_layout.ForeColor = Application.Style.BackGrndColor4;
                m_layout.BackColor = Application.Style.BackGrndColor1;
            }
            else
            {
                m_layout.ForeColor = Application.Style.BackGrndColor4;
                m_layout.BackColor = Application.Style.BackGrndColor2;
            }
        }

        public override void AddToListView(GListView listView)
        {
            base.AddToListView(listView);
            // Width is read from m_parent after the base call, so the layout spans the list the
            // item was just added to.
            m_layout.Width = m_parent.Width;
            UpdateControl();
        }

        protected override void OnSelectedChanged(EventArgs e)
        {
            UpdateControl();
        }

        public PatientRow Patient
        {
            get
            {
                return m_patient;
            }
        }
    }
}
