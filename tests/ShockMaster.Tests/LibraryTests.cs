/*
 * Drives the indication library, the body areas and the info screen through clicks at fixed screen
 * points, then checks the lists, panels and selected values that result. The constructor starts
 * the application on freshly reset data files and Dispose closes it, so no test sees another's
 * changes. Private fields such as list items and panel texts are read by reflection through Field
 * and Listed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using GLib.UI;
using ShockMaster.Screens;
using ShockMaster.Screens.Body;
using ShockMaster.Screens.Controls;
using ShockMaster.Screens.Library;
using Xunit;

namespace ShockMaster.Tests
{
    /// <summary>
    /// The indication library, the body areas and the info screen, from the menu.
    /// </summary>
    public class LibraryTests : IDisposable
    {
        /// <summary>
        /// Set by the out parameters of Program.Start in the constructor.
        /// </summary>
        FenrobexBox box;
        MainScreen main;
        FormMain form;

        /// <summary>
        /// Search and MenuInfo share one point, so what a click there opens depends on which screen
        /// is showing when it lands.
        /// </summary>
        static readonly Point MenuIndications = new Point(400, 240), MenuBodyArea = new Point(630, 240), MenuInfo = new Point(770, 25);
        static readonly Point Filter = new Point(710, 25), Search = new Point(770, 25), Load = new Point(620, 152), Info = new Point(620, 214);
        static readonly Point BoxOk = new Point(330, 330), BoxCancel = new Point(470, 330), PanelOk = new Point(300, 405);

        public LibraryTests()
        {
            // ResetData must come before Start so the application reads the shipped data files
            // rather than files an earlier test changed.
            Program.ResetData();
            form = Program.Start(out box, out main);
        }

        public void Dispose()
        {
            form.CloseApplication();
        }

        /// <summary>
        /// The declaring type is passed in because GetField with NonPublic does not return private
        /// fields declared on a base class, as with the m_list field declared on ListScreen.
        /// </summary>
        static T Field<T>(object owner, Type type, string name)
        {
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        string[] Listed()
        {
            GListView list = Field<GListView>(main.LibraryListScreen, typeof(ListScreen), "m_list");
            // Each item is cast to LibraryItem, and the names come out in the list's current
            // order, after any filter or search.
            return Field<List<GListViewItem>>(list, typeof(GListView), "m_items").Select(item => ((LibraryItem)item).Indication.Name).ToArray();
        }

        [Fact]
        public void TheLibraryListsTheMergedIndicationsFilteredByTypeAndSearchedByName()
        {
            Ui.Click(box, MenuIndications);
            Assert.Equal(8, Listed().Length);
            Assert.Equal("Calcific tendinitis of the shoulder", Listed()[0]);

            Ui.Click(box, Filter);
            Ui.Click(box, 680, 88);
            Assert.DoesNotContain("Epicondylitis lateralis", Listed());
            Assert.Contains("Plantar fasciitis", Listed());
            // A second click at the same point brings back all eight entries, so the filter is
            // toggled off rather than stacked.
            Ui.Click(box, 680, 88);
            Assert.Equal(8, Listed().Length);

            Ui.Click(box, Search);
            // After the first tap on the search keyboard no name matches; two further taps change
            // the text so that exactly two names match, returned in list order.
            Ui.Click(box, 535, 210);
            Assert.Empty(Listed());
            Ui.Click(box, 762, 262);
            Ui.Click(box, 773, 158);
            Assert.Equal(new[] { "Patellar tendinopathy", "Plantar fasciitis" }, Listed());
        }

        [Fact]
        public void InfoShowsEachSequenceWithItsValuesAndApplicator()
        {
            Ui.Click(box, MenuIndications);
            Ui.Click(box, 150, 428);
            Ui.Click(box, Info);
            LibraryInfoPanel panel = (LibraryInfoPanel)box.ModalPanel;
            GText title = Field<GText>(panel, typeof(LibraryInfoPanel), "m_sequenceTitle");
            GText pressure = Field<GText>(panel, typeof(LibraryInfoPanel), "m_pressureField");
            Assert.EndsWith("Heel spur", title.Text);
            Assert.StartsWith("2.5", pressure.Text);

            // The title and pressure texts were fetched before this step and are read again
            // afterwards, so the panel updates the same GText objects when it moves to the next
            // sequence.
            Ui.Click(box, 715, 405);
            Assert.EndsWith("Plantar fascia", title.Text);
            Assert.StartsWith("2.0", pressure.Text);
            Assert.Equal("R15 standard", Field<GText>(panel, typeof(LibraryInfoPanel), "m_applicatorLabel").Text);
        }

        [Fact]
        public void LoadAsksForTheVasAndOpensTheTreatmentWithTheAdjustedValues()
        {
            Ui.Click(box, MenuIndications);
            Ui.Click(box, 150, 178);
            Ui.Click(box, Load);
            // Confirming the box leads to more taps before the treatment opens. The loaded values
            // 22 and 1800 differ from the 20 and 2000 that a cancelled box leaves, which is how
            // the test tells the two paths apart.
            Ui.Click(box, BoxOk);
            Ui.Click(box, 240, 240);
            Ui.Click(box, 400, 330);

            Assert.True(main.TreatmentScreen.Visible);
            Assert.Equal("Epicondylitis lateralis", XmlData.XMLMergedIndications.SelectedIndication.Name);
            Assert.Equal(22, ShockwaveModule.Set_Pressure);
            Assert.Equal(1800, ShockwaveModule.Set_Shocks);

            // Returns to the menu through the nav bar point, then loads the same indication again,
            // this time cancelling the box.
            Ui.Click(box, 30, 25);
            Ui.Click(box, MenuIndications);
            Ui.Click(box, 150, 178);
            Ui.Click(box, Load);
            Ui.Click(box, BoxCancel);
            Assert.True(main.TreatmentScreen.Visible);
            Assert.Equal(20, ShockwaveModule.Set_Pressure);
            Assert.Equal(2000, ShockwaveModule.Set_Shocks);
        }

        [Fact]
        public void ABodyAreaListsItsIndicationsAndOpensTheTreatment()
        {
            Ui.Click(box, MenuBodyArea);
            Ui.Click(box, 550, 162);
            BodyPanel panel = (BodyPanel)box.ModalPanel;
            GListView list = Field<GListView>(panel, typeof(BodyPanel), "m_list");
            // The chosen body area holds a single indication.
            Assert.Equal(1, list.Count);

            // Picks that row, confirms the panel, then cancels the box that follows, which opens
            // the treatment.
            Ui.Click(box, 200, 124);
            Ui.Click(box, PanelOk);
            Ui.Click(box, BoxCancel);
            Assert.True(main.TreatmentScreen.Visible);
            Assert.Equal("Greater trochanteric pain syndrome", XmlData.XMLMergedIndications.SelectedIndication.Name);
        }

        [Fact]
        public void InfoShowsTheContraIndications()
        {
            Ui.Click(box, MenuInfo);
            Assert.True(main.InfoScreen.Visible);
            // The runtime type of the info screen is used here, so m_contraText must be declared
            // on that class itself.
            GText text = Field<GText>(main.InfoScreen, main.InfoScreen.GetType(), "m_contraText");
            Assert.StartsWith("Contra-indications", text.Text);
            Assert.Contains("Pregnancy", text.Text);
        }
    }
}
