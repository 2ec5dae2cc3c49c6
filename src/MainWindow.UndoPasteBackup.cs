/*
 * Keeps three sets of the editor's saved settings in step: Undo puts the Undo_ set back into the
 * working Sav_ set, Paste copies one part's tone data to another slot inside Sav_, and
 * BkupDataCreate copies the whole Sav_ set into the Bkup_ set. After changing data, Undo and Paste
 * refresh the tone selection and tab controls. They then start DumpWorker to send the affected
 * part to the device, disabling the editor window and showing the progress window while it runs.
 * All three walk the same array shapes: 17 part entries, 16 tone slots, and fixed inner sizes of
 * 3, 62, 4, 2, 88 and 6.
 */
using System;
using System.Windows;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window, IDisposable, System.Windows.Markup.IComponentConnector
    {
        #region Edit Undo
        /// <summary>
        /// Restores every saved setting from the Undo_ copies, shows the restored tone for
        /// UndoPart, then sends that part to the device. UndoPart is 0 to 15, or 99 after an
        /// Initialize, which restores and sends everything but sets no part's tone boxes.
        /// </summary>
        private void Undo(int UndoPart)
        {
            // MIDISendFlag stays false through the tab switches, combo changes and array copy
            // below. It is set back to true only after the copy, just before the bulk send is
            // started.
            MIDISendFlag = false;
            // The current tab is kept so it can be reselected at the end, because the method
            // switches to tabs 1 and 0 in between to reach the combo boxes there.
            int selectedtab = VoiceEditorTabCtrl.SelectedIndex;
            // Undo Type動作対策
            VoiceEditorTabCtrl.SelectedIndex = 1;
            // These three are set in order type, bank, tone, because each selection changes what
            // the next list holds; setting them in another order can land on the wrong entry.
            // Only a real part has tone boxes to set; Undo_PartPara has no entry 99.
            if (UndoPart < 16)
            {
                // Tone_Type, Tone_Bank and Tone_Tone are cast to int and used directly as list
                // positions, so each must match the index of its entry in the combo's current
                // list.
                Part_Tone_TypeComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                Part_Tone_BankComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                Part_Tone_ToneComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
            }
            // Tab 0 holds the per-part rows of type, bank and tone boxes that the switch below
            // sets.
            VoiceEditorTabCtrl.SelectedIndex = 0;
            // Each case picks the numbered box trio for one part, numbered one higher than the
            // index: part 0 uses the 01 boxes and part 15 the 16 boxes. UndoPart 99 matches no
            // case, so no row changes. The combos are set from Undo_PartPara before the copy into
            // Sav_PartPara below.
            switch (UndoPart)
            {
                case 0:
                    PartView_Type01ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank01ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum01ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 1:
                    PartView_Type02ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank02ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum02ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 2:
                    PartView_Type03ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank03ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum03ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 3:
                    PartView_Type04ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank04ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum04ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 4:
                    PartView_Type05ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank05ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum05ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 5:
                    PartView_Type06ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank06ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum06ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 6:
                    PartView_Type07ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank07ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum07ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 7:
                    PartView_Type08ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank08ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum08ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 8:
                    PartView_Type09ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank09ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum09ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 9:
                    PartView_Type10ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank10ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum10ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 10:
                    PartView_Type11ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank11ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum11ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 11:
                    PartView_Type12ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank12ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum12ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 12:
                    PartView_Type13ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank13ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum13ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 13:
                    PartView_Type14ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank14ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum14ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 14:
                    PartView_Type15ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank15ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum15ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
                case 15:
                    PartView_Type16ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Type;
                    PartView_Bank16ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Bank;
                    PartView_ToneNum16ComboBox.SelectedIndex = (int)Undo_PartPara[UndoPart].Tone_Tone;
                    break;
            }
            // From here the Undo_ set is written back into Sav_ by plain assignment, slot by slot,
            // with the same loop shape that BkupDataCreate uses in the other direction. Nothing is
            // sent until the copy is complete.
            Sav_SystemPara = Undo_SystemPara;
            Sav_StudioSetPara = Undo_StudioSetPara;
            // Part entries run 0 to 16, one more than the 16 tone slots in the loop below, so
            // entry 16 is restored here even though no combo row above uses it.
            for (int UP = 0; UP < 17; UP++)
            {
                Sav_PartPara[UP] = Undo_PartPara[UP];
                Sav_MS_PartPara[UP] = Undo_MS_PartPara[UP];
            }
            // Each of the 16 tone slots holds every tone family side by side, with fixed inner
            // sizes: 3 per SNS block, 62 SND instruments, 4 PCMS partials each with 2 LFOs, and 88
            // PCMD partials each with 4 Wave_WMT entries. For one slot that is 88 × 4 = 352
            // Wave_WMT assignments.
            for (int Num = 0; Num < 16; Num++)
            {
                Sav_SNA_Common[Num] = Undo_SNA_Common[Num];
                Sav_SNA_Inst[Num] = Undo_SNA_Inst[Num];
                Sav_SNS_Common[Num] = Undo_SNS_Common[Num];
                for (int i2 = 0; i2 < 3; i2++)
                {
                    Sav_SNS_OSC[Num, i2] = Undo_SNS_OSC[Num, i2];
                    Sav_SNS_Pitch[Num, i2] = Undo_SNS_Pitch[Num, i2];
                    Sav_SNS_Filter[Num, i2] = Undo_SNS_Filter[Num, i2];
                    Sav_SNS_AMP[Num, i2] = Undo_SNS_AMP[Num, i2];
                    Sav_SNS_LFO[Num, i2] = Undo_SNS_LFO[Num, i2];
                    Sav_SNS_ModLFO_AT[Num, i2] = Undo_SNS_ModLFO_AT[Num, i2];
                }
                Sav_SNS_MISC[Num] = Undo_SNS_MISC[Num];
                Sav_SND_Common[Num] = Undo_SND_Common[Num];
                for (int i3 = 0; i3 < 62; i3++)
                {
                    Sav_SND_Inst[Num, i3] = Undo_SND_Inst[Num, i3];
                }
                Sav_PCMS_Common[Num] = Undo_PCMS_Common[Num];
                for (int i4 = 0; i4 < 4; i4++)
                {
                    Sav_PCMS_Wave[Num, i4] = Undo_PCMS_Wave[Num, i4];
                    Sav_PCMS_PMT[Num, i4] = Undo_PCMS_PMT[Num, i4];
                    Sav_PCMS_Pitch[Num, i4] = Undo_PCMS_Pitch[Num, i4];
                    Sav_PCMS_TVF[Num, i4] = Undo_PCMS_TVF[Num, i4];
                    Sav_PCMS_TVA[Num, i4] = Undo_PCMS_TVA[Num, i4];
                    for (int i5 = 0; i5 < 2; i5++)
                    {
                        Sav_PCMS_LFO[Num, i4, i5] = Undo_PCMS_LFO[Num, i4, i5];
                    }
                    Sav_PCMS_StepLFO[Num, i4] = Undo_PCMS_StepLFO[Num, i4];
                    Sav_PCMS_OutputCtrl[Num, i4] = Undo_PCMS_OutputCtrl[Num, i4];
                    Sav_PCMS_MatrixCtrl[Num, i4] = Undo_PCMS_MatrixCtrl[Num, i4];
                }
                Sav_PCMD_Common[Num] = Undo_PCMD_Common[Num];
                for (int i6 = 0; i6 < 88; i6++)
                {
                    Sav_PCMD_PartialCommon[Num, i6] = Undo_PCMD_PartialCommon[Num, i6];
                    for (int i7 = 0; i7 < 4; i7++)
                    {
                        Sav_PCMD_Wave_WMT[Num, i6, i7] = Undo_PCMD_Wave_WMT[Num, i6, i7];
                    }
                    Sav_PCMD_Pitch[Num, i6] = Undo_PCMD_Pitch[Num, i6];
                    Sav_PCMD_TVF[Num, i6] = Undo_PCMD_TVF[Num, i6];
                    Sav_PCMD_TVA[Num, i6] = Undo_PCMD_TVA[Num, i6];
                }
                Sav_MFX_MFXCtrl[Num] = Undo_MFX_MFXCtrl[Num];
                for (int i8 = 0; i8 < 6; i8++)
                {
                    Sav_CompEQ[Num, i8] = Undo_CompEQ[Num, i8];
                }
            }
            // Studio-set level settings have one copy each and sit outside the per-slot loop.
            Sav_MS_Common = Undo_MS_Common;
            Sav_CompEQOutput = Undo_CompEQOutput;
            Sav_ChorusPara = Undo_ChorusPara;
            Sav_ReverbPara = Undo_ReverbPara;
            Sav_MasterEQPara = Undo_MasterEQPara;
            MIDISendFlag = true;
            // The send starts only when DumpWorker is idle. If it is busy, the data is still
            // restored but nothing is sent, the editor stays enabled and the progress window is
            // not shown.
            if (!this.DumpWorker.IsBusy)
            {
                // The flags and part number are set before RunWorkerAsync so they are in place
                // when the worker's thread starts. For an Initialize, 99 is passed on as the part
                // number.
                BulkDataSendFlag = true;
                this.EditorWindow.IsEnabled = false;
                // Making this window the owner keeps the progress window above the main window
                // while the editor is disabled.
                this.ProgressWindow.Owner = this;
                this.ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                BulkDumpSendReceivePartNum = UndoPart;
                this.DumpWorker.RunWorkerAsync();
            }
            // Tabs 2 to 6 are tone-editor tabs chosen by tone type, and the one for the selected
            // part's restored type is shown. Type 0 gives tab 2 and type 3 gives tab 5. Any other
            // tab, such as 0 or 1, is simply reselected.
            if ((selectedtab > 1) && (selectedtab < 7))
            {
                VoiceEditorTabCtrl.SelectedIndex = Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type + 2;
            }
            else
            {
                VoiceEditorTabCtrl.SelectedIndex = selectedtab;
            }
            // One undo step is kept: once used, the menu item stays off until something turns it
            // back on, as Paste does.
            UndoMenuItem.IsEnabled = false;
        }

        #endregion

        #region Edit Paste

        /// <summary>
        /// Copies one part's tone data from slot Source to slot Dest within the Sav_ set, then
        /// sends Dest to the device. Only part and tone data move; system, studio-set, chorus,
        /// reverb and master EQ settings stay as they are. Both indexes must be 0 to 15 because the
        /// tone arrays have 16 slots. With Source equal to Dest the copy changes nothing, but the
        /// part is still sent.
        /// </summary>
        private void Paste(int Source, int Dest)
        {
            Sav_PartPara[Dest] = Sav_PartPara[Source];
            Sav_MS_PartPara[Dest] = Sav_MS_PartPara[Source];
            Sav_SNA_Common[Dest] = Sav_SNA_Common[Source];
            Sav_SNA_Inst[Dest] = Sav_SNA_Inst[Source];
            Sav_SNS_Common[Dest] = Sav_SNS_Common[Source];
            // The inner loops use the same sizes as Undo and BkupDataCreate, so every entry of the
            // source slot is reached, for example all 62 SND instruments and all 88 PCMD partials.
            for (int i2 = 0; i2 < 3; i2++)
            {
                Sav_SNS_OSC[Dest, i2] = Sav_SNS_OSC[Source, i2];
                Sav_SNS_Pitch[Dest, i2] = Sav_SNS_Pitch[Source, i2];
                Sav_SNS_Filter[Dest, i2] = Sav_SNS_Filter[Source, i2];
                Sav_SNS_AMP[Dest, i2] = Sav_SNS_AMP[Source, i2];
                Sav_SNS_LFO[Dest, i2] = Sav_SNS_LFO[Source, i2];
                Sav_SNS_ModLFO_AT[Dest, i2] = Sav_SNS_ModLFO_AT[Source, i2];
            }
            Sav_SNS_MISC[Dest] = Sav_SNS_MISC[Source];
            Sav_SND_Common[Dest] = Sav_SND_Common[Source];
            for (int i3 = 0; i3 < 62; i3++)
            {
                Sav_SND_Inst[Dest, i3] = Sav_SND_Inst[Source, i3];
            }
            Sav_PCMS_Common[Dest] = Sav_PCMS_Common[Source];
            for (int i4 = 0; i4 < 4; i4++)
            {
                Sav_PCMS_Wave[Dest, i4] = Sav_PCMS_Wave[Source, i4];
                Sav_PCMS_PMT[Dest, i4] = Sav_PCMS_PMT[Source, i4];
                Sav_PCMS_Pitch[Dest, i4] = Sav_PCMS_Pitch[Source, i4];
                Sav_PCMS_TVF[Dest, i4] = Sav_PCMS_TVF[Source, i4];
                Sav_PCMS_TVA[Dest, i4] = Sav_PCMS_TVA[Source, i4];
                for (int i5 = 0; i5 < 2; i5++)
                {
                    Sav_PCMS_LFO[Dest, i4, i5] = Sav_PCMS_LFO[Source, i4, i5];
                }
                Sav_PCMS_StepLFO[Dest, i4] = Sav_PCMS_StepLFO[Source, i4];
                Sav_PCMS_OutputCtrl[Dest, i4] = Sav_PCMS_OutputCtrl[Source, i4];
                Sav_PCMS_MatrixCtrl[Dest, i4] = Sav_PCMS_MatrixCtrl[Source, i4];
            }
            Sav_PCMD_Common[Dest] = Sav_PCMD_Common[Source];
            for (int i6 = 0; i6 < 88; i6++)
            {
                Sav_PCMD_PartialCommon[Dest, i6] = Sav_PCMD_PartialCommon[Source, i6];
                for (int i7 = 0; i7 < 4; i7++)
                {
                    Sav_PCMD_Wave_WMT[Dest, i6, i7] = Sav_PCMD_Wave_WMT[Source, i6, i7];
                }
                Sav_PCMD_Pitch[Dest, i6] = Sav_PCMD_Pitch[Source, i6];
                Sav_PCMD_TVF[Dest, i6] = Sav_PCMD_TVF[Source, i6];
                Sav_PCMD_TVA[Dest, i6] = Sav_PCMD_TVA[Source, i6];
            }
            Sav_MFX_MFXCtrl[Dest] = Sav_MFX_MFXCtrl[Source];
            for (int i8 = 0; i8 < 6; i8++)
            {
                Sav_CompEQ[Dest, i8] = Sav_CompEQ[Source, i8];
            }
            // This follows the same tab and send sequence as Undo, but the part sent is Dest.
            var selectedtab = VoiceEditorTabCtrl.SelectedIndex;
            VoiceEditorTabCtrl.SelectedIndex = 0;
            // If DumpWorker is busy, the pasted data stays in Sav_ without being sent and the
            // editor is not disabled.
            if (!this.DumpWorker.IsBusy)
            {
                BulkDataSendFlag = true;
                this.EditorWindow.IsEnabled = false;
                this.ProgressWindow.Owner = this;
                this.ProgressWindow.Show();
                BulkDumpSendReceiveFlag = false;
                BulkDumpSendReceivePartNum = Dest;
                this.DumpWorker.RunWorkerAsync();
            }
            VoiceEditorTabCtrl.SelectedIndex = 1;

            // When a tone-editor tab was open, the tab for Dest's tone type is shown, since Dest
            // now holds the pasted tone. Type 1, for instance, gives tab 3.
            if ((selectedtab > 1) && (selectedtab < 7))
            {
                VoiceEditorTabCtrl.SelectedIndex = Sav_PartPara[Dest].Tone_Type + 2;
            }
            else
            {
                VoiceEditorTabCtrl.SelectedIndex = selectedtab;
            }
            // Paste leaves Undo available, so a later Undo call writes back the whole Undo_ set,
            // not just slot Dest.
            UndoMenuItem.IsEnabled = true;
        }

        #endregion

        #region Backup data BKUP正規化

        /// <summary>
        /// Copies the entire Sav_ set into the Bkup_ set, using the same fields and loop sizes as
        /// the copy in Undo. It touches no control, flag or worker and sends nothing.
        /// </summary>
        private void BkupDataCreate()
        {
            Bkup_SystemPara = Sav_SystemPara;
            Bkup_StudioSetPara = Sav_StudioSetPara;
            // As in Undo, this includes part entry 16, while the tone arrays again cover slots 0
            // to 15.
            for (int UP = 0; UP < 17; UP++)
            {
                Bkup_PartPara[UP] = Sav_PartPara[UP];
                Bkup_MS_PartPara[UP] = Sav_MS_PartPara[UP];
            }
            for (int Num = 0; Num < 16; Num++)
            {
                Bkup_SNA_Common[Num] = Sav_SNA_Common[Num];
                Bkup_SNA_Inst[Num] = Sav_SNA_Inst[Num];
                Bkup_SNS_Common[Num] = Sav_SNS_Common[Num];
                for (int i2 = 0; i2 < 3; i2++)
                {
                    Bkup_SNS_OSC[Num, i2] = Sav_SNS_OSC[Num, i2];
                    Bkup_SNS_Pitch[Num, i2] = Sav_SNS_Pitch[Num, i2];
                    Bkup_SNS_Filter[Num, i2] = Sav_SNS_Filter[Num, i2];
                    Bkup_SNS_AMP[Num, i2] = Sav_SNS_AMP[Num, i2];
                    Bkup_SNS_LFO[Num, i2] = Sav_SNS_LFO[Num, i2];
                    Bkup_SNS_ModLFO_AT[Num, i2] = Sav_SNS_ModLFO_AT[Num, i2];
                }
                Bkup_SNS_MISC[Num] = Sav_SNS_MISC[Num];
                Bkup_SND_Common[Num] = Sav_SND_Common[Num];
                for (int i3 = 0; i3 < 62; i3++)
                {
                    Bkup_SND_Inst[Num, i3] = Sav_SND_Inst[Num, i3];
                }
                Bkup_PCMS_Common[Num] = Sav_PCMS_Common[Num];
                for (int i4 = 0; i4 < 4; i4++)
                {
                    Bkup_PCMS_Wave[Num, i4] = Sav_PCMS_Wave[Num, i4];
                    Bkup_PCMS_PMT[Num, i4] = Sav_PCMS_PMT[Num, i4];
                    Bkup_PCMS_Pitch[Num, i4] = Sav_PCMS_Pitch[Num, i4];
                    Bkup_PCMS_TVF[Num, i4] = Sav_PCMS_TVF[Num, i4];
                    Bkup_PCMS_TVA[Num, i4] = Sav_PCMS_TVA[Num, i4];
                    for (int i5 = 0; i5 < 2; i5++)
                    {
                        Bkup_PCMS_LFO[Num, i4, i5] = Sav_PCMS_LFO[Num, i4, i5];
                    }
                    Bkup_PCMS_StepLFO[Num, i4] = Sav_PCMS_StepLFO[Num, i4];
                    Bkup_PCMS_OutputCtrl[Num, i4] = Sav_PCMS_OutputCtrl[Num, i4];
                    Bkup_PCMS_MatrixCtrl[Num, i4] = Sav_PCMS_MatrixCtrl[Num, i4];
                }
                Bkup_PCMD_Common[Num] = Sav_PCMD_Common[Num];
                for (int i6 = 0; i6 < 88; i6++)
                {
                    Bkup_PCMD_PartialCommon[Num, i6] = Sav_PCMD_PartialCommon[Num, i6];
                    for (int i7 = 0; i7 < 4; i7++)
                    {
                        Bkup_PCMD_Wave_WMT[Num, i6, i7] = Sav_PCMD_Wave_WMT[Num, i6, i7];
                    }
                    Bkup_PCMD_Pitch[Num, i6] = Sav_PCMD_Pitch[Num, i6];
                    Bkup_PCMD_TVF[Num, i6] = Sav_PCMD_TVF[Num, i6];
                    Bkup_PCMD_TVA[Num, i6] = Sav_PCMD_TVA[Num, i6];
                }
                Bkup_MFX_MFXCtrl[Num] = Sav_MFX_MFXCtrl[Num];
                for (int i8 = 0; i8 < 6; i8++)
                {
                    Bkup_CompEQ[Num, i8] = Sav_CompEQ[Num, i8];
                }
            }
            // The single studio-set level settings are copied after the per-slot loop, in the same
            // order as in Undo.
            Bkup_MS_Common = Sav_MS_Common;
            Bkup_CompEQOutput = Sav_CompEQOutput;
            Bkup_ChorusPara = Sav_ChorusPara;
            Bkup_ReverbPara = Sav_ReverbPara;
            Bkup_MasterEQPara = Sav_MasterEQPara;
        }

        #endregion
    }
}
