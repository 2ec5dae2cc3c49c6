/*
 * Handles the PCMS filter-page controls of the selected part, which come in four copies, one for
 * each partial. The mouse-wheel handlers move the envelope scroll bars by whole steps. Each value
 * or selection handler first writes the control's value into Sav_PCMS_TVF[part, partial], with
 * partial index 0 to 3. It then sends that value through SendPCMSParaMIDIData under a parameter
 * key. While PartialSelectFlag is set, it also copies the value onto the same control of other
 * partials, so those controls' own handlers store and send it in turn. ParaDataSetFlag shared with
 * the rest of MainWindow turns off storing, sending and copying while it is set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Each wheel notch moves the scroll bar by exactly one unit, because the delta is divided
        /// by 120 before it is applied.
        /// </summary>
        private void PCMS_TVFEnvTime4_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The division is integer division on an int delta. A one-notch roll away from the
            // user gives Delta 120, so 120/120 = 1 and Value drops by 1. Rolling toward the user
            // gives -120, so Value rises by 1. A partial delta such as 60 gives 0 and changes
            // nothing. WPF keeps Value within Minimum and Maximum, so rolling past either end
            // stops at the limit.
            PCMS_TVFEnvTime4_3ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// Same one-step-per-notch wheel rule as the time 4-3 bar, applied to the time 4-4 bar.
        /// </summary>
        private void PCMS_TVFEnvTime4_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Subtracting the step means rolling away from the user lowers the value. Changing
            // Value raises the bar's ValueChanged event.
            PCMS_TVFEnvTime4_4ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// Wheel handler for level 4-1. It uses the same arithmetic as the time bars, so a 240
        /// delta from two fast notches moves the value by 2.
        /// </summary>
        private void PCMS_TVFEnvLvl4_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl4_1ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// Level 4-2 wheel stepping. The only difference from the neighbouring handlers is the
        /// scroll bar it acts on.
        /// </summary>
        private void PCMS_TVFEnvLvl4_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl4_2ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// Level 4-3 wheel stepping, one unit per 120 of delta.
        /// </summary>
        private void PCMS_TVFEnvLvl4_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl4_3ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// Level 4-4 wheel stepping, one unit per 120 of delta.
        /// </summary>
        private void PCMS_TVFEnvLvl4_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TVFEnvLvl4_4ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// Filter type of partial 1. The combo box index is the stored and sent value, so the item
        /// order in the combo box must match the value order the send routine expects.
        /// </summary>
        private void PCMS_FilterType1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // ParaDataSetFlag is checked first. While it is set, a selection change made by code
            // that loads values only updates the control. Nothing is written back into
            // Sav_PCMS_TVF, nothing is sent, and nothing is copied to other partials.
            if (!ParaDataSetFlag)
            {
                // The first index is the selected part and the second is the partial, 0 here for
                // partial 1. SelectedIndex is cast straight to byte, so item 2 is stored as 2. The
                // handler relies on an item being selected.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].FilterType = (byte)PCMS_FilterType1ComboBox.SelectedIndex;
                // The value is sent after it is stored, and it is read back from the array. The
                // outgoing value and the saved value are therefore always the same byte.
                SendPCMSParaMIDIData("PCMS_FilterType", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].FilterType, Sav_StudioSetPara.SelectedPart, 0);
                // Copying across partials happens only while PartialSelectFlag is set. Otherwise
                // each partial is edited on its own.
                if (PartialSelectFlag)
                {
                    // A partial is copied to only when both the source partial's box and the
                    // target's box are checked. For example, with boxes 1 and 3 checked, partial 3
                    // follows partial 1 and partials 2 and 4 keep their own values.
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_FilterType2ComboBox.SelectedIndex = PCMS_FilterType1ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_FilterType3ComboBox.SelectedIndex = PCMS_FilterType1ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_FilterType4ComboBox.SelectedIndex = PCMS_FilterType1ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 2 version of the filter-type handler, using second index 1. It copies to
        /// partials 1, 3 and 4 whose boxes are checked together with box 2.
        /// </summary>
        private void PCMS_FilterType2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                // Partial 2 is stored in column 1 of the selected part's row.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].FilterType = (byte)PCMS_FilterType2ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_FilterType", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].FilterType, Sav_StudioSetPara.SelectedPart, 1);
                // When partial 1 copies its value here, this handler runs and tries to copy back
                // to partial 1. Setting SelectedIndex to the index a ComboBox already has raises
                // no SelectionChanged event, so the copying stops after one pass.
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_FilterType1ComboBox.SelectedIndex = PCMS_FilterType2ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_FilterType3ComboBox.SelectedIndex = PCMS_FilterType2ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_FilterType4ComboBox.SelectedIndex = PCMS_FilterType2ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 3 filter type, column 2. It follows the same store, send and copy order as
        /// partials 1 and 2.
        /// </summary>
        private void PCMS_FilterType3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                // SelectedIndex becomes the stored byte for partial index 2.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].FilterType = (byte)PCMS_FilterType3ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_FilterType", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].FilterType, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_FilterType1ComboBox.SelectedIndex = PCMS_FilterType3ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_FilterType2ComboBox.SelectedIndex = PCMS_FilterType3ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_FilterType4ComboBox.SelectedIndex = PCMS_FilterType3ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 4 filter type, column 3. It copies to partials 1 to 3 when box 4 and the target
        /// box are both checked.
        /// </summary>
        private void PCMS_FilterType4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                // Partial 4 uses the last column, index 3, of the partial dimension.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].FilterType = (byte)PCMS_FilterType4ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_FilterType", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].FilterType, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_FilterType1ComboBox.SelectedIndex = PCMS_FilterType4ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_FilterType2ComboBox.SelectedIndex = PCMS_FilterType4ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_FilterType3ComboBox.SelectedIndex = PCMS_FilterType4ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Cutoff frequency of partial 1. The text block shows the whole-number value, then the
        /// value is stored, sent and copied like the filter type.
        /// </summary>
        private void PCMS_CutoffFreq1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label is updated before the ParaDataSetFlag check. Values set by loading code
            // still appear on screen even though they are not sent.
            PCMS_CutoffFreq1TextBlock.Text = ((int)PCMS_CutoffFreq1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The double is truncated toward zero when cast to byte. A dragged value of 64.7
                // is stored and sent as 64, which matches the 64 shown in the text block by the
                // int cast above.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].CutoffFreq = (byte)PCMS_CutoffFreq1ScrollBar.Value;
                // Cutoff uses the key "PCMS_CutoffFreq". The key tells SendPCMSParaMIDIData which
                // parameter the byte belongs to.
                SendPCMSParaMIDIData("PCMS_CutoffFreq", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].CutoffFreq, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag)
                {
                    // Assigning Value on another scroll bar raises its ValueChanged event when the
                    // number differs. That partial's handler then updates its own label, array
                    // cell and sent value.
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_CutoffFreq2ScrollBar.Value = PCMS_CutoffFreq1ScrollBar.Value;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_CutoffFreq3ScrollBar.Value = PCMS_CutoffFreq1ScrollBar.Value;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_CutoffFreq4ScrollBar.Value = PCMS_CutoffFreq1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Partial 2 cutoff handler, column 1. Text, storage, sending and copying follow the
        /// partial 1 handler.
        /// </summary>
        private void PCMS_CutoffFreq2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_CutoffFreq2TextBlock.Text = ((int)PCMS_CutoffFreq2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].CutoffFreq = (byte)PCMS_CutoffFreq2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_CutoffFreq", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].CutoffFreq, Sav_StudioSetPara.SelectedPart, 1);
                // A copy back to partial 1 gives the same Value, so WPF raises no further
                // ValueChanged and the chain ends.
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_CutoffFreq1ScrollBar.Value = PCMS_CutoffFreq2ScrollBar.Value;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_CutoffFreq3ScrollBar.Value = PCMS_CutoffFreq2ScrollBar.Value;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_CutoffFreq4ScrollBar.Value = PCMS_CutoffFreq2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Partial 3 cutoff handler, writing column 2.
        /// </summary>
        private void PCMS_CutoffFreq3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_CutoffFreq3TextBlock.Text = ((int)PCMS_CutoffFreq3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // A fractional scroll bar value is truncated here in the same way as the label, so
                // the two always agree.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].CutoffFreq = (byte)PCMS_CutoffFreq3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_CutoffFreq", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].CutoffFreq, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_CutoffFreq1ScrollBar.Value = PCMS_CutoffFreq3ScrollBar.Value;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_CutoffFreq2ScrollBar.Value = PCMS_CutoffFreq3ScrollBar.Value;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_CutoffFreq4ScrollBar.Value = PCMS_CutoffFreq3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Partial 4 cutoff handler, writing column 3.
        /// </summary>
        private void PCMS_CutoffFreq4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_CutoffFreq4TextBlock.Text = ((int)PCMS_CutoffFreq4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].CutoffFreq = (byte)PCMS_CutoffFreq4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_CutoffFreq", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].CutoffFreq, Sav_StudioSetPara.SelectedPart, 3);
                // If all four boxes are checked, dragging partial 4 sets partials 1 to 3. Each of
                // those sends its own message, so one drag produces four sends.
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_CutoffFreq1ScrollBar.Value = PCMS_CutoffFreq4ScrollBar.Value;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_CutoffFreq2ScrollBar.Value = PCMS_CutoffFreq4ScrollBar.Value;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_CutoffFreq3ScrollBar.Value = PCMS_CutoffFreq4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Resonance of partial 1. It follows the same display, store, send and copy order as the
        /// cutoff handlers.
        /// </summary>
        private void PCMS_Resonance1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The text is refreshed even while ParaDataSetFlag is set, so loaded values are shown.
            PCMS_Resonance1TextBlock.Text = ((int)PCMS_Resonance1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].Resonance = (byte)PCMS_Resonance1ScrollBar.Value;
                // Resonance is sent under the key "PCMS_Reso". The stored field is named
                // Resonance.
                SendPCMSParaMIDIData("PCMS_Reso", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].Resonance, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_Resonance2ScrollBar.Value = PCMS_Resonance1ScrollBar.Value;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_Resonance3ScrollBar.Value = PCMS_Resonance1ScrollBar.Value;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_Resonance4ScrollBar.Value = PCMS_Resonance1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Partial 2 resonance, column 1 of the selected part.
        /// </summary>
        private void PCMS_Resonance2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_Resonance2TextBlock.Text = ((int)PCMS_Resonance2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].Resonance = (byte)PCMS_Resonance2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_Reso", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].Resonance, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag)
                {
                    // The copy runs only while both box 2 and the target box are checked. A box
                    // that is not checked leaves that partial's resonance unchanged.
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_Resonance1ScrollBar.Value = PCMS_Resonance2ScrollBar.Value;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_Resonance3ScrollBar.Value = PCMS_Resonance2ScrollBar.Value;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_Resonance4ScrollBar.Value = PCMS_Resonance2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Partial 3 resonance, column 2.
        /// </summary>
        private void PCMS_Resonance3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_Resonance3TextBlock.Text = ((int)PCMS_Resonance3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Resonance is truncated to a byte in the same way as the cutoff.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].Resonance = (byte)PCMS_Resonance3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_Reso", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].Resonance, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_Resonance1ScrollBar.Value = PCMS_Resonance3ScrollBar.Value;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_Resonance2ScrollBar.Value = PCMS_Resonance3ScrollBar.Value;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_Resonance4ScrollBar.Value = PCMS_Resonance3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Partial 4 resonance, column 3.
        /// </summary>
        private void PCMS_Resonance4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_Resonance4TextBlock.Text = ((int)PCMS_Resonance4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].Resonance = (byte)PCMS_Resonance4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_Reso", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].Resonance, Sav_StudioSetPara.SelectedPart, 3);
                // Copying uses the same two-box rule, with box 4 as the source.
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_Resonance1ScrollBar.Value = PCMS_Resonance4ScrollBar.Value;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_Resonance2ScrollBar.Value = PCMS_Resonance4ScrollBar.Value;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_Resonance3ScrollBar.Value = PCMS_Resonance4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Cutoff keyfollow of partial 1. The combo box index is stored and sent under
        /// "PCMS_CutoffKF", so the item order fixes the meaning of each value.
        /// </summary>
        private void PCMS_CutoffKF1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                // The index is stored as given, with no offset. Any centring or signing of the
                // keyfollow value must happen where the value is used.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].CutoffKF = (byte)PCMS_CutoffKF1ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_CutoffKF", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].CutoffKF, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_CutoffKF2ComboBox.SelectedIndex = PCMS_CutoffKF1ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_CutoffKF3ComboBox.SelectedIndex = PCMS_CutoffKF1ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_CutoffKF4ComboBox.SelectedIndex = PCMS_CutoffKF1ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 2 keyfollow, column 1, copied to the other checked partials.
        /// </summary>
        private void PCMS_CutoffKF2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].CutoffKF = (byte)PCMS_CutoffKF2ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_CutoffKF", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].CutoffKF, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag)
                {
                    // Setting SelectedIndex on partial 1's combo box raises its SelectionChanged
                    // only when the index differs, which keeps the two handlers from bouncing
                    // values back and forth.
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_CutoffKF1ComboBox.SelectedIndex = PCMS_CutoffKF2ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_CutoffKF3ComboBox.SelectedIndex = PCMS_CutoffKF2ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_CutoffKF4ComboBox.SelectedIndex = PCMS_CutoffKF2ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 3 keyfollow, column 2.
        /// </summary>
        private void PCMS_CutoffKF3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].CutoffKF = (byte)PCMS_CutoffKF3ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_CutoffKF", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].CutoffKF, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_CutoffKF1ComboBox.SelectedIndex = PCMS_CutoffKF3ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_CutoffKF2ComboBox.SelectedIndex = PCMS_CutoffKF3ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_CutoffKF4ComboBox.SelectedIndex = PCMS_CutoffKF3ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 4 keyfollow, column 3.
        /// </summary>
        private void PCMS_CutoffKF4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].CutoffKF = (byte)PCMS_CutoffKF4ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_CutoffKF", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].CutoffKF, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                        PCMS_CutoffKF1ComboBox.SelectedIndex = PCMS_CutoffKF4ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_CutoffKF2ComboBox.SelectedIndex = PCMS_CutoffKF4ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_CutoffKF3ComboBox.SelectedIndex = PCMS_CutoffKF4ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Cutoff velocity curve of partial 1, sent under "PCMS_CutoffVCurve". Its copies go to the
        /// curve combo boxes of partials 2 to 4 under the same two-box rule.
        /// </summary>
        private void PCMS_CutoffVCurve1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                // The curve choice is stored in column 0 as the selected item index.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].CutoffVCurve = (byte)PCMS_CutoffVCurve1ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_CutoffVCurve", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].CutoffVCurve, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag)
                {
                    // Each copy sets the target combo box, so that partial's own selection handler
                    // stores and sends the copied curve.
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                        PCMS_CutoffVCurve2ComboBox.SelectedIndex = PCMS_CutoffVCurve1ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                        PCMS_CutoffVCurve3ComboBox.SelectedIndex = PCMS_CutoffVCurve1ComboBox.SelectedIndex;
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                        PCMS_CutoffVCurve4ComboBox.SelectedIndex = PCMS_CutoffVCurve1ComboBox.SelectedIndex;
                }
            }
        }
    }
}
