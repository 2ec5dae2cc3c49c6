/*
 * Copies saved tone settings from the Sav_* arrays into the editor's WPF controls, so the screen
 * shows what is stored for a part. Each method reads one saved record. Per-partial data is indexed
 * by PartNum and Partial, and the rest by PartNum alone. Where a Dest argument exists, it picks
 * which numbered copy of a control set receives the values, so the data slot and the screen slot
 * are chosen separately. Stored numbers go to ScrollBar.Value, to ComboBox.SelectedIndex after an
 * int cast, or to one of two radio buttons chosen by a bool. Nothing is written back to the arrays
 * here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace Integra_7Editor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Loads one saved filter record, Sav_SNS_Filter[PartNum, Partial], into the filter
        /// controls of the column chosen by Dest. Both indices must be inside the array bounds, or
        /// the first read throws IndexOutOfRangeException before any control changes.
        /// </summary>
        void SNS_FilterDataSet(int PartNum, int Partial, int Dest)
        {
            // Dest picks the control set: 0 fills the controls ending in 1, 1 fills those ending
            // in 2, and 2 fills those ending in 3. With no default case, any other Dest leaves
            // every control untouched and raises no error.
            switch (Dest)
            {
                // Example: SNS_FilterDataSet(0, 2, 0) shows the third partial's filter of part 0
                // in the first column. Partial and Dest are not tied together by this code.
                case 0:
                    // The stored mode becomes a list position, so the combo box items must follow
                    // the stored numbering; a stored 2 selects the third entry.
                    SNS_FilterMode1ComboBox.SelectedIndex = (int)Sav_SNS_Filter[PartNum, Partial].FilterMode;
                    // A false slope checks the 12 button and a true slope checks the 24 button.
                    // The other button is never set false here, so it clears only if the two share
                    // a radio group.
                    if (Sav_SNS_Filter[PartNum, Partial].FilterSlope == false)
                    {
                        SNS_FilterSlope1_12RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        SNS_FilterSlope1_24RadioBtn.IsChecked = true;
                    }
                    // Setting ScrollBar.Value goes through WPF range coercion, so a stored number
                    // outside the bar's Minimum..Maximum is shown clamped, while the saved value
                    // itself stays as it was.
                    SNS_FilterCutoff1ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterCutoff;
                    SNS_FilterCutoffKF1ComboBox.SelectedIndex = (int)Sav_SNS_Filter[PartNum, Partial].FilterCutoffKF;
                    SNS_FilterEnvV_Sens1ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvV_Sens;
                    SNS_FilterResonance1ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterResonance;
                    SNS_FilterEnvAttack1ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvAttack;
                    SNS_FilterEnvDecay1ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvDecay;
                    SNS_FilterEnvSustain1ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvSustain;
                    SNS_FilterEnvRelease1ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvRelease;
                    SNS_FilterEnvDepth1ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvDepth;
                    SNS_HPFCutoff1ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].HPFCutoff;
                    break;
                // Same field order and mapping as case 0, aimed at the second set of filter
                // controls.
                case 1:
                    SNS_FilterMode2ComboBox.SelectedIndex = (int)Sav_SNS_Filter[PartNum, Partial].FilterMode;
                    if (Sav_SNS_Filter[PartNum, Partial].FilterSlope == false)
                    {
                        SNS_FilterSlope2_12RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        SNS_FilterSlope2_24RadioBtn.IsChecked = true;
                    }
                    SNS_FilterCutoff2ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterCutoff;
                    SNS_FilterCutoffKF2ComboBox.SelectedIndex = (int)Sav_SNS_Filter[PartNum, Partial].FilterCutoffKF;
                    SNS_FilterEnvV_Sens2ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvV_Sens;
                    SNS_FilterResonance2ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterResonance;
                    SNS_FilterEnvAttack2ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvAttack;
                    SNS_FilterEnvDecay2ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvDecay;
                    SNS_FilterEnvSustain2ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvSustain;
                    SNS_FilterEnvRelease2ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvRelease;
                    SNS_FilterEnvDepth2ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvDepth;
                    SNS_HPFCutoff2ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].HPFCutoff;
                    break;
                // Same field order and mapping as case 0, aimed at the third set of filter
                // controls.
                case 2:
                    SNS_FilterMode3ComboBox.SelectedIndex = (int)Sav_SNS_Filter[PartNum, Partial].FilterMode;
                    if (Sav_SNS_Filter[PartNum, Partial].FilterSlope == false)
                    {
                        SNS_FilterSlope3_12RadioBtn.IsChecked = true;
                    }
                    else
                    {
                        SNS_FilterSlope3_24RadioBtn.IsChecked = true;
                    }
                    SNS_FilterCutoff3ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterCutoff;
                    SNS_FilterCutoffKF3ComboBox.SelectedIndex = (int)Sav_SNS_Filter[PartNum, Partial].FilterCutoffKF;
                    SNS_FilterEnvV_Sens3ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvV_Sens;
                    SNS_FilterResonance3ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterResonance;
                    SNS_FilterEnvAttack3ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvAttack;
                    SNS_FilterEnvDecay3ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvDecay;
                    SNS_FilterEnvSustain3ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvSustain;
                    SNS_FilterEnvRelease3ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvRelease;
                    SNS_FilterEnvDepth3ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].FilterEnvDepth;
                    SNS_HPFCutoff3ScrollBar.Value = Sav_SNS_Filter[PartNum, Partial].HPFCutoff;
                    break;

            }
        }

        /// <summary>
        /// Loads Sav_SNS_AMP[PartNum, Partial] into one of three amplifier control sets, chosen by
        /// Dest in the same way as the filter loader. It sets level, velocity sensitivity, pan, key
        /// follow and the four envelope stages.
        /// </summary>
        void SNS_AMPDataSet(int PartNum, int Partial, int Dest)
        {
            // Only Dest 0, 1 and 2 are handled; any other value updates nothing.
            switch (Dest)
            {
                case 0:
                    SNS_AMPLvl1ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPLvl;
                    SNS_AMPLvlV_Sens1ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPLvlV_Sens;
                    SNS_AMPPan1ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPPan;
                    // Key follow is the only AMP field shown in a combo box, so its stored value
                    // is used directly as the list position.
                    SNS_AMPLvlKeyFollow1ComboBox.SelectedIndex = (int)Sav_SNS_AMP[PartNum, Partial].AMPLvlKeyFollow;
                    SNS_AMPEnvAttack1ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPEnvAttack;
                    SNS_AMPEnvDecay1ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPEnvDecay;
                    SNS_AMPEnvSustain1ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPEnvSustain;
                    SNS_AMPEnvRelease1ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPEnvRelease;

                    break;
                // Mirrors case 0 for the second amplifier column.
                case 1:
                    SNS_AMPLvl2ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPLvl;
                    SNS_AMPLvlV_Sens2ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPLvlV_Sens;
                    SNS_AMPPan2ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPPan;
                    SNS_AMPLvlKeyFollow2ComboBox.SelectedIndex = (int)Sav_SNS_AMP[PartNum, Partial].AMPLvlKeyFollow;
                    SNS_AMPEnvAttack2ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPEnvAttack;
                    SNS_AMPEnvDecay2ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPEnvDecay;
                    SNS_AMPEnvSustain2ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPEnvSustain;
                    SNS_AMPEnvRelease2ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPEnvRelease;

                    break;
                // Mirrors case 0 for the third amplifier column.
                case 2:
                    SNS_AMPLvl3ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPLvl;
                    SNS_AMPLvlV_Sens3ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPLvlV_Sens;
                    SNS_AMPPan3ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPPan;
                    SNS_AMPLvlKeyFollow3ComboBox.SelectedIndex = (int)Sav_SNS_AMP[PartNum, Partial].AMPLvlKeyFollow;
                    SNS_AMPEnvAttack3ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPEnvAttack;
                    SNS_AMPEnvDecay3ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPEnvDecay;
                    SNS_AMPEnvSustain3ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPEnvSustain;
                    SNS_AMPEnvRelease3ScrollBar.Value = Sav_SNS_AMP[PartNum, Partial].AMPEnvRelease;

                    break;

            }
        }

        /// <summary>
        /// Loads Sav_SNS_LFO[PartNum, Partial] into one of three LFO control sets, chosen by Dest.
        /// It covers shape, rate, tempo sync, fade, key trigger and the four modulation depths.
        /// </summary>
        void SNS_LFODataSet(int PartNum, int Partial, int Dest)
        {
            switch (Dest)
            {
                case 0:
                    // Shape is stored as a number and cast to an index, so the shape list order
                    // must match the stored numbering.
                    SNS_LFOShape1ComboBox.SelectedIndex = (int)Sav_SNS_LFO[PartNum, Partial].LFOShape;
                    SNS_LFORate1ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFORate;
                    // Tempo sync is a bool mapped onto an Off/On button pair. Only the matching
                    // button is set true, so its partner depends on radio grouping to clear.
                    if (Sav_SNS_LFO[PartNum, Partial].LFOTempoSyncSw == false)
                    {
                        SNS_LFOTempoSyncSw1_OffRadioBtn.IsChecked = true;
                    }
                    else
                    {
                        SNS_LFOTempoSyncSw1_OnRadioBtn.IsChecked = true;
                    }
                    // The sync note and the free rate are both written whatever the sync switch is
                    // set to, so the stored note and rate stay visible in either mode.
                    SNS_LFOTempoSyncNote1ComboBox.SelectedIndex = (int)Sav_SNS_LFO[PartNum, Partial].LFOTempoSyncNote;
                    SNS_LFOFadeTime1ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOFadeTime;
                    // Key trigger uses the same Off/On pair pattern: false checks Off and true
                    // checks On.
                    if (Sav_SNS_LFO[PartNum, Partial].LFOKeyTrigger == false)
                    {
                        SNS_LFOKeyTrigger1_OffRadioBtn.IsChecked = true;
                    }
                    else
                    {
                        SNS_LFOKeyTrigger1_OnRadioBtn.IsChecked = true;
                    }
                    SNS_LFOPitchDepth1ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOPitchDepth;
                    SNS_LFOFilterDepth1ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOFilterDepth;
                    SNS_LFOAMPDepth1ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOAMPDepth;
                    SNS_LFOPanDepth1ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOPanDepth;
                    break;
                // Same mapping as case 0, aimed at the second LFO column.
                case 1:
                    SNS_LFOShape2ComboBox.SelectedIndex = (int)Sav_SNS_LFO[PartNum, Partial].LFOShape;
                    SNS_LFORate2ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFORate;
                    if (Sav_SNS_LFO[PartNum, Partial].LFOTempoSyncSw == false)
                    {
                        SNS_LFOTempoSyncSw2_OffRadioBtn.IsChecked = true;
                    }
                    else
                    {
                        SNS_LFOTempoSyncSw2_OnRadioBtn.IsChecked = true;
                    }
                    SNS_LFOTempoSyncNote2ComboBox.SelectedIndex = (int)Sav_SNS_LFO[PartNum, Partial].LFOTempoSyncNote;
                    SNS_LFOFadeTime2ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOFadeTime;
                    if (Sav_SNS_LFO[PartNum, Partial].LFOKeyTrigger == false)
                    {
                        SNS_LFOKeyTrigger2_OffRadioBtn.IsChecked = true;
                    }
                    else
                    {
                        SNS_LFOKeyTrigger2_OnRadioBtn.IsChecked = true;
                    }
                    SNS_LFOPitchDepth2ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOPitchDepth;
                    SNS_LFOFilterDepth2ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOFilterDepth;
                    SNS_LFOAMPDepth2ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOAMPDepth;
                    SNS_LFOPanDepth2ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOPanDepth;
                    break;
                // Same mapping as case 0, aimed at the third LFO column.
                case 2:
                    SNS_LFOShape3ComboBox.SelectedIndex = (int)Sav_SNS_LFO[PartNum, Partial].LFOShape;
                    SNS_LFORate3ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFORate;
                    if (Sav_SNS_LFO[PartNum, Partial].LFOTempoSyncSw == false)
                    {
                        SNS_LFOTempoSyncSw3_OffRadioBtn.IsChecked = true;
                    }
                    else
                    {
                        SNS_LFOTempoSyncSw3_OnRadioBtn.IsChecked = true;
                    }
                    SNS_LFOTempoSyncNote3ComboBox.SelectedIndex = (int)Sav_SNS_LFO[PartNum, Partial].LFOTempoSyncNote;
                    SNS_LFOFadeTime3ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOFadeTime;
                    if (Sav_SNS_LFO[PartNum, Partial].LFOKeyTrigger == false)
                    {
                        SNS_LFOKeyTrigger3_OffRadioBtn.IsChecked = true;
                    }
                    else
                    {
                        SNS_LFOKeyTrigger3_OnRadioBtn.IsChecked = true;
                    }
                    SNS_LFOPitchDepth3ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOPitchDepth;
                    SNS_LFOFilterDepth3ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOFilterDepth;
                    SNS_LFOAMPDepth3ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOAMPDepth;
                    SNS_LFOPanDepth3ScrollBar.Value = Sav_SNS_LFO[PartNum, Partial].LFOPanDepth;
                    break;

            }
        }

        /// <summary>
        /// Loads Sav_SNS_ModLFO_AT[PartNum, Partial] into one of three control sets, chosen by
        /// Dest. The same record holds both the modulation LFO fields and two AT sensitivity
        /// values, so one call refreshes both groups for a column.
        /// </summary>
        void SNS_ModLFO_ATDataSet(int PartNum, int Partial, int Dest)
        {
            switch (Dest)
            {
                case 0:
                    // Shape goes through the int cast into SelectedIndex, like the other LFO
                    // loader.
                    SNS_ModLFOShape1ComboBox.SelectedIndex = (int)Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOShape;
                    SNS_ModLFORate1ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFORate;
                    // The sync flag selects the Off or On button of this column's ModLFO pair.
                    if (Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOTempoSyncSw == false)
                    {
                        SNS_ModLFOTempoSyncSw1_OffRadioBtn.IsChecked = true;
                    }
                    else
                    {
                        SNS_ModLFOTempoSyncSw1_OnRadioBtn.IsChecked = true;
                    }
                    SNS_ModLFOTempoSyncNote1ComboBox.SelectedIndex = (int)Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOTempoSyncNote;
                    SNS_ModLFOPitchDepth1ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOPitchDepth;
                    SNS_ModLFOFilterDepth1ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOFilterDepth;
                    SNS_ModLFOAMPDepth1ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOAMPDepth;
                    SNS_ModLFOPanDepth1ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOPanDepth;
                    // The rate control value is written after the four depths; none of these
                    // writes depend on each other, so the order only sets the order of change
                    // events.
                    SNS_ModLFORateCtrl1ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFORateCtrl;
                    // CutoffATSens and LevelATSens come from the same ModLFO_AT record and go into
                    // scroll bars that share the column number.
                    SNS_CutoffATSens1ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].CutoffATSens;
                    SNS_LevelATSens1ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].LevelATSens;
                    break;
                // Same mapping as case 0 for the second column.
                case 1:
                    SNS_ModLFOShape2ComboBox.SelectedIndex = (int)Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOShape;
                    SNS_ModLFORate2ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFORate;
                    if (Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOTempoSyncSw == false)
                    {
                        SNS_ModLFOTempoSyncSw2_OffRadioBtn.IsChecked = true;
                    }
                    else
                    {
                        SNS_ModLFOTempoSyncSw2_OnRadioBtn.IsChecked = true;
                    }
                    SNS_ModLFOTempoSyncNote2ComboBox.SelectedIndex = (int)Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOTempoSyncNote;
                    SNS_ModLFOPitchDepth2ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOPitchDepth;
                    SNS_ModLFOFilterDepth2ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOFilterDepth;
                    SNS_ModLFOAMPDepth2ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOAMPDepth;
                    SNS_ModLFOPanDepth2ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOPanDepth;
                    SNS_ModLFORateCtrl2ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFORateCtrl;
                    SNS_CutoffATSens2ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].CutoffATSens;
                    SNS_LevelATSens2ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].LevelATSens;
                    break;
                // Same mapping as case 0 for the third column.
                case 2:
                    SNS_ModLFOShape3ComboBox.SelectedIndex = (int)Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOShape;
                    SNS_ModLFORate3ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFORate;
                    if (Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOTempoSyncSw == false)
                    {
                        SNS_ModLFOTempoSyncSw3_OffRadioBtn.IsChecked = true;
                    }
                    else
                    {
                        SNS_ModLFOTempoSyncSw3_OnRadioBtn.IsChecked = true;
                    }
                    SNS_ModLFOTempoSyncNote3ComboBox.SelectedIndex = (int)Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOTempoSyncNote;
                    SNS_ModLFOPitchDepth3ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOPitchDepth;
                    SNS_ModLFOFilterDepth3ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOFilterDepth;
                    SNS_ModLFOAMPDepth3ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOAMPDepth;
                    SNS_ModLFOPanDepth3ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFOPanDepth;
                    SNS_ModLFORateCtrl3ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].ModLFORateCtrl;
                    SNS_CutoffATSens3ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].CutoffATSens;
                    SNS_LevelATSens3ScrollBar.Value = Sav_SNS_ModLFO_AT[PartNum, Partial].LevelATSens;
                    break;

            }
        }

        /// <summary>
        /// Loads the part-wide Sav_SNS_MISC[PartNum] record. It has no Partial or Dest argument and
        /// fills a single unnumbered set of controls.
        /// </summary>
        void SNS_MISCDataSet(int PartNum)
        {
            // The three interval sensitivities are plain numbers copied into scroll bars, so they
            // are clamped only by each bar's range.
            SNS_AtkTimeIntervalSensScrollBar.Value = Sav_SNS_MISC[PartNum].AtkTimeIntervalSens;
            SNS_ReleaseTimeIntervalSensScrollBar.Value = Sav_SNS_MISC[PartNum].ReleaseTimeIntervalSens;
            SNS_PortaTimeIntervalSensScrollBar.Value = Sav_SNS_MISC[PartNum].PortaTimeIntervalSens;

            // Loop mode and loop sync note are both cast to list positions, so each combo box must
            // list its options in stored order.
            SNS_EnvLoopModeComboBox.SelectedIndex = (int)Sav_SNS_MISC[PartNum].EnvLoopMode;
            SNS_EnvLoopSyncNoteComboBox.SelectedIndex = (int)Sav_SNS_MISC[PartNum].EnvLoopSyncNote;
            // A false ChromaticPorta checks the Off button and a true one checks On.
            if (Sav_SNS_MISC[PartNum].ChromaticPorta == false)
            {
                SNS_ChromaticPorta_OffRadioBtn.IsChecked = true;
            }
            else
            {
                SNS_ChromaticPorta_OnRadioBtn.IsChecked = true;
            }
        }


        /// <summary>
        /// Loads the part-wide Sav_SND_Common[PartNum] record into the single SND common panel.
        /// </summary>
        void SND_CommonDataSet(int PartNum)
        {
            // The tone name is copied as it is stored, with no trimming or padding here.
            SND_ToneNameTextBox.Text = Sav_SND_Common[PartNum].ToneName;
            SND_PhraseNumComboBox.SelectedIndex = (int)Sav_SND_Common[PartNum].PhraseNum;
            SND_DrumKitLvlScrollBar.Value = Sav_SND_Common[PartNum].DrumKitLvl;
            SND_AmbienceLvlScrollBar.Value = Sav_SND_Common[PartNum].AmbienceLvl;
            // CurrentPartial is loaded last. Setting SelectedIndex raises SelectionChanged when
            // the index changes, so any handler on this box runs after the other common fields are
            // already on screen.
            SND_CurrentPartialComboBox.SelectedIndex = (int)Sav_SND_Common[PartNum].CurrentPartial;
        }

        /// <summary>
        /// Loads Sav_SND_Inst[PartNum, Partial] into the one SND instrument panel. There is no
        /// Dest, so each call replaces whatever partial the panel showed before.
        /// </summary>
        void SND_InstDataSet(int PartNum, int Partial)
        {
            // The bank index is set before the instrument index. The two are independent list
            // positions here, so the instrument list must already hold enough entries for the
            // stored Inst value.
            SND_BankComboBox.SelectedIndex = (int)Sav_SND_Inst[PartNum, Partial].InstBank;
            // The stored instrument number is used directly as a position in SND_InstComboBox, so
            // item order must match the stored numbering.
            SND_InstComboBox.SelectedIndex = (int)Sav_SND_Inst[PartNum, Partial].Inst;
            SND_LvlScrollBar.Value = Sav_SND_Inst[PartNum, Partial].Lvl;
            SND_PanScrollBar.Value = Sav_SND_Inst[PartNum, Partial].Pan;
            SND_ChorusSendLvlScrollBar.Value = Sav_SND_Inst[PartNum, Partial].ChorusSendLvl;
            SND_ReverbSendLvlScrollBar.Value = Sav_SND_Inst[PartNum, Partial].ReverbSendLvl;
            SND_TuneScrollBar.Value = Sav_SND_Inst[PartNum, Partial].Tune;
            SND_AttackScrollBar.Value = Sav_SND_Inst[PartNum, Partial].Attack;
            SND_DecayScrollBar.Value = Sav_SND_Inst[PartNum, Partial].Decay;
            SND_BrillianceScrollBar.Value = Sav_SND_Inst[PartNum, Partial].Brilliance;
            // Variation is a list position like bank and instrument, while the surrounding
            // tone-shaping values go to scroll bars.
            SND_VariationComboBox.SelectedIndex = (int)Sav_SND_Inst[PartNum, Partial].Variation;
            SND_DynamicRangeScrollBar.Value = Sav_SND_Inst[PartNum, Partial].DynamicRange; ;
            SND_StereoWidthScrollBar.Value = Sav_SND_Inst[PartNum, Partial].StereoWidth;
            // The output assignment is the last field and is shown as a combo box index.
            SND_OutputAssignComboBox.SelectedIndex = (int)Sav_SND_Inst[PartNum, Partial].OutputAssign;
        }

        /// <summary>
        /// Loads the part-wide Sav_PCMS_Common[PartNum] record into the PCMS common panel. Most
        /// fields map straight to scroll bars or combo indexes, and each bool picks one of a named
        /// radio pair.
        /// </summary>
        void PCMS_CommonDataSet(int PartNum)
        {
            // While PCMS_InitBtnClickFlag is true the name text box keeps whatever it already
            // shows. Every other field below is still overwritten from the saved record.
            if (PCMS_InitBtnClickFlag == false)
            {
                PCMS_ToneNameTextBox.Text = Sav_PCMS_Common[PartNum].ToneName;
            }
            // Category, phrase number and phrase octave shift are each cast to a combo position; a
            // stored 0 selects the first entry.
            PCMS_ToneCategoryComboBox.SelectedIndex = (int)Sav_PCMS_Common[PartNum].ToneCategory;
            PCMS_PhraseNumComboBox.SelectedIndex = (int)Sav_PCMS_Common[PartNum].PhraseNum;
            PCMS_PhraseOctShiftComboBox.SelectedIndex = (int)Sav_PCMS_Common[PartNum].PhraseOctShift;
            PCMS_ToneLvlScrollBar.Value = Sav_PCMS_Common[PartNum].ToneLvl;
            PCMS_TonePanScrollBar.Value = Sav_PCMS_Common[PartNum].TonePan;
            // A false TonePriority checks Last and a true one checks Loudest.
            if (Sav_PCMS_Common[PartNum].TonePriority == false)
            {
                PCMS_PriorityLastRadioBtn.IsChecked = true;
            }
            else
            {
                PCMS_PriorityLoudestRadioBtn.IsChecked = true;
            }
            PCMS_OctShiftComboBox.SelectedIndex = (int)Sav_PCMS_Common[PartNum].OctShift;
            // Coarse and fine tune go to scroll bars, so values outside their ranges are shown
            // clamped while the saved numbers remain unchanged.
            PCMS_CoarseTuneScrollBar.Value = Sav_PCMS_Common[PartNum].ToneCoarseTune;
            PCMS_FineTuneScrollBar.Value = Sav_PCMS_Common[PartNum].ToneFineTune;
            PCMS_StretchTuneDepthComboBox.SelectedIndex = (int)Sav_PCMS_Common[PartNum].StretchTuneDepth;
            PCMS_AnalogFeelScrollBar.Value = Sav_PCMS_Common[PartNum].AnalogFeel;
            PCMS_CutoffOffsetScrollBar.Value = Sav_PCMS_Common[PartNum].CutoffOffset;
            PCMS_ResonanceOffsetScrollBar.Value = Sav_PCMS_Common[PartNum].ResonanceOffset;
            PCMS_AttackTimeOffsetScrollBar.Value = Sav_PCMS_Common[PartNum].AttackTimeOffset;
            PCMS_ReleaseTimeOffsetScrollBar.Value = Sav_PCMS_Common[PartNum].ReleaseTimeOffset;
            PCMS_VelocitySensOffsetScrollBar.Value = Sav_PCMS_Common[PartNum].VelocitySensOffset;
            // The bool fields from here to PortaStart are each shown as a pair: false selects the
            // first named button (Mono, Off, Normal, Rate, Pitch) and true selects the second.
            if (Sav_PCMS_Common[PartNum].MonoPoly == false)
            {
                PCMS_MonoRadioBtn.IsChecked = true;
            }
            else
            {
                PCMS_PolyRadioBtn.IsChecked = true;
            }
            if (Sav_PCMS_Common[PartNum].LegatoSw == false)
            {
                PCMS_LegatoSwOffRadioBtn.IsChecked = true;
            }
            else
            {
                PCMS_LegatoSwOnRadioBtn.IsChecked = true;
            }
            if (Sav_PCMS_Common[PartNum].LegatoRetrigger == false)
            {
                PCMS_LegatoRetriggerOffRadioBtn.IsChecked = true;
            }
            else
            {
                PCMS_LegatoRetriggerOnRadioBtn.IsChecked = true;
            }
            if (Sav_PCMS_Common[PartNum].PortaSw == false)
            {
                PCMS_PortaSwOffRadioBtn.IsChecked = true;
            }
            else
            {
                PCMS_PortaSwOnRadioBtn.IsChecked = true;
            }
            // PortaMode, PortaType and PortaStart are set even when PortaSw is false, so the panel
            // always shows the stored portamento details.
            if (Sav_PCMS_Common[PartNum].PortaMode == false)
            {
                PCMS_PortaModeNormalRadioBtn.IsChecked = true;
            }
            else
            {
                PCMS_PortaModeLegatoRadioBtn.IsChecked = true;
            }
            if (Sav_PCMS_Common[PartNum].PortaType == false)
            {
                PCMS_PortaTypeRateRadioBtn.IsChecked = true;
            }
            else
            {
                PCMS_PortaTypeTimeRadioBtn.IsChecked = true;
            }
            if (Sav_PCMS_Common[PartNum].PortaStart == false)
            {
                PCMS_PortaStartPitchRadioBtn.IsChecked = true;
            }
            else
            {
                PCMS_PortaStartNoteRadioBtn.IsChecked = true;
            }
            // The portamento time scroll bar is set last, after all the radio pairs.
            PCMS_PortaTimeScrollBar.Value = Sav_PCMS_Common[PartNum].PortaTime;
        }

        /// <summary>
        /// Loads only the PartialSw flag of Sav_PCMS_Wave[PartNum, Partial] into one of four check
        /// boxes, chosen by Dest. Unlike the SNS loaders, which have three slots, this one has
        /// four.
        /// </summary>
        void PCMS_PartialSwDataSet(int PartNum, int Partial, int Dest)
        {
            // Dest 0 to 3 maps to check boxes 1 to 4; any other value changes nothing.
            switch (Dest)
            {
                case 0:
                    // The stored bool is assigned to the nullable IsChecked, so the box is always
                    // left checked or unchecked, never in the indeterminate state.
                    PCMS_PartialSw1CheckBox.IsChecked = Sav_PCMS_Wave[PartNum, Partial].PartialSw;
                    break;
                case 1:
                    PCMS_PartialSw2CheckBox.IsChecked = Sav_PCMS_Wave[PartNum, Partial].PartialSw;
                    break;
                case 2:
                    PCMS_PartialSw3CheckBox.IsChecked = Sav_PCMS_Wave[PartNum, Partial].PartialSw;
                    break;
                // Case 3 gives the fourth partial slot; the Partial index read is still whatever
                // the caller passed.
                case 3:
                    PCMS_PartialSw4CheckBox.IsChecked = Sav_PCMS_Wave[PartNum, Partial].PartialSw;
                    break;
            }
        }
    }
}
