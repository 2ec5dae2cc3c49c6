/*
 * Handles the step-value scroll bars of a step LFO, with one bar per step and partial, for steps
 * four to seven across partials indexed 0 to 3. Each handler shows the bar's value as a signed
 * offset from 36. Unless ParaDataSetFlag is set, it also writes the value as a byte into
 * Sav_PCMS_StepLFO for the selected part and its partial, passes it to SendPCMSStepLFOMIDIData
 * with the step's name, and redraws that partial's LFO image. When PartialSelectFlag is set and
 * the handler's own partial box is checked, it copies the value to the same step's bar on every
 * other checked partial, which runs that bar's handler in turn. All handlers share the selected
 * part from Sav_StudioSetPara and the two flags, so these must be set before any bar moves.
 */
using System.Windows.Controls;
using System.Windows;

namespace Integra_7Editor {
    public partial class MainWindow {

        /// <summary>
        /// Step 4 for partial index 1, the second bar. The label shows Value minus 36: a value of
        /// 36 shows 0, 30 shows -6 and 40 shows +4. The plus sign is added only above 36, because
        /// ToString already prints the minus sign for negative results.
        /// </summary>
        private void PCMS_StepLFOStep04_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            // The test uses the truncated integer, so a fractional Value such as 36.7 counts as 36
            // and shows 0 with no plus sign.
            if ((int)PCMS_StepLFOStep04_2ScrollBar.Value <= 36) {
                PCMS_StepLFOStep04_2TextBlock.Text = ((int)PCMS_StepLFOStep04_2ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep04_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep04_2ScrollBar.Value - 36).ToString();
            }

