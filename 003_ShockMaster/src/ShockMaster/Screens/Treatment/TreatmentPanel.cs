/*
 * Shows the selected sequence of the selected patient's treatment or, when no patient is selected,
 * of the selected indication, and writes that sequence's pressure, shocks, frequency and handpiece
 * restriction into ShockwaveModule. Two canvases overlap under the sequence header: a
 * treatment-mode view with pictures and an applicator carousel, and a free-mode grid of applicator
 * buttons whose choice is written back into the sequence. UpdateTreatment is the central refresh,
 * called after sequence navigation, after a VAS score change and when the panel becomes visible.
 * The VAS score sets pressure and shock offsets that SetShockwaveParameters adds and clamps, and
 * the panel's visibility sets ShockwaveModule.BlockTherapy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GLib.UI; using GLib.UI.Layout;
using ShockMaster.Datafiles;
using static ShockMaster.Datafiles.Patients;
using static ShockMaster.Datafiles.Indications;
using static ShockMaster.Datafiles.TreatmentInfo;
using ShockMaster.Screens.Controls;

namespace ShockMaster.Screens.Treatment
{
    /// <summary>
    /// Header row with previous/next arrows and sequence title, above two mode canvases of which
    /// only one is visible at a time.
    /// </summary>
    public class TreatmentPanel : GCanvas
    {
        /// <summary>
        /// Fixed-sequence view: treatment picture carousel plus the carousel and label for the
        /// sequence's applicators.
        /// </summary>
        private GCanvas m_treatmentMode = new GCanvas();
        private GPictureCarousel m_treatmentPic = new GPictureCarousel();
        private GPictureBox m_prevSequence = new GPictureBox();
        private GPictureBox m_nextSequence = new GPictureBox();
        private GText m_sequenceName = new GText();        
        private GPictureCarousel m_applicatorPic = new GPictureCarousel();
        private GText m_applicatorLabel = new GText();

        /// <summary>
        /// Free-mode view: a two-column grid of every applicator from
        /// XmlData.XMLTreatment.Applicator, one IconButton each.
        /// </summary>
        private GCanvas m_freeMode = new GCanvas();
        /// <summary>
        /// Same buttons as on m_freeMode, kept here so selection can be toggled as a group. Each
        /// button's Object holds its ApplicatorRow.
        /// </summary>
        private List<IconButton> m_applicators = new List<IconButton>();

        /// <summary>
        /// Starts at 5, inside the 3–6 band that OnVasScoreChanged maps to no compensation. Reset
        /// returns it to 5.
        /// </summary>
        private int m_vasScore = 5;
        /// <summary>
        /// Offsets added to the sequence's pressure and shocks by SetShockwaveParameters. Both are
        /// 0 until a VAS score is set.
        /// </summary>
        private int m_vasScorePressureCompensate;
        private int m_vasScoreShockCompensate;

        public TreatmentPanel() { InitializeComponents(); }

        private void InitializeComponents()
        {   
            //sequence name
            this.m_prevSequence.Location = new Point(20, 10);
            this.m_prevSequence.Image = Bitmaps.MainPDB.GetImage("PrevSeq", Bitmaps.ButtonState.Normal);
            this.m_prevSequence.Click += new MouseEventHandler(this.PrevSequence_Click);
            this.Add(m_prevSequence);

            // Right-hand arrow, mirroring the left arrow's 20 px margin from the right edge of the
            // panel.
            this.m_nextSequence.Location = new Point(Application.Style.LeftPanel.Width - 20 - 30, 10);
            this.m_nextSequence.Image = Bitmaps.MainPDB.GetImage("NextSeq", Bitmaps.ButtonState.Normal);
            this.m_nextSequence.Click += new MouseEventHandler(this.NextSequence_Click);
            this.Add(m_nextSequence);

            // The title spans the full panel width at the arrows' height, centred, and is
            // truncated so long names do not run under the arrows.
            this.m_sequenceName.Location = new Point(0, 10);
            this.m_sequenceName.Size = new Size(Application.Style.LeftPanel.Width, 30);
            this.m_sequenceName.Font = Globals.Font_Size_0;
            this.m_sequenceName.Truncate = true;
            this.m_sequenceName.ForeColor = Application.Style.BackGrndColor4;
            this.m_sequenceName.TextAlignment = GContentAlignment.MiddleCenter;            
            this.Add(m_sequenceName);
                        
            // Both mode canvases are built here. Which one shows is decided later by
            // UpdateTreatment, not by construction.
            this.InitializeTreatmentMode();
            this.InitializeFreeMode();            
        }

        private void InitializeTreatmentMode()
        {
            // Fills the area under the 50 px header, the same rectangle InitializeFreeMode gives
            // m_freeMode.
            this.m_treatmentMode.Location = new Point(0, 50);
            this.m_treatmentMode.Size = new Size(Application.Style.LeftPanel.Width, Application.Style.LeftPanel.Height - 50);
            this.Add(m_treatmentMode);

            this.m_treatmentPic.Location = new Point(0, 0);
            this.m_treatmentPic.Size = new Size(this.m_treatmentMode.Width, 294);
            this.m_treatmentPic.ForeColor = Application.Style.BackGrndColor4;
            this.m_treatmentMode.Add(m_treatmentPic);
                       
            // Bottom-right 101×81 box directly under the 294 px picture. The label to its left
            // ends 10 px before it.
            this.m_applicatorPic.Location = new Point(this.m_treatmentMode.Width - 101, 294);
            this.m_applicatorPic.Size = new Size(101, 81);
            this.m_applicatorPic.ForeColor = Application.Style.BackGrndColor4;
            this.m_applicatorPic.NavSize = new Size(5, 5);
            // Keeps m_applicatorLabel showing the carousel's selected applicator whenever its
            // images or selection change.
            this.m_applicatorPic.ImagesChanged += new EventHandler(m_applicatorPic_ImagesChanged);
            this.m_applicatorPic.LeftRightClick = false;
            this.m_treatmentMode.Add(m_applicatorPic);

            this.m_applicatorLabel.Location = new Point(0, 294);
            this.m_applicatorLabel.Width = this.m_treatmentMode.Width - 101 - 10;
            this.m_applicatorLabel.Font = Globals.Font_Size_1;
            this.m_applicatorLabel.ForeColor = Application.Style.BackGrndColor4;
            this.m_applicatorLabel.TextAlignment = GContentAlignment.MiddleRight;
            this.m_treatmentMode.Add(m_applicatorLabel);
        }

        /// <summary>
        /// Carousel items are added by DrawApplicators with their ApplicatorRow as the object, so
        /// SelectedObject casts back to that row.
        /// </summary>
        private void m_applicatorPic_ImagesChanged(object sender, EventArgs e)
        {
            GPictureCarousel app = (GPictureCarousel)sender;
            ApplicatorRow row = (ApplicatorRow)app.SelectedObject;
            this.m_applicatorLabel.Text = row.Name;
        }

        private void InitializeFreeMode()
        {
            this.m_freeMode.Location = new Point(0, 50);
            this.m_freeMode.Size = new Size(Application.Style.LeftPanel.Width, Application.Style.LeftPanel.Height - 50);
            this.Add(m_freeMode);

            // With no applicators configured, the free-mode canvas stays empty and m_applicators
            // has no buttons.
            int num = XmlData.XMLTreatment.Applicator.Count;
            if (num == 0) { return; }

            // Splits the applicators into a left column of x and a right column of y. Math.Round
            // rounds halves to even, so 5 gives 2 left and 3 right, 7 gives 4 left and 3 right,
            // and 3 gives 2 left and 1 right.
            int x = (int)Math.Round((double)num / 2);
            int y = num - x;                                   
            // Button height is the free height (minus 10 px) divided by the longer column. For
            // example, a 410 px canvas with 3 rows gives 133 px buttons.
            int size = x > y ? (this.m_freeMode.Height - 10) / x : (this.m_freeMode.Height - 10) / y;

            // Each column is half the canvas wide less 20 px. The right column starts at the
            // half-width point.
            int w = this.m_freeMode.Width / 2 - 20;
            int xStart = 0, yStart = 0;
            
            for (int i = 0; i < x; i++)
            {
                ApplicatorRow row = XmlData.XMLTreatment.Applicator[i];
                
                string normalPicPath = row.Applicator1PicPath;                                
                Bitmap normalBitmap = Bitmaps.ScalePictureWidth(Bitmaps.LoadPictureFromDisk(Globals.ApplicatorsDir + normalPicPath, true), size);                 

                // The pressed image name keeps everything before the first underscore and appends
                // "_blue.jpg", so "probe_grey.jpg" becomes "probe_blue.jpg". A name with no
                // underscore gets the suffix appended to the whole name.
                string clickedPicPath = row.Applicator1PicPath.Split('_')[0] + "_blue.jpg";                
                Bitmap clickedBitmap = Bitmaps.ScalePictureWidth(Bitmaps.LoadPictureFromDisk(Globals.ApplicatorsDir + clickedPicPath, true), size);                                
                                
                IconButtonStyle style = new IconButtonStyle();
                style.NormalForeColor = Application.Style.BackGrndColor4;
                style.NormalBackColor = Application.Style.BackGrndColor1;
                style.NormalImage = normalBitmap;

                style.ClickedForeColor = Application.Style.BackGrndColor1;
                style.ClickedBackColor = Application.Style.BackGrndColor4;
                style.ClickedImage = clickedBitmap;

                // The button keeps its ApplicatorRow in Object. Applicator_Click and
                // UpdateFreeMode read the row back from there.
                IconButton button = new IconButton(style, row.Name);
                button.Location = new Point(xStart, yStart);
                button.Size = new Size(w, size);
                button.Click += new MouseEventHandler(Applicator_Click);
                button.Object = row;                
                this.m_freeMode.Add(button);
                this.m_applicators.Add(button);

                yStart += size;
            }

            // The second column reuses the same size and width and restarts at the top of the
            // canvas.
            xStart = this.m_freeMode.Width / 2;
            yStart = 0;
                        
            // Same button construction as the left column, for the remaining applicators from
            // index x on.
            for (int i = x; i < num; i++)
            {
                ApplicatorRow row = XmlData.XMLTreatment.Applicator[i];

                string normalPicPath = row.Applicator1PicPath;
                Bitmap normalBitmap = Bitmaps.ScalePictureWidth(Bitmaps.LoadPictureFromDisk(Globals.ApplicatorsDir + normalPicPath, true), size);

                string clickedPicPath = row.Applicator1PicPath.Split('_')[0] + "_blue.jpg";                
                Bitmap clickedBitmap = Bitmaps.ScalePictureWidth(Bitmaps.LoadPictureFromDisk(Globals.ApplicatorsDir + clickedPicPath, true), size);
                               
                IconButtonStyle style = new IconButtonStyle();
                style.NormalForeColor = Application.Style.BackGrndColor4;
                style.NormalBackColor = Application.Style.BackGrndColor1;
                style.NormalImage = normalBitmap;

                style.ClickedForeColor = Application.Style.BackGrndColor1;
                style.ClickedBackColor = Application.Style.BackGrndColor4;
                style.ClickedImage = clickedBitmap;

                IconButton button = new IconButton(style, row.Name);
                button.Location = new Point(xStart, yStart);
                button.Size = new Size(w, size);
                button.Click += new MouseEventHandler(Applicator_Click);
                button.Object = row;                
                this.m_freeMode.Add(button);
                this.m_applicators.Add(button);

                yStart += size;
            }            
        }        

        /// <summary>
        /// A selected patient takes precedence. Only when no patient is selected does the arrow
        /// step the selected indication instead.
        /// </summary>
        private void PrevSequence_Click(object sender, MouseEventArgs e)
        {
            PatientRow patient = XmlData.XMLPatients.SelectedPatient;
            if (patient != null)
            {
                TreatmentRow treatment = patient.SelectedTreatment;
                if (treatment != null) { treatment.PreviousSequence(); }
            }
            else
            {
                IndicationRow ind = XmlData.XMLMergedIndications.SelectedIndication;
               
                if (ind != null)
                {
                    XmlData.XMLMergedIndications.SelectedIndication.PreviousSequence();
                }
            }
            // Refreshes the view and ShockwaveModule, even when nothing was selected to step.
            this.UpdateTreatment();
        }

        private void NextSequence_Click(object sender, MouseEventArgs e)
        {
            PatientRow patient = XmlData.XMLPatients.SelectedPatient;
            if (patient != null)
            {
                TreatmentRow treatment = patient.SelectedTreatment;
                if (treatment != null)
                {
                    // In free mode the next arrow can extend the treatment. If NextSequence leaves
                    // the index unchanged (already on the last sequence), a free sequence is
                    // appended and then selected.
                    if (treatment.Free_Mode)
                    {
                        int index1 = treatment.SequencesIndex;
                        treatment.NextSequence();
                        int index2 = treatment.SequencesIndex;
                        if (index1 == index2)
                        {
                            treatment.AddFreeSequence();
                            treatment.NextSequence();
                        }
                    }
                    else { treatment.NextSequence(); }
                }
            }
            else
            {
                IndicationRow ind = XmlData.XMLMergedIndications.SelectedIndication;                
                if (ind != null)
                {
                    XmlData.XMLMergedIndications.SelectedIndication.NextSequence();
                }
            }
            this.UpdateTreatment();
        }

        /// <summary>
        /// Entry point for redraws. A patient with no selected treatment leaves the panel as it is.
        /// With no patient, the selected indication is shown in treatment mode, and if there is no
        /// indication nothing changes.
        /// </summary>
        public void UpdateTreatment()
        {
            PatientRow patient = XmlData.XMLPatients.SelectedPatient;

            if (patient != null)
            {
                TreatmentRow treatment = patient.SelectedTreatment;
                if (treatment == null) { return; }
                if (treatment.Free_Mode) { this.UpdateFreeMode(treatment); }
                else { this.UpdateTreatmentMode(treatment); }
            }
            else
            {
                IndicationRow indication = XmlData.XMLMergedIndications.SelectedIndication;
                
                if (indication != null)
                {
                    this.m_freeMode.Visible = false;
                    this.m_treatmentMode.Visible = true;
                    this.UpdateTreatmentMode(indication);
                }
            }
        }

        /// <summary>
        /// Shows an indication's selected sequence using its default pressure, shocks and
        /// frequency, with VAS compensation applied because ignorePGTS is false.
        /// </summary>
        private void UpdateTreatmentMode(IndicationRow indication)
        {            
            this.m_freeMode.Visible = false;
            this.m_treatmentMode.Visible = true;
                        
            string seqName = "";
            // A counter prefix appears only when there are several sequences. SequencesIndex is
            // zero-based, so index 1 of 3 shows "2 / 3 " before the name.
            if (indication.NumberOfSequences > 1)
                seqName = (indication.SequencesIndex + 1) + " / " + indication.NumberOfSequences + " ";
            this.m_sequenceName.Text = seqName + indication.SelectedSequence.Name;

            ShockMaster.Datafiles.Indications.SequenceRow seq = indication.SelectedSequence;
            this.SetShockwaveParameters((HpRestrictions)seq.HpRestriction, seq.Pressure_Default, seq.Shocks_Default, seq.Frequency_Default, false);

            int num = indication.NumberOfTreatmentPictures;
            // The carousel is cleared before reloading so pictures from the previous sequence do
            // not accumulate.
            this.m_treatmentPic.Clear();

            foreach (ShockMaster.Datafiles.Indications.TreatmentPicRow tp in indication.TreatmentPictures)
            {
                string path = tp.TreatmentPicPath;                                
                Image img = Bitmaps.LoadPictureFromDisk(Globals.FixedIndicationsDir + path, true);
                m_treatmentPic.AddImage(img);
            }

            int numOfSequences = indication.NumberOfSequences;
            int selectedSequenceIndex = indication.SequencesIndex;
            this.DrawSequencesButtons(numOfSequences, selectedSequenceIndex);

            // The sequence's two applicator slots drive which applicator images the carousel
            // shows.
            ushort app1Index = indication.SelectedSequence.Applicator1;
            ushort app2Index = indication.SelectedSequence.Applicator2;
            this.DrawApplicators(app1Index, app2Index); 
        }

        /// <summary>
        /// Patient-treatment counterpart of the indication overload. It uses the sequence's stored
        /// Pressure, Shocks and Frequency rather than the defaults.
        /// </summary>
        private void UpdateTreatmentMode(TreatmentRow treatment)
        {
            this.m_freeMode.Visible = false;
            this.m_treatmentMode.Visible = true;            
                        
            // A free-mode treatment is handed to UpdateFreeMode, which swaps the canvas visibility
            // set just above.
            if(treatment.Free_Mode) { this.UpdateFreeMode(treatment); return; }
            
            ShockMaster.Datafiles.Patients.SequenceRow seq = treatment.SelectedSequence;

            string seqName = "";
            if (treatment.NumberOfSequences > 1)
                seqName = (treatment.SequencesIndex + 1) + " / " + treatment.NumberOfSequences + " ";
            this.m_sequenceName.Text = seqName + treatment.SelectedSequence.Name;
                        
            this.SetShockwaveParameters((HpRestrictions)seq.HpRestriction, seq.Pressure, seq.Shocks, seq.Frequency, false);

            int numOfPictures = treatment.NumberOfTreatmentPictures;

            this.m_treatmentPic.Clear();

            foreach (ShockMaster.Datafiles.Patients.TreatmentPicRow tp in treatment.TreatmentPictures)
            {
                string path = tp.TreatmentPicPath;                                
                Image img = Bitmaps.LoadPictureFromDisk(Globals.FixedIndicationsDir + path, true);
                m_treatmentPic.AddImage(img);
            }

            int numOfSequences = treatment.NumberOfSequences;
            int selectedSequenceIndex = treatment.SequencesIndex;
            this.DrawSequencesButtons(numOfSequences, selectedSequenceIndex);
                        
            ushort app1Index = treatment.SelectedSequence.Applicator1;
            ushort app2Index = treatment.SelectedSequence.Applicator2;
            this.DrawApplicators(app1Index, app2Index);            
        }

        /// <summary>
        /// Free mode applies the stored sequence values with ignorePGTS true, so VAS compensation
        /// and range clamping are skipped. It shows no pictures and no "n / m" counter.
        /// </summary>
        private void UpdateFreeMode(TreatmentRow treatment)
        {
            this.m_freeMode.Visible = true;
            this.m_treatmentMode.Visible = false;       
                       
            this.m_sequenceName.Text = treatment.SelectedSequence.Name;

            ShockMaster.Datafiles.Patients.SequenceRow seq = treatment.SelectedSequence;            
            this.SetShockwaveParameters((HpRestrictions)seq.HpRestriction, seq.Pressure, seq.Shocks, seq.Frequency, true);
            
            int numOfSequences = treatment.NumberOfSequences;
            int selectedSequenceIndex = treatment.SequencesIndex;
            this.DrawSequencesButtons(numOfSequences, selectedSequenceIndex);
            
            // Brings the button group and ShockwaveModule limits in line with the sequence's
            // stored Applicator1. Buttons whose SoftwareIndex does not match are unpressed.
            foreach (IconButton b in this.m_applicators)
            {
                ApplicatorRow row = (ApplicatorRow)b.Object;
                if (row.SoftwareIndex == XmlData.XMLPatients.SelectedPatient.SelectedTreatment.SelectedSequence.Applicator1)
                {
                    // A match with SoftwareIndex 1 leaves that button's state unchanged. Any other
                    // match is shown pressed.
                    if (row.SoftwareIndex != 1) { b.State = true; }
                    ShockwaveModule.Pressure_Max = row.PressureLimit;
                    // Index-to-restriction mapping: below 7 gives StandardOrShort, exactly 7 gives
                    // VActor, above 7 gives Short. Pressure_Falcon_Max is updated in the
                    // non-VActor cases only.
                    if (row.SoftwareIndex < 7)
                    {
                        ShockwaveModule.HpRestriction = HpRestrictions.StandardOrShort;
                        ShockwaveModule.Pressure_Falcon_Max = row.PressureLimit;
                    }
                    else if (row.SoftwareIndex == 7) { ShockwaveModule.HpRestriction = HpRestrictions.VActor; }
                    else
                    {
                        ShockwaveModule.HpRestriction = HpRestrictions.Short;
                        ShockwaveModule.Pressure_Falcon_Max = row.PressureLimit;
                    }
                }
                else
                {
                    b.State = false;
                }
            }
        }

        /// <summary>
        /// Makes the applicator buttons act as a radio group and stores the clicked applicator's
        /// SoftwareIndex as Applicator1 of the selected patient's selected sequence.
        /// </summary>
        private void Applicator_Click(object sender, MouseEventArgs e)
        {
            IconButton button = (IconButton)sender;

            foreach (IconButton b in this.m_applicators)
            {
                if (b.Equals(button))
                {
                    b.State = true;

                    ApplicatorRow row = (ApplicatorRow)button.Object;
                    // Writing Applicator1 here is what UpdateFreeMode reads on the next refresh to
                    // restore the pressed button.
                    XmlData.XMLPatients.SelectedPatient.SelectedTreatment.SelectedSequence.Applicator1 = (ushort)row.SoftwareIndex;
                    ShockwaveModule.Pressure_Max = row.PressureLimit;
                    // Same mapping as in UpdateFreeMode, so a clicked applicator and a reloaded
                    // one produce the same ShockwaveModule limits.
                    if (row.SoftwareIndex < 7)
                    {
                        ShockwaveModule.HpRestriction = HpRestrictions.StandardOrShort;
                        ShockwaveModule.Pressure_Falcon_Max = row.PressureLimit;
                    }
                    else if (row.SoftwareIndex == 7) { ShockwaveModule.HpRestriction = HpRestrictions.VActor; }
                    else
                    {
                        ShockwaveModule.HpRestriction = HpRestrictions.Short;
                        ShockwaveModule.Pressure_Falcon_Max = row.PressureLimit;
                    }
                }
                else
                {
                    b.State = false;
                }
            }
        }

        /// <summary>
        /// Pushes one sequence's values into ShockwaveModule. VActor handpieces and free mode take
        /// the values unchanged. Other restrictions get VAS offsets added and are clamped to the
        /// restriction's pressure range and a shock range.
        /// </summary>
        private void SetShockwaveParameters(HpRestrictions hpRestriction, short pressure, short shocks, short frequency, bool ignorePGTS)
        {
            // This early path skips both the VAS offsets and all clamping, and casts the pressure
            // straight to a byte.
            if(hpRestriction == HpRestrictions.VActor || ignorePGTS == true)
            {
                ShockwaveModule.Set_Pressure = (byte)pressure;             
                ShockwaveModule.Set_Shocks = shocks;
                ShockwaveModule.Set_Frequency = frequency;
                ShockwaveModule.HpRestriction = hpRestriction;
                ShockwaveModule.ResetPulses = true;
                return;
            }
           
            // With a low VAS score the offset is +2, so a stored pressure of 3 becomes 5 before
            // clamping.
            int compensatedPressure = pressure + this.m_vasScorePressureCompensate;
            int pMin = ShockwaveModule.Pressure_Standard_Min;
            int pMax = ShockwaveModule.Pressure_Standard_Max;            
            
            // None and StandardOrShort use the standard pressure range, and Short uses the Falcon
            // range, whose maximum may have been set from an applicator's PressureLimit.
            switch (hpRestriction)
            {
                case HpRestrictions.None:
                    pMax = ShockwaveModule.Pressure_Standard_Max;
                    pMin = ShockwaveModule.Pressure_Standard_Min;
                    break;
                case HpRestrictions.StandardOrShort:
                    pMax = ShockwaveModule.Pressure_Standard_Max;
                    pMin = ShockwaveModule.Pressure_Standard_Min;
                    break;
                case HpRestrictions.Short:
                    pMax = ShockwaveModule.Pressure_Falcon_Max;
                    pMin = ShockwaveModule.Pressure_Falcon_Min;
                    break;
                case HpRestrictions.VActor:
                    pMax = ShockwaveModule.Pressure_Vactor_Max;
                    pMin = ShockwaveModule.Pressure_Vactor_Min;
                    break;                
            }
            // Clamps into [pMin, pMax], so a compensated value under the minimum is raised to it
            // and one over the maximum is lowered to it.
            if (compensatedPressure < pMin) { compensatedPressure = pMin; }
            else if (compensatedPressure > pMax) { compensatedPressure = pMax; }           
            ShockwaveModule.Set_Pressure = (byte)compensatedPressure;
            
            int compensatedShocks = shocks + this.m_vasScoreShockCompensate;
            // Shocks never go below 400: 600 with a −200 offset gives exactly 400, and 500 − 200 =
            // 300 is also raised to 400. Values above Set_Shocks_Max are capped.
            if (compensatedShocks <= 400) { compensatedShocks = 400; }
            else if (compensatedShocks > ShockwaveModule.Set_Shocks_Max) { compensatedShocks = ShockwaveModule.Set_Shocks_Max; }
            ShockwaveModule.Set_Shocks = compensatedShocks;
            
            ShockwaveModule.Set_Frequency = frequency;
            ShockwaveModule.HpRestriction = hpRestriction;
            // ResetPulses is set on both paths after the new values are written.
            ShockwaveModule.ResetPulses = true;
        }

        /// <summary>
        /// Shows the previous arrow from the second sequence on, and the next arrow only when a
        /// later sequence exists. With 3 sequences at index 2, only the previous arrow is visible.
        /// </summary>
        private void DrawSequencesButtons(int numOfSequences, int selectedSequenceIndex)
        {
            if (selectedSequenceIndex > 0)
            {
                this.m_prevSequence.Visible = true;
            }
            else
            {
                this.m_prevSequence.Visible = false;
            }

            if (numOfSequences > 1 && selectedSequenceIndex < (numOfSequences - 1))
            {
                this.m_nextSequence.Visible = true;
            }
            else
            {
                this.m_nextSequence.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the applicator carousel from every configured applicator whose SoftwareIndex
        /// equals either slot. Rows for slot 1 are added first, then rows for slot 2, each scan
        /// going from the end of the list.
        /// </summary>
        private void DrawApplicators(ushort app1Index, ushort app2Index)
        {            
            // The carousel stays hidden unless at least one row matches.
            this.m_applicatorPic.Visible = false;
            this.m_applicatorPic.Clear();
            
            for (int i = XmlData.XMLTreatment.Applicator.Count - 1; i >= 0; i--)
            {
                ApplicatorRow row = XmlData.XMLTreatment.Applicator[i];
                
                if (XmlData.XMLTreatment.Applicator[i].SoftwareIndex == app1Index)
                {
                    Bitmap bitmap = Bitmaps.LoadPictureFromDisk(Globals.ApplicatorsDir + row.Applicator1PicPath, true);
                    this.m_applicatorPic.AddImage(bitmap, row);
                    this.m_applicatorPic.Visible = true;
                }
            }

            for (int i = XmlData.XMLTreatment.Applicator.Count - 1; i >= 0; i--)
            {
                ApplicatorRow row = XmlData.XMLTreatment.Applicator[i];
               
                // There is no duplicate check, so equal slot values add the same applicator twice.
                if (XmlData.XMLTreatment.Applicator[i].SoftwareIndex == app2Index)
                {
                    Bitmap bitmap = Bitmaps.LoadPictureFromDisk(Globals.ApplicatorsDir + row.Applicator1PicPath, true);
                    this.m_applicatorPic.AddImage(bitmap, row);
                    this.m_applicatorPic.Visible = true;
                }
            }

            ApplicatorRow selectedRow = (ApplicatorRow)this.m_applicatorPic.SelectedObject;
            // The label is sized to the carousel's height so its middle-right text lines up beside
            // the image.
            this.m_applicatorLabel.Height = this.m_applicatorPic.Height;
            this.m_applicatorLabel.Text = selectedRow.Name;
        }

        /// <summary>
        /// Returns the VAS state to neutral and presses only the first applicator button. It does
        /// not refresh ShockwaveModule, which keeps its values until UpdateTreatment next runs.
        /// </summary>
        public void Reset()
        {
            this.m_vasScorePressureCompensate = 0;
            this.m_vasScoreShockCompensate = 0;
            this.m_vasScore = 5;
            foreach (IconButton button in this.m_applicators) { button.State = false; }
            this.m_applicators[0].State = true;
        }

        /// <summary>
        /// Raised after the VAS compensation has been recalculated and the panel refreshed.
        /// </summary>
        public event EventHandler VasScoreChanged;
        /// <summary>
        /// Maps the VAS score to offsets in treatment mode: 0–2 gives +2 pressure and −200 shocks,
        /// 3–6 gives none, 7–10 gives −2 pressure and +200 shocks. A score outside 0–10 keeps the
        /// previous offsets.
        /// </summary>
        protected void OnVasScoreChanged(EventArgs e)
        {   
            if (this.m_freeMode.Visible==false)
            {
                if (this.m_vasScore >= 0 && this.m_vasScore < 3)
                {
                    this.m_vasScorePressureCompensate = 2;
                    this.m_vasScoreShockCompensate = -200;
                }
                else if (this.m_vasScore >= 3 && this.m_vasScore <= 6)
                {
                    this.m_vasScorePressureCompensate = 0;
                    this.m_vasScoreShockCompensate = 0;
                }
                else if (this.m_vasScore > 6 && this.m_vasScore <= 10)
                {
                    this.m_vasScorePressureCompensate = -2;                    
                    this.m_vasScoreShockCompensate = 200;
                }
            }
            else
            {
                // Free mode always clears the offsets, matching SetShockwaveParameters, which
                // skips compensation there.
                this.m_vasScorePressureCompensate = 0;
                this.m_vasScoreShockCompensate = 0;
            }

            // Reapplies the selected sequence so the new offsets reach ShockwaveModule before
            // listeners are notified.
            this.UpdateTreatment();

            if (this.VasScoreChanged != null) { this.VasScoreChanged(this, e); }
        }

        /// <summary>
        /// Therapy is blocked whenever the panel is hidden and unblocked when it is shown, and this
        /// is set before the base handler runs.
        /// </summary>
        public override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible == true) { ShockwaveModule.BlockTherapy = false; }
            else { ShockwaveModule.BlockTherapy = true; }
            
            base.OnVisibleChanged(e);

            // The refresh runs only after the base handler, so the panel content matches the
            // current selection each time it reappears.
            if (this.Visible == true) { this.UpdateTreatment(); }            
        }

        public int VasScore
        {
            get { return m_vasScore; }
            // Every assignment triggers recalculation and the event, even when the value is
            // unchanged.
            set
            {
                m_vasScore = value;
                this.OnVasScoreChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Exposes the next arrow's visibility. DrawSequencesButtons overwrites it on the next
        /// refresh.
        /// </summary>
        public bool NextSequenceVisible
        {
            get { return this.m_nextSequence.Visible; }
            set { this.m_nextSequence.Visible = value; }
        }
    }
}
