/*
 * Handles the SNS LFO controls for the three partials, indexed 0, 1 and 2, of the part chosen by
 * Sav_StudioSetPara.SelectedPart. Each scroll bar or radio-button handler updates its display if
 * it has one, stores the new value in Sav_SNS_LFO[part, partial] and passes the stored value to
 * SendSNSParaMIDIData under a parameter name. When PartialSelectFlag is true, the handler copies
 * the value to each other partial whose select box is checked together with the source partial's
 * box. That copy sets the other control's Value or IsChecked, which raises that control's own
 * change event in turn. The remaining handlers give the combo boxes focus when the pointer enters
 * them and step the rate scroll bars by mouse wheel.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window, IDisposable
    {
        /// <summary>
        /// Fade time for partial index 2: shows the value, stores it in the LFO table at [selected
        /// part, 2] and sends it, then copies it to partials 1 and 2 if they are linked by the
        /// select boxes.
        /// </summary>
        private void SNS_LFOFadeTime3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Fade time has no centre offset, so the display is the scroll bar value truncated to
            // an integer, for example 42.7 shows as 42.
            SNS_LFOFadeTime3TextBlock.Text = ((int)SNS_LFOFadeTime3ScrollBar.Value).ToString();
            // The Byte cast truncates the double in the same way, so the stored number and the
            // displayed number always match.
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOFadeTime = (Byte)SNS_LFOFadeTime3ScrollBar.Value;
            // The value sent is read back from the table rather than from the scroll bar, so the
            // device receives exactly the byte that was saved.
            SendSNSParaMIDIData("SNS_LFOFadeTime", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOFadeTime, (int)Sav_StudioSetPara.SelectedPart, 2);
            // Linked editing applies only while PartialSelectFlag is set. Otherwise each partial
            // is edited on its own.
            if (PartialSelectFlag == true)
            {
                // Both boxes must be checked. If this partial's own box is clear, nothing is
                // copied, even when the other partials are selected.
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true))
                {
                    // Setting Value raises the target bar's ValueChanged only when the number
                    // differs. Any handler on that bar then copies back to this bar with an equal
                    // value, which raises no further event, so the chain ends after one pass.
                    SNS_LFOFadeTime1ScrollBar.Value = SNS_LFOFadeTime3ScrollBar.Value;
                }
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true))
                {
                    SNS_LFOFadeTime2ScrollBar.Value = SNS_LFOFadeTime3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Key trigger off for partial index 0 clears the flag in the table and sends 0. Linked
        /// partials are then switched to their Off buttons.
        /// </summary>
        private void SNS_LFOKeyTrigger1_OffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOKeyTrigger = false;
            // The boolean is sent as 0 for off and 1 for on. The literal is passed directly rather
            // than read back from the table.
            SendSNSParaMIDIData("SNS_LFOKeyTrigger", 0, (int)Sav_StudioSetPara.SelectedPart, 0);
            // The same linking rule as the scroll bars applies: both this partial's box and the
            // target's box must be checked.
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true))
                {
                    // Checking the target's Off button raises its Checked event only if that
                    // button was not already checked. This keeps linked radio buttons from looping
                    // back and forth.
                    SNS_LFOKeyTrigger2_OffRadioBtn.IsChecked = true;
                }
                if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true))
                {
                    SNS_LFOKeyTrigger3_OffRadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Key trigger on for partial index 0 sets the flag true and sends 1, then turns on the
        /// linked partials' On buttons.
        /// </summary>
        private void SNS_LFOKeyTrigger1_OnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOKeyTrigger = true;
            SendSNSParaMIDIData("SNS_LFOKeyTrigger", 1, (int)Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true))
                {
                    SNS_LFOKeyTrigger2_OnRadioBtn.IsChecked = true;
                }
                if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true))
                {
                    SNS_LFOKeyTrigger3_OnRadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Key trigger off for partial index 1. It mirrors to partials 0 and 2 through their Off
        /// buttons.
        /// </summary>
        private void SNS_LFOKeyTrigger2_OffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOKeyTrigger = false;
            SendSNSParaMIDIData("SNS_LFOKeyTrigger", 0, (int)Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true))
                {
                    SNS_LFOKeyTrigger1_OffRadioBtn.IsChecked = true;
                }
                if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true))
                {
                    SNS_LFOKeyTrigger3_OffRadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Key trigger on for partial index 1. It mirrors to partials 0 and 2 through their On
        /// buttons.
        /// </summary>
        private void SNS_LFOKeyTrigger2_OnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOKeyTrigger = true;
            SendSNSParaMIDIData("SNS_LFOKeyTrigger", 1, (int)Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true))
                {
                    SNS_LFOKeyTrigger1_OnRadioBtn.IsChecked = true;
                }
                if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true))
                {
                    SNS_LFOKeyTrigger3_OnRadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Key trigger off for partial index 2. It mirrors to partials 0 and 1 through their Off
        /// buttons.
        /// </summary>
        private void SNS_LFOKeyTrigger3_OffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOKeyTrigger = false;
            SendSNSParaMIDIData("SNS_LFOKeyTrigger", 0, (int)Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true))
                {
                    SNS_LFOKeyTrigger1_OffRadioBtn.IsChecked = true;
                }
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true))
                {
                    SNS_LFOKeyTrigger2_OffRadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Key trigger on for partial index 2. It mirrors to partials 0 and 1 through their On
        /// buttons.
        /// </summary>
        private void SNS_LFOKeyTrigger3_OnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOKeyTrigger = true;
            SendSNSParaMIDIData("SNS_LFOKeyTrigger", 1, (int)Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true))
                {
                    SNS_LFOKeyTrigger1_OnRadioBtn.IsChecked = true;
                }
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true))
                {
                    SNS_LFOKeyTrigger2_OnRadioBtn.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Pitch depth for partial index 0 is stored as a raw byte. It is displayed as a signed
        /// offset from 63, so 63 reads as 0.
        /// </summary>
        private void SNS_LFOPitchDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Values above 63 get an explicit plus sign, for example 64 shows "+1" and 127 shows
            // "+64". Values of 63 or below show their own sign or none, for example 63 shows "0"
            // and 0 shows "-63".
            if ((int)SNS_LFOPitchDepth1ScrollBar.Value > 63)
            {
                SNS_LFOPitchDepth1TextBlock.Text = "+" + ((int)SNS_LFOPitchDepth1ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LFOPitchDepth1TextBlock.Text = ((int)SNS_LFOPitchDepth1ScrollBar.Value - 63).ToString();
            }
            // The raw scroll bar value, not the signed display value, is what gets saved and sent,
            // so the table keeps the unsigned byte form.
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOPitchDepth = (Byte)SNS_LFOPitchDepth1ScrollBar.Value;
            SendSNSParaMIDIData("SNS_LFOPitchDepth", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOPitchDepth, (int)Sav_StudioSetPara.SelectedPart, 0);
            // Copying a linked scroll bar's Value sets off that bar's ValueChanged. That handler
            // stores and sends the value for its own partial, so each linked partial is updated in
            // the table and on the device as well as on screen.
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true))
                {
                    SNS_LFOPitchDepth2ScrollBar.Value = SNS_LFOPitchDepth1ScrollBar.Value;
                }
                if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true))
                {
                    SNS_LFOPitchDepth3ScrollBar.Value = SNS_LFOPitchDepth1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Pitch depth for partial index 1 uses the same offset-63 display, storage and send as
        /// partial 0. Linked values go to partials 0 and 2.
        /// </summary>
        private void SNS_LFOPitchDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_LFOPitchDepth2ScrollBar.Value > 63)
            {
                SNS_LFOPitchDepth2TextBlock.Text = "+" + ((int)SNS_LFOPitchDepth2ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LFOPitchDepth2TextBlock.Text = ((int)SNS_LFOPitchDepth2ScrollBar.Value - 63).ToString();
            }
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOPitchDepth = (Byte)SNS_LFOPitchDepth2ScrollBar.Value;
            SendSNSParaMIDIData("SNS_LFOPitchDepth", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOPitchDepth, (int)Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true))
                {
                    SNS_LFOPitchDepth1ScrollBar.Value = SNS_LFOPitchDepth2ScrollBar.Value;
                }
                if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true))
                {
                    SNS_LFOPitchDepth3ScrollBar.Value = SNS_LFOPitchDepth2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Pitch depth for partial index 2 uses the same offset-63 display, storage and send.
        /// Linked values go to partials 0 and 1.
        /// </summary>
        private void SNS_LFOPitchDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_LFOPitchDepth3ScrollBar.Value > 63)
            {
                SNS_LFOPitchDepth3TextBlock.Text = "+" + ((int)SNS_LFOPitchDepth3ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LFOPitchDepth3TextBlock.Text = ((int)SNS_LFOPitchDepth3ScrollBar.Value - 63).ToString();
            }
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOPitchDepth = (Byte)SNS_LFOPitchDepth3ScrollBar.Value;
            SendSNSParaMIDIData("SNS_LFOPitchDepth", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOPitchDepth, (int)Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true))
                {
                    SNS_LFOPitchDepth1ScrollBar.Value = SNS_LFOPitchDepth3ScrollBar.Value;
                }
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true))
                {
                    SNS_LFOPitchDepth2ScrollBar.Value = SNS_LFOPitchDepth3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Filter depth for partial index 0 is displayed as an offset from 63, for example 70 shows
        /// "+7". The raw byte is stored and sent, then mirrored to linked partials 1 and 2.
        /// </summary>
        private void SNS_LFOFilterDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_LFOFilterDepth1ScrollBar.Value > 63)
            {
                SNS_LFOFilterDepth1TextBlock.Text = "+" + ((int)SNS_LFOFilterDepth1ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LFOFilterDepth1TextBlock.Text = ((int)SNS_LFOFilterDepth1ScrollBar.Value - 63).ToString();
            }
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOFilterDepth = (Byte)SNS_LFOFilterDepth1ScrollBar.Value;
            SendSNSParaMIDIData("SNS_LFOFilterDepth", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOFilterDepth, (int)Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true))
                {
                    SNS_LFOFilterDepth2ScrollBar.Value = SNS_LFOFilterDepth1ScrollBar.Value;
                }
                if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true))
                {
                    SNS_LFOFilterDepth3ScrollBar.Value = SNS_LFOFilterDepth1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Filter depth for partial index 1 follows the same pattern as partial 0. Linked values go
        /// to partials 0 and 2.
        /// </summary>
        private void SNS_LFOFilterDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_LFOFilterDepth2ScrollBar.Value > 63)
            {
                SNS_LFOFilterDepth2TextBlock.Text = "+" + ((int)SNS_LFOFilterDepth2ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LFOFilterDepth2TextBlock.Text = ((int)SNS_LFOFilterDepth2ScrollBar.Value - 63).ToString();
            }
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOFilterDepth = (Byte)SNS_LFOFilterDepth2ScrollBar.Value;
            SendSNSParaMIDIData("SNS_LFOFilterDepth", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOFilterDepth, (int)Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true))
                {
                    SNS_LFOFilterDepth1ScrollBar.Value = SNS_LFOFilterDepth2ScrollBar.Value;
                }
                if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true))
                {
                    SNS_LFOFilterDepth3ScrollBar.Value = SNS_LFOFilterDepth2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Filter depth for partial index 2 follows the same pattern. Linked values go to partials
        /// 0 and 1.
        /// </summary>
        private void SNS_LFOFilterDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_LFOFilterDepth3ScrollBar.Value > 63)
            {
                SNS_LFOFilterDepth3TextBlock.Text = "+" + ((int)SNS_LFOFilterDepth3ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LFOFilterDepth3TextBlock.Text = ((int)SNS_LFOFilterDepth3ScrollBar.Value - 63).ToString();
            }
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOFilterDepth = (Byte)SNS_LFOFilterDepth3ScrollBar.Value;
            SendSNSParaMIDIData("SNS_LFOFilterDepth", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOFilterDepth, (int)Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true))
                {
                    SNS_LFOFilterDepth1ScrollBar.Value = SNS_LFOFilterDepth3ScrollBar.Value;
                }
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true))
                {
                    SNS_LFOFilterDepth2ScrollBar.Value = SNS_LFOFilterDepth3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Amp depth for partial index 0 is displayed as an offset from 63, for example 50 shows
        /// "-13". The raw byte is stored and sent, then mirrored to linked partials 1 and 2.
        /// </summary>
        private void SNS_LFOAMPDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_LFOAMPDepth1ScrollBar.Value > 63)
            {
                SNS_LFOAMPDepth1TextBlock.Text = "+" + ((int)SNS_LFOAMPDepth1ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LFOAMPDepth1TextBlock.Text = ((int)SNS_LFOAMPDepth1ScrollBar.Value - 63).ToString();
            }
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOAMPDepth = (Byte)SNS_LFOAMPDepth1ScrollBar.Value;
            SendSNSParaMIDIData("SNS_LFOAMPDepth", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOAMPDepth, (int)Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true))
                {
                    SNS_LFOAMPDepth2ScrollBar.Value = SNS_LFOAMPDepth1ScrollBar.Value;
                }
                if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true))
                {
                    SNS_LFOAMPDepth3ScrollBar.Value = SNS_LFOAMPDepth1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Amp depth for partial index 1 follows the same pattern. Linked values go to partials 0
        /// and 2.
        /// </summary>
        private void SNS_LFOAMPDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_LFOAMPDepth2ScrollBar.Value > 63)
            {
                SNS_LFOAMPDepth2TextBlock.Text = "+" + ((int)SNS_LFOAMPDepth2ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LFOAMPDepth2TextBlock.Text = ((int)SNS_LFOAMPDepth2ScrollBar.Value - 63).ToString();
            }
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOAMPDepth = (Byte)SNS_LFOAMPDepth2ScrollBar.Value;
            SendSNSParaMIDIData("SNS_LFOAMPDepth", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOAMPDepth, (int)Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true))
                {
                    SNS_LFOAMPDepth1ScrollBar.Value = SNS_LFOAMPDepth2ScrollBar.Value;
                }
                if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true))
                {
                    SNS_LFOAMPDepth3ScrollBar.Value = SNS_LFOAMPDepth2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Amp depth for partial index 2 follows the same pattern. Linked values go to partials 0
        /// and 1.
        /// </summary>
        private void SNS_LFOAMPDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_LFOAMPDepth3ScrollBar.Value > 63)
            {
                SNS_LFOAMPDepth3TextBlock.Text = "+" + ((int)SNS_LFOAMPDepth3ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LFOAMPDepth3TextBlock.Text = ((int)SNS_LFOAMPDepth3ScrollBar.Value - 63).ToString();
            }
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOAMPDepth = (Byte)SNS_LFOAMPDepth3ScrollBar.Value;
            SendSNSParaMIDIData("SNS_LFOAMPDepth", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOAMPDepth, (int)Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true))
                {
                    SNS_LFOAMPDepth1ScrollBar.Value = SNS_LFOAMPDepth3ScrollBar.Value;
                }
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true))
                {
                    SNS_LFOAMPDepth2ScrollBar.Value = SNS_LFOAMPDepth3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Pan depth for partial index 0 is displayed as an offset from 63. The raw byte is stored
        /// in LFOPanDepth and sent, then mirrored to linked partials 1 and 2.
        /// </summary>
        private void SNS_LFOPanDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_LFOPanDepth1ScrollBar.Value > 63)
            {
                SNS_LFOPanDepth1TextBlock.Text = "+" + ((int)SNS_LFOPanDepth1ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LFOPanDepth1TextBlock.Text = ((int)SNS_LFOPanDepth1ScrollBar.Value - 63).ToString();
            }
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOPanDepth = (Byte)SNS_LFOPanDepth1ScrollBar.Value;
            SendSNSParaMIDIData("SNS_LFOPanDepth", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 0].LFOPanDepth, (int)Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true))
                {
                    SNS_LFOPanDepth2ScrollBar.Value = SNS_LFOPanDepth1ScrollBar.Value;
                }
                if ((SNS_PartialSelBox1.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true))
                {
                    SNS_LFOPanDepth3ScrollBar.Value = SNS_LFOPanDepth1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Pan depth for partial index 1 follows the same pattern. Linked values go to partials 0
        /// and 2.
        /// </summary>
        private void SNS_LFOPanDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_LFOPanDepth2ScrollBar.Value > 63)
            {
                SNS_LFOPanDepth2TextBlock.Text = "+"+((int)SNS_LFOPanDepth2ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LFOPanDepth2TextBlock.Text = ((int)SNS_LFOPanDepth2ScrollBar.Value - 63).ToString();
            }
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOPanDepth = (Byte)SNS_LFOPanDepth2ScrollBar.Value;
            SendSNSParaMIDIData("SNS_LFOPanDepth", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 1].LFOPanDepth, (int)Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true))
                {
                    SNS_LFOPanDepth1ScrollBar.Value = SNS_LFOPanDepth2ScrollBar.Value;
                }
                if ((SNS_PartialSelBox2.IsChecked == true) && (SNS_PartialSelBox3.IsChecked == true))
                {
                    SNS_LFOPanDepth3ScrollBar.Value = SNS_LFOPanDepth2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Pan depth for partial index 2 follows the same pattern. Linked values go to partials 0
        /// and 1.
        /// </summary>
        private void SNS_LFOPanDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_LFOPanDepth3ScrollBar.Value > 63)
            {
                SNS_LFOPanDepth3TextBlock.Text = "+" + ((int)SNS_LFOPanDepth3ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LFOPanDepth3TextBlock.Text = ((int)SNS_LFOPanDepth3ScrollBar.Value - 63).ToString();
            }
            Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOPanDepth = (Byte)SNS_LFOPanDepth3ScrollBar.Value;
            SendSNSParaMIDIData("SNS_LFOPanDepth", Sav_SNS_LFO[(int)Sav_StudioSetPara.SelectedPart, 2].LFOPanDepth, (int)Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag == true)
            {
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox1.IsChecked == true))
                {
                    SNS_LFOPanDepth1ScrollBar.Value = SNS_LFOPanDepth3ScrollBar.Value;
                }
                if ((SNS_PartialSelBox3.IsChecked == true) && (SNS_PartialSelBox2.IsChecked == true))
                {
                    SNS_LFOPanDepth2ScrollBar.Value = SNS_LFOPanDepth3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Gives the shape combo box for partial index 0 keyboard focus as soon as the pointer
        /// enters it, so keys and wheel go to it without a click. The next five handlers do the
        /// same for the other shape and tempo-sync note boxes.
        /// </summary>
        private void SNS_ModLFOShape1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_ModLFOShape1ComboBox.Focus();
        }

        private void SNS_ModLFOShape2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_ModLFOShape2ComboBox.Focus();
        }

        private void SNS_ModLFOShape3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_ModLFOShape3ComboBox.Focus();
        }

        private void SNS_ModLFOTempoSyncNote1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_ModLFOTempoSyncNote1ComboBox.Focus();
        }

        private void SNS_ModLFOTempoSyncNote2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_ModLFOTempoSyncNote2ComboBox.Focus();
        }

        private void SNS_ModLFOTempoSyncNote3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_ModLFOTempoSyncNote3ComboBox.Focus();
        }

        /// <summary>
        /// Steps the rate scroll bar for partial index 0 by mouse wheel. Changing Value this way
        /// raises the bar's ValueChanged like any other change.
        /// </summary>
        private void SNS_ModLFORate1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Delta is divided as an integer by 120, one standard notch. One notch up (+120)
            // lowers the value by 1 and one notch down (-120) raises it by 1, while a partial
            // delta below 120, such as 60, truncates to 0 and changes nothing. WPF clamps the
            // result to the bar's Minimum and Maximum.
            SNS_ModLFORate1ScrollBar.Value = SNS_ModLFORate1ScrollBar.Value - e.Delta / 120;
        }

        /// <summary>
        /// Same wheel stepping for the rate scroll bar of partial index 1.
        /// </summary>
        private void SNS_ModLFORate2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_ModLFORate2ScrollBar.Value = SNS_ModLFORate2ScrollBar.Value - e.Delta / 120;
        }

        /// <summary>
        /// Same wheel stepping for the rate scroll bar of partial index 2.
        /// </summary>
        private void SNS_ModLFORate3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_ModLFORate3ScrollBar.Value = SNS_ModLFORate3ScrollBar.Value - e.Delta / 120;
        }
    }
}
