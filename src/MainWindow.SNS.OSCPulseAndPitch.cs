/*
 * Handles the SNS oscillator pulse and pitch controls for three partials, numbered 0 to 2. Each
 * scroll-bar change shows the whole-number value in its text block and stores it as a byte in
 * Sav_SNS_OSC or Sav_SNS_Pitch at [Sav_StudioSetPara.SelectedPart, partial]. It then passes that
 * value to SendSNSParaMIDIData with a parameter name. When PartialSelectFlag is set and the edited
 * partial's select box is checked, the value is copied to the other checked partials' scroll bars,
 * whose own handlers store and send it. The wheel handlers step scroll bars, and the MouseEnter
 * handlers move focus to combo boxes.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MessageBox = System.Windows.MessageBox;
using File = System.IO.File;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// Pulse-width-modulation depth for partial index 2. It follows the same display, store,
        /// send and mirror steps as the other Sav_SNS_OSC handlers in this class.
        /// </summary>
        private void SNS_PWMDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The text block shows the scroll bar's value truncated toward zero, so a value of
            // 63.9 is shown as 63.
            SNS_PWMDepth3TextBlock.Text = ((int)SNS_PWMDepth3ScrollBar.Value).ToString();
            // The row comes from the currently selected part, so the value is stored under
            // whichever part is selected when the bar moves. The byte cast also truncates, so 63.9
            // is stored as 63.
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 2].PWMDepth = (byte)SNS_PWMDepth3ScrollBar.Value;
            // The value sent is read back from the array entry just written, so the stored byte
            // and the sent byte are always the same.
            SendSNSParaMIDIData("SNS_PWMDepth", Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 2].PWMDepth, Sav_StudioSetPara.SelectedPart, 2);
            // With PartialSelectFlag off, only this partial changes and the other two keep their
            // own values.
            if (PartialSelectFlag == false) return;
            // Mirroring starts only from a checked partial. Moving the bar of an unchecked partial
            // never changes the others, even when they are checked.
            if (SNS_PartialSelBox3.IsChecked != true) return;
            // Setting another bar's Value raises that bar's ValueChanged, so its handler stores
            // and sends the value for its own partial. That handler copies the value back here,
            // but the value is already equal, so WPF raises no further change event and the chain
            // stops.
            if (SNS_PartialSelBox1.IsChecked == true)
                SNS_PWMDepth1ScrollBar.Value = SNS_PWMDepth3ScrollBar.Value;
            if (SNS_PartialSelBox2.IsChecked == true)
                SNS_PWMDepth2ScrollBar.Value = SNS_PWMDepth3ScrollBar.Value;
        }

        /// <summary>
        /// Pulse width for partial index 0. It is written to the PulseWidth field of Sav_SNS_OSC
        /// and sent under the "SNS_PulseWidth" name.
        /// </summary>
        private void SNS_PulseWidth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_PulseWidth1TextBlock.Text = ((int)SNS_PulseWidth1ScrollBar.Value).ToString();
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 0].PulseWidth = (byte)SNS_PulseWidth1ScrollBar.Value;
            // The last argument is the partial index, 0 here, which matches the column used in the
            // array.
            SendSNSParaMIDIData("SNS_PulseWidth", Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 0].PulseWidth, Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox1.IsChecked != true) return;
            // Trace with boxes 1, 2 and 3 all checked: this line runs handler 2, which stores and
            // sends partial 1. Handler 2 copies to bar 1 (unchanged, so no event) and to bar 3,
            // which runs handler 3 for partial 2. The line below then sets bar 3 to the same value
            // and raises nothing, so each checked partial is stored and sent once.
            if (SNS_PartialSelBox2.IsChecked == true)
                SNS_PulseWidth2ScrollBar.Value = SNS_PulseWidth1ScrollBar.Value;
            if (SNS_PartialSelBox3.IsChecked == true)
                SNS_PulseWidth3ScrollBar.Value = SNS_PulseWidth1ScrollBar.Value;
        }

        /// <summary>
        /// Pulse width for partial index 1. It mirrors to bars 1 and 3 when box 2 and the target
        /// boxes are checked.
        /// </summary>
        private void SNS_PulseWidth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_PulseWidth2TextBlock.Text = ((int)SNS_PulseWidth2ScrollBar.Value).ToString();
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 1].PulseWidth = (byte)SNS_PulseWidth2ScrollBar.Value;
            SendSNSParaMIDIData("SNS_PulseWidth", Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 1].PulseWidth, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox2.IsChecked != true) return;
            if (SNS_PartialSelBox1.IsChecked == true)
                SNS_PulseWidth1ScrollBar.Value = SNS_PulseWidth2ScrollBar.Value;
            if (SNS_PartialSelBox3.IsChecked == true)
                SNS_PulseWidth3ScrollBar.Value = SNS_PulseWidth2ScrollBar.Value;
        }

        /// <summary>
        /// Pulse width for partial index 2. It mirrors to bars 1 and 2 when box 3 and the target
        /// boxes are checked.
        /// </summary>
        private void SNS_PulseWidth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_PulseWidth3TextBlock.Text = ((int)SNS_PulseWidth3ScrollBar.Value).ToString();
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 2].PulseWidth = (byte)SNS_PulseWidth3ScrollBar.Value;
            SendSNSParaMIDIData("SNS_PulseWidth", Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 2].PulseWidth, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox3.IsChecked != true) return;
            if (SNS_PartialSelBox1.IsChecked == true)
                SNS_PulseWidth1ScrollBar.Value = SNS_PulseWidth3ScrollBar.Value;
            if (SNS_PartialSelBox2.IsChecked == true)
                SNS_PulseWidth2ScrollBar.Value = SNS_PulseWidth3ScrollBar.Value;
        }

        /// <summary>
        /// Pulse width shift for partial index 0. It is kept in the PulseWidthShift field of
        /// Sav_SNS_OSC and sent as "SNS_PulseWidthShift".
        /// </summary>
        private void SNS_PulseWidthShift1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_PulseWidthShift1TextBlock.Text = ((int)SNS_PulseWidthShift1ScrollBar.Value).ToString();
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 0].PulseWidthShift = (byte)SNS_PulseWidthShift1ScrollBar.Value;
            SendSNSParaMIDIData("SNS_PulseWidthShift", Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 0].PulseWidthShift, Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag == false) return;
            // Box 1 must be checked, because this bar belongs to partial 0.
            if (SNS_PartialSelBox1.IsChecked != true) return;
            if (SNS_PartialSelBox2.IsChecked == true)
                SNS_PulseWidthShift2ScrollBar.Value = SNS_PulseWidthShift1ScrollBar.Value;
            if (SNS_PartialSelBox3.IsChecked == true)
                SNS_PulseWidthShift3ScrollBar.Value = SNS_PulseWidthShift1ScrollBar.Value;
        }

        /// <summary>
        /// Pulse width shift for partial index 1. It uses the same gating, with box 2 as the source
        /// box.
        /// </summary>
        private void SNS_PulseWidthShift2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_PulseWidthShift2TextBlock.Text = ((int)SNS_PulseWidthShift2ScrollBar.Value).ToString();
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 1].PulseWidthShift = (byte)SNS_PulseWidthShift2ScrollBar.Value;
            SendSNSParaMIDIData("SNS_PulseWidthShift", Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 1].PulseWidthShift, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox2.IsChecked != true) return;
            if (SNS_PartialSelBox1.IsChecked == true)
                SNS_PulseWidthShift1ScrollBar.Value = SNS_PulseWidthShift2ScrollBar.Value;
            if (SNS_PartialSelBox3.IsChecked == true)
                SNS_PulseWidthShift3ScrollBar.Value = SNS_PulseWidthShift2ScrollBar.Value;
        }

        /// <summary>
        /// Pulse width shift for partial index 2. It uses the same gating, with box 3 as the source
        /// box.
        /// </summary>
        private void SNS_PulseWidthShift3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_PulseWidthShift3TextBlock.Text = ((int)SNS_PulseWidthShift3ScrollBar.Value).ToString();
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 2].PulseWidthShift = (byte)SNS_PulseWidthShift3ScrollBar.Value;
            SendSNSParaMIDIData("SNS_PulseWidthShift", Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 2].PulseWidthShift, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox3.IsChecked != true) return;
            if (SNS_PartialSelBox1.IsChecked == true)
                SNS_PulseWidthShift1ScrollBar.Value = SNS_PulseWidthShift3ScrollBar.Value;
            if (SNS_PartialSelBox2.IsChecked == true)
                SNS_PulseWidthShift2ScrollBar.Value = SNS_PulseWidthShift3ScrollBar.Value;
        }

        /// <summary>
        /// Super-saw detune for partial index 0. It is stored in the SuperSawDetune field of
        /// Sav_SNS_OSC and sent as "SNS_SuperSawDetune".
        /// </summary>
        private void SNS_SuperSawDetune1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_SuperSawDetune1TextBlock.Text = ((int)SNS_SuperSawDetune1ScrollBar.Value).ToString();
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 0].SuperSawDetune = (byte)SNS_SuperSawDetune1ScrollBar.Value;
            SendSNSParaMIDIData("SNS_SuperSawDetune", Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 0].SuperSawDetune, Sav_StudioSetPara.SelectedPart, 0);
            // The Sav_SNS_OSC handlers have no ParaDataSetFlag check. Any value change, however it
            // is caused, is stored and sent before this point.
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox1.IsChecked != true) return;
            if (SNS_PartialSelBox2.IsChecked == true)
                SNS_SuperSawDetune2ScrollBar.Value = SNS_SuperSawDetune1ScrollBar.Value;
            if (SNS_PartialSelBox3.IsChecked == true)
                SNS_SuperSawDetune3ScrollBar.Value = SNS_SuperSawDetune1ScrollBar.Value;
        }

        /// <summary>
        /// Super-saw detune for partial index 1. It mirrors to bars 1 and 3.
        /// </summary>
        private void SNS_SuperSawDetune2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_SuperSawDetune2TextBlock.Text = ((int)SNS_SuperSawDetune2ScrollBar.Value).ToString();
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 1].SuperSawDetune = (byte)SNS_SuperSawDetune2ScrollBar.Value;
            SendSNSParaMIDIData("SNS_SuperSawDetune", Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 1].SuperSawDetune, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox2.IsChecked != true) return;
            if (SNS_PartialSelBox1.IsChecked == true)
                SNS_SuperSawDetune1ScrollBar.Value = SNS_SuperSawDetune2ScrollBar.Value;
            if (SNS_PartialSelBox3.IsChecked == true)
                SNS_SuperSawDetune3ScrollBar.Value = SNS_SuperSawDetune2ScrollBar.Value;
        }

        /// <summary>
        /// Super-saw detune for partial index 2. It mirrors to bars 1 and 2.
        /// </summary>
        private void SNS_SuperSawDetune3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_SuperSawDetune3TextBlock.Text = ((int)SNS_SuperSawDetune3ScrollBar.Value).ToString();
            Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 2].SuperSawDetune = (byte)SNS_SuperSawDetune3ScrollBar.Value;
            SendSNSParaMIDIData("SNS_SuperSawDetune", Sav_SNS_OSC[(int)Sav_StudioSetPara.SelectedPart, 2].SuperSawDetune, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox3.IsChecked != true) return;
            if (SNS_PartialSelBox1.IsChecked == true)
                SNS_SuperSawDetune1ScrollBar.Value = SNS_SuperSawDetune3ScrollBar.Value;
            if (SNS_PartialSelBox2.IsChecked == true)
                SNS_SuperSawDetune2ScrollBar.Value = SNS_SuperSawDetune3ScrollBar.Value;
        }

        /// <summary>
        /// Gives the octave-shift combo box keyboard focus as soon as the pointer enters it, so
        /// keyboard input goes to it without a click.
        /// </summary>
        private void SNS_OctShiftComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_OctShiftComboBox.Focus();
        }

        /// <summary>
        /// Same hover-to-focus behaviour, for the pitch-bend range down combo box.
        /// </summary>
        private void SNS_PitchBendRangeDownComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_PitchBendRangeDownComboBox.Focus();
        }

        /// <summary>
        /// Same hover-to-focus behaviour, for the pitch-bend range up combo box.
        /// </summary>
        private void SNS_PitchBendRangeUpComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_PitchBendRangeUpComboBox.Focus();
        }

        /// <summary>
        /// One wheel notch reports a Delta of 120, so each notch moves the value by one. Rolling
        /// forward (Delta 120) lowers Value by 1, and rolling back twice in one event (Delta -240)
        /// raises it by 2. The division is integer division done before the subtraction, so a Delta
        /// of 60 gives 0 and leaves the value unchanged.
        /// </summary>
        private void SNS_OSCPitch1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // WPF coerces Value into the scroll bar's Minimum to Maximum range, so stepping past
            // either end stops at the limit. A real change here raises ValueChanged, which stores
            // and sends the new value.
            SNS_OSCPitch1ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// Same one-step-per-notch stepping, for oscillator pitch of partial index 1.
        /// </summary>
        private void SNS_OSCPitch2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_OSCPitch2ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// Same one-step-per-notch stepping, for oscillator pitch of partial index 2.
        /// </summary>
        private void SNS_OSCPitch3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_OSCPitch3ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// Same stepping for oscillator detune. Its ValueChanged handler shows the value relative
        /// to 50.
        /// </summary>
        private void SNS_OSCDetune1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_OSCDetune1ScrollBar.Value -= (e.Delta / 120);
        }

        private void SNS_OSCDetune2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_OSCDetune2ScrollBar.Value -= (e.Delta / 120);
        }

        private void SNS_OSCDetune3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_OSCDetune3ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// Same stepping for pitch-envelope attack time. The change then goes through the
        /// ParaDataSetFlag-gated handler below.
        /// </summary>
        private void SNS_PitchEnvAtkTime1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PitchEnvAtkTime1ScrollBar.Value -= (e.Delta / 120);
        }

        private void SNS_PitchEnvAtkTime2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PitchEnvAtkTime2ScrollBar.Value -= (e.Delta / 120);
        }

        private void SNS_PitchEnvAtkTime3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PitchEnvAtkTime3ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// Same stepping for pitch-envelope decay time of partial index 0.
        /// </summary>
        private void SNS_PitchEnvDecayTime1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PitchEnvDecayTime1ScrollBar.Value -= (e.Delta / 120);
        }

        private void SNS_PitchEnvDecayTime2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PitchEnvDecayTime2ScrollBar.Value -= (e.Delta / 120);
        }

        private void SNS_PitchEnvDecayTime3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PitchEnvDecayTime3ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// Same stepping for pitch-envelope depth. Leaving out the parentheses below gives the same
        /// result, because the division still runs before the subtraction.
        /// </summary>
        private void SNS_PitchEnvDepth1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PitchEnvDepth1ScrollBar.Value -= e.Delta / 120;
        }

        private void SNS_PitchEnvDepth2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PitchEnvDepth2ScrollBar.Value -= (e.Delta / 120);
        }

        private void SNS_PitchEnvDepth3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PitchEnvDepth3ScrollBar.Value -= (e.Delta / 120);
        }

        /// <summary>
        /// Oscillator pitch for partial index 0. Unlike the Sav_SNS_OSC handlers, this one stores
        /// into Sav_SNS_Pitch, and it only stores, sends and redraws while ParaDataSetFlag is
        /// false.
        /// </summary>
        private void SNS_OSCPitch1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The raw value is shown relative to 24, with a plus sign only above 24. For example,
            // 24 shows "0", 30 shows "+6", and 0 shows "-24", where the minus sign comes from
            // ToString.
            SNS_OSCPitch1TextBlock.Text = (int)SNS_OSCPitch1ScrollBar.Value > 24 ? "+" + ((int)SNS_OSCPitch1ScrollBar.Value - 24) : ((int)SNS_OSCPitch1ScrollBar.Value - 24).ToString();
            // While ParaDataSetFlag is true, the text still updates, but the array is not written,
            // nothing is sent and nothing is redrawn.
            if (ParaDataSetFlag == false)
            {
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].OSCPitch = (byte)SNS_OSCPitch1ScrollBar.Value;
                SendSNSParaMIDIData("SNS_OSCPitch", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].OSCPitch, Sav_StudioSetPara.SelectedPart, 0);
                // Called after the store and send, with the same partial index, so
                // SNS_PitchEnvImageRendering reads the array entry just written.
                SNS_PitchEnvImageRendering(0);
            }
            // Mirroring sits outside the ParaDataSetFlag block, so other checked bars are still
            // set while the flag is true. Their handlers check the same flag, so they also only
            // update their text.
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox1.IsChecked != true) return;
            if (SNS_PartialSelBox2.IsChecked == true)
                SNS_OSCPitch2ScrollBar.Value = SNS_OSCPitch1ScrollBar.Value;
            if (SNS_PartialSelBox3.IsChecked == true)
                SNS_OSCPitch3ScrollBar.Value = SNS_OSCPitch1ScrollBar.Value;
        }

        /// <summary>
        /// Oscillator pitch for partial index 1, with the same offset of 24 and the same gating.
        /// </summary>
        private void SNS_OSCPitch2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_OSCPitch2TextBlock.Text = (int)SNS_OSCPitch2ScrollBar.Value > 24 ? "+" + ((int)SNS_OSCPitch2ScrollBar.Value - 24) : ((int)SNS_OSCPitch2ScrollBar.Value - 24).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].OSCPitch = (byte)SNS_OSCPitch2ScrollBar.Value;
                SendSNSParaMIDIData("SNS_OSCPitch", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].OSCPitch, Sav_StudioSetPara.SelectedPart, 1);
                SNS_PitchEnvImageRendering(1);
            }
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox2.IsChecked != true) return;
            if (SNS_PartialSelBox1.IsChecked == true)
                SNS_OSCPitch1ScrollBar.Value = SNS_OSCPitch2ScrollBar.Value;
            if (SNS_PartialSelBox3.IsChecked == true)
                SNS_OSCPitch3ScrollBar.Value = SNS_OSCPitch2ScrollBar.Value;
        }

        /// <summary>
        /// Oscillator pitch for partial index 2, with the same offset of 24 and the same gating.
        /// </summary>
        private void SNS_OSCPitch3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_OSCPitch3TextBlock.Text = (int)SNS_OSCPitch3ScrollBar.Value > 24 ? "+" + ((int)SNS_OSCPitch3ScrollBar.Value - 24) : ((int)SNS_OSCPitch3ScrollBar.Value - 24).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].OSCPitch = (byte)SNS_OSCPitch3ScrollBar.Value;
                SendSNSParaMIDIData("SNS_OSCPitch", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].OSCPitch, Sav_StudioSetPara.SelectedPart, 2);
                // Redraws with index 2, matching the partial whose entry was written.
                SNS_PitchEnvImageRendering(2);
            }
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox3.IsChecked != true) return;
            if (SNS_PartialSelBox1.IsChecked == true)
                SNS_OSCPitch1ScrollBar.Value = SNS_OSCPitch3ScrollBar.Value;
            if (SNS_PartialSelBox2.IsChecked == true)
                SNS_OSCPitch2ScrollBar.Value = SNS_OSCPitch3ScrollBar.Value;
        }

        /// <summary>
        /// Oscillator detune for partial index 0. The stored byte is the raw value, and only the
        /// display is centred on 50.
        /// </summary>
        private void SNS_OSCDetune1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // For example, 50 shows "0", 75 shows "+25", and 10 shows "-40".
            SNS_OSCDetune1TextBlock.Text = (int)SNS_OSCDetune1ScrollBar.Value > 50 ? "+" + ((int)SNS_OSCDetune1ScrollBar.Value - 50) : ((int)SNS_OSCDetune1ScrollBar.Value - 50).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].OSCDetune = (byte)SNS_OSCDetune1ScrollBar.Value;
                SendSNSParaMIDIData("SNS_OSCDetune", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].OSCDetune, Sav_StudioSetPara.SelectedPart, 0);
                SNS_PitchEnvImageRendering(0);
            }
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox1.IsChecked != true) return;
            if (SNS_PartialSelBox2.IsChecked == true)
                SNS_OSCDetune2ScrollBar.Value = SNS_OSCDetune1ScrollBar.Value;
            if (SNS_PartialSelBox3.IsChecked == true)
                SNS_OSCDetune3ScrollBar.Value = SNS_OSCDetune1ScrollBar.Value;
        }

        /// <summary>
        /// Oscillator detune for partial index 1, with the same offset of 50 and the same gating.
        /// </summary>
        private void SNS_OSCDetune2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_OSCDetune2TextBlock.Text = (int)SNS_OSCDetune2ScrollBar.Value > 50 ? "+" + ((int)SNS_OSCDetune2ScrollBar.Value - 50) : ((int)SNS_OSCDetune2ScrollBar.Value - 50).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].OSCDetune = (byte)SNS_OSCDetune2ScrollBar.Value;
                SendSNSParaMIDIData("SNS_OSCDetune", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 1].OSCDetune, Sav_StudioSetPara.SelectedPart, 1);
                SNS_PitchEnvImageRendering(1);
            }
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox2.IsChecked != true) return;
            if (SNS_PartialSelBox1.IsChecked == true)
                SNS_OSCDetune1ScrollBar.Value = SNS_OSCDetune2ScrollBar.Value;
            if (SNS_PartialSelBox3.IsChecked == true)
                SNS_OSCDetune3ScrollBar.Value = SNS_OSCDetune2ScrollBar.Value;
        }

        /// <summary>
        /// Oscillator detune for partial index 2, with the same offset of 50 and the same gating.
        /// </summary>
        private void SNS_OSCDetune3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_OSCDetune3TextBlock.Text = (int)SNS_OSCDetune3ScrollBar.Value > 50 ? "+" + ((int)SNS_OSCDetune3ScrollBar.Value - 50) : ((int)SNS_OSCDetune3ScrollBar.Value - 50).ToString();
            if (ParaDataSetFlag == false)
            {
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].OSCDetune = (byte)SNS_OSCDetune3ScrollBar.Value;
                SendSNSParaMIDIData("SNS_OSCDetune", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 2].OSCDetune, Sav_StudioSetPara.SelectedPart, 2);
                SNS_PitchEnvImageRendering(2);
            }

            // Mirroring runs after the gated block, whatever the state of ParaDataSetFlag.
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox3.IsChecked != true) return;
            if (SNS_PartialSelBox1.IsChecked == true)
                SNS_OSCDetune1ScrollBar.Value = SNS_OSCDetune3ScrollBar.Value;
            if (SNS_PartialSelBox2.IsChecked == true)
                SNS_OSCDetune2ScrollBar.Value = SNS_OSCDetune3ScrollBar.Value;
        }

        /// <summary>
        /// Pitch-envelope attack time for partial index 0, shown as the plain truncated value with
        /// no offset.
        /// </summary>
        private void SNS_PitchEnvAtkTime1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_PitchEnvAtkTime1TextBlock.Text = ((int)SNS_PitchEnvAtkTime1ScrollBar.Value).ToString();
            // Like the other Sav_SNS_Pitch handlers, it stores, sends and redraws only while
            // ParaDataSetFlag is false.
            if (ParaDataSetFlag == false)
            {
                Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvAtkTime = (byte)SNS_PitchEnvAtkTime1ScrollBar.Value;
                SendSNSParaMIDIData("SNS_PitchEnvAtkTime", Sav_SNS_Pitch[(int)Sav_StudioSetPara.SelectedPart, 0].PitchEnvAtkTime, Sav_StudioSetPara.SelectedPart, 0);
                // The attack-time change redraws with index 0, so the redraw matches the partial
                // just edited.
                SNS_PitchEnvImageRendering(0);
            }
            // When PartialSelectFlag is set and box 1 is checked, this copies to bars 2 and 3 if
            // their boxes are checked. Their handlers then store and send for partial indexes 1
            // and 2.
            if (PartialSelectFlag == false) return;
            if (SNS_PartialSelBox1.IsChecked != true) return;
            if (SNS_PartialSelBox2.IsChecked == true)
                SNS_PitchEnvAtkTime2ScrollBar.Value = SNS_PitchEnvAtkTime1ScrollBar.Value;
            if (SNS_PartialSelBox3.IsChecked == true)
                SNS_PitchEnvAtkTime3ScrollBar.Value = SNS_PitchEnvAtkTime1ScrollBar.Value;
        }

    }
}
