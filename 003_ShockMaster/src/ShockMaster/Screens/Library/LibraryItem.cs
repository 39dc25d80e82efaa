/*
 * Displays one indication as a list row: a LibraryItemLayout showing the indication type's icon
 * and its name. Colours and icon variant are worked out in UpdateControl. UpdateControl runs after
 * the item joins a list view, when the parent width and index are known, and again on every
 * selection change. Selected rows use inverted colours with a dark icon. Unselected rows alternate
 * background and icon by even or odd index.
 */
using System;
using System.Windows.Forms;
using GLib.UI;
using GLib.UI.Layout;

using static ShockMaster.Datafiles.Indications;

namespace ShockMaster.Screens.Library
{
    public class LibraryItem : GListViewItem
    {
        LibraryItemLayout m_layout;
        IndicationRow m_indication;

        public LibraryItem(IndicationRow indication)
            : base()
        {
            m_indication = indication;

            m_layout = new LibraryItemLayout();
            m_layout.Height = 50;
            m_layout.TopLine = true;
            m_layout.BottomLine = true;
            // The icon key is the indication type's name. This first white icon is replaced once
            // UpdateControl runs.
            m_layout.Icon = Bitmaps.ListPDB.GetImage(m_indication.TypeNamed.ToString(), Bitmaps.ListItemState.White);
            m_layout.Text = indication.Name;

            Control = m_layout;
        }

        private void UpdateControl()
        {
            m_layout.Selected = m_selected;
            if (m_selected)
            {
                m_layout.ForeColor = Application.Style.BackGrndColor2;
                m_layout.BackColor = Application.Style.BackGrndColor4;
                m_layout.Icon = Bitmaps.ListPDB.GetImage(m_indication.TypeNamed.ToString(), Bitmaps.ListItemState.Dark);
            }
            else
            {
                // Even indexes (0, 2, …) get the first background with a white icon, and odd ones
                // the second background with a grey icon, giving striped rows.
                if (Index % 2 == 0)
                {
                    m_layout.ForeColor = Application.Style.BackGrndColor4;
                    m_layout.BackColor = Application.Style.BackGrndColor1;
                    m_layout.Icon = Bitmaps.ListPDB.GetImage(m_indication.TypeNamed.ToString(), Bitmaps.ListItemState.White);
                }
                else
                {
                    m_layout.ForeColor = Application.Style.BackGrndColor4;
                    m_layout.BackColor = Application.Style.BackGrndColor2;
                    m_layout.Icon = Bitmaps.ListPDB.GetImage(m_indication.TypeNamed.ToString(), Bitmaps.ListItemState.Grey);
                }
            }
        }

        public override void AddToListView(GListView listView)
        {
            base.AddToListView(listView);

            // The width is taken after the base call, which links the item to its parent list.
            m_layout.Width = m_parent.Width;

            UpdateControl();
        }

        protected override void OnSelectedChanged(EventArgs e)
        {
            UpdateControl();
        }

        public IndicationRow Indication
        {
            get { return m_indication; }
        }
    }
}
