/*
 * Keeps the PCMS LFO fade mode, fade time and key trigger controls, plus partial 4's delay-time
 * key-follow box, in step with the stored tone data and the synthesizer. Every handler follows one
 * order. It writes the new value into Sav_PCMS_LFO at the selected part, its own partial index (0
 * to 3) and the common block's LFO_Current. It then passes the same value to
 * SendPCMSLFOParaMIDIData under a parameter name string. When PartialSelectFlag is set and both
 * the handler's own partial box and another partial box are checked, it copies the value into that
 * partial's control, whose change event runs that partial's handler in turn.
 */
using System;

using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor {
    public partial class MainWindow : Window, IDisposable {

        /// <summary>
        /// Handles partial 4 (index 3) only. The combo box's SelectedIndex is used directly as the
        /// parameter value, so the order of items in the list is the order of values stored and
        /// sent.
        /// </summary>
        private void PCMS_LFODelayTimeKF4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].DelayTimeKF = (byte)PCMS_LFODelayTimeKF4ComboBox.SelectedIndex;

            // The MIDI call takes the raw int index while the store takes it cast to byte. Both
            // are read from the same control in the same handler, so they agree for indices 0 to
            // 255.
            SendPCMSLFOParaMIDIData("PCMS_LFODelayTimeKF", PCMS_LFODelayTimeKF4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                // Each copy needs both this partial's box and the target's box checked. If the
                // source box is unchecked, the change stays local even when other boxes are
                // checked.
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) {
                    // Setting SelectedIndex on partial 1's combo box raises its SelectionChanged
                    // handler, which stores and sends the value for index 0 before control returns
                    // here.
                    PCMS_LFODelayTimeKF1ComboBox.SelectedIndex = PCMS_LFODelayTimeKF4ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) {
                    PCMS_LFODelayTimeKF2ComboBox.SelectedIndex = PCMS_LFODelayTimeKF4ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) {
                    PCMS_LFODelayTimeKF3ComboBox.SelectedIndex = PCMS_LFODelayTimeKF4ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Fade mode handler for partial 1 (index 0). It uses the same store, send, copy order as
        /// the other fade mode handlers and differs only in partial index and copy targets.
        /// </summary>
        private void PCMS_LFOFadeMode1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].FadeMode = (byte)PCMS_LFOFadeMode1ComboBox.SelectedIndex;

            // Partial index 0 and the current LFO number go with the selected part, so the message
            // targets the same slot just written in the work area.
            SendPCMSLFOParaMIDIData("PCMS_LFOFadeMode", PCMS_LFOFadeMode1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                // Targets are visited in partial order 2, 3, 4. Each assignment runs that
                // partial's handler at once, and that handler may itself copy on to other checked
                // partials. When this code reaches those partials later they already hold the
                // value, so WPF raises no second SelectionChanged and no partial is sent twice.
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) {
                    PCMS_LFOFadeMode2ComboBox.SelectedIndex = PCMS_LFOFadeMode1ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) {
                    PCMS_LFOFadeMode3ComboBox.SelectedIndex = PCMS_LFOFadeMode1ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) {
                    PCMS_LFOFadeMode4ComboBox.SelectedIndex = PCMS_LFOFadeMode1ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Fade mode handler for partial 2 (index 1), the counterpart of partial 1's handler with
        /// its copy targets shifted.
        /// </summary>
        private void PCMS_LFOFadeMode2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].FadeMode = (byte)PCMS_LFOFadeMode2ComboBox.SelectedIndex;

            SendPCMSLFOParaMIDIData("PCMS_LFOFadeMode", PCMS_LFOFadeMode2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                // Worked case with boxes 1, 2 and 4 checked: this handler stores and sends for
                // index 1, then sets partial 1. Partial 1's handler sends for index 0 and itself
                // sets partial 4 (index 3), so the later check here for partial 4 finds an equal
                // value and raises nothing.
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) {
                    PCMS_LFOFadeMode1ComboBox.SelectedIndex = PCMS_LFOFadeMode2ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) {
                    PCMS_LFOFadeMode3ComboBox.SelectedIndex = PCMS_LFOFadeMode2ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) {
                    PCMS_LFOFadeMode4ComboBox.SelectedIndex = PCMS_LFOFadeMode2ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Fade mode handler for partial 3 (index 2). Copies skip box 3 itself and go to partials
        /// 1, 2 and 4.
        /// </summary>
        private void PCMS_LFOFadeMode3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].FadeMode = (byte)PCMS_LFOFadeMode3ComboBox.SelectedIndex;

            SendPCMSLFOParaMIDIData("PCMS_LFOFadeMode", PCMS_LFOFadeMode3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) {
                    PCMS_LFOFadeMode1ComboBox.SelectedIndex = PCMS_LFOFadeMode3ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) {
                    PCMS_LFOFadeMode2ComboBox.SelectedIndex = PCMS_LFOFadeMode3ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) {
                    PCMS_LFOFadeMode4ComboBox.SelectedIndex = PCMS_LFOFadeMode3ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Fade mode handler for partial 4 (index 3), the mirror of the three above.
        /// </summary>
        private void PCMS_LFOFadeMode4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].FadeMode = (byte)PCMS_LFOFadeMode4ComboBox.SelectedIndex;

            SendPCMSLFOParaMIDIData("PCMS_LFOFadeMode", PCMS_LFOFadeMode4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) {
                    PCMS_LFOFadeMode1ComboBox.SelectedIndex = PCMS_LFOFadeMode4ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) {
                    PCMS_LFOFadeMode2ComboBox.SelectedIndex = PCMS_LFOFadeMode4ComboBox.SelectedIndex;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) {
                    PCMS_LFOFadeMode3ComboBox.SelectedIndex = PCMS_LFOFadeMode4ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Fade time handler for partial 1 (index 0). Unlike the combo handlers it also refreshes a
        /// text block. It fires on any change of Value, including assignments made by the copy code
        /// in the other fade time handlers.
        /// </summary>
        private void PCMS_LFOFadeTime1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            // The double is truncated toward zero for display, so 63.7 shows as 63. The byte cast
            // for storage and the int cast for sending truncate the same way, so the shown, stored
            // and sent numbers match.
            PCMS_LFOFadeTime1TextBlock.Text = ((int)PCMS_LFOFadeTime1ScrollBar.Value).ToString();

            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].FadeTime = (byte)PCMS_LFOFadeTime1ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOFadeTime", (int)PCMS_LFOFadeTime1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                // The raw double is copied rather than the truncated number, so each target scroll
                // bar receives the same position and its own handler truncates it identically.
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) {
                    PCMS_LFOFadeTime2ScrollBar.Value = PCMS_LFOFadeTime1ScrollBar.Value;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) {
                    PCMS_LFOFadeTime3ScrollBar.Value = PCMS_LFOFadeTime1ScrollBar.Value;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) {
                    PCMS_LFOFadeTime4ScrollBar.Value = PCMS_LFOFadeTime1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Fade time handler for partial 2 (index 1). Each step matches partial 1's handler, using
        /// index 1 and its own text block.
        /// </summary>
        private void PCMS_LFOFadeTime2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            PCMS_LFOFadeTime2TextBlock.Text = ((int)PCMS_LFOFadeTime2ScrollBar.Value).ToString();

            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].FadeTime = (byte)PCMS_LFOFadeTime2ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOFadeTime", (int)PCMS_LFOFadeTime2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) {
                    PCMS_LFOFadeTime1ScrollBar.Value = PCMS_LFOFadeTime2ScrollBar.Value;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) {
                    PCMS_LFOFadeTime3ScrollBar.Value = PCMS_LFOFadeTime2ScrollBar.Value;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) {
                    PCMS_LFOFadeTime4ScrollBar.Value = PCMS_LFOFadeTime2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Fade time handler for partial 3 (index 2); copies go to partials 1, 2 and 4.
        /// </summary>
        private void PCMS_LFOFadeTime3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            PCMS_LFOFadeTime3TextBlock.Text = ((int)PCMS_LFOFadeTime3ScrollBar.Value).ToString();

            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].FadeTime = (byte)PCMS_LFOFadeTime3ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOFadeTime", (int)PCMS_LFOFadeTime3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) {
                    PCMS_LFOFadeTime1ScrollBar.Value = PCMS_LFOFadeTime3ScrollBar.Value;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) {
                    PCMS_LFOFadeTime2ScrollBar.Value = PCMS_LFOFadeTime3ScrollBar.Value;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) {
                    PCMS_LFOFadeTime4ScrollBar.Value = PCMS_LFOFadeTime3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Fade time handler for partial 4 (index 3), the mirror of the three above.
        /// </summary>
        private void PCMS_LFOFadeTime4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            PCMS_LFOFadeTime4TextBlock.Text = ((int)PCMS_LFOFadeTime4ScrollBar.Value).ToString();

            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].FadeTime = (byte)PCMS_LFOFadeTime4ScrollBar.Value;
            SendPCMSLFOParaMIDIData("PCMS_LFOFadeTime", (int)PCMS_LFOFadeTime4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                // No ValueChanged is raised when a target scroll bar already holds the same Value.
                // That equality is what ends the chain of handlers calling each other through
                // these copies.
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) {
                    PCMS_LFOFadeTime1ScrollBar.Value = PCMS_LFOFadeTime4ScrollBar.Value;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) {
                    PCMS_LFOFadeTime2ScrollBar.Value = PCMS_LFOFadeTime4ScrollBar.Value;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) {
                    PCMS_LFOFadeTime3ScrollBar.Value = PCMS_LFOFadeTime4ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Key trigger off for partial 1. Only the Checked event is handled, so a button being
        /// unchecked does nothing here. The state change is stored and sent by whichever button
        /// becomes checked. Off is stored as false and sent as 0.
        /// </summary>
        private void PCMS_LFOKeyTriggerOff1RadioBtn_Checked(object sender, RoutedEventArgs e) {
            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].KeyTrigger = false;

            // The value 0 is a literal rather than read from a control, because each button stands
            // for one fixed value.
            SendPCMSLFOParaMIDIData("PCMS_LFOKeyTrigger", 0, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                // Copying checks the matching Off button of each linked partial. This raises that
                // button's Checked handler only if it was not already checked.
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) {
                    PCMS_LFOKeyTriggerOff2RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) {
                    PCMS_LFOKeyTriggerOff3RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) {
                    PCMS_LFOKeyTriggerOff4RadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Key trigger on for partial 1: stores true and sends 1, the counterpart of the Off
        /// handler for index 0.
        /// </summary>
        private void PCMS_LFOKeyTriggerOn1RadioBtn_Checked(object sender, RoutedEventArgs e) {
            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].KeyTrigger = true;

            SendPCMSLFOParaMIDIData("PCMS_LFOKeyTrigger", 1, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                // Mirrors the Off copy: linked partials get their On button checked, which runs
                // their On handlers and sends 1 for each of them.
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) {
                    PCMS_LFOKeyTriggerOn2RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) {
                    PCMS_LFOKeyTriggerOn3RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox1.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) {
                    PCMS_LFOKeyTriggerOn4RadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Key trigger off for partial 2 (index 1); copies go to partials 1, 3 and 4.
        /// </summary>
        private void PCMS_LFOKeyTriggerOff2RadioBtn_Checked(object sender, RoutedEventArgs e) {
            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].KeyTrigger = false;

            SendPCMSLFOParaMIDIData("PCMS_LFOKeyTrigger", 0, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) {
                    PCMS_LFOKeyTriggerOff1RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) {
                    PCMS_LFOKeyTriggerOff3RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) {
                    PCMS_LFOKeyTriggerOff4RadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Key trigger on for partial 2 (index 1), the counterpart of the Off handler above.
        /// </summary>
        private void PCMS_LFOKeyTriggerOn2RadioBtn_Checked(object sender, RoutedEventArgs e) {
            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].KeyTrigger = true;

            SendPCMSLFOParaMIDIData("PCMS_LFOKeyTrigger", 1, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) {
                    PCMS_LFOKeyTriggerOn1RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) {
                    PCMS_LFOKeyTriggerOn3RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox2.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) {
                    PCMS_LFOKeyTriggerOn4RadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Key trigger off for partial 3 (index 2); copies go to partials 1, 2 and 4.
        /// </summary>
        private void PCMS_LFOKeyTriggerOff3RadioBtn_Checked(object sender, RoutedEventArgs e) {
            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].KeyTrigger = false;

            SendPCMSLFOParaMIDIData("PCMS_LFOKeyTrigger", 0, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) {
                    PCMS_LFOKeyTriggerOff1RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) {
                    PCMS_LFOKeyTriggerOff2RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) {
                    PCMS_LFOKeyTriggerOff4RadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Key trigger on for partial 3 (index 2), the counterpart of the Off handler above.
        /// </summary>
        private void PCMS_LFOKeyTriggerOn3RadioBtn_Checked(object sender, RoutedEventArgs e) {
            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].KeyTrigger = true;

            SendPCMSLFOParaMIDIData("PCMS_LFOKeyTrigger", 1, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) {
                    PCMS_LFOKeyTriggerOn1RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) {
                    PCMS_LFOKeyTriggerOn2RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox3.IsChecked == true && PCMS_PartialSelBox4.IsChecked == true) {
                    PCMS_LFOKeyTriggerOn4RadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Key trigger off for partial 4 (index 3); copies go to partials 1, 2 and 3.
        /// </summary>
        private void PCMS_LFOKeyTriggerOff4RadioBtn_Checked(object sender, RoutedEventArgs e) {
            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].KeyTrigger = false;

            SendPCMSLFOParaMIDIData("PCMS_LFOKeyTrigger", 0, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) {
                    PCMS_LFOKeyTriggerOff1RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) {
                    PCMS_LFOKeyTriggerOff2RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) {
                    PCMS_LFOKeyTriggerOff3RadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Key trigger on for partial 4 (index 3). Like every handler here, it reads SelectedPart
        /// and LFO_Current at call time, so switching part or LFO before a click changes which slot
        /// is written and sent.
        /// </summary>
        private void PCMS_LFOKeyTriggerOn4RadioBtn_Checked(object sender, RoutedEventArgs e) {
            //ワーク領域にもセットしておく
            Sav_PCMS_LFO[Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current].KeyTrigger = true;

            SendPCMSLFOParaMIDIData("PCMS_LFOKeyTrigger", 1, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMS_Common[Sav_StudioSetPara.SelectedPart].LFO_Current);

            //部分選択処理
            if (PartialSelectFlag == true) {
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox1.IsChecked == true) {
                    PCMS_LFOKeyTriggerOn1RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox2.IsChecked == true) {
                    PCMS_LFOKeyTriggerOn2RadioBtn.IsChecked = true;
                }
                if (PCMS_PartialSelBox4.IsChecked == true && PCMS_PartialSelBox3.IsChecked == true) {
                    PCMS_LFOKeyTriggerOn3RadioBtn.IsChecked = true;
                }
            }
        }

    }
}
