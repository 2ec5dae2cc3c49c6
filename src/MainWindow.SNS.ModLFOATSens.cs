/*
 * Handles the scroll bars that edit a synth part's modulation LFO depths, LFO rate control and AT
 * Sens values for each partial. Each handler turns the raw scroll value into a signed label
 * centred on 63. It writes the raw value into the shared Sav_SNS_ModLFO_AT table, using the
 * selected part as the first index and the partial as the second. It then passes that stored byte
 * to SendSNSParaMIDIData along with a parameter key. When PartialSelectFlag is set and the edited
 * partial's box is checked, the value is copied onto the matching scroll bars of the other checked
 * partials, and their own handlers then store and send it. Because assigning a scroll bar the
 * value it already holds raises no ValueChanged, this chain handles each linked partial once and
 * then stops.
 */
using System.Windows;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Windows.Threading;
using System.IO.Ports;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {

        // SuperNatural Synth Part1 LFO Filter Depth 水平ScrollBarの操作
        private void SNS_ModLFOFilterDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_ModLFOFilterDepth1ScrollBar.Value > 63)
            {
                // Values above 63 get an explicit "+" and are shown as an offset from 63, so a
                // scroll value of 70 reads "+7". The int cast drops any fraction first, so 70.8
                // also reads "+7".
                SNS_ModLFOFilterDepth1TextBlock.Text = "+" + ((int)SNS_ModLFOFilterDepth1ScrollBar.Value - 63).ToString();
            }
            else
            {
                // No sign is added at 63 and below because ToString already yields "0" or a
                // leading minus: 63 shows "0", 50 shows "-13" and 0 shows "-63".
                SNS_ModLFOFilterDepth1TextBlock.Text = ((int)SNS_ModLFOFilterDepth1ScrollBar.Value - 63).ToString();
            }
            // The raw scroll value is stored, not the shifted label, so a label of "+7" is saved
            // as byte 70. The first index is the selected part and the second is the partial,
            // which is 0 for this first bar.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFOFilterDepth = (byte)SNS_ModLFOFilterDepth1ScrollBar.Value;    // Save Data
            // The value sent is read back from the table entry just written, so the device gets
            // exactly the stored byte. That is why the store must come before this call.
            SendSNSParaMIDIData("SNS_ModLFOFilterDepth", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFOFilterDepth, (int)Sav_StudioSetPara.SelectedPart, 0);
            // Synthesizerにパラメータ送信
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                // Copying only starts from a checked source partial. IsChecked is a nullable bool,
                // so comparing with true treats an indeterminate box as unchecked.
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        // Assigning another bar's Value raises that bar's own ValueChanged, and
                        // that handler saves and sends for partial index 1. This handler never
                        // sends for the other partials itself.
                        SNS_ModLFOFilterDepth2ScrollBar.Value = SNS_ModLFOFilterDepth1ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        // Trace with boxes 1, 2 and 3 checked and value 70: bar 2's handler,
                        // reached through the line above, has already set bar 3 to 70. This
                        // assignment therefore changes nothing, raises no event, and partial index
                        // 2 is sent only once.
                        SNS_ModLFOFilterDepth3ScrollBar.Value = SNS_ModLFOFilterDepth1ScrollBar.Value;
                    }
                }
            }
        }
        // SuperNatural Synth Part2 LFO Filter Depth 水平ScrollBarの操作
        private void SNS_ModLFOFilterDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_ModLFOFilterDepth2ScrollBar.Value > 63)
            {
                // This is the same signed label as the first partial. 64 is the smallest value
                // that gets a plus sign and shows "+1".
                SNS_ModLFOFilterDepth2TextBlock.Text = "+" + ((int)SNS_ModLFOFilterDepth2ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFOFilterDepth2TextBlock.Text = ((int)SNS_ModLFOFilterDepth2ScrollBar.Value - 63).ToString();
            }
            // Index 1 in the second dimension ties this bar to the second partial of the part
            // currently chosen in Sav_StudioSetPara.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFOFilterDepth = (byte)SNS_ModLFOFilterDepth2ScrollBar.Value; // Save Data
            // All three filter-depth bars share the "SNS_ModLFOFilterDepth" key. Only the last
            // argument, the partial index, tells them apart.
            SendSNSParaMIDIData("SNS_ModLFOFilterDepth", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFOFilterDepth, (int)Sav_StudioSetPara.SelectedPart, 1);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                // This mirrors the first handler with partial 2 as the source. When partial 2 is
                // unchecked, nothing is copied, even if boxes 1 and 3 are both checked.
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        // When this handler was itself reached by a copy from bar 1, bar 1 already
                        // holds this value, so the assignment raises no event and nothing loops
                        // back.
                        SNS_ModLFOFilterDepth1ScrollBar.Value = SNS_ModLFOFilterDepth2ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        // Bar 3 is updated only after this partial's own store and send, so the
                        // device receives partial 1 before partial 2 and partial 2 before partial
                        // 3 along this path.
                        SNS_ModLFOFilterDepth3ScrollBar.Value = SNS_ModLFOFilterDepth2ScrollBar.Value;
                    }
                }
            }
        }
        // SuperNatural Synth Part3 LFO Filter Depth 水平ScrollBarの操作
        private void SNS_ModLFOFilterDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_ModLFOFilterDepth3ScrollBar.Value > 63)
            {
                SNS_ModLFOFilterDepth3TextBlock.Text = "+" + ((int)SNS_ModLFOFilterDepth3ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFOFilterDepth3TextBlock.Text = ((int)SNS_ModLFOFilterDepth3ScrollBar.Value - 63).ToString();
            }
            // Partial index 2 is the third and last slot that these filter-depth handlers write
            // for a part.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFOFilterDepth = (byte)SNS_ModLFOFilterDepth3ScrollBar.Value; // Save Data
            // The part index is read again from Sav_StudioSetPara here rather than kept in a
            // local, so the store and the send each use whatever part is selected at the moment
            // they run.
            SendSNSParaMIDIData("SNS_ModLFOFilterDepth", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFOFilterDepth, (int)Sav_StudioSetPara.SelectedPart, 2);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                // With PartialSelectFlag off, the method ends after the send, and only partial 3
                // of the selected part changes.
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        // Copies go back to lower-numbered partials. Each target's handler then
                        // pushes the value on to the remaining checked bars, where an equal value
                        // stops the chain.
                        SNS_ModLFOFilterDepth1ScrollBar.Value = SNS_ModLFOFilterDepth3ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_ModLFOFilterDepth2ScrollBar.Value = SNS_ModLFOFilterDepth3ScrollBar.Value;
                    }
                }
            }
        }

        // SuperNatural Synth Part1 LFO AMP Depth 水平ScrollBarの操作
        private void SNS_ModLFOAMPDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_ModLFOAMPDepth1ScrollBar.Value > 63)
            {
                // The AMP depth label uses the same centre of 63: a value of 127 would read "+64"
                // and a value of 1 would read "-62".
                SNS_ModLFOAMPDepth1TextBlock.Text = "+" + ((int)SNS_ModLFOAMPDepth1ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFOAMPDepth1TextBlock.Text = ((int)SNS_ModLFOAMPDepth1ScrollBar.Value - 63).ToString();
            }
            // This writes the ModLFOAMPDepth member of the same per-part, per-partial entry that
            // also holds the filter and pan depths.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFOAMPDepth = (byte)SNS_ModLFOAMPDepth1ScrollBar.Value; // Save Data
            // The key string selects which parameter SendSNSParaMIDIData encodes. The byte passed
            // is the raw stored value, not the signed label.
            SendSNSParaMIDIData("SNS_ModLFOAMPDepth", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFOAMPDepth, (int)Sav_StudioSetPara.SelectedPart, 0);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                // Linking is gated twice: the global PartialSelectFlag and this partial's own box
                // must both be on.
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        // Trace with boxes 1 and 2 checked and box 3 unchecked: bar 2 receives the
                        // value, its handler saves and sends partial index 1, and its copy back to
                        // bar 1 is a no-op.
                        SNS_ModLFOAMPDepth2ScrollBar.Value = SNS_ModLFOAMPDepth1ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFOAMPDepth3ScrollBar.Value = SNS_ModLFOAMPDepth1ScrollBar.Value;
                    }
                }
            }
        }
        // SuperNatural Synth Part2 LFO AMP Depth 水平ScrollBarの操作
        private void SNS_ModLFOAMPDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_ModLFOAMPDepth2ScrollBar.Value > 63)
            {
                SNS_ModLFOAMPDepth2TextBlock.Text = "+" + ((int)SNS_ModLFOAMPDepth2ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFOAMPDepth2TextBlock.Text = ((int)SNS_ModLFOAMPDepth2ScrollBar.Value - 63).ToString();
            }
            // A changed value for partial 2 is stored before any copying, so the table already
            // holds it when linked handlers run.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFOAMPDepth = (byte)SNS_ModLFOAMPDepth2ScrollBar.Value; // Save Data
            // Bars 1 and 2 send the same AMP key, distinguished only by the final 0 or 1.
            SendSNSParaMIDIData("SNS_ModLFOAMPDepth", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFOAMPDepth, (int)Sav_StudioSetPara.SelectedPart, 1);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        // Writing the same value into bar 1 is harmless: WPF raises ValueChanged
                        // only when the value actually changes.
                        SNS_ModLFOAMPDepth1ScrollBar.Value = SNS_ModLFOAMPDepth2ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFOAMPDepth3ScrollBar.Value = SNS_ModLFOAMPDepth2ScrollBar.Value;
                    }
                }
            }
        }
        // SuperNatural Synth Part3 LFO AMP Depth 水平ScrollBarの操作
        private void SNS_ModLFOAMPDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_ModLFOAMPDepth3ScrollBar.Value > 63)
            {
                SNS_ModLFOAMPDepth3TextBlock.Text = "+" + ((int)SNS_ModLFOAMPDepth3ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFOAMPDepth3TextBlock.Text = ((int)SNS_ModLFOAMPDepth3ScrollBar.Value - 63).ToString();
            }
            // The byte cast truncates the double, so a fractional scroll position stores the same
            // byte the label shows.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFOAMPDepth = (byte)SNS_ModLFOAMPDepth3ScrollBar.Value; // Save Data
            // The send order is fixed by the code: store first, then send, then copy.
            SendSNSParaMIDIData("SNS_ModLFOAMPDepth", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFOAMPDepth, (int)Sav_StudioSetPara.SelectedPart, 2);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFOAMPDepth1ScrollBar.Value = SNS_ModLFOAMPDepth3ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        // If box 2 is unchecked, bar 2 keeps its old value, and the table entry
                        // for partial index 1 is left as it was.
                        SNS_ModLFOAMPDepth2ScrollBar.Value = SNS_ModLFOAMPDepth3ScrollBar.Value;
                    }
                }
            }
        }

        // SuperNatural Synth Part1 LFO Pan Depth 水平ScrollBarの操作
        private void SNS_ModLFOPanDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_ModLFOPanDepth1ScrollBar.Value > 63)
            {
                // Pan depth uses the same 63-centred display. A value of 64 reads "+1", and 62
                // reads "-1".
                SNS_ModLFOPanDepth1TextBlock.Text = "+" + ((int)SNS_ModLFOPanDepth1ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFOPanDepth1TextBlock.Text = ((int)SNS_ModLFOPanDepth1ScrollBar.Value - 63).ToString();
            }
            // The pan depth for partial index 0 goes into ModLFOPanDepth of the selected part's
            // entry.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFOPanDepth = (byte)SNS_ModLFOPanDepth1ScrollBar.Value;    // Save Data
            // The pan key differs from the filter and AMP keys, so the same byte value reaches a
            // different parameter on the device.
            SendSNSParaMIDIData("SNS_ModLFOPanDepth", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFOPanDepth, (int)Sav_StudioSetPara.SelectedPart, 0);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        // With partials 1 and 2 linked, moving this bar from 40 to 90 moves bar 2
                        // to 90, and bar 2's handler relabels it "+27" and sends it.
                        SNS_ModLFOPanDepth2ScrollBar.Value = SNS_ModLFOPanDepth1ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFOPanDepth3ScrollBar.Value = SNS_ModLFOPanDepth1ScrollBar.Value;
                    }
                }
            }
        }
        // SuperNatural Synth Part2 LFO Pan Depth 水平ScrollBarの操作
        private void SNS_ModLFOPanDepth2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_ModLFOPanDepth2ScrollBar.Value > 63)
            {
                SNS_ModLFOPanDepth2TextBlock.Text = "+" + ((int)SNS_ModLFOPanDepth2ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFOPanDepth2TextBlock.Text = ((int)SNS_ModLFOPanDepth2ScrollBar.Value - 63).ToString();
            }
            // Partial index 1 is written before any linked bar changes. A later copy back to bar 1
            // therefore never overwrites this entry with a different value.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFOPanDepth = (byte)SNS_ModLFOPanDepth2ScrollBar.Value; // Save Data
            // The call passes the part index as a separate argument, so the same partial slot of a
            // different part is addressed by that value alone.
            SendSNSParaMIDIData("SNS_ModLFOPanDepth", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFOPanDepth, (int)Sav_StudioSetPara.SelectedPart, 1);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFOPanDepth1ScrollBar.Value = SNS_ModLFOPanDepth2ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        // Bar 3 follows only if box 3 is checked at the moment of this change.
                        // Checking it later does not resync it.
                        SNS_ModLFOPanDepth3ScrollBar.Value = SNS_ModLFOPanDepth2ScrollBar.Value;
                    }
                }
            }
        }
        // SuperNatural Synth Part3 LFO Pan Depth 水平ScrollBarの操作
        private void SNS_ModLFOPanDepth3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_ModLFOPanDepth3ScrollBar.Value > 63)
            {
                SNS_ModLFOPanDepth3TextBlock.Text = "+" + ((int)SNS_ModLFOPanDepth3ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFOPanDepth3TextBlock.Text = ((int)SNS_ModLFOPanDepth3ScrollBar.Value - 63).ToString();
            }
            // This writes partial index 2 of the pan depth.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFOPanDepth = (byte)SNS_ModLFOPanDepth3ScrollBar.Value; // Save Data
            // The value is sent once per actual change of this bar, whether the user moved it or a
            // linked partial copied into it.
            SendSNSParaMIDIData("SNS_ModLFOPanDepth", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFOPanDepth, (int)Sav_StudioSetPara.SelectedPart, 2);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFOPanDepth1ScrollBar.Value = SNS_ModLFOPanDepth3ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        // When three partials are linked, the last of these assignments usually
                        // meets a bar that the chain has already updated, so it adds no extra
                        // send.
                        SNS_ModLFOPanDepth2ScrollBar.Value = SNS_ModLFOPanDepth3ScrollBar.Value;
                    }
                }
            }
        }

        // SuperNatural Synth Part1 LFO Rate Ctrl 水平ScrollBarの操作
        private void SNS_ModLFORateCtrl1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_ModLFORateCtrl1ScrollBar.Value > 63)
            {
                // Rate control is labelled like the depths: 63 is shown as "0", with positive and
                // negative offsets on either side.
                SNS_ModLFORateCtrl1TextBlock.Text = "+" + ((int)SNS_ModLFORateCtrl1ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFORateCtrl1TextBlock.Text = ((int)SNS_ModLFORateCtrl1ScrollBar.Value - 63).ToString();
            }
            // ModLFORateCtrl is stored as the raw byte, so "-10" on screen is saved as 53.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFORateCtrl = (byte)SNS_ModLFORateCtrl1ScrollBar.Value;    // Save Data
            // The rate control key goes out with partial index 0. The device receives nothing here
            // for the linked partials until their own handlers run.
            SendSNSParaMIDIData("SNS_ModLFORateCtrl", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].ModLFORateCtrl, (int)Sav_StudioSetPara.SelectedPart, 0);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        // Bar 2 changes only when both box 1 and box 2 are checked. A checked box
                        // 2 alone is not enough when the edit starts on bar 1.
                        SNS_ModLFORateCtrl2ScrollBar.Value = SNS_ModLFORateCtrl1ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFORateCtrl3ScrollBar.Value = SNS_ModLFORateCtrl1ScrollBar.Value;
                    }
                }
            }
        }
        // SuperNatural Synth Part2 LFO Rate Ctrl 水平ScrollBarの操作
        private void SNS_ModLFORateCtrl2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_ModLFORateCtrl2ScrollBar.Value > 63)
            {
                SNS_ModLFORateCtrl2TextBlock.Text = "+" + ((int)SNS_ModLFORateCtrl2ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFORateCtrl2TextBlock.Text = ((int)SNS_ModLFORateCtrl2ScrollBar.Value - 63).ToString();
            }
            // This is the second partial's rate control slot. Index 1 is fixed by which bar raised
            // the event, not by any checkbox.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFORateCtrl = (byte)SNS_ModLFORateCtrl2ScrollBar.Value; // Save Data
            // As with every handler here, the data sent is the entry just written, not a
            // separately computed value.
            SendSNSParaMIDIData("SNS_ModLFORateCtrl", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].ModLFORateCtrl, (int)Sav_StudioSetPara.SelectedPart, 1);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        // When bar 1 already equals this value, no event fires, so partial index 0
                        // is not sent a second time.
                        SNS_ModLFORateCtrl1ScrollBar.Value = SNS_ModLFORateCtrl2ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_ModLFORateCtrl3ScrollBar.Value = SNS_ModLFORateCtrl2ScrollBar.Value;
                    }
                }
            }
        }
        // SuperNatural Synth Part3 LFO Rate Ctrl 水平ScrollBarの操作
        private void SNS_ModLFORateCtrl3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_ModLFORateCtrl3ScrollBar.Value > 63)
            {
                SNS_ModLFORateCtrl3TextBlock.Text = "+" + ((int)SNS_ModLFORateCtrl3ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_ModLFORateCtrl3TextBlock.Text = ((int)SNS_ModLFORateCtrl3ScrollBar.Value - 63).ToString();
            }
            // Rate control for partial index 2 is stored under the part selected right now.
            // Switching parts before this runs would target the new part.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFORateCtrl = (byte)SNS_ModLFORateCtrl3ScrollBar.Value; // Save Data
            // The same SNS_ModLFORateCtrl key is reused for the third partial.
            SendSNSParaMIDIData("SNS_ModLFORateCtrl", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].ModLFORateCtrl, (int)Sav_StudioSetPara.SelectedPart, 2);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_ModLFORateCtrl1ScrollBar.Value = SNS_ModLFORateCtrl3ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        // The copy into bar 2 runs only after bar 1 has been handled, so partial
                        // index 0 is sent before partial index 1 when both are linked.
                        SNS_ModLFORateCtrl2ScrollBar.Value = SNS_ModLFORateCtrl3ScrollBar.Value;
                    }
                }
            }
        }

        // SuperNatural Synth Part1 Cutoff AT Sens 水平ScrollBarの操作
        private void SNS_CutoffATSens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_CutoffATSens1ScrollBar.Value > 63)
            {
                // The Cutoff AT Sens label shares the 63 centre with the LFO values. A value of
                // 100 reads "+37".
                SNS_CutoffATSens1TextBlock.Text = "+" + ((int)SNS_CutoffATSens1ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_CutoffATSens1TextBlock.Text = ((int)SNS_CutoffATSens1ScrollBar.Value - 63).ToString();
            }
            // CutoffATSens is kept in the same Sav_SNS_ModLFO_AT entry as the LFO values, so one
            // table holds every value this group of handlers edits.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].CutoffATSens = (byte)SNS_CutoffATSens1ScrollBar.Value;   // Save Data
            // The key "SNS_CutoffATSens" is passed with the stored byte and partial index 0.
            SendSNSParaMIDIData("SNS_CutoffATSens", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].CutoffATSens, (int)Sav_StudioSetPara.SelectedPart, 0);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        SNS_CutoffATSens2ScrollBar.Value = SNS_CutoffATSens1ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_CutoffATSens3ScrollBar.Value = SNS_CutoffATSens1ScrollBar.Value;
                    }
                }
            }
        }
        // SuperNatural Synth Part2 Cutoff AT Sens 水平ScrollBarの操作
        private void SNS_CutoffATSens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_CutoffATSens2ScrollBar.Value > 63)
            {
                SNS_CutoffATSens2TextBlock.Text = "+" + ((int)SNS_CutoffATSens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_CutoffATSens2TextBlock.Text = ((int)SNS_CutoffATSens2ScrollBar.Value - 63).ToString();
            }
            // Partial index 1 receives the cutoff sensitivity before any linked partial is
            // touched.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].CutoffATSens = (byte)SNS_CutoffATSens2ScrollBar.Value; // Save Data
            // Each change of this bar sends exactly one message for partial index 1, apart from
            // whatever the linked handlers send.
            SendSNSParaMIDIData("SNS_CutoffATSens", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].CutoffATSens, (int)Sav_StudioSetPara.SelectedPart, 1);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        // Trace with value 20 and boxes 1 and 2 checked: bar 1 becomes 20 and
                        // reads "-43", and its handler stores and sends 20 for index 0.
                        SNS_CutoffATSens1ScrollBar.Value = SNS_CutoffATSens2ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        SNS_CutoffATSens3ScrollBar.Value = SNS_CutoffATSens2ScrollBar.Value;
                    }
                }
            }
        }
        // SuperNatural Synth Part3 Cutoff AT Sens 水平ScrollBarの操作
        private void SNS_CutoffATSens3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_CutoffATSens3ScrollBar.Value > 63)
            {
                SNS_CutoffATSens3TextBlock.Text = "+" + ((int)SNS_CutoffATSens3ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_CutoffATSens3TextBlock.Text = ((int)SNS_CutoffATSens3ScrollBar.Value - 63).ToString();
            }
            // The third partial's cutoff sensitivity is written to index 2 of the selected part.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].CutoffATSens = (byte)SNS_CutoffATSens3ScrollBar.Value; // Save Data
            // The send happens even when the value came from a linked copy, because the copy
            // raises this same handler.
            SendSNSParaMIDIData("SNS_CutoffATSens", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 2].CutoffATSens, (int)Sav_StudioSetPara.SelectedPart, 2);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox3.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        SNS_CutoffATSens1ScrollBar.Value = SNS_CutoffATSens3ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        // Bar 2 is set last along this path, after bar 1's handler may already
                        // have set it, in which case nothing happens here.
                        SNS_CutoffATSens2ScrollBar.Value = SNS_CutoffATSens3ScrollBar.Value;
                    }
                }
            }
        }

        // SuperNatural Synth Part1 Level AT Sens 水平ScrollBarの操作
        private void SNS_LevelATSens1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_LevelATSens1ScrollBar.Value > 63)
            {
                // Level AT Sens follows the same label rule: 127 reads "+64" and 63 reads "0".
                SNS_LevelATSens1TextBlock.Text = "+" + ((int)SNS_LevelATSens1ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LevelATSens1TextBlock.Text = ((int)SNS_LevelATSens1ScrollBar.Value - 63).ToString();
            }
            // This saves into the LevelATSens member, while the key sent below is spelled
            // "SNS_LvlATSens".
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].LevelATSens = (byte)SNS_LevelATSens1ScrollBar.Value;    // Save Data
            // The key string differs from the member name, so the two must not be assumed to match
            // when adding or renaming parameters.
            SendSNSParaMIDIData("SNS_LvlATSens", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 0].LevelATSens, (int)Sav_StudioSetPara.SelectedPart, 0);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox1.IsChecked == true)
                {
                    if (SNS_PartialSelBox2.IsChecked == true)
                    {
                        // Level sensitivity for partial 2 follows partial 1 only when both boxes
                        // are checked and PartialSelectFlag is set.
                        SNS_LevelATSens2ScrollBar.Value = SNS_LevelATSens1ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        // Bar 3 receives the copy after bar 2's handler has finished, and bar 2's
                        // handler may already have set it.
                        SNS_LevelATSens3ScrollBar.Value = SNS_LevelATSens1ScrollBar.Value;
                    }
                }
            }
        }
        // SuperNatural Synth Part2 Level AT Sens 水平ScrollBarの操作
        private void SNS_LevelATSens2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // +-表示
            if ((int)SNS_LevelATSens2ScrollBar.Value > 63)
            {
                SNS_LevelATSens2TextBlock.Text = "+" + ((int)SNS_LevelATSens2ScrollBar.Value - 63).ToString();
            }
            else
            {
                SNS_LevelATSens2TextBlock.Text = ((int)SNS_LevelATSens2ScrollBar.Value - 63).ToString();
            }
            // Partial index 1's LevelATSens entry is written from this bar's truncated value.
            Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].LevelATSens = (byte)SNS_LevelATSens2ScrollBar.Value; // Save Data
            // It is sent under the same "SNS_LvlATSens" key as the first partial, with index 1 as
            // the last argument.
            SendSNSParaMIDIData("SNS_LvlATSens", Sav_SNS_ModLFO_AT[(int)Sav_StudioSetPara.SelectedPart, 1].LevelATSens, (int)Sav_StudioSetPara.SelectedPart, 1);
            // Part Select Part1 & Part 2
            if (PartialSelectFlag)
            {
                if (SNS_PartialSelBox2.IsChecked == true)
                {
                    if (SNS_PartialSelBox1.IsChecked == true)
                    {
                        // Copying back into bar 1 ends the chain when bar 1 already holds this
                        // value. Otherwise bar 1's handler stores and sends it for index 0.
                        SNS_LevelATSens1ScrollBar.Value = SNS_LevelATSens2ScrollBar.Value;
                    }
                    if (SNS_PartialSelBox3.IsChecked == true)
                    {
                        // Bar 3 is set last, so with all three boxes checked, every linked partial
                        // ends on the same value after one user move.
                        SNS_LevelATSens3ScrollBar.Value = SNS_LevelATSens2ScrollBar.Value;
                    }
                }
            }
        }
    }
}
