/*
 * Handles WPF events for the pan settings of the four waves (indices 0 to 3) of the partial
 * currently shown for the selected part, plus one per-partial velocity-control selector. Each wave
 * handler reads its control and writes the value into Sav_PCMD_Wave_WMT at [selected part, that
 * part's CurrentPartial, wave index]. It then passes the same value to SendPCMDParaMIDIData with a
 * parameter name, the part, the wave index and the partial. When PartialSelectFlag is true and the
 * box numbered like the changed control is checked, the value is copied into the matching control
 * of every other checked box. Each copy raises that control's own handler, so every linked wave
 * stores and sends its own value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using System.Media;
using System.Runtime.ExceptionServices;


using Integra_7Editor;
using System.Windows.Media.TextFormatting;
using System.Windows.Interop;
using System.Diagnostics.Eventing.Reader;


namespace Integra_7Editor
{
public partial class MainWindow : Window
{
















    /// <summary>
    /// Wave 1 (index 0) pan scroll bar. The label gets the text from ConvertPanType, and the same
    /// integer part of the bar value is stored and sent. The (int) and (byte) casts both drop the
    /// fraction, so a value of 64.7 becomes 64 in the label, in the stored field and in the sent
    /// message alike.
    /// </summary>
    private void PCMD_WavePan1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
    // WavePan

        PCMD_WavePan1TextBlock.Text = ConvertPanType((int)PCMD_WavePan1ScrollBar.Value);
        // The slot is chosen by the selected part and the partial currently shown for that part,
        // so this same bar writes to a different slot once either selection changes.
        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WavePan = (byte)PCMD_WavePan1ScrollBar.Value;
        // The wave index argument, 0 here, matches the third index used on the line above, so the
        // stored value and the sent value refer to the same wave.
        SendPCMDParaMIDIData("PCMD_WavePan", (int)PCMD_WavePan1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        // Linking happens only when PartialSelectFlag is set and this wave's own box (box 1) is
        // checked; otherwise the change stays on wave 1 even if other boxes are checked.
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox1.IsChecked == true) {
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    // Setting Value raises PCMD_WavePan2ScrollBar_ValueChanged, which stores and
                    // sends wave 2 itself. That handler copies back to bar 1, but ValueChanged is
                    // only raised when the value actually changes, so the round trip stops there.
                    PCMD_WavePan2ScrollBar.Value = PCMD_WavePan1ScrollBar.Value;
                }
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    PCMD_WavePan3ScrollBar.Value = PCMD_WavePan1ScrollBar.Value;
                }
                // The bar may already hold this value through the nested wave 2 handler, in which
                // case nothing is raised. With boxes 1, 2 and 4 checked and bar 1 moved to 80,
                // messages go out for waves 0, 1 and 3 in that order, the wave 3 one from inside
                // the wave 2 handler.
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    PCMD_WavePan4ScrollBar.Value = PCMD_WavePan1ScrollBar.Value;
                }
            }
        }
    }

    /// <summary>
    /// Wave 2 (index 1) version of the same pattern; it links only while box 2 is checked and
    /// copies to the other checked waves in the order 1, 3, 4.
    /// </summary>
    private void PCMD_WavePan2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
    // WavePan

        PCMD_WavePan2TextBlock.Text = ConvertPanType((int)PCMD_WavePan2ScrollBar.Value);
        // Third index 1 selects wave 2 of the current partial; the send below uses the same 1.
        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WavePan = (byte)PCMD_WavePan2ScrollBar.Value;
        SendPCMDParaMIDIData("PCMD_WavePan", (int)PCMD_WavePan2ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        // Box 2 gates the linking here, so changing wave 2 while only boxes 1 and 3 are checked
        // affects wave 2 alone.
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox2.IsChecked == true) {
                if (PCMD_PartialSelBox1.IsChecked == true) {
                    PCMD_WavePan1ScrollBar.Value = PCMD_WavePan2ScrollBar.Value;
                }
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    PCMD_WavePan3ScrollBar.Value = PCMD_WavePan2ScrollBar.Value;
                }
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    PCMD_WavePan4ScrollBar.Value = PCMD_WavePan2ScrollBar.Value;
                }
            }
        }
    }

    /// <summary>
    /// Wave 3 (index 2) pan; linking is gated by box 3 and copies to boxes 1, 2 and 4 in that
    /// order.
    /// </summary>
    private void PCMD_WavePan3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
    // WavePan

        PCMD_WavePan3TextBlock.Text = ConvertPanType((int)PCMD_WavePan3ScrollBar.Value);
        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WavePan = (byte)PCMD_WavePan3ScrollBar.Value;
        SendPCMDParaMIDIData("PCMD_WavePan", (int)PCMD_WavePan3ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox3.IsChecked == true) {
                if (PCMD_PartialSelBox1.IsChecked == true) {
                    PCMD_WavePan1ScrollBar.Value = PCMD_WavePan3ScrollBar.Value;
                }
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    PCMD_WavePan2ScrollBar.Value = PCMD_WavePan3ScrollBar.Value;
                }
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    PCMD_WavePan4ScrollBar.Value = PCMD_WavePan3ScrollBar.Value;
                }
            }
        }
    }

    /// <summary>
    /// Wave 4 (index 3) pan; linking is gated by box 4 and copies to boxes 1, 2 and 3 in that
    /// order.
    /// </summary>
    private void PCMD_WavePan4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
    // WavePan

        PCMD_WavePan4TextBlock.Text = ConvertPanType((int)PCMD_WavePan4ScrollBar.Value);
        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WavePan = (byte)PCMD_WavePan4ScrollBar.Value;
        SendPCMDParaMIDIData("PCMD_WavePan", (int)PCMD_WavePan4ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox4.IsChecked == true) {
                if (PCMD_PartialSelBox1.IsChecked == true) {
                    PCMD_WavePan1ScrollBar.Value = PCMD_WavePan4ScrollBar.Value;
                }
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    PCMD_WavePan2ScrollBar.Value = PCMD_WavePan4ScrollBar.Value;
                }
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    PCMD_WavePan3ScrollBar.Value = PCMD_WavePan4ScrollBar.Value;
                }
            }
        }
    }



    /// <summary>
    /// The wave 1 random pan switch is a pair of radio buttons, and only their Checked events are
    /// handled. Turning the switch off is seen here and turning it on is seen in the On handler, so
    /// leaving one button is covered by entering the other.
    /// </summary>
    private void PCMD_WaveRandomPanSwOff1RadioBtn_Checked(object sender, RoutedEventArgs e)
    {
        // The stored flag is false while the sent value is 0; the On handlers pair true with 1.
        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveRandomPanSw = false;
        SendPCMDParaMIDIData("PCMD_WaveRandomPanSw", 0, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox1.IsChecked == true) {
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    // Checking wave 2's Off button raises its Checked handler, which stores and
                    // sends wave 2's off state. If that button is already checked, Checked is not
                    // raised again, which ends the chain between linked waves.
                    PCMD_WaveRandomPanSwOff2RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    PCMD_WaveRandomPanSwOff3RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    PCMD_WaveRandomPanSwOff4RadioBtn.IsChecked = true;
                }
            }
        }
    }

    /// <summary>
    /// Wave 1 random pan on: stores true, sends 1 and, when box 1 is checked, turns on the On
    /// button of each other checked wave.
    /// </summary>
    private void PCMD_WaveRandomPanSwOn1RadioBtn_Checked(object sender, RoutedEventArgs e)
    {
        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveRandomPanSw = true;
        SendPCMDParaMIDIData("PCMD_WaveRandomPanSw", 1, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox1.IsChecked == true) {
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    // Each linked wave gets its own store and send through its own On handler, so
                    // with boxes 1 to 4 all checked, four messages go out, one per wave index.
                    PCMD_WaveRandomPanSwOn2RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    PCMD_WaveRandomPanSwOn3RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    PCMD_WaveRandomPanSwOn4RadioBtn.IsChecked = true;
                }
            }
        }
    }



    /// <summary>
    /// Wave 2 random pan off; same linking as the wave 1 version, but gated by box 2 and copied to
    /// waves 1, 3 and 4.
    /// </summary>
    private void PCMD_WaveRandomPanSwOff2RadioBtn_Checked(object sender, RoutedEventArgs e)
    {
        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveRandomPanSw = false;
        SendPCMDParaMIDIData("PCMD_WaveRandomPanSw", 0, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox2.IsChecked == true) {
                if (PCMD_PartialSelBox1.IsChecked == true) {
                    PCMD_WaveRandomPanSwOff1RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    PCMD_WaveRandomPanSwOff3RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    PCMD_WaveRandomPanSwOff4RadioBtn.IsChecked = true;
                }
            }
        }
    }

    /// <summary>
    /// Wave 2 random pan on; stores true and sends 1 for index 1, then turns on the linked waves'
    /// On buttons.
    /// </summary>
    private void PCMD_WaveRandomPanSwOn2RadioBtn_Checked(object sender, RoutedEventArgs e)
    {
        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveRandomPanSw = true;
        SendPCMDParaMIDIData("PCMD_WaveRandomPanSw", 1, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox2.IsChecked == true) {
                if (PCMD_PartialSelBox1.IsChecked == true) {
                    PCMD_WaveRandomPanSwOn1RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    PCMD_WaveRandomPanSwOn3RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    PCMD_WaveRandomPanSwOn4RadioBtn.IsChecked = true;
                }
            }
        }
    }

    /// <summary>
    /// Wave 3 (index 2) random pan off, gated by box 3.
    /// </summary>
    private void PCMD_WaveRandomPanSwOff3RadioBtn_Checked(object sender, RoutedEventArgs e)
    {
        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveRandomPanSw = false;
        SendPCMDParaMIDIData("PCMD_WaveRandomPanSw", 0, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox3.IsChecked == true) {
                if (PCMD_PartialSelBox1.IsChecked == true) {
                    PCMD_WaveRandomPanSwOff1RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    PCMD_WaveRandomPanSwOff2RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    PCMD_WaveRandomPanSwOff4RadioBtn.IsChecked = true;
                }
            }
        }
    }

    /// <summary>
    /// Wave 3 (index 2) random pan on, gated by box 3.
    /// </summary>
    private void PCMD_WaveRandomPanSwOn3RadioBtn_Checked(object sender, RoutedEventArgs e)
    {
        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveRandomPanSw = true;
        SendPCMDParaMIDIData("PCMD_WaveRandomPanSw", 1, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox3.IsChecked == true) {
                if (PCMD_PartialSelBox1.IsChecked == true) {
                    PCMD_WaveRandomPanSwOn1RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    PCMD_WaveRandomPanSwOn2RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    PCMD_WaveRandomPanSwOn4RadioBtn.IsChecked = true;
                }
            }
        }
    }

    /// <summary>
    /// Wave 4 (index 3) random pan off, gated by box 4.
    /// </summary>
    private void PCMD_WaveRandomPanSwOff4RadioBtn_Checked(object sender, RoutedEventArgs e)
    {
        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveRandomPanSw = false;
        SendPCMDParaMIDIData("PCMD_WaveRandomPanSw", 0, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox4.IsChecked == true) {
                if (PCMD_PartialSelBox1.IsChecked == true) {
                    PCMD_WaveRandomPanSwOff1RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    PCMD_WaveRandomPanSwOff2RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    PCMD_WaveRandomPanSwOff3RadioBtn.IsChecked = true;
                }
            }
        }
    }

    /// <summary>
    /// Wave 4 (index 3) random pan on, gated by box 4.
    /// </summary>
    private void PCMD_WaveRandomPanSwOn4RadioBtn_Checked(object sender, RoutedEventArgs e)
    {
        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveRandomPanSw = true;
        SendPCMDParaMIDIData("PCMD_WaveRandomPanSw", 1, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox4.IsChecked == true) {
                if (PCMD_PartialSelBox1.IsChecked == true) {
                    PCMD_WaveRandomPanSwOn1RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    PCMD_WaveRandomPanSwOn2RadioBtn.IsChecked = true;
                }
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    PCMD_WaveRandomPanSwOn3RadioBtn.IsChecked = true;
                }
            }
        }
    }



    /// <summary>
    /// The wave 1 alternate pan switch stores and sends the combo box's SelectedIndex, so the item
    /// order in the combo box is the value used. With nothing selected, SelectedIndex is -1, which
    /// is sent as -1 and, in the default unchecked context, stored as 255.
    /// </summary>
    private void PCMD_WaveAlterPanSw1ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
    // WaveAlterPanSw

        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].WaveAlterPanSw = (byte)PCMD_WaveAlterPanSw1ComboBox.SelectedIndex;
        // The send uses SelectedIndex directly, not the stored byte, so both carry the same number
        // for any index from 0 to 255.
        SendPCMDParaMIDIData("PCMD_WaveAlterPanSw", PCMD_WaveAlterPanSw1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox1.IsChecked == true) {
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    // Assigning SelectedIndex raises the wave 2 SelectionChanged handler only when
                    // the index differs, so the linked copies stop once every checked wave holds
                    // the same index.
                    PCMD_WaveAlterPanSw2ComboBox.SelectedIndex = PCMD_WaveAlterPanSw1ComboBox.SelectedIndex;
                }
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    PCMD_WaveAlterPanSw3ComboBox.SelectedIndex = PCMD_WaveAlterPanSw1ComboBox.SelectedIndex;
                }
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    PCMD_WaveAlterPanSw4ComboBox.SelectedIndex = PCMD_WaveAlterPanSw1ComboBox.SelectedIndex;
                }
            }
        }
    }

    /// <summary>
    /// Wave 2 (index 1) alternate pan switch; links from box 2 to the checked boxes 1, 3 and 4.
    /// </summary>
    private void PCMD_WaveAlterPanSw2ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
    // WaveAlterPanSw

        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveAlterPanSw = (byte)PCMD_WaveAlterPanSw2ComboBox.SelectedIndex;
        SendPCMDParaMIDIData("PCMD_WaveAlterPanSw", PCMD_WaveAlterPanSw2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox2.IsChecked == true) {
                if (PCMD_PartialSelBox1.IsChecked == true) {
                    PCMD_WaveAlterPanSw1ComboBox.SelectedIndex = PCMD_WaveAlterPanSw2ComboBox.SelectedIndex;
                }
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    PCMD_WaveAlterPanSw3ComboBox.SelectedIndex = PCMD_WaveAlterPanSw2ComboBox.SelectedIndex;
                }
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    PCMD_WaveAlterPanSw4ComboBox.SelectedIndex = PCMD_WaveAlterPanSw2ComboBox.SelectedIndex;
                }
            }
        }
    }

    /// <summary>
    /// Wave 3 (index 2) alternate pan switch; links from box 3 to the checked boxes 1, 2 and 4.
    /// </summary>
    private void PCMD_WaveAlterPanSw3ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
    // WaveAlterPanSw

        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveAlterPanSw = (byte)PCMD_WaveAlterPanSw3ComboBox.SelectedIndex;
        SendPCMDParaMIDIData("PCMD_WaveAlterPanSw", PCMD_WaveAlterPanSw3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox3.IsChecked == true) {
                if (PCMD_PartialSelBox1.IsChecked == true) {
                    PCMD_WaveAlterPanSw1ComboBox.SelectedIndex = PCMD_WaveAlterPanSw3ComboBox.SelectedIndex;
                }
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    PCMD_WaveAlterPanSw2ComboBox.SelectedIndex = PCMD_WaveAlterPanSw3ComboBox.SelectedIndex;
                }
                if (PCMD_PartialSelBox4.IsChecked == true) {
                    PCMD_WaveAlterPanSw4ComboBox.SelectedIndex = PCMD_WaveAlterPanSw3ComboBox.SelectedIndex;
                }
            }
        }
    }

    /// <summary>
    /// Wave 4 (index 3) alternate pan switch; links from box 4 to the checked boxes 1, 2 and 3.
    /// </summary>
    private void PCMD_WaveAlterPanSw4ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
    // WaveAlterPanSw

        Sav_PCMD_Wave_WMT[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveAlterPanSw = (byte)PCMD_WaveAlterPanSw4ComboBox.SelectedIndex;
        SendPCMDParaMIDIData("PCMD_WaveAlterPanSw", PCMD_WaveAlterPanSw4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
        if (PartialSelectFlag == true) {
            if (PCMD_PartialSelBox4.IsChecked == true) {
                if (PCMD_PartialSelBox1.IsChecked == true) {
                    PCMD_WaveAlterPanSw1ComboBox.SelectedIndex = PCMD_WaveAlterPanSw4ComboBox.SelectedIndex;
                }
                if (PCMD_PartialSelBox2.IsChecked == true) {
                    PCMD_WaveAlterPanSw2ComboBox.SelectedIndex = PCMD_WaveAlterPanSw4ComboBox.SelectedIndex;
                }
                if (PCMD_PartialSelBox3.IsChecked == true) {
                    PCMD_WaveAlterPanSw3ComboBox.SelectedIndex = PCMD_WaveAlterPanSw4ComboBox.SelectedIndex;
                }
            }
        }
    }

    /// <summary>
    /// Velocity control is stored per part and partial in Sav_PCMD_PartialCommon rather than per
    /// wave, and unlike the wave handlers it is never copied to other controls.
    /// </summary>
    private void PCMD_WMTVeloCtrlComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
    // WMTVeloCtrl

        Sav_PCMD_PartialCommon[Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial].WMT_VeloCtrl = (byte)PCMD_WMTVeloCtrlComboBox.SelectedIndex;
        // 0 is passed in the wave index position because the value is kept per partial and no
        // single wave slot is written.
        SendPCMDParaMIDIData("PCMD_WMTVeloCtrl", PCMD_WMTVeloCtrlComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[Sav_StudioSetPara.SelectedPart].CurrentPartial);
    }

}

}
