/*
 * Handles the SNS controls for level aftertouch sensitivity at partial index 2, together with the
 * part-wide SNS miscellaneous settings of the selected studio-set part. The aftertouch bar writes
 * into Sav_SNS_ModLFO_AT[part, 2] and sends through SendSNSParaMIDIData. When PartialSelectFlag
 * and the partial check boxes allow it, it then copies its value to the matching bars of the other
 * partials. The interval-sensitivity bars, envelope-loop combo boxes and chromatic-portamento
 * radio buttons write into Sav_SNS_MISC[part] and send through SendMIDIData.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Interop;

using System.Diagnostics;

using System.IO.Ports; 


using System.Windows.Resources;

using System.Media;

using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using Pid = System.Diagnostics.Process;
using System.Windows.Automation.Peers;



namespace Integra_7Editor
{
	/// <summary>
	/// S2S3LFO CheckBox チェック時の IF文処理
	/// </summary>
	/// 
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The label shows the value minus 63 with a plus sign above 63: 70 shows "+7", 63 shows
        /// "0" and 60 shows "-3". The raw value is what is stored at partial index 2 and sent.
        /// </summary>
        private void SNS_LevelATSens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)SNS_LevelATSens3ScrollBar.Value > 63)
            {
                SNS_LevelATSens3TextBlock.Text = "+" + ((int)SNS_LevelATSens3ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LevelATSens3TextBlock.Text = ((int)SNS_LevelATSens3ScrollBar.Value - 63).ToString();
            }
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].LevelATSens = (byte)SNS_LevelATSens3ScrollBar.Value;

            SendSNSParaMIDIData("SNS_LvlATSens", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].LevelATSens, Sav_StudioSetPara.SelectedPart, 2);

            // Copying happens only when PartialSelectFlag is true and this partial's box is
            // checked. Each other checked partial's bar then takes this value, and setting a bar's
            // Value raises that bar's ValueChanged event when the value differs.
            if (PartialSelectFlag == true)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_LevelATSens1ScrollBar.Value = SNS_LevelATSens3ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_LevelATSens2ScrollBar.Value = SNS_LevelATSens3ScrollBar.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Gives the combo box keyboard focus when the pointer enters it; the handler below does
        /// the same for its own combo box.
        /// </summary>
        private void SNS_EnvLoopModeComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_EnvLoopModeComboBox.Focus();
        }

        private void SNS_EnvLoopSyncNoteComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            SNS_EnvLoopSyncNoteComboBox.Focus();
        }

        /// <summary>
        /// Integer e.Delta / 120 again: a forward notch lowers Value by 1, a delta under 120 in
        /// size does nothing, and the bar clamps to its range.
        /// </summary>
        private void SNS_AtkTimeIntervalSensScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_AtkTimeIntervalSensScrollBar.Value = SNS_AtkTimeIntervalSensScrollBar.Value - (e.Delta / 120);
        }

        private void SNS_ReleaseTimeIntervalSensScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_ReleaseTimeIntervalSensScrollBar.Value = SNS_ReleaseTimeIntervalSensScrollBar.Value - (e.Delta / 120);
        }

        private void SNS_PortaTimeIntervalSensScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            SNS_PortaTimeIntervalSensScrollBar.Value = SNS_PortaTimeIntervalSensScrollBar.Value - (e.Delta / 120);
        }

        private void SNS_AtkTimeIntervalSensScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label, the stored byte and the sent value all use the bar value truncated toward
            // zero; the next two handlers follow the same steps.
            SNS_AtkTimeIntervalSensTextBlock.Text = ((int)SNS_AtkTimeIntervalSensScrollBar.Value).ToString();
            Sav_SNS_MISC[(int)Sav_StudioSetPara.SelectedPart].AtkTimeIntervalSens = (byte)SNS_AtkTimeIntervalSensScrollBar.Value;
            SendMIDIData("SNS_AtkTimeIntervalSens", Sav_SNS_MISC[(int)Sav_StudioSetPara.SelectedPart].AtkTimeIntervalSens, Sav_StudioSetPara.SelectedPart);
        }

        private void SNS_ReleaseTimeIntervalSensScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_ReleaseTimeIntervalSensTextBlock.Text = ((int)SNS_ReleaseTimeIntervalSensScrollBar.Value).ToString();
            Sav_SNS_MISC[(int)Sav_StudioSetPara.SelectedPart].ReleaseTimeIntervalSens = (byte)SNS_ReleaseTimeIntervalSensScrollBar.Value;
            SendMIDIData("SNS_ReleaseTimeIntervalSens", Sav_SNS_MISC[(int)Sav_StudioSetPara.SelectedPart].ReleaseTimeIntervalSens, Sav_StudioSetPara.SelectedPart);
        }

        private void SNS_PortaTimeIntervalSensScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SNS_PortaTimeIntervalSensTextBlock.Text = ((int)SNS_PortaTimeIntervalSensScrollBar.Value).ToString();
            Sav_SNS_MISC[(int)Sav_StudioSetPara.SelectedPart].PortaTimeIntervalSens = (byte)SNS_PortaTimeIntervalSensScrollBar.Value;
            SendMIDIData("SNS_PortaTimeIntervalSens", Sav_SNS_MISC[(int)Sav_StudioSetPara.SelectedPart].PortaTimeIntervalSens, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// The index is stored as a byte, but SendMIDIData is given SelectedIndex itself rather
        /// than the stored byte.
        /// </summary>
        private void SNS_EnvLoopModeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SNS_MISC[(int)Sav_StudioSetPara.SelectedPart].EnvLoopMode = (byte)SNS_EnvLoopModeComboBox.SelectedIndex;
            SendMIDIData("SNS_EnvLoopMode", SNS_EnvLoopModeComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void SNS_EnvLoopSyncNoteComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_SNS_MISC[(int)Sav_StudioSetPara.SelectedPart].EnvLoopSyncNote = (byte)SNS_EnvLoopSyncNoteComboBox.SelectedIndex;
            SendMIDIData("SNS_EnvLoopSyncNote", SNS_EnvLoopSyncNoteComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// The Off and On buttons store false or true and send 0 or 1 respectively; Checked fires
        /// only for the button being checked, so the one being unchecked sends nothing.
        /// </summary>
        private void SNS_ChromaticPorta_OffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_MISC[(int)Sav_StudioSetPara.SelectedPart].ChromaticPorta = false;
            SendMIDIData("SNS_ChromaticPorta", 0, Sav_StudioSetPara.SelectedPart);
        }

        private void SNS_ChromaticPorta_OnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_SNS_MISC[(int)Sav_StudioSetPara.SelectedPart].ChromaticPorta = true;
            SendMIDIData("SNS_ChromaticPorta", 1, Sav_StudioSetPara.SelectedPart);
        }

    }
}
