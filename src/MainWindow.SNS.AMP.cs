/*
 * Handles the amplifier controls for the three partials of an SNS tone on the currently selected
 * part. Partials 1 to 3 use indexes 0 to 2. Each handler first refreshes its value label. Unless
 * ParaDataSetFlag is set, it then stores the control value as a byte in Sav_SNS_AMP[part, partial]
 * and passes that value to SendSNSParaMIDIData, and envelope handlers also redraw that partial's
 * envelope. When PartialSelectFlag is set and the edited partial is ticked, the value is copied
 * into the same control of every other ticked partial. That copy raises the target's own handler,
 * so each linked partial is stored and sent in turn.
 */
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Resources;
using System.Windows.Threading;
using System.Security;

using Microsoft.Win32;  // For "OpenFileDialog" and "SaveFileDialog"
using System.Windows.Markup;
using System.Net.WebSockets;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Velocity sensitivity for partial 1 (index 0). The scrollbar holds a raw value, and the
        /// label shows it offset so that 63 is the centre.
        /// </summary>
        private void SNS_AMPLvlV_Sens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Worked example: raw 70 shows "+7", raw 63 shows "0", and raw 60 shows "-3". The "+"
            // is added by hand because int.ToString only writes a sign for negative numbers.
            if ((int)SNS_AMPLvlV_Sens1ScrollBar.Value > 63)
                SNS_AMPLvlV_Sens1TextBlock.Text = "+" + ((int)SNS_AMPLvlV_Sens1ScrollBar.Value - 63).ToString();
            else
                SNS_AMPLvlV_Sens1TextBlock.Text = ((int)SNS_AMPLvlV_Sens1ScrollBar.Value - 63).ToString();
            // ParaDataSetFlag is set while controls are being filled from stored data. The gate
            // stops that loading from writing back into Sav_SNS_AMP or sending MIDI for every
            // control it touches.
            if (!ParaDataSetFlag)
            {
                // The raw scrollbar value is stored, not the centred display value, and the cast
                // drops any fraction. The first index is the selected part and the second is the
                // partial, 0 here.
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPLvlV_Sens = (byte)SNS_AMPLvlV_Sens1ScrollBar.Value;
                // The value sent is the one just stored, so the saved data and the message carry
                // the same byte. The string key selects the parameter, and the last two arguments
                // give the part and partial.
                SendSNSParaMIDIData("SNS_AMPLvlVSens", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPLvlV_Sens, Sav_StudioSetPara.SelectedPart, 0);
            }
            // Linking applies only when the edited partial's own box is ticked. With partial 1
            // unticked, a change here affects partial 1 alone even if partials 2 and 3 are ticked.
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    // Assigning the other scrollbar raises its ValueChanged handler, which stores
                    // and sends for that partial. That handler then tries to copy back to this
                    // one. WPF raises ValueChanged only when the value actually differs, so the
                    // same value ends the chain.
                    if (SNS_PartialSelBox2.IsChecked == true)
                        SNS_AMPLvlV_Sens2ScrollBar.Value = SNS_AMPLvlV_Sens1ScrollBar.Value;
                    if (SNS_PartialSelBox3.IsChecked == true)
                        SNS_AMPLvlV_Sens3ScrollBar.Value = SNS_AMPLvlV_Sens1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Same steps as the partial 1 handler, but the label, stored slot and MIDI message use
        /// partial index 1.
        /// </summary>
        private void SNS_AMPLvlV_Sens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_AMPLvlV_Sens2ScrollBar.Value > 63)
                SNS_AMPLvlV_Sens2TextBlock.Text = "+" + ((int)SNS_AMPLvlV_Sens2ScrollBar.Value - 63).ToString();
            else
                SNS_AMPLvlV_Sens2TextBlock.Text = ((int)SNS_AMPLvlV_Sens2ScrollBar.Value - 63).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPLvlV_Sens = (byte)SNS_AMPLvlV_Sens2ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPLvlVSens", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPLvlV_Sens, Sav_StudioSetPara.SelectedPart, 1);
            }
            if (PartialSelectFlag)
            {
                // Partial 2 drives partials 1 and 3 here, but only when its own box is ticked.
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                        SNS_AMPLvlV_Sens1ScrollBar.Value = SNS_AMPLvlV_Sens2ScrollBar.Value;
                    if (SNS_PartialSelBox3.IsChecked == true)
                        SNS_AMPLvlV_Sens3ScrollBar.Value = SNS_AMPLvlV_Sens2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Velocity sensitivity for partial 3 (index 2), with the same centre-63 label. It mirrors
        /// into partials 1 and 2 when they are linked.
        /// </summary>
        private void SNS_AMPLvlV_Sens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_AMPLvlV_Sens3ScrollBar.Value > 63)
                SNS_AMPLvlV_Sens3TextBlock.Text = "+" + ((int)SNS_AMPLvlV_Sens3ScrollBar.Value - 63).ToString();
            else
                SNS_AMPLvlV_Sens3TextBlock.Text = ((int)SNS_AMPLvlV_Sens3ScrollBar.Value - 63).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPLvlV_Sens = (byte)SNS_AMPLvlV_Sens3ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPLvlVSens", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPLvlV_Sens, Sav_StudioSetPara.SelectedPart, 2);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                        SNS_AMPLvlV_Sens1ScrollBar.Value = SNS_AMPLvlV_Sens3ScrollBar.Value;
                    if (SNS_PartialSelBox2.IsChecked == true)
                        SNS_AMPLvlV_Sens2ScrollBar.Value = SNS_AMPLvlV_Sens3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Pan for partial 1. The label text comes from ConvertPanType, and the raw scrollbar value
        /// is what gets stored and sent.
        /// </summary>
        private void SNS_AMPPan1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The value is cast to int before formatting, so a fractional scrollbar position is
            // truncated the same way as the byte that is stored.
            SNS_AMPPan1TextBlock.Text = ConvertPanType((int)SNS_AMPPan1ScrollBar.Value);
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPPan = (byte)SNS_AMPPan1ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPPan", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPPan, Sav_StudioSetPara.SelectedPart, 0);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                        SNS_AMPPan2ScrollBar.Value = SNS_AMPPan1ScrollBar.Value;
                    if (SNS_PartialSelBox3.IsChecked == true)
                        SNS_AMPPan3ScrollBar.Value = SNS_AMPPan1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Pan for partial 2 (index 1). It stores, sends and mirrors in the same order as the
        /// partial 1 pan handler.
        /// </summary>
        private void SNS_AMPPan2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_AMPPan2TextBlock.Text = ConvertPanType((int)SNS_AMPPan2ScrollBar.Value);
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPPan = (byte)SNS_AMPPan2ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPPan", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPPan, Sav_StudioSetPara.SelectedPart, 1);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    // Setting partial 1's pan raises its handler, which stores and sends index 0.
                    // Its attempt to copy back finds an equal value and raises nothing.
                    if (SNS_PartialSelBox1.IsChecked == true)
                        SNS_AMPPan1ScrollBar.Value = SNS_AMPPan2ScrollBar.Value;
                    if (SNS_PartialSelBox3.IsChecked == true)
                        SNS_AMPPan3ScrollBar.Value = SNS_AMPPan2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Pan for partial 3 (index 2). It pushes its value to partials 1 and 2 when all the boxes
        /// involved are ticked.
        /// </summary>
        private void SNS_AMPPan3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_AMPPan3TextBlock.Text = ConvertPanType((int)SNS_AMPPan3ScrollBar.Value);
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPPan = (byte)SNS_AMPPan3ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPPan", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPPan, Sav_StudioSetPara.SelectedPart, 2);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                        SNS_AMPPan1ScrollBar.Value = SNS_AMPPan3ScrollBar.Value;
                    if (SNS_PartialSelBox2.IsChecked == true)
                        SNS_AMPPan2ScrollBar.Value = SNS_AMPPan3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Level key follow for partial 1. The combo box's SelectedIndex is itself the parameter
        /// value, so there is no separate label to refresh.
        /// </summary>
        private void SNS_AMPLvlKeyFollow1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPLvlKeyFollow = (byte)SNS_AMPLvlKeyFollow1ComboBox.SelectedIndex;
                // SelectedIndex is passed straight to the sender rather than the stored byte. The
                // pan and envelope handlers read the value back from Sav_SNS_AMP instead.
                SendSNSParaMIDIData("SNS_AMPLvlKF", SNS_AMPLvlKeyFollow1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    // Setting SelectedIndex on the other combo box raises its SelectionChanged
                    // handler. WPF does not raise it again when the index is already equal, so
                    // copying back stops there.
                    if (SNS_PartialSelBox2.IsChecked == true)
                        SNS_AMPLvlKeyFollow2ComboBox.SelectedIndex = SNS_AMPLvlKeyFollow1ComboBox.SelectedIndex;
                    if (SNS_PartialSelBox3.IsChecked == true)
                        SNS_AMPLvlKeyFollow3ComboBox.SelectedIndex = SNS_AMPLvlKeyFollow1ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Key follow for partial 2 (index 1). It is the same as the partial 1 version, with the
        /// source and targets swapped.
        /// </summary>
        private void SNS_AMPLvlKeyFollow2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPLvlKeyFollow = (byte)SNS_AMPLvlKeyFollow2ComboBox.SelectedIndex;
                SendSNSParaMIDIData("SNS_AMPLvlKF", SNS_AMPLvlKeyFollow2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                        SNS_AMPLvlKeyFollow1ComboBox.SelectedIndex = SNS_AMPLvlKeyFollow2ComboBox.SelectedIndex;
                    if (SNS_PartialSelBox3.IsChecked == true)
                        SNS_AMPLvlKeyFollow3ComboBox.SelectedIndex = SNS_AMPLvlKeyFollow2ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Key follow for partial 3 (index 2). It copies its index to partials 1 and 2 when they
        /// are linked.
        /// </summary>
        private void SNS_AMPLvlKeyFollow3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPLvlKeyFollow = (byte)SNS_AMPLvlKeyFollow3ComboBox.SelectedIndex;
                SendSNSParaMIDIData("SNS_AMPLvlKF", SNS_AMPLvlKeyFollow3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                        SNS_AMPLvlKeyFollow1ComboBox.SelectedIndex = SNS_AMPLvlKeyFollow3ComboBox.SelectedIndex;
                    if (SNS_PartialSelBox2.IsChecked == true)
                        SNS_AMPLvlKeyFollow2ComboBox.SelectedIndex = SNS_AMPLvlKeyFollow3ComboBox.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Envelope attack for partial 1. The label shows the raw integer value with no offset,
        /// unlike velocity sensitivity.
        /// </summary>
        private void SNS_AMPEnvAttack1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_AMPEnvAttack1TextBlock.Text = ((int)SNS_AMPEnvAttack1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPEnvAttack = (byte)SNS_AMPEnvAttack1ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPEnvAtk", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPEnvAttack, Sav_StudioSetPara.SelectedPart, 0);
                // Redraws partial 1's envelope graphic. Like the store and send, this happens only
                // for user edits, not while ParaDataSetFlag is set.
                SNS_AMPEnvImageRendering(0);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    // The mirrored partial's own handler runs and redraws its own envelope
                    // graphic. A single linked edit can therefore redraw up to three envelopes.
                    if (SNS_PartialSelBox2.IsChecked == true)
                        SNS_AMPEnvAttack2ScrollBar.Value = SNS_AMPEnvAttack1ScrollBar.Value;
                    if (SNS_PartialSelBox3.IsChecked == true)
                        SNS_AMPEnvAttack3ScrollBar.Value = SNS_AMPEnvAttack1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Attack for partial 2 (index 1). It stores, sends, then redraws envelope 1 before any
        /// mirroring starts.
        /// </summary>
        private void SNS_AMPEnvAttack2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_AMPEnvAttack2TextBlock.Text = ((int)SNS_AMPEnvAttack2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPEnvAttack = (byte)SNS_AMPEnvAttack2ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPEnvAtk", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPEnvAttack, Sav_StudioSetPara.SelectedPart, 1);
                SNS_AMPEnvImageRendering(1);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                        SNS_AMPEnvAttack1ScrollBar.Value = SNS_AMPEnvAttack2ScrollBar.Value;
                    if (SNS_PartialSelBox3.IsChecked == true)
                        SNS_AMPEnvAttack3ScrollBar.Value = SNS_AMPEnvAttack2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Attack for partial 3 (index 2). It redraws envelope 2 and copies to partials 1 and 2
        /// when linked.
        /// </summary>
        private void SNS_AMPEnvAttack3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_AMPEnvAttack3TextBlock.Text = ((int)SNS_AMPEnvAttack3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPEnvAttack = (byte)SNS_AMPEnvAttack3ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPEnvAtk", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPEnvAttack, Sav_StudioSetPara.SelectedPart, 2);
                SNS_AMPEnvImageRendering(2);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                        SNS_AMPEnvAttack1ScrollBar.Value = SNS_AMPEnvAttack3ScrollBar.Value;
                    if (SNS_PartialSelBox2.IsChecked == true)
                        SNS_AMPEnvAttack2ScrollBar.Value = SNS_AMPEnvAttack3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Envelope decay for partial 1. It follows the attack handler's order: label, then store,
        /// send and redraw, then mirror.
        /// </summary>
        private void SNS_AMPEnvDecay1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_AMPEnvDecay1TextBlock.Text = ((int)SNS_AMPEnvDecay1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPEnvDecay = (byte)SNS_AMPEnvDecay1ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPEnvDecay", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPEnvDecay, Sav_StudioSetPara.SelectedPart, 0);
                // The redraw comes after the store, so it runs once the new decay is in
                // Sav_SNS_AMP for partial 0.
                SNS_AMPEnvImageRendering(0);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                        SNS_AMPEnvDecay2ScrollBar.Value = SNS_AMPEnvDecay1ScrollBar.Value;
                    if (SNS_PartialSelBox3.IsChecked == true)
                        SNS_AMPEnvDecay3ScrollBar.Value = SNS_AMPEnvDecay1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Decay for partial 2 (index 1), with the same gating by ParaDataSetFlag and
        /// PartialSelectFlag.
        /// </summary>
        private void SNS_AMPEnvDecay2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_AMPEnvDecay2TextBlock.Text = ((int)SNS_AMPEnvDecay2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPEnvDecay = (byte)SNS_AMPEnvDecay2ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPEnvDecay", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPEnvDecay, Sav_StudioSetPara.SelectedPart, 1);
                SNS_AMPEnvImageRendering(1);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                        SNS_AMPEnvDecay1ScrollBar.Value = SNS_AMPEnvDecay2ScrollBar.Value;
                    if (SNS_PartialSelBox3.IsChecked == true)
                        SNS_AMPEnvDecay3ScrollBar.Value = SNS_AMPEnvDecay2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Decay for partial 3 (index 2). It redraws envelope 2 and drives partials 1 and 2 when
        /// they are ticked.
        /// </summary>
        private void SNS_AMPEnvDecay3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_AMPEnvDecay3TextBlock.Text = ((int)SNS_AMPEnvDecay3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPEnvDecay = (byte)SNS_AMPEnvDecay3ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPEnvDecay", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPEnvDecay, Sav_StudioSetPara.SelectedPart, 2);
                SNS_AMPEnvImageRendering(2);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                        SNS_AMPEnvDecay1ScrollBar.Value = SNS_AMPEnvDecay3ScrollBar.Value;
                    if (SNS_PartialSelBox2.IsChecked == true)
                        SNS_AMPEnvDecay2ScrollBar.Value = SNS_AMPEnvDecay3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Envelope sustain for partial 1. The stored byte is the truncated scrollbar value, and
        /// the label shows the same integer.
        /// </summary>
        private void SNS_AMPEnvSustain1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_AMPEnvSustain1TextBlock.Text = ((int)SNS_AMPEnvSustain1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPEnvSustain = (byte)SNS_AMPEnvSustain1ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPEnvSustain", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPEnvSustain, Sav_StudioSetPara.SelectedPart, 0);
                SNS_AMPEnvImageRendering(0);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                        SNS_AMPEnvSustain2ScrollBar.Value = SNS_AMPEnvSustain1ScrollBar.Value;
                    if (SNS_PartialSelBox3.IsChecked == true)
                        SNS_AMPEnvSustain3ScrollBar.Value = SNS_AMPEnvSustain1ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Sustain for partial 2 (index 1). Mirroring to partial 1 raises that handler, which sends
        /// index 0 and redraws envelope 0.
        /// </summary>
        private void SNS_AMPEnvSustain2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_AMPEnvSustain2TextBlock.Text = ((int)SNS_AMPEnvSustain2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPEnvSustain = (byte)SNS_AMPEnvSustain2ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPEnvSustain", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 1].AMPEnvSustain, Sav_StudioSetPara.SelectedPart, 1);
                SNS_AMPEnvImageRendering(1);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                        SNS_AMPEnvSustain1ScrollBar.Value = SNS_AMPEnvSustain2ScrollBar.Value;
                    if (SNS_PartialSelBox3.IsChecked == true)
                        SNS_AMPEnvSustain3ScrollBar.Value = SNS_AMPEnvSustain2ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Sustain for partial 3 (index 2). It is the same pattern as the other sustain handlers,
        /// with targets 1 and 2.
        /// </summary>
        private void SNS_AMPEnvSustain3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_AMPEnvSustain3TextBlock.Text = ((int)SNS_AMPEnvSustain3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPEnvSustain = (byte)SNS_AMPEnvSustain3ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPEnvSustain", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 2].AMPEnvSustain, Sav_StudioSetPara.SelectedPart, 2);
                SNS_AMPEnvImageRendering(2);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                        SNS_AMPEnvSustain1ScrollBar.Value = SNS_AMPEnvSustain3ScrollBar.Value;
                    if (SNS_PartialSelBox2.IsChecked == true)
                        SNS_AMPEnvSustain2ScrollBar.Value = SNS_AMPEnvSustain3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Envelope release for partial 1, handled the same way as attack, decay and sustain.
        /// </summary>
        private void SNS_AMPEnvRelease1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_AMPEnvRelease1TextBlock.Text = ((int)SNS_AMPEnvRelease1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPEnvRelease = (byte)SNS_AMPEnvRelease1ScrollBar.Value;
                SendSNSParaMIDIData("SNS_AMPEnvRelease", Sav_SNS_AMP[(int)Sav_StudioSetPara.SelectedPart, 0].AMPEnvRelease, Sav_StudioSetPara.SelectedPart, 0);
                // Redraws envelope 0 so the graphic reflects the new release. Mirrored partials
                // redraw their own envelopes from their own handlers.
                SNS_AMPEnvImageRendering(0);
            }
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    // Copies release to partials 2 and 3 only while both partial 1 and the target
                    // are ticked. An unticked target keeps its own release value.
                    if (SNS_PartialSelBox2.IsChecked == true)
                        SNS_AMPEnvRelease2ScrollBar.Value = SNS_AMPEnvRelease1ScrollBar.Value;
                    if (SNS_PartialSelBox3.IsChecked == true)
                        SNS_AMPEnvRelease3ScrollBar.Value = SNS_AMPEnvRelease1ScrollBar.Value;
                }
            }
        }
    }
}
