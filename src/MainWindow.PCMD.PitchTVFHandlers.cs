/*
 * Keeps per-partial pitch, pitch-envelope and TVF settings of the selected part in step with
 * on-screen controls, and lets the mouse wheel step a set of scroll bars. Each value or selection
 * handler first refreshes its label, showing centred values as signed offsets. Unless
 * ParaDataSetFlag is true, it then writes the value as a byte into Sav_PCMD_Pitch or Sav_PCMD_TVF
 * at the slot for Sav_StudioSetPara.SelectedPart and that part's CurrentPartial, and passes the
 * same value with a key string to SendPCMDParaMIDIData or SendPCMDParaMIDIData2. Pitch-envelope
 * time and level handlers then redraw the envelope picture.
 */
using System.IO.Ports;
using System.Windows;
using System.Windows.Input;
using System.Windows.Shapes;
using Path = System.IO.Path;
using File = System.IO.File;


namespace Integra_7Editor
{
	public partial class MainWindow
	{
        /// <summary>
        /// A standard wheel notch reports a Delta of 120, so integer division turns each notch into
        /// one step. Subtracting reverses the direction: rolling forward (Delta +120) lowers the
        /// value by 1 and rolling back raises it. A delta smaller than 120, as fine-grained wheels
        /// can send, divides to 0 and moves nothing.
        /// </summary>
        private void PCMD_RandomPanDepthScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // WPF clamps Value to the bar's Minimum and Maximum, and an actual change raises the
            // bar's ValueChanged event, so a wheel step follows the same path as dragging the
            // thumb.
            PCMD_RandomPanDepthScrollBar.Value -= e.Delta / 120;
        }
        /// <summary>
        /// Same one-step-per-notch rule as the handler above; once Value sits at an end of the
        /// range, further notches in that direction change nothing.
        /// </summary>
        private void PCMD_AlternatePanDepthScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_AlternatePanDepthScrollBar.Value -= e.Delta / 120;
        }
        /// <summary>
        /// Wheel forward lowers the value here as well, because every wheel handler in this file
        /// subtracts the notch count.
        /// </summary>
        private void PCMD_RelativeLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_RelativeLvlScrollBar.Value -= e.Delta / 120;
        }
        private void PCMD_TVAEnvT1VSensScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Two notches delivered in one event (Delta 240) divide to 2, so Value drops by 2 in a
            // single step.
            PCMD_TVAEnvT1VSensScrollBar.Value -= e.Delta / 120;
        }
        private void PCMD_TVAEnvT4VSensScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_TVAEnvT4VSensScrollBar.Value -= e.Delta / 120;
        }
        /// <summary>
        /// The envelope time bars step the same way; three notches back at once (Delta -360) divide
        /// to -3, and subtracting that adds 3 to Value.
        /// </summary>
        private void PCMD_TVAEnvTime1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_TVAEnvTime1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMD_TVAEnvTime2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_TVAEnvTime2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMD_TVAEnvTime3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_TVAEnvTime3ScrollBar.Value -= e.Delta / 120;
        }
        /// <summary>
        /// Same pattern for the fourth time bar; only whole multiples of 120 in Delta produce
        /// movement.
        /// </summary>
        private void PCMD_TVAEnvTime4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_TVAEnvTime4ScrollBar.Value -= e.Delta / 120;
        }
        /// <summary>
        /// Level bars use the same inverted direction, so wheel forward decreases the level value
        /// by one per notch.
        /// </summary>
        private void PCMD_TVAEnvLvl1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_TVAEnvLvl1ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMD_TVAEnvLvl2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMD_TVAEnvLvl2ScrollBar.Value -= e.Delta / 120;
        }
        private void PCMD_TVAEnvLvl3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Last of the wheel handlers; like the others it touches only Value and leaves storing
            // and sending to whatever handles the bar's value change.
            PCMD_TVAEnvLvl3ScrollBar.Value -= e.Delta / 120;
        }

        //ピッチ
        private void PCMD_PartialCoarseTuneComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // ParaDataSetFlag gates storing and sending. While it is true, a selection change
            // leaves the saved arrays and the device untouched.
            if (!ParaDataSetFlag)
            {
                // The slot is addressed by part and by that part's CurrentPartial, so
                // CurrentPartial must already name the partial being edited or the value lands on
                // another one. The combo box index itself is the stored value, so reordering the
                // list items changes what is stored and sent.
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PartialCoarseTune = (byte)PCMD_PartialCoarseTuneComboBox.SelectedIndex;
                // This handler and the fine-tune and random-pitch-depth handlers call
                // SendPCMDParaMIDIData, while the envelope and TVF handlers call
                // SendPCMDParaMIDIData2. Every call in this file passes 0 as the fourth argument.
                SendPCMDParaMIDIData("PCMD_PartialCoarseTune", PCMD_PartialCoarseTuneComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        /// <summary>
        /// Fine tune is shown relative to a centre of 50: value 50 shows "0", 51 shows "+1" and 0
        /// shows "-50".
        /// </summary>
        private void PCMD_PartialFineTuneScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The "+" is added by hand only above the centre, because ToString already prints a
            // minus sign for negative offsets and zero should carry no sign.
            if ((int)PCMD_PartialFineTuneScrollBar.Value > 50)
            {
                PCMD_PartialFineTuneTextBlock.Text = "+" + ((int)PCMD_PartialFineTuneScrollBar.Value - 50).ToString();
            }
            else
            {
                PCMD_PartialFineTuneTextBlock.Text = ((int)PCMD_PartialFineTuneScrollBar.Value - 50).ToString();
            }
            // The label above is refreshed even while ParaDataSetFlag is true, so setting the bar
            // under the flag still updates the text while skipping the store and the send.
            if (!ParaDataSetFlag)
            {
                // The raw bar value is stored and sent, not the offset, so the data keeps the
                // 50-centred form. Casting the double to byte here and to int in the send both
                // drop any fractional part left by dragging, so the stored and sent values agree.
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PartialFineTune = (byte)PCMD_PartialFineTuneScrollBar.Value;
                SendPCMDParaMIDIData("PCMD_PartialFineTune", (int)PCMD_PartialFineTuneScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        private void PCMD_RandomPitchDepthComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                // Random pitch depth stores its list index directly. With nothing selected,
                // SelectedIndex is -1; in the default unchecked context the byte cast turns that
                // into 255, while -1 itself goes to the sender.
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].RandomPitchDepth = (byte)PCMD_RandomPitchDepthComboBox.SelectedIndex;
                SendPCMDParaMIDIData("PCMD_RandomPitchDepth", PCMD_RandomPitchDepthComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        /// <summary>
        /// Envelope depth is centred on 12: value 12 shows "0", 24 shows "+12" and 0 shows "-12".
        /// </summary>
        private void PCMD_PitchEnvDepthScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_PitchEnvDepthScrollBar.Value > 12)
            {
                PCMD_PitchEnvDepthTextBlock.Text = "+" + ((int)PCMD_PitchEnvDepthScrollBar.Value - 12).ToString();
            }
            else
            {
                PCMD_PitchEnvDepthTextBlock.Text = ((int)PCMD_PitchEnvDepthScrollBar.Value - 12).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PitchEnvDepth = (byte)PCMD_PitchEnvDepthScrollBar.Value;
                // Depth goes through SendPCMDParaMIDIData2 and, unlike the envelope time and level
                // handlers, does not redraw the envelope picture afterwards.
                SendPCMDParaMIDIData2("PCMD_PitchEnvDepth", (int)PCMD_PitchEnvDepthScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }

        }
        /// <summary>
        /// Velocity sensitivity is centred on 63: 63 shows "0", 64 shows "+1" and 0 shows "-63".
        /// </summary>
        private void PCMD_PitchEnvVSensScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_PitchEnvVSensScrollBar.Value > 63)
            {
                PCMD_PitchEnvVSensTextBlock.Text = "+" + ((int)PCMD_PitchEnvVSensScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMD_PitchEnvVSensTextBlock.Text = ((int)PCMD_PitchEnvVSensScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                // Stored as the raw bar value, so the saved data keeps the 63-centred form and
                // only the label shows a signed offset.
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PitchEnvVSens = (byte)PCMD_PitchEnvVSensScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PitchEnvVSens", (int)PCMD_PitchEnvVSensScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }

        }
        /// <summary>
        /// T1 velocity sensitivity uses the same 63-centred display and, like the other sensitivity
        /// handlers, triggers no envelope redraw.
        /// </summary>
        private void PCMD_PitchEnvT1VSensScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_PitchEnvT1VSensScrollBar.Value > 63)
            {
                PCMD_PitchEnvT1VSensTextBlock.Text = "+" + ((int)PCMD_PitchEnvT1VSensScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMD_PitchEnvT1VSensTextBlock.Text = ((int)PCMD_PitchEnvT1VSensScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PitchEnvT1VSens = (byte)PCMD_PitchEnvT1VSensScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PitchEnvT1VSens", (int)PCMD_PitchEnvT1VSensScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        /// <summary>
        /// Same steps as the T1 handler, writing PitchEnvT4VSens instead. Each handler pairs its
        /// field and key string by hand, so a copied handler must have both changed together.
        /// </summary>
        private void PCMD_PitchEnvT4VSensScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_PitchEnvT4VSensScrollBar.Value > 63)
            {
                PCMD_PitchEnvT4VSensTextBlock.Text = "+" + ((int)PCMD_PitchEnvT4VSensScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMD_PitchEnvT4VSensTextBlock.Text = ((int)PCMD_PitchEnvT4VSensScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PitchEnvT4VSens = (byte)PCMD_PitchEnvT4VSensScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PitchEnvT4VSens", (int)PCMD_PitchEnvT4VSensScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        /// <summary>
        /// Envelope times have no centre, so the label shows the raw value; for example, 40 shows
        /// "40".
        /// </summary>
        private void PCMD_PitchEnvTime1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_PitchEnvTime1TextBlock.Text = ((int)PCMD_PitchEnvTime1ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PitchEnvTime1 = (byte)PCMD_PitchEnvTime1ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PitchEnvTime1", (int)PCMD_PitchEnvTime1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
                // Runs after the new time is stored and sent. Because it sits inside the flag
                // check, setting the bar while ParaDataSetFlag is true causes no redraw from this
                // handler.
                PCM_PitchEnvImageRendering(9);
            }

        }
        private void PCMD_PitchEnvTime2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_PitchEnvTime2TextBlock.Text = ((int)PCMD_PitchEnvTime2ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PitchEnvTime2 = (byte)PCMD_PitchEnvTime2ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PitchEnvTime2", (int)PCMD_PitchEnvTime2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
                // Same redraw as for time 1. Every envelope handler in this file passes the
                // argument 9 unchanged.
                PCM_PitchEnvImageRendering(9);
            }

        }
        private void PCMD_PitchEnvTime3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_PitchEnvTime3TextBlock.Text = ((int)PCMD_PitchEnvTime3ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PitchEnvTime3 = (byte)PCMD_PitchEnvTime3ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PitchEnvTime3", (int)PCMD_PitchEnvTime3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
                // Time 3 triggers the same redraw after its store and send.
                PCM_PitchEnvImageRendering(9);
            }

        }
        private void PCMD_PitchEnvTime4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_PitchEnvTime4TextBlock.Text = ((int)PCMD_PitchEnvTime4ScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PitchEnvTime4 = (byte)PCMD_PitchEnvTime4ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PitchEnvTime4", (int)PCMD_PitchEnvTime4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
                // Time 4 redraws in the same way, so any of the four time bars refreshes the
                // picture.
                PCM_PitchEnvImageRendering(9);
            }

        }
        /// <summary>
        /// Levels 0 to 4 share the 63-centred display; for example, 70 shows "+7" and 56 shows
        /// "-7".
        /// </summary>
        private void PCMD_PitchEnvLvl0ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_PitchEnvLvl0ScrollBar.Value > 63)
            {
                PCMD_PitchEnvLvl0TextBlock.Text = "+" + ((int)PCMD_PitchEnvLvl0ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMD_PitchEnvLvl0TextBlock.Text = ((int)PCMD_PitchEnvLvl0ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PitchEnvLvl0 = (byte)PCMD_PitchEnvLvl0ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PitchEnvLvl0", (int)PCMD_PitchEnvLvl0ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
                // Each level change also redraws the envelope picture, in the same order as the
                // time handlers: store, send, then redraw.
                PCM_PitchEnvImageRendering(9);
            }
        }
        /// <summary>
        /// Level 1 follows the level 0 steps with its own field, key and label.
        /// </summary>
        private void PCMD_PitchEnvLvl1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_PitchEnvLvl1ScrollBar.Value > 63)
            {
                PCMD_PitchEnvLvl1TextBlock.Text = "+" + ((int)PCMD_PitchEnvLvl1ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMD_PitchEnvLvl1TextBlock.Text = ((int)PCMD_PitchEnvLvl1ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PitchEnvLvl1 = (byte)PCMD_PitchEnvLvl1ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PitchEnvLvl1", (int)PCMD_PitchEnvLvl1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
                PCM_PitchEnvImageRendering(9);
            }
        }
        /// <summary>
        /// Level 2 follows the same steps; a value of exactly 63 shows "0" because the "+" branch
        /// needs a value above 63.
        /// </summary>
        private void PCMD_PitchEnvLvl2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_PitchEnvLvl2ScrollBar.Value > 63)
            {
                PCMD_PitchEnvLvl2TextBlock.Text = "+" + ((int)PCMD_PitchEnvLvl2ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMD_PitchEnvLvl2TextBlock.Text = ((int)PCMD_PitchEnvLvl2ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PitchEnvLvl2 = (byte)PCMD_PitchEnvLvl2ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PitchEnvLvl2", (int)PCMD_PitchEnvLvl2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
                PCM_PitchEnvImageRendering(9);
            }
        }
        /// <summary>
        /// Level 3 follows the same store, send and redraw sequence.
        /// </summary>
        private void PCMD_PitchEnvLvl3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_PitchEnvLvl3ScrollBar.Value > 63)
            {
                PCMD_PitchEnvLvl3TextBlock.Text = "+" + ((int)PCMD_PitchEnvLvl3ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMD_PitchEnvLvl3TextBlock.Text = ((int)PCMD_PitchEnvLvl3ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PitchEnvLvl3 = (byte)PCMD_PitchEnvLvl3ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PitchEnvLvl3", (int)PCMD_PitchEnvLvl3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
                PCM_PitchEnvImageRendering(9);
            }
        }
        /// <summary>
        /// Level 4 follows the same steps as the other level handlers.
        /// </summary>
        private void PCMD_PitchEnvLvl4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_PitchEnvLvl4ScrollBar.Value > 63)
            {
                PCMD_PitchEnvLvl4TextBlock.Text = "+" + ((int)PCMD_PitchEnvLvl4ScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMD_PitchEnvLvl4TextBlock.Text = ((int)PCMD_PitchEnvLvl4ScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_Pitch[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].PitchEnvLvl4 = (byte)PCMD_PitchEnvLvl4ScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_PitchEnvLvl4", (int)PCMD_PitchEnvLvl4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
                PCM_PitchEnvImageRendering(9);
            }
        }

        // TVF
        private void PCMD_FilterTypeComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // TVF handlers store into Sav_PCMD_TVF rather than Sav_PCMD_Pitch, using the same part
            // and partial slot, and all of them send through SendPCMDParaMIDIData2.
            if (!ParaDataSetFlag)
            {
                // Filter type is the combo index as a byte, so the list order defines the stored
                // value; a -1 index becomes 255 under the unchecked cast.
                Sav_PCMD_TVF[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].FilterType = (byte)PCMD_FilterTypeComboBox.SelectedIndex;
                SendPCMDParaMIDIData2("PCMD_FilterType", PCMD_FilterTypeComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        /// <summary>
        /// Cutoff is shown as the raw value, with no sign and no centre.
        /// </summary>
        private void PCMD_CutoffFrequencyScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PCMD_CutoffFrequencyTextBlock.Text = ((int)PCMD_CutoffFrequencyScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_TVF[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].CutoffFreq = (byte)PCMD_CutoffFrequencyScrollBar.Value;
                // The key passed is "PCMD_CutoffFreq", and the field is CutoffFreq. In the call,
                // the key is the only argument that tells one parameter from another, so it must
                // stay exactly as written.
                SendPCMDParaMIDIData2("PCMD_CutoffFreq", (int)PCMD_CutoffFrequencyScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        private void PCMD_ResonanceScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Resonance, like cutoff, shows the raw value with no offset.
            PCMD_ResonanceTextBlock.Text = ((int)PCMD_ResonanceScrollBar.Value).ToString();
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_TVF[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].Resonance = (byte)PCMD_ResonanceScrollBar.Value;
                // The key here is "PCMD_Reso" while the field is Resonance; the two are paired
                // only by this line and the one above.
                SendPCMDParaMIDIData2("PCMD_Reso", (int)PCMD_ResonanceScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        private void PCMD_CutoffVCurveComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                // The cutoff velocity curve stores the list index, so the item order in the combo
                // box is the value sent.
                Sav_PCMD_TVF[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].CutoffVCurve = (byte)PCMD_CutoffVCurveComboBox.SelectedIndex;
                SendPCMDParaMIDIData2("PCMD_CutoffVCurve", PCMD_CutoffVCurveComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        /// <summary>
        /// Cutoff velocity sensitivity is centred on 63; for example, 100 shows "+37" and 26 shows
        /// "-37".
        /// </summary>
        private void PCMD_CutoffVSensScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_CutoffVSensScrollBar.Value > 63)
            {
                PCMD_CutoffVSensTextBlock.Text = "+" + ((int)PCMD_CutoffVSensScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMD_CutoffVSensTextBlock.Text = ((int)PCMD_CutoffVSensScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_TVF[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].CutoffVSens = (byte)PCMD_CutoffVSensScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_CutoffVSens", (int)PCMD_CutoffVSensScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        /// <summary>
        /// Resonance velocity sensitivity is sent with the key "PCMD_ResoVSens", and its display is
        /// centred on 63 like the other sensitivities.
        /// </summary>
        private void PCMD_ResonanceVSensScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_ResonanceVSensScrollBar.Value > 63)
            {
                PCMD_ResonanceVSensTextBlock.Text = "+" + ((int)PCMD_ResonanceVSensScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMD_ResonanceVSensTextBlock.Text = ((int)PCMD_ResonanceVSensScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_TVF[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].ResonanceVSens = (byte)PCMD_ResonanceVSensScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_ResoVSens", (int)PCMD_ResonanceVSensScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        /// <summary>
        /// The TVF envelope velocity curve stores and sends the combo index unchanged.
        /// </summary>
        private void PCMD_TVFEnvVCurveComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_TVF[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvVCurve = (byte)PCMD_TVFEnvVCurveComboBox.SelectedIndex;
                SendPCMDParaMIDIData2("PCMD_TVFEnvVCurve", PCMD_TVFEnvVCurveComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        /// <summary>
        /// TVF envelope velocity sensitivity is centred on 63, and its raw value is stored and
        /// sent.
        /// </summary>
        private void PCMD_TVFEnvVSensScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_TVFEnvVSensScrollBar.Value > 63)
            {
                PCMD_TVFEnvVSensTextBlock.Text = "+" + ((int)PCMD_TVFEnvVSensScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMD_TVFEnvVSensTextBlock.Text = ((int)PCMD_TVFEnvVSensScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_TVF[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvVSens = (byte)PCMD_TVFEnvVSensScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_TVFEnvVSens", (int)PCMD_TVFEnvVSensScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        /// <summary>
        /// TVF T1 sensitivity uses the same 63-centred display and raw store as the pitch-envelope
        /// T1 handler, but targets Sav_PCMD_TVF.
        /// </summary>
        private void PCMD_TVFEnvT1VSensScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_TVFEnvT1VSensScrollBar.Value > 63)
            {
                PCMD_TVFEnvT1VSensTextBlock.Text = "+" + ((int)PCMD_TVFEnvT1VSensScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMD_TVFEnvT1VSensTextBlock.Text = ((int)PCMD_TVFEnvT1VSensScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_TVF[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvT1VSens = (byte)PCMD_TVFEnvT1VSensScrollBar.Value;
                SendPCMDParaMIDIData2("PCMD_TVFEnvT1VSens", (int)PCMD_TVFEnvT1VSensScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
        /// <summary>
        /// TVF T4 sensitivity mirrors the T1 handler with its own field and key.
        /// </summary>
        private void PCMD_TVFEnvT4VSensScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if ((int)PCMD_TVFEnvT4VSensScrollBar.Value > 63)
            {
                PCMD_TVFEnvT4VSensTextBlock.Text = "+" + ((int)PCMD_TVFEnvT4VSensScrollBar.Value - 63).ToString();
            }
            else
            {
                PCMD_TVFEnvT4VSensTextBlock.Text = ((int)PCMD_TVFEnvT4VSensScrollBar.Value - 63).ToString();
            }
            if (!ParaDataSetFlag)
            {
                Sav_PCMD_TVF[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].TVFEnvT4VSens = (byte)PCMD_TVFEnvT4VSensScrollBar.Value;
                // Like the other TVF handlers, no redraw call follows the send.
                SendPCMDParaMIDIData2("PCMD_TVFEnvT4VSens", (int)PCMD_TVFEnvT4VSensScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
            }
        }
    }
}
