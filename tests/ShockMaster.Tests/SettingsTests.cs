/*
 * Tests the settings screen's info, service, language, time and counter items and the debug window
 * that a long press opens. Each test runs with the working directory set to a fresh temp folder,
 * resets the data, and starts the form itself. Dispose undoes each global a test may have changed:
 * the serial port state, two environment variables, the machine type and the working directory,
 * and it kills the module process if one was started. Params.xml is edited before Start with
 * SetParams and read back afterwards with ReadParams to see what the application saved.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GLib.UI;
using GLib.UI.Layout;
using ShockMaster.Datafiles;
using ShockMaster.Screens;
using ShockMaster.Screens.Settings;
using Xunit;

namespace ShockMaster.Tests
{
    /// <summary>
    /// The settings screen, opened from the menu, and the debug window.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        FenrobexBox box;
        MainScreen main;
        FormMain form;
        Process module;
        /// <summary>
        /// The temp folder serves as the working directory and as the folder where the module runs
        /// and writes module.ctl.
        /// </summary>
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Captured at construction so Dispose can restore it even after a test changes it again.
        /// </summary>
        string previousFolder = Environment.CurrentDirectory;

        static readonly Point NavSettings = new Point(710, 25), InfoItem = new Point(200, 77), ServiceItem = new Point(200, 127),
            LanguageItem = new Point(200, 177), TimeItem = new Point(200, 227), CounterItem = new Point(200, 277);
        static readonly Point BoxOk = new Point(330, 330), BoxCancel = new Point(470, 330);

        public SettingsTests()
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            Program.ResetData();
        }

        public void Dispose()
        {
            // The form is null if a test never started it, and already disposed after the exit
            // test.
            if (form != null && !form.IsDisposed)
                form.CloseApplication();
            // Resets the static communication state so the next test starts from Set_Parameters
            // with no port.
            Communication.RS232Port = null;
            Communication.RS232CommunicationState = Communication.CommunicationState.Set_Parameters;
            if (module != null)
                module.Kill();
            Environment.SetEnvironmentVariable("SM_MACHINETYPE", null);
            Environment.SetEnvironmentVariable("SM_EEPROM", null);
            // Puts the static machine type back to a fixed value, so a machine type chosen through
            // the environment does not carry into later tests.
            Application.Current_UController_Type = 17;
            Environment.CurrentDirectory = previousFolder;
        }

        void Start()
        {
            form = Program.Start(out box, out main);
            Ui.Click(box, NavSettings);
        }

        static void SetParams(string element, object value)
        {
            string file = Path.Combine(Program.Dir, "Datafiles", "Params.xml");
            string text = File.ReadAllText(file);
            // Replaces the text between the first opening and closing tag of the element. start
            // points just past the opening tag: for DeviceCounter, 13 characters long, it is the
            // tag's index plus 15. The element must occur in the file, and only its first
            // occurrence changes.
            int start = text.IndexOf("<" + element + ">") + element.Length + 2;
            File.WriteAllText(file, text.Substring(0, start) + value + text.Substring(text.IndexOf("</" + element + ">")));
        }

        static _Params ReadParams()
        {
            _Params parameters = new _Params();
            parameters.ReadXml(Path.Combine(Program.Dir, "Datafiles", "Params.xml"));
            return parameters;
        }

        static T Field<T>(object owner, string name)
        {
            // Uses the runtime type, so the field must be declared on the object's own class.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>The texts a panel of the settings screen shows.</summary>
        static string[] Texts(SettingsScreen screen, string panel)
        {
            GLayout layout = Field<GLayout>(screen, panel);
            // The layout's private control list is read by reflection, and only its GText controls
            // are kept, in list order.
            List<GControl> controls = (List<GControl>)typeof(GLayout).GetField("m_controlList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(layout);
            return controls.OfType<GText>().Select(text => text.Text).ToArray();
        }

        [Fact]
        public void InfoShowsTheSoftwareVersionAndTheDeviceCounter()
        {
            // Seeded before Start so the info panel shows 395 as its last text.
            SetParams("DeviceCounter", 395);
            Start();
            Ui.Click(box, ServiceItem);
            Ui.Click(box, InfoItem);

            string[] texts = Texts(main.SettingsScreen, "m_infoPanel");
            Assert.Equal(XmlData.SelectedLanguage.Software_Version_txt + ": 5.6.2", texts[0]);
            Assert.Equal("395", texts.Last());
        }

        [Fact]
        public void ServiceInformationOfATegraShowsItsEeprom()
        {
            // The environment supplies the machine type and the EEPROM text. Its three
            // semicolon-separated parts appear on the service lines, with a null text between the
            // first and second.
            Environment.SetEnvironmentVariable("SM_MACHINETYPE", "68287497");
            Environment.SetEnvironmentVariable("SM_EEPROM", "20240301;HW42;SN123456");
            Start();
            Ui.Click(box, ServiceItem);

            string[] texts = Texts(main.SettingsScreen, "m_servicePanel");
            Assert.StartsWith("Tegra 2 - WinCE ", texts[0]);
            Assert.Equal(new[] { "Main Mfg.Date: 20240301", null, "Main HW Code: HW42", "Main SN: SN123456" }, texts.Skip(1).Take(4));
            Assert.True(Field<GLayout>(main.SettingsScreen, "m_servicePanel").Visible);
        }

        [Fact]
        public void AChosenLanguageIsSavedAndEveryScreenIsRebuiltInIt()
        {
            Start();
            SettingsScreen english = main.SettingsScreen;
            Ui.Click(box, LanguageItem);
            Ui.Click(box, 500, 127);
            // Cancel keeps English. The same choice confirmed with OK switches to German, saves
            // LanguageID 1 and rebuilds the screens, so the settings screen is a new object.
            Ui.Click(box, BoxCancel);
            Assert.Equal("English", XmlData.SelectedLanguage.Lang_Name);

            Ui.Click(box, LanguageItem);
            Ui.Click(box, 500, 127);
            Ui.Click(box, BoxOk);
            Assert.Equal("Deutsch", XmlData.SelectedLanguage.Lang_Name);
            Assert.Equal(1, ReadParams().Params[0].LanguageID);
            Assert.NotSame(english, main.SettingsScreen);
            Assert.True(main.SettingsScreen.Visible);
            Assert.Equal("Einstellungen", main.NavBar.Title);
            Assert.Equal("Kurzer Applikator", XmlData.XMLTreatment.Applicator.FindByID(4).Name);

            Ui.Click(box, LanguageItem);
            // The first entry switches back to English and saves LanguageID 0.
            Ui.Click(box, 500, 77);
            Ui.Click(box, BoxOk);
            Assert.Equal("English", XmlData.SelectedLanguage.Lang_Name);
            Assert.Equal(0, ReadParams().Params[0].LanguageID);
        }

        [Fact]
        public void TheTimeStepsUpAndDownAndIsSetOnTheDevice()
        {
            Start();
            Ui.Click(box, TimeItem);
            SettingsScreen screen = main.SettingsScreen;
            DateTime shown = Field<DateTime>(screen, "m_timeNow");
            Assert.Equal(shown.Year.ToString(), Field<GText>(screen, "m_year").Text);

            Ui.Click(box, 737, 103);
            Ui.Click(box, 577, 185);
            Ui.Click(box, 577, 349);
            Ui.Click(box, 737, 431);
            // The expected time applies the same four steps through DateTime, so carries and
            // month-end clamping follow DateTime's rules, and the check passes only if the screen
            // steps the same way.
            DateTime expected = shown.AddYears(1).AddMonths(-1).AddHours(-1).AddMinutes(1);
            Assert.Equal(expected, Field<DateTime>(screen, "m_timeNow"));
            Assert.Equal(new[] { expected.Year, expected.Month, expected.Day, expected.Hour, expected.Minute }.Select(v => v.ToString()),
                new[] { "m_year", "m_month", "m_day", "m_hour", "m_minute" }.Select(name => Field<GText>(screen, name).Text));
        }

        [Fact]
        public void AHandpieceCounterIsResetAfterTheQuestionAndSaved()
        {
            SetParams("HandpieceCounter1", 395);
            SetParams("VactorCounter", 120);
            SetParams("Hp1RevisionComfirmed", "true");
            Start();
            Ui.Click(box, CounterItem);
            SettingsScreen screen = main.SettingsScreen;
            Assert.Equal("395 " + XmlData.SelectedLanguage.Shocks_txt, Field<GText>(screen, "m_blackCounterValue").Text);
            Assert.Equal("120 " + XmlData.SelectedLanguage.Shocks_txt, Field<GText>(screen, "m_vactorCounterValue").Text);

            Ui.Click(box, 600, 302);
            // Cancelling the question leaves the saved counter at 120.
            Ui.Click(box, BoxCancel);
            Assert.Equal(120, ReadParams().Params[0].VactorCounter);

            // Resetting handpiece counter 1 with OK also clears its revision flag in the saved
            // file.
            Ui.Click(box, 600, 152);
            Ui.Click(box, BoxOk);
            Ui.Click(box, 600, 302);
            Ui.Click(box, BoxOk);
            _Params saved = ReadParams();
            Assert.Equal(0, saved.Params[0].HandpieceCounter1);
            Assert.False(saved.Params[0].Hp1RevisionComfirmed);
            Assert.Equal(0, saved.Params[0].VactorCounter);
            Assert.Equal("0 " + XmlData.SelectedLanguage.Shocks_txt, Field<GText>(screen, "m_vactorCounterValue").Text);
        }

        void LongClickSettings()
        {
            form = Program.Start(out box, out main);
            // Holding the settings point for 1.3 seconds is a long press: it opens the debug
            // window while the menu stays visible.
            Ui.Down(box, NavSettings);
            Ui.Wait(1300);
            Ui.Up(box, NavSettings);
        }

        [Fact]
        public void TheDebugWindowDrivesTheModuleByHand()
        {
            // The module starts first, so its control file exists before the form begins to
            // communicate.
            module = Program.StartModule(folder);
            LongClickSettings();
            FormDebug debug = Field<FormDebug>(form, "m_formDebug");
            Assert.True(debug.Visible);
            Assert.True(main.MenuScreen.Visible);

            debug.TxtSetpressure.Text = "30";
            debug.TxtSetShocks.Text = "20";
            debug.TxtFrequency.Text = "150";
            debug.CheckCompressor.Checked = debug.CheckValve1.Checked = debug.CheckCounting.Checked = true;
            // Waits 2.5 seconds so the module can act on the values typed into the debug window
            // and report back.
            Ui.Wait(2500);
            Assert.Equal(20, ShockwaveModule.Current_Shocks);
            Assert.Equal("20", Field<TextBox>(debug, "TxtCurrentShocks").Text);
            Assert.Equal("30", Field<TextBox>(debug, "TxtCurrentPressure").Text);
            Assert.Equal("350", Field<TextBox>(debug, "TxtRHp1").Text);
            Assert.False(ShockwaveModule.Valve1);

            Field<Button>(debug, "ExitDebugButton").PerformClick();
            Assert.False(debug.Visible);
        }

        [Fact]
        public void TheDebugWindowCalibratesStartsTheShellAndEndsTheProgram()
        {
            // The program runs from its folder, where the shell's stand-in is.
            Environment.CurrentDirectory = Program.Dir;
            LongClickSettings();
            FormDebug debug = Field<FormDebug>(form, "m_formDebug");
            Field<Button>(debug, "TouchCalButton").PerformClick();
            Field<Button>(debug, "WindowsButton").PerformClick();

            // A counter changed only in memory shows up in Params.xml after Exit, so exiting saves
            // the parameters before it disposes both forms.
            XmlData.XMLParameters.Params[0].DeviceCounter = 77;
            Field<Button>(debug, "ExitAppButton").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.True(debug.IsDisposed);
            Assert.Equal(77, ReadParams().Params[0].DeviceCounter);
        }
    }
}
