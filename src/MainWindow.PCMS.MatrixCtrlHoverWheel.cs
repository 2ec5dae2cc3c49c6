/*
 * Handles part of the PCMS editing screen for the currently selected studio-set part: the redamper
 * on/off radio buttons, hover focus for the matrix-control combo boxes, wheel stepping for the
 * sensitivity scroll bars, and the first matrix control's source selection. Each redamper handler
 * first writes the new switch into Sav_PCMS_OutputCtrl at [SelectedPart, partial index 0–3], then
 * sends it with SendPCMSParaMIDIData as 1 or 0, and only after that updates any other controls.
 * When PartialSelectFlag is set and the handler's own partial box is ticked, it checks the same on
 * or off button of every other ticked partial, so one click spreads across the linked partials
 * through their Checked events. The hover and wheel handlers only move focus or change scroll-bar
 * values, and they keep no state of their own.
 */
#nullable disable

using Integra_7Editor;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Partial 2 redamper on: stores true in slot 1 of the selected part's output-control row
        /// and sends value 1. Example: with SelectedPart 3, the write goes to
        /// Sav_PCMS_OutputCtrl[3, 1] and the send carries part 3 and partial index 1. The store and
        /// the send both come before the linking step, so the stored data already holds the new
        /// value when other partials are updated.
        /// </summary>
        private void PCMS_RedamperSwOn2RadioBtn_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 1].RedamperSw = true;
            SendPCMSParaMIDIData("PCMS_RedamperSw", 1, Sav_StudioSetPara.SelectedPart, 1);
            // Linking acts only when partial select mode is on and this handler's own partial box
            // (box 2) is ticked; otherwise the change stays on partial 2 alone.
            if (PartialSelectFlag)
            {
                // IsChecked is a nullable bool, so comparing it with true treats both an unticked
                // box and an indeterminate box as not selected.
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    // Each ticked box among the other three partials gets its matching On button
                    // checked. Setting IsChecked to true raises Checked only when the button was
                    // not already checked, so a partial that already reads On is left alone, and
                    // the chain of handlers stops instead of bouncing back and forth.
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RedamperSwOn1RadioBtn.IsChecked = true;
                    }

                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RedamperSwOn3RadioBtn.IsChecked = true;
                    }

                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RedamperSwOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 3 redamper off: stores false in slot 2 and sends 0. Then, when linking applies
        /// and box 3 is ticked, it checks the Off button of partials 1, 2 and 4 wherever their
        /// boxes are ticked.
        /// </summary>
        private void PCMS_RedamperSwOff3RadioBtn_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The second index is the partial number minus one, so partial 3 uses slot 2.
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 2].RedamperSw = false;
            SendPCMSParaMIDIData("PCMS_RedamperSw", 0, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                // Only box 3 gates this branch; the boxes of the other partials decide which Off
                // buttons follow.
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RedamperSwOff1RadioBtn.IsChecked = true;
                    }

                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RedamperSwOff2RadioBtn.IsChecked = true;
                    }

                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RedamperSwOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 3 redamper on: the same steps as the Off3 handler, but with true and MIDI value
        /// 1 in slot 2. Checking On2 here raises its Checked event, and the On2 handler above then
        /// stores and sends slot 1 for the same SelectedPart.
        /// </summary>
        private void PCMS_RedamperSwOn3RadioBtn_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 2].RedamperSw = true;
            SendPCMSParaMIDIData("PCMS_RedamperSw", 1, Sav_StudioSetPara.SelectedPart, 2);
            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RedamperSwOn1RadioBtn.IsChecked = true;
                    }

                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RedamperSwOn2RadioBtn.IsChecked = true;
                    }

                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RedamperSwOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }


        /// <summary>
        /// Partial 4 redamper off: slot 3 is the highest partial index used, so the array's second
        /// dimension must cover 0 through 3. It sends 0, then spreads Off to partials 1–3 when box
        /// 4 is ticked in partial select mode.
        /// </summary>
        private void PCMS_RedamperSwOff4RadioBtn_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 3].RedamperSw = false;
            SendPCMSParaMIDIData("PCMS_RedamperSw", 0, Sav_StudioSetPara.SelectedPart, 3);
            if (PartialSelectFlag)
            {
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RedamperSwOff1RadioBtn.IsChecked = true;
                    }

                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RedamperSwOff2RadioBtn.IsChecked = true;
                    }

                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RedamperSwOff3RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Partial 4 redamper on: stores true at [SelectedPart, 3] and sends 1. Example: with only
        /// boxes 2 and 4 ticked and linking on, clicking On4 checks On2, whose handler writes slot
        /// 1. That handler sees box 2 ticked and sets On4 again, but On4 is already checked, so no
        /// further event fires.
        /// </summary>
        private void PCMS_RedamperSwOn4RadioBtn_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 3].RedamperSw = true;
            SendPCMSParaMIDIData("PCMS_RedamperSw", 1, Sav_StudioSetPara.SelectedPart, 3);
            if (PartialSelectFlag)
            {
                // Box 4 must be ticked for the click to spread; with linking on but box 4
                // unticked, only partial 4 changes.
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RedamperSwOn1RadioBtn.IsChecked = true;
                    }

                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RedamperSwOn2RadioBtn.IsChecked = true;
                    }

                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RedamperSwOn3RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Focuses matrix control 1's source combo box as soon as the pointer enters it, so
        /// keyboard input such as the arrow keys reaches the box under the pointer without a click.
        /// Focus returns false when the element cannot take focus; that result is not used here.
        /// </summary>
        private void PCMS_MatrixCtrl1SourceComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1SourceComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2SourceComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2SourceComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3SourceComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3SourceComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4SourceComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4SourceComboBox.Focus();
        }

        /// <summary>
        /// Hover-to-focus for the four destination boxes of matrix control 1. Each handler focuses
        /// its own named control rather than sender, so the XAML must pair each box with its own
        /// handler for the right box to get focus.
        /// </summary>
        private void PCMS_MatrixCtrl1Dest1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Dest1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Dest2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Dest2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Dest3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Dest3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Dest4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Dest4ComboBox.Focus();
        }

        /// <summary>
        /// Switch-per-partial boxes of matrix control 1: Sw1 to Sw4 crossed with Partial1 to
        /// Partial4 give sixteen handlers, each focusing only its own box on hover.
        /// </summary>
        private void PCMS_MatrixCtrl1Sw1Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw1Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw1Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw1Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw1Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw1Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw1Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw1Partial4ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw2Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw2Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw2Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw2Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw2Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw2Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw2Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw2Partial4ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw3Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw3Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw3Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw3Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw3Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw3Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw3Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw3Partial4ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw4Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw4Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw4Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw4Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw4Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw4Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl1Sw4Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl1Sw4Partial4ComboBox.Focus();
        }

        /// <summary>
        /// Matrix control 2 repeats the same layout: four destination boxes followed by sixteen
        /// switch-per-partial boxes, all with the same hover-to-focus behaviour.
        /// </summary>
        private void PCMS_MatrixCtrl2Dest1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Dest1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Dest2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Dest2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Dest3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Dest3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Dest4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Dest4ComboBox.Focus();
        }

        /// <summary>
        /// The order below runs switch by switch, with the four partials inside each switch,
        /// matching the control 1 group above.
        /// </summary>
        private void PCMS_MatrixCtrl2Sw1Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw1Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw1Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw1Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw1Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw1Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw1Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw1Partial4ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw2Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw2Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw2Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw2Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw2Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw2Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw2Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw2Partial4ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw3Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw3Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw3Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw3Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw3Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw3Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw3Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw3Partial4ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw4Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw4Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw4Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw4Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw4Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw4Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl2Sw4Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl2Sw4Partial4ComboBox.Focus();
        }

        /// <summary>
        /// Matrix control 3 destination boxes, with the same focus-on-enter pattern as controls 1
        /// and 2.
        /// </summary>
        private void PCMS_MatrixCtrl3Dest1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Dest1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Dest2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Dest2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Dest3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Dest3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Dest4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Dest4ComboBox.Focus();
        }

        /// <summary>
        /// Sixteen switch-per-partial boxes for matrix control 3, one handler per box.
        /// </summary>
        private void PCMS_MatrixCtrl3Sw1Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw1Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw1Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw1Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw1Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw1Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw1Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw1Partial4ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw2Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw2Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw2Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw2Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw2Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw2Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw2Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw2Partial4ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw3Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw3Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw3Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw3Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw3Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw3Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw3Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw3Partial4ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw4Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw4Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw4Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw4Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw4Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw4Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl3Sw4Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl3Sw4Partial4ComboBox.Focus();
        }

        /// <summary>
        /// Matrix control 4 destination boxes; together with the source boxes at the start of this
        /// group, these complete the four-control grid.
        /// </summary>
        private void PCMS_MatrixCtrl4Dest1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Dest1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Dest2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Dest2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Dest3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Dest3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Dest4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Dest4ComboBox.Focus();
        }

        /// <summary>
        /// Matrix control 4 switch-per-partial boxes, Sw1 to Sw4 by Partial1 to Partial4.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw1Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw1Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw1Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw1Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw1Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw1Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw1Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw1Partial4ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw2Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw2Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw2Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw2Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw2Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw2Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw2Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw2Partial4ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw3Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw3Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw3Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw3Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw3Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw3Partial3ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw3Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw3Partial4ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw4Partial1ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw4Partial1ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw4Partial2ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw4Partial2ComboBox.Focus();
        }

        private void PCMS_MatrixCtrl4Sw4Partial3ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw4Partial3ComboBox.Focus();
        }

        /// <summary>
        /// This is the last hover handler in the grid; the source boxes for all four matrix
        /// controls are handled at the start of this group.
        /// </summary>
        private void PCMS_MatrixCtrl4Sw4Partial4ComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            PCMS_MatrixCtrl4Sw4Partial4ComboBox.Focus();
        }

        /// <summary>
        /// Steps matrix control 1 sensitivity 1 by whole notches of the mouse wheel. Delta comes in
        /// multiples of 120 per standard notch, integer division turns it into a notch count, and
        /// the minus sign makes wheel-up lower the value. Example: a Delta of 120 gives Value -= 1,
        /// a Delta of -240 gives Value += 2, and a fine-grained Delta of 60 divides to 0 and
        /// changes nothing.
        /// </summary>
        private void PCMS_MatrixCtrl1Sens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // ScrollBar keeps Value inside its Minimum–Maximum range, so stepping past either end
            // stops at the limit. Any ValueChanged handler on the bar then runs just as it would
            // after a drag.
            PCMS_MatrixCtrl1Sens1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_MatrixCtrl1Sens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl1Sens2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_MatrixCtrl1Sens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl1Sens3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_MatrixCtrl1Sens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl1Sens4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// The same notch stepping applies to the four sensitivity bars of matrix control 2, each
        /// handler changing only its own bar.
        /// </summary>
        private void PCMS_MatrixCtrl2Sens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl2Sens1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_MatrixCtrl2Sens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl2Sens2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_MatrixCtrl2Sens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl2Sens3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_MatrixCtrl2Sens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl2Sens4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Matrix control 3 sensitivity bars: wheel-up lowers the value by one per notch, and
        /// wheel-down raises it.
        /// </summary>
        private void PCMS_MatrixCtrl3Sens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl3Sens1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_MatrixCtrl3Sens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl3Sens2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_MatrixCtrl3Sens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl3Sens3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_MatrixCtrl3Sens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl3Sens4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Matrix control 4 sensitivity bars, with the same division by 120 and the same sign.
        /// </summary>
        private void PCMS_MatrixCtrl4Sens1ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl4Sens1ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_MatrixCtrl4Sens2ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl4Sens2ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_MatrixCtrl4Sens3ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl4Sens3ScrollBar.Value -= e.Delta / 120;
        }

        private void PCMS_MatrixCtrl4Sens4ScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            PCMS_MatrixCtrl4Sens4ScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// Matrix control 1 source: records the chosen list position for the selected part and
        /// forwards it.
        /// </summary>
        private void PCMS_MatrixCtrl1SourceComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Index 0 in the second dimension is matrix control 1. SelectedIndex is -1 when the
            // box has no selection, and in an unchecked context the byte cast stores that as 255.
            Sav_PCMS_MatrixCtrl[Sav_StudioSetPara.SelectedPart, 0].Source = (byte)PCMS_MatrixCtrl1SourceComboBox.SelectedIndex;
            // The raw int index is sent, not the stored byte. Unlike the redamper handlers, this
            // send uses SendMIDIData with no partial argument. Example: picking the fourth entry
            // stores 3 and sends 3 for the current part.
            SendMIDIData("PCMS_Ctrl1Source", PCMS_MatrixCtrl1SourceComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }


    }
}
