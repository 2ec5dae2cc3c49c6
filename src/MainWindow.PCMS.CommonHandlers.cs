/*
 * Handles the PCMS common-parameter controls for the currently selected studio-set part. Each
 * value handler copies the control's value into Sav_PCMS_Common at index
 * Sav_StudioSetPara.SelectedPart. It then passes that stored value, with the same part, to
 * SendMIDIData or SendNameMIDIData, so the saved state and the sent value match. Mouse-wheel
 * handlers only move a scroll bar's Value, which in turn raises that bar's ValueChanged event.
 * Mouse-enter handlers only move keyboard focus. SelectedPart must be a valid index into
 * Sav_PCMS_Common before any value handler runs.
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

using System.Windows.Media.TextFormatting;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Gives the combo box keyboard focus as soon as the pointer enters it, so keys act on it
        /// without a click; the next four handlers do the same for their own combo boxes.
        /// </summary>
        private void PCMS_ToneCategoryComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_ToneCategoryComboBox.Focus();
        }

        private void PCMS_PhraseNumComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_PhraseNumComboBox.Focus();
        }

        private void PCMS_PhraseOctShiftComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_PhraseOctShiftComboBox.Focus();
        }
        private void PCMS_OctShiftComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_OctShiftComboBox.Focus();
        }
        private void PCMS_StretchTuneDepthComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_StretchTuneDepthComboBox.Focus();
        }
        /// <summary>
        /// e.Delta is an int, so e.Delta / 120 is integer division: one wheel notch forward (120)
        /// lowers Value by 1, one notch back (-120) raises it by 1, and a delta smaller than 120 in
        /// size truncates to 0 and changes nothing. The scroll bar clamps Value to its Minimum and
        /// Maximum, and every wheel handler below in this file follows the same pattern.
        /// </summary>
        private void PCMS_ToneLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ToneLvlScrollBar.Value = PCMS_ToneLvlScrollBar.Value - (e.Delta / 120);
        }

        private void PCMS_TonePanScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_TonePanScrollBar.Value = PCMS_TonePanScrollBar.Value - (e.Delta / 120);
        }
        private void PCMS_CoarseTuneScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_CoarseTuneScrollBar.Value = PCMS_CoarseTuneScrollBar.Value - (e.Delta / 120);
        }
        private void PCMS_FineTuneScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_FineTuneScrollBar.Value = PCMS_FineTuneScrollBar.Value - (e.Delta / 120);
        }
        private void PCMS_AnalogFeelScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_AnalogFeelScrollBar.Value = PCMS_AnalogFeelScrollBar.Value - (e.Delta / 120);
        }
        private void PCMS_CutoffOffsetScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_CutoffOffsetScrollBar.Value = PCMS_CutoffOffsetScrollBar.Value - (e.Delta / 120);
        }
        private void PCMS_ResonanceOffsetScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ResonanceOffsetScrollBar.Value = PCMS_ResonanceOffsetScrollBar.Value - (e.Delta / 120);
        }
        private void PCMS_AttackTimeOffsetScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_AttackTimeOffsetScrollBar.Value = PCMS_AttackTimeOffsetScrollBar.Value - (e.Delta / 120);
        }
        private void PCMS_ReleaseTimeOffsetScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_ReleaseTimeOffsetScrollBar.Value = PCMS_ReleaseTimeOffsetScrollBar.Value - (e.Delta / 120);
        }
        private void PCMS_VelocitySensOffsetScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_VelocitySensOffsetScrollBar.Value = PCMS_VelocitySensOffsetScrollBar.Value - (e.Delta / 120);
        }
        private void PCMS_PortaTimeScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_PortaTimeScrollBar.Value = PCMS_PortaTimeScrollBar.Value - (e.Delta / 120);
        }

        /// <summary>
        /// Turns the input method editor off whenever the name box gains focus, so typed characters
        /// arrive as direct input rather than through IME composition.
        /// </summary>
        private void PCMS_ToneNameTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (InputMethod.Current.ImeState == InputMethodState.On)
            {
                InputMethod.Current.ImeState = InputMethodState.Off;
            }
        }
        /// <summary>
        /// Turns the IME off again on each edit, then saves the whole current text as the part's
        /// tone name and sends it, so this runs once per keystroke or paste.
        /// </summary>
        private void PCMS_ToneNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (InputMethod.Current.ImeState == InputMethodState.On)
            {
                InputMethod.Current.ImeState = InputMethodState.Off;
            }

            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].ToneName = PCMS_ToneNameTextBox.Text;
            SendNameMIDIData("PCMS", PCMS_ToneNameTextBox.Text, Sav_StudioSetPara.SelectedPart,0);
        }


        /// <summary>
        /// SelectedIndex is stored as a byte; a SelectedIndex of -1 (no selection) becomes 255
        /// under the default unchecked conversion, and the same holds for the next two combo-box
        /// handlers.
        /// </summary>
        private void PCMS_ToneCategoryComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].ToneCategory = (byte)PCMS_ToneCategoryComboBox.SelectedIndex;
            SendMIDIData("PCMS_ToneCategory", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].ToneCategory, Sav_StudioSetPara.SelectedPart);
        }
        private void PCMS_PhraseNumComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PhraseNum = (byte)PCMS_PhraseNumComboBox.SelectedIndex;
            SendMIDIData("PCMS_PhraseNum", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PhraseNum, Sav_StudioSetPara.SelectedPart);
        }
        private void PCMS_PhraseOctShiftComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PhraseOctShift = (byte)PCMS_PhraseOctShiftComboBox.SelectedIndex;
            SendMIDIData("PCMS_PhraseOctShift", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PhraseOctShift, Sav_StudioSetPara.SelectedPart);
        }
        /// <summary>
        /// The label shows the value truncated to an int and the byte cast truncates the same way,
        /// so the displayed, stored and sent numbers agree, e.g. a bar value of 99.7 shows as 99
        /// and is stored and sent as 99.
        /// </summary>
        private void PCMS_ToneLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMS_ToneLvlTextBlock.Text = ((int)PCMS_ToneLvlScrollBar.Value).ToString();
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].ToneLvl = (byte)PCMS_ToneLvlScrollBar.Value;
            SendMIDIData("PCMS_ToneLvl", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].ToneLvl, Sav_StudioSetPara.SelectedPart);
        }
    }
}
