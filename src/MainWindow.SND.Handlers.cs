/*
 * Handles the SND drum-kit controls for the selected studio-set part. Kit-wide values (phrase, kit
 * level, ambience level, name) go into Sav_SND_Common[part] and out through SendMIDIData or
 * SendNameMIDIData. Per-instrument values go into Sav_SND_Inst[part, partial], where partial is
 * the current index of SND_CurrentPartialComboBox, and out through SendSNDParaMIDIData or
 * SendSNDInstMIDIData. Changing the current partial reloads the instrument controls through
 * SND_InstDataSet with MIDISendFlag cleared. Changing the bank refills the instrument list under
 * SetFlag before choosing a default instrument. The partial combo box therefore needs a selection
 * before any per-instrument handler runs.
 */
using System;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Diagnostics;

using System.IO.Ports;


using System.Windows.Resources;

using System.Media;

using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using Pid = System.Diagnostics.Process;
using System.Windows.Automation.Peers;

using System.Windows.Media.TextFormatting;


namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        // SND_MouseEnterコンボボックスフォーカス
        private void SND_CurrentPartialComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SND_CurrentPartialComboBox.Focus();
        }

        private void SND_PhraseNumComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SND_PhraseNumComboBox.Focus();
        }

        private void SND_DrumKitLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Same wheel step as the other handlers: integer e.Delta / 120, so a forward notch
            // lowers the level by 1 and a delta under 120 in size does nothing.
            SND_DrumKitLvlScrollBar.Value = SND_DrumKitLvlScrollBar.Value - (e.Delta / 120);
        }

        private void SND_AmbienceLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SND_AmbienceLvlScrollBar.Value = SND_AmbienceLvlScrollBar.Value - (e.Delta / 120);
        }

        private void SND_BankComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SND_BankComboBox.Focus();
        }
        private void SND_InstComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SND_InstComboBox.Focus();
        }
        private void SND_VariationComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SND_VariationComboBox.Focus();
        }
        private void SND_OutputAssignComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SND_OutputAssignComboBox.Focus();
        }
        /// <summary>
        /// The ten per-instrument wheel handlers from here on use this same one-step move, clamped
        /// to each bar's range.
        /// </summary>
        private void SND_LvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SND_LvlScrollBar.Value = SND_LvlScrollBar.Value - (e.Delta / 120);
        }

        private void SND_PanScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SND_PanScrollBar.Value = SND_PanScrollBar.Value - (e.Delta / 120);
        }
        private void SND_ChorusSendLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SND_ChorusSendLvlScrollBar.Value = SND_ChorusSendLvlScrollBar.Value - (e.Delta / 120);
        }
        private void SND_ReverbSendLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SND_ReverbSendLvlScrollBar.Value = SND_ReverbSendLvlScrollBar.Value - (e.Delta / 120);
        }
        private void SND_TuneScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SND_TuneScrollBar.Value = SND_TuneScrollBar.Value - (e.Delta / 120);
        }
        private void SND_AttackScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SND_AttackScrollBar.Value = SND_AttackScrollBar.Value - (e.Delta / 120);
        }
        private void SND_DecayScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SND_DecayScrollBar.Value = SND_DecayScrollBar.Value - (e.Delta / 120);
        }
        private void SND_BrillianceScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SND_BrillianceScrollBar.Value = SND_BrillianceScrollBar.Value - (e.Delta / 120);
        }
        private void SND_DynamicRangeScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SND_DynamicRangeScrollBar.Value = SND_DynamicRangeScrollBar.Value - (e.Delta / 120);
        }
        private void SND_StereoWidthScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SND_StereoWidthScrollBar.Value = SND_StereoWidthScrollBar.Value - (e.Delta / 120);
        }

        // 全角半角エラー
        private void SND_ToneNameTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Switches the IME off on focus so the name is typed as direct input.
            if (InputMethod.Current.ImeState == InputMethodState.On)
            {
                InputMethod.Current.ImeState = InputMethodState.Off;
            }
        }
        /// <summary>
        /// Switches the IME off again, then stores the whole text as the kit's name in
        /// Sav_SND_Common and sends it on every change.
        /// </summary>
        private void SND_ToneNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (InputMethod.Current.ImeState == InputMethodState.On)
            {
                InputMethod.Current.ImeState = InputMethodState.Off;
            }

            Sav_SND_Common[(int)Sav_StudioSetPara.SelectedPart].ToneName = SND_ToneNameTextBox.Text;
            SendNameMIDIData("SND", SND_ToneNameTextBox.Text, Sav_StudioSetPara.SelectedPart,0);
        }
        /// <summary>
        /// Saves the newly chosen partial index, then SND_InstDataSet refreshes the per-instrument
        /// controls for that part and partial.
        /// </summary>
        private void SND_CurrentPartialComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SND_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial = (byte)SND_CurrentPartialComboBox.SelectedIndex;
            // MIDISendFlag is false for the whole SND_InstDataSet call and true afterwards,
            // whatever it was before; if SND_InstDataSet throws, it stays false.
            MIDISendFlag = false;
            SND_InstDataSet(Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex);
            MIDISendFlag = true;
        }

        /// <summary>
        /// Moves the partial selector to the last played key: keys 27 to 88 map to indices 0 to 61
        /// by subtracting 27, e.g. key 36 gives index 9 and key 88 gives 61. Any other key,
        /// including one below 27, selects index 9. A changed index raises SelectionChanged, which
        /// reloads the instrument controls through the handler above.
        /// </summary>
        private void SND_ChangeCurrent_Click(object sender, RoutedEventArgs e)
        {
            if (MIDIKeyPlayedNum >= 27 && MIDIKeyPlayedNum <= 88)
            {
                SND_CurrentPartialComboBox.SelectedIndex = MIDIKeyPlayedNum - 27;
            }
            else
            {
                SND_CurrentPartialComboBox.SelectedIndex = 9; // Cに設定
            }
        }
        private void SND_PhraseNumComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SND_Common[(int)Sav_StudioSetPara.SelectedPart].PhraseNum = (byte)SND_PhraseNumComboBox.SelectedIndex;
            SendMIDIData("SND_PhraseNum", Sav_SND_Common[(int)Sav_StudioSetPara.SelectedPart].PhraseNum, Sav_StudioSetPara.SelectedPart);
        }

        private void SND_DrumKitLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SND_DrumKitLvlTextBlock.Text = ((int)SND_DrumKitLvlScrollBar.Value).ToString();
            Sav_SND_Common[(int)Sav_StudioSetPara.SelectedPart].DrumKitLvl = (byte)SND_DrumKitLvlScrollBar.Value;
            SendMIDIData("SND_DrumKitLvl", Sav_SND_Common[(int)Sav_StudioSetPara.SelectedPart].DrumKitLvl, Sav_StudioSetPara.SelectedPart);
        }
        private void SND_AmbienceLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SND_AmbienceLvlTextBlock.Text = ((int)SND_AmbienceLvlScrollBar.Value).ToString();
            Sav_SND_Common[(int)Sav_StudioSetPara.SelectedPart].AmbienceLvl = (byte)SND_AmbienceLvlScrollBar.Value;
            SendMIDIData("SND_AmbienceLvl", Sav_SND_Common[(int)Sav_StudioSetPara.SelectedPart].AmbienceLvl, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// Rebuilds the instrument list for the newly chosen bank of the current partial; it does
        /// nothing while BankComboBoxInitFlag is true.
        /// </summary>
        private void SND_BankComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (BankComboBoxInitFlag == false)
            {
                // SetFlag stays true while the list is cleared and refilled, so any
                // SelectionChanged that Clear raises is ignored by
                // SND_InstComboBox_SelectionChanged, which stores and sends nothing while SetFlag
                // is true.
                SetFlag = true;

                int M = 0;
                SND_InstComboBox.Items.Clear();

                // Only the first five characters of the selected bank's text choose the table, so
                // the selected value must be non-null and at least five characters long, or
                // ToString or Substring throws.
                string sTmp = SND_BankComboBox.SelectedValue.ToString().Substring(0, 5);
                // "INT: " picks SNToneTable[7] and "ExSN6" picks SNToneTable[6]; any other prefix
                // leaves M at 0 and lists SNToneTable[0].
                switch (sTmp)
                {
                    case "INT: ": // ExSN5やExPCM 以外

                        M = 7;
                        break;

                    case "ExSN6":

                        M = 6;
                        break;
                }

                // Count() is the LINQ extension and is evaluated again on each pass; every entry
                // of the chosen table becomes one list item, in order.
                for (int j = 0; j < SNToneTable[M].Count(); j++)
                {
                    SND_InstComboBox.Items.Add(SNToneTable[M][j]);
                }

                // The bank index is only stored here; it is sent later, as the bank argument of
                // SendSNDInstMIDIData, when an instrument is chosen.
                SetFlag = false;
                Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].InstBank = (byte)SND_BankComboBox.SelectedIndex;

                // When ParaDataSetFlag is false, a default instrument is chosen: index 1 for the
                // INT table and index 0 for any other. With SetFlag now false, that selection runs
                // SND_InstComboBox_SelectionChanged, which stores and sends it. When the flag is
                // true, no default is picked here.
                if (ParaDataSetFlag == false)
                {
                    if (M == 7)
                    {
                        SND_InstComboBox.SelectedIndex = 1;
                    }
                    else
                    {
                        SND_InstComboBox.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the chosen instrument for the current part and partial and sends it together with
        /// the current bank index; skipped while SetFlag is true, as during a bank refill.
        /// </summary>
        private void SND_InstComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SetFlag == false)
            {
                Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Inst = (byte)SND_InstComboBox.SelectedIndex;
                SendSNDInstMIDIData(Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex, SND_BankComboBox.SelectedIndex, SND_InstComboBox.SelectedIndex);
            }
        }
        /// <summary>
        /// Each per-instrument bar from here on writes into Sav_SND_Inst[part, current partial] and
        /// sends through SendSNDParaMIDIData with that same part and partial.
        /// </summary>
        private void SND_LvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SND_LvlTextBlock.Text = ((int)SND_LvlScrollBar.Value).ToString();
            Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Lvl = (byte)SND_LvlScrollBar.Value;
            SendSNDParaMIDIData("SND_Lvl", Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Lvl, Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex);
        }
        private void SND_PanScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label text comes from ConvertPanType, while the raw bar value is what is stored
            // and sent.
            SND_PanTextBlock.Text = ConvertPanType((int)SND_PanScrollBar.Value);
            Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Pan = (byte)SND_PanScrollBar.Value;
            SendSNDParaMIDIData("SND_Pan", Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Pan, Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex);
        }
        private void SND_ChorusSendLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SND_ChorusSendLvlTextBlock.Text = ((int)SND_ChorusSendLvlScrollBar.Value).ToString();
            Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].ChorusSendLvl = (byte)SND_ChorusSendLvlScrollBar.Value;
            SendSNDParaMIDIData("SND_ChorusSendLvl", Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].ChorusSendLvl, Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex);
        }
        private void SND_ReverbSendLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SND_ReverbSendLvlTextBlock.Text = ((int)SND_ReverbSendLvlScrollBar.Value).ToString();
            Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].ReverbSendLvl = (byte)SND_ReverbSendLvlScrollBar.Value;
            SendSNDParaMIDIData("SND_ReverbSendLvl", Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].ReverbSendLvl, Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex);
        }
        /// <summary>
        /// The label shows the bar value minus 120 with an explicit sign: 130 shows "+10", 120
        /// shows "0" and 100 shows "-20". The stored and sent value is the raw bar value, not the
        /// offset one.
        /// </summary>
        private void SND_TuneScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SND_TuneScrollBar.Value > 120)
            {
                SND_TuneTextBlock.Text = "+" + ((int)SND_TuneScrollBar.Value - 120).ToString();
            }
            else
            {
                SND_TuneTextBlock.Text = ((int)SND_TuneScrollBar.Value - 120).ToString();
            }
            Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Tune = (byte)SND_TuneScrollBar.Value;
            SendSNDParaMIDIData("SND_Tune", Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Tune, Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex);
        }
        private void SND_AttackScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label adds a percent sign, while the stored and sent value is the plain bar
            // value.
            SND_AttackTextBlock.Text = ((int)SND_AttackScrollBar.Value).ToString() + " %";
            Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Attack = (byte)SND_AttackScrollBar.Value;
            SendSNDParaMIDIData("SND_Attack", Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Attack, Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex);
        }
        private void SND_DecayScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label is the value minus 63 with no added plus sign, e.g. 70 shows "7" and 50
            // shows "-13".
            SND_DecayTextBlock.Text = ((int)SND_DecayScrollBar.Value - 63).ToString();

            Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Decay = (byte)SND_DecayScrollBar.Value;
            SendSNDParaMIDIData("SND_Decay", Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Decay, Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex);
        }
        private void SND_BrillianceScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Same signed display with an offset of 15: 20 shows "+5", 15 shows "0" and 10 shows
            // "-5".
            if ((int)SND_BrillianceScrollBar.Value > 15)
            {
                SND_BrillianceTextBlock.Text = "+" + ((int)SND_BrillianceScrollBar.Value - 15).ToString();
            }
            else
            {
                SND_BrillianceTextBlock.Text = ((int)SND_BrillianceScrollBar.Value - 15).ToString();
            }
            Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Brilliance = (byte)SND_BrillianceScrollBar.Value;
            SendSNDParaMIDIData("SND_Brilliance", Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Brilliance, Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex);
        }
        /// <summary>
        /// Guarded by SetFlag like the instrument list, so variation changes made while SetFlag is
        /// true are neither stored nor sent.
        /// </summary>
        private void SND_VariationComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SetFlag == false)
            {
                Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Variation = (byte)SND_VariationComboBox.SelectedIndex;
                SendSNDParaMIDIData("SND_Variation", Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].Variation, Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex);
            }
        }

        private void SND_DynamicRangeScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SND_DynamicRangeTextBlock.Text = ((int)SND_DynamicRangeScrollBar.Value).ToString();
            Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].DynamicRange = (byte)SND_DynamicRangeScrollBar.Value;
            SendSNDParaMIDIData("SND_DynamicRange", Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].DynamicRange, Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex);
        }
        private void SND_StereoWidthScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SND_StereoWidthTextBlock.Text = ((int)SND_StereoWidthScrollBar.Value).ToString();
            Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].StereoWidth = (byte)SND_StereoWidthScrollBar.Value;
            SendSNDParaMIDIData("SND_StereoWidth", Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].StereoWidth, Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex);
        }

        /// <summary>
        /// Has no SetFlag guard, so every selection change here, including one made in code, is
        /// stored and sent.
        /// </summary>
        private void SND_OutputAssignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].OutputAssign = (byte)SND_OutputAssignComboBox.SelectedIndex;
            SendSNDParaMIDIData("SND_OutputAssign", Sav_SND_Inst[(int)Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex].OutputAssign, Sav_StudioSetPara.SelectedPart, SND_CurrentPartialComboBox.SelectedIndex);
        }

    }
}
