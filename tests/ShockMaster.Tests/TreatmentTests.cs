/*
 * Tests the program's serial traffic with the shockwave module and whole treatments, all through
 * the static Communication and ShockwaveModule state that every test shares. The first test links
 * a pseudo-terminal to a "COM1:" path in a fresh temp folder, reads the frame the program writes
 * and answers it with frames built by Answer. The other tests start the program, for two of them
 * together with a module process fed through a control file. They click fixed points on the screen
 * and check the module state, the saved counters and the patient files. The constructor changes
 * the working folder, and Dispose puts the static state back so the next test starts with a
 * released trigger and no open port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using GLib.UI;
using ShockMaster.Datafiles;
using ShockMaster.Screens;
using Xunit;

namespace ShockMaster.Tests
{
    /// <summary>
    /// The serial link to the shockwave module and the treatment it runs.
    /// </summary>
    public class TreatmentTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own random folder under the temp path; it becomes the
        /// working folder, so the "COM1:" link and module.ctl are created there.
        /// </summary>
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Restored by Dispose, since Environment.CurrentDirectory is process-wide.
        /// </summary>
        string previousFolder = Environment.CurrentDirectory;
        /// <summary>
        /// Set by StartWithModule; Dispose kills the process only when it is set.
        /// </summary>
        Process module;
        FormMain form;

        public TreatmentTests()
        {
            // The program opens "COM1:" in its working folder, as on a PXA270.
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            Application.Current_UController_Type = 17;
        }

        public void Dispose()
        {
            // A started program closes its port through CloseApplication; without one, the port
            // opened by CommunicationInit in the serial test is closed directly.
            if (form != null)
                form.CloseApplication();
            else if (Communication.RS232Port != null)
                Communication.RS232Port.Close();
            // The static port and the communication state are reset so the next test's
            // CommunicationInit begins again at Set_Parameters.
            Communication.RS232Port = null;
            Communication.RS232CommunicationState = Communication.CommunicationState.Set_Parameters;
            // A program starts with its triggers released; a decoded answer may have left one pressed.
            ShockwaveModule.Inputs = 0;
            if (module != null)
                module.Kill();
            Environment.CurrentDirectory = previousFolder;
        }

        /// <summary>
        /// libc calls for a POSIX pseudo-terminal: the test holds the master side and the program
        /// opens the slave side through the COM1: link.
        /// </summary>
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] static extern int write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] static extern int symlink(string target, string link);

        /// <summary>
        /// Builds a module answer: SOH, 'O', STX, the fields, ETX and two spaces that the checksum
        /// overwrites. With the 40-character fields used here, SOH to ETX are bytes 0 to 43, so
        /// bytes 44 and 45 hold the low byte of their sum as two uppercase hex digits.
        /// </summary>
        static byte[] Answer(string fields)
        {
            byte[] frame = Encoding.ASCII.GetBytes("\u0001O\u0002" + fields + "\u0003  ");
            int sum = frame.Take(44).Sum(b => b);
            Encoding.ASCII.GetBytes((sum & 0xFF).ToString("X2")).CopyTo(frame, 44);
            return frame;
        }

        [Fact]
        public void TheFrameToTheModuleAndTheDecodingOfItsAnswer()
        {
            // grantpt and unlockpt must run on the master before the slave named by ptsname can be
            // opened; the symlink makes that slave the program's "COM1:" path.
            int master = posix_openpt(2 | 0x100);
            grantpt(master);
            unlockpt(master);
            symlink(Marshal.PtrToStringAnsi(ptsname(master)), Path.Combine(folder, "COM1:"));
            Communication.CommunicationInit();
            Assert.NotNull(Communication.RS232Port);

            // Argument values appear in hex in the frame asserted below: 19 as 13, 2000 as 07D0,
            // 80 as 0050 and 8 as 08.
            Communication.CommunicationHandle(true, false, true, false, true, 19, 2000, 80, 8, 0);
            byte[] sent = new byte[64];
            // The wait lets the frame reach the master before it is read; 28 bytes is the whole
            // frame, two checksum characters included.
            System.Threading.Thread.Sleep(100);
            int length = read(master, sent, (IntPtr)sent.Length);
            Assert.Equal(28, length);
            Assert.Equal("\u0001O\u000243;13;07D0;0050;08;00;\u0003EA", Encoding.ASCII.GetString(sent, 0, 28));

            // In this answer 015E, 03E8 and 002A are hex for 350, 1000 and 42, the values asserted
            // below for the two resistors and the shock count.
            byte[] answer = Answer("00;02;19;015E;03E8;002A;0000;0000;12;00;");
            write(master, answer, (IntPtr)answer.Length);
            System.Threading.Thread.Sleep(100);
            // Two handler calls after the wait pass the arrived answer through the program before
            // the decoded values are checked.
            Communication.CommunicationHandle(true, false, true, false, true, 19, 2000, 80, 8, 0);
            Communication.CommunicationHandle(true, false, true, false, true, 19, 2000, 80, 8, 0);
            Assert.Equal(0x01, ShockwaveModule.Inputs);
            Assert.Equal(0x19, ShockwaveModule.Current_Pressure);
            Assert.Equal(350, ShockwaveModule.ResistorHP1);
            Assert.Equal(1000, ShockwaveModule.ResistorHP2);
            Assert.Equal(42, ShockwaveModule.Current_Shocks);
            Assert.Equal(0x12, ShockwaveModule.SwVersion);

            // A wrong checksum, then a short answer, change nothing.
            byte[] wrong = Answer("00;03;19;015E;03E8;0063;0000;0000;12;00;");
            // The second checksum digit is swapped between 'A' and 'B', so it never matches; this
            // answer carries 0063 shocks, 99, which would replace 42 if it were accepted.
            wrong[45] = (byte)(wrong[45] == 'A' ? 'B' : 'A');
            // The second bad frame is cut at 40 bytes, before its ETX and checksum.
            foreach (byte[] bad in new[] { wrong, wrong.Take(40).ToArray() })
            {
                Communication.CommunicationHandle(true, false, true, false, true, 19, 2000, 80, 8, 0);
                Communication.CommunicationHandle(true, false, true, false, true, 19, 2000, 80, 8, 0);
                // Reads away the request frame the two calls just sent, so the master holds
                // nothing old, then writes the bad answer.
                read(master, sent, (IntPtr)sent.Length);
                write(master, bad, (IntPtr)bad.Length);
                System.Threading.Thread.Sleep(100);
                Communication.CommunicationHandle(true, false, true, false, true, 19, 2000, 80, 8, 0);
                Communication.CommunicationHandle(true, false, true, false, true, 19, 2000, 80, 8, 0);
                Assert.Equal(42, ShockwaveModule.Current_Shocks);
            }
        }

        /// <summary>
        /// ResetData runs before the module and the program start; keeping module and form in
        /// fields lets Dispose stop both.
        /// </summary>
        void StartWithModule(out FenrobexBox box, out MainScreen main)
        {
            Program.ResetData();
            module = Program.StartModule(folder);
            form = Program.Start(out box, out main);
        }

        void Command(string line)
        {
            // Each call appends one line to module.ctl in the test folder, the folder given to
            // StartModule, after any earlier commands.
            File.AppendAllText(Path.Combine(folder, "module.ctl"), line + "\n");
        }

        [Fact]
        public void ATriggerPressRunsTheTreatmentAndTheShocksGoToTheCounters()
        {
            FenrobexBox box;
            MainScreen main;
            StartWithModule(out box, out main);
            // The first handpiece counter starts at 1000, so 30 shocks should leave it at 1030.
            XmlData.XMLParameters.Params[0].HandpieceCounter1 = 1000;
            Ui.Click(box, 400, 240);
            Ui.Click(box, 150, 178);
            Ui.Click(box, 620, 152);
            Ui.Click(box, 470, 330);
            ShockwaveModule.Set_Shocks = 30;
            ShockwaveModule.Set_Frequency = 150;
            Ui.Wait(500);

            Command("press 1");
            // One second after the press the treatment runs with valve 1, fan and counting on; 2.5
            // seconds later the 30 set shocks are given and it has stopped.
            Ui.Wait(1000);
            Assert.True(Globals.TreatmentRunning);
            Assert.True(ShockwaveModule.Valve1 && ShockwaveModule.Fan && ShockwaveModule.CountEnable);
            Ui.Wait(2500);
            Assert.Equal(30, ShockwaveModule.Current_Shocks);
            Assert.False(Globals.TreatmentRunning);

            // The counters are read back from the XML files, not from memory, so the asserts check
            // what was saved: 1000 + 30 = 1030 for the handpiece and 30 for the device counter in
            // both files.
            _Params parameters = new _Params();
            parameters.ReadXml(Path.Combine(Program.Dir, "Datafiles", "Params.xml"));
            NonResettableSoftwareParams device = new NonResettableSoftwareParams();
            device.ReadXml(Path.Combine(Program.Dir, "Datafiles", "NonResettableParams.xml"));
            Assert.Equal(1030, parameters.Params[0].HandpieceCounter1);
            Assert.Equal(30, parameters.Params[0].DeviceCounter);
            Assert.Equal(30, device.Params[0].DeviceCounter);

            // The reset sets the module's count back to 0, and the flag is cleared then.
            Ui.Click(box, 481, 427);
            Ui.Wait(600);
            Assert.Equal(0, ShockwaveModule.Current_Shocks);
            Assert.False(ShockwaveModule.ResetPulses);
        }

        [Fact]
        public void APatientsSequenceIsFinishedWhenItsShocksAreGivenAndSavedWithThem()
        {
            FenrobexBox box;
            MainScreen main;
            StartWithModule(out box, out main);
            Ui.Click(box, 170, 240);
            Ui.Click(box, 620, 90);
            Ui.Click(box, 11 + 38, 183 + 35);
            Ui.Click(box, 614, 434);
            Ui.Click(box, 100, 78);
            Ui.Click(box, 620, 152);
            Ui.Click(box, 200, 224);
            Ui.Click(box, 300, 405);
            Ui.Click(box, 300, 250);
            Ui.Click(box, 410, 80);
            Ui.Click(box, 100, 222);
            Ui.Click(box, 410, 80);
            ShockwaveModule.Set_Shocks = 20;
            ShockwaveModule.Set_Frequency = 150;
            Ui.Wait(500);

            Command("press 1");
            Ui.Wait(3000);
            // The sequence chosen by the clicks above; its 20 set shocks should mark it finished.
            Patients.SequenceRow sequence = XmlData.XMLPatients.SelectedPatient.SelectedTreatment.SelectedSequence;
            Assert.True(sequence.Finished);
            Assert.Equal(20, sequence.Shocks);

            Ui.Click(box, 90, 25);
            Ui.Click(box, 330, 330);
            Patients read = new Patients();
            // The Patients folder must hold exactly one file, since Single throws otherwise, and
            // its one sequence row must carry the 20 shocks.
            read.ReadXml(Directory.GetFiles(Path.Combine(Program.Dir, "Datafiles", "Patients")).Single());
            Assert.Equal(20, read.Sequence.Single().Shocks);
        }

        [Fact]
        public void TheHandpieceIsKnownByItsResistorAndAWrongOneIsRefused()
        {
            FenrobexBox box;
            MainScreen main;
            form = Program.Start(out box, out main);
            // Each resistor value is written, the state handler run once and Output_1 read: 250
            // gives Vactor, 350 Standard, 500 Falcon and 1000 None.
            int[] resistors = { 250, 350, 500, 1000 };
            ShockwaveModule.Output_Connected_HP[] found = resistors.Select(r =>
            {
                ShockwaveModule.ResistorHP1 = r;
                ShockwaveModule.HandleShockwaveModuleState();
                return ShockwaveModule.Output_1;
            }).ToArray();
            Assert.Equal(new[] { ShockwaveModule.Output_Connected_HP.Vactor, ShockwaveModule.Output_Connected_HP.Standard,
                ShockwaveModule.Output_Connected_HP.Falcon, ShockwaveModule.Output_Connected_HP.None }, found);

            // A V-Actor sequence with the standard handpiece: the trigger shows the warning and starts nothing.
            ShockwaveModule.ResistorHP1 = 350;
            ShockwaveModule.HpRestriction = HpRestrictions.VActor;
            ShockwaveModule.BlockTherapy = false;
            // The trigger is first released, then pressed, each followed by one handler run.
            ShockwaveModule.Inputs = 0;
            ShockwaveModule.HandleShockwaveModuleState();
            ShockwaveModule.Inputs = 1;
            ShockwaveModule.HandleShockwaveModuleState();
            // The warning is the box's modal panel; the cast throws if another kind of panel is
            // shown.
            GMessageBox warning = (GMessageBox)box.ModalPanel;
            Assert.Equal(XmlData.SelectedLanguage.ConnectVActorMsg_txt, warning.Message);
            Assert.True(ShockwaveModule.BlockTherapy);
            Assert.False(ShockwaveModule.CountEnable_Pending);

            // The V-Actor plugged, OK on the box: the next trigger press starts the treatment.
            ShockwaveModule.ResistorHP1 = 250;
            // OK on the warning closes it before the next press.
            Ui.Click(box, 400, 330);
            Assert.False(warning.Active);
            ShockwaveModule.Inputs = 0;
            ShockwaveModule.HandleShockwaveModuleState();
            ShockwaveModule.Inputs = 1;
            ShockwaveModule.HandleShockwaveModuleState();
            Assert.True(ShockwaveModule.CountEnable_Pending);
            // Cleared here so the output-2 check below starts with it false.
            ShockwaveModule.CountEnable_Pending = false;

            // The standard handpiece on output 2 is refused the same way.
            XmlData.XMLParameters.Params[0].HandpieceOutput2 = true;
            // With HandpieceOutput2 set, Inputs 2 presses the trigger on output 2, and ResistorHP2
            // 350 is the standard handpiece there.
            ShockwaveModule.ResistorHP2 = 350;
            ShockwaveModule.Inputs = 0;
            ShockwaveModule.HandleShockwaveModuleState();
            ShockwaveModule.Inputs = 2;
            ShockwaveModule.HandleShockwaveModuleState();
            Assert.True(warning.Active);
            Assert.True(ShockwaveModule.BlockTherapy);
            Assert.False(ShockwaveModule.CountEnable_Pending);
            Ui.Click(box, 400, 330);
            // The shared static settings go back to their defaults for the next test.
            XmlData.XMLParameters.Params[0].HandpieceOutput2 = false;
            ShockwaveModule.HpRestriction = HpRestrictions.None;
            ShockwaveModule.Inputs = 0;
        }
    }
}
