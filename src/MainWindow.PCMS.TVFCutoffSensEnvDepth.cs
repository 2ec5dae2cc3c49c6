/*
 * Event handlers that keep a grid of filter settings, one row per part and one column per partial
 * numbered 0 to 3, in step with on-screen controls and outgoing data. Each handler reacts to a
 * combo box or scroll bar for one partial. It writes the new value into Sav_PCMS_TVF at the
 * selected part and that partial's index, then hands the same byte to SendPCMSParaMIDIData. When
 * PartialSelectFlag is set and the control's own partial check box is ticked, it copies the value
 * to the matching controls of the other ticked partials. ParaDataSetFlag must be true while code
 * loads values into the controls, or every load would be stored, sent and spread.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Threading;

namespace Integra_7Editor {
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window {
        /// <summary>
        /// Partial 2's curve selection: stores the combo box's SelectedIndex as a byte in column 1
        /// and sends it, so the list order of the combo box is the numbering sent out. If
        /// SelectedIndex is -1 (no selection), the unchecked cast yields 255 and that is what gets
        /// stored and sent.
        /// </summary>
        private void PCMS_CutoffVCurve2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // While ParaDataSetFlag is true the handler does nothing at all, so controls can be
            // filled from stored data without echoing each value back out or into the other
            // partials.
            if (ParaDataSetFlag == false) {
                // The row comes from Sav_StudioSetPara.SelectedPart at the moment of the event, so
                // a change always lands in whichever part is selected now, not the part that was
                // shown when the control was last loaded.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].CutoffVCurve = (byte)PCMS_CutoffVCurve2ComboBox.SelectedIndex;
                // The value is read back from the array rather than from the control, so what is
                // sent is exactly what was stored. The trailing 1 is the same partial index as the
                // array column and must stay paired with it.
                SendPCMSParaMIDIData("PCMS_CutoffVCurve", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].CutoffVCurve, Sav_StudioSetPara.SelectedPart, 1);
                // Copying to other partials needs two conditions: the global PartialSelectFlag and
                // this partial's own check box. Without the second, editing an unticked partial
                // would overwrite the ticked ones.
                if (PartialSelectFlag) {
                    // IsChecked is a nullable bool, so the comparison with true treats both false
                    // and the indeterminate null state as unticked.
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            // Setting another combo box's SelectedIndex raises that box's own
                            // SelectionChanged, so the sibling partial stores and sends its copy
                            // through its own handler. WPF raises the event only when the
                            // selection really changes, so a sibling that already holds this index
                            // is not touched and the chain of handlers stops.
                            PCMS_CutoffVCurve1ComboBox.SelectedIndex = PCMS_CutoffVCurve2ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_CutoffVCurve3ComboBox.SelectedIndex = PCMS_CutoffVCurve2ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_CutoffVCurve4ComboBox.SelectedIndex = PCMS_CutoffVCurve2ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 3's curve selection, column 2 and index 2. Same flow as partial 2: store, send,
        /// then copy to ticked partials 1, 2 and 4, skipping itself.
        /// </summary>
        private void PCMS_CutoffVCurve3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (ParaDataSetFlag == false) {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].CutoffVCurve = (byte)PCMS_CutoffVCurve3ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_CutoffVCurve", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].CutoffVCurve, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag) {
                    // Only this partial's own check box gates the copy; the three inner checks
                    // pick the targets. The sibling handlers that run as a result see the same
                    // ticked boxes and may try to copy back, but the value already matches, so no
                    // further event follows.
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_CutoffVCurve1ComboBox.SelectedIndex = PCMS_CutoffVCurve3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_CutoffVCurve2ComboBox.SelectedIndex = PCMS_CutoffVCurve3ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_CutoffVCurve4ComboBox.SelectedIndex = PCMS_CutoffVCurve3ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 4's curve selection, column 3 and index 3, copying to ticked partials 1 to 3.
        /// </summary>
        private void PCMS_CutoffVCurve4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (ParaDataSetFlag == false) {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].CutoffVCurve = (byte)PCMS_CutoffVCurve4ComboBox.SelectedIndex;
                SendPCMSParaMIDIData("PCMS_CutoffVCurve", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].CutoffVCurve, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag) {
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_CutoffVCurve1ComboBox.SelectedIndex = PCMS_CutoffVCurve4ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_CutoffVCurve2ComboBox.SelectedIndex = PCMS_CutoffVCurve4ComboBox.SelectedIndex;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_CutoffVCurve3ComboBox.SelectedIndex = PCMS_CutoffVCurve4ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 1's cutoff sensitivity scroll bar. Unlike the curve handlers, it refreshes the
        /// text label before checking ParaDataSetFlag, so the label also follows values loaded from
        /// data, while storing, sending and copying happen only for user edits.
        /// </summary>
        private void PCMS_CutoffVSens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            // The raw value is shown centred on 63: 63 reads "0", 127 reads "+64", 0 reads "-63".
            // A plus sign is added by hand only above 63, because ToString already writes the
            // minus sign for values below it.
            if ((int)PCMS_CutoffVSens1ScrollBar.Value > 63) {
                PCMS_CutoffVSens1TextBlock.Text = "+" + ((int)PCMS_CutoffVSens1ScrollBar.Value - 63).ToString();
            } else {
                // This branch covers 63 and below, giving "0" for exactly 63 and a negative number
                // otherwise. The (int) cast drops any fraction, so 62.9 shows "-1".
                PCMS_CutoffVSens1TextBlock.Text = ((int)PCMS_CutoffVSens1ScrollBar.Value - 63).ToString();
            }
            // The label above is updated even while ParaDataSetFlag is set; everything inside this
            // block is skipped during loading.
            if (ParaDataSetFlag == false) {
                // The raw, uncentred value is stored, not the displayed offset: a label of "+10"
                // stores 73. The byte cast also drops the fraction, so 73.8 stores 73, which
                // matches the label.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].CutoffVSens = (byte)PCMS_CutoffVSens1ScrollBar.Value;
                // Partial index 0 here and column 0 in the array refer to the same partial and
                // must match.
                SendPCMSParaMIDIData("PCMS_CutoffVSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].CutoffVSens, Sav_StudioSetPara.SelectedPart, 0);
                // Copying is gated the same way as the curve handlers: the global flag plus this
                // partial's own check box.
                if (PartialSelectFlag) {
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            // Assigning Value raises the target scroll bar's ValueChanged, which
                            // updates its label, stores and sends through its own handler. Because
                            // WPF fires this event only on a real change, the copies that partial
                            // then makes back to partial 1 and the others stop once every ticked
                            // bar holds the same value.
                            PCMS_CutoffVSens2ScrollBar.Value = PCMS_CutoffVSens1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_CutoffVSens3ScrollBar.Value = PCMS_CutoffVSens1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_CutoffVSens4ScrollBar.Value = PCMS_CutoffVSens1ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 2's cutoff sensitivity, column and index 1, with the same centred label and copy
        /// to ticked partials 1, 3 and 4.
        /// </summary>
        private void PCMS_CutoffVSens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if ((int)PCMS_CutoffVSens2ScrollBar.Value > 63) {
                PCMS_CutoffVSens2TextBlock.Text = "+" + ((int)PCMS_CutoffVSens2ScrollBar.Value - 63).ToString();
            } else {
                PCMS_CutoffVSens2TextBlock.Text = ((int)PCMS_CutoffVSens2ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false) {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].CutoffVSens = (byte)PCMS_CutoffVSens2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_CutoffVSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].CutoffVSens, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag) {
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_CutoffVSens1ScrollBar.Value = PCMS_CutoffVSens2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_CutoffVSens3ScrollBar.Value = PCMS_CutoffVSens2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_CutoffVSens4ScrollBar.Value = PCMS_CutoffVSens2ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 3's cutoff sensitivity, column and index 2, copying to ticked partials 1, 2 and
        /// 4.
        /// </summary>
        private void PCMS_CutoffVSens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if ((int)PCMS_CutoffVSens3ScrollBar.Value > 63) {
                PCMS_CutoffVSens3TextBlock.Text = "+" + ((int)PCMS_CutoffVSens3ScrollBar.Value - 63).ToString();
            } else {
                PCMS_CutoffVSens3TextBlock.Text = ((int)PCMS_CutoffVSens3ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false) {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].CutoffVSens = (byte)PCMS_CutoffVSens3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_CutoffVSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].CutoffVSens, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag) {
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_CutoffVSens1ScrollBar.Value = PCMS_CutoffVSens3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_CutoffVSens2ScrollBar.Value = PCMS_CutoffVSens3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_CutoffVSens4ScrollBar.Value = PCMS_CutoffVSens3ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 4's cutoff sensitivity, column and index 3, copying to ticked partials 1 to 3.
        /// With all four boxes ticked, dragging this bar to 80 sets the others to 80, each of whose
        /// handlers stores 80 and sends it for its own partial.
        /// </summary>
        private void PCMS_CutoffVSens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if ((int)PCMS_CutoffVSens4ScrollBar.Value > 63) {
                PCMS_CutoffVSens4TextBlock.Text = "+" + ((int)PCMS_CutoffVSens4ScrollBar.Value - 63).ToString();
            } else {
                PCMS_CutoffVSens4TextBlock.Text = ((int)PCMS_CutoffVSens4ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false) {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].CutoffVSens = (byte)PCMS_CutoffVSens4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_CutoffVSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].CutoffVSens, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag) {
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_CutoffVSens1ScrollBar.Value = PCMS_CutoffVSens4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_CutoffVSens2ScrollBar.Value = PCMS_CutoffVSens4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_CutoffVSens3ScrollBar.Value = PCMS_CutoffVSens4ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 1's resonance sensitivity. The flow matches the cutoff sensitivity handlers, but
        /// the value goes to the ResonanceVSens field and is sent under the key "PCMS_ResoVSens", a
        /// shorter key than the field name; that key string must match what SendPCMSParaMIDIData
        /// expects.
        /// </summary>
        private void PCMS_ResonanceVSens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if ((int)PCMS_ResonanceVSens1ScrollBar.Value > 63) {
                PCMS_ResonanceVSens1TextBlock.Text = "+" + ((int)PCMS_ResonanceVSens1ScrollBar.Value - 63).ToString();
            } else {
                PCMS_ResonanceVSens1TextBlock.Text = ((int)PCMS_ResonanceVSens1ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false) {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].ResonanceVSens = (byte)PCMS_ResonanceVSens1ScrollBar.Value;
                // The key here differs from the field name, so renaming the field does not change
                // what is sent, and changing this string changes how the value is handled
                // downstream.
                SendPCMSParaMIDIData("PCMS_ResoVSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].ResonanceVSens, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag) {
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_ResonanceVSens2ScrollBar.Value = PCMS_ResonanceVSens1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_ResonanceVSens3ScrollBar.Value = PCMS_ResonanceVSens1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_ResonanceVSens4ScrollBar.Value = PCMS_ResonanceVSens1ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 2's resonance sensitivity, column and index 1, copying to ticked partials 1, 3
        /// and 4.
        /// </summary>
        private void PCMS_ResonanceVSens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if ((int)PCMS_ResonanceVSens2ScrollBar.Value > 63) {
                PCMS_ResonanceVSens2TextBlock.Text = "+" + ((int)PCMS_ResonanceVSens2ScrollBar.Value - 63).ToString();
            } else {
                PCMS_ResonanceVSens2TextBlock.Text = ((int)PCMS_ResonanceVSens2ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false) {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].ResonanceVSens = (byte)PCMS_ResonanceVSens2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_ResoVSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].ResonanceVSens, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag) {
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_ResonanceVSens1ScrollBar.Value = PCMS_ResonanceVSens2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_ResonanceVSens3ScrollBar.Value = PCMS_ResonanceVSens2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_ResonanceVSens4ScrollBar.Value = PCMS_ResonanceVSens2ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 3's resonance sensitivity, column and index 2, copying to ticked partials 1, 2
        /// and 4.
        /// </summary>
        private void PCMS_ResonanceVSens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if ((int)PCMS_ResonanceVSens3ScrollBar.Value > 63) {
                PCMS_ResonanceVSens3TextBlock.Text = "+" + ((int)PCMS_ResonanceVSens3ScrollBar.Value - 63).ToString();
            } else {
                PCMS_ResonanceVSens3TextBlock.Text = ((int)PCMS_ResonanceVSens3ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false) {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].ResonanceVSens = (byte)PCMS_ResonanceVSens3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_ResoVSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].ResonanceVSens, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag) {
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_ResonanceVSens1ScrollBar.Value = PCMS_ResonanceVSens3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_ResonanceVSens2ScrollBar.Value = PCMS_ResonanceVSens3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_ResonanceVSens4ScrollBar.Value = PCMS_ResonanceVSens3ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 4's resonance sensitivity, column and index 3, copying to ticked partials 1 to
        /// 3.
        /// </summary>
        private void PCMS_ResonanceVSens4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if ((int)PCMS_ResonanceVSens4ScrollBar.Value > 63) {
                PCMS_ResonanceVSens4TextBlock.Text = "+" + ((int)PCMS_ResonanceVSens4ScrollBar.Value - 63).ToString();
            } else {
                PCMS_ResonanceVSens4TextBlock.Text = ((int)PCMS_ResonanceVSens4ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false) {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].ResonanceVSens = (byte)PCMS_ResonanceVSens4ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_ResoVSens", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].ResonanceVSens, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag) {
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_ResonanceVSens1ScrollBar.Value = PCMS_ResonanceVSens4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_ResonanceVSens2ScrollBar.Value = PCMS_ResonanceVSens4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_ResonanceVSens3ScrollBar.Value = PCMS_ResonanceVSens4ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 1's envelope depth. Same centred label around 63, stored into the TVFEnvDepth
        /// field and sent under "PCMS_TVFEnvDepth". Moving the bar to 50 shows "-13" and stores and
        /// sends 50.
        /// </summary>
        private void PCMS_TVFEnvDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if ((int)PCMS_TVFEnvDepth1ScrollBar.Value > 63) {
                PCMS_TVFEnvDepth1TextBlock.Text = "+" + ((int)PCMS_TVFEnvDepth1ScrollBar.Value - 63).ToString();
            } else {
                PCMS_TVFEnvDepth1TextBlock.Text = ((int)PCMS_TVFEnvDepth1ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false) {
                // As with the other scroll bars, the stored byte is the raw bar value and not the
                // signed amount in the label.
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvDepth = (byte)PCMS_TVFEnvDepth1ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvDepth", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 0].TVFEnvDepth, Sav_StudioSetPara.SelectedPart, 0);
                if (PartialSelectFlag) {
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_TVFEnvDepth2ScrollBar.Value = PCMS_TVFEnvDepth1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_TVFEnvDepth3ScrollBar.Value = PCMS_TVFEnvDepth1ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_TVFEnvDepth4ScrollBar.Value = PCMS_TVFEnvDepth1ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 2's envelope depth, column and index 1, copying to ticked partials 1, 3 and 4.
        /// </summary>
        private void PCMS_TVFEnvDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if ((int)PCMS_TVFEnvDepth2ScrollBar.Value > 63) {
                PCMS_TVFEnvDepth2TextBlock.Text = "+" + ((int)PCMS_TVFEnvDepth2ScrollBar.Value - 63).ToString();
            } else {
                PCMS_TVFEnvDepth2TextBlock.Text = ((int)PCMS_TVFEnvDepth2ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false) {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvDepth = (byte)PCMS_TVFEnvDepth2ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvDepth", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 1].TVFEnvDepth, Sav_StudioSetPara.SelectedPart, 1);
                if (PartialSelectFlag) {
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_TVFEnvDepth1ScrollBar.Value = PCMS_TVFEnvDepth2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_TVFEnvDepth3ScrollBar.Value = PCMS_TVFEnvDepth2ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_TVFEnvDepth4ScrollBar.Value = PCMS_TVFEnvDepth2ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 3's envelope depth, column and index 2, copying to ticked partials 1, 2 and 4.
        /// </summary>
        private void PCMS_TVFEnvDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if ((int)PCMS_TVFEnvDepth3ScrollBar.Value > 63) {
                PCMS_TVFEnvDepth3TextBlock.Text = "+" + ((int)PCMS_TVFEnvDepth3ScrollBar.Value - 63).ToString();
            } else {
                PCMS_TVFEnvDepth3TextBlock.Text = ((int)PCMS_TVFEnvDepth3ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false) {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvDepth = (byte)PCMS_TVFEnvDepth3ScrollBar.Value;
                SendPCMSParaMIDIData("PCMS_TVFEnvDepth", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 2].TVFEnvDepth, Sav_StudioSetPara.SelectedPart, 2);
                if (PartialSelectFlag) {
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_TVFEnvDepth1ScrollBar.Value = PCMS_TVFEnvDepth3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_TVFEnvDepth2ScrollBar.Value = PCMS_TVFEnvDepth3ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox4.IsChecked == true) {
                            PCMS_TVFEnvDepth4ScrollBar.Value = PCMS_TVFEnvDepth3ScrollBar.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Partial 4's envelope depth, column and index 3, copying to ticked partials 1 to 3.
        /// </summary>
        private void PCMS_TVFEnvDepth4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if ((int)PCMS_TVFEnvDepth4ScrollBar.Value > 63) {
                PCMS_TVFEnvDepth4TextBlock.Text = "+" + ((int)PCMS_TVFEnvDepth4ScrollBar.Value - 63).ToString();
            } else {
                PCMS_TVFEnvDepth4TextBlock.Text = ((int)PCMS_TVFEnvDepth4ScrollBar.Value - 63).ToString();
            }
            if (ParaDataSetFlag == false) {
                Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvDepth = (byte)PCMS_TVFEnvDepth4ScrollBar.Value;
                // Sending happens before the copies below, so this partial's value goes out first
                // and each sibling's value follows from its own handler as its bar changes.
                SendPCMSParaMIDIData("PCMS_TVFEnvDepth", Sav_PCMS_TVF[(int)Sav_StudioSetPara.SelectedPart, 3].TVFEnvDepth, Sav_StudioSetPara.SelectedPart, 3);
                if (PartialSelectFlag) {
                    // If partial 4 is unticked, only partial 4 is changed even when
                    // PartialSelectFlag is on and every other box is ticked.
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        if (PCMS_PartialSelBox1.IsChecked == true) {
                            PCMS_TVFEnvDepth1ScrollBar.Value = PCMS_TVFEnvDepth4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox2.IsChecked == true) {
                            PCMS_TVFEnvDepth2ScrollBar.Value = PCMS_TVFEnvDepth4ScrollBar.Value;
                        }
                        if (PCMS_PartialSelBox3.IsChecked == true) {
                            PCMS_TVFEnvDepth3ScrollBar.Value = PCMS_TVFEnvDepth4ScrollBar.Value;
                        }
                    }
                }
            }
        }
    }
}
