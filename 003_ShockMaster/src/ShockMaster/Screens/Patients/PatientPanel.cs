/*
 * Shows a dialog panel that picks how to treat a patient. Its list starts with three fixed entries
 * (indication list, body selection, free indication), followed by one entry per filtered treatment
 * row of the patient. OK stays disabled until a list selection is made. Double-clicking an entry
 * or pressing OK raises OkClicked, while Cancel hides the panel and raises CancelClicked. Callers
 * use SelectedIndex to tell the fixed entries (0 to 2) from treatments, and they read SelectedItem
 * only for treatment entries, since only those carry a TreatmentRow in Object.
 */
using System;
using System.Windows.Forms;

using GLib;
using GLib.UI;
using GLib.UI.Layout;

using static ShockMaster.Datafiles.Patients;
using ShockMaster.Screens.Controls.ListItems;

namespace ShockMaster.Screens.Patients
{
    public class PatientPanel : GLib.UI.GPanel
    {
        PatientRow m_patient;

        private GLib.UI.GListView m_list = new GLib.UI.GListView();
        private GLib.UI.GVSlider m_slider = new GLib.UI.GVSlider();

        // Buttons
        private GLib.UI.GButton m_ok		= new GLib.UI.GButton();
        private GLib.UI.GButton m_cancel		= new GLib.UI.GButton();

        public PatientPanel(PatientRow patient,GLib.UI.FenrobexBox master) : base(master)
        {
            m_patient = patient;
            InitializeComponents();

            // The three fixed entries carry no Object; only the treatment entries added below do.
            TextItem item = new TextItem(XmlData.SelectedLanguage.SelIndList_txt);
            item.Control.DoubleClick += new MouseEventHandler(ListItem_DoubleClick);
            m_list.Add(item);

            item = new TextItem(XmlData.SelectedLanguage.SelIndBody_txt);
            item.Control.DoubleClick += new MouseEventHandler(ListItem_DoubleClick);
            m_list.Add(item);

            item = new TextItem(XmlData.SelectedLanguage.Free_txt + " " + XmlData.SelectedLanguage.Indication_txt);
            item.Control.DoubleClick += new MouseEventHandler(ListItem_DoubleClick);
            m_list.Add(item);

            TextItem itemIndication;
            foreach(TreatmentRow treatment in m_patient.GetFilteredTreatmentRows())
            {
                itemIndication = new TextItem(treatment.NameSide);
                itemIndication.Object = treatment;
                itemIndication.Control.DoubleClick += new MouseEventHandler(ListItem_DoubleClick);
                m_list.Add(itemIndication);
            }
        }

        /// <summary>
        /// A double-click confirms directly and does not check whether the OK button is enabled.
        /// </summary>
        private void ListItem_DoubleClick(object sender, MouseEventArgs e)
        {
            OnOkClicked(e);
        }

        #region InitializeComponent
        private	void InitializeComponents()
        {
            //
            // VSlider
            //
            m_slider.Style = Application.Style.VSliderStyle;
            this.Add(m_slider);

            //
            // ListView
            //
            m_list.SliderControl = m_slider;
            m_list.BorderColor = Application.Style.BackGrndColor4;
            m_list.BorderStyle = BorderStyle.FixedSingle;
            m_list.SelectedIndexChanged += new EventHandler(m_list_SelectedIndexChanged);
            this.Add(m_list);

            //
            // Ok Button
            //
            m_ok.Style = Application.Style.ButtonConfirm;
            m_ok.PushButton = true;
            // Enabled only once the list reports a selection change.
            m_ok.Enable = false;
            m_ok.Click += new System.Windows.Forms.MouseEventHandler(m_ok_Clicked);
            this.Add(m_ok);

            //
            // Cancel Button
            //
            m_cancel.Style = Application.Style.ButtonCancel;
            m_cancel.PushButton = true;
            m_cancel.Click += new System.Windows.Forms.MouseEventHandler(m_cancel_Clicked);
            this.Add(m_cancel);
        }

        private void m_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ok.Enable = true;
        }

        private void m_ok_Clicked(object sender, MouseEventArgs e)
        {
            OnOkClicked(e);
        }

        private void m_cancel_Clicked(object sender, MouseEventArgs e)
        {
            // Only the cancel path hides the panel itself; after OkClicked, hiding is left to the
            // event's handler.
            Hide();
            OnCancelClicked(e);
        }

        #endregion

        public event EventHandler OkClicked;

        protected void OnOkClicked(EventArgs e)
        {
            if (OkClicked != null)
            {
                OkClicked(this, e);
            }
        }

        public event EventHandler CancelClicked;

        protected void OnCancelClicked(EventArgs e)
        {
            if (CancelClicked != null)
            {
                CancelClicked(this, e);
            }
        }

        public override void OnSizeChanged(EventArgs e)
        {
            // The list width is the total width minus 20 px margins on both sides and the slider's
            // width, e.g. 600 − 40 − 30 = 530. Its height leaves room for the header, a 20 px top
            // gap, 10 px above the buttons, the button height and 10 px at the bottom.
            m_list.Width = Width - 20 - 20 - m_slider.Width;
            m_list.Height = Height - HeaderHeight - 20 - 10 - m_ok.Height - 10;
            m_list.X = 20;
            m_list.Y = HeaderHeight + 20;

            // The slider sits flush against the list's right edge with the same top and height.
            m_slider.X = m_list.Right;
            m_slider.Y = m_list.Y;
            m_slider.SetHeight(m_list.Height);

            // Both buttons sit 10 px above the bottom edge, 100 px left and right of centre;
            // cancel uses the OK button's height so that they share one row.
            m_ok.X = (Width - m_ok.Width)/2 - 100;
            m_ok.Y = Height - 10 - m_ok.Height;

            m_cancel.X = (Width - m_cancel.Width)/2 + 100;
            m_cancel.Y = Height - 10 - m_ok.Height;

            base.OnSizeChanged(e);
        }

        public TreatmentRow SelectedItem
        {
            // Casts the selected entry's Object to a TreatmentRow, so it is meaningful only for
            // entries from index 3 on.
            get { return (TreatmentRow) m_list.SelectedItem.Object; }
        }

        public int SelectedIndex
        {
            get { return m_list.SelectedIndex; }
        }
    }
}
