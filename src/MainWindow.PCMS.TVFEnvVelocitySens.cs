/*
 * Handles edits to the PCMS part's TVF envelope velocity controls: a curve combo box and three
 * kinds of sensitivity scroll bar (overall, time 1, time 4), with one control per partial. Unless
 * ParaDataSetFlag is set, each handler writes the control's value into Sav_PCMS_TVF at [selected
 * part, partial index]. It then passes that stored byte to SendPCMSParaMIDIData with a parameter
 * name, the part and the partial index. Scroll bar handlers also refresh a text label showing the
 * value relative to 63. When PartialSelectFlag is on, a new value is copied to the other ticked
 * partials' controls, whose own handlers then store and send it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Markup;
namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window, IDisposable
    {
        // PCMS Part TVF & TVA Settings
        //TVF Cutoff Freq : TVF Env Velocity Curve
        private void PCMS_TVFEnvVCurve1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // ParaDataSetFlag gates every side effect of this handler. While it is set, changing
            // SelectedIndex from code neither touches Sav_PCMS_TVF nor sends MIDI. Nothing else
            // happens here either, because a combo box has no label to refresh.
            if (!ParaDataSetFlag)
            {
                //Para Save
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvVCurve = (byte)PCMS_TVFEnvVCurve1ComboBox.SelectedIndex;
                // The value is read back out of Sav_PCMS_TVF rather than from the combo box, so
                // the stored byte is exactly what is sent. The store on the previous line must
                // therefore come first. The last argument 0 selects partial 1, matching the second
                // index of the array.
                SendPCMSParaMIDIData("PCMS_TVFEnvVCurve", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvVCurve, Sav_StudioSetPara.SelectedPart, 0);
                // Copying to other partials happens only after this partial's own value has been
                // stored and sent. Each copy is then handled by the target's own handler.
                if (PartialSelectFlag == true)
                {

                    // A copy needs both this partial's box and the target's box ticked. If partial
                    // 1 is not ticked, an edit here affects partial 1 alone, even when partials 2
                    // to 4 are ticked.
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        // Setting SelectedIndex raises the partial 2 handler, which stores and
                        // sends for index 1. That handler then tries to copy back to partial 1.
                        // Because the index is already equal there, WPF raises no further
                        // SelectionChanged, and the chain stops.
                        PCMS_TVFEnvVCurve2ComboBox.SelectedIndex = PCMS_TVFEnvVCurve1ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_TVFEnvVCurve3ComboBox.SelectedIndex = PCMS_TVFEnvVCurve1ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_TVFEnvVCurve4ComboBox.SelectedIndex = PCMS_TVFEnvVCurve1ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors the partial 1 handler but writes and sends with partial index 1. It copies into
        /// partials 1, 3 and 4 when partial 2 and the target are both ticked.
        /// </summary>
        private void PCMS_TVFEnvVCurve2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                // The SelectedIndex is cast straight to byte, so the curve is stored as the
                // zero-based position of the item in the combo box.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvVCurve = (byte)PCMS_TVFEnvVCurve2ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_TVFEnvVCurve", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvVCurve, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag == true)
                {
                    // The check on PCMS_PartialSelBox2 is repeated in every branch, so copying
                    // only takes place when the partial being edited is itself ticked.
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_TVFEnvVCurve1ComboBox.SelectedIndex = PCMS_TVFEnvVCurve2ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_TVFEnvVCurve3ComboBox.SelectedIndex = PCMS_TVFEnvVCurve2ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_TVFEnvVCurve4ComboBox.SelectedIndex = PCMS_TVFEnvVCurve2ComboBox.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow for partial 3 (array and MIDI index 2). It copies into partials 1, 2 and 4.
        /// </summary>
        private void PCMS_TVFEnvVCurve3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvVCurve = (byte)PCMS_TVFEnvVCurve3ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_TVFEnvVCurve", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvVCurve, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    // The targets are visited in order 1, 2, 4. Each assignment runs the target's
                    // handler to completion before the next branch is tested.
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_TVFEnvVCurve1ComboBox.SelectedIndex = PCMS_TVFEnvVCurve3ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_TVFEnvVCurve2ComboBox.SelectedIndex = PCMS_TVFEnvVCurve3ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_TVFEnvVCurve4ComboBox.SelectedIndex = PCMS_TVFEnvVCurve3ComboBox.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Same flow for partial 4 (array and MIDI index 3). It copies into partials 1, 2 and 3
        /// under the same both-ticked rule.
        /// </summary>
        private void PCMS_TVFEnvVCurve4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvVCurve = (byte)PCMS_TVFEnvVCurve4ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_TVFEnvVCurve", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvVCurve, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_TVFEnvVCurve1ComboBox.SelectedIndex = PCMS_TVFEnvVCurve4ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_TVFEnvVCurve2ComboBox.SelectedIndex = PCMS_TVFEnvVCurve4ComboBox.SelectedIndex;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_TVFEnvVCurve3ComboBox.SelectedIndex = PCMS_TVFEnvVCurve4ComboBox.SelectedIndex;
                    }
                }
            }
        }

        //TVF Cutoff Freq : TVF Env Velocity SEns
        private void PCMS_TVFEnvVSens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label shows the scroll bar value offset by 63, so 63 shows as "0". A value above
            // 63 gets an explicit plus sign: 70 becomes "+7". A value below 63 gets its minus sign
            // from ToString: 50 becomes "-13". The (int) cast truncates any fraction before the
            // subtraction.
            if ((int)PCMS_TVFEnvVSens1ScrollBar.Value > 63)
            {
                // The "+" prefix is added only in this branch. A value of exactly 63 falls to the
                // else branch and shows as plain "0", not "+0".
                PCMS_TVFEnvVSens1TextBlock.Text = "+" + ((int)PCMS_TVFEnvVSens1ScrollBar.Value - 63).ToString();
            }
            else
            {
                // This branch covers 63 and below, where the difference is zero or negative and
                // needs no added sign.
                PCMS_TVFEnvVSens1TextBlock.Text = ((int)PCMS_TVFEnvVSens1ScrollBar.Value - 63).ToString();
            }
            // The label update above sits outside this check on purpose. When ParaDataSetFlag is
            // set and code moves the scroll bar, the display still follows while no data is stored
            // or sent.
            if (!ParaDataSetFlag)
            {
                // The raw scroll bar value, not the offset shown in the label, is stored. A label
                // of "+7" is kept as 70. The byte cast drops any fractional part of the double.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvVSens = (byte)PCMS_TVFEnvVSens1ScrollBar.Value;
                // The parameter name passed here differs from the combo box handlers. It names
                // which field SendPCMSParaMIDIData sends for partial index 0 of the selected part.
                SendPCMSParaMIDIData("PCMS_TVFEnvVSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvVSens, Sav_StudioSetPara.SelectedPart, 0);
                // The following copies assign the Value of the other scroll bars. Each assignment
                // runs that scroll bar's handler, which refreshes its own label, stores and sends
                // for its own partial.
                if (PartialSelectFlag == true)
                {
                    // For example, with partials 1 and 3 ticked, moving partial 1 to 80 sets
                    // partial 3 to 80. Partials 2 and 4 stay unchanged unless they are ticked too.
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        // When the partial 2 handler tries to copy back into partial 1, the values
                        // already match. ValueChanged is raised only on an actual change, so this
                        // copy does not recurse without end.
                        PCMS_TVFEnvVSens2ScrollBar.Value = PCMS_TVFEnvVSens1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_TVFEnvVSens3ScrollBar.Value = PCMS_TVFEnvVSens1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_TVFEnvVSens4ScrollBar.Value = PCMS_TVFEnvVSens1ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 2 version of the sensitivity handler. It uses array and MIDI index 1 and has its
        /// own label.
        /// </summary>
        private void PCMS_TVFEnvVSens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The same offset-by-63 display rule as partial 1: for example 64 shows "+1" and 0
            // shows "-63".
            if ((int)PCMS_TVFEnvVSens2ScrollBar.Value > 63)
            {
                PCMS_TVFEnvVSens2TextBlock.Text = "+" + ((int)PCMS_TVFEnvVSens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVFEnvVSens2TextBlock.Text = ((int)PCMS_TVFEnvVSens2ScrollBar.Value - 63).ToString();
            }
            // While ParaDataSetFlag is set, only the label above changes, and no copying to other
            // partials happens either.
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvVSens = (byte)PCMS_TVFEnvVSens2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvVSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvVSens, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag == true)
                {
                    // The partial 2 box must be ticked together with the target for any copy to
                    // take place.
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_TVFEnvVSens1ScrollBar.Value = PCMS_TVFEnvVSens2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_TVFEnvVSens3ScrollBar.Value = PCMS_TVFEnvVSens2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_TVFEnvVSens4ScrollBar.Value = PCMS_TVFEnvVSens2ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 3 version, using index 2. It copies into partials 1, 2 and 4.
        /// </summary>
        private void PCMS_TVFEnvVSens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_TVFEnvVSens3ScrollBar.Value > 63)
            {
                PCMS_TVFEnvVSens3TextBlock.Text = "+" + ((int)PCMS_TVFEnvVSens3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVFEnvVSens3TextBlock.Text = ((int)PCMS_TVFEnvVSens3ScrollBar.Value - 63).ToString();
            }
            // The store and the send below are skipped entirely while ParaDataSetFlag is set.
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvVSens = (byte)PCMS_TVFEnvVSens3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvVSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvVSens, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    // The copies run in partial order 1, 2, 4. Each target handler may in turn try
                    // to copy onward, but it finds matching values and stops.
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_TVFEnvVSens1ScrollBar.Value = PCMS_TVFEnvVSens3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_TVFEnvVSens2ScrollBar.Value = PCMS_TVFEnvVSens3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_TVFEnvVSens4ScrollBar.Value = PCMS_TVFEnvVSens3ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 4 version, using index 3. It copies into partials 1, 2 and 3.
        /// </summary>
        private void PCMS_TVFEnvVSens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_TVFEnvVSens4ScrollBar.Value > 63)
            {
                PCMS_TVFEnvVSens4TextBlock.Text = "+" + ((int)PCMS_TVFEnvVSens4ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVFEnvVSens4TextBlock.Text = ((int)PCMS_TVFEnvVSens4ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // The same raw-byte store as the other partials. The label offset is for display
                // only and never reaches Sav_PCMS_TVF.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvVSens = (byte)PCMS_TVFEnvVSens4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvVSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvVSens, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag == true)
                {
                    // Copying back to partial 1 runs partial 1's handler. That handler stores and
                    // sends for index 0 and then attempts copies of its own, which find equal
                    // values.
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_TVFEnvVSens1ScrollBar.Value = PCMS_TVFEnvVSens4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_TVFEnvVSens2ScrollBar.Value = PCMS_TVFEnvVSens4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_TVFEnvVSens3ScrollBar.Value = PCMS_TVFEnvVSens4ScrollBar.Value;
                    }
                }
            }
        }

        //TVF Cutoff Freq :TVF Env Time 1 Velocity Sens
        private void PCMS_TVFEnvT1VSens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Time 1 sensitivity for partial 1 uses the same 63-centred display, for example 90
            // shows "+27".
            if ((int)PCMS_TVFEnvT1VSens1ScrollBar.Value > 63)
            {
                PCMS_TVFEnvT1VSens1TextBlock.Text = "+" + ((int)PCMS_TVFEnvT1VSens1ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVFEnvT1VSens1TextBlock.Text = ((int)PCMS_TVFEnvT1VSens1ScrollBar.Value - 63).ToString();
            }
            // The flow matches the overall sensitivity handlers, but the value goes into the
            // TVFEnvT1VSens field and is sent under its own parameter name.
            if (!ParaDataSetFlag)
            {
                // The field written here must match the name passed to SendPCMSParaMIDIData on the
                // next line, since the sent value is read back from this field.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvT1VSens = (byte)PCMS_TVFEnvT1VSens1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvT1VSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvT1VSens, Sav_StudioSetPara.SelectedPart, 0);
                // Copies go only to the other time 1 scroll bars, never to the overall or time 4
                // controls of those partials.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_TVFEnvT1VSens2ScrollBar.Value = PCMS_TVFEnvT1VSens1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_TVFEnvT1VSens3ScrollBar.Value = PCMS_TVFEnvT1VSens1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_TVFEnvT1VSens4ScrollBar.Value = PCMS_TVFEnvT1VSens1ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 2 time 1 handler, using index 1.
        /// </summary>
        private void PCMS_TVFEnvT1VSens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_TVFEnvT1VSens2ScrollBar.Value > 63)
            {
                PCMS_TVFEnvT1VSens2TextBlock.Text = "+" + ((int)PCMS_TVFEnvT1VSens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVFEnvT1VSens2TextBlock.Text = ((int)PCMS_TVFEnvT1VSens2ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvT1VSens = (byte)PCMS_TVFEnvT1VSens2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvT1VSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvT1VSens, Sav_StudioSetPara.SelectedPart, 1);
                // The copies below require partial 2's box to be ticked together with the target's
                // box.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_TVFEnvT1VSens1ScrollBar.Value = PCMS_TVFEnvT1VSens2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_TVFEnvT1VSens3ScrollBar.Value = PCMS_TVFEnvT1VSens2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_TVFEnvT1VSens4ScrollBar.Value = PCMS_TVFEnvT1VSens2ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 3 time 1 handler, using index 2. It copies into partials 1, 2 and 4.
        /// </summary>
        private void PCMS_TVFEnvT1VSens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_TVFEnvT1VSens3ScrollBar.Value > 63)
            {
                PCMS_TVFEnvT1VSens3TextBlock.Text = "+" + ((int)PCMS_TVFEnvT1VSens3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVFEnvT1VSens3TextBlock.Text = ((int)PCMS_TVFEnvT1VSens3ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // The value is stored raw, the same as in the other time 1 handlers.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvT1VSens = (byte)PCMS_TVFEnvT1VSens3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvT1VSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvT1VSens, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_TVFEnvT1VSens1ScrollBar.Value = PCMS_TVFEnvT1VSens3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_TVFEnvT1VSens2ScrollBar.Value = PCMS_TVFEnvT1VSens3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_TVFEnvT1VSens4ScrollBar.Value = PCMS_TVFEnvT1VSens3ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 4 time 1 handler, using index 3. It copies into partials 1, 2 and 3.
        /// </summary>
        private void PCMS_TVFEnvT1VSens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_TVFEnvT1VSens4ScrollBar.Value > 63)
            {
                PCMS_TVFEnvT1VSens4TextBlock.Text = "+" + ((int)PCMS_TVFEnvT1VSens4ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVFEnvT1VSens4TextBlock.Text = ((int)PCMS_TVFEnvT1VSens4ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvT1VSens = (byte)PCMS_TVFEnvT1VSens4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvT1VSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvT1VSens, Sav_StudioSetPara.SelectedPart, 3);
                // Each target's ValueChanged handler updates that partial's label and, with the
                // same flag state, also stores and sends.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_TVFEnvT1VSens1ScrollBar.Value = PCMS_TVFEnvT1VSens4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_TVFEnvT1VSens2ScrollBar.Value = PCMS_TVFEnvT1VSens4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_TVFEnvT1VSens3ScrollBar.Value = PCMS_TVFEnvT1VSens4ScrollBar.Value;
                    }
                }
            }
        }

        //TVF Cutoff Freq :TVF Env Time 4 Velocity Sens
        private void PCMS_TVFEnvT4VSens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Time 4 sensitivity for partial 1 uses the same display rule, for example 40 shows
            // "-23".
            if ((int)PCMS_TVFEnvT4VSens1ScrollBar.Value > 63)
            {
                PCMS_TVFEnvT4VSens1TextBlock.Text = "+" + ((int)PCMS_TVFEnvT4VSens1ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVFEnvT4VSens1TextBlock.Text = ((int)PCMS_TVFEnvT4VSens1ScrollBar.Value - 63).ToString();
            }
            // The value is stored in the TVFEnvT4VSens field and sent under the time 4 parameter
            // name. The structure is otherwise the same as the time 1 handlers.
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvT4VSens = (byte)PCMS_TVFEnvT4VSens1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvT4VSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvT4VSens, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag == true)
                {
                    // As with the other families, a copy needs both partial 1 and the target
                    // partial ticked.
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_TVFEnvT4VSens2ScrollBar.Value = PCMS_TVFEnvT4VSens1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_TVFEnvT4VSens3ScrollBar.Value = PCMS_TVFEnvT4VSens1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        // This assigns the partial 4 time 4 scroll bar's Value, so partial 4
                        // follows when partials 1 and 4 are both ticked.
                        PCMS_TVFEnvT4VSens4ScrollBar.Value = PCMS_TVFEnvT4VSens1ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 2 time 4 handler, using index 1. It copies into partials 1, 3 and 4.
        /// </summary>
        private void PCMS_TVFEnvT4VSens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_TVFEnvT4VSens2ScrollBar.Value > 63)
            {
                PCMS_TVFEnvT4VSens2TextBlock.Text = "+" + ((int)PCMS_TVFEnvT4VSens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVFEnvT4VSens2TextBlock.Text = ((int)PCMS_TVFEnvT4VSens2ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // Sav_StudioSetPara.SelectedPart selects the row of Sav_PCMS_TVF. Edits always go
                // to the currently selected part.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvT4VSens = (byte)PCMS_TVFEnvT4VSens2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvT4VSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvT4VSens, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_TVFEnvT4VSens1ScrollBar.Value = PCMS_TVFEnvT4VSens2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_TVFEnvT4VSens3ScrollBar.Value = PCMS_TVFEnvT4VSens2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_TVFEnvT4VSens4ScrollBar.Value = PCMS_TVFEnvT4VSens2ScrollBar.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Partial 3 time 4 handler, using index 2. It copies into partials 1, 2 and 4.
        /// </summary>
        private void PCMS_TVFEnvT4VSens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // A value of 63 shows "0", 64 shows "+1", and 62 shows "-1".
            if ((int)PCMS_TVFEnvT4VSens3ScrollBar.Value > 63)
            {
                PCMS_TVFEnvT4VSens3TextBlock.Text = "+" + ((int)PCMS_TVFEnvT4VSens3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMS_TVFEnvT4VSens3TextBlock.Text = ((int)PCMS_TVFEnvT4VSens3ScrollBar.Value - 63).ToString();
            }
            // Storing and sending happen only when ParaDataSetFlag is clear, matching every other
            // handler here.
            if (!ParaDataSetFlag)
            {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvT4VSens = (byte)PCMS_TVFEnvT4VSens3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvT4VSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvT4VSens, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_TVFEnvT4VSens1ScrollBar.Value = PCMS_TVFEnvT4VSens3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_TVFEnvT4VSens2ScrollBar.Value = PCMS_TVFEnvT4VSens3ScrollBar.Value;
                    }
                    // The last target is partial 4. Its scroll bar is set only when partials 3 and
                    // 4 are both ticked.
                    if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_TVFEnvT4VSens4ScrollBar.Value = PCMS_TVFEnvT4VSens3ScrollBar.Value;
                    }
                }
            }
        }
    }
}
