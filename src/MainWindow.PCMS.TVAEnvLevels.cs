/*
 * Handles the value changes of the scroll bars for TVAEnvTime3 (partials 3 and 4), TVAEnvTime4,
 * TVAEnvLvl1, TVAEnvLvl2 (all four partials) and TVAEnvLvl3 (partial 1). Every handler follows the
 * same path. It refreshes the bar's label. Unless ParaDataSetFlag is set, it then stores the value
 * as a byte in Sav_PCMS_TVA for the selected part and its partial, sends it through
 * SendPCMSParaMIDIData, and redraws that partial's envelope image. When PartialSelectFlag is set
 * and the handler's own partial box is checked, it also copies the value to the same bar of every
 * other checked partial, which runs those bars' handlers in turn.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        //------------------------------------------
        // パシャメ：音作りパラメーター､ＴＶＡ
        //------------------------------------------

        private void PCMS_TVAEnvTime3_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label takes the value truncated to an integer. It is written before the flag
            // check, so it follows the bar even while ParaDataSetFlag is set.
            this.PCMS_TVAEnvTime3_3TextBlock.Text = ((int)PCMS_TVAEnvTime3_3ScrollBar.Value).ToString();
            // While ParaDataSetFlag is true, only the label changes. There is no store into
            // Sav_PCMS_TVA, no send, no redraw and no copying to other partials.
            if (!ParaDataSetFlag)
            {
                // The second index is the partial, counted from zero, so 2 is the third partial.
                // The (byte) cast drops any fraction, so 37.8 is stored as 37, which matches the
                // label.
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].TVAEnvTime3 = (byte)PCMS_TVAEnvTime3_3ScrollBar.Value;
                // The value sent is read back from the array just written, so what goes out equals
                // what was saved. The parameter name string and the partial index must agree with
                // the field written above. SelectedPart is passed without the int cast used for
                // indexing.
                SendPCMSParaMIDIData("PCMS_TVAEnvTime3", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].TVAEnvTime3, Sav_StudioSetPara.SelectedPart, 2);
                // The redraw comes after the store, so the image for partial index 2 is drawn from
                // the new time value.
                PCM_TVAEnvImageRendering(2);
                // Values are copied only when partial linking is on and this handler's own box is
                // checked. With box 3 unchecked, moving this bar changes partial 3 alone, even if
                // other boxes are ticked.
                if (PartialSelectFlag)
                {
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        // Setting another bar's Value raises that bar's ValueChanged handler,
                        // which stores, sends and redraws for its own partial. The copy back to
                        // this bar raises no event, because a WPF dependency property only reports
                        // a change when the value really differs. This is what stops the handlers
                        // from calling each other in a loop.
                        if (PCMS_PartialSelBox1.IsChecked == true) this.PCMS_TVAEnvTime3_1ScrollBar.Value = (double)this.PCMS_TVAEnvTime3_3ScrollBar.Value;
                        if (PCMS_PartialSelBox2.IsChecked == true) this.PCMS_TVAEnvTime3_2ScrollBar.Value = (double)this.PCMS_TVAEnvTime3_3ScrollBar.Value;
                        if (PCMS_PartialSelBox4.IsChecked == true) this.PCMS_TVAEnvTime3_4ScrollBar.Value = (double)this.PCMS_TVAEnvTime3_3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// This is the partial 4 version of the handler above. It writes to index 3 of the same
        /// TVAEnvTime3 field and sends under the same parameter name.
        /// </summary>
        private void PCMS_TVAEnvTime3_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvTime3_4TextBlock.Text = ((int)PCMS_TVAEnvTime3_4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Index 3 is the fourth partial. The row is the currently selected part, so
                // changing the part before this runs would send the value to a different row.
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].TVAEnvTime3 = (byte)PCMS_TVAEnvTime3_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime3", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].TVAEnvTime3, Sav_StudioSetPara.SelectedPart, 3);
                PCM_TVAEnvImageRendering(3);
                if (PartialSelectFlag)
                {
                    // Linking starts only from a checked box 4. The copies below go to partials 1
                    // to 3, and this bar itself is left out.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true) this.PCMS_TVAEnvTime3_1ScrollBar.Value = (double)this.PCMS_TVAEnvTime3_4ScrollBar.Value;
                        if (PCMS_PartialSelBox2.IsChecked == true) this.PCMS_TVAEnvTime3_2ScrollBar.Value = (double)this.PCMS_TVAEnvTime3_4ScrollBar.Value;
                        if (PCMS_PartialSelBox3.IsChecked == true) this.PCMS_TVAEnvTime3_3ScrollBar.Value = (double)this.PCMS_TVAEnvTime3_4ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// From here the TVAEnvTime4 group runs the same sequence for partials 1 to 4. Each handler
        /// writes its own partial's TVAEnvTime4 and then renders that partial.
        /// </summary>
        private void PCMS_TVAEnvTime4_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvTime4_1TextBlock.Text = ((int)PCMS_TVAEnvTime4_1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Partial 1 uses index 0. Both the array write and the send read the selected part
                // at the time this handler runs.
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].TVAEnvTime4 = (byte)PCMS_TVAEnvTime4_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime4", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].TVAEnvTime4, Sav_StudioSetPara.SelectedPart, 0);
                PCM_TVAEnvImageRendering(0);
                if (PartialSelectFlag)
                {
                    // For example, with boxes 1, 2 and 4 checked and this bar moved to 50, bar 2
                    // is set to 50 first. Its handler stores and sends index 1, leaves bar 1 alone
                    // because it already holds 50, and sets bar 4, whose handler stores index 3.
                    // Back here, bar 3 is skipped and bar 4 already holds 50.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true) this.PCMS_TVAEnvTime4_2ScrollBar.Value = (double)this.PCMS_TVAEnvTime4_1ScrollBar.Value;
                        if (PCMS_PartialSelBox3.IsChecked == true) this.PCMS_TVAEnvTime4_3ScrollBar.Value = (double)this.PCMS_TVAEnvTime4_1ScrollBar.Value;
                        if (PCMS_PartialSelBox4.IsChecked == true) this.PCMS_TVAEnvTime4_4ScrollBar.Value = (double)this.PCMS_TVAEnvTime4_1ScrollBar.Value;

                    }
                }
            }
        }

        /// <summary>
        /// This is the partial 2 version for TVAEnvTime4, using index 1. It mirrors the partial 1
        /// handler but is driven by box 2.
        /// </summary>
        private void PCMS_TVAEnvTime4_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvTime4_2TextBlock.Text = ((int)PCMS_TVAEnvTime4_2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].TVAEnvTime4 = (byte)PCMS_TVAEnvTime4_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime4", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].TVAEnvTime4, Sav_StudioSetPara.SelectedPart, 1);
                // The redraw only covers index 1. Other partials changed by the linking below are
                // redrawn by their own handlers.
                PCM_TVAEnvImageRendering(1);
                if (PartialSelectFlag)
                {
                    // When box 2 is unchecked, the other checked partials keep their values, even
                    // with linking on.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true) this.PCMS_TVAEnvTime4_1ScrollBar.Value = (double)this.PCMS_TVAEnvTime4_2ScrollBar.Value;
                        if (PCMS_PartialSelBox3.IsChecked == true) this.PCMS_TVAEnvTime4_3ScrollBar.Value = (double)this.PCMS_TVAEnvTime4_2ScrollBar.Value;
                        if (PCMS_PartialSelBox4.IsChecked == true) this.PCMS_TVAEnvTime4_4ScrollBar.Value = (double)this.PCMS_TVAEnvTime4_2ScrollBar.Value;

                    }
                }
            }
        }

        /// <summary>
        /// This is the partial 3 version for TVAEnvTime4. It stores at index 2 and sends the
        /// TVAEnvTime4 parameter for that partial.
        /// </summary>
        private void PCMS_TVAEnvTime4_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvTime4_3TextBlock.Text = ((int)PCMS_TVAEnvTime4_3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The truncation to byte happens here. A bar value of 12.9 is stored and sent as
                // 12.
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].TVAEnvTime4 = (byte)PCMS_TVAEnvTime4_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime4", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].TVAEnvTime4, Sav_StudioSetPara.SelectedPart, 2);
                PCM_TVAEnvImageRendering(2);
                if (PartialSelectFlag)
                {
                    // The copies go only to partials 1, 2 and 4. Each one changes only if its box
                    // is checked and the value differs from what that bar already holds.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true) this.PCMS_TVAEnvTime4_1ScrollBar.Value = (double)this.PCMS_TVAEnvTime4_3ScrollBar.Value;
                        if (PCMS_PartialSelBox2.IsChecked == true) this.PCMS_TVAEnvTime4_2ScrollBar.Value = (double)this.PCMS_TVAEnvTime4_3ScrollBar.Value;
                        if (PCMS_PartialSelBox4.IsChecked == true) this.PCMS_TVAEnvTime4_4ScrollBar.Value = (double)this.PCMS_TVAEnvTime4_3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// This is the partial 4 version for TVAEnvTime4, using index 3 and box 4.
        /// </summary>
        private void PCMS_TVAEnvTime4_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvTime4_4TextBlock.Text = ((int)PCMS_TVAEnvTime4_4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // The store must come before the send on the next line, because the send reads the
                // array rather than the bar.
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].TVAEnvTime4 = (byte)PCMS_TVAEnvTime4_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvTime4", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].TVAEnvTime4, Sav_StudioSetPara.SelectedPart, 3);
                PCM_TVAEnvImageRendering(3);
                if (PartialSelectFlag)
                {
                    // If linking is on but box 4 is unchecked, nothing is copied, even when all
                    // the other boxes are checked.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true) this.PCMS_TVAEnvTime4_1ScrollBar.Value = (double)this.PCMS_TVAEnvTime4_4ScrollBar.Value;
                        if (PCMS_PartialSelBox2.IsChecked == true) this.PCMS_TVAEnvTime4_2ScrollBar.Value = (double)this.PCMS_TVAEnvTime4_4ScrollBar.Value;
                        if (PCMS_PartialSelBox3.IsChecked == true) this.PCMS_TVAEnvTime4_3ScrollBar.Value = (double)this.PCMS_TVAEnvTime4_4ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// The TVAEnvLvl1 group starts here. It follows the same path, but writes the TVAEnvLvl1
        /// field and sends under the TVAEnvLvl1 name.
        /// </summary>
        private void PCMS_TVAEnvLvl1_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvLvl1_1TextBlock.Text = ((int)PCMS_TVAEnvLvl1_1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // This writes only the level field of partial index 0. The time fields of that
                // partial keep their stored values.
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].TVAEnvLvl1 = (byte)PCMS_TVAEnvLvl1_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvLvl1", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].TVAEnvLvl1, Sav_StudioSetPara.SelectedPart, 0);
                // The envelope image for partial index 0 is redrawn with the new level, and the
                // other partials' images are left as they are.
                PCM_TVAEnvImageRendering(0);
                if (PartialSelectFlag)
                {
                    // The linked copy starts from partial 1 only when box 1 is checked. The target
                    // bars then store and send through their own handlers.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true) this.PCMS_TVAEnvLvl1_2ScrollBar.Value = (double)this.PCMS_TVAEnvLvl1_1ScrollBar.Value;
                        if (PCMS_PartialSelBox3.IsChecked == true) this.PCMS_TVAEnvLvl1_3ScrollBar.Value = (double)this.PCMS_TVAEnvLvl1_1ScrollBar.Value;
                        if (PCMS_PartialSelBox4.IsChecked == true) this.PCMS_TVAEnvLvl1_4ScrollBar.Value = (double)this.PCMS_TVAEnvLvl1_1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// This is the partial 2 version for TVAEnvLvl1, using index 1 and box 2.
        /// </summary>
        private void PCMS_TVAEnvLvl1_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvLvl1_2TextBlock.Text = ((int)PCMS_TVAEnvLvl1_2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Index 1 is the second partial. The byte cast truncates in the same way as the
                // label above.
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].TVAEnvLvl1 = (byte)PCMS_TVAEnvLvl1_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvLvl1", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].TVAEnvLvl1, Sav_StudioSetPara.SelectedPart, 1);
                PCM_TVAEnvImageRendering(1);
                if (PartialSelectFlag)
                {
                    // When box 2 is checked, the value spreads to the checked boxes among 1, 3 and
                    // 4. An unchecked partial keeps its level.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true) this.PCMS_TVAEnvLvl1_1ScrollBar.Value = (double)this.PCMS_TVAEnvLvl1_2ScrollBar.Value;
                        if (PCMS_PartialSelBox3.IsChecked == true) this.PCMS_TVAEnvLvl1_3ScrollBar.Value = (double)this.PCMS_TVAEnvLvl1_2ScrollBar.Value;
                        if (PCMS_PartialSelBox4.IsChecked == true) this.PCMS_TVAEnvLvl1_4ScrollBar.Value = (double)this.PCMS_TVAEnvLvl1_2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// This is the partial 3 version for TVAEnvLvl1, using index 2 and box 3.
        /// </summary>
        private void PCMS_TVAEnvLvl1_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvLvl1_3TextBlock.Text = ((int)PCMS_TVAEnvLvl1_3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].TVAEnvLvl1 = (byte)PCMS_TVAEnvLvl1_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvLvl1", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].TVAEnvLvl1, Sav_StudioSetPara.SelectedPart, 2);
                // The redraw happens before any linked copy. The copies that follow trigger the
                // redraws for the other partials.
                PCM_TVAEnvImageRendering(2);
                if (PartialSelectFlag)
                {
                    // Linking from partial 3 needs box 3 checked. The targets are partials 1, 2
                    // and 4.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true) this.PCMS_TVAEnvLvl1_1ScrollBar.Value = (double)this.PCMS_TVAEnvLvl1_3ScrollBar.Value;
                        if (PCMS_PartialSelBox2.IsChecked == true) this.PCMS_TVAEnvLvl1_2ScrollBar.Value = (double)this.PCMS_TVAEnvLvl1_3ScrollBar.Value;
                        if (PCMS_PartialSelBox4.IsChecked == true) this.PCMS_TVAEnvLvl1_4ScrollBar.Value = (double)this.PCMS_TVAEnvLvl1_3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// This is the partial 4 version for TVAEnvLvl1, using index 3 and box 4.
        /// </summary>
        private void PCMS_TVAEnvLvl1_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvLvl1_4TextBlock.Text = ((int)PCMS_TVAEnvLvl1_4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // This stores into row SelectedPart, column 3. The send on the next line reads
                // back this same cell.
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].TVAEnvLvl1 = (byte)PCMS_TVAEnvLvl1_4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvLvl1", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].TVAEnvLvl1, Sav_StudioSetPara.SelectedPart, 3);
                PCM_TVAEnvImageRendering(3);
                if (PartialSelectFlag)
                {
                    // If box 4 is checked alone with no other box, nothing is copied, and only
                    // partial 4 changes.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true) this.PCMS_TVAEnvLvl1_1ScrollBar.Value = (double)this.PCMS_TVAEnvLvl1_4ScrollBar.Value;
                        if (PCMS_PartialSelBox2.IsChecked == true) this.PCMS_TVAEnvLvl1_2ScrollBar.Value = (double)this.PCMS_TVAEnvLvl1_4ScrollBar.Value;
                        if (PCMS_PartialSelBox3.IsChecked == true) this.PCMS_TVAEnvLvl1_3ScrollBar.Value = (double)this.PCMS_TVAEnvLvl1_4ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// The TVAEnvLvl2 group follows, with the same four-partial pattern on the TVAEnvLvl2
        /// field.
        /// </summary>
        private void PCMS_TVAEnvLvl2_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvLvl2_1TextBlock.Text = ((int)PCMS_TVAEnvLvl2_1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // Partial 1 level 2 is stored at index 0, and the name string on the next line
                // matches the field.
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].TVAEnvLvl2 = (byte)PCMS_TVAEnvLvl2_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvLvl2", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].TVAEnvLvl2, Sav_StudioSetPara.SelectedPart, 0);
                PCM_TVAEnvImageRendering(0);
                if (PartialSelectFlag)
                {
                    // Linking from partial 1 uses box 1. The targets are the TVAEnvLvl2 bars of
                    // partials 2 to 4.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true) this.PCMS_TVAEnvLvl2_2ScrollBar.Value = (double)this.PCMS_TVAEnvLvl2_1ScrollBar.Value;
                        if (PCMS_PartialSelBox3.IsChecked == true) this.PCMS_TVAEnvLvl2_3ScrollBar.Value = (double)this.PCMS_TVAEnvLvl2_1ScrollBar.Value;
                        if (PCMS_PartialSelBox4.IsChecked == true) this.PCMS_TVAEnvLvl2_4ScrollBar.Value = (double)this.PCMS_TVAEnvLvl2_1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// This is the partial 2 version for TVAEnvLvl2, using index 1 and box 2.
        /// </summary>
        private void PCMS_TVAEnvLvl2_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvLvl2_2TextBlock.Text = ((int)PCMS_TVAEnvLvl2_2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].TVAEnvLvl2 = (byte)PCMS_TVAEnvLvl2_2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvLvl2", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 1].TVAEnvLvl2, Sav_StudioSetPara.SelectedPart, 1);
                // Only partial index 1 is redrawn here. Each partial's image is refreshed by that
                // partial's own handler.
                PCM_TVAEnvImageRendering(1);
                if (PartialSelectFlag)
                {
                    // A value copied from here to bar 1 runs bar 1's handler, which stores and
                    // sends index 0 before control comes back.
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true) this.PCMS_TVAEnvLvl2_1ScrollBar.Value = (double)this.PCMS_TVAEnvLvl2_2ScrollBar.Value;
                        if (PCMS_PartialSelBox3.IsChecked == true) this.PCMS_TVAEnvLvl2_3ScrollBar.Value = (double)this.PCMS_TVAEnvLvl2_2ScrollBar.Value;
                        if (PCMS_PartialSelBox4.IsChecked == true) this.PCMS_TVAEnvLvl2_4ScrollBar.Value = (double)this.PCMS_TVAEnvLvl2_2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// This is the partial 3 version for TVAEnvLvl2, using index 2 and box 3.
        /// </summary>
        private void PCMS_TVAEnvLvl2_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvLvl2_3TextBlock.Text = ((int)PCMS_TVAEnvLvl2_3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // This writes the selected part's third partial. The byte cast drops any fraction
                // of the bar value.
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].TVAEnvLvl2 = (byte)PCMS_TVAEnvLvl2_3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvLvl2", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 2].TVAEnvLvl2, Sav_StudioSetPara.SelectedPart, 2);
                PCM_TVAEnvImageRendering(2);
                if (PartialSelectFlag)
                {
                    // The targets are partials 1, 2 and 4, each gated by its own box.
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true) this.PCMS_TVAEnvLvl2_1ScrollBar.Value = (double)this.PCMS_TVAEnvLvl2_3ScrollBar.Value;
                        if (PCMS_PartialSelBox2.IsChecked == true) this.PCMS_TVAEnvLvl2_2ScrollBar.Value = (double)this.PCMS_TVAEnvLvl2_3ScrollBar.Value;
                        if (PCMS_PartialSelBox4.IsChecked == true) this.PCMS_TVAEnvLvl2_4ScrollBar.Value = (double)this.PCMS_TVAEnvLvl2_3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// This is the partial 4 version for TVAEnvLvl2, using index 3 and box 4.
        /// </summary>
        private void PCMS_TVAEnvLvl2_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvLvl2_4TextBlock.Text = ((int)PCMS_TVAEnvLvl2_4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].TVAEnvLvl2 = (byte)PCMS_TVAEnvLvl2_4ScrollBar.Value;
                // The send uses the TVAEnvLvl2 name with partial 3, which matches the cell stored
                // just above.
                SendPCMSParaMIDIData("PCMS_TVAEnvLvl2", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 3].TVAEnvLvl2, Sav_StudioSetPara.SelectedPart, 3);
                PCM_TVAEnvImageRendering(3);
                if (PartialSelectFlag)
                {
                    // Linking from partial 4 updates partials 1 to 3 when their boxes are checked.
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox1.IsChecked == true) this.PCMS_TVAEnvLvl2_1ScrollBar.Value = (double)this.PCMS_TVAEnvLvl2_4ScrollBar.Value;
                        if (PCMS_PartialSelBox2.IsChecked == true) this.PCMS_TVAEnvLvl2_2ScrollBar.Value = (double)this.PCMS_TVAEnvLvl2_4ScrollBar.Value;
                        if (PCMS_PartialSelBox3.IsChecked == true) this.PCMS_TVAEnvLvl2_3ScrollBar.Value = (double)this.PCMS_TVAEnvLvl2_4ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// This is the TVAEnvLvl3 handler for partial 1, using index 0 and box 1. It follows the
        /// same store, send, render and link order as the others.
        /// </summary>
        private void PCMS_TVAEnvLvl3_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.PCMS_TVAEnvLvl3_1TextBlock.Text = ((int)PCMS_TVAEnvLvl3_1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                // This stores level 3 of partial index 0 for the selected part. The value is
                // truncated to a byte in the same way as the label.
                this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].TVAEnvLvl3 = (byte)PCMS_TVAEnvLvl3_1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVAEnvLvl3", this.Sav_PCMS_TVA[(int)Sav_StudioSetPara.SelectedPart, 0].TVAEnvLvl3, Sav_StudioSetPara.SelectedPart, 0);
                PCM_TVAEnvImageRendering(0);
                if (PartialSelectFlag)
                {
                    // The copies go to the TVAEnvLvl3 bars of partials 2 to 4. Each target's
                    // handler stores and sends for its own partial and redraws its image.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        if (PCMS_PartialSelBox2.IsChecked == true) this.PCMS_TVAEnvLvl3_2ScrollBar.Value = (double)this.PCMS_TVAEnvLvl3_1ScrollBar.Value;
                        if (PCMS_PartialSelBox3.IsChecked == true) this.PCMS_TVAEnvLvl3_3ScrollBar.Value = (double)this.PCMS_TVAEnvLvl3_1ScrollBar.Value;
                        if (PCMS_PartialSelBox4.IsChecked == true) this.PCMS_TVAEnvLvl3_4ScrollBar.Value = (double)this.PCMS_TVAEnvLvl3_1ScrollBar.Value;
                    }
                }
            }
        }

    }

}