            // With ParaDataSetFlag set, only the label changes. The array, the outgoing data and
            // the image stay as they were, so setting bars from code while the flag is on sends
            // nothing.
            if (ParaDataSetFlag == false) {

                // The value is stored first because the next call reads it back from this array
                // element, not from the bar. The byte cast drops any fraction of Value.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step04 = (byte)PCMS_StepLFOStep04_2ScrollBar.Value;
                // The string names the step parameter. Part and partial index are passed alongside
                // it, so the send uses the same slot that was just written.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep04", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step04, Sav_StudioSetPara.SelectedPart, 1);
                // Redraws only the image for partial index 1, which matches the slot written
                // above.
                PCMS_StepLFOImageRendering(1);

                // Copying needs both the global flag and this partial's own box. If box 2 is
                // unchecked, moving this bar never changes the others, even when they are checked.
                if (PartialSelectFlag == true) {
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            // Setting Value raises the target bar's ValueChanged, so that partial
                            // is stored, sent and redrawn too. Example: boxes 1, 2 and 4 are
                            // checked and bar 2 moves to 40. Bar 1 becomes 40, and its handler
                            // sends partial 0 and sets bar 4 to 40, which sends partial 3. When
                            // control returns here, bar 4 already holds 40, so no second change
                            // event fires and each partial is sent once.
                            PCMS_StepLFOStep04_1ScrollBar.Value = PCMS_StepLFOStep04_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_StepLFOStep04_3ScrollBar.Value = PCMS_StepLFOStep04_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_StepLFOStep04_4ScrollBar.Value = PCMS_StepLFOStep04_2ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 4 for partial index 2. It follows the same sequence as the handler above, with box
        /// 3 as the gate and bars 1, 2 and 4 as the copy targets.
        /// </summary>
        private void PCMS_StepLFOStep04_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            // Same mapping as the other bars: a value of 37 shows +1 and a value of 0 shows -36.
            if ((int)PCMS_StepLFOStep04_3ScrollBar.Value <= 36) {
                PCMS_StepLFOStep04_3TextBlock.Text = ((int)PCMS_StepLFOStep04_3ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep04_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep04_3ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false) {

                // In every handler, the array's second index is one less than the bar's suffix, so
                // bar _3 writes slot 2.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step04 = (byte)PCMS_StepLFOStep04_3ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep04", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step04, Sav_StudioSetPara.SelectedPart, 2);
                // Only partial 2's image is redrawn here. Images for the other partials are
                // redrawn by their own handlers when the copies below change those bars.
                PCMS_StepLFOImageRendering(2);

                if (PartialSelectFlag == true) {
                    // Box 3 belongs to this bar. Unchecking it turns this bar into a source that
                    // does not propagate, while the other bars can still copy into it.
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            // Bar 1 is set only if its own box is checked, so an unchecked partial
                            // keeps its value.
                            PCMS_StepLFOStep04_1ScrollBar.Value = PCMS_StepLFOStep04_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_StepLFOStep04_2ScrollBar.Value = PCMS_StepLFOStep04_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_StepLFOStep04_4ScrollBar.Value = PCMS_StepLFOStep04_3ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 4 for partial index 3, the fourth bar. Box 4 gates copying to bars 1, 2 and 3.
        /// </summary>
        private void PCMS_StepLFOStep04_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            if ((int)PCMS_StepLFOStep04_4ScrollBar.Value <= 36) {
                PCMS_StepLFOStep04_4TextBlock.Text = ((int)PCMS_StepLFOStep04_4ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep04_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep04_4ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false) {

                // Slot 3 is the highest partial index that any handler here writes.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step04 = (byte)PCMS_StepLFOStep04_4ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep04", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step04, Sav_StudioSetPara.SelectedPart, 3);
                PCMS_StepLFOImageRendering(3);

                if (PartialSelectFlag == true) {
                    // If box 4 is checked but none of the others are, nothing is copied and only
                    // partial 3 is sent.
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_StepLFOStep04_1ScrollBar.Value = PCMS_StepLFOStep04_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_StepLFOStep04_2ScrollBar.Value = PCMS_StepLFOStep04_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_StepLFOStep04_3ScrollBar.Value = PCMS_StepLFOStep04_4ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 5 for partial index 0, the first bar. When box 1 is checked, it copies to bars 2, 3
        /// and 4. Its writes go to the Step05 field and the sends use the Step05 name.
        /// </summary>
        private void PCMS_StepLFOStep05_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            // At a value of exactly 36 the first branch runs and the label reads 0. Any value
            // above 36 gets a leading plus sign.
            if ((int)PCMS_StepLFOStep05_1ScrollBar.Value <= 36) {
                PCMS_StepLFOStep05_1TextBlock.Text = ((int)PCMS_StepLFOStep05_1ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep05_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep05_1ScrollBar.Value - 36).ToString();
            }

            // When the flag is set, the label above is still refreshed. This keeps the displayed
            // number in step with the bar even while nothing is stored or sent.
            if (ParaDataSetFlag == false) {

                // The byte cast keeps the raw bar value, so the stored number is the unshifted
                // one. A label of -6 corresponds to a stored 30.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step05 = (byte)PCMS_StepLFOStep05_1ScrollBar.Value;
                // The Step05 field is passed, and it was written on the line above. Reordering
                // these two lines would send the previous value instead.
                SendPCMSStepLFOMIDIData("PCMS_LFOStep05", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step05, Sav_StudioSetPara.SelectedPart, 0);
                PCMS_StepLFOImageRendering(0);

                if (PartialSelectFlag == true) {
                    // Box 1 is this partial's own gate. The inner checks then select which of
                    // partials 2 to 4 receive the value.
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_StepLFOStep05_2ScrollBar.Value = PCMS_StepLFOStep05_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_StepLFOStep05_3ScrollBar.Value = PCMS_StepLFOStep05_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_StepLFOStep05_4ScrollBar.Value = PCMS_StepLFOStep05_1ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 5 for partial index 1. Box 2 gates copying to bars 1, 3 and 4.
        /// </summary>
        private void PCMS_StepLFOStep05_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            if ((int)PCMS_StepLFOStep05_2ScrollBar.Value <= 36) {
                PCMS_StepLFOStep05_2TextBlock.Text = ((int)PCMS_StepLFOStep05_2ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep05_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep05_2ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false) {

                // Slot 1 in Sav_PCMS_StepLFO, indexed by the currently selected part, receives the
                // new Step05 value.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step05 = (byte)PCMS_StepLFOStep05_2ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep05", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step05, Sav_StudioSetPara.SelectedPart, 1);
                PCMS_StepLFOImageRendering(1);

                if (PartialSelectFlag == true) {
                    // The copy happens only when box 2 is checked, even if bars 1, 3 and 4 have
                    // their boxes checked.
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_StepLFOStep05_1ScrollBar.Value = PCMS_StepLFOStep05_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_StepLFOStep05_3ScrollBar.Value = PCMS_StepLFOStep05_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_StepLFOStep05_4ScrollBar.Value = PCMS_StepLFOStep05_2ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 5 for partial index 2. Box 3 gates copying to bars 1, 2 and 4.
        /// </summary>
        private void PCMS_StepLFOStep05_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            if ((int)PCMS_StepLFOStep05_3ScrollBar.Value <= 36) {
                PCMS_StepLFOStep05_3TextBlock.Text = ((int)PCMS_StepLFOStep05_3ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep05_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep05_3ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false) {

                // The value is written under the part from Sav_StudioSetPara at the moment of the
                // change. If the selected part differs, a different row is updated.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step05 = (byte)PCMS_StepLFOStep05_3ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep05", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step05, Sav_StudioSetPara.SelectedPart, 2);
                PCMS_StepLFOImageRendering(2);

                if (PartialSelectFlag == true) {
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            // Changing bar 1 runs its handler, and that handler may in turn set
                            // bars 2 and 4 before control returns to the next check.
                            PCMS_StepLFOStep05_1ScrollBar.Value = PCMS_StepLFOStep05_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_StepLFOStep05_2ScrollBar.Value = PCMS_StepLFOStep05_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_StepLFOStep05_4ScrollBar.Value = PCMS_StepLFOStep05_3ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 5 for partial index 3. Box 4 gates copying to bars 1, 2 and 3.
        /// </summary>
        private void PCMS_StepLFOStep05_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            if ((int)PCMS_StepLFOStep05_4ScrollBar.Value <= 36) {
                PCMS_StepLFOStep05_4TextBlock.Text = ((int)PCMS_StepLFOStep05_4ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep05_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep05_4ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false) {

                // Stores the value in slot 3 so that the send on the next line reads it.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step05 = (byte)PCMS_StepLFOStep05_4ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep05", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step05, Sav_StudioSetPara.SelectedPart, 3);
                PCMS_StepLFOImageRendering(3);

                if (PartialSelectFlag == true) {
                    // When PartialSelectFlag is false, this block is skipped whatever the boxes
                    // show, and only partial 3 changes.
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_StepLFOStep05_1ScrollBar.Value = PCMS_StepLFOStep05_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_StepLFOStep05_2ScrollBar.Value = PCMS_StepLFOStep05_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_StepLFOStep05_3ScrollBar.Value = PCMS_StepLFOStep05_4ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 6 for partial index 0. It follows the same sequence as the other handlers, but
        /// stores and sends the Step06 field under the Step06 name.
        /// </summary>
        private void PCMS_StepLFOStep06_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            // Example: a value of 48 fails this test and shows +12, while 24 passes it and shows
            // -12.
            if ((int)PCMS_StepLFOStep06_1ScrollBar.Value <= 36) {
                PCMS_StepLFOStep06_1TextBlock.Text = ((int)PCMS_StepLFOStep06_1ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep06_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep06_1ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false) {

                // Writes the Step06 value of slot 0 for the selected part.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step06 = (byte)PCMS_StepLFOStep06_1ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep06", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step06, Sav_StudioSetPara.SelectedPart, 0);
                // Image index 0 matches the slot written two lines above.
                PCMS_StepLFOImageRendering(0);

                if (PartialSelectFlag == true) {
                    // Box 1 must be checked for this bar's movement to reach partials 2 to 4.
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_StepLFOStep06_2ScrollBar.Value = PCMS_StepLFOStep06_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_StepLFOStep06_3ScrollBar.Value = PCMS_StepLFOStep06_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_StepLFOStep06_4ScrollBar.Value = PCMS_StepLFOStep06_1ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 6 for partial index 1. Box 2 gates copying to bars 1, 3 and 4.
        /// </summary>
        private void PCMS_StepLFOStep06_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            if ((int)PCMS_StepLFOStep06_2ScrollBar.Value <= 36) {
                PCMS_StepLFOStep06_2TextBlock.Text = ((int)PCMS_StepLFOStep06_2ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep06_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep06_2ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false) {

                // The value goes to slot 1 of the selected part, before it is sent.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step06 = (byte)PCMS_StepLFOStep06_2ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep06", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step06, Sav_StudioSetPara.SelectedPart, 1);
                PCMS_StepLFOImageRendering(1);

                if (PartialSelectFlag == true) {
                    // The partial's own box gates copying here, just as in the other handlers.
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_StepLFOStep06_1ScrollBar.Value = PCMS_StepLFOStep06_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_StepLFOStep06_3ScrollBar.Value = PCMS_StepLFOStep06_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_StepLFOStep06_4ScrollBar.Value = PCMS_StepLFOStep06_2ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 6 for partial index 2. Box 3 gates copying to bars 1, 2 and 4.
        /// </summary>
        private void PCMS_StepLFOStep06_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            if ((int)PCMS_StepLFOStep06_3ScrollBar.Value <= 36) {
                PCMS_StepLFOStep06_3TextBlock.Text = ((int)PCMS_StepLFOStep06_3ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep06_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep06_3ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false) {

                // The value is stored in slot 2 under the Step06 field.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step06 = (byte)PCMS_StepLFOStep06_3ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep06", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step06, Sav_StudioSetPara.SelectedPart, 2);
                PCMS_StepLFOImageRendering(2);

                if (PartialSelectFlag == true) {
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_StepLFOStep06_1ScrollBar.Value = PCMS_StepLFOStep06_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            // Setting bar 2 to the same value it already holds raises no change,
                            // so no duplicate send occurs for partial 1.
                            PCMS_StepLFOStep06_2ScrollBar.Value = PCMS_StepLFOStep06_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_StepLFOStep06_4ScrollBar.Value = PCMS_StepLFOStep06_3ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 6 for partial index 3. Box 4 gates copying to bars 1, 2 and 3.
        /// </summary>
        private void PCMS_StepLFOStep06_4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            if ((int)PCMS_StepLFOStep06_4ScrollBar.Value <= 36) {
                PCMS_StepLFOStep06_4TextBlock.Text = ((int)PCMS_StepLFOStep06_4ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep06_4TextBlock.Text = "+" + ((int)PCMS_StepLFOStep06_4ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false) {

                // The value is stored in slot 3, and the send on the next line reads it back from
                // there.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step06 = (byte)PCMS_StepLFOStep06_4ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep06", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 3].Step06, Sav_StudioSetPara.SelectedPart, 3);
                PCMS_StepLFOImageRendering(3);

                if (PartialSelectFlag == true) {
                    // Copying starts only when box 4 is checked and PartialSelectFlag is set.
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_StepLFOStep06_1ScrollBar.Value = PCMS_StepLFOStep06_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_StepLFOStep06_2ScrollBar.Value = PCMS_StepLFOStep06_4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_StepLFOStep06_3ScrollBar.Value = PCMS_StepLFOStep06_4ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 7 for partial index 0. It stores and sends the Step07 field, and box 1 gates
        /// copying to bars 2, 3 and 4.
        /// </summary>
        private void PCMS_StepLFOStep07_1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            // For example, a value of 36 shows 0, 35 shows -1 and 72 shows +36.
            if ((int)PCMS_StepLFOStep07_1ScrollBar.Value <= 36) {
                PCMS_StepLFOStep07_1TextBlock.Text = ((int)PCMS_StepLFOStep07_1ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep07_1TextBlock.Text = "+" + ((int)PCMS_StepLFOStep07_1ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false) {

                // Writes slot 0's Step07 value for the selected part.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step07 = (byte)PCMS_StepLFOStep07_1ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep07", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 0].Step07, Sav_StudioSetPara.SelectedPart, 0);
                PCMS_StepLFOImageRendering(0);

                if (PartialSelectFlag == true) {
                    // Copies go out only when box 1 is checked. Each target must also have its own
                    // box checked.
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_StepLFOStep07_2ScrollBar.Value = PCMS_StepLFOStep07_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_StepLFOStep07_3ScrollBar.Value = PCMS_StepLFOStep07_1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_StepLFOStep07_4ScrollBar.Value = PCMS_StepLFOStep07_1ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 7 for partial index 1. Box 2 gates copying to bars 1, 3 and 4.
        /// </summary>
        private void PCMS_StepLFOStep07_2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            if ((int)PCMS_StepLFOStep07_2ScrollBar.Value <= 36) {
                PCMS_StepLFOStep07_2TextBlock.Text = ((int)PCMS_StepLFOStep07_2ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep07_2TextBlock.Text = "+" + ((int)PCMS_StepLFOStep07_2ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false) {

                // Stores the value in slot 1 before it is sent and the image for partial 1 is
                // redrawn.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step07 = (byte)PCMS_StepLFOStep07_2ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep07", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 1].Step07, Sav_StudioSetPara.SelectedPart, 1);
                PCMS_StepLFOImageRendering(1);

                if (PartialSelectFlag == true) {
                    // Each copy below runs that bar's own handler, which sends that partial's
                    // Step07 value.
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_StepLFOStep07_1ScrollBar.Value = PCMS_StepLFOStep07_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_StepLFOStep07_3ScrollBar.Value = PCMS_StepLFOStep07_2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_StepLFOStep07_4ScrollBar.Value = PCMS_StepLFOStep07_2ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Step 7 for partial index 2. Box 3 gates copying to bars 1, 2 and 4.
        /// </summary>
        private void PCMS_StepLFOStep07_3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {

            if ((int)PCMS_StepLFOStep07_3ScrollBar.Value <= 36) {
                PCMS_StepLFOStep07_3TextBlock.Text = ((int)PCMS_StepLFOStep07_3ScrollBar.Value - 36).ToString();
            } else {
                PCMS_StepLFOStep07_3TextBlock.Text = "+" + ((int)PCMS_StepLFOStep07_3ScrollBar.Value - 36).ToString();
            }

            if (ParaDataSetFlag == false) {

                // Slot 2 receives the new Step07 value under the selected part.
                Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step07 = (byte)PCMS_StepLFOStep07_3ScrollBar.Value;
                SendPCMSStepLFOMIDIData("PCMS_LFOStep07", Sav_PCMS_StepLFO[Sav_StudioSetPara.SelectedPart, 2].Step07, Sav_StudioSetPara.SelectedPart, 2);
                // Redraws the image for partial 2, which matches the slot just written.
                PCMS_StepLFOImageRendering(2);

                // When ParaDataSetFlag is clear but PartialSelectFlag is false, only partial 2 is
                // stored, sent and redrawn.
                if (PartialSelectFlag == true) {
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_StepLFOStep07_1ScrollBar.Value = PCMS_StepLFOStep07_3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_StepLFOStep07_2ScrollBar.Value = PCMS_StepLFOStep07_3ScrollBar.Value;
                        }
                        // Bar 4 is the last target. If the earlier copies already set it through
                        // bar 1's or bar 2's handler, it holds the same value and no further event
                        // fires.
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_StepLFOStep07_4ScrollBar.Value = PCMS_StepLFOStep07_3ScrollBar.Value;
                        }
                    }
                }
            }
        }
    }
}
