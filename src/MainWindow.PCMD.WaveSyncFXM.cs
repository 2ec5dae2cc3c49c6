/*
 * Event handlers for four partials (slots 0 to 3): tempo sync and FXM switch radio buttons, FXM
 * color combo boxes, and the first partial's FXM depth scroll bar. Each handler first writes the
 * new value into Sav_PCMD_Wave_WMT at [selected part, that part's CurrentPartial, slot]. It then
 * passes the same value and indices to SendPCMDParaMIDIData under a parameter name string. When
 * the static MainWindow.PartialSelectFlag is true and the edited partial's own select box is
 * ticked, the handler copies its value onto the matching controls of the other ticked partials.
 * Those assignments raise the target controls' own change events. Because re-applying an unchanged
 * value raises no event, copying between partials stops after one round.
 */
using System.IO.Ports;
using System.IO.Packaging;
using System.Runtime.ExceptionServices;
using System.Timers;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Media3D;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {

         /// <summary>
         /// Tempo sync On for partial 2, which is slot 1 in the third index of Sav_PCMD_Wave_WMT.
         /// The middle index is not fixed by the handler: it is read fresh from Sav_PCMD_Common for
         /// the selected part on every call.
         /// </summary>
         private void PCMD_WaveTempoSyncOn2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // The stored field is a bool, while the MIDI call below is given the literal 1 for the
            // same state. The two values come from separate literals, so a change to one must be
            // matched in the other.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].WaveTempoSync = true;
            // Sending comes before any mirroring. Partial 2's message therefore goes out first,
            // and any follower partial's message can only follow it.
            SendPCMDParaMIDIData("PCMD_WaveTempoSync", 1, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // Mirroring starts only from a partial whose own select box is ticked. Editing an
                // unticked partial while other boxes are ticked changes that partial alone.
                if (PCMD_PartialSelBox2.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        // Setting IsChecked from false to true raises the button's Checked event.
                        // Setting it when it is already true raises nothing, which is what ends
                        // the back-and-forth between mirrored handlers.
                        PCMD_WaveTempoSyncOn1RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOn3RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        // パーシャル 3
        private void PCMD_WaveTempoSyncOff3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Same store-then-send sequence for partial 3 (slot 2) with the Off state: false is
            // stored and 0 is sent.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveTempoSync = false;
            SendPCMDParaMIDIData("PCMD_WaveTempoSync", 0, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // Partial 3's own box is the gate here. Each of the other three boxes then decides
                // on its own whether that partial follows, tested in the order 1, 2, 4.
                if (PCMD_PartialSelBox3.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        // Only the Off buttons of the other partials are touched. A follower
                        // already showing Off keeps its state and raises no event.
                        PCMD_WaveTempoSyncOff1RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOff2RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        private void PCMD_WaveTempoSyncOn3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Slot 2 appears both in the array access and as the fourth SendPCMDParaMIDIData
            // argument. The two must change together so the slot written and the slot passed along
            // stay the same.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].WaveTempoSync = true;
            SendPCMDParaMIDIData("PCMD_WaveTempoSync", 1, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // Because each follower's Checked event is raised while IsChecked is being set, a
                // follower's work completes before the next box is tested.
                if (PCMD_PartialSelBox3.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        // If partial 1's button is already On, nothing happens here. Otherwise
                        // partial 1 receives the On state from partial 3.
                        PCMD_WaveTempoSyncOn1RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOn2RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        // パーシャル 4
        private void PCMD_WaveTempoSyncOff4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Slot 3 is the highest index used in this file, so the third dimension of
            // Sav_PCMD_Wave_WMT needs at least four entries for these handlers to run.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveTempoSync = false;
            SendPCMDParaMIDIData("PCMD_WaveTempoSync", 0, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // The gate is box 4 and the followers are 1, 2 and 3, so every partial's handler
                // copies only toward the other three, never toward itself.
                if (PCMD_PartialSelBox4.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        // Assigning the Off button of a follower that has no ticked box is
                        // skipped, so unticked partials keep whatever state they had.
                        PCMD_WaveTempoSyncOff1RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOff2RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOff3RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        private void PCMD_WaveTempoSyncOn4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Tempo sync On for partial 4: true is stored and 1 is sent for slot 3.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].WaveTempoSync = true;
            SendPCMDParaMIDIData("PCMD_WaveTempoSync", 1, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // With box 4 ticked and, for example, boxes 1 and 3 ticked as well, partials 1 and
                // 3 are switched On here while partial 2 is left untouched.
                if (PCMD_PartialSelBox4.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        // PCMD_WaveTempoSyncOn1RadioBtn is assigned exactly as the shown handlers
                        // assign each other, so partial 1 is reached by the same Checked mechanism
                        // as the others.
                        PCMD_WaveTempoSyncOn1RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOn2RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_WaveTempoSyncOn3RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        // パーシャル 1
        private void PCMD_FXMSwitchOff1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // The FXM switch handlers repeat the tempo sync pattern. They write FXMSw and send
            // under "PCMD_FXMSw", again with false stored and 0 sent. Partial 1 is slot 0.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].FXMSw = false;
            SendPCMDParaMIDIData("PCMD_FXMSw", 0, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // For partial 1 the gate is box 1, and the followers are 2, 3 and 4 in that order.
                if (PCMD_PartialSelBox1.IsChecked == true)
                {
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        // If partial 2's Off button was not already checked,
                        // PCMD_FXMSwitchOff2RadioBtn_Checked stores and sends slot 1. Its own
                        // mirroring then finds partial 1 and the others already Off and stops.
                        PCMD_FXMSwitchOff2RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_FXMSwitchOff3RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_FXMSwitchOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        private void PCMD_FXMSwitchOn1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].FXMSw = true;
            // The value argument is the literal 1 for On, matching the true just stored in the
            // slot 0 field.
            SendPCMDParaMIDIData("PCMD_FXMSw", 1, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // When PartialSelectFlag is false, none of these boxes are read, and the edit
                // affects slot 0 only.
                if (PCMD_PartialSelBox1.IsChecked == true)
                {
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        PCMD_FXMSwitchOn2RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_FXMSwitchOn3RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_FXMSwitchOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        // パーシャル 2
        private void PCMD_FXMSwitchOff2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // FXM switch Off for partial 2 (slot 1). Its copying toward partials 1, 3 and 4
            // mirrors the partial 1 handler with the roles swapped.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].FXMSw = false;
            SendPCMDParaMIDIData("PCMD_FXMSw", 0, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // Box 2 gates the copy, so ticking boxes 1 and 2 lets either partial drive the
                // other, but an edit from an unticked partial 3 drives neither.
                if (PCMD_PartialSelBox2.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        PCMD_FXMSwitchOff1RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_FXMSwitchOff3RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_FXMSwitchOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        private void PCMD_FXMSwitchOn2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].FXMSw = true;
            // The index 1 passed here must stay equal to the slot index used in the array write
            // just above.
            SendPCMDParaMIDIData("PCMD_FXMSw", 1, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // Mirroring happens only after this partial's own message has been sent, so the
                // followers' messages always come after it.
                if (PCMD_PartialSelBox2.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        PCMD_FXMSwitchOn1RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_FXMSwitchOn3RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_FXMSwitchOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        // パーシャル 3
        private void PCMD_FXMSwitchOff3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // FXM switch Off for partial 3 (slot 2): false is stored, then 0 is sent.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].FXMSw = false;
            SendPCMDParaMIDIData("PCMD_FXMSw", 0, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // Followers are tested in the order 1, 2, 4, and each assignment is a no-op if
                // that follower already shows Off.
                if (PCMD_PartialSelBox3.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        PCMD_FXMSwitchOff1RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        PCMD_FXMSwitchOff2RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_FXMSwitchOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        private void PCMD_FXMSwitchOn3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].FXMSw = true;
            // Stores true and sends 1 for slot 2 before any follower is touched.
            SendPCMDParaMIDIData("PCMD_FXMSw", 1, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // If this handler was itself reached by mirroring from another ticked partial,
                // setting that partial's button again changes nothing, so no loop forms.
                if (PCMD_PartialSelBox3.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        PCMD_FXMSwitchOn1RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        PCMD_FXMSwitchOn2RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_FXMSwitchOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        // パーシャル 4
        private void PCMD_FXMSwitchOff4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // FXM switch Off for partial 4 (slot 3), the last of the switch handlers.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].FXMSw = false;
            SendPCMDParaMIDIData("PCMD_FXMSw", 0, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // Box 4 gates the copy to partials 1, 2 and 3.
                if (PCMD_PartialSelBox4.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        PCMD_FXMSwitchOff1RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        PCMD_FXMSwitchOff2RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_FXMSwitchOff3RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        private void PCMD_FXMSwitchOn4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].FXMSw = true;
            // The fourth argument 3 matches the slot in the array write above.
            SendPCMDParaMIDIData("PCMD_FXMSw", 1, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // Each follower's On button is set only when that follower's box is ticked;
                // unticked partials keep their current switch state.
                if (PCMD_PartialSelBox4.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        PCMD_FXMSwitchOn1RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        PCMD_FXMSwitchOn2RadioBtn.IsChecked = true;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_FXMSwitchOn3RadioBtn.IsChecked = true;
                    }
                }
            }
        }

        // パーシャル 1
        private void PCMD_FXMColor1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The combo box's SelectedIndex is stored as a byte and sent unconverted as an int, so
            // the item order in the combo box is the value order. For example, picking the third
            // item stores 2 and sends 2.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].FXMColor = (byte)PCMD_FXMColor1ComboBox.SelectedIndex;
            SendPCMDParaMIDIData("PCMD_FXMColor", PCMD_FXMColor1ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // Color mirroring uses the same two-level gate as the radio buttons: the flag
                // first, then this partial's own box.
                if (PCMD_PartialSelBox1.IsChecked == true)
                {
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        // Assigning a SelectedIndex that a follower already has raises no
                        // SelectionChanged, so a matching follower neither stores nor sends again.
                        PCMD_FXMColor2ComboBox.SelectedIndex = PCMD_FXMColor1ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_FXMColor3ComboBox.SelectedIndex = PCMD_FXMColor1ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_FXMColor4ComboBox.SelectedIndex = PCMD_FXMColor1ComboBox.SelectedIndex;
                    }
                }
            }
        }

        // パーシャル 2
        private void PCMD_FXMColor2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Partial 2 (slot 1) reads its own combo box for both the stored byte and the sent
            // value.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 1].FXMColor = (byte)PCMD_FXMColor2ComboBox.SelectedIndex;
            SendPCMDParaMIDIData("PCMD_FXMColor", PCMD_FXMColor2ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 1, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // With boxes 1 and 2 both ticked, an edit here copies the index to combo box 1.
                // Its handler then copies back to combo box 2, which already holds that index, so
                // nothing further is raised.
                if (PCMD_PartialSelBox2.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        PCMD_FXMColor1ComboBox.SelectedIndex = PCMD_FXMColor2ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_FXMColor3ComboBox.SelectedIndex = PCMD_FXMColor2ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_FXMColor4ComboBox.SelectedIndex = PCMD_FXMColor2ComboBox.SelectedIndex;
                    }
                }
            }
        }

        // パーシャル 3
        private void PCMD_FXMColor3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 2].FXMColor = (byte)PCMD_FXMColor3ComboBox.SelectedIndex;
            // Sends the same SelectedIndex that was stored, with slot 2.
            SendPCMDParaMIDIData("PCMD_FXMColor", PCMD_FXMColor3ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 2, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // Followers 1, 2 and 4 each receive combo box 3's index when their boxes are
                // ticked.
                if (PCMD_PartialSelBox3.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        PCMD_FXMColor1ComboBox.SelectedIndex = PCMD_FXMColor3ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        PCMD_FXMColor2ComboBox.SelectedIndex = PCMD_FXMColor3ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_FXMColor4ComboBox.SelectedIndex = PCMD_FXMColor3ComboBox.SelectedIndex;
                    }
                }
            }
        }

        // パーシャル 4
        private void PCMD_FXMColor4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 3].FXMColor = (byte)PCMD_FXMColor4ComboBox.SelectedIndex;
            // Partial 4 (slot 3): the index is stored, then sent.
            SendPCMDParaMIDIData("PCMD_FXMColor", PCMD_FXMColor4ComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart, 3, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // Box 4 gates the copy of combo box 4's index to the other ticked partials.
                if (PCMD_PartialSelBox4.IsChecked == true)
                {
                    if (PCMD_PartialSelBox1.IsChecked == true)
                    {
                        PCMD_FXMColor1ComboBox.SelectedIndex = PCMD_FXMColor4ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        PCMD_FXMColor2ComboBox.SelectedIndex = PCMD_FXMColor4ComboBox.SelectedIndex;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_FXMColor3ComboBox.SelectedIndex = PCMD_FXMColor4ComboBox.SelectedIndex;
                    }
                }
            }
        }

        // -----------------------------------------------------------------------------------------------------------

        // パーシャル 1
        private void PCMD_FXMDepth1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The text block shows the scroll bar's double Value truncated to an int. For example,
            // a Value of 63.7 shows "63", and the next two casts also yield 63 for the store and
            // the send.
            PCMD_FXMDepth1TextBlock.Text = ((int)PCMD_FXMDepth1ScrollBar.Value).ToString();

            // The byte cast relies on the scroll bar's range fitting 0 to 255, since the field is
            // a byte.
            Sav_PCMD_Wave_WMT[(int)Sav_StudioSetPara.SelectedPart, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial, 0].FXMDepth = (byte)PCMD_FXMDepth1ScrollBar.Value;
            // The value sent is the truncated int, the same number shown in the text block and
            // stored just above.
            SendPCMDParaMIDIData("PCMD_FXMDepth", (int)PCMD_FXMDepth1ScrollBar.Value, Sav_StudioSetPara.SelectedPart, 0, Sav_PCMD_Common[(int)Sav_StudioSetPara.SelectedPart].CurrentPartial);

            // パーシャル複数選択時はパラメーターを合わせる
            if (MainWindow.PartialSelectFlag == true)
            {
                // Depth mirroring follows the same two-level gate as the other handlers: the flag
                // first, then box 1.
                if (PCMD_PartialSelBox1.IsChecked == true)
                {
                    if (PCMD_PartialSelBox2.IsChecked == true)
                    {
                        // The follower receives the raw double rather than the truncated int, so
                        // both bars end on the same position. A scroll bar raises ValueChanged
                        // only when its Value actually changes, which ends the copying between
                        // ticked partials.
                        PCMD_FXMDepth2ScrollBar.Value = PCMD_FXMDepth1ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox3.IsChecked == true)
                    {
                        PCMD_FXMDepth3ScrollBar.Value = PCMD_FXMDepth1ScrollBar.Value;
                    }
                    if (PCMD_PartialSelBox4.IsChecked == true)
                    {
                        PCMD_FXMDepth4ScrollBar.Value = PCMD_FXMDepth1ScrollBar.Value;
                    }
                }
            }
        }
    }
}
