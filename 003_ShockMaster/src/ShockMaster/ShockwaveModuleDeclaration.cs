/*
 * Runs the control logic for a device with two handpiece outputs. Each call of
 * HandleShockwaveModuleState works out which handpiece type is plugged into each output from
 * ResistorHP1 and ResistorHP2. It turns rising edges of the two button bits in Inputs into start
 * or stop requests, and drives the valves, fan, Actual_Pressure and PulsLen for the active
 * handpiece. A start first passes a check against HpRestriction, and a refused start opens a
 * shared dialog that sets BlockTherapy until its OK button is clicked. Timing is counted in calls,
 * not clock time: counting is armed on the third call after activation, shocks are booked on the
 * fifth call after a stop, and each draining phase lasts ten calls. ResistorHP1, ResistorHP2,
 * Inputs and Current_Shocks are only read here, so they must be set before a call, and each call
 * ends by copying the settings and counters into every visible ControlPanel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GLib.UI;
using ShockMaster.Screens.Controls;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace ShockMaster
{
    /// <summary>
    /// All members are static, so there is one shared module state per process; both
    /// HandleShockwaveModuleState and the dialog's OK handler write BlockTherapy.
    /// </summary>
    public static class ShockwaveModule
    {
        /// <summary>
        /// Which output currently drives treatment; None means idle, which is the only state in
        /// which draining runs and the cooldown counts down.
        /// </summary>
        public enum Active_Handpiece
        {
            None = 0, Handpiece_1 = 1, Handpiece_2 = 2,
        }
        /// <summary>
        /// Handpiece type detected on an output from its resistor reading; it selects the
        /// compensation table and PulsLen for that output.
        /// </summary>
        public enum Output_Connected_HP
        {
            None = 0, Standard = 1, Vactor = 2, Falcon = 3,
        }
        /// <summary>
        /// True only while handpiece 1 is active, and Valve2 only while handpiece 2 is active, so
        /// after any call at most one valve is open.
        /// </summary>
        public static bool Valve1;
        public static bool Valve2;
        /// <summary>
        /// On while any handpiece is active; when idle it stays on while Cooldown_Counter is
        /// nonzero or a shock booking is still pending.
        /// </summary>
        public static bool Fan;
        /// <summary>
        /// Set true here to request a shock counter reset before a start; this method never clears
        /// it, and the deferred start waits until Current_Shocks reads 0.
        /// </summary>
        public static bool ResetPulses;
        /// <summary>
        /// Becomes true on the third call after a handpiece is activated with CountEnable_Pending;
        /// while it is true, a button press on the active handpiece stops treatment instead of
        /// starting it.
        /// </summary>
        public static bool CountEnable;
        public static bool CountEnable_Pending;
        /// <summary>
        /// Calls counted while CountEnable_Pending is set; reset to 0 whenever the module is idle.
        /// </summary>
        static int CountEnable_Delay;

        /// <summary>
        /// Limits which types may start: None allows all three, StandardOrShort allows Standard and
        /// Falcon, Short allows only Falcon, VActor allows only Vactor, and any other value refuses
        /// all three.
        /// </summary>
        public static HpRestrictions HpRestriction = HpRestrictions.None;
        /// <summary>
        /// Pressure values are kept in tenths of the panel unit: UpdateControlPanels divides by 10,
        /// so the default 15 shows as 1.5.
        /// </summary>
        public static Byte Pressure_default = 15;
        public static int Shocks_default = 2000;
        public static int Frequency_default = 80;
        public static ushort Applicator_default = 1;
        public static byte Pressure_Standard_Max = 40;
        public static byte Pressure_Vactor_Max = 40;
        public static byte Pressure_Falcon_Max = 40;

        /// <summary>
        /// Pressure_Standard_Min is the threshold of the no-patient, no-indication check applied
        /// when a Standard handpiece is started.
        /// </summary>
        public static byte Pressure_Standard_Min = 10;
        public static byte Pressure_Vactor_Min = 10;
        public static byte Pressure_Falcon_Min = 3;

        public static byte Pressure_Standard_Limit = 30;
        public static byte Pressure_Vactor_Limit = 30;
        public static byte Pressure_Falcon_Limit = 30;
        /// <summary>
        /// Lower pressure bound sent to every panel (30 shows as 3.0), whatever handpiece is
        /// connected.
        /// </summary>
        public static byte Pressure_Panel_Min = 30;

        /// <summary>
        /// Frequency limits in tenths: 170 shows as 17.0 on the panels, whose lower frequency bound
        /// is fixed at 0.5.
        /// </summary>
        public static int Freq_Standard_Max = 170;
        public static int Freq_Vactor_Max = 310;
        public static int Freq_Falcon_Max = 170;

        /// <summary>
        /// Current limits, starting at the Standard values; Pressure_Max, Frequency_Max and
        /// Set_Shocks_Max are the ones copied to the panels.
        /// </summary>
        public static byte Pressure_Max = Pressure_Standard_Max;
        public static byte Pressure_Min = Pressure_Standard_Min;
        public static byte Pressure_Limit = Pressure_Standard_Limit;
        public static int Frequency_Max = Freq_Standard_Max;
        public static int Set_Shocks_Max = 9900;
        /// <summary>
        /// Must be a key of the compensation table for the active type (3 to 40 for Standard and
        /// Vactor, 3 to 50 for Falcon), or the lookup during treatment throws KeyNotFoundException.
        /// </summary>
        public static byte Set_Pressure = Pressure_default;      // Значение задания давления
        /// <summary>
        /// Written on most calls: the compensated value while a handpiece is active, 25 or 0 while
        /// draining, and 0 when idle.
        /// </summary>
        public static byte Actual_Pressure;   // Значение с учетом компенсации
        public static int Set_Shocks = Shocks_default;         // Значение количества ударов
        /// <summary>
        /// When true, reaching Set_Shocks does not stop treatment; only Current_Shocks reaching
        /// 65535 does.
        /// </summary>
        public static bool Inifinite_Shocks;      // Флаг бесконечной обработки
        public static bool Show_Bar_Eff;      // Флаг показывать ли БАР
        public static int Set_Frequency = Frequency_default;      // Значение частоты ударов


        /// <summary>
        /// Panels filled by UpdateControlPanels; hidden ones are skipped and catch up at the first
        /// update after they become visible.
        /// </summary>
        public static List<ControlPanel> ControlPanels = new List<ControlPanel>();
        /// <summary>
        /// Owner passed to the wrong-handpiece dialog; when it is null, the dialog is still shown
        /// but no redraw is requested.
        /// </summary>
        public static FenrobexBox Master;
        /// <summary>
        /// Created on first use and reused for every later message.
        /// </summary>
        static GMessageBox WrongHpDialogBox;

        /// <summary>
        /// Raised with a null sender when the shock target is reached while a handpiece is active;
        /// not raised for button stops or disconnection.
        /// </summary>
        public static event EventHandler SequenceFinished;

        /// <summary>
        /// Maps keys 210 to 310 in steps of 10 to values falling from 40 to 30; indexer lookup of
        /// any other key throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<int, byte> Vactor_pressures = new Dictionary<int, byte>
        {
            { 210, 40 },
            { 220, 39 },
            { 230, 37 },
            { 240, 35 },
            { 250, 35 },
            { 260, 34 },
            { 270, 33 },
            { 280, 32 },
            { 290, 32 },
            { 300, 31 },
            { 310, 30 },
        };

        /// <summary>
        /// Turns Set_Pressure into Actual_Pressure for Standard and Vactor handpieces; keys run
        /// from 3 to 40, so for example a setting of 15 gives 19 and 40 gives 38.
        /// </summary>
        public static Dictionary<byte, byte> Compensated_pressures_Standard = new Dictionary<byte, byte>
        {
            { 3, 10 },
            { 4, 11 },
            { 5, 12 },
            { 6, 12 },
            { 7, 13 },
            { 8, 14 },
            { 9, 14 },
            { 10, 16 },
            { 11, 17 },
            { 12, 18 },
            { 13, 18 },
            { 14, 19 },
            { 15, 19 },
            { 16, 20 },
            { 17, 21 },
            { 18, 22 },
            { 19, 23 },
            { 20, 24 },
            { 21, 24 },
            { 22, 25 },
            { 23, 26 },
            { 24, 26 },
            { 25, 27 },
            { 26, 27 },
            { 27, 28 },
            { 28, 29 },
            { 29, 29 },
            { 30, 30 },
            { 31, 30 },
            { 32, 31 },
            { 33, 32 },
            { 34, 33 },
            { 35, 33 },
            { 36, 34 },
            { 37, 35 },
            { 38, 36 },
            { 39, 37 },
            { 40, 38 },
        };
        /// <summary>
        /// Falcon compensation with keys from 3 to 50; from 29 upward each value maps to itself,
        /// while lower settings are raised, for example 15 gives 18 and 3 gives 10.
        /// </summary>
        public static Dictionary<byte, byte> Compensated_pressures_Falcon = new Dictionary<byte, byte>
        {
            { 3, 10 },
            { 4, 11 },
            { 5, 12 },
            { 6, 12 },
            { 7, 13 },
            { 8, 14 },
            { 9, 14 },
            { 10, 15 },
            { 11, 16 },
            { 12, 16 },
            { 13, 17 },
            { 14, 18 },
            { 15, 18 },
            { 16, 19 },
            { 17, 20 },
            { 18, 21 },
            { 19, 21 },
            { 20, 22 },
            { 21, 23 },
            { 22, 24 },
            { 23, 24 },
            { 24, 25 },
            { 25, 26 },
            { 26, 27 },
            { 27, 28 },
            { 28, 28 },
            { 29, 29 },
            { 30, 30 },
            { 31, 31 },
            { 32, 32 },
            { 33, 33 },
            { 34, 34 },
            { 35, 35 },
            { 36, 36 },
            { 37, 37 },
            { 38, 38 },
            { 39, 39 },
            { 40, 40 },
            { 41, 41 },
            { 42, 42 },
            { 43, 43 },
            { 44, 44 },
            { 45, 45 },
            { 46, 46 },
            { 47, 47 },
            { 48, 48 },
            { 49, 49 },
            { 50, 50 },
        };

        /// <summary>
        /// Set to 8, 9 or 7 while a Standard, Falcon or Vactor handpiece is active; when idle it
        /// keeps its last value, which is 17 before any treatment.
        /// </summary>
        public static byte PulsLen = 17;
        public static byte CoorRead = 0;
        /// <summary>
        /// Bit 0 is the button of handpiece 1 and bit 1 that of handpiece 2; other bits are ignored
        /// here.
        /// </summary>
        public static byte Inputs = 0;

        public static byte Current_Pressure = 0;
        /// <summary>
        /// Resistor readings that select Output_1 and Output_2; a reading that falls in none of the
        /// ranges leaves the previous type in place.
        /// </summary>
        public static int ResistorHP1 = 0;
        public static int ResistorHP2 = 0;
        /// <summary>
        /// Compared with Set_Shocks, required to read 0 before a deferred start, and booked as its
        /// difference from the start baseline.
        /// </summary>
        public static int Current_Shocks = 0;
        public static byte SwVersion = 0;

        public static Output_Connected_HP Output_1 = Output_Connected_HP.None;
        public static Output_Connected_HP Output_2 = Output_Connected_HP.None;

        public static Active_Handpiece Current_Active_Handpiece = Active_Handpiece.None;

        /// <summary>
        /// Button levels from this call and the previous one; a press acts only on a false-to-true
        /// change, so holding a button triggers once.
        /// </summary>
        static bool CurrentHPbuttonState_1 = false;
        static bool CurrentHPbuttonState_2 = false;
        static bool PreviousHPbuttonState_1 = false;
        static bool PreviousHPbuttonState_2 = false;

        /// <summary>
        /// Set while the wrong-handpiece dialog is shown; it blocks both starts and button stops in
        /// HandleShockwaveModuleState until OK is clicked.
        /// </summary>
        public static bool BlockTherapy;

        /// <summary>
        /// Set when a start needs the shock counter reset first; the handpiece is activated on the
        /// first call that sees Current_Shocks at 0.
        /// </summary>
        static bool Start_HP1_Pending = false;
        static bool Start_HP2_Pending = false;
        /// <summary>
        /// Current_Shocks at the moment of start, or 0 when a reset was due; the booked delta is
        /// Current_Shocks minus this value.
        /// </summary>
        public static int ShockCounter_At_HP1_Start_Trig = 0;
        public static int ShockCounter_At_HP2_Start_Trig = 0;

        /// <summary>
        /// A stopped run waits five calls before its shocks are booked; meanwhile the fan stays on
        /// and the cooldown does not count down.
        /// </summary>
        public static bool Update_ShockCounter_HP1_Pending = false;
        public static bool Update_ShockCounter_HP2_Pending = false;
        static int Update_ShockCounter_HP1_Delay;
        static int Update_ShockCounter_HP2_Delay;

        /// <summary>
        /// Shocks of the last booked run, shared by both outputs and overwritten by each booking.
        /// </summary>
        public static int Delta_Shocks = 0;
        /// <summary>
        /// Set after each booking; this method clears it only when a new start is accepted.
        /// </summary>
        public static bool ParamSave_Pending = false;

        /// <summary>
        /// Idle pressure sequence after a stop: Draining_Up holds Actual_Pressure at 25 for ten
        /// calls and then hands over to Draining_Down, which holds it at 0 for ten calls.
        /// </summary>
        static bool Draining_Up = false;
        static bool Draining_Down = false;
        static int Draining_Timer_Counter = 0;

        /// <summary>
        /// Grows by Delta_Shocks times Set_Pressure over 10 after each booking and falls by one per
        /// idle call; the fan stays on until it reaches 0.
        /// </summary>
        public static long Cooldown_Counter;

        /// <summary>
        /// One step of the control cycle, in a fixed order: detection and button reading, then
        /// starts, stops and target checks that change Current_Active_Handpiece, then the switch
        /// that drives outputs for the resulting state, then delayed booking. Previous button
        /// states are saved last so that the next call can detect edges.
        /// </summary>
        public static void HandleShockwaveModuleState()
        {
            // Above 800 means no handpiece; 201 to 299 is Vactor, 301 to 399 is Standard and 451
            // to 599 is Falcon. Bounds are exclusive, so 300, 400 to 450, 600 to 800 and values up
            // to 200 match no branch and keep the last type; for example 350 gives Standard, while
            // 420 leaves Output_1 as it was.
            if (ResistorHP1 > 800)
            {
                Output_1 = Output_Connected_HP.None;
            }
            else if ((200 < ResistorHP1) && (ResistorHP1 < 300))
            {
                // Применик = Вактор
                Output_1 = Output_Connected_HP.Vactor;
            }
            else if ((300 < ResistorHP1) && (ResistorHP1 < 400))
            {
                // Ударно-волновой
                Output_1 = Output_Connected_HP.Standard;
            }
            else if ((450 < ResistorHP1) && (ResistorHP1 < 600))
            {
                // Открытофокусный
                Output_1 = Output_Connected_HP.Falcon;
            }

            // Same ranges for output 2.
            if (ResistorHP2 > 800)
            {
                Output_2 = Output_Connected_HP.None;
            }
            else if ((200 < ResistorHP2) && (ResistorHP2 < 300))
            {
                // Применик = Вактор
                Output_2 = Output_Connected_HP.Vactor;
            }
            else if ((300 < ResistorHP2) && (ResistorHP2 < 400))
            {
                // Ударно-волновой
                Output_2 = Output_Connected_HP.Standard;
            }
            else if ((450 < ResistorHP2) && (ResistorHP2 < 600))
            {
                // Открытофокусный
                Output_2 = Output_Connected_HP.Falcon;
            }

            // Bit 0 is the handpiece 1 button; with Inputs equal to 3, both buttons read as
            // pressed.
            if (((Inputs) & 0x1) == 1)
            {
                CurrentHPbuttonState_1 = true;
            }
            else
            {
                CurrentHPbuttonState_1 = false;
            }

            // Shifting by one brings bit 1, the handpiece 2 button, into the lowest position.
            if (((Inputs >> 1) & 0x1) == 1)
            {
                CurrentHPbuttonState_2 = true;
            }
            else
            {
                CurrentHPbuttonState_2 = false;
            }

            // Completes a start deferred by ResetPulses: activation waits until the counter reads
            // 0, then counting is armed as in a direct start.
            if (Start_HP1_Pending)
            {
                if (Current_Shocks == 0)
                {
                    Start_HP1_Pending = false;
                    Current_Active_Handpiece = Active_Handpiece.Handpiece_1;
                    CountEnable_Pending = true;
                }
            }

            if (Start_HP2_Pending)
            {
                if (Current_Shocks == 0)
                {
                    Start_HP2_Pending = false;
                    Current_Active_Handpiece = Active_Handpiece.Handpiece_2;
                    CountEnable_Pending = true;
                }
            }

            // Rising edge of button 1, ignored while the previous run of handpiece 1 is still
            // waiting to be booked or while Globals.EnableStartStopTrig is false.
            if ((CurrentHPbuttonState_1 == true) && (PreviousHPbuttonState_1 == false) && (!Update_ShockCounter_HP1_Pending) && (Globals.EnableStartStopTrig))
            {
                bool CheckFailed = false;
                // Check by detected type. With Output_1 None no case matches and the check passes,
                // but any activation is then undone by the disconnect check further down in the
                // same call.
                switch (Output_1)
                {
                    case Output_Connected_HP.Standard:
                        // With neither an indication nor a patient selected, a Standard handpiece
                        // is refused below Pressure_Standard_Min (10) whatever HpRestriction says;
                        // with either one selected, only the restriction counts.
                        if (XmlData.XMLMergedIndications.SelectedIndication == null && XmlData.XMLPatients.SelectedPatient == null && Set_Pressure < Pressure_Standard_Min)
                        {
                            CheckFailed = true;
                            DisplayWrongHpMessageBox(XmlData.SelectedLanguage.ConnectShortHpMsg_txt);
                        }
                        else
                        {
                            if (HpRestriction == HpRestrictions.StandardOrShort || HpRestriction == HpRestrictions.None)
                            {
                                CheckFailed = false;
                            }
                            else
                            {
                                CheckFailed = true;
                                if (HpRestriction == HpRestrictions.Short)
                                {
                                    DisplayWrongHpMessageBox(XmlData.SelectedLanguage.ConnectShortHpMsg_txt);
                                }
                                else
                                {
                                    DisplayWrongHpMessageBox(XmlData.SelectedLanguage.ConnectVActorMsg_txt);
                                }
                            }
                        }
                        break;
                    case Output_Connected_HP.Falcon:
                        if (HpRestriction == HpRestrictions.Short || HpRestriction == HpRestrictions.StandardOrShort || HpRestriction == HpRestrictions.None)
                        {
                            CheckFailed = false;
                        }
                        else
                        {
                            CheckFailed = true;
                            DisplayWrongHpMessageBox(XmlData.SelectedLanguage.ConnectVActorMsg_txt);
                        }
                        break;
                    case Output_Connected_HP.Vactor:
                        if (HpRestriction == HpRestrictions.VActor || HpRestriction == HpRestrictions.None)
                        {
                            CheckFailed = false;
                        }
                        else
                        {
                            CheckFailed = true;
                            if (HpRestriction == HpRestrictions.Short)
                            {
                                DisplayWrongHpMessageBox(XmlData.SelectedLanguage.ConnectShortHpMsg_txt);
                            }
                            else
                            {

                                DisplayWrongHpMessageBox(XmlData.SelectedLanguage.ConnectStandardOrShortHpMsg_txt);
                            }
                        }
                        break;
                }

                // The stop branch also sits inside this gate, so a failed check or an open dialog
                // keeps a button press from stopping a run as well as from starting one.
                if ((!CheckFailed) && (!BlockTherapy))
                {
                    // Not counting yet, so this press is a start.
                    if (!CountEnable)
                    {
                        // Precedence is (target reached and not infinite) or counter at 65535; in
                        // either case the counter is reset first and the start is deferred.
                        // Example: with Set_Shocks at 2000, Current_Shocks 2000 defers, while
                        // Current_Shocks 500 starts at once.
                        if ((Current_Shocks >= Set_Shocks) && (!Inifinite_Shocks) || (Current_Shocks == 65535))
                        {
                            ResetPulses = true;
                            Start_HP1_Pending = true;
                        }
                        else
                        {
                            Current_Active_Handpiece = Active_Handpiece.Handpiece_1;
                            CountEnable_Pending = true;
                        }
                        // A start cancels any save request left by the previous booking.
                        ParamSave_Pending = false;
                        // Baseline for the later delta: 0 when the counter is about to be reset,
                        // otherwise the current count, so a run resumed at 500 of 2000 that ends
                        // at 2000 books 1500.
                        if (Current_Shocks >= Set_Shocks)
                        {
                            ShockCounter_At_HP1_Start_Trig = 0;
                        }
                        else
                        {
                            ShockCounter_At_HP1_Start_Trig = Current_Shocks;
                        }
                        // Aborts any draining still in progress from the previous stop.
                        Draining_Up = false;
                        Draining_Down = false;
                        Draining_Timer_Counter = 0;
                    }
                    else
                    {
                        // While counting, a press on the active handpiece stops it; a press on the
                        // other handpiece's button is ignored.
                        if ((CountEnable == true) && (Current_Active_Handpiece == Active_Handpiece.Handpiece_1))
                        {
                            Update_ShockCounter_HP1_Pending = true;
                            Update_ShockCounter_HP1_Delay = 0;
                            Current_Active_Handpiece = Active_Handpiece.None;
                            // Settings below 20 drain with the 25 phase first; settings of 20 and
                            // above go straight to the 0 phase.
                            if (Set_Pressure < 20)
                            {
                                Draining_Up = true;
                            }
                            else
                            {
                                Draining_Down = true;
                            }
                            Draining_Timer_Counter = 0;
                        }
                    }
                }
            }

            // The handpiece on output 2 is checked against the restriction as the one on output 1
            bool CheckFailed_HP2 = false;
            // Output 2 is also gated by the HandpieceOutput2 parameter; the check runs in its own
            // block, and its result feeds the block below, which repeats the edge condition.
            if ((CurrentHPbuttonState_2 == true) && (PreviousHPbuttonState_2 == false) && (!Update_ShockCounter_HP2_Pending) && (Globals.EnableStartStopTrig) && XmlData.XMLParameters.Params[0].HandpieceOutput2)
            {
                switch (Output_2)
                {
                    case Output_Connected_HP.Standard:
                        if (XmlData.XMLMergedIndications.SelectedIndication == null && XmlData.XMLPatients.SelectedPatient == null && Set_Pressure < Pressure_Standard_Min)
                        {
                            CheckFailed_HP2 = true;
                            DisplayWrongHpMessageBox(XmlData.SelectedLanguage.ConnectShortHpMsg_txt);
                        }
                        else
                        {
                            if (HpRestriction == HpRestrictions.StandardOrShort || HpRestriction == HpRestrictions.None)
                            {
                                CheckFailed_HP2 = false;
                            }
                            else
                            {
                                CheckFailed_HP2 = true;
                                if (HpRestriction == HpRestrictions.Short)
                                {
                                    DisplayWrongHpMessageBox(XmlData.SelectedLanguage.ConnectShortHpMsg_txt);
                                }
                                else
                                {
                                    DisplayWrongHpMessageBox(XmlData.SelectedLanguage.ConnectVActorMsg_txt);
                                }
                            }
                        }
                        break;
                    case Output_Connected_HP.Falcon:
                        if (HpRestriction == HpRestrictions.Short || HpRestriction == HpRestrictions.StandardOrShort || HpRestriction == HpRestrictions.None)
                        {
                            CheckFailed_HP2 = false;
                        }
                        else
                        {
                            CheckFailed_HP2 = true;
                            DisplayWrongHpMessageBox(XmlData.SelectedLanguage.ConnectVActorMsg_txt);
                        }
                        break;
                    case Output_Connected_HP.Vactor:
                        if (HpRestriction == HpRestrictions.VActor || HpRestriction == HpRestrictions.None)
                        {
                            CheckFailed_HP2 = false;
                        }
                        else
                        {
                            CheckFailed_HP2 = true;
                            if (HpRestriction == HpRestrictions.Short)
                            {
                                DisplayWrongHpMessageBox(XmlData.SelectedLanguage.ConnectShortHpMsg_txt);
                            }
                            else
                            {

                                DisplayWrongHpMessageBox(XmlData.SelectedLanguage.ConnectStandardOrShortHpMsg_txt);
                            }
                        }
                        break;
                }
            }

            // Same start and stop handling as for handpiece 1, using output 2's valve, baseline
            // and pending flags.
            if ((CurrentHPbuttonState_2 == true) && (PreviousHPbuttonState_2 == false) && (!Update_ShockCounter_HP2_Pending) && (Globals.EnableStartStopTrig) && XmlData.XMLParameters.Params[0].HandpieceOutput2 && (!CheckFailed_HP2) && (!BlockTherapy))
            {
                if (!CountEnable)
                {
                    if ((Current_Shocks >= Set_Shocks) && (!Inifinite_Shocks) || (Current_Shocks == 65535))
                    {
                        ResetPulses = true;
                        Start_HP2_Pending = true;
                    }
                    else
                    {
                        Current_Active_Handpiece = Active_Handpiece.Handpiece_2;
                        CountEnable_Pending = true;
                    }
                    ParamSave_Pending = false;
                    if (Current_Shocks >= Set_Shocks)
                    {
                        ShockCounter_At_HP2_Start_Trig = 0;
                    }
                    else
                    {
                        ShockCounter_At_HP2_Start_Trig = Current_Shocks;
                    }
                    Draining_Up = false;
                    Draining_Down = false;
                    Draining_Timer_Counter = 0;
                }
                else
                {
                    if ((CountEnable == true) && (Current_Active_Handpiece == Active_Handpiece.Handpiece_2))
                    {
                        Update_ShockCounter_HP2_Pending = true;
                        Update_ShockCounter_HP2_Delay = 0;
                        Current_Active_Handpiece = Active_Handpiece.None;
                        if (Set_Pressure < 20)
                        {
                            Draining_Up = true;
                        }
                        else
                        {
                            Draining_Down = true;
                        }
                        Draining_Timer_Counter = 0;
                    }
                }
            }

            // A handpiece whose output reads None while active is stopped and its shocks are
            // booked, without any draining phase.
            if (Current_Active_Handpiece == Active_Handpiece.Handpiece_1 && (Output_1 == Output_Connected_HP.None))
            {
                Update_ShockCounter_HP1_Pending = true;
                Update_ShockCounter_HP1_Delay = 0;
                Current_Active_Handpiece = Active_Handpiece.None;
            }
            if (Current_Active_Handpiece == Active_Handpiece.Handpiece_2 && (Output_2 == Output_Connected_HP.None))
            {
                Update_ShockCounter_HP2_Pending = true;
                Update_ShockCounter_HP2_Delay = 0;
                Current_Active_Handpiece = Active_Handpiece.None;
            }

            // Target reached, or counter at 65535: the active handpiece is stopped, its run is
            // booked and draining is chosen by Set_Pressure as for a button stop.
            if (((Current_Shocks >= Set_Shocks) && (Inifinite_Shocks == false)) || Current_Shocks == 65535)
            {
                if (Current_Active_Handpiece == Active_Handpiece.Handpiece_1)
                {
                    Update_ShockCounter_HP1_Pending = true;
                    Update_ShockCounter_HP1_Delay = 0;
                    if (Set_Pressure < 20)
                    {
                        Draining_Up = true;
                    }
                    else
                    {
                        Draining_Down = true;
                    }
                    Draining_Timer_Counter = 0;
                }
                if (Current_Active_Handpiece == Active_Handpiece.Handpiece_2)
                {
                    Update_ShockCounter_HP2_Pending = true;
                    Update_ShockCounter_HP2_Delay = 0;
                    if (Set_Pressure < 20)
                    {
                        Draining_Up = true;
                    }
                    else
                    {
                        Draining_Down = true;
                    }
                    Draining_Timer_Counter = 0;
                }
                // Fires only on the call where a handpiece was still active; setting None right
                // after keeps it from firing again while the count stays at the target.
                if (Current_Active_Handpiece != Active_Handpiece.None && SequenceFinished != null)
                    SequenceFinished(null, EventArgs.Empty);
                Current_Active_Handpiece = Active_Handpiece.None;
            }
                
            // Drives the outputs for the state left by the steps above.
            switch (Current_Active_Handpiece)
            {
                case Active_Handpiece.None:
                    // Idle: the draining phases run here. The call that ends a phase writes no
                    // Actual_Pressure, so the previous value stays in place for that call.
                    if (Draining_Up)
                    {
                        if (Draining_Timer_Counter < 10)
                        {
                            Draining_Timer_Counter++;
                            Actual_Pressure = 25;
                        }
                        else
                        {
                            Draining_Up = false;
                            Draining_Down = true;
                            Draining_Timer_Counter = 0;
                        }
                    }
                    else if (Draining_Down)
                    {
                        if (Draining_Timer_Counter < 10)
                        {
                            Draining_Timer_Counter++;
                            Actual_Pressure = 0;
                        }
                        else
                        {
                            Draining_Down = false;
                            Draining_Timer_Counter = 0;
                        }
                    }
                    else
                    {
                        Actual_Pressure = 0;
                    }
                    // Idle clears the whole arming chain, so every start has to arm counting
                    // again.
                    Globals.TreatmentRunning = false;
                    Valve1 = false;
                    Valve2 = false;
                    // After a stop, the fan keeps running until booking is done and the cooldown
                    // has run out.
                    Fan = (Cooldown_Counter != 0) || Update_ShockCounter_HP1_Pending || Update_ShockCounter_HP2_Pending;
                    CountEnable_Pending = false;
                    CountEnable_Delay = 0;
                    CountEnable = false;
                    break;
                case Active_Handpiece.Handpiece_1:
                    // Compensation
                    if (Output_1 == Output_Connected_HP.Standard)
                    {
                        // Vactor also uses the Standard table. A Set_Pressure that is not a table
                        // key throws KeyNotFoundException here, for example 45 with a Standard
                        // handpiece.
                        Actual_Pressure = Compensated_pressures_Standard[Set_Pressure];
                    }
                    else if (Output_1 == Output_Connected_HP.Falcon)
                    {
                        Actual_Pressure = Compensated_pressures_Falcon[Set_Pressure];
                    }
                    else if (Output_1 == Output_Connected_HP.Vactor)
                    {
                        Actual_Pressure = Compensated_pressures_Standard[Set_Pressure];
                    }
                    Globals.TreatmentRunning = true;
                    Valve1 = true;
                    Valve2 = false;
                    Fan = true;
                    // Arming delay: the call that activates counts 1, so CountEnable becomes true
                    // on the third call in the active state.
                    if (CountEnable_Pending)
                    {
                        CountEnable_Delay++;
                    }
                    if (CountEnable_Delay >= 3)
                    {
                        CountEnable_Pending = false;
                        CountEnable_Delay = 0;
                        CountEnable = true;
                    }
                    break;
                case Active_Handpiece.Handpiece_2:
                    // Compensation
                    if (Output_2 == Output_Connected_HP.Standard)
                    {
                        Actual_Pressure = Compensated_pressures_Standard[Set_Pressure];
                    }
                    else if (Output_2 == Output_Connected_HP.Falcon)
                    {
                        Actual_Pressure = Compensated_pressures_Falcon[Set_Pressure];
                    }
                    else if (Output_2 == Output_Connected_HP.Vactor)
                    {
                        Actual_Pressure = Compensated_pressures_Standard[Set_Pressure];
                    }
                    Globals.TreatmentRunning = true;
                    Valve1 = false;
                    Valve2 = true;
                    Fan = true;
                    if (CountEnable_Pending)
                    {
                        CountEnable_Delay++;
                    }
                    if (CountEnable_Delay >= 3)
                    {
                        CountEnable_Pending = false;
                        CountEnable_Delay = 0;
                        CountEnable = true;
                    }
                    break;
            }

            // Pulse length by the active handpiece's type; when idle, none of these match and
            // PulsLen is left unchanged.
            if (((Current_Active_Handpiece == Active_Handpiece.Handpiece_1) && (Output_1 == Output_Connected_HP.Standard)) || ((Current_Active_Handpiece == Active_Handpiece.Handpiece_2) && (Output_2 == Output_Connected_HP.Standard)))
            {
                PulsLen = 8;
            }
            if (((Current_Active_Handpiece == Active_Handpiece.Handpiece_1) && (Output_1 == Output_Connected_HP.Falcon)) || ((Current_Active_Handpiece == Active_Handpiece.Handpiece_2) && (Output_2 == Output_Connected_HP.Falcon)))
            {
                PulsLen = 9;
            }
            if (((Current_Active_Handpiece == Active_Handpiece.Handpiece_1) && (Output_1 == Output_Connected_HP.Vactor)) || ((Current_Active_Handpiece == Active_Handpiece.Handpiece_2) && (Output_2 == Output_Connected_HP.Vactor)))
            {
                PulsLen = 7;
            }

            // The cooldown counts down by one per call, and only when idle with nothing waiting to
            // be booked.
            if (Globals.TreatmentRunning == false && (Cooldown_Counter != 0) && (!Update_ShockCounter_HP1_Pending) && (!Update_ShockCounter_HP2_Pending))
            {
                try
                {
                    Cooldown_Counter--;
                }
                catch
                {
                }
            }
            
            // Booking delay: the call that sets the pending flag counts 1, so booking happens on
            // the fifth call and reads Current_Shocks as it is then.
            if (Update_ShockCounter_HP1_Pending)
            {
                Update_ShockCounter_HP1_Delay++;
            }
            if (Update_ShockCounter_HP1_Delay >= 5)
            {
                Update_ShockCounter_HP1_Pending = false;
                Update_ShockCounter_HP1_Delay = 0;
                // Example: a baseline of 500 and Current_Shocks of 2000 give 1500.
                Delta_Shocks = Current_Shocks - ShockCounter_At_HP1_Start_Trig;
                // The handpiece total is chosen by the type detected at booking time; if output 1
                // reads None by then, only the two device totals grow.
                if (Output_1 == Output_Connected_HP.Standard || Output_1 == Output_Connected_HP.Falcon)
                {
                    try
                    {
                        XmlData.XMLParameters.Params[0].HandpieceCounter1 = XmlData.XMLParameters.Params[0].HandpieceCounter1 + Delta_Shocks;
                    }
                    catch (OverflowException)
                    {
                    }
                }
                else if (Output_1 == Output_Connected_HP.Vactor)
                {
                    try
                    {
                        XmlData.XMLParameters.Params[0].VactorCounter = XmlData.XMLParameters.Params[0].VactorCounter + Delta_Shocks;
                    }
                    catch (OverflowException)
                    {
                    }
                }
                // Both device totals receive every booking; the non-resettable one is kept in a
                // separate parameter set.
                try
                {
                    XmlData.XMLParameters.Params[0].DeviceCounter = XmlData.XMLParameters.Params[0].DeviceCounter + Delta_Shocks;
                }
                catch (OverflowException)
                {
                }

                try
                {
                    XmlData.XMLNonResettableParameters.Params[0].DeviceCounter = XmlData.XMLNonResettableParameters.Params[0].DeviceCounter + Delta_Shocks;
                }
                catch (OverflowException)
                {
                }

                // Integer arithmetic: 1500 shocks at Set_Pressure 20 add 1500 * 20 / 10 = 3000
                // idle calls of cooldown.
                Cooldown_Counter = Cooldown_Counter + (Delta_Shocks * Set_Pressure / 10);
                ParamSave_Pending = true;
            }

            // Same booking for output 2, into HandpieceCounter2 or VactorCounter.
            if (Update_ShockCounter_HP2_Pending)
            {
                Update_ShockCounter_HP2_Delay++;
            }
            if (Update_ShockCounter_HP2_Delay >= 5)
            {
                Update_ShockCounter_HP2_Pending = false;
                Update_ShockCounter_HP2_Delay = 0;
                Delta_Shocks = Current_Shocks - ShockCounter_At_HP2_Start_Trig;
                if (Output_2 == Output_Connected_HP.Standard || Output_2 == Output_Connected_HP.Falcon)
                {
                    try
                    {
                        XmlData.XMLParameters.Params[0].HandpieceCounter2 = XmlData.XMLParameters.Params[0].HandpieceCounter2 + Delta_Shocks;
                    }
                    catch (OverflowException)
                    {
                    }
                }
                else if (Output_2 == Output_Connected_HP.Vactor)
                {
                    try
                    {
                        XmlData.XMLParameters.Params[0].VactorCounter = XmlData.XMLParameters.Params[0].VactorCounter + Delta_Shocks;
                    }
                    catch (OverflowException)
                    {
                    }
                }
                try
                {
                    XmlData.XMLParameters.Params[0].DeviceCounter = XmlData.XMLParameters.Params[0].DeviceCounter + Delta_Shocks;
                }
                catch (OverflowException)
                {
                }

                try
                {
                    XmlData.XMLNonResettableParameters.Params[0].DeviceCounter = XmlData.XMLNonResettableParameters.Params[0].DeviceCounter + Delta_Shocks;
                }
                catch (OverflowException)
                {
                }
                Cooldown_Counter = Cooldown_Counter + (Delta_Shocks * Set_Pressure / 10);
                ParamSave_Pending = true;
            }
            

            // Saved last so that the next call sees this call's levels as the previous ones.
            PreviousHPbuttonState_1 = CurrentHPbuttonState_1;
            PreviousHPbuttonState_2 = CurrentHPbuttonState_2;

            // Panels are refreshed on every call, whether a handpiece is active or idle.
            UpdateControlPanels();

        }

        /// <summary>
        /// Copies the module state to each visible panel, converting tenths to display units:
        /// Pressure_Max 40 becomes 4.0, Set_Pressure 15 becomes 1.5 and Set_Frequency 80 becomes
        /// 8.0.
        /// </summary>
        public static void UpdateControlPanels()
        {
            foreach (ControlPanel controlPanel in ControlPanels)
            {
                if (controlPanel.Visible)
                {
                    controlPanel.PressureMin = (double)Pressure_Panel_Min / 10;
                    double pressureMax = (double)Pressure_Max / 10;
                    // Pressure, Shocks and Frequency are assigned only when they change; the other
                    // properties are written on every call.
                    if (controlPanel.PressureMax != pressureMax)
                    {
                        controlPanel.PressureMax = pressureMax;
                    }

                    double pressure = Set_Pressure / 10.0;
                    if (controlPanel.Pressure != pressure)
                    {
                        controlPanel.Pressure = pressure;
                    }
                    controlPanel.ShowBarEff = Show_Bar_Eff;
                    controlPanel.ShocksMin = 0;
                    controlPanel.ShocksMax = Set_Shocks_Max;
                    // A changed shock target also turns the panel's infinite mode off, so a new
                    // Set_Shocks overrides an infinite selection shown on the panel.
                    if (controlPanel.Shocks != Set_Shocks)
                    {
                        controlPanel.Shocks = Set_Shocks;
                        controlPanel.InfiniteShocks = false;
                    }
                    controlPanel.FrequencyMin = 0.5;
                    controlPanel.FrequencyMax = (double)Frequency_Max / 10;
                    double freq = Set_Frequency / 10.0;
                    if (controlPanel.Frequency != freq)
                    {
                        controlPanel.Frequency = freq;
                    }
                    // Cast to uint for the panel; the module itself treats 65535 as a
                    // target-reached value.
                    controlPanel.ShockCount = (uint)Current_Shocks;
                    controlPanel.TreatmentRunning = Globals.TreatmentRunning;
                }
            }
        }

        /// <summary>
        /// Registers a panel and refreshes all panels at once so that the new one shows current
        /// values; the list is not checked for duplicates.
        /// </summary>
        public static void AddControlPanel(ControlPanel controlPanel)
        {
            ControlPanels.Add(controlPanel);
            UpdateControlPanels();
        }

        /// <summary>
        /// Shows a message about a handpiece that is not allowed and sets BlockTherapy. The dialog
        /// is built once with a default message, which the message argument replaces before every
        /// show.
        /// </summary>
        public static void DisplayWrongHpMessageBox(string message)
        {
            if (WrongHpDialogBox == null)
            {
                WrongHpDialogBox = new GMessageBox(Master, XmlData.SelectedLanguage.WrongHpTitle_txt, XmlData.SelectedLanguage.ConnectStandardOrShortHpMsg_txt, new GButtonStyle
                {
                    ClickedImage = Bitmaps.MainPDB.GetImage("Confirm", Bitmaps.ButtonState.Pressed),
                    DisabledImage = Bitmaps.MainPDB.GetImage("Confirm", Bitmaps.ButtonState.Disabled),
                    NormalImage = Bitmaps.MainPDB.GetImage("Confirm", Bitmaps.ButtonState.Normal),
                }, Bitmaps.MainPDB.GetImage("Exclamation", Bitmaps.ButtonState.Pressed));
                WrongHpDialogBox.OkClicked += WrongHpDialogBox_OkClicked;
                WrongHpDialogBox.Width = 450;
                WrongHpDialogBox.Height = 250;
                WrongHpDialogBox.ForeColor = Application.Style.BackGrndColor4;
                WrongHpDialogBox.BackColor = Application.Style.BackGrndColor2;
                WrongHpDialogBox.BorderColor = Application.Style.BackGrndColor2;
                WrongHpDialogBox.Font = Globals.Font_Size_1;
            }
            // While the dialog is already open, later calls change nothing, so the first message
            // stays until OK is clicked.
            if (!WrongHpDialogBox.Active)
            {
                WrongHpDialogBox.Master = Master;
                WrongHpDialogBox.Title = XmlData.SelectedLanguage.WrongHpTitle_txt;
                WrongHpDialogBox.Message = message;
                WrongHpDialogBox.Show();
                // Blocks starts and stops until WrongHpDialogBox_OkClicked clears the flag.
                BlockTherapy = true;
                if (Master != null)
                {
                    Master.Invalidate();
                }
            }
        }

        /// <summary>
        /// OK handler: hides the dialog and lifts BlockTherapy; this is the only place the flag is
        /// cleared.
        /// </summary>
        static void WrongHpDialogBox_OkClicked(object sender, MouseEventArgs e)
        {
            ((GMessageBox)sender).Hide();
            BlockTherapy = false;
        }
    }
}
