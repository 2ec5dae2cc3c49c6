/*
 * Event handlers for the part editor's EQ, keyboard range, velocity, pitch, offset and scale
 * controls. Each one copies the control's current value into the Sav_PartPara entry chosen by
 * Sav_StudioSetPara.SelectedPart, then passes a parameter name, that value and the part number to
 * SendMIDIData. Scroll-bar handlers also refresh a text label, and the key and velocity handlers
 * redraw a range picture from the four stored bounds of the part. Paired lower and upper range
 * controls keep lower no greater than upper by moving the other control, whose own handler then
 * stores, redraws and sends in turn. Mouse-wheel handlers step a scroll bar by one per notch, and
 * mouse-enter handlers move keyboard focus to the combo box under the pointer.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Stores the chosen list position as the part's high EQ frequency byte and sends the same
        /// index. With nothing selected, SelectedIndex is -1, which the unchecked byte cast stores
        /// as 255.
        /// </summary>
        private void Part_EQ_HighFreqComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].EQ_HighFreq = (byte)Part_EQ_HighFreqComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighFreq", Part_EQ_HighFreqComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Same pattern as the high-frequency handler, for the high EQ gain: the list index is both
        /// the stored byte and the value sent.
        /// </summary>
        private void Part_EQ_HighGainComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].EQ_HighGain = (byte)Part_EQ_HighGainComboBox.SelectedIndex;
            SendMIDIData("PartPara_EQHighGain", Part_EQ_HighGainComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }


        /// <summary>
        /// The label shows the scroll-bar value truncated to a whole number with no offset, so a
        /// dragged value of 12.7 reads as 12 and is stored as 12. After storing, the whole
        /// key-range picture is redrawn from all four stored key values of the selected part, and
        /// then only the changed fade value is sent.
        /// </summary>
        private void Part_Keyboard_KeyFadeUpperScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Part_Keyboard_KeyFadeUpperTextBlock.Text =((int)Part_Keyboard_KeyFadeUpperScrollBar.Value).ToString();
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyFadeUpper = (byte)Part_Keyboard_KeyFadeUpperScrollBar.Value;
            // Every KeyRangeImageRendering call in these handlers passes 99 first, followed by
            // fade lower, range lower, range upper and fade upper in that order, all read back
            // from Sav_PartPara rather than from the controls.
            KeyRangeImageRendering(99, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyFadeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeUpper, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyFadeUpper);
            SendMIDIData("PartPara_KeyFadeUpper", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyFadeUpper, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// WPF reports one wheel notch as a Delta of 120, so integer division turns each notch into
        /// one step. Rolling forward (Delta +120) lowers the value by 1, Delta -240 raises it by 2,
        /// and a Delta smaller than 120 in size, as fine-grained wheels can send, moves nothing.
        /// The scroll bar clamps the result to its Minimum and Maximum, and any real change raises
        /// ValueChanged, which does the storing and sending.
        /// </summary>
        private void Part_Keyboard_KeyFadeUpperScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Keyboard_KeyFadeUpperScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Moving the pointer over the combo box gives it keyboard focus without a click, so
        /// keyboard input goes to it.
        /// </summary>
        private void Part_Keyboard_KeyRangeUpperComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Keyboard_KeyRangeUpperComboBox.Focus();
        }

        /// <summary>
        /// Same hover-to-focus behaviour for the lower key range list.
        /// </summary>
        private void Part_Keyboard_KeyRangeLowerComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Keyboard_KeyRangeLowerComboBox.Focus();
        }

        /// <summary>
        /// Keeps lower no greater than upper. Example: with lower at 60 the user picks upper 50.
        /// The handler stores 50, finds 60 &gt; 50, and sets the lower list to index 50. That fires
        /// the lower handler at once, which stores 50, finds 50 &gt; 50 false, redraws and sends
        /// KeyRangeLower 50. Control then returns here, redraws with both bounds at 50 and sends
        /// KeyRangeUpper 50, so the lower value reaches SendMIDIData first.
        /// </summary>
        private void Part_Keyboard_KeyRangeUpperComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeUpper = (byte)Part_Keyboard_KeyRangeUpperComboBox.SelectedIndex;
            // The test reads the stored bytes, so it depends on the stored lower value matching
            // what the lower list shows.
            if (Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeLower > Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeUpper)
            {
                // Setting SelectedIndex raises the lower list's SelectionChanged only if the index
                // actually changes. The nested handler cannot set this list again, because after
                // it runs the two values are equal.
                Part_Keyboard_KeyRangeLowerComboBox.SelectedIndex = Part_Keyboard_KeyRangeUpperComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(99, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyFadeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeUpper, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyFadeUpper);
            SendMIDIData("PartPara_KeyRangeUpper", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeUpper, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Mirror of the upper handler: raising lower above upper pulls the upper list up to the
        /// same index. The upper list's handler stores and sends the upper value before this one
        /// redraws and sends the lower value. Example: with upper at 40, picking lower 72 leaves
        /// both at 72.
        /// </summary>
        private void Part_Keyboard_KeyRangeLowerComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeLower = (byte)Part_Keyboard_KeyRangeLowerComboBox.SelectedIndex;
            if (Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeLower > Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeUpper)
            {
                Part_Keyboard_KeyRangeUpperComboBox.SelectedIndex = Part_Keyboard_KeyRangeLowerComboBox.SelectedIndex;
            }
            KeyRangeImageRendering(99, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyFadeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeUpper, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyFadeUpper);
            SendMIDIData("PartPara_KeyRangeLower", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeLower, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Same flow as the key fade upper handler: label, store, redraw from all four key values,
        /// send. Fade values are not checked against each other or against the range bounds.
        /// </summary>
        private void Part_Keyboard_KeyFadeLowerScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Part_Keyboard_KeyFadeLowerTextBlock.Text =((int)Part_Keyboard_KeyFadeLowerScrollBar.Value).ToString();
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyFadeLower = (byte)Part_Keyboard_KeyFadeLowerScrollBar.Value;
            KeyRangeImageRendering(99, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyFadeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyRangeUpper, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyFadeUpper);
            SendMIDIData("PartPara_KeyFadeLower", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_KeyFadeLower, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Same one-step-per-notch wheel rule as the key fade upper scroll bar.
        /// </summary>
        private void Part_Keyboard_KeyFadeLowerScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Keyboard_KeyFadeLowerScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Velocity counterpart of the key fade handlers. The label shows the raw value with no
        /// offset, unlike the velocity range labels, and the redraw goes through
        /// VeloRangeImageRendering with the same argument order: fade lower, range lower, range
        /// upper, fade upper.
        /// </summary>
        private void Part_Keyboard_VeloFadeUpperScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Part_Keyboard_VeloFadeUpperTextBlock.Text =((int)Part_Keyboard_VeloFadeUpperScrollBar.Value).ToString();
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloFadeUpper = (byte)Part_Keyboard_VeloFadeUpperScrollBar.Value;
            VeloRangeImageRendering(99, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloFadeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeUpper, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloFadeUpper);
            SendMIDIData("PartPara_VeloFadeUpper", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloFadeUpper, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// One step per wheel notch, clamped by the scroll bar, as for the key fade bars.
        /// </summary>
        private void Part_Keyboard_VeloFadeUpperScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Keyboard_VeloFadeUpperScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The label adds 1 to the scroll-bar value, so a stored byte of 0 reads as 1 and 126 reads
        /// as 127. The stored and sent value is the raw scroll-bar value without the +1.
        /// </summary>
        private void Part_Keyboard_VeloRangeUpperScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Part_Keyboard_VeloRangeUpperTextBlock.Text =((int)Part_Keyboard_VeloRangeUpperScrollBar.Value + 1).ToString();
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeUpper = (byte)Part_Keyboard_VeloRangeUpperScrollBar.Value;
            // If the lower bound now exceeds the upper one, the lower scroll bar is moved to the
            // upper value. Its ValueChanged runs at once and sends VeloRangeLower before this
            // handler sends VeloRangeUpper. Example: with lower at 80, dragging upper to 30 ends
            // with both at 30 and both labels reading 31.
            if (Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeLower > Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeUpper)
            {
                Part_Keyboard_VeloRangeLowerScrollBar.Value = (int)Part_Keyboard_VeloRangeUpperScrollBar.Value;
            }
            VeloRangeImageRendering(99, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloFadeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeUpper, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloFadeUpper);
            SendMIDIData("PartPara_VeloRangeUpper", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeUpper, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Wheel steps go through the scroll bar, so the range check above also runs for wheel
        /// input.
        /// </summary>
        private void Part_Keyboard_VeloRangeUpperScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Keyboard_VeloRangeUpperScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Mirror of the upper velocity range handler, with the same +1 on the label. Moving lower
        /// above upper drags the upper scroll bar along. The upper handler's own check then finds
        /// the two equal and does not move this bar again.
        /// </summary>
        private void Part_Keyboard_VeloRangeLowerScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Part_Keyboard_VeloRangeLowerTextBlock.Text =((int)Part_Keyboard_VeloRangeLowerScrollBar.Value + 1).ToString();
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeLower = (byte)Part_Keyboard_VeloRangeLowerScrollBar.Value;
            if (Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeLower > Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeUpper)
            {
                Part_Keyboard_VeloRangeUpperScrollBar.Value = (int)Part_Keyboard_VeloRangeLowerScrollBar.Value;
            }
            VeloRangeImageRendering(99, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloFadeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeUpper, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloFadeUpper);
            SendMIDIData("PartPara_VeloRangeLower", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeLower, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Wheel input on the lower bar can also push the upper bar, through the check in the
        /// ValueChanged handler.
        /// </summary>
        private void Part_Keyboard_VeloRangeLowerScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Keyboard_VeloRangeLowerScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Stores and sends the lower velocity fade and redraws the velocity picture. Like the
        /// other fade handlers, it sets no bound against the range values.
        /// </summary>
        private void Part_Keyboard_VeloFadeLowerScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Part_Keyboard_VeloFadeLowerTextBlock.Text =((int)Part_Keyboard_VeloFadeLowerScrollBar.Value).ToString();
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloFadeLower = (byte)Part_Keyboard_VeloFadeLowerScrollBar.Value;
            VeloRangeImageRendering(99 , Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloFadeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeLower, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloRangeUpper, Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloFadeUpper);
            SendMIDIData("PartPara_VeloFadeLower", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloFadeLower, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Same one-step-per-notch wheel rule.
        /// </summary>
        private void Part_Keyboard_VeloFadeLowerScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Keyboard_VeloFadeLowerScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The label shows the value centred on 63: 63 reads 0, 70 reads +7 and 50 reads -13, with
        /// the minus sign coming from ToString. Only values above 63 get an explicit plus sign. The
        /// stored and sent byte is the uncentred scroll-bar value, and no picture is redrawn.
        /// </summary>
        private void Part_Keyboard_VeloSensOffsetScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)Part_Keyboard_VeloSensOffsetScrollBar.Value > 63)
            {
                Part_Keyboard_VeloSensOffsetTextBlock.Text = "+" + ((int)Part_Keyboard_VeloSensOffsetScrollBar.Value - 63).ToString();
            }
            else
            {
                Part_Keyboard_VeloSensOffsetTextBlock.Text =((int)Part_Keyboard_VeloSensOffsetScrollBar.Value - 63).ToString();
            }
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloSensOffset = (byte)Part_Keyboard_VeloSensOffsetScrollBar.Value;
            SendMIDIData("PartPara_VeloSensOffset", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Keyboard_VeloSensOffset, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Same one-step-per-notch wheel rule, applied to the uncentred value.
        /// </summary>
        private void Part_Keyboard_VeloSensOffsetScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Keyboard_VeloSensOffsetScrollBar.Value -= e.Delta / 120;
        }


        /// <summary>
        /// Hover-to-focus for the six pitch combo boxes follows the same pattern as the key range
        /// lists.
        /// </summary>
        private void Part_Pitch_OctShiftComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Pitch_OctShiftComboBox.Focus();
        }

        private void Part_Pitch_CoarseTuneComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Pitch_CoarseTuneComboBox.Focus();
        }

        private void Part_Pitch_FineTuneComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Pitch_FineTuneComboBox.Focus();
        }

        private void Part_Pitch_BendRangeComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Pitch_BendRangeComboBox.Focus();
        }

        private void Part_Pitch_PortaSwComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Pitch_PortaSwComboBox.Focus();
        }

        private void Part_Pitch_PortaTimeComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Pitch_PortaTimeComboBox.Focus();
        }

        /// <summary>
        /// Each pitch handler stores the list index as the part's byte and sends it. Octave shift,
        /// coarse tune and fine tune send the stored byte, while the other three send SelectedIndex
        /// directly; both give the same number whenever an item is selected.
        /// </summary>
        private void Part_Pitch_OctShiftComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Pitch_OctShift = (byte)Part_Pitch_OctShiftComboBox.SelectedIndex;
            SendMIDIData("PartPara_OctShift", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Pitch_OctShift, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_Pitch_CoarseTuneComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Pitch_CoarseTune = (byte)Part_Pitch_CoarseTuneComboBox.SelectedIndex;
            SendMIDIData("PartPara_CoarseTune", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Pitch_CoarseTune, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_Pitch_FineTuneComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Pitch_FineTune = (byte)Part_Pitch_FineTuneComboBox.SelectedIndex;
            SendMIDIData("PartPara_FineTune", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Pitch_FineTune, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Bend range, portamento switch and portamento time carry no cross-checks between each
        /// other; each selection is stored and sent on its own.
        /// </summary>
        private void Part_Pitch_BendRangeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Pitch_BendRange = (byte)Part_Pitch_BendRangeComboBox.SelectedIndex;
            SendMIDIData("PartPara_BendRange", Part_Pitch_BendRangeComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_Pitch_PortaSwComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Pitch_PortaSw = (byte)Part_Pitch_PortaSwComboBox.SelectedIndex;
            SendMIDIData("PartPara_PortaSw", Part_Pitch_PortaSwComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_Pitch_PortaTimeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Pitch_PortaTime = (byte)Part_Pitch_PortaTimeComboBox.SelectedIndex;
            SendMIDIData("PartPara_PortaTime", Part_Pitch_PortaTimeComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }


        /// <summary>
        /// Offset labels are centred on 64, one more than the velocity sensitivity offset: 64 reads
        /// 0, 80 reads +16 and 0 reads -64. The raw byte is stored and sent, and nothing is
        /// redrawn.
        /// </summary>
        private void Part_Offset_CutoffScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)Part_Offset_CutoffScrollBar.Value > 64)
            {
                Part_Offset_CutoffTextBlock.Text = "+" + ((int)Part_Offset_CutoffScrollBar.Value - 64).ToString();
            }
            else
            {
                Part_Offset_CutoffTextBlock.Text = ((int)Part_Offset_CutoffScrollBar.Value - 64).ToString();
            }
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_Cutoff = (byte)Part_Offset_CutoffScrollBar.Value;
            SendMIDIData("PartPara_Offset_Cutoff", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_Cutoff, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// Wheel steps change the raw value by one, so the centred label moves by one per notch.
        /// </summary>
        private void Part_Offset_CutoffScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Offset_CutoffScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Same centring on 64 and same store-then-send order as the cutoff offset.
        /// </summary>
        private void Part_Offset_ResoScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)Part_Offset_ResoScrollBar.Value > 64)
            {
                Part_Offset_ResoTextBlock.Text = "+" + ((int)Part_Offset_ResoScrollBar.Value - 64).ToString();
            }
            else
            {
                Part_Offset_ResoTextBlock.Text = ((int)Part_Offset_ResoScrollBar.Value - 64).ToString();
            }
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_Reso = (byte)Part_Offset_ResoScrollBar.Value;
            SendMIDIData("PartPara_Offset_Reso", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_Reso, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_Offset_ResoScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Offset_ResoScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Same centred display and store-then-send order, for the attack offset.
        /// </summary>
        private void Part_Offset_AttackScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)Part_Offset_AttackScrollBar.Value > 64)
            {
                Part_Offset_AttackTextBlock.Text = "+" + ((int)Part_Offset_AttackScrollBar.Value - 64).ToString();
            }
            else
            {
                Part_Offset_AttackTextBlock.Text = ((int)Part_Offset_AttackScrollBar.Value - 64).ToString();
            }
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_Attack = (byte)Part_Offset_AttackScrollBar.Value;
            SendMIDIData("PartPara_Offset_Attack", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_Attack, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_Offset_AttackScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Offset_AttackScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Same centred display and store-then-send order, for the decay offset.
        /// </summary>
        private void Part_Offset_DecayScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)Part_Offset_DecayScrollBar.Value > 64)
            {
                Part_Offset_DecayTextBlock.Text = "+" + ((int)Part_Offset_DecayScrollBar.Value - 64).ToString();
            }
            else
            {
                Part_Offset_DecayTextBlock.Text = ((int)Part_Offset_DecayScrollBar.Value - 64).ToString();
            }
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_Decay = (byte)Part_Offset_DecayScrollBar.Value;
            SendMIDIData("PartPara_Offset_Decay", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_Decay, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_Offset_DecayScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Offset_DecayScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Same centred display and store-then-send order, for the release offset.
        /// </summary>
        private void Part_Offset_ReleaseScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)Part_Offset_ReleaseScrollBar.Value > 64)
            {
                Part_Offset_ReleaseTextBlock.Text = "+" + ((int)Part_Offset_ReleaseScrollBar.Value - 64).ToString();
            }
            else
            {
                Part_Offset_ReleaseTextBlock.Text = ((int)Part_Offset_ReleaseScrollBar.Value - 64).ToString();
            }
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_Release = (byte)Part_Offset_ReleaseScrollBar.Value;
            SendMIDIData("PartPara_Offset_Release", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_Release, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_Offset_ReleaseScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Offset_ReleaseScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Same centring on 64. The name passed here is PartPara_VibRate, without the Offset_ part
        /// used by the four handlers above, and SendMIDIData receives exactly this string.
        /// </summary>
        private void Part_Offset_VibRateScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)Part_Offset_VibRateScrollBar.Value > 64)
            {
                Part_Offset_VibRateTextBlock.Text = "+" + ((int)Part_Offset_VibRateScrollBar.Value - 64).ToString();
            }
            else
            {
                Part_Offset_VibRateTextBlock.Text = ((int)Part_Offset_VibRateScrollBar.Value - 64).ToString();
            }
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_VibRate = (byte)Part_Offset_VibRateScrollBar.Value;
            SendMIDIData("PartPara_VibRate", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_VibRate, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_Offset_VibRateScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Offset_VibRateScrollBar.Value -= e.Delta / 120;
        }
        /// <summary>
        /// Same centring on 64 and the same name form without Offset_, for vibrato depth.
        /// </summary>
        private void Part_Offset_VibDepthScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)Part_Offset_VibDepthScrollBar.Value > 64)
            {
                Part_Offset_VibDepthTextBlock.Text = "+" + ((int)Part_Offset_VibDepthScrollBar.Value - 64).ToString();
            }
            else
            {
                Part_Offset_VibDepthTextBlock.Text = ((int)Part_Offset_VibDepthScrollBar.Value - 64).ToString();
            }
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_VibDepth = (byte)Part_Offset_VibDepthScrollBar.Value;
            SendMIDIData("PartPara_VibDepth", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_VibDepth, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_Offset_VibDepthScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Offset_VibDepthScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Same centring on 64 and the same name form without Offset_, for vibrato delay.
        /// </summary>
        private void Part_Offset_VibDelayScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)Part_Offset_VibDelayScrollBar.Value > 64)
            {
                Part_Offset_VibDelayTextBlock.Text = "+" + ((int)Part_Offset_VibDelayScrollBar.Value - 64).ToString();
            }
            else
            {
                Part_Offset_VibDelayTextBlock.Text = ((int)Part_Offset_VibDelayScrollBar.Value - 64).ToString();
            }
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_VibDelay = (byte)Part_Offset_VibDelayScrollBar.Value;
            SendMIDIData("PartPara_VibDelay", Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Offset_VibDelay, Sav_StudioSetPara.SelectedPart);
        }

        private void Part_Offset_VibDelayScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Part_Offset_VibDelayScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Hover-to-focus for the scale type and key lists. The twelve handlers that follow do the
        /// same for the per-note tuning lists, C through B.
        /// </summary>
        private void Part_Scale_TypeComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_TypeComboBox.Focus();
        }

        private void Part_Scale_KeyComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_KeyComboBox.Focus();
        }

        private void Part_Scale_TuneCComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_TuneCComboBox.Focus();
        }

        private void Part_Scale_TuneCSharpComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_TuneCSharpComboBox.Focus();
        }

        private void Part_Scale_TuneDComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_TuneDComboBox.Focus();
        }

        private void Part_Scale_TuneEFlatComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_TuneEFlatComboBox.Focus();
        }

        private void Part_Scale_TuneEComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_TuneEComboBox.Focus();
        }

        private void Part_Scale_TuneFComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_TuneFComboBox.Focus();
        }

        private void Part_Scale_TuneFSharpComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_TuneFSharpComboBox.Focus();
        }

        private void Part_Scale_TuneGComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_TuneGComboBox.Focus();
        }

        private void Part_Scale_TuneGSharpComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_TuneGSharpComboBox.Focus();
        }

        private void Part_Scale_TuneAComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_TuneAComboBox.Focus();
        }

        private void Part_Scale_TuneBFlatComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_TuneBFlatComboBox.Focus();
        }

        private void Part_Scale_TuneBComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            Part_Scale_TuneBComboBox.Focus();
        }

        /// <summary>
        /// The chosen scale type is always stored. Only when SetFlag is false is it sent and
        /// KeyScaleDataSet called afterwards, so while SetFlag is true a selection change updates
        /// Sav_PartPara without sending anything or running KeyScaleDataSet.
        /// </summary>
        private void Part_Scale_TypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Scale_Type = (byte)Part_Scale_TypeComboBox.SelectedIndex;

            if (!SetFlag)
            {
                SendMIDIData("PartPara_ScaleType", Part_Scale_TypeComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                // KeyScaleDataSet runs after the send, so it sees the new Scale_Type already
                // stored for the selected part.
                KeyScaleDataSet();
            }
        }

        /// <summary>
        /// Same guard for the scale key: it is stored unconditionally, then sent and followed by
        /// KeyScaleDataSet only when SetFlag is false.
        /// </summary>
        private void Part_Scale_KeyComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Scale_Key = (byte)Part_Scale_KeyComboBox.SelectedIndex;

            if (!SetFlag)
            {
                SendMIDIData("PartPara_ScaleKey", Part_Scale_KeyComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
                KeyScaleDataSet();
            }
        }
    }
}
