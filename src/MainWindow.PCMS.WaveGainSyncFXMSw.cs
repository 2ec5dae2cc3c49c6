/*
 * Handles edits to per-partial settings of a PCMS wave in the currently selected part: the right
 * wave number of partial 4, and wave gain, tempo sync and the FXM switch for partials 1 to 4. Each
 * handler writes the new value into Sav_PCMS_Wave at [selected part, partial index 0 to 3]. It
 * then passes that value, the part and the partial index to SendPCMSParaMIDIData or
 * SendPCMSWaveSelectMIDIData. When PartialSelectFlag is on and the edited partial's select box is
 * checked, the handler copies the value onto the matching control of every other checked partial.
 * Each copy raises that control's own change event, and where that event is wired to the matching
 * handler here, the linked partial is stored and sent in turn. The chain ends because assigning a
 * value a control already holds raises no further event.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using static System.Windows.Input.Mouse;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using static System.Net.Mime.MediaTypeNames;
using static System.Net.WebRequestMethods;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Threading;

namespace Integra_7Editor
{
    /// <summary>
    ///MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        #region PCMS
        /// <summary>
        /// WaveNumR4ComboBox_SelectionChanged
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_WaveNumR4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // When SetFlag is true the whole handler is skipped, so nothing is stored, sent or
            // copied. The gain, tempo sync and FXM handlers below have no such check and act on
            // every change that reaches them.
            if (SetFlag != true)
            {
                // The card code starts at 0 and stays 0 when the group prefix matches none of the
                // cases below.
                int PCMSCardCode = 0;
                // The first five characters of the wave group combo's selected value choose the
                // card code. "INT: " gives 0, and "SRX01" to "SRX12" give 1 to 12, so a value
                // beginning "SRX05" yields 5. A null SelectedValue, or a string shorter than five
                // characters, throws here before anything is stored.
                switch (PCMS_WaveGroup4ComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    // The built-in group keeps code 0, the same as the default, so it is sent
                    // exactly like an unmatched prefix.
                    case "INT: ":
                        PCMSCardCode = 0;
                        break;

                    case "SRX01":
                        PCMSCardCode = 1;
                        break;

                    case "SRX02":
                        PCMSCardCode = 2;
                        break;

                    case "SRX03":
                        PCMSCardCode = 3;
                        break;

                    case "SRX04":
                        PCMSCardCode = 4;
                        break;

                    case "SRX05":
                        PCMSCardCode = 5;
                        break;

                    case "SRX06":
                        PCMSCardCode = 6;
                        break;

                    case "SRX07":
                        PCMSCardCode = 7;
                        break;

                    case "SRX08":
                        PCMSCardCode = 8;
                        break;

                    case "SRX09":
                        PCMSCardCode = 9;
                        break;

                    case "SRX10":
                        PCMSCardCode = 10;
                        break;

                    case "SRX11":
                        PCMSCardCode = 11;
                        break;

                    case "SRX12":
                        PCMSCardCode = 12;
                        break;
                }
                // The right wave number is the combo's SelectedIndex, stored as a short in partial
                // slot 3, which is partial 4. If nothing is selected, the index is -1 and -1 is
                // stored.
                Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].WaveNumR = (short)PCMS_WaveNumR4ComboBox.SelectedIndex;
                // The wave-select message carries the card code together with both the left and
                // the right wave number of partial 4, read from the two combos. So the unchanged
                // left number is resent next to the new right one, and both must already hold
                // valid selections.
                SendPCMSWaveSelectMIDIData("PCMS_WaveNumR", 3, Sav_StudioSetPara.SelectedPart, PCMSCardCode, PCMS_WaveNumL4ComboBox.SelectedIndex, PCMS_WaveNumR4ComboBox.SelectedIndex);
                // Copying happens only when partial linking is on and partial 4 is itself
                // selected. Otherwise only partial 4 is changed.
                if (PartialSelectFlag)
                {
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        // Each other checked partial gets the same index on its own right-wave
                        // combo. Boxes 1 to 3 are tested independently, so any mix of them can be
                        // linked.
                        if (this.PCMS_PartialSelBox1.IsChecked == true)
                        {
                            this.PCMS_WaveNumR1ComboBox.SelectedIndex = this.PCMS_WaveNumR4ComboBox.SelectedIndex;
                        }
                        if (this.PCMS_PartialSelBox2.IsChecked == true)
                        {
                            this.PCMS_WaveNumR2ComboBox.SelectedIndex = this.PCMS_WaveNumR4ComboBox.SelectedIndex;
                        }
                        if (this.PCMS_PartialSelBox3.IsChecked == true)
                        {
                            this.PCMS_WaveNumR3ComboBox.SelectedIndex = this.PCMS_WaveNumR4ComboBox.SelectedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// WaveGain1ComboBox_SelectionChanged
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_WaveGain1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The gain is the combo's SelectedIndex narrowed to a byte and stored in partial slot
            // 0. Under C#'s default unchecked cast, an index of -1 would wrap to 255.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].WaveGain = (byte)PCMS_WaveGain1ComboBox.SelectedIndex;
            // The value sent is the byte just stored, read back from Sav_PCMS_Wave, so the device
            // and the saved data always carry the same number. Partial index 0 tells the sender
            // which partial changed.
            SendPCMSParaMIDIData("PCMS_WaveGain", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].WaveGain, Sav_StudioSetPara.SelectedPart, 0);
            // With linking on and partial 1 selected, every other checked partial's gain combo is
            // set to the same index.
            if (PartialSelectFlag)
            {
                if (this.PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        // Setting SelectedIndex raises SelectionChanged on the partial 2 combo
                        // only when the index actually differs from its current one.
                        this.PCMS_WaveGain2ComboBox.SelectedIndex = this.PCMS_WaveGain1ComboBox.SelectedIndex;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_WaveGain3ComboBox.SelectedIndex = this.PCMS_WaveGain1ComboBox.SelectedIndex;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_WaveGain4ComboBox.SelectedIndex = this.PCMS_WaveGain1ComboBox.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// WaveGain2ComboBox_SelectionChanged
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_WaveGain2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // These are the same steps as for partial 1, at index 1. Example: linking is on, boxes
            // 2 and 4 are checked, and index 3 is chosen here. The handler stores 3 at [part, 1]
            // and sends it, then sets the Gain4 combo to 3. The partial 4 handler then stores and
            // sends 3 at [part, 3] and sets Gain2 to 3, which is unchanged and raises nothing, so
            // the chain ends.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].WaveGain = (byte)PCMS_WaveGain2ComboBox.SelectedIndex;
            SendPCMSParaMIDIData("PCMS_WaveGain", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].WaveGain, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag)
            {
                // The edited partial's own box gates the copy. An unchecked partial 2 therefore
                // changes alone, even when other boxes are checked.
                if (this.PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        // Partial 1 is tested here because partial 2 is the source, so the targets
                        // are 1, 3 and 4.
                        this.PCMS_WaveGain1ComboBox.SelectedIndex = this.PCMS_WaveGain2ComboBox.SelectedIndex;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_WaveGain3ComboBox.SelectedIndex = this.PCMS_WaveGain2ComboBox.SelectedIndex;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_WaveGain4ComboBox.SelectedIndex = this.PCMS_WaveGain2ComboBox.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// WaveGain3ComboBox_SelectionChanged
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_WaveGain3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Partial 3 uses index 2 both in the array and in the message. The copy below skips
            // box 3 because that partial is the source.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].WaveGain = (byte)PCMS_WaveGain3ComboBox.SelectedIndex;
            SendPCMSParaMIDIData("PCMS_WaveGain", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].WaveGain, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                // Only a checked partial 3 spreads its gain to the others.
                if (this.PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_WaveGain1ComboBox.SelectedIndex = this.PCMS_WaveGain3ComboBox.SelectedIndex;
                    }
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_WaveGain2ComboBox.SelectedIndex = this.PCMS_WaveGain3ComboBox.SelectedIndex;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_WaveGain4ComboBox.SelectedIndex = this.PCMS_WaveGain3ComboBox.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// WaveGain4ComboBox_SelectionChanged
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_WaveGain4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Partial 4 uses index 3, the same slot that the right-wave handler above writes to.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].WaveGain = (byte)PCMS_WaveGain4ComboBox.SelectedIndex;
            SendPCMSParaMIDIData("PCMS_WaveGain", Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].WaveGain, Sav_StudioSetPara.SelectedPart, 3);
            if (PartialSelectFlag)
            {
                // If partial 4 is selected, partials 1 to 3 follow it wherever their boxes are
                // checked.
                if (this.PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_WaveGain1ComboBox.SelectedIndex = this.PCMS_WaveGain4ComboBox.SelectedIndex;
                    }
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_WaveGain2ComboBox.SelectedIndex = this.PCMS_WaveGain4ComboBox.SelectedIndex;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_WaveGain3ComboBox.SelectedIndex = this.PCMS_WaveGain4ComboBox.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// WaveTempoSyncOff1RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_WaveTempoSyncOff1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Only the Checked event is handled, so each state has its own handler. This one
            // stores false and sends 0 for partial index 0, and its On partner stores true and
            // sends 1.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].WaveTempoSync = false;
            // The wire value is the literal 0, not the stored bool, so the two lines must be kept
            // in step when either is edited.
            SendPCMSParaMIDIData("PCMS_WaveTempoSync", 0, Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag)
            {
                // Copying sets the Off button of each other checked partial. Setting IsChecked to
                // true on a button that is already checked raises no Checked event, which stops
                // linked partials from sending the change back here.
                if (this.PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOff2RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOff3RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// WaveTempoSyncOn1RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_WaveTempoSyncOn1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // This is the On state for partial 1: true is stored and 1 is sent, mirroring the Off
            // handler above.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].WaveTempoSync = true;
            SendPCMSParaMIDIData("PCMS_WaveTempoSync", 1, Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag)
            {
                // Linked partials receive On through their own On buttons, so the stored value and
                // the message for each follow from that button's Checked handler.
                if (this.PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOn2RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOn3RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// WaveTempoSyncOff2RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_WaveTempoSyncOff2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Partial 2's Off state uses index 1. The value sent is again a literal 0 that matches
            // the false just stored.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].WaveTempoSync = false;
            SendPCMSParaMIDIData("PCMS_WaveTempoSync", 0, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag)
            {
                // Gated on box 2; then partials 1, 3 and 4 receive Off wherever their boxes are
                // checked.
                if (this.PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOff1RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOff3RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// WaveTempoSyncOn2RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_WaveTempoSyncOn2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Partial 2's On state stores true at index 1 and sends 1.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].WaveTempoSync = true;
            SendPCMSParaMIDIData("PCMS_WaveTempoSync", 1, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag)
            {
                // The copy runs only while partial 2 is selected, so linked partials follow the
                // edited one and never the reverse.
                if (this.PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOn1RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOn3RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// WaveTempoSyncOff3RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_WaveTempoSyncOff3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Partial 3's Off state stores false at index 2 and sends 0.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].WaveTempoSync = false;
            SendPCMSParaMIDIData("PCMS_WaveTempoSync", 0, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                // With box 3 checked, each checked partial among 1, 2 and 4 is switched to Off.
                if (this.PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOff1RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOff2RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// WaveTempoSyncOn3RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_WaveTempoSyncOn3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Partial 3's On state stores true at index 2 and sends 1.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].WaveTempoSync = true;
            SendPCMSParaMIDIData("PCMS_WaveTempoSync", 1, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                // The targets are partials 1, 2 and 4; box 3 is the source and is not reassigned.
                if (this.PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOn1RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOn2RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// WaveTempoSyncOff4RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_WaveTempoSyncOff4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Partial 4's Off state stores false at index 3 and sends 0.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].WaveTempoSync = false;
            SendPCMSParaMIDIData("PCMS_WaveTempoSync", 0, Sav_StudioSetPara.SelectedPart, 3);
            if (PartialSelectFlag)
            {
                // If partial 4 is selected, partials 1 to 3 are set to Off wherever their boxes
                // are checked.
                if (this.PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOff1RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOff2RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOff3RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// WaveTempoSyncOn4RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_WaveTempoSyncOn4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Partial 4's On state stores true at index 3 and sends 1.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].WaveTempoSync = true;
            SendPCMSParaMIDIData("PCMS_WaveTempoSync", 1, Sav_StudioSetPara.SelectedPart, 3);
            if (PartialSelectFlag)
            {
                // Linked partials 1 to 3 follow only while box 4 is checked.
                if (this.PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOn1RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOn2RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_WaveTempoSyncOn3RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// FXMSwOffRadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_FXMSwOff1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // The FXM switch uses the same two-handler pattern as tempo sync: Off stores false and
            // sends 0, On stores true and sends 1. This handler covers partial index 0.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].FXMSw = false;
            SendPCMSParaMIDIData("PCMS_FXMSw", 0, Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag)
            {
                // With linking on and partial 1 selected, the Off buttons of partials 2, 3 and 4
                // are checked wherever their boxes are checked.
                if (this.PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_FXMSwOff2RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_FXMSwOff3RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_FXMSwOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// FXMSwOnRadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_FXMSwOn1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // This is the FXM On state for partial 1: true at index 0 and 1 on the wire.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 0].FXMSw = true;
            SendPCMSParaMIDIData("PCMS_FXMSw", 1, Sav_StudioSetPara.SelectedPart, 0);
            if (PartialSelectFlag)
            {
                // A button that is already On raises no event when set again, so a partial that
                // already matches is neither re-stored nor re-sent.
                if (this.PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_FXMSwOn2RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_FXMSwOn3RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_FXMSwOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// FXMSwOff2RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_FXMSwOff2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // FXM Off for partial 2 stores false at index 1 and sends 0.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].FXMSw = false;
            SendPCMSParaMIDIData("PCMS_FXMSw", 0, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag)
            {
                // Targets are partials 1, 3 and 4, gated first on box 2.
                if (this.PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_FXMSwOff1RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_FXMSwOff3RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_FXMSwOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// FXMSwOn2RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_FXMSwOn2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // FXM On for partial 2 stores true at index 1 and sends 1.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 1].FXMSw = true;
            SendPCMSParaMIDIData("PCMS_FXMSw", 1, Sav_StudioSetPara.SelectedPart, 1);
            if (PartialSelectFlag)
            {
                // Only a selected partial 2 spreads its FXM state.
                if (this.PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_FXMSwOn1RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_FXMSwOn3RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_FXMSwOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// FXMSwOff3RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_FXMSwOff3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // FXM Off for partial 3 stores false at index 2 and sends 0.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].FXMSw = false;
            SendPCMSParaMIDIData("PCMS_FXMSw", 0, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                // With box 3 checked, partials 1, 2 and 4 are switched to Off wherever their boxes
                // are checked.
                if (this.PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_FXMSwOff1RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_FXMSwOff2RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_FXMSwOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// FXMSwOn3RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_FXMSwOn3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // FXM On for partial 3 stores true at index 2 and sends 1.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 2].FXMSw = true;
            SendPCMSParaMIDIData("PCMS_FXMSw", 1, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                // Partial 3 is the source, so only boxes 1, 2 and 4 are tested.
                if (this.PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_FXMSwOn1RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_FXMSwOn2RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox4.IsChecked == true)
                    {
                        this.PCMS_FXMSwOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// FXMSwOff4RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_FXMSwOff4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // FXM Off for partial 4 stores false at index 3 and sends 0.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].FXMSw = false;
            SendPCMSParaMIDIData("PCMS_FXMSw", 0, Sav_StudioSetPara.SelectedPart, 3);
            if (PartialSelectFlag)
            {
                // When partial 4 is selected, partials 1 to 3 receive Off wherever their boxes are
                // checked.
                if (this.PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_FXMSwOff1RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_FXMSwOff2RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_FXMSwOff3RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// FXMSwOn4RadioBtn_Checked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void PCMS_FXMSwOn4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // FXM On for partial 4 stores true at index 3 and sends 1, closing the set of eight
            // FXM handlers.
            Sav_PCMS_Wave[(int)Sav_StudioSetPara.SelectedPart, 3].FXMSw = true;
            SendPCMSParaMIDIData("PCMS_FXMSw", 1, Sav_StudioSetPara.SelectedPart, 3);
            if (PartialSelectFlag)
            {
                // Partials 1 to 3 follow partial 4's On state only while box 4 is checked and
                // linking is on.
                if (this.PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (this.PCMS_PartialSelBox1.IsChecked == true)
                    {
                        this.PCMS_FXMSwOn1RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox2.IsChecked == true)
                    {
                        this.PCMS_FXMSwOn2RadioBtn.IsChecked = true;
                    }
                    if (this.PCMS_PartialSelBox3.IsChecked == true)
                    {
                        this.PCMS_FXMSwOn3RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        #endregion
    }
}
