/*
 * Refreshes the editor's controls from the saved parameter arrays for the selected part.
 * ParaDataSet fills only the page and sub-page now in view, and
 * VoiceEditorTabCtrl_SelectionChanged calls it again when another page comes into view. During a
 * fill, ParaDataSetFlag is raised, PartialSelectFlag is lowered and MIDISendFlag is held off, so
 * the control handlers can tell the values are not user edits. StudioSetParaDataSet runs on every
 * fill, and the rest depends on which top tab and which inner tab are selected.
 */
using Microsoft.Win32;
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor {
    public partial class MainWindow : global::System.Windows.Window, global::System.IDisposable, global::System.Windows.Markup.IComponentConnector {

        /// <summary>
        /// True while ParaDataSet fills the controls, so their change handlers do not treat the
        /// values as edits.
        /// </summary>
        private static bool ParaDataSetFlag = false;
        /// <summary>
        /// Normally true; held false while partial data is written into the controls.
        /// </summary>
        private static bool PartialSelectFlag = true;

        /// <summary>
        /// Copies saved values into the controls. Each page's DataSet methods take the part from
        /// Sav_StudioSetPara.SelectedPart, so changing that part and calling this again shows the
        /// new part. Pages not in view are left as they were until they are shown.
        /// </summary>
        private void ParaDataSet() {
            // Both flags are set before any control is touched, so a handler fired by the first
            // value already sees them.
            PartialSelectFlag = false;
            ParaDataSetFlag = true;

            // While FirstDataSetFlag is set, no control is filled and MIDISendFlag is left as it
            // is. Only PartialSelectFlag is put back at the end.
            if (!FirstDataSetFlag) {
                // Held off for the whole fill, so values written into the controls are not sent
                // out as MIDI. It is turned back on only after the fill is complete.
                MIDISendFlag = false;
                // The studio set values are filled on every call, before and apart from the page
                // switch below.
                StudioSetParaDataSet();
                // Each case fills one top page, with indexes 0 to 9. Any other index fills nothing
                // beyond the studio set.
                switch (VoiceEditorTabCtrl.SelectedIndex) {
                    case 0:
                        // For part view, only the selected inner tab (0 to 2) is filled.
                        switch (PartView_TabCtrl.SelectedIndex) {
                            case 0:
                                PartViewToneLvlChParaDataSet();
                                break;
                            case 1:
                                PartViewEQKeyPitchParaDataSet();
                                break;
                            case 2:
                                PartViewOffsetScaleMIDIParaDataSet();
                                break;
                        }
                        break;
                    case 1:
                        PartParaDataSet(Sav_StudioSetPara.SelectedPart);
                        break;
                    case 2:
                        // The common values are filled first, then the instrument values for the
                        // same part.
                        SNA_CommonDataSet(Sav_StudioSetPara.SelectedPart);
                        SNA_InstDataSet(Sav_StudioSetPara.SelectedPart);
                        break;
                    case 3:
                        SNS_CommonDataSet(Sav_StudioSetPara.SelectedPart);
                        // The switch values of all three partials are filled whatever inner tab is
                        // shown. The loop index is passed as both the partial and the second index
                        // argument.
                        for (int i = 0; i < 3; i++) {
                            SNS_PartialSwDataSet(Sav_StudioSetPara.SelectedPart, i, i);
                        }

                        // Each inner tab from 0 to 6 fills its own group of values. Tabs 0 to 5
                        // loop over the three partials, and tab 6 has a single call for the part.
                        switch (SNS_TabCtrl.SelectedIndex) {
                            case 0:
                                for (int i = 0; i < 3; i++) {
                                    SNS_OSCDataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                }

                                break;
                            case 1:
                                for (int i = 0; i < 3; i++) {
                                    SNS_PitchDataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                    // Each envelope image is drawn right after that partial's
                                    // pitch data is set, one image per partial.
                                    SNS_PitchEnvImageRendering(i);
                                }

                                break;
                            case 2:
                                for (int i = 0; i < 3; i++) {
                                    SNS_FilterDataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                    SNS_FilterEnvImageRendering(i);
                                }

                                break;
                            case 3:
                                for (int i = 0; i < 3; i++) {
                                    SNS_AMPDataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                    SNS_AMPEnvImageRendering(i);
                                }

                                break;
                            case 4:
                                for (int i = 0; i < 3; i++) {
                                    SNS_LFODataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                }

                                break;
                            case 5:
                                for (int i = 0; i < 3; i++) {
                                    SNS_ModLFO_ATDataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                }

                                break;
                            case 6:
                                SNS_MISCDataSet(Sav_StudioSetPara.SelectedPart);
                                break;
                        }
                        break;
                    case 4:
                        SND_CommonDataSet(Sav_StudioSetPara.SelectedPart);
                        // Only the partial stored as CurrentPartial in the part's Sav_SND_Common
                        // entry is filled, not every partial.
                        SND_InstDataSet(Sav_StudioSetPara.SelectedPart, Sav_SND_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                        break;
                    case 5:
                        // Same pattern as the page above, but with four partials. The switch
                        // values of all four are filled before the inner tab decides the rest.
                        for (int i = 0; i < 4; i++) {
                            PCMS_PartialSwDataSet(Sav_StudioSetPara.SelectedPart, i, i);
                        }

                        switch (PCMS_TabCtrl.SelectedIndex) {
                            case 0:
                                PCMS_CommonDataSet(Sav_StudioSetPara.SelectedPart);
                                break;
                            case 1:
                                for (int i = 0; i < 4; i++) {
                                    PCMS_WaveDataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                }

                                break;
                            case 2:
                                for (int i = 0; i < 4; i++) {
                                    PCMS_PMTDataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                }

                                break;
                            case 3:
                                for (int i = 0; i < 4; i++) {
                                    PCMS_PitchDataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                    PCM_PitchEnvImageRendering(i);
                                }

                                break;
                            case 4:
                                for (int i = 0; i < 4; i++) {
                                    PCMS_TVFDataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                    PCM_TVFEnvImageRendering(i);
                                }

                                break;
                            case 5:
                                for (int i = 0; i < 4; i++) {
                                    PCMS_TVADataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                    PCM_TVAEnvImageRendering(i);
                                }

                                break;
                            case 6:
                                for (int i = 0; i < 4; i++) {
                                    // Unlike the other tabs, the LFO call also takes LFO_Current
                                    // from the part's Sav_PCMS_Common entry, so all four partials
                                    // show the same selected LFO.
                                    PCMS_LFODataSet(Sav_StudioSetPara.SelectedPart, i, Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].LFO_Current, i);
                                }

                                break;
                            case 7:
                                for (int i = 0; i < 4; i++) {
                                    PCMS_StepLFODataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                    PCMS_StepLFOImageRendering(i);
                                }

                                break;
                            case 8:
                                for (int i = 0; i < 4; i++) {
                                    PCMS_OutputCtrlDataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                }

                                break;
                            case 9:
                                for (int i = 0; i < 4; i++) {
                                    PCMS_MatrixCtrlDataSet(Sav_StudioSetPara.SelectedPart, i, i);
                                }

                                break;
                        }
                        break;
                    case 6:
                        // The partial combo is set first so it shows the same partial that the
                        // following calls fill. CurrentPartial is cast to int to serve as the
                        // combo index.
                        PCMD_PartialComboBox.SelectedIndex = (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial;
                        for (int i = 0; i < 4; i++) {
                            // Fills four wave switch slots of the current partial only. The loop
                            // index is passed as both slot arguments.
                            PCMD_WaveSwDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, i, i);
                        }

                        switch (PCMD_TabCtrl.SelectedIndex) {
                            case 0:
                                PCMD_CommonDataSet(Sav_StudioSetPara.SelectedPart);
                                // Inner tab 0 fills the common values, then that partial's common
                                // and output values.
                                PCMD_PartialCommonDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                                PCMD_PartialOutputDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                                break;
                            case 1:
                                for (int i = 0; i < 4; i++) {
                                    PCMD_Wave_WMTDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, i, i);
                                }

                                break;
                            case 2:
                                PCMD_PitchDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                                PCMD_TVFDataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                                PCMD_TVADataSet(Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
                                // These draw calls pass 9, not a partial index from 0 to 3 as the
                                // loops on the page above do.
                                PCM_PitchEnvImageRendering(9);
                                PCM_TVFEnvImageRendering(9);
                                PCM_TVAEnvImageRendering(9);
                                break;
                        }


                        break;
                    case 7:
                        MFX_MFXCtrlDataSet(Sav_StudioSetPara.SelectedPart);
                        // All three elements are hidden first, so a part or tone type that shows
                        // none of them does not keep what an earlier fill made visible.
                        CompEQGroupBox.Visibility = System.Windows.Visibility.Hidden;
                        MFX_DrumCompEQ1TextBlock.Visibility = System.Windows.Visibility.Hidden;
                        MFX_DrumCompEQ2TextBlock.Visibility = System.Windows.Visibility.Hidden;
                        // The CompEQ area is considered only when the part's Tone_Type is 2 or 4.
                        // For any other type, the group box and both text blocks stay hidden.
                        if (Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type == 2 ||
                            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type == 4) {
                            // The editable group is shown only on the part named by CompEQPart.
                            // The radio button for CompEQCurrent values 0 to 5 is checked. Any
                            // other value leaves the radio buttons as they were, but CompEQDataSet
                            // is still called with it.
                            if (Sav_StudioSetPara.SelectedPart == Sav_StudioSetPara.CompEQPart) {
                                CompEQGroupBox.Visibility = System.Windows.Visibility.Visible;
                                switch (Sav_StudioSetPara.CompEQCurrent) {
                                    case 0:
                                        CompEQ1RadioBtn.IsChecked = true;
                                        break;
                                    case 1:
                                        CompEQ2RadioBtn.IsChecked = true;
                                        break;
                                    case 2:
                                        CompEQ3RadioBtn.IsChecked = true;
                                        break;
                                    case 3:
                                        CompEQ4RadioBtn.IsChecked = true;
                                        break;
                                    case 4:
                                        CompEQ5RadioBtn.IsChecked = true;
                                        break;
                                    case 5:
                                        CompEQ6RadioBtn.IsChecked = true;
                                        break;
                                }
                                CompEQDataSet(Sav_StudioSetPara.SelectedPart, Sav_StudioSetPara.CompEQCurrent);
                            } else {
                                // On any other part of type 2 or 4, the text blocks are shown
                                // instead, naming the part that holds the CompEQ.
                                MFX_DrumCompEQ1TextBlock.Visibility = System.Windows.Visibility.Visible;
                                MFX_DrumCompEQ2TextBlock.Visibility = System.Windows.Visibility.Visible;
                                // The stored part is zero-based and shown two digits wide:
                                // CompEQPart 0 gives "Part 01", and CompEQPart 9 gives "Part 10".
                                MFX_DrumCompEQ2TextBlock.Text = "Part " + (Sav_StudioSetPara.CompEQPart + 1).ToString("D2");
                            }
                        }
                        break;
                    case 8:
                        // The common values are filled on every fill of this page, before the
                        // inner tab chooses the rest.
                        MS_CommonDataSet();

                        switch (MS_TabCtrl.SelectedIndex) {
                            case 0:
                                MS_PartParaDataSet(Sav_StudioSetPara.SelectedPart);
                                break;
                            case 1:
                                CompEQOutputDataSet();
                                break;
                            case 2:
                                // Chorus and reverb share one inner tab, so both are filled
                                // together.
                                ChorusParaDataSet();
                                ReverbParaDataSet();
                                break;
                            case 3:
                                MasterEQParaDataSet();
                                break;
                        }
                        break;
                    case 9:
                        SystemParaDataSet();
                        break;
                }

                // Called once after any page fill, while ParaDataSetFlag is still raised and
                // sending is still off.
                VoiceEditorTabEnable();
                // Sending is turned back on before ParaDataSetFlag is cleared. Both happen only
                // after every control of the page has been written.
                MIDISendFlag = true;
                ParaDataSetFlag = false;
            }

            // Restored on both paths, including when FirstDataSetFlag skipped the fill.
            PartialSelectFlag = true;
        }

        /// <summary>
        /// Fills the page or sub-page that comes into view, since ParaDataSet fills only the
        /// visible one. Selection changes of the lists inside the pages bubble up here too and are
        /// passed over, as are those raised before the window is loaded or while a fill runs.
        /// Also passed over while the dump worker runs or while code has turned sending off:
        /// the fill holds MIDISendFlag off and then turns it on, which would drop the worker's
        /// messages or send the caller's combo changes. bw_RunWorkerCompleted fills the page
        /// when the worker ends.
        /// </summary>
        private void VoiceEditorTabCtrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The conditions are tested on OriginalSource rather than sender, because a selection
            // change bubbling up from a list inside a page would reach this handler just as a tab
            // change does.
            if (IsLoaded && !ParaDataSetFlag && MIDISendFlag && !DumpWorker.IsBusy && e.OriginalSource is TabControl) ParaDataSet();
        }
    }
}
