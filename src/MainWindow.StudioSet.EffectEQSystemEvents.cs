/*
 * Copies the user's edits to chorus, reverb, master EQ, studio-set and system controls into
 * saved-parameter objects and sends each one out over MIDI. Most handlers read a combo box's
 * SelectedIndex, a scroll bar's Value or a check/radio state, then store it in Sav_ChorusPara,
 * Sav_ReverbPara, Sav_MasterEQPara, Sav_StudioSetPara or Sav_SystemPara. They then pass the same
 * number, or one derived from it, to SendChorusParaMIDIData, SendReverbParaMIDIData or
 * SendMIDIData under a parameter-name string. The numbered chorus and reverb handlers also keep a
 * copy per effect type in TempChorus or TempReverb. They do nothing while ChorusSetFlag or
 * ReverbSetFlag is true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window, IDisposable
    {
        #region ChorusEvents

        /// <summary>
        /// Para08 through Para14 all follow one pattern: check the flag, store the index in the
        /// live parameter set and in the per-type copy, then send it. Only the field name and the
        /// parameter string differ between them.
        /// </summary>
        private void ChorusPara08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // While ChorusSetFlag is true, the selection change is ignored entirely: nothing is
            // stored and nothing is sent. Changes made to the combo while the flag is set
            // therefore never reach Sav_ChorusPara, TempChorus or the MIDI output.
            if (ChorusSetFlag == false)
            {
                // The combo's position is stored directly as the parameter value, so item order in
                // the combo must match the value order the send expects.
                Sav_ChorusPara.Para08 = (short)ChorusPara08ComboBox.SelectedIndex;
                // TempChorus is indexed by the current chorus type, so each type keeps its own
                // last-chosen value for this parameter. Sav_ChorusPara.Type must be a valid index
                // into TempChorus when this runs.
                TempChorus[Sav_ChorusPara.Type].Para08 = (short)ChorusPara08ComboBox.SelectedIndex;
                // The string chooses which chorus parameter is sent. The raw SelectedIndex is
                // passed unchanged as the value.
                SendChorusParaMIDIData("Cho_Para08", ChorusPara08ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Same guarded store-and-send sequence, for Para09.
        /// </summary>
        private void ChorusPara09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ChorusSetFlag == false)
            {
                Sav_ChorusPara.Para09 = (short)ChorusPara09ComboBox.SelectedIndex;
                TempChorus[Sav_ChorusPara.Type].Para09 = (short)ChorusPara09ComboBox.SelectedIndex;
                SendChorusParaMIDIData("Cho_Para09", ChorusPara09ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Same guarded store-and-send sequence, for Para10.
        /// </summary>
        private void ChorusPara10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ChorusSetFlag == false)
            {
                Sav_ChorusPara.Para10 = (short)ChorusPara10ComboBox.SelectedIndex;
                TempChorus[Sav_ChorusPara.Type].Para10 = (short)ChorusPara10ComboBox.SelectedIndex;
                SendChorusParaMIDIData("Cho_Para10", ChorusPara10ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Same guarded store-and-send sequence, for Para11.
        /// </summary>
        private void ChorusPara11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ChorusSetFlag == false)
            {
                Sav_ChorusPara.Para11 = (short)ChorusPara11ComboBox.SelectedIndex;
                TempChorus[Sav_ChorusPara.Type].Para11 = (short)ChorusPara11ComboBox.SelectedIndex;
                SendChorusParaMIDIData("Cho_Para11", ChorusPara11ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Same guarded store-and-send sequence, for Para12.
        /// </summary>
        private void ChorusPara12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ChorusSetFlag == false)
            {
                Sav_ChorusPara.Para12 = (short)ChorusPara12ComboBox.SelectedIndex;
                TempChorus[Sav_ChorusPara.Type].Para12 = (short)ChorusPara12ComboBox.SelectedIndex;
                SendChorusParaMIDIData("Cho_Para12", ChorusPara12ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Same guarded store-and-send sequence, for Para13.
        /// </summary>
        private void ChorusPara13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ChorusSetFlag == false)
            {
                Sav_ChorusPara.Para13 = (short)ChorusPara13ComboBox.SelectedIndex;
                TempChorus[Sav_ChorusPara.Type].Para13 = (short)ChorusPara13ComboBox.SelectedIndex;
                SendChorusParaMIDIData("Cho_Para13", ChorusPara13ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Last chorus combo handler in this file; it uses the same flag guard and the same two
        /// stores as Para08.
        /// </summary>
        private void ChorusPara14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ChorusSetFlag == false)
            {
                Sav_ChorusPara.Para14 = (short)ChorusPara14ComboBox.SelectedIndex;
                TempChorus[Sav_ChorusPara.Type].Para14 = (short)ChorusPara14ComboBox.SelectedIndex;
                SendChorusParaMIDIData("Cho_Para14", ChorusPara14ComboBox.SelectedIndex);
            }
        }

        #endregion ChorusEvents

        #region ReverbEvents

        /// <summary>
        /// The reverb switch, type, level and output handlers have no ReverbSetFlag guard. Every
        /// event they receive is stored and sent, whatever the flag holds.
        /// </summary>
        private void ReverbSwCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_ReverbPara.Sw = true;
            // The switch goes out as 1 for checked and 0 for unchecked. The unchecked handler
            // below mirrors this.
            SendReverbParaMIDIData("ReverbSw", 1);
        }

        private void ReverbSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_ReverbPara.Sw = false;
            // Sends 0 so the device's reverb switch matches the cleared Sw field.
            SendReverbParaMIDIData("ReverbSw", 0);
        }

        /// <summary>
        /// The steps run in this order: store the type, send it, then call ReverbSetting with the
        /// same index.
        /// </summary>
        private void ReverbTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Type has to be assigned first because the numbered reverb handlers index TempReverb
            // by Sav_ReverbPara.Type. Any of them that run afterwards then use the new type's
            // slot.
            Sav_ReverbPara.Type = (byte)ReverbTypeComboBox.SelectedIndex;
            SendReverbParaMIDIData("ReverbType", ReverbTypeComboBox.SelectedIndex);
            // ReverbSetting receives the combo index only after the new type has been stored and
            // sent.
            ReverbSetting(ReverbTypeComboBox.SelectedIndex);
        }

        /// <summary>
        /// Fires for every Value change, including changes made in code, so the label, the saved
        /// level and the MIDI send stay in step.
        /// </summary>
        private void ReverbLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The double is truncated toward zero for display. A Value of 64.7 shows as "64".
            ReverbLvlTextBlock.Text = ((int)ReverbLvlScrollBar.Value).ToString();
            // The byte cast also truncates, so 64.7 is stored as 64. The send then uses this
            // stored byte rather than the raw double, which keeps the label, the saved value and
            // the sent value identical.
            Sav_ReverbPara.Lvl = (byte)ReverbLvlScrollBar.Value;
            SendReverbParaMIDIData("ReverbLvl", Sav_ReverbPara.Lvl);
        }

        /// <summary>
        /// The output assignment is the plain combo position, both stored and sent.
        /// </summary>
        private void ReverbOutputAssignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_ReverbPara.OutputAssign = (byte)ReverbOutputAssignComboBox.SelectedIndex;
            SendReverbParaMIDIData("ReverbOutputAssign", ReverbOutputAssignComboBox.SelectedIndex);
        }

        /// <summary>
        /// Reverb Para01 through Para08 mirror the chorus handlers. They are skipped while
        /// ReverbSetFlag is true, and otherwise they write to Sav_ReverbPara and to the TempReverb
        /// entry for the current type.
        /// </summary>
        private void ReverbPara01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ReverbSetFlag == false)
            {
                Sav_ReverbPara.Para01 = (short)ReverbPara01ComboBox.SelectedIndex;
                // TempReverb[Sav_ReverbPara.Type] keeps this value for the current reverb type
                // only. Sav_ReverbPara.Type must index a valid entry.
                TempReverb[Sav_ReverbPara.Type].Para01 = (short)ReverbPara01ComboBox.SelectedIndex;
                SendReverbParaMIDIData("Rev_Para01", ReverbPara01ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Para02 is the only handler here whose sent value depends on the effect type. The stored
        /// value is always the raw combo index.
        /// </summary>
        private void ReverbPara02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ReverbSetFlag == false)
            {
                Sav_ReverbPara.Para02 = (short)ReverbPara02ComboBox.SelectedIndex;
                TempReverb[Sav_ReverbPara.Type].Para02 = (short)ReverbPara02ComboBox.SelectedIndex;
                // Only when the reverb type is 6 is the index sent unchanged. Example: index 0
                // sends 0.
                if (Sav_ReverbPara.Type == 6)
                {
                    SendReverbParaMIDIData("Rev_Para02", ReverbPara02ComboBox.SelectedIndex);
                }
                else
                {
                    // For every other type the combo's first item stands for device value 1.
                    // Example: with type 3, index 0 sends 1 and index 4 sends 5, while Para02
                    // still stores 0 or 4.
                    SendReverbParaMIDIData("Rev_Para02", ReverbPara02ComboBox.SelectedIndex + 1);
                }
            }
        }

        /// <summary>
        /// Para03 sends the raw index with no offset, unlike Para02.
        /// </summary>
        private void ReverbPara03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ReverbSetFlag == false)
            {
                Sav_ReverbPara.Para03 = (short)ReverbPara03ComboBox.SelectedIndex;
                TempReverb[Sav_ReverbPara.Type].Para03 = (short)ReverbPara03ComboBox.SelectedIndex;
                SendReverbParaMIDIData("Rev_Para03", ReverbPara03ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Same guarded store-and-send sequence, for Para04.
        /// </summary>
        private void ReverbPara04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ReverbSetFlag == false)
            {
                Sav_ReverbPara.Para04 = (short)ReverbPara04ComboBox.SelectedIndex;
                TempReverb[Sav_ReverbPara.Type].Para04 = (short)ReverbPara04ComboBox.SelectedIndex;
                SendReverbParaMIDIData("Rev_Para04", ReverbPara04ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Same guarded store-and-send sequence, for Para05.
        /// </summary>
        private void ReverbPara05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ReverbSetFlag == false)
            {
                Sav_ReverbPara.Para05 = (short)ReverbPara05ComboBox.SelectedIndex;
                TempReverb[Sav_ReverbPara.Type].Para05 = (short)ReverbPara05ComboBox.SelectedIndex;
                SendReverbParaMIDIData("Rev_Para05", ReverbPara05ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Same guarded store-and-send sequence, for Para06.
        /// </summary>
        private void ReverbPara06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ReverbSetFlag == false)
            {
                Sav_ReverbPara.Para06 = (short)ReverbPara06ComboBox.SelectedIndex;
                TempReverb[Sav_ReverbPara.Type].Para06 = (short)ReverbPara06ComboBox.SelectedIndex;
                SendReverbParaMIDIData("Rev_Para06", ReverbPara06ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Same guarded store-and-send sequence, for Para07.
        /// </summary>
        private void ReverbPara07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ReverbSetFlag == false)
            {
                Sav_ReverbPara.Para07 = (short)ReverbPara07ComboBox.SelectedIndex;
                TempReverb[Sav_ReverbPara.Type].Para07 = (short)ReverbPara07ComboBox.SelectedIndex;
                SendReverbParaMIDIData("Rev_Para07", ReverbPara07ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Last reverb combo handler in this file; it sends the raw index like Para03 through
        /// Para07.
        /// </summary>
        private void ReverbPara08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ReverbSetFlag == false)
            {
                Sav_ReverbPara.Para08 = (short)ReverbPara08ComboBox.SelectedIndex;
                TempReverb[Sav_ReverbPara.Type].Para08 = (short)ReverbPara08ComboBox.SelectedIndex;
                SendReverbParaMIDIData("Rev_Para08", ReverbPara08ComboBox.SelectedIndex);
            }
        }

        #endregion ReverbEvents

        #region MasterEQ

        /// <summary>
        /// Moving the pointer over a master EQ combo gives it keyboard focus, so keyboard input
        /// goes to the hovered combo without a click first. Each MouseEnter handler below does only
        /// this, each for its own combo.
        /// </summary>
        private void MasterEQ_LowFreqComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            MasterEQ_LowFreqComboBox.Focus();
        }

        private void MasterEQ_LowGainComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            MasterEQ_LowGainComboBox.Focus();
        }

        private void MasterEQ_MidFreqComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            MasterEQ_MidFreqComboBox.Focus();
        }

        private void MasterEQ_MidGainComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            MasterEQ_MidGainComboBox.Focus();
        }

        private void MasterEQ_MidQComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            MasterEQ_MidQComboBox.Focus();
        }

        private void MasterEQ_HighFreqComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            MasterEQ_HighFreqComboBox.Focus();
        }

        private void MasterEQ_HighGainComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            MasterEQ_HighGainComboBox.Focus();
        }

        /// <summary>
        /// The master EQ switch stores a bool and sends 1 or 0.
        /// </summary>
        private void MasterEQSwCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_MasterEQPara.MasterEQSw = true;
            // The master EQ handlers pass Sav_StudioSetPara.SelectedPart as the third argument to
            // SendMIDIData, whereas the system and studio-set handlers further down pass 0.
            SendMIDIData("MasterEQ_Sw", 1, Sav_StudioSetPara.SelectedPart);
        }

        private void MasterEQSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_MasterEQPara.MasterEQSw = false;
            SendMIDIData("MasterEQ_Sw", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Each master EQ band combo stores its SelectedIndex as a byte in the matching
        /// Sav_MasterEQPara field, then sends the same index with the selected part. The handlers
        /// up to HighGain differ only in field and parameter name.
        /// </summary>
        private void MasterEQ_LowFreqComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_MasterEQPara.EQ_LowFreq = (byte)MasterEQ_LowFreqComboBox.SelectedIndex;
            SendMIDIData("MasterEQ_LowFreq", MasterEQ_LowFreqComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void MasterEQ_LowGainComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_MasterEQPara.EQ_LowGain = (byte)MasterEQ_LowGainComboBox.SelectedIndex;
            SendMIDIData("MasterEQ_LowGain", MasterEQ_LowGainComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void MasterEQ_MidFreqComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_MasterEQPara.EQ_MidFreq = (byte)MasterEQ_MidFreqComboBox.SelectedIndex;
            SendMIDIData("MasterEQ_MidFreq", MasterEQ_MidFreqComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void MasterEQ_MidGainComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_MasterEQPara.EQ_MidGain = (byte)MasterEQ_MidGainComboBox.SelectedIndex;
            SendMIDIData("MasterEQ_MidGain", MasterEQ_MidGainComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// The mid Q follows the same pattern; its index is stored in EQ_MidQ.
        /// </summary>
        private void MasterEQ_MidQComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_MasterEQPara.EQ_MidQ = (byte)MasterEQ_MidQComboBox.SelectedIndex;
            SendMIDIData("MasterEQ_MidQ", MasterEQ_MidQComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void MasterEQ_HighFreqComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_MasterEQPara.EQ_HighFreq = (byte)MasterEQ_HighFreqComboBox.SelectedIndex;
            SendMIDIData("MasterEQ_HighFreq", MasterEQ_HighFreqComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Last master EQ handler; it follows the band pattern above, for high gain.
        /// </summary>
        private void MasterEQ_HighGainComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_MasterEQPara.EQ_HighGain = (byte)MasterEQ_HighGainComboBox.SelectedIndex;
            SendMIDIData("MasterEQ_HighGain", MasterEQ_HighGainComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        #endregion MasterEQ

        #region SYST_StudioSetEvents

        /// <summary>
        /// The studio-set and system combos also take keyboard focus on hover, matching the master
        /// EQ combos.
        /// </summary>
        private void SYS_StudioSetTempoComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_StudioSetTempoComboBox.Focus();
        }

        private void SYS_DrumCompEQAssignComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_DrumCompEQAssignComboBox.Focus();
        }

        private void SYS_ToneCtrlSrc1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_ToneCtrlSrc1ComboBox.Focus();
        }

        private void SYS_ToneCtrlSrc2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_ToneCtrlSrc2ComboBox.Focus();
        }

        private void SYS_ToneCtrlSrc3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_ToneCtrlSrc3ComboBox.Focus();
        }

        private void SYS_ToneCtrlSrc4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_ToneCtrlSrc4ComboBox.Focus();
        }

        private void SYS_MasterTuneComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_MasterTuneComboBox.Focus();
        }

        private void SYS_MasterKeyShiftComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_MasterKeyShiftComboBox.Focus();
        }

        private void SYS_SysTempoComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_SysTempoComboBox.Focus();
        }

        private void SYS_StudioSetCtrlChComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_StudioSetCtrlChComboBox.Focus();
        }

        private void SYS_SystemCtrlSrc1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_SystemCtrlSrc1ComboBox.Focus();
        }

        private void SYS_SystemCtrlSrc2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_SystemCtrlSrc2ComboBox.Focus();
        }

        private void SYS_SystemCtrlSrc3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_SystemCtrlSrc3ComboBox.Focus();
        }

        private void SYS_SystemCtrlSrc4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SYS_SystemCtrlSrc4ComboBox.Focus();
        }

        /// <summary>
        /// Each standard wheel notch reports a Delta of 120, so one notch moves the value by 1.
        /// Forward (positive) turns lower the value and backward turns raise it.
        /// </summary>
        private void SYS_MasterLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The division is integer division. A Delta of 240 changes the value by 2, while a
            // partial Delta under 120 (for example 60) gives 0 and leaves the value unchanged.
            // Setting Value raises ValueChanged, which updates the label and sends the level.
            // ScrollBar keeps Value within its Minimum and Maximum.
            SYS_MasterLvlScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The studio-set handlers pass 0 as the third SendMIDIData argument rather than the
        /// selected part.
        /// </summary>
        private void SYS_StudioSetTempoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_StudioSetPara.StudioSetTempo = (byte)SYS_StudioSetTempoComboBox.SelectedIndex;
            SendMIDIData("SYS_StudioSetTempo", SYS_StudioSetTempoComboBox.SelectedIndex, 0);
        }

        /// <summary>
        /// Stores and sends which part the drum comp/EQ is assigned to, then updates whether the
        /// comp/EQ panel is shown for the part now selected.
        /// </summary>
        private void SYS_DrumCompEQAssignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_StudioSetPara.CompEQPart = (byte)SYS_DrumCompEQAssignComboBox.SelectedIndex;
            SendMIDIData("SYS_DrumCompEQAssign", SYS_DrumCompEQAssignComboBox.SelectedIndex, 0);
            // The panel is shown only when the selected part is the assigned one. Example:
            // SelectedPart 3 with CompEQPart 3 shows it; CompEQPart 5 hides it.
            if (Sav_StudioSetPara.SelectedPart == Sav_StudioSetPara.CompEQPart)
            {
                CompEQGroupBox.Visibility = Visibility.Visible;
            }
            else
            {
                // Hidden, unlike Collapsed, keeps the group box's layout space, so the surrounding
                // controls do not move when it disappears.
                CompEQGroupBox.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The four tone control source combos each store their index as a byte and send it under
        /// their own name.
        /// </summary>
        private void SYS_ToneCtrlSrc1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_StudioSetPara.ToneCtrlSrc1 = (byte)SYS_ToneCtrlSrc1ComboBox.SelectedIndex;
            SendMIDIData("SYS_ToneCtrlSrc1", SYS_ToneCtrlSrc1ComboBox.SelectedIndex, 0);
        }

        private void SYS_ToneCtrlSrc2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_StudioSetPara.ToneCtrlSrc2 = (byte)SYS_ToneCtrlSrc2ComboBox.SelectedIndex;
            SendMIDIData("SYS_ToneCtrlSrc2", SYS_ToneCtrlSrc2ComboBox.SelectedIndex, 0);
        }

        private void SYS_ToneCtrlSrc3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_StudioSetPara.ToneCtrlSrc3 = (byte)SYS_ToneCtrlSrc3ComboBox.SelectedIndex;
            SendMIDIData("SYS_ToneCtrlSrc3", SYS_ToneCtrlSrc3ComboBox.SelectedIndex, 0);
        }

        private void SYS_ToneCtrlSrc4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_StudioSetPara.ToneCtrlSrc4 = (byte)SYS_ToneCtrlSrc4ComboBox.SelectedIndex;
            SendMIDIData("SYS_ToneCtrlSrc4", SYS_ToneCtrlSrc4ComboBox.SelectedIndex, 0);
        }

        /// <summary>
        /// Sixteen phase-lock checkboxes each have a Checked and an Unchecked handler. Checked sets
        /// its PhaseLock field true and sends 1; Unchecked sets it false and sends 0. The third
        /// argument is 0 in all of them.
        /// </summary>
        private void SYS_PhaseLock01CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock01 = true;
            SendMIDIData("SYS_PhaseLock01", 1, 0);
        }

        /// <summary>
        /// Unchecked counterpart for PhaseLock01; the remaining pairs through PhaseLock16 repeat
        /// this with their own field and name.
        /// </summary>
        private void SYS_PhaseLock01CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock01 = false;
            SendMIDIData("SYS_PhaseLock01", 0, 0);
        }

        private void SYS_PhaseLock02CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock02 = true;
            SendMIDIData("SYS_PhaseLock02", 1, 0);
        }

        private void SYS_PhaseLock02CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock02 = false;
            SendMIDIData("SYS_PhaseLock02", 0, 0);
        }

        private void SYS_PhaseLock03CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock03 = true;
            SendMIDIData("SYS_PhaseLock03", 1, 0);
        }

        private void SYS_PhaseLock03CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock03 = false;
            SendMIDIData("SYS_PhaseLock03", 0, 0);
        }

        private void SYS_PhaseLock04CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock04 = true;
            SendMIDIData("SYS_PhaseLock04", 1, 0);
        }

        private void SYS_PhaseLock04CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock04 = false;
            SendMIDIData("SYS_PhaseLock04", 0, 0);
        }

        private void SYS_PhaseLock05CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock05 = true;
            SendMIDIData("SYS_PhaseLock05", 1, 0);
        }

        private void SYS_PhaseLock05CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock05 = false;
            SendMIDIData("SYS_PhaseLock05", 0, 0);
        }

        private void SYS_PhaseLock06CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock06 = true;
            SendMIDIData("SYS_PhaseLock06", 1, 0);
        }

        private void SYS_PhaseLock06CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock06 = false;
            SendMIDIData("SYS_PhaseLock06", 0, 0);
        }

        private void SYS_PhaseLock07CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock07 = true;
            SendMIDIData("SYS_PhaseLock07", 1, 0);
        }

        private void SYS_PhaseLock07CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock07 = false;
            SendMIDIData("SYS_PhaseLock07", 0, 0);
        }

        private void SYS_PhaseLock08CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock08 = true;
            SendMIDIData("SYS_PhaseLock08", 1, 0);
        }

        private void SYS_PhaseLock08CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock08 = false;
            SendMIDIData("SYS_PhaseLock08", 0, 0);
        }

        private void SYS_PhaseLock09CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock09 = true;
            SendMIDIData("SYS_PhaseLock09", 1, 0);
        }

        private void SYS_PhaseLock09CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock09 = false;
            SendMIDIData("SYS_PhaseLock09", 0, 0);
        }

        private void SYS_PhaseLock10CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock10 = true;
            SendMIDIData("SYS_PhaseLock10", 1, 0);
        }

        private void SYS_PhaseLock10CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock10 = false;
            SendMIDIData("SYS_PhaseLock10", 0, 0);
        }

        private void SYS_PhaseLock11CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock11 = true;
            SendMIDIData("SYS_PhaseLock11", 1, 0);
        }

        private void SYS_PhaseLock11CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock11 = false;
            SendMIDIData("SYS_PhaseLock11", 0, 0);
        }

        private void SYS_PhaseLock12CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock12 = true;
            SendMIDIData("SYS_PhaseLock12", 1, 0);
        }

        private void SYS_PhaseLock12CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock12 = false;
            SendMIDIData("SYS_PhaseLock12", 0, 0);
        }

        private void SYS_PhaseLock13CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock13 = true;
            SendMIDIData("SYS_PhaseLock13", 1, 0);
        }

        private void SYS_PhaseLock13CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock13 = false;
            SendMIDIData("SYS_PhaseLock13", 0, 0);
        }

        private void SYS_PhaseLock14CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock14 = true;
            SendMIDIData("SYS_PhaseLock14", 1, 0);
        }

        private void SYS_PhaseLock14CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock14 = false;
            SendMIDIData("SYS_PhaseLock14", 0, 0);
        }

        private void SYS_PhaseLock15CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock15 = true;
            SendMIDIData("SYS_PhaseLock15", 1, 0);
        }

        private void SYS_PhaseLock15CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock15 = false;
            SendMIDIData("SYS_PhaseLock15", 0, 0);
        }

        private void SYS_PhaseLock16CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock16 = true;
            SendMIDIData("SYS_PhaseLock16", 1, 0);
        }

        /// <summary>
        /// Last phase-lock handler; it clears PhaseLock16 and sends 0.
        /// </summary>
        private void SYS_PhaseLock16CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_StudioSetPara.PhaseLock16 = false;
            SendMIDIData("SYS_PhaseLock16", 0, 0);
        }

        #endregion SYST_StudioSetEvents

        #region SYST_SystemEvents

        /// <summary>
        /// Follows the same display, truncate, store and send steps as the reverb level. Example: a
        /// Value of 100.9 shows "100", stores 100 and sends 100.
        /// </summary>
        private void SYS_MasterLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SYS_MasterLvlTextBlock.Text = ((int)SYS_MasterLvlScrollBar.Value).ToString();
            Sav_SystemPara.MasterLvl = (byte)SYS_MasterLvlScrollBar.Value;
            SendMIDIData("SYS_MasterLvl", Sav_SystemPara.MasterLvl, 0);
        }

        /// <summary>
        /// Master tune is stored as a short, whereas the other system combo values here are stored
        /// as bytes. The index itself is sent unchanged.
        /// </summary>
        private void SYS_MasterTuneComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SystemPara.MasterTune = (short)SYS_MasterTuneComboBox.SelectedIndex;
            SendMIDIData("SYS_MasterTune", SYS_MasterTuneComboBox.SelectedIndex, 0);
        }

        /// <summary>
        /// The key shift is the plain combo position, stored as a byte and sent as is.
        /// </summary>
        private void SYS_MasterKeyShiftComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SystemPara.MasterKeyShift = (byte)SYS_MasterKeyShiftComboBox.SelectedIndex;
            SendMIDIData("SYS_MasterKeyShift", SYS_MasterKeyShiftComboBox.SelectedIndex, 0);
        }

        /// <summary>
        /// Only Checked is handled for these radio buttons. ClockSrc changes when the other button
        /// of the pair reports Checked: MIDI sets false and sends 0, USB sets true and sends 1.
        /// </summary>
        private void SYS_ClockSrcMIDIRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SystemPara.ClockSrc = false;
            SendMIDIData("SYS_ClockSrc", 0, 0);
        }

        private void SYS_ClockSrcUSBRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SystemPara.ClockSrc = true;
            SendMIDIData("SYS_ClockSrc", 1, 0);
        }

        /// <summary>
        /// The system tempo is stored and sent as the combo index.
        /// </summary>
        private void SYS_SysTempoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SystemPara.SystemTempo = (byte)SYS_SysTempoComboBox.SelectedIndex;
            SendMIDIData("SYS_SysTempo", SYS_SysTempoComboBox.SelectedIndex, 0);
        }

        /// <summary>
        /// The tempo assign source follows the same radio pattern: System stores false and sends 0,
        /// Studio Set stores true and sends 1.
        /// </summary>
        private void SYS_TempoAssignSrcSystemRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SystemPara.TempoAssignSrc = false;
            SendMIDIData("SYS_TempoAssignSrc", 0, 0);
        }

        private void SYS_TempoAssignSrcStudioSetRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SystemPara.TempoAssignSrc = true;
            SendMIDIData("SYS_TempoAssignSrc", 1, 0);
        }

        /// <summary>
        /// The studio-set control channel is stored and sent as the combo position.
        /// </summary>
        private void SYS_StudioSetCtrlChComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SystemPara.StudioSetCtrlCh = (byte)SYS_StudioSetCtrlChComboBox.SelectedIndex;
            SendMIDIData("SYS_StudioSetCtrlCh", SYS_StudioSetCtrlChComboBox.SelectedIndex, 0);
        }

        /// <summary>
        /// Program change reception uses the same radio pattern: Off stores false and sends 0, On
        /// stores true and sends 1.
        /// </summary>
        private void SYS_RxProgChangeOffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SystemPara.RxProgChange = false;
            SendMIDIData("SYS_RxProgChange", 0, 0);
        }

        private void SYS_RxProgChangeOnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SystemPara.RxProgChange = true;
            SendMIDIData("SYS_RxProgChange", 1, 0);
        }

        #endregion SYST_SystemEvents
    }
}
