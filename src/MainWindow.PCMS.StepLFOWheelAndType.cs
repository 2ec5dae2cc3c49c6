/*
 * Handles part of the PCM synth tone LFO page: the pan depth bars of partials three and four,
 * mouse wheel scrolling for the sixteen step value bars of each of four partials, and the Step LFO
 * type radio buttons. The value handlers follow one path. They show the value, store it in the
 * Sav_ arrays indexed by Sav_StudioSetPara.SelectedPart and a zero-based partial index, and send
 * it through a SendPCMS...MIDIData call. When PartialSelectFlag is set, they push the same value
 * into the matching control of each other ticked partial, which raises that control's own change
 * event. ParaDataSetFlag gates the type radio handlers: while it is true, they store, send and
 * redraw nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        // ------ 個別処理関数 ------
        #region PCM Synth Tone(LFO)のイベント処理
        private void PCMS_LFOPanDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Pan Depth 値をテキスト表示
            if ((int)(PCMS_LFOPanDepth3ScrollBar.Value) > 63)
            {
                // The text shows the raw bar value offset by 63, so 63 reads 0. Values above it
                // get an explicit plus sign because ToString adds none: a bar at 64 reads +1 and
                // at 100 reads +37. The cast to int truncates any fraction the bar holds before
                // both the comparison and the subtraction.
                PCMS_LFOPanDepth3TextBlock.Text = "+" + ((int)(PCMS_LFOPanDepth3ScrollBar.Value) - 63).ToString();
            }
            else
            {
                // Values at or below 63 need no sign added, because ToString supplies the minus
                // itself: 63 gives 0 and 40 gives -23. The raw value, not this offset, is what is
                // then stored as a byte and sent. It goes out with partial index 2 and the
                // LFO_Current index of the selected part from Sav_PCMS_Common.
                PCMS_LFOPanDepth3TextBlock.Text = ((int)(PCMS_LFOPanDepth3ScrollBar.Value) - 63).ToString();
            }

            // LFO Pan Depth Data セーブデータに保存
            Sav_PCMS_LFO[(int)(Sav_StudioSetPara.SelectedPart), 2, (int)(Sav_PCMS_Common[(int)(Sav_StudioSetPara.SelectedPart)].LFO_Current)].PanDepth = (byte)(PCMS_LFOPanDepth3ScrollBar.Value);

            // LFO Pan Depth Data 送信
            SendPCMSLFOParaMIDIData("PCMS_LFOPanDepth",
                                    (int)(PCMS_LFOPanDepth3ScrollBar.Value),
                                    Sav_StudioSetPara.SelectedPart,
                                    2,
                                    Sav_PCMS_Common[(int)(Sav_StudioSetPara.SelectedPart)].LFO_Current);

            // Relative設定がONの場合は他パシャルも連動
            if (PartialSelectFlag == true)
            {
                // Each copy needs partial three's box ticked together with the target's box; if
                // either is unticked, that copy is skipped. The three ifs are independent, so
                // several bars can receive the value in one call. Assigning a bar's Value raises
                // that bar's ValueChanged event, which runs whatever handler the bar has for its
                // own partial.
                if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                {
                    // The value is copied as a double, so bar 1 ends up holding exactly what bar 3
                    // holds, fraction included.
                    PCMS_LFOPanDepth1ScrollBar.Value = PCMS_LFOPanDepth3ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                {
                    PCMS_LFOPanDepth2ScrollBar.Value = PCMS_LFOPanDepth3ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                {
                    // Setting bar 4 runs PCMS_LFOPanDepth4ScrollBar_ValueChanged, which, with both
                    // boxes ticked, writes the same value back into bar 3. A ScrollBar raises
                    // ValueChanged only when its value actually changes, so that write ends the
                    // exchange instead of recursing.
                    PCMS_LFOPanDepth4ScrollBar.Value = PCMS_LFOPanDepth3ScrollBar.Value;
                }
            }
        }

        /// <summary>
        /// Same steps as the partial-three handler, but with partial index 3 both in the save array
        /// and in the MIDI message. It copies toward bars 1 to 3 when partial four's box is ticked.
        /// </summary>
        private void PCMS_LFOPanDepth4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Pan Depth 値をテキスト表示
            if ((int)(PCMS_LFOPanDepth4ScrollBar.Value) > 63)    // #A0084
            {
                // Offset display as for partial three: a bar value of 70 reads +7.
                PCMS_LFOPanDepth4TextBlock.Text = "+" + ((int)(PCMS_LFOPanDepth4ScrollBar.Value) - 63).ToString();
            }
            else
            {
                // A bar value of 0 reads -63, and 63 reads 0 with no sign.
                PCMS_LFOPanDepth4TextBlock.Text = ((int)(PCMS_LFOPanDepth4ScrollBar.Value) - 63).ToString();     // #A0084
            }

            // LFO Pan Depth Data セーブデータに保存
            Sav_PCMS_LFO[(int)(Sav_StudioSetPara.SelectedPart), 3, (int)(Sav_PCMS_Common[(int)(Sav_StudioSetPara.SelectedPart)].LFO_Current)].PanDepth = (byte)(PCMS_LFOPanDepth4ScrollBar.Value);

            // LFO Pan Depth Data 送信
            SendPCMSLFOParaMIDIData("PCMS_LFOPanDepth",
                                    (int)(PCMS_LFOPanDepth4ScrollBar.Value),
                                    Sav_StudioSetPara.SelectedPart,
                                    3,
                                    Sav_PCMS_Common[(int)(Sav_StudioSetPara.SelectedPart)].LFO_Current);

            // Relative設定がONの場合は他パシャルも連動
            if (PartialSelectFlag == true)
            {
                // The links test partial four's box first. With all four boxes ticked, bars 1, 2
                // and 3 each receive the value in turn, and each assignment may run that bar's
                // handler before the next if is reached.
                if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                {
                    PCMS_LFOPanDepth1ScrollBar.Value = PCMS_LFOPanDepth4ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                {
                    PCMS_LFOPanDepth2ScrollBar.Value = PCMS_LFOPanDepth4ScrollBar.Value;
                }
                if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                {
                    // Bar 3's handler copies back into bar 4 with the identical value, so no
                    // further ValueChanged is raised and the exchange stops here.
                    PCMS_LFOPanDepth3ScrollBar.Value = PCMS_LFOPanDepth4ScrollBar.Value;
                }
            }
        }

        // PCM Synth Tone(LFO) Step Value ScrollBarをマウスホイールで動かす #A0084
        private void PCMS_StepLFOStep01_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // WPF reports one standard wheel notch as a Delta of 120, so integer division turns
            // each notch into one step. Rolling forward (positive Delta) lowers the bar and
            // rolling back raises it: Delta 120 gives Value - 1, and Delta -240 gives Value + 2. A
            // Delta smaller than 120 in size, as fine-resolution wheels can send, divides to 0 and
            // leaves the bar unchanged.
            PCMS_StepLFOStep01_1ScrollBar.Value = PCMS_StepLFOStep01_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep01_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The ScrollBar coerces the assigned value into its Minimum to Maximum range, so
            // turning past an end leaves the bar at that end rather than beyond it.
            PCMS_StepLFOStep01_2ScrollBar.Value = PCMS_StepLFOStep01_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep01_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // This method only moves the bar; any storing or sending happens in whatever
            // ValueChanged handler the bar has. That handler runs only when the coerced value
            // differs from the old one.
            PCMS_StepLFOStep01_3ScrollBar.Value = PCMS_StepLFOStep01_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep01_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // e.Handled stays false, so the wheel event keeps routing to parent elements after the
            // bar moves.
            PCMS_StepLFOStep01_4ScrollBar.Value = PCMS_StepLFOStep01_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep02_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Names follow Step{nn}_{p}: nn runs 01 to 16 for the step and p runs 1 to 4 for the
            // partial. Each of these wheel handlers has the same body and differs only in the bar
            // it reads and writes.
            PCMS_StepLFOStep02_1ScrollBar.Value = PCMS_StepLFOStep02_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep02_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep02_2ScrollBar.Value = PCMS_StepLFOStep02_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep02_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep02_3ScrollBar.Value = PCMS_StepLFOStep02_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep02_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep02_4ScrollBar.Value = PCMS_StepLFOStep02_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep03_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep03_1ScrollBar.Value = PCMS_StepLFOStep03_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep03_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep03_2ScrollBar.Value = PCMS_StepLFOStep03_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep03_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep03_3ScrollBar.Value = PCMS_StepLFOStep03_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep03_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep03_4ScrollBar.Value = PCMS_StepLFOStep03_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep04_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep04_1ScrollBar.Value = PCMS_StepLFOStep04_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep04_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep04_2ScrollBar.Value = PCMS_StepLFOStep04_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep04_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep04_3ScrollBar.Value = PCMS_StepLFOStep04_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep04_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep04_4ScrollBar.Value = PCMS_StepLFOStep04_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep05_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep05_1ScrollBar.Value = PCMS_StepLFOStep05_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep05_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep05_2ScrollBar.Value = PCMS_StepLFOStep05_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep05_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep05_3ScrollBar.Value = PCMS_StepLFOStep05_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep05_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep05_4ScrollBar.Value = PCMS_StepLFOStep05_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep06_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Delta is an int, so Delta / 120 is integer division done before the subtraction. Two
            // notches delivered in one event (Delta 240) move the bar two steps at once.
            PCMS_StepLFOStep06_1ScrollBar.Value = PCMS_StepLFOStep06_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep06_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep06_2ScrollBar.Value = PCMS_StepLFOStep06_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep06_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep06_3ScrollBar.Value = PCMS_StepLFOStep06_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep06_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep06_4ScrollBar.Value = PCMS_StepLFOStep06_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep07_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep07_1ScrollBar.Value = PCMS_StepLFOStep07_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep07_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep07_2ScrollBar.Value = PCMS_StepLFOStep07_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep07_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep07_3ScrollBar.Value = PCMS_StepLFOStep07_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep07_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep07_4ScrollBar.Value = PCMS_StepLFOStep07_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep08_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep08_1ScrollBar.Value = PCMS_StepLFOStep08_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep08_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep08_2ScrollBar.Value = PCMS_StepLFOStep08_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep08_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep08_3ScrollBar.Value = PCMS_StepLFOStep08_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep08_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep08_4ScrollBar.Value = PCMS_StepLFOStep08_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep09_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep09_1ScrollBar.Value = PCMS_StepLFOStep09_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep09_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep09_2ScrollBar.Value = PCMS_StepLFOStep09_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep09_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep09_3ScrollBar.Value = PCMS_StepLFOStep09_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep09_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep09_4ScrollBar.Value = PCMS_StepLFOStep09_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep10_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The bar is read and written in one statement, so the result is relative: the current
            // value shifted by the notch count, not an absolute position derived from the wheel.
            PCMS_StepLFOStep10_1ScrollBar.Value = PCMS_StepLFOStep10_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep10_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep10_2ScrollBar.Value = PCMS_StepLFOStep10_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep10_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep10_3ScrollBar.Value = PCMS_StepLFOStep10_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep10_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep10_4ScrollBar.Value = PCMS_StepLFOStep10_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep11_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep11_1ScrollBar.Value = PCMS_StepLFOStep11_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep11_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep11_2ScrollBar.Value = PCMS_StepLFOStep11_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep11_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep11_3ScrollBar.Value = PCMS_StepLFOStep11_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep11_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep11_4ScrollBar.Value = PCMS_StepLFOStep11_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep12_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep12_1ScrollBar.Value = PCMS_StepLFOStep12_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep12_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep12_2ScrollBar.Value = PCMS_StepLFOStep12_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep12_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep12_3ScrollBar.Value = PCMS_StepLFOStep12_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep12_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep12_4ScrollBar.Value = PCMS_StepLFOStep12_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep13_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The subtraction works on the double Value, so a fractional value is kept: a bar
            // holding 10.4 becomes 9.4 after one forward notch.
            PCMS_StepLFOStep13_1ScrollBar.Value = PCMS_StepLFOStep13_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep13_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep13_2ScrollBar.Value = PCMS_StepLFOStep13_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep13_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep13_3ScrollBar.Value = PCMS_StepLFOStep13_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep13_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep13_4ScrollBar.Value = PCMS_StepLFOStep13_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep14_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep14_1ScrollBar.Value = PCMS_StepLFOStep14_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep14_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep14_2ScrollBar.Value = PCMS_StepLFOStep14_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep14_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep14_3ScrollBar.Value = PCMS_StepLFOStep14_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep14_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep14_4ScrollBar.Value = PCMS_StepLFOStep14_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep15_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep15_1ScrollBar.Value = PCMS_StepLFOStep15_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep15_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep15_2ScrollBar.Value = PCMS_StepLFOStep15_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep15_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep15_3ScrollBar.Value = PCMS_StepLFOStep15_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep15_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep15_4ScrollBar.Value = PCMS_StepLFOStep15_4ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep16_1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep16_1ScrollBar.Value = PCMS_StepLFOStep16_1ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep16_2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep16_2ScrollBar.Value = PCMS_StepLFOStep16_2ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep16_3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep16_3ScrollBar.Value = PCMS_StepLFOStep16_3ScrollBar.Value - e.Delta / 120;
        }

        private void PCMS_StepLFOStep16_4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_StepLFOStep16_4ScrollBar.Value = PCMS_StepLFOStep16_4ScrollBar.Value - e.Delta / 120;
        }

        // PCM Synth Tone(Step LFO) #A0086
        private void PCMS_StepLFOTypeType1_1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Nothing below runs unless ParaDataSetFlag is false. With it true, checking this
            // button leaves Sav_PCMS_StepLFO, the outgoing MIDI and the wave timing drawing
            // untouched, and the partial links are skipped too, since they sit inside the same
            // block. The type is stored as a bool, false for Type1 and true for Type2, but sent as
            // 0 or 1. The step array is indexed only by part and zero-based partial (0 here), with
            // no LFO number as in the pan depth array.
            if (ParaDataSetFlag == false)
            {
                // PCMS Step LFO type セーブデータ
                Sav_PCMS_StepLFO[(int)(Sav_StudioSetPara.SelectedPart), 0].StepType = false;  // Type1

                // PCMS Step LFO type 送信
                SendPCMSStepLFOMIDIData("PCMS_StepType",
                                         0,
                                         Sav_StudioSetPara.SelectedPart,
                                         0);

                // Wave Timing 描画
                PCMS_StepLFOImageRendering(0);

                // Relative設定がONの場合は他パシャルも連動
                if (PartialSelectFlag == true)
                {
                    // Setting IsChecked raises Checked only for a button that was not already
                    // checked. A chain of linked handlers therefore checks each partial's Type1
                    // button at most once, and it stops when a handler links back to a button that
                    // is already on.
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType1_2RadioBtn.IsChecked = true;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType1_3RadioBtn.IsChecked = true;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType1_4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        private void PCMS_StepLFOTypeType2_1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Type2 path for partial index 0: it stores true, sends 1, and redraws partial 0's
            // wave timing before any linking.
            if (ParaDataSetFlag == false)
            {
                // PCMS Step LFO type セーブデータ
                Sav_PCMS_StepLFO[(int)(Sav_StudioSetPara.SelectedPart), 0].StepType = true;  // Type2

                // PCMS Step LFO type 送信
                SendPCMSStepLFOMIDIData("PCMS_StepType",
                                         1,
                                         Sav_StudioSetPara.SelectedPart,
                                         0);

                // Wave Timing 描画
                PCMS_StepLFOImageRendering(0);

                // Relative設定がONの場合は他パシャルも連動
                if (PartialSelectFlag == true)
                {
                    // Only the other partials' Type2 buttons are set here, and only for partials
                    // whose box is ticked along with partial one's.
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType2_2RadioBtn.IsChecked = true;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType2_3RadioBtn.IsChecked = true;
                    }
                    if ((PCMS_PartialSelBox1.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType2_4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// This handler stores and sends Type1 for partial index 1. Here the copy to other partials
        /// sits outside the ParaDataSetFlag check, but every data set holds PartialSelectFlag
        /// false, so it still runs only for a user change.
        /// </summary>
        private void PCMS_StepLFOTypeType1_2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            if (ParaDataSetFlag == false)
            {
                // PCMS Step LFO type セーブデータ
                Sav_PCMS_StepLFO[(int)(Sav_StudioSetPara.SelectedPart), 1].StepType = false;  // Type1

                // PCMS Step LFO type 送信
                SendPCMSStepLFOMIDIData("PCMS_StepType",
                                         0,
                                         Sav_StudioSetPara.SelectedPart,
                                         1);

                // Wave Timing 描画
                PCMS_StepLFOImageRendering(1);
            }

            if (PartialSelectFlag == true)
            {
                if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                {
                    PCMS_StepLFOTypeType1_1RadioBtn.IsChecked = true;
                }
                if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                {
                    PCMS_StepLFOTypeType1_3RadioBtn.IsChecked = true;
                }
                if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                {
                    PCMS_StepLFOTypeType1_4RadioBtn.IsChecked = true;
                }
            }
        }

        private void PCMS_StepLFOTypeType2_2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Partial index 1 is used for the save slot, the MIDI partial argument and the redraw.
            // All three must agree for the stored, sent and drawn data to describe the same
            // partial.
            if (ParaDataSetFlag == false)
            {
                // PCMS Step LFO type セーブデータ
                Sav_PCMS_StepLFO[(int)(Sav_StudioSetPara.SelectedPart), 1].StepType = true;  // Type2

                // PCMS Step LFO type 送信
                SendPCMSStepLFOMIDIData("PCMS_StepType",
                                         1,
                                         Sav_StudioSetPara.SelectedPart,
                                         1);

                // Wave Timing 描画
                PCMS_StepLFOImageRendering(1);

                // Relative設定がONの場合は他パシャルも連動
                if (PartialSelectFlag == true)
                {
                    // Checking Type2_1 runs its handler, which links back to this already checked
                    // button, so no second Checked event comes from that side.
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType2_1RadioBtn.IsChecked = true;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType2_3RadioBtn.IsChecked = true;
                    }
                    if ((PCMS_PartialSelBox2.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType2_4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        private void PCMS_StepLFOTypeType1_3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Partial index 2 drives storage, message and redraw. Type1 is stored as false and
            // sent as 0, as in the other Type1 handlers.
            if (ParaDataSetFlag == false)
            {
                // PCMS Step LFO type セーブデータ
                Sav_PCMS_StepLFO[(int)(Sav_StudioSetPara.SelectedPart), 2].StepType = false;  // Type1

                // PCMS Step LFO type 送信
                SendPCMSStepLFOMIDIData("PCMS_StepType",
                                         0,
                                         Sav_StudioSetPara.SelectedPart,
                                         2);

                // Wave Timing 描画
                PCMS_StepLFOImageRendering(2);

                // Relative設定がONの場合は他パシャルも連動
                if (PartialSelectFlag == true)
                {
                    // Links fire from partial three's box. Setting Type1_1 runs its handler, which
                    // may in turn check Type1_2 and Type1_4 before control returns to the next if
                    // here.
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType1_1RadioBtn.IsChecked = true;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType1_2RadioBtn.IsChecked = true;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType1_4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        private void PCMS_StepLFOTypeType2_3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Type2 for partial index 2: stores true and sends 1, then redraws that partial's wave
            // timing.
            if (ParaDataSetFlag == false)
            {
                // PCMS Step LFO type セーブデータ
                Sav_PCMS_StepLFO[(int)(Sav_StudioSetPara.SelectedPart), 2].StepType = true;  // Type2

                // PCMS Step LFO type 送信
                SendPCMSStepLFOMIDIData("PCMS_StepType",
                                         1,
                                         Sav_StudioSetPara.SelectedPart,
                                         2);

                // Wave Timing 描画
                PCMS_StepLFOImageRendering(2);

                // Relative設定がONの場合は他パシャルも連動
                if (PartialSelectFlag == true)
                {
                    // Each target button fires Checked only when it is not already checked, so
                    // partials already set to Type2 by an earlier link are not processed again.
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType2_1RadioBtn.IsChecked = true;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType2_2RadioBtn.IsChecked = true;
                    }
                    if ((PCMS_PartialSelBox3.IsChecked == true) && (PCMS_PartialSelBox4.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType2_4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        private void PCMS_StepLFOTypeType1_4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Partial index 3, the last partial: the save slot, the MIDI argument and the redraw
            // all use 3.
            if (ParaDataSetFlag == false)
            {
                // PCMS Step LFO type セーブデータ
                Sav_PCMS_StepLFO[(int)(Sav_StudioSetPara.SelectedPart), 3].StepType = false;  // Type1

                // PCMS Step LFO type 送信
                SendPCMSStepLFOMIDIData("PCMS_StepType",
                                         0,
                                         Sav_StudioSetPara.SelectedPart,
                                         3);

                // Wave Timing 描画
                PCMS_StepLFOImageRendering(3);

                // Relative設定がONの場合は他パシャルも連動
                if (PartialSelectFlag == true)
                {
                    // Only partials whose box is ticked along with partial four's receive Type1.
                    // Unticked partials keep their own type and send nothing.
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox1.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType1_1RadioBtn.IsChecked = true;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox2.IsChecked == true))
                    {
                        PCMS_StepLFOTypeType1_2RadioBtn.IsChecked = true;
                    }
                    if ((PCMS_PartialSelBox4.IsChecked == true) && (PCMS_PartialSelBox3.IsChecked == true))
                    {
                        // When this sets Type1_3, its handler runs and, with partial four ticked,
                        // tries to check this Type1_4 button again. It is already checked, so no
                        // further Checked event follows.
                        PCMS_StepLFOTypeType1_3RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        #endregion
    }
}
