/*
 * Event handlers for the SuperNATURAL synth tone page keep the saved per-part state and the
 * outgoing MIDI in step with the controls. Each value handler first writes the control's value
 * into Sav_SNS_Common for the selected part, or into Sav_SNS_OSC for the selected part and
 * partial. It then sends that value with SendMIDIData or SendSNSParaMIDIData. The wave handlers
 * also enable or disable their partial's dependent boxes. When PartialSelectFlag is set, a change
 * on one partial is copied into the other checked partials' controls, whose own handlers then
 * store and send it; mouse handlers only step scroll bars or move focus.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// Partial (oscillator) index of a SuperNATURAL synth tone, as used in the Sav_SNS_ arrays.
        /// </summary>
        private enum SNS_OSC_NUM { OSC_1, OSC_2, OSC_3 }

        /// <summary>
        /// Turning unison on stores true in the selected part's common data and sends 1. This is
        /// the same true-is-1 pairing that every switch handler below uses.
        /// </summary>
        private void SNS_UnisonSwOnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].UnisonSw = true;
            SendMIDIData("SNS_UnisonSw", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// The combo box position is the parameter value itself, with no offset or lookup. Index 0
        /// is stored and sent as 0, and index 3 is stored and sent as 3.
        /// </summary>
        private void SNS_UnisonSizeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].UnisonSize = (byte)(SNS_UnisonSizeComboBox.SelectedIndex);
            SendMIDIData("SNS_UnisonSize", SNS_UnisonSizeComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);

        }

        /// <summary>
        /// Poly and Mono are two radio buttons sharing the one MonoPoly boolean. Poly stores false
        /// and sends 0, and the Mono handler below stores true and sends 1. Each button handles
        /// only its own Checked event, so the value changes when the other button becomes checked.
        /// </summary>
        private void SNS_PolyRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].MonoPoly = false;
            SendMIDIData("SNS_MonoPoly", 0, Sav_StudioSetPara.SelectedPart);
        }

        private void SNS_MonoRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].MonoPoly = true;
            SendMIDIData("SNS_MonoPoly", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Legato off and on form the same kind of pair: off stores false and sends 0, on stores
        /// true and sends 1.
        /// </summary>
        private void SNS_LegatoSwOffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].LegatoSw = false;
            SendMIDIData("SNS_LegatoSw", 0, Sav_StudioSetPara.SelectedPart);
        }

        private void SNS_LegatoSwOnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].LegatoSw = true;
            SendMIDIData("SNS_LegatoSw", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Portamento switch pair: off stores false and sends 0, on stores true and sends 1.
        /// </summary>
        private void SNS_PortaSwOffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaSw = false;
            SendMIDIData("SNS_PortaSw", 0, Sav_StudioSetPara.SelectedPart);
        }

        private void SNS_PortaSwOnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaSw = true;
            SendMIDIData("SNS_PortaSw", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// The scroll bar value is a double, and both the label and the stored byte truncate it, so
        /// 12.7 shows 12 and stores 12. The message is built from the stored byte rather than the
        /// raw value, so the number sent matches the number saved.
        /// </summary>
        private void SNS_PortaTimeScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_PortaTimeTextBlock.Text = ((int)SNS_PortaTimeScrollBar.Value).ToString();
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaTime = (byte)SNS_PortaTimeScrollBar.Value;
            SendMIDIData("SNS_PortaTime", Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaTime, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// A standard wheel notch reports a Delta of 120. One notch up (+120) lowers the value by
        /// 1, and two notches down (-240) raise it by 2. Integer division turns a delta smaller
        /// than 120 into 0, which leaves the value unchanged. WPF keeps Value within the bar's
        /// Minimum and Maximum, and a change raises ValueChanged, which stores and sends the new
        /// value.
        /// </summary>
        private void SNS_PortaTimeScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PortaTimeScrollBar.Value -= (int)e.Delta / 120;
        }

        /// <summary>
        /// Portamento mode pair: Normal stores false and sends 0, and the Legato handler below
        /// stores true and sends 1.
        /// </summary>
        private void SNS_PortaModeNormalRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaMode = false;
            SendMIDIData("SNS_PortaMode", 0, Sav_StudioSetPara.SelectedPart);
        }

        private void SNS_PortaModeLegatoRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].PortaMode = true;
            SendMIDIData("SNS_PortaMode", 1, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Partial switch handlers pick one of the three partials by the second index of
        /// Sav_SNS_OSC. They pass the same partial number to SendSNSParaMIDIData, which takes it as
        /// an extra argument that SendMIDIData does not have.
        /// </summary>
        private void SNS_Partial1SwCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_1].PartialSw = true;
            SendSNSParaMIDIData("SNS_PartialSw", 1, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_1);
        }

        /// <summary>
        /// Unchecking partial 1 stores false and sends 0. Checked and Unchecked are separate
        /// events, so each state needs its own handler.
        /// </summary>
        private void SNS_Partial1SwCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_1].PartialSw = false;
            SendSNSParaMIDIData("SNS_PartialSw", 0, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_1);
        }
        /// <summary>
        /// Partial 2 switch on: stores true and sends 1 for OSC_2.
        /// </summary>
        private void SNS_Partial2SwCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_2].PartialSw = true;
            SendSNSParaMIDIData("SNS_PartialSw", 1, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_2);
            
        }

        /// <summary>
        /// Partial 2 switch off: stores false and sends 0 for OSC_2.
        /// </summary>
        private void SNS_Partial2SwCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_2].PartialSw = false;
            SendSNSParaMIDIData("SNS_PartialSw", 0, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_2);

        }
        /// <summary>
        /// Partial 3 switch on: stores true and sends 1 for OSC_3.
        /// </summary>
        private void SNS_Partial3SwCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_3].PartialSw = true;
            SendSNSParaMIDIData("SNS_PartialSw", 1, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_3);

        }

        /// <summary>
        /// Partial 3 switch off: stores false and sends 0 for OSC_3.
        /// </summary>
        private void SNS_Partial3SwCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_3].PartialSw = false;
            SendSNSParaMIDIData("SNS_PartialSw", 0, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_3);

        }
        /// <summary>
        /// Hovering over the combo box gives it keyboard focus, so keyboard input goes to it
        /// without a click first.
        /// </summary>
        private void SNS_Wave1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_Wave1ComboBox.Focus();
        }
        private void SNS_Wave2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_Wave2ComboBox.Focus();
        }
        private void SNS_Wave3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_Wave3ComboBox.Focus();
        }
        /// <summary>
        /// Same hover-to-focus behaviour for the variation boxes of the three partials.
        /// </summary>
        private void SNS_WaveVariation1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_WaveVariation1ComboBox.Focus();
        }

        private void SNS_WaveVariation2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_WaveVariation2ComboBox.Focus();
        }

        private void SNS_WaveVariation3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_WaveVariation3ComboBox.Focus();
        }
        /// <summary>
        /// Same hover-to-focus behaviour for the wave number boxes.
        /// </summary>
        private void SNS_WaveNum1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_WaveNum1ComboBox.Focus();
        }

        private void SNS_WaveNum2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_WaveNum2ComboBox.Focus();
        }

        private void SNS_WaveNum3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_WaveNum3ComboBox.Focus();
        }
        /// <summary>
        /// Same hover-to-focus behaviour for the wave gain boxes.
        /// </summary>
        private void SNS_WaveGain1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_WaveGain1ComboBox.Focus();
        }

        private void SNS_WaveGain2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_WaveGain2ComboBox.Focus();
        }

        private void SNS_WaveGain3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_WaveGain3ComboBox.Focus();
        }
        /// <summary>
        /// Wheel stepping for partial 1's PWM depth works like the portamento time bar: Value -=
        /// Delta / 120, one step per notch, with wheel up lowering the value. The resulting
        /// ValueChanged stores, sends and may mirror the value.
        /// </summary>
        private void SNS_PWMDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PWMDepth1ScrollBar.Value -= (int)e.Delta / 120;
        }
        private void SNS_PWMDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PWMDepth2ScrollBar.Value -= (int)e.Delta / 120;
        }
        private void SNS_PWMDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PWMDepth3ScrollBar.Value -= (int)e.Delta / 120;
        }

        /// <summary>
        /// Pulse width bars of the three partials use the same one-step-per-notch wheel rule.
        /// </summary>
        private void SNS_PulseWidth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PulseWidth1ScrollBar.Value -= (int)e.Delta / 120;
        }

        private void SNS_PulseWidth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PulseWidth2ScrollBar.Value -= (int)e.Delta / 120;
        }

        private void SNS_PulseWidth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PulseWidth3ScrollBar.Value -= (int)e.Delta / 120;
        }
        /// <summary>
        /// Pulse width shift bars of the three partials use the same wheel rule.
        /// </summary>
        private void SNS_PulseWidthShift1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PulseWidthShift1ScrollBar.Value -= (int)e.Delta / 120;
        }

        private void SNS_PulseWidthShift2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PulseWidthShift2ScrollBar.Value -= (int)e.Delta / 120;
        }

        private void SNS_PulseWidthShift3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PulseWidthShift3ScrollBar.Value -= (int)e.Delta / 120;
        }

        /// <summary>
        /// Super saw detune bars of the three partials use the same wheel rule.
        /// </summary>
        private void SNS_SuperSawDetune1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_SuperSawDetune1ScrollBar.Value -= (int)e.Delta / 120;
        }

        private void SNS_SuperSawDetune2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_SuperSawDetune2ScrollBar.Value -= (int)e.Delta / 120;
        }

        private void SNS_SuperSawDetune3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_SuperSawDetune3ScrollBar.Value -= (int)e.Delta / 120;
        }
        /// <summary>
        /// The wave index decides which extra boxes apply to partial 1. Indices 0 to 5 enable the
        /// variation box, and index 7 alone enables the wave number and gain boxes. So index 6
        /// enables none of the three, and index 7 disables the variation box.
        /// </summary>
        private void SNS_Wave1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SNS_Wave1ComboBox.SelectedIndex <= 5)
            {
                SNS_WaveVariation1ComboBox.IsEnabled = true;
            }
            else
            {
                SNS_WaveVariation1ComboBox.IsEnabled= false;
            }

            if (SNS_Wave1ComboBox.SelectedIndex == 7)
            {
                SNS_WaveNum1ComboBox.IsEnabled= true;
                SNS_WaveGain1ComboBox.IsEnabled= true;
            }
            else
            {
                SNS_WaveNum1ComboBox.IsEnabled = false;
                SNS_WaveGain1ComboBox.IsEnabled = false;
            }

            // The enable state is set before storing and sending, so partial 1's boxes are updated
            // even when the selection comes from another partial's copy.
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 0].Wave = (byte)SNS_Wave1ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_Wave", SNS_Wave1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
            // With PartialSelectFlag set and partial 1 checked, the new index is copied into each
            // other checked partial's wave box. That assignment runs the target's own handler,
            // which stores and sends for its partial and tries to copy onward. Setting a ComboBox
            // to the index it already holds raises no SelectionChanged, so the chain stops.
            // Example with all three partials checked and Wave1 set to 4: Wave2 becomes 4, and its
            // handler sets Wave3 to 4. The remaining copies find 4 already in place, so each
            // partial is sent once.
            if (PartialSelectFlag)
            {
                // Each check compares IsChecked to true because it is a nullable bool, so an
                // indeterminate (null) box counts as unchecked.
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_Wave2ComboBox.SelectedIndex = SNS_Wave1ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_Wave3ComboBox.SelectedIndex = SNS_Wave1ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 2 version of the wave handler, using index 1. The enable rules are the same, and
        /// copies go to partials 1 and 3 when partial 2 and the target are both checked.
        /// </summary>
        private void SNS_Wave2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SNS_Wave2ComboBox.SelectedIndex <= 5)
            {
                SNS_WaveVariation2ComboBox.IsEnabled = true;
            }
            else
            {
                SNS_WaveVariation2ComboBox.IsEnabled = false;
            }

            if (SNS_Wave2ComboBox.SelectedIndex == 7)
            {
                SNS_WaveNum2ComboBox.IsEnabled = true;
                SNS_WaveGain2ComboBox.IsEnabled = true;
            }
            else
            {
                SNS_WaveNum2ComboBox.IsEnabled = false;
                SNS_WaveGain2ComboBox.IsEnabled = false;
            }

            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 1].Wave = (byte)SNS_Wave2ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_Wave", SNS_Wave2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_Wave1ComboBox.SelectedIndex = SNS_Wave2ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_Wave3ComboBox.SelectedIndex = SNS_Wave2ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 3 version of the wave handler, using index 2, copying to partials 1 and 2.
        /// </summary>
        private void SNS_Wave3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SNS_Wave3ComboBox.SelectedIndex <= 5)
            {
                SNS_WaveVariation3ComboBox.IsEnabled = true;
            }
            else
            {
                SNS_WaveVariation3ComboBox.IsEnabled = false;
            }

            if (SNS_Wave3ComboBox.SelectedIndex == 7)
            {
                SNS_WaveNum3ComboBox.IsEnabled = true;
                SNS_WaveGain3ComboBox.IsEnabled = true;
            }
            else
            {
                SNS_WaveNum3ComboBox.IsEnabled = false;
                SNS_WaveGain3ComboBox.IsEnabled = false;
            }

            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 2].Wave = (byte)SNS_Wave3ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_Wave", SNS_Wave3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_Wave1ComboBox.SelectedIndex = SNS_Wave3ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_Wave2ComboBox.SelectedIndex = SNS_Wave3ComboBox.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// The variation index for partial 1 is stored as a byte and sent unchanged. The copy to
        /// other checked partials works as in the wave handlers, and it ends once every target box
        /// already holds the index.
        /// </summary>
        private void SNS_WaveVariation1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 0].WaveVariation = (byte)SNS_WaveVariation1ComboBox.SelectedIndex;
            
            SendSNSParaMIDIData("SNS_WaveVariation", SNS_WaveVariation1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_1);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_WaveVariation2ComboBox.SelectedIndex = SNS_WaveVariation1ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_WaveVariation3ComboBox.SelectedIndex = SNS_WaveVariation1ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 2 variation: stores and sends for OSC_2, then copies to partials 1 and 3 when
        /// selected together.
        /// </summary>
        private void SNS_WaveVariation2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 1].WaveVariation = (byte)SNS_WaveVariation2ComboBox.SelectedIndex;

            SendSNSParaMIDIData("SNS_WaveVariation", SNS_WaveVariation2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_2);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_WaveVariation1ComboBox.SelectedIndex = SNS_WaveVariation2ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_WaveVariation3ComboBox.SelectedIndex = SNS_WaveVariation2ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 3 variation: stores and sends for OSC_3, then copies to partials 1 and 2 when
        /// selected together.
        /// </summary>
        private void SNS_WaveVariation3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 2].WaveVariation = (byte)SNS_WaveVariation3ComboBox.SelectedIndex;

            SendSNSParaMIDIData("SNS_WaveVariation", SNS_WaveVariation3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_3);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_WaveVariation1ComboBox.SelectedIndex = SNS_WaveVariation3ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_WaveVariation2ComboBox.SelectedIndex = SNS_WaveVariation3ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// WaveNum is stored as a short, unlike the byte fields around it, and the message is sent
        /// from the int SelectedIndex directly.
        /// </summary>
        private void SNS_WaveNum1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 0].WaveNum = (short)SNS_WaveNum1ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_WaveNum", SNS_WaveNum1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_1);
            // The wave number copy follows the same rule as the wave copy. The target handler
            // stores and sends only when its index actually changes.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_WaveNum2ComboBox.SelectedIndex = SNS_WaveNum1ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_WaveNum3ComboBox.SelectedIndex = SNS_WaveNum1ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 2 wave number: stores a short for index 1 and copies to partials 1 and 3 when
        /// selected together.
        /// </summary>
        private void SNS_WaveNum2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 1].WaveNum = (short)SNS_WaveNum2ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_WaveNum", SNS_WaveNum2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_2);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_WaveNum1ComboBox.SelectedIndex = SNS_WaveNum2ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_WaveNum3ComboBox.SelectedIndex = SNS_WaveNum2ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 3 wave number: stores a short for index 2 and copies to partials 1 and 2 when
        /// selected together.
        /// </summary>
        private void SNS_WaveNum3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 2].WaveNum = (short)SNS_WaveNum3ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_WaveNum", SNS_WaveNum3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_3);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_WaveNum1ComboBox.SelectedIndex = SNS_WaveNum3ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_WaveNum2ComboBox.SelectedIndex = SNS_WaveNum3ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// The wave gain index is stored as a byte for partial 1 and sent. It is then copied to the
        /// other checked partials' gain boxes.
        /// </summary>
        private void SNS_WaveGain1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 0].WaveGain = (byte)SNS_WaveGain1ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_WaveGain", SNS_WaveGain1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_1);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_WaveGain2ComboBox.SelectedIndex = SNS_WaveGain1ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_WaveGain3ComboBox.SelectedIndex = SNS_WaveGain1ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 2 wave gain: stores and sends for OSC_2, then mirrors to partials 1 and 3.
        /// </summary>
        private void SNS_WaveGain2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 1].WaveGain = (byte)SNS_WaveGain2ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_WaveGain", SNS_WaveGain2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_2);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_WaveGain1ComboBox.SelectedIndex = SNS_WaveGain2ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_WaveGain3ComboBox.SelectedIndex = SNS_WaveGain2ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Partial 3 wave gain: stores and sends for OSC_3, then mirrors to partials 1 and 2.
        /// </summary>
        private void SNS_WaveGain3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 2].WaveGain = (byte)SNS_WaveGain3ComboBox.SelectedIndex;
            SendSNSParaMIDIData("SNS_WaveGain", SNS_WaveGain3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_3);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_WaveGain1ComboBox.SelectedIndex = SNS_WaveGain3ComboBox.SelectedIndex;
                }
                if (SNS_PartialSelBox3.IsChecked == true && SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_WaveGain2ComboBox.SelectedIndex = SNS_WaveGain3ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// The bar's double value is truncated both for the label and for the stored byte, and the
        /// stored byte is what gets sent. So 63.9 shows, stores and sends 63.
        /// </summary>
        private void SNS_PWMDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_PWMDepth1TextBlock.Text = ((int)SNS_PWMDepth1ScrollBar.Value).ToString();
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 0].PWMDepth = (byte)SNS_PWMDepth1ScrollBar.Value;
            SendSNSParaMIDIData("SNS_PWMDepth", Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 0].PWMDepth, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_1);
            // Copying uses the scroll bar Value, and WPF raises ValueChanged only when the value
            // actually changes. The mirrored bars' handlers therefore stop once all checked bars
            // match. The raw double is copied, so each target truncates it to the same byte.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox2.IsChecked == true)
                {
                    SNS_PWMDepth2ScrollBar.Value = SNS_PWMDepth1ScrollBar.Value; 
                }
                if (SNS_PartialSelBox1.IsChecked == true && SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_PWMDepth3ScrollBar.Value = SNS_PWMDepth1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Partial 2 PWM depth: same truncation and send as partial 1, for index 1. Partial 2 and
        /// the target must both be checked before its value is mirrored to partials 1 and 3.
        /// </summary>
        private void SNS_PWMDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_PWMDepth2TextBlock.Text = ((int)SNS_PWMDepth2ScrollBar.Value).ToString();
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 1].PWMDepth = (byte) SNS_PWMDepth2ScrollBar.Value;
            SendSNSParaMIDIData("SNS_PWMDepth", Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 1].PWMDepth, Sav_StudioSetPara.SelectedPart, (int)SNS_OSC_NUM.OSC_2);
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox1.IsChecked == true)
                {
                    SNS_PWMDepth1ScrollBar.Value = SNS_PWMDepth2ScrollBar.Value; 
                }
                if (SNS_PartialSelBox2.IsChecked == true && SNS_PartialSelBox3.IsChecked == true)
                {
                    SNS_PWMDepth3ScrollBar.Value = SNS_PWMDepth2ScrollBar.Value;
                }
            }
        }
    }
}
