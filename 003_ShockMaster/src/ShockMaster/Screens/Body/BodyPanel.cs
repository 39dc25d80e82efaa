/*
 * Shows a fixed-size picker listing the indications, from the merged XML indication table, whose
 * body area matches the one passed in. The constructor sizes and colours the panel and lays out
 * OK, Cancel, the list and its vertical slider. It then fills the list with one text item per
 * matching row and stores the row in the item's Object. OK stays disabled until a row is selected.
 * Pressing OK or double-clicking a row raises OkClicked, after which the host reads SelectedItem,
 * while Cancel hides the panel before raising CancelClicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GLib;
using GLib.UI;

using ShockMaster;
using ShockMaster.Screens.Controls.ListItems;
using ShockMaster.Datafiles;
using ShockMaster.Screens;

namespace ShockMaster.Screens.Body
{
    public class BodyPanel : GPanel
    {

        protected GListView m_list		  = new GListView();
        protected GVSlider  m_slider	  = new GVSlider();
        protected GButton   m_ok		  = new GButton();
        protected GButton   m_cancel	  = new GButton();

        public BodyPanel(Datafiles.BodyAreaIndication area, FenrobexBox master):base(master)
        {
            Width  = 650;
            Height = 400;

            ForeColor = Application.Style.BackGrndColor4;
            BackColor = Application.Style.BackGrndColor2;
            BorderColor = Application.Style.BackGrndColor2;
            Font = Globals.Font_Size_3;

            // Must follow the Width and Height assignments, because every position and size set in
            // InitializeComponents is computed from them.
            InitializeComponents();

            TextItem item;
            foreach (Indications.IndicationRow indication in XmlData.XMLMergedIndications.Indication.Rows)
            {
                if (indication.BodyAreaNamed == area)
                {
                    item = new TextItem(indication.Name);
                    item.Object = indication;
                    // Double-clicking a row raises OkClicked directly, so it does not depend on
                    // the OK button being enabled and skips that button's selection check.
                    item.Control.DoubleClick += new MouseEventHandler(ListItem_DoubleClick);
                    m_list.Add(item);
                }
            }
        }
        
        private void InitializeComponents()
        {

            m_ok.Style = Application.Style.ButtonConfirm;
            // The two buttons sit 100 pixels either side of centre, 10 pixels above the bottom
            // edge. With Width 650 and a 100-pixel-wide button, OK's X is 175 and Cancel's is 375.
            m_ok.X = (Width - m_ok.Width) / 2 - 100;
            m_ok.Y = (Height - m_ok.Height) - 10;
            m_ok.PushButton = true;
            m_ok.Enable = false;
            m_ok.Click += new MouseEventHandler(m_ok_Clicked);
            this.Add(m_ok);

            m_cancel.Style = Application.Style.ButtonCancel;
            m_cancel.X = (Width - m_cancel.Width) / 2 + 100;
            m_cancel.Y = (Height - m_cancel.Height) - 10;
            m_cancel.PushButton = true;
            m_cancel.Click += new MouseEventHandler(m_cancel_Clicked);
            this.Add(m_cancel);

            m_slider.Style = Application.Style.VSliderStyle;

            // The list fills the width between 20-pixel margins, less the slider's width.
            // Vertically it starts 20 pixels below the header and ends 10 pixels above the button
            // row.
            m_list.Width  = Width - 20 - 20 - m_slider.Width;
            m_list.Height = Height - HeaderHeight - 20 - 10 - m_ok.Height - 10;
            m_list.X = 20;
            m_list.Y = HeaderHeight + 20;

            // The slider sits flush against the list's right edge, with the same top and the same
            // height as the list.
            m_slider.X = m_list.Right;
            m_slider.Y = m_list.Y;
            m_slider.SetHeight(m_list.Height);
            this.Add(m_slider);

            m_list.SliderControl = m_slider;
            m_list.BorderColor = Application.Style.BackGrndColor4;
            m_list.BorderStyle = BorderStyle.FixedSingle;

            m_list.SelectedIndexChanged += new EventHandler(m_list_SelectedIndexChanged);
            this.Add(m_list);

        }

        private void ListItem_DoubleClick(object sender, MouseEventArgs e)
        {
            OnOkClicked(e);
        }

        private void m_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This only ever enables OK. Nothing in this panel disables it again.
            if (m_list.SelectedIndex != -1)
            {
                m_ok.Enable = true;
            }
        }

        private void m_ok_Clicked(object sender, MouseEventArgs e)
        {
            if (m_list.SelectedIndex != -1)
            {
                OnOkClicked(e);
            }
        }

        private void m_cancel_Clicked(object sender, MouseEventArgs e)
        {
            // The panel is hidden before listeners run. The OK path, by contrast, leaves
            // visibility to the OkClicked handlers.
            Hide();
            OnCancelClicked(e);
        }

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
            base.OnSizeChanged(e);
        }

        public Indications.IndicationRow SelectedItem
        {
            get
            {
                // Casts the Object stored on the selected list item back to the indication row
                // attached in the constructor.
                return (Indications.IndicationRow)m_list.SelectedItem.Object;
            }
        }
    }
}
