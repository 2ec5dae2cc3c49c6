/*
 * Keeps the stored parameter arrays, the synth and the on-screen labels in step with scroll bars
 * for step LFO steps 14 to 16 and for partial output and effect-send levels, across four partials.
 * Each ValueChanged handler formats its label and writes the byte value into Sav_PCMS_StepLFO or
 * Sav_PCMS_OutputCtrl at [selected part, partial index 0–3]. It then hands that value to a send
 * routine together with a parameter name string. When PartialSelectFlag is set and the edited
 * partial's box is ticked, the value is copied onto the other ticked partials' scroll bars, which
 * re-enters their own handlers so each of those partials is stored and sent too. The mouse wheel
 * handlers only move a scroll bar and leave storing and sending to its ValueChanged handler.
 */
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        #region ◆逐次変更イベント
        /// <summary>
        /// Step 14 of the fourth partial, which uses partial index 3 in every array access and call
        /// below. The label is refreshed on every change, but storing, sending, redrawing and
        /// copying to other partials only happen while ParaDataSetFlag is false.
        /// </summary>
        private void PCMS_StepLFOStep14_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label shows the offset from 36. A value of 40 gives "+4", 36 gives "0" and 30
            // gives "-6". Negative offsets already carry their minus sign from ToString, so only
            // the positive branch has to add a sign.
            if ((int)PCMS_StepLFOStep14_4ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep14_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep14_4ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep14_4TextBlock.Text = ((int)PCMS_StepLFOStep14_4ScrollBar.Value - 36).ToString();

            }
            // While ParaDataSetFlag is true, only the label above changes. Nothing is written to
            // the array, sent, redrawn or spread to other partials.
            if (ParaDataSetFlag == false)
            {
                // The double is truncated to a byte, so the scroll bar's range is what keeps the
                // stored value inside the byte range.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step14 = (byte)PCMS_StepLFOStep14_4ScrollBar.Value;
                // The value is read back from the array, so what is sent always matches what was
                // just stored for this part and partial.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep14", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step14, Sav_StudioSetPara.SelectedPart, 3);
                // The redraw runs after the store, so the image for partial index 3 already
                // includes the new step 14 value.
                PCMS_StepLFOImageRendering(3);

                #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映

                // Copying needs both conditions: partial mode must be on, and the partial being
                // edited must itself be ticked. Editing an unticked partial never changes the
                // others.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            // Assigning Value raises that scroll bar's ValueChanged only when the
                            // number actually changes. Suppose partials 1, 2 and 4 are ticked and
                            // this bar moves to 50. Partial 1's handler then sets 2 and 4. Partial
                            // 2's handler only meets values that are already 50, so the chain
                            // stops and each partial is stored and sent once.
                            PCMS_StepLFOStep14_1ScrollBar.Value = PCMS_StepLFOStep14_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep14_2ScrollBar.Value = PCMS_StepLFOStep14_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep14_3ScrollBar.Value = PCMS_StepLFOStep14_4ScrollBar.Value;

                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Step 15 of the first partial, which uses partial index 0. It follows the same pattern as
        /// the step 14 handler: offset label first, then store, send, redraw and copy, gated by
        /// ParaDataSetFlag.
        /// </summary>
        private void PCMS_StepLFOStep15_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // For example, 36 shows "0", 48 shows "+12" and 0 shows "-36".
            if ((int)PCMS_StepLFOStep15_1ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep15_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep15_1ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep15_1TextBlock.Text = ((int)PCMS_StepLFOStep15_1ScrollBar.Value - 36).ToString();

            }
            if (ParaDataSetFlag == false)
            {
                // The row comes from the selected part and column 0 from this partial. The Step15
                // field of that element is the only one changed.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 0].Step15 = (byte)PCMS_StepLFOStep15_1ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep15", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 0].Step15, Sav_StudioSetPara.SelectedPart, 0);
                PCMS_StepLFOImageRendering(0);

                #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映

                // Here the gate is partial 1's own box, and the targets are partials 2, 3 and 4,
                // each only if its box is ticked.
                if (PartialSelectFlag == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            // This assignment re-enters partial 2's handler, which stores and
                            // sends the value under index 1 with the same parameter name.
                            PCMS_StepLFOStep15_2ScrollBar.Value = PCMS_StepLFOStep15_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep15_3ScrollBar.Value = PCMS_StepLFOStep15_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep15_4ScrollBar.Value = PCMS_StepLFOStep15_1ScrollBar.Value;

                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Step 15 of the second partial, which uses partial index 1 for the array column, the send
        /// call and the redraw.
        /// </summary>
        private void PCMS_StepLFOStep15_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The same offset-from-36 display applies. A value of 37 shows "+1", and exactly 36
            // falls to the else branch and shows "0".
            if ((int)PCMS_StepLFOStep15_2ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep15_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep15_2ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep15_2TextBlock.Text = ((int)PCMS_StepLFOStep15_2ScrollBar.Value - 36).ToString();

            }
            // When ParaDataSetFlag is true, the value is shown but not stored or sent. The partial
            // copy is also skipped, because it sits inside this block.
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 1].Step15 = (byte)PCMS_StepLFOStep15_2ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep15", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 1].Step15, Sav_StudioSetPara.SelectedPart, 1);
                // Only the image for partial index 1 is redrawn. Other partials redraw through
                // their own handlers when the copy below changes their values.
                PCMS_StepLFOImageRendering(1);

                #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映

                if (PartialSelectFlag == true)
                {
                    // This is gated by partial 2's box, so a change to an unticked second partial
                    // stays local.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep15_1ScrollBar.Value = PCMS_StepLFOStep15_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep15_3ScrollBar.Value = PCMS_StepLFOStep15_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep15_4ScrollBar.Value = PCMS_StepLFOStep15_2ScrollBar.Value;
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Step 15 of the third partial, which uses partial index 2 throughout.
        /// </summary>
        private void PCMS_StepLFOStep15_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep15_3ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep15_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep15_3ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep15_3TextBlock.Text = ((int)PCMS_StepLFOStep15_3ScrollBar.Value - 36).ToString();

            }
            if (ParaDataSetFlag == false)
            {
                // This writes Step15 in column 2 for the selected part. The same byte is read back
                // for the send on the next line.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 2].Step15 = (byte)PCMS_StepLFOStep15_3ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep15", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 2].Step15, Sav_StudioSetPara.SelectedPart, 2);
                PCMS_StepLFOImageRendering(2);

                #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映

                if (PartialSelectFlag == true)
                {
                    // Copying needs partial 3 to be ticked. Partials 1, 2 and 4 each receive the
                    // value only when their own boxes are ticked.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep15_1ScrollBar.Value = PCMS_StepLFOStep15_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep15_2ScrollBar.Value = PCMS_StepLFOStep15_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep15_4ScrollBar.Value = PCMS_StepLFOStep15_3ScrollBar.Value;
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Step 15 of the fourth partial, which uses partial index 3 throughout.
        /// </summary>
        private void PCMS_StepLFOStep15_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // A value of 72 shows "+36", and 10 shows "-26".
            if ((int)PCMS_StepLFOStep15_4ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep15_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep15_4ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep15_4TextBlock.Text = ((int)PCMS_StepLFOStep15_4ScrollBar.Value - 36).ToString();

            }
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step15 = (byte)PCMS_StepLFOStep15_4ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep15", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step15, Sav_StudioSetPara.SelectedPart, 3);
                // The redraw comes after the store and send, so the image reflects the value that
                // was just transmitted.
                PCMS_StepLFOImageRendering(3);

                #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映

                if (PartialSelectFlag == true)
                {
                    // This is gated by partial 4's box. The three copies below run in the order
                    // partial 1, 2, 3.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep15_1ScrollBar.Value = PCMS_StepLFOStep15_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep15_2ScrollBar.Value = PCMS_StepLFOStep15_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep15_3ScrollBar.Value = PCMS_StepLFOStep15_4ScrollBar.Value;

                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Step 16 of the first partial, which uses partial index 0. It sends under the step 16
        /// parameter name.
        /// </summary>
        private void PCMS_StepLFOStep16_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label is the scroll value minus 36, with "+" added only when the result is above
            // zero.
            if ((int)PCMS_StepLFOStep16_1ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep16_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep16_1ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep16_1TextBlock.Text = ((int)PCMS_StepLFOStep16_1ScrollBar.Value - 36).ToString();

            }
            if (ParaDataSetFlag == false)
            {
                // Only the Step16 field in column 0 changes. Steps 14 and 15 of the same element
                // are left as they are.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 0].Step16 = (byte)PCMS_StepLFOStep16_1ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep16", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 0].Step16, Sav_StudioSetPara.SelectedPart, 0);
                PCMS_StepLFOImageRendering(0);

                #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映

                if (PartialSelectFlag == true)
                {
                    // This is gated by partial 1's box. The targets are partials 2 to 4 whose
                    // boxes are ticked.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep16_2ScrollBar.Value = PCMS_StepLFOStep16_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep16_3ScrollBar.Value = PCMS_StepLFOStep16_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep16_4ScrollBar.Value = PCMS_StepLFOStep16_1ScrollBar.Value;

                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Step 16 of the second partial, which uses partial index 1.
        /// </summary>
        private void PCMS_StepLFOStep16_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep16_2ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep16_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep16_2ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep16_2TextBlock.Text = ((int)PCMS_StepLFOStep16_2ScrollBar.Value - 36).ToString();

            }
            if (ParaDataSetFlag == false)
            {
                // The value is truncated to a byte before storing, and the send on the next line
                // reads back that same byte.
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 1].Step16 = (byte)PCMS_StepLFOStep16_2ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep16", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 1].Step16, Sav_StudioSetPara.SelectedPart, 1);
                PCMS_StepLFOImageRendering(1);

                #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映

                if (PartialSelectFlag == true)
                {
                    // Copying requires partial 2 to be ticked. Each target bar's handler then
                    // stores and sends its own copy.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep16_1ScrollBar.Value = PCMS_StepLFOStep16_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep16_3ScrollBar.Value = PCMS_StepLFOStep16_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep16_4ScrollBar.Value = PCMS_StepLFOStep16_2ScrollBar.Value;
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Step 16 of the third partial, which uses partial index 2.
        /// </summary>
        private void PCMS_StepLFOStep16_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep16_3ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep16_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep16_3ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep16_3TextBlock.Text = ((int)PCMS_StepLFOStep16_3ScrollBar.Value - 36).ToString();

            }
            if (ParaDataSetFlag == false)
            {
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 2].Step16 = (byte)PCMS_StepLFOStep16_3ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep16", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 2].Step16, Sav_StudioSetPara.SelectedPart, 2);
                // This redraws only partial index 2. Each copied partial redraws in its own
                // handler.
                PCMS_StepLFOImageRendering(2);

                #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映

                if (PartialSelectFlag == true)
                {
                    // This is gated by partial 3's box. The copies go to partials 1, 2 and 4 when
                    // they are ticked.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep16_1ScrollBar.Value = PCMS_StepLFOStep16_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep16_2ScrollBar.Value = PCMS_StepLFOStep16_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true)
                        {
                            PCMS_StepLFOStep16_4ScrollBar.Value = PCMS_StepLFOStep16_3ScrollBar.Value;
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Step 16 of the fourth partial, which uses partial index 3.
        /// </summary>
        private void PCMS_StepLFOStep16_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMS_StepLFOStep16_4ScrollBar.Value > 36)
            {
                PCMS_StepLFOStep16_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep16_4ScrollBar.Value - 36).ToString();
            }
            else
            {
                PCMS_StepLFOStep16_4TextBlock.Text = ((int)PCMS_StepLFOStep16_4ScrollBar.Value - 36).ToString();

            }
            if (ParaDataSetFlag == false)
            {
                // This writes Step16 in column 3. A scroll value of 50 is stored as 50, while its
                // label shows "+14".
                Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step16 = (byte)PCMS_StepLFOStep16_4ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep16", Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart, 3].Step16, Sav_StudioSetPara.SelectedPart, 3);
                PCMS_StepLFOImageRendering(3);

                #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映

                if (PartialSelectFlag == true)
                {
                    // This is gated by partial 4's box. Partials 1 to 3 follow when they are
                    // ticked.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true)
                        {
                            PCMS_StepLFOStep16_1ScrollBar.Value = PCMS_StepLFOStep16_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true)
                        {
                            PCMS_StepLFOStep16_2ScrollBar.Value = PCMS_StepLFOStep16_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true)
                        {
                            PCMS_StepLFOStep16_3ScrollBar.Value = PCMS_StepLFOStep16_4ScrollBar.Value;

                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// One standard wheel notch reports a Delta of 120 and moves the bar by exactly one step.
        /// Rolling away (Delta +120) lowers the value, and rolling toward (Delta -240) raises it by
        /// 2. Because the division is integer, a Delta below 120, such as 60, truncates to 0 and
        /// the bar does not move. The bar's ValueChanged handler then does the storing and sending.
        /// </summary>
        private void PCMS_OutputLvl1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_OutputLvl1ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The same wheel mapping is used for the second partial's output level: one notch per
        /// step, with the value falling as the wheel rolls away.
        /// </summary>
        private void PCMS_OutputLvl2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_OutputLvl2ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The same wheel mapping is used for the third partial's output level.
        /// </summary>
        private void PCMS_OutputLvl3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_OutputLvl3ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The same wheel mapping is used for the fourth partial's output level.
        /// </summary>
        private void PCMS_OutputLvl4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_OutputLvl4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The wheel moves the first partial's chorus send bar. Its ValueChanged handler stores and
        /// sends the result.
        /// </summary>
        private void PCMS_ChorusSendLvl1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ChorusSendLvl1ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The same wheel mapping is used for the second partial's chorus send level.
        /// </summary>
        private void PCMS_ChorusSendLvl2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ChorusSendLvl2ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The same wheel mapping is used for the third partial's chorus send level.
        /// </summary>
        private void PCMS_ChorusSendLvl3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ChorusSendLvl3ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The same wheel mapping is used for the fourth partial's chorus send level.
        /// </summary>
        private void PCMS_ChorusSendLvl4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ChorusSendLvl4ScrollBar.Value -= e.Delta / 120;
        }
        /// <summary>
        /// The wheel moves the first partial's reverb send bar by Delta/120 steps, inverted so that
        /// rolling away lowers it.
        /// </summary>
        private void PCMS_ReverbSendLvl1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ReverbSendLvl1ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The same wheel mapping is used for the second partial's reverb send level.
        /// </summary>
        private void PCMS_ReverbSendLvl2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ReverbSendLvl2ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The same wheel mapping is used for the third partial's reverb send level.
        /// </summary>
        private void PCMS_ReverbSendLvl3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ReverbSendLvl3ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The same wheel mapping is used for the fourth partial's reverb send level.
        /// </summary>
        private void PCMS_ReverbSendLvl4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ReverbSendLvl4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Output level of the first partial, which uses partial index 0. Unlike the step handlers,
        /// nothing here checks ParaDataSetFlag. Every change, including one made from code or
        /// copied from another partial, is stored and sent.
        /// </summary>
        private void PCMS_OutputLvl1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label shows the raw value with no offset, so 100 shows "100".
            PCMS_OutputLvl1TextBlock.Text = ((int)PCMS_OutputLvl1ScrollBar.Value).ToString();
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].OutputLvl = (byte)PCMS_OutputLvl1ScrollBar.Value;
            // This sends through the general parameter routine rather than the step LFO one, using
            // the output level name and partial index 0.
            SendPCMSParaMIDIData("PCMS_OutputLvl", Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].OutputLvl, Sav_StudioSetPara.SelectedPart, 0);

            #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映
            // Copying works as in the step handlers. Partial mode must be on and partial 1 ticked,
            // and then each ticked partial among 2 to 4 gets the same value.
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_OutputLvl2ScrollBar.Value = PCMS_OutputLvl1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_OutputLvl3ScrollBar.Value = PCMS_OutputLvl1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_OutputLvl4ScrollBar.Value = PCMS_OutputLvl1ScrollBar.Value;

                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Output level of the second partial, which uses partial index 1. It always stores and
        /// sends, with no ParaDataSetFlag gate.
        /// </summary>
        private void PCMS_OutputLvl2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_OutputLvl2TextBlock.Text = ((int)PCMS_OutputLvl2ScrollBar.Value).ToString();
            // Only the OutputLvl field of column 1 changes. The send reads this stored byte back.
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].OutputLvl = (byte)PCMS_OutputLvl2ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_OutputLvl", Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 1].OutputLvl, Sav_StudioSetPara.SelectedPart, 1);

            #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映
            if (PartialSelectFlag == true)
            {
                // Copying needs partial 2 ticked. Each assignment below re-enters the target's
                // handler, which stores and sends that partial's copy.
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_OutputLvl1ScrollBar.Value = PCMS_OutputLvl2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_OutputLvl3ScrollBar.Value = PCMS_OutputLvl2ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_OutputLvl4ScrollBar.Value = PCMS_OutputLvl2ScrollBar.Value;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Output level of the third partial, which uses partial index 2.
        /// </summary>
        private void PCMS_OutputLvl3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_OutputLvl3TextBlock.Text = ((int)PCMS_OutputLvl3ScrollBar.Value).ToString();
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].OutputLvl = (byte)PCMS_OutputLvl3ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_OutputLvl", Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 2].OutputLvl, Sav_StudioSetPara.SelectedPart, 2);

            #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映
            if (PartialSelectFlag == true)
            {
                // This is gated by partial 3's box. Targets whose value already matches raise no
                // event and send nothing further.
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_OutputLvl1ScrollBar.Value = PCMS_OutputLvl3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_OutputLvl2ScrollBar.Value = PCMS_OutputLvl3ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_OutputLvl4ScrollBar.Value = PCMS_OutputLvl3ScrollBar.Value;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Output level of the fourth partial, which uses partial index 3.
        /// </summary>
        private void PCMS_OutputLvl4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The value is truncated to an int for display. The byte stored on the next line is
            // truncated the same way.
            PCMS_OutputLvl4TextBlock.Text = ((int)PCMS_OutputLvl4ScrollBar.Value).ToString();
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].OutputLvl = (byte)PCMS_OutputLvl4ScrollBar.Value;
            SendPCMSParaMIDIData("PCMS_OutputLvl", Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 3].OutputLvl, Sav_StudioSetPara.SelectedPart, 3);

            #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映
            if (PartialSelectFlag == true)
            {
                // This is gated by partial 4's box. Partials 1 to 3 are updated in that order when
                // they are ticked.
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_OutputLvl1ScrollBar.Value = PCMS_OutputLvl4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_OutputLvl2ScrollBar.Value = PCMS_OutputLvl4ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_OutputLvl3ScrollBar.Value = PCMS_OutputLvl4ScrollBar.Value;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Chorus send level of the first partial, which uses partial index 0. Like the output
        /// level handlers, it stores and sends on every change without a ParaDataSetFlag check.
        /// </summary>
        private void PCMS_ChorusSendLvl1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_ChorusSendLvl1TextBlock.Text = ((int)PCMS_ChorusSendLvl1ScrollBar.Value).ToString();
            // This writes ChorusSendLvl in column 0 for the selected part. OutputLvl in the same
            // element is untouched.
            Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].ChorusSendLvl = (byte)PCMS_ChorusSendLvl1ScrollBar.Value;
            // This is sent under the chorus send parameter name with partial index 0, through the
            // same general routine as output level.
            SendPCMSParaMIDIData("PCMS_ChorusSendLvl", Sav_PCMS_OutputCtrl[(int)Sav_StudioSetPara.SelectedPart, 0].ChorusSendLvl, Sav_StudioSetPara.SelectedPart, 0);

            #region ◆パーシャルON時に条件付きで、他のパーシャルに変更を反映
            // Copying needs partial 1 ticked. Each ticked partial among 2 to 4 has its chorus send
            // bar set, which triggers its own store and send.
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_ChorusSendLvl2ScrollBar.Value = PCMS_ChorusSendLvl1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_ChorusSendLvl3ScrollBar.Value = PCMS_ChorusSendLvl1ScrollBar.Value;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_ChorusSendLvl4ScrollBar.Value = PCMS_ChorusSendLvl1ScrollBar.Value;
                    }
                }
            }
            #endregion

        }


        #endregion
    }
}
