/*
 * Handles edits to the lower velocity range and lower velocity fade of the four partials of the
 * selected part, and gives many PCMD scroll bars and combo boxes their wheel and hover behaviour.
 * Each ValueChanged handler shows the new number, stores it as a byte in Sav_PCMD_Wave_WMT at
 * [selected part, that part's CurrentPartial, partial index], redraws the velocity image for that
 * partial, and sends the value through SendPCMDParaMIDIData. When PartialSelectFlag is set and the
 * edited partial's box is ticked, the value is copied to the matching bar of every other ticked
 * partial, which raises their ValueChanged events in turn. The range-lower handlers also move the
 * upper-range bar up to the new lower value when the stored lower passes the stored upper.
 */
namespace Integra_7Editor {
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow {
        /// <summary>
        /// Partial 2 is index 1 in the last dimension of Sav_PCMD_Wave_WMT and image slot 21;
        /// across every handler here the slot is 20 plus the partial index. The bar holds a double,
        /// so the byte cast drops any fraction: 63.7 is stored as 63.
        /// </summary>
        private void PCMD_VeloRangeLower2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
            // The label shows the raw value plus one, so a bar at 0 reads 1 and a bar at 126 reads
            // 127; the stored and sent value stays the unshifted one.
            PCMD_VeloRangeLower2TextBlock.Text = ((int)PCMD_VeloRangeLower2ScrollBar.Value + 1).ToString();
            // Writes into the entry for the selected part's current partial, so each part keeps
            // its own set of values.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeLower = (byte)PCMD_VeloRangeLower2ScrollBar.Value;
            // Compares the stored pair after the new lower is written. With upper stored as 30 and
            // the bar moved to 45, 45 > 30, so the upper bar is set to 45; setting Value raises
            // that bar's ValueChanged synchronously, before the render below reads VeloRangeUpper.
            // Equal values pass, so lower may meet upper.
            if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeLower > Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeUpper) {
                PCMD_VeloRangeUpper2ScrollBar.Value = (int)PCMD_VeloRangeLower2ScrollBar.Value;
            }
            // Redraws from the stored values in the order fade lower, range lower, range upper,
            // fade upper, so it has to come after the store and the upper check above to show the
            // new state.
            VeloRangeImageRendering(21, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloFadeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeUpper, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloFadeUpper);
            // The string key picks the parameter, followed by the value, the part, the partial
            // index and the part's current partial; every handler here uses this argument order.
            SendPCMDParaMIDIData("PCMD_VeloRangeLower", (int)PCMD_VeloRangeLower2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            // Linked editing runs only when PartialSelectFlag is set and this partial's own box is
            // ticked, so a change on an unticked partial stays local. Each copy raises the target
            // bar's ValueChanged, which can copy back; the chain stops because WPF raises
            // ValueChanged only when the value actually changes, and the bars already hold the
            // same number.
            if (PartialSelectFlag) {
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    if (PCMD_PartialSelBox1.IsChecked == true) {
                        // Example with boxes 1, 2 and 3 ticked and bar 2 moved to 40: bars 1 and 3
                        // are set to 40 here, then the partial 3 handler tries to set bars 1 and 2
                        // to 40, finds no change and goes no further.
                        PCMD_VeloRangeLower1ScrollBar.Value = PCMD_VeloRangeLower2ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true) {
                        PCMD_VeloRangeLower3ScrollBar.Value = PCMD_VeloRangeLower2ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true) {
                        PCMD_VeloRangeLower4ScrollBar.Value = PCMD_VeloRangeLower2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the partial 2 handler, for partial 3: array index 2, image slot 22, and
        /// the linked copy goes to partials 1, 2 and 4.
        /// </summary>
        private void PCMD_VeloRangeLower3ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
            PCMD_VeloRangeLower3TextBlock.Text = ((int)PCMD_VeloRangeLower3ScrollBar.Value + 1).ToString();
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeLower = (byte)PCMD_VeloRangeLower3ScrollBar.Value;
            if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeLower > Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeUpper) {
                // The int cast truncates the double before assignment, giving the upper bar the
                // same whole number that the byte cast stored as lower.
                PCMD_VeloRangeUpper3ScrollBar.Value = (int)PCMD_VeloRangeLower3ScrollBar.Value;
            }
            VeloRangeImageRendering(22, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloFadeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeUpper, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloFadeUpper);
            SendPCMDParaMIDIData("PCMD_VeloRangeLower", (int)PCMD_VeloRangeLower3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            if (PartialSelectFlag) {
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    if (PCMD_PartialSelBox1.IsChecked == true) {
                        PCMD_VeloRangeLower1ScrollBar.Value = PCMD_VeloRangeLower3ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true) {
                        PCMD_VeloRangeLower2ScrollBar.Value = PCMD_VeloRangeLower3ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true) {
                        PCMD_VeloRangeLower4ScrollBar.Value = PCMD_VeloRangeLower3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 4 version: array index 3, image slot 23, and the linked copy goes to partials 1,
        /// 2 and 3.
        /// </summary>
        private void PCMD_VeloRangeLower4ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
            PCMD_VeloRangeLower4TextBlock.Text = ((int)PCMD_VeloRangeLower4ScrollBar.Value + 1).ToString();
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeLower = (byte)PCMD_VeloRangeLower4ScrollBar.Value;
            if (Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeLower > Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeUpper) {
                PCMD_VeloRangeUpper4ScrollBar.Value = (int)PCMD_VeloRangeLower4ScrollBar.Value;
            }
            VeloRangeImageRendering(23, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloFadeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeUpper, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloFadeUpper);
            SendPCMDParaMIDIData("PCMD_VeloRangeLower", (int)PCMD_VeloRangeLower4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            // Only the edited partial's own box gates the copy, so ticking box 4 alone copies
            // nothing; at least one other box has to be ticked for any linked bar to move.
            if (PartialSelectFlag) {
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    if (PCMD_PartialSelBox1.IsChecked == true) {
                        PCMD_VeloRangeLower1ScrollBar.Value = PCMD_VeloRangeLower4ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true) {
                        PCMD_VeloRangeLower2ScrollBar.Value = PCMD_VeloRangeLower4ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true) {
                        PCMD_VeloRangeLower3ScrollBar.Value = PCMD_VeloRangeLower4ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Lower velocity fade for partial 1 (array index 0, image slot 20). Unlike the range-lower
        /// handlers, it checks the value against nothing else, so the fade is stored and sent as
        /// set.
        /// </summary>
        private void PCMD_VeloFadeLower1ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
            // The fade label shows the raw value with no offset, so a bar at 0 reads 0, unlike the
            // range labels, which add one.
            PCMD_VeloFadeLower1TextBlock.Text = ((int)PCMD_VeloFadeLower1ScrollBar.Value).ToString();
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloFadeLower = (byte)PCMD_VeloFadeLower1ScrollBar.Value;
            // The image is redrawn from all four stored values, so a fade change reshapes the
            // drawing even though the range ends stay put.
            VeloRangeImageRendering(20, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloFadeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloRangeUpper, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].VeloFadeUpper);
            SendPCMDParaMIDIData("PCMD_VeloFadeLower", (int)PCMD_VeloFadeLower1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            if (PartialSelectFlag) {
                // Partial 1 is the source here, so the copy targets partials 2, 3 and 4.
                if (PCMD_PartialSelBox1.IsChecked == true) {
                    if (PCMD_PartialSelBox2.IsChecked == true) {
                        PCMD_VeloFadeLower2ScrollBar.Value = PCMD_VeloFadeLower1ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true) {
                        PCMD_VeloFadeLower3ScrollBar.Value = PCMD_VeloFadeLower1ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true) {
                        PCMD_VeloFadeLower4ScrollBar.Value = PCMD_VeloFadeLower1ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 2 fade: array index 1 and image slot 21, with the same steps as the partial 1
        /// fade handler.
        /// </summary>
        private void PCMD_VeloFadeLower2ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
            PCMD_VeloFadeLower2TextBlock.Text = ((int)PCMD_VeloFadeLower2ScrollBar.Value).ToString();
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloFadeLower = (byte)PCMD_VeloFadeLower2ScrollBar.Value;
            VeloRangeImageRendering(21, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloFadeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloRangeUpper, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].VeloFadeUpper);
            SendPCMDParaMIDIData("PCMD_VeloFadeLower", (int)PCMD_VeloFadeLower2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            if (PartialSelectFlag) {
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    if (PCMD_PartialSelBox1.IsChecked == true) {
                        PCMD_VeloFadeLower1ScrollBar.Value = PCMD_VeloFadeLower2ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true) {
                        PCMD_VeloFadeLower3ScrollBar.Value = PCMD_VeloFadeLower2ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true) {
                        PCMD_VeloFadeLower4ScrollBar.Value = PCMD_VeloFadeLower2ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 3 fade: array index 2 and image slot 22; the copy targets partials 1, 2 and 4.
        /// </summary>
        private void PCMD_VeloFadeLower3ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
            PCMD_VeloFadeLower3TextBlock.Text = ((int)PCMD_VeloFadeLower3ScrollBar.Value).ToString();
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloFadeLower = (byte)PCMD_VeloFadeLower3ScrollBar.Value;
            VeloRangeImageRendering(22, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloFadeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloRangeUpper, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].VeloFadeUpper);
            SendPCMDParaMIDIData("PCMD_VeloFadeLower", (int)PCMD_VeloFadeLower3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            if (PartialSelectFlag) {
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    if (PCMD_PartialSelBox1.IsChecked == true) {
                        PCMD_VeloFadeLower1ScrollBar.Value = PCMD_VeloFadeLower3ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true) {
                        PCMD_VeloFadeLower2ScrollBar.Value = PCMD_VeloFadeLower3ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true) {
                        PCMD_VeloFadeLower4ScrollBar.Value = PCMD_VeloFadeLower3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 4 fade: array index 3 and image slot 23; the copy targets partials 1, 2 and 3.
        /// </summary>
        private void PCMD_VeloFadeLower4ScrollBar_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
            PCMD_VeloFadeLower4TextBlock.Text = ((int)PCMD_VeloFadeLower4ScrollBar.Value).ToString();
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloFadeLower = (byte)PCMD_VeloFadeLower4ScrollBar.Value;
            VeloRangeImageRendering(23, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloFadeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeLower, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloRangeUpper, Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, (int)Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].VeloFadeUpper);
            SendPCMDParaMIDIData("PCMD_VeloFadeLower", (int)PCMD_VeloFadeLower4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);
            // As with the range bars, a copied value that already matches the target raises no
            // event, so the chain between ticked fade bars ends after one pass.
            if (PartialSelectFlag) {
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    if (PCMD_PartialSelBox1.IsChecked == true) {
                        PCMD_VeloFadeLower1ScrollBar.Value = PCMD_VeloFadeLower4ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true) {
                        PCMD_VeloFadeLower2ScrollBar.Value = PCMD_VeloFadeLower4ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true) {
                        PCMD_VeloFadeLower3ScrollBar.Value = PCMD_VeloFadeLower4ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Moves keyboard focus to the combo box as soon as the pointer enters it, so keys such as
        /// the arrows act on the box under the pointer without a click first. The combo-box
        /// handlers after it do the same for their own boxes.
        /// </summary>
        private void PCMD_PartialCoarseTuneComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            PCMD_PartialCoarseTuneComboBox.Focus();
        }

        private void PCMD_RandomPitchDepthComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            PCMD_RandomPitchDepthComboBox.Focus();
        }

        private void PCMD_FilterTypeComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            PCMD_FilterTypeComboBox.Focus();
        }

        private void PCMD_CutoffVCurveComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            PCMD_CutoffVCurveComboBox.Focus();
        }

        private void PCMD_TVFEnvVCurveComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            PCMD_TVFEnvVCurveComboBox.Focus();
        }

        private void PCMD_LvlVCurveComboBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            PCMD_LvlVCurveComboBox.Focus();
        }

        /// <summary>
        /// Turns one wheel notch into one step on the bar. Delta is an int, so Delta / 120 is
        /// integer division: a notch forward (+120) lowers Value by 1, a notch back (-120) raises
        /// it by 1, and a fast 360 lowers it by 3. Deltas smaller than 120, which some fine-grained
        /// wheels send, truncate to 0 and leave the bar unchanged.
        /// </summary>
        private void PCMD_PartialFineTuneScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            // RangeBase keeps Value inside Minimum and Maximum, so stepping past either end stops
            // at that end; a real change raises the bar's ValueChanged just as a drag would.
            PCMD_PartialFineTuneScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Each wheel handler below applies the same one-step-per-notch rule to its own bar; only
        /// the target scroll bar differs.
        /// </summary>
        private void PCMD_PitchEnvDepthScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PitchEnvDepthScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_PitchEnvVSensScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PitchEnvVSensScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_PitchEnvT1VSensScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PitchEnvT1VSensScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_PitchEnvT4VSensScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PitchEnvT4VSensScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Pitch envelope time bars: with the sign as written, rolling the wheel away from the user
        /// lowers the number and rolling it toward the user raises it.
        /// </summary>
        private void PCMD_PitchEnvTime1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PitchEnvTime1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_PitchEnvTime2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PitchEnvTime2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_PitchEnvTime3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PitchEnvTime3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_PitchEnvTime4ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PitchEnvTime4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Pitch envelope level bars use the same step; a bar already at its Minimum stays there on
        /// further forward notches.
        /// </summary>
        private void PCMD_PitchEnvLvl0ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PitchEnvLvl0ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_PitchEnvLvl1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PitchEnvLvl1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_PitchEnvLvl2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PitchEnvLvl2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_PitchEnvLvl3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PitchEnvLvl3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_PitchEnvLvl4ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PitchEnvLvl4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Cutoff bar: the step is one raw unit per notch whatever the bar's range, so crossing a
        /// wide range takes many notches.
        /// </summary>
        private void PCMD_CutoffFrequencyScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_CutoffFrequencyScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_ResonanceScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_ResonanceScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_CutoffVSensScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_CutoffVSensScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_ResonanceVSensScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_ResonanceVSensScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// TVF envelope sensitivity and depth bars follow the same rule; a partial notch that
        /// truncates to 0 does not move them and raises no event.
        /// </summary>
        private void PCMD_TVFEnvVSensScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_TVFEnvVSensScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_TVFEnvT1VSensScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_TVFEnvT1VSensScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_TVFEnvT4VSensScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_TVFEnvT4VSensScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_TVFEnvDepthScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_TVFEnvDepthScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// TVF envelope time bars, one unit per full notch.
        /// </summary>
        private void PCMD_TVFEnvTime1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_TVFEnvTime1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_TVFEnvTime2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_TVFEnvTime2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_TVFEnvTime3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_TVFEnvTime3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_TVFEnvTime4ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_TVFEnvTime4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// TVF envelope level bars, one unit per full notch.
        /// </summary>
        private void PCMD_TVFEnvLvl0ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_TVFEnvLvl0ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_TVFEnvLvl1ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_TVFEnvLvl1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_TVFEnvLvl2ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_TVFEnvLvl2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_TVFEnvLvl3ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_TVFEnvLvl3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_TVFEnvLvl4ScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_TVFEnvLvl4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The subtraction works on the double Value, so a bar holding a fraction such as 10.5
        /// steps to 9.5, not to a whole number.
        /// </summary>
        private void PCMD_PartialLvlScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PartialLvlScrollBar.Value -= e.Delta / 120;
        }

        private void PCMD_LvlVSensScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_LvlVSensScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Pan bar: a forward notch moves Value one unit toward Minimum and a backward notch one
        /// unit toward Maximum, held at both ends.
        /// </summary>
        private void PCMD_PartialPanScrollBar_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
            PCMD_PartialPanScrollBar.Value -= e.Delta / 120;
        }
    }
}
