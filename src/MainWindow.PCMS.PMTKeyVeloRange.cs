/*
 * Handles edits to the key range, key fade, velocity fade and velocity range controls for the four
 * partials of the currently selected part. Each handler reads its control and writes the value
 * into Sav_PCMS_PMT at [selected part, partial index 0–3]. It then redraws that partial's range
 * picture from the four stored values and sends the one changed parameter through
 * SendPCMSParaMIDIData. When PartialSelectFlag is set and the edited partial's own checkbox is
 * ticked, the value is copied into the matching control of every other ticked partial, which
 * raises that control's own handler to store, redraw and send its copy. The velocity control combo
 * box instead keeps one value per part in Sav_PCMS_Common and sends it through SendMIDIData.
 */
using System;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.IO.Compression;

using Microsoft.Win32;

using System.Windows.Threading;
using System.Runtime.CompilerServices;
using static Integra_7Editor.MainWindow;
using System.Security.Permissions;
using System.Security.RightsManagement;

namespace Integra_7Editor {
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window, IDisposable {

        /// <summary>
        /// Key Range Lower 設定変更
        /// </summary>
        private void PCMS_KeyRangeLower3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // パート３
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeLower = (Byte)PCMS_KeyRangeLower3ComboBox.SelectedIndex;

            // Lowerスライダー変更時、Upperスライダーより大きければUpperも変更
            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeUpper)
                PCMS_KeyRangeUpper3ComboBox.SelectedIndex = PCMS_KeyRangeLower3ComboBox.SelectedIndex;

            // PMT Key Range
            KeyRangeImageRendering(102,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyFadeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeUpper,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyFadeUpper);
             // Sent after the clamp and the redraw, using the Lower value stored in the array; the
             // selected part and partial index 2 tell the sender which partial's parameter to
             // address.
             SendPCMSParaMIDIData("PCMS_KeyRangeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeLower, Sav_StudioSetPara.SelectedPart, 2);

            // Partialチェックボックスがチェックされていたら、他のパートも変更する
            if (PartialSelectFlag){
                // Copying happens only when the edited partial is itself ticked, so editing an
                // unticked partial changes that partial alone even with PartialSelectFlag on.
                if (PCMS_PartialSelBox3.IsChecked == true) {
                    // パート１
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        // Setting another box's SelectedIndex raises that box's SelectionChanged
                        // handler only when the index really changes. Partial 1 then runs its own
                        // store, clamp, redraw and send. An equal index raises no event, which is
                        // what ends the chain of handlers copying values back and forth.
                        PCMS_KeyRangeLower1ComboBox.SelectedIndex = PCMS_KeyRangeLower3ComboBox.SelectedIndex;
                    }
                    // パート２
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        // Partial 2's handler, with its own box ticked, may copy on to partials 1
                        // and 4 before control returns here. By then they hold the same index, so
                        // the later copies raise nothing.
                        PCMS_KeyRangeLower2ComboBox.SelectedIndex = PCMS_KeyRangeLower3ComboBox.SelectedIndex;
                    }
                    // パート４
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        // The last copy from partial 3; each copied partial sends its own MIDI
                        // message from its handler, so one edit can produce up to four sends.
                        PCMS_KeyRangeLower4ComboBox.SelectedIndex = PCMS_KeyRangeLower3ComboBox.SelectedIndex;
                    }
                }
            }
        }


        /// <summary>
        /// Key Range Lower 設定変更
        /// </summary>
        private void PCMS_KeyRangeLower4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // パート４
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeLower = (Byte)PCMS_KeyRangeLower4ComboBox.SelectedIndex;

            // Lowerスライダー変更時、Upperスライダーより大きければUpperも変更
            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeUpper)
                PCMS_KeyRangeUpper4ComboBox.SelectedIndex = PCMS_KeyRangeLower4ComboBox.SelectedIndex;

            // PMT Key Range
            KeyRangeImageRendering(103,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyFadeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeUpper,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyFadeUpper);
             // Same order as for partial 3: store, clamp Upper, redraw picture 103, then send with
             // partial index 3.
             SendPCMSParaMIDIData("PCMS_KeyRangeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeLower, Sav_StudioSetPara.SelectedPart, 3);

            // Partialチェックボックスがチェックされていたら、他のパートも変更する
            if (PartialSelectFlag){
                // Partial 4 must be ticked itself before its value spreads; an unticked partial 4
                // is edited alone.
                if (PCMS_PartialSelBox4.IsChecked == true) {
                    // パート１
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        // Copy into partial 1's box; that box's handler does the storing and
                        // sending for partial 1, this line only moves the index.
                        PCMS_KeyRangeLower1ComboBox.SelectedIndex = PCMS_KeyRangeLower4ComboBox.SelectedIndex;
                    }
                    // パート２
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        // Copy into partial 2's box; if it already shows this index no handler
                        // runs.
                        PCMS_KeyRangeLower2ComboBox.SelectedIndex = PCMS_KeyRangeLower4ComboBox.SelectedIndex;
                    }
                    // パート３
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        // Copy into partial 3's box, which runs the partial 3 handler shown above,
                        // including its own Upper clamp.
                        PCMS_KeyRangeLower3ComboBox.SelectedIndex = PCMS_KeyRangeLower4ComboBox.SelectedIndex;
                    }
                }
            }
        }


        /// <summary>
        /// Key Fade Lower 設定変更
        /// </summary>
        private void PCMS_KeyFadeLower1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // パート１
            PCMS_KeyFadeLower1TextBlock.Text = ((int)PCMS_KeyFadeLower1ScrollBar.Value).ToString();
            // The (Byte) cast drops the fraction just as the (int) above does, so the number shown
            // and the byte stored agree, e.g. 12.8 shows "12" and stores 12.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyFadeLower = (Byte)PCMS_KeyFadeLower1ScrollBar.Value;

            // PMT Key Range
            KeyRangeImageRendering(100,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyFadeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyRangeUpper,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyFadeUpper);
             // Key fade is not clamped against the key range. The value is stored, drawn into
             // picture 100 with the unchanged range limits, then sent with partial index 0.
             SendPCMSParaMIDIData("PCMS_KeyFadeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].KeyFadeLower, Sav_StudioSetPara.SelectedPart, 0);

            // Partialチェックボックスがチェックされていたら、他のパートも変更する
            if (PartialSelectFlag){
                // Partial 1 spreads its fade only when its own checkbox is ticked.
                if (PCMS_PartialSelBox1.IsChecked == true) {
                    // パート２
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        // Assigning Value raises partial 2's ValueChanged handler when the number
                        // differs, which updates its text block, stored byte, picture and MIDI for
                        // partial 2.
                        PCMS_KeyFadeLower2ScrollBar.Value = PCMS_KeyFadeLower1ScrollBar.Value;
                    }
                    // パート３
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        // Copy to partial 3's scroll bar; an unchanged value raises no event.
                        PCMS_KeyFadeLower3ScrollBar.Value = PCMS_KeyFadeLower1ScrollBar.Value;
                    }
                    // パート４
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        // Copy to partial 4's scroll bar, ending the fan-out from partial 1.
                        PCMS_KeyFadeLower4ScrollBar.Value = PCMS_KeyFadeLower1ScrollBar.Value;
                    }
                }
            }
        }


        /// <summary>
        /// Key Fade Lower 設定変更
        /// </summary>
        private void PCMS_KeyFadeLower2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // パート２
            PCMS_KeyFadeLower2TextBlock.Text = ((int)PCMS_KeyFadeLower2ScrollBar.Value).ToString();
            // The text block is written before the array. Both come from the scroll bar's current
            // Value, so they cannot disagree after this handler.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyFadeLower = (Byte)PCMS_KeyFadeLower2ScrollBar.Value;

            // PMT Key Range
            KeyRangeImageRendering(101,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyFadeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyRangeUpper,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyFadeUpper);
             // Sent with partial index 1 for the selected part; picture 101 is the one redrawn for
             // this partial.
             SendPCMSParaMIDIData("PCMS_KeyFadeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].KeyFadeLower, Sav_StudioSetPara.SelectedPart, 1);

            // Partialチェックボックスがチェックされていたら、他のパートも変更する
            if (PartialSelectFlag){
                // The outer check on partial 2's own box keeps an unticked partial's edits local.
                if (PCMS_PartialSelBox2.IsChecked == true) {
                    // パート１
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        // A copied value raises partial 1's handler, which in turn may copy on to
                        // 3 and 4. Those copies either change nothing or reach the same value this
                        // handler sets next.
                        PCMS_KeyFadeLower1ScrollBar.Value = PCMS_KeyFadeLower2ScrollBar.Value;
                    }
                    // パート３
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        // Copy to partial 3; its handler stores and sends for index 2.
                        PCMS_KeyFadeLower3ScrollBar.Value = PCMS_KeyFadeLower2ScrollBar.Value;
                    }
                    // パート４
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        // Copy to partial 4; its handler stores and sends for index 3.
                        PCMS_KeyFadeLower4ScrollBar.Value = PCMS_KeyFadeLower2ScrollBar.Value;
                    }
                }
            }
        }


        /// <summary>
        /// Key Fade Lower 設定変更
        /// </summary>
        private void PCMS_KeyFadeLower3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // パート３
            PCMS_KeyFadeLower3TextBlock.Text = ((int)PCMS_KeyFadeLower3ScrollBar.Value).ToString();
            // Stored at [selected part, 2]; the fraction is dropped by the (Byte) cast.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyFadeLower = (Byte)PCMS_KeyFadeLower3ScrollBar.Value;

            // PMT Key Range
            KeyRangeImageRendering(102,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyFadeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyRangeUpper,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyFadeUpper);
             // The send follows the redraw of picture 102 and carries the truncated byte, not the
             // raw scroll value.
             SendPCMSParaMIDIData("PCMS_KeyFadeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].KeyFadeLower, Sav_StudioSetPara.SelectedPart, 2);

            // Partialチェックボックスがチェックされていたら、他のパートも変更する
            if (PartialSelectFlag){
                // Only a ticked partial 3 spreads its value.
                if (PCMS_PartialSelBox3.IsChecked == true) {
                    // パート１
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        // Copy to partial 1's fade scroll bar when it is ticked.
                        PCMS_KeyFadeLower1ScrollBar.Value = PCMS_KeyFadeLower3ScrollBar.Value;
                    }
                    // パート２
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        // Copy to partial 2's fade scroll bar when it is ticked.
                        PCMS_KeyFadeLower2ScrollBar.Value = PCMS_KeyFadeLower3ScrollBar.Value;
                    }
                    // パート４
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        // Copy to partial 4's fade scroll bar when it is ticked.
                        PCMS_KeyFadeLower4ScrollBar.Value = PCMS_KeyFadeLower3ScrollBar.Value;
                    }
                }
            }
        }


        /// <summary>
        /// Key Fade Lower 設定変更
        /// </summary>
        private void PCMS_KeyFadeLower4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // パート４
            PCMS_KeyFadeLower4TextBlock.Text = ((int)PCMS_KeyFadeLower4ScrollBar.Value).ToString();
            // Partial index 3 is the fourth partial; picture 103 is redrawn from this row.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyFadeLower = (Byte)PCMS_KeyFadeLower4ScrollBar.Value;

            // PMT Key Range
            KeyRangeImageRendering(103,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyFadeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyRangeUpper,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyFadeUpper);
             // Sent with partial index 3 after the picture shows the new fade.
             SendPCMSParaMIDIData("PCMS_KeyFadeLower", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].KeyFadeLower, Sav_StudioSetPara.SelectedPart, 3);

            // Partialチェックボックスがチェックされていたら、他のパートも変更する
            if (PartialSelectFlag){
                // Partial 4 must itself be ticked for the copy below to run.
                if (PCMS_PartialSelBox4.IsChecked == true) {
                    // パート１
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        PCMS_KeyFadeLower1ScrollBar.Value = PCMS_KeyFadeLower4ScrollBar.Value;
                    }
                    // パート２
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        PCMS_KeyFadeLower2ScrollBar.Value = PCMS_KeyFadeLower4ScrollBar.Value;
                    }
                    // パート３
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        PCMS_KeyFadeLower3ScrollBar.Value = PCMS_KeyFadeLower4ScrollBar.Value;
                    }
                }
            }
        }


        /// <summary>
        /// Velocity Ctrl 設定変更
        /// </summary>
        private void PCMS_PMTVeloCtrlComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Velocity control is held once per part in Sav_PCMS_Common rather than per partial.
            // This handler therefore has no partial index, no redraw and no copying between
            // partials.
            Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PMT_VeloCtrl = (Byte)PCMS_PMTVeloCtrlComboBox.SelectedIndex;
            // Sent through SendMIDIData with only the part, unlike the per-partial sends that go
            // through SendPCMSParaMIDIData with a partial index.
            SendMIDIData("PCMS_PMTVeloCtrl", Sav_PCMS_Common[(int)Sav_StudioSetPara.SelectedPart].PMT_VeloCtrl, Sav_StudioSetPara.SelectedPart);
        }


        /// <summary>
        /// Velocity Fade Upper 設定変更
        /// </summary>
        private void PCMS_VeloFadeUpper1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // パート１
            PCMS_VeloFadeUpper1TextBlock.Text = ((int)PCMS_VeloFadeUpper1ScrollBar.Value).ToString();
            // Velocity fade uses pictures 10–13 for partials 1–4, a separate numbering from the
            // key pictures 100–103.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloFadeUpper = (Byte)PCMS_VeloFadeUpper1ScrollBar.Value;

            // PMT Velocity Range
            VeloRangeImageRendering(10,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloFadeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeUpper,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloFadeUpper);
             // Like key fade, velocity fade is not clamped against the range. It is stored and
             // sent as the raw scroll value.
             SendPCMSParaMIDIData("PCMS_VeloFadeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloFadeUpper, Sav_StudioSetPara.SelectedPart, 0);

            // Partialチェックボックスがチェックされていたら、他のパートも変更する
            if (PartialSelectFlag){
                // Partial 1 spreads its velocity fade only when ticked itself.
                if (PCMS_PartialSelBox1.IsChecked == true) {
                    // パート２
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        // Assigning Value runs partial 2's own handler, which does that partial's
                        // store, redraw into picture 11, and send.
                        PCMS_VeloFadeUpper2ScrollBar.Value = PCMS_VeloFadeUpper1ScrollBar.Value;
                    }
                    // パート３
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        // Copy to partial 3 when ticked.
                        PCMS_VeloFadeUpper3ScrollBar.Value = PCMS_VeloFadeUpper1ScrollBar.Value;
                    }
                    // パート４
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        // Copy to partial 4 when ticked.
                        PCMS_VeloFadeUpper4ScrollBar.Value = PCMS_VeloFadeUpper1ScrollBar.Value;
                    }
                }
            }
        }


        /// <summary>
        /// Velocity Fade Upper 設定変更
        /// </summary>
        private void PCMS_VeloFadeUpper2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // パート２
            PCMS_VeloFadeUpper2TextBlock.Text = ((int)PCMS_VeloFadeUpper2ScrollBar.Value).ToString();
            // Stored at [selected part, 1], read back immediately for picture 11 and the send
            // below.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloFadeUpper = (Byte)PCMS_VeloFadeUpper2ScrollBar.Value;

            // PMT Velocity Range
            VeloRangeImageRendering(11,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloFadeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeUpper,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloFadeUpper);
             // Sent with partial index 1.
             SendPCMSParaMIDIData("PCMS_VeloFadeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloFadeUpper, Sav_StudioSetPara.SelectedPart, 1);

            // Partialチェックボックスがチェックされていたら、他のパートも変更する
            if (PartialSelectFlag){
                // A copy only starts from a ticked partial 2.
                if (PCMS_PartialSelBox2.IsChecked == true) {
                    // パート１
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        // Partial 1's handler may copy on to 3 and 4; equal values there raise no
                        // further events.
                        PCMS_VeloFadeUpper1ScrollBar.Value = PCMS_VeloFadeUpper2ScrollBar.Value;
                    }
                    // パート３
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        PCMS_VeloFadeUpper3ScrollBar.Value = PCMS_VeloFadeUpper2ScrollBar.Value;
                    }
                    // パート４
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        PCMS_VeloFadeUpper4ScrollBar.Value = PCMS_VeloFadeUpper2ScrollBar.Value;
                    }
                }
            }
        }


        /// <summary>
        /// Velocity Fade Upper 設定変更
        /// </summary>
        private void PCMS_VeloFadeUpper3ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // パート３
            PCMS_VeloFadeUpper3TextBlock.Text = ((int)PCMS_VeloFadeUpper3ScrollBar.Value).ToString();
            // Stored at [selected part, 2] before drawing picture 12.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloFadeUpper = (Byte)PCMS_VeloFadeUpper3ScrollBar.Value;

            // PMT Velocity Range
            VeloRangeImageRendering(12,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloFadeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloRangeUpper,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloFadeUpper);
             // Sent with partial index 2.
             SendPCMSParaMIDIData("PCMS_VeloFadeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 2].VeloFadeUpper, Sav_StudioSetPara.SelectedPart, 2);

            // Partialチェックボックスがチェックされていたら、他のパートも変更する
            if (PartialSelectFlag){
                // Only a ticked partial 3 spreads its value.
                if (PCMS_PartialSelBox3.IsChecked == true) {
                    // パート１
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        PCMS_VeloFadeUpper1ScrollBar.Value = PCMS_VeloFadeUpper3ScrollBar.Value;
                    }
                    // パート２
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        PCMS_VeloFadeUpper2ScrollBar.Value = PCMS_VeloFadeUpper3ScrollBar.Value;
                    }
                    // パート４
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        PCMS_VeloFadeUpper4ScrollBar.Value = PCMS_VeloFadeUpper3ScrollBar.Value;
                    }
                }
            }
        }


        /// <summary>
        /// Velocity Fade Upper 設定変更
        /// </summary>
        private void PCMS_VeloFadeUpper4ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // パート４
            PCMS_VeloFadeUpper4TextBlock.Text = ((int)PCMS_VeloFadeUpper4ScrollBar.Value).ToString();
            // Stored at [selected part, 3] before drawing picture 13.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloFadeUpper = (Byte)PCMS_VeloFadeUpper4ScrollBar.Value;

            // PMT Velocity Range
            VeloRangeImageRendering(13,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloFadeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloRangeUpper,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloFadeUpper);
             // Sent with partial index 3.
             SendPCMSParaMIDIData("PCMS_VeloFadeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 3].VeloFadeUpper, Sav_StudioSetPara.SelectedPart, 3);

            // Partialチェックボックスがチェックされていたら、他のパートも変更する
            if (PartialSelectFlag){
                // Only a ticked partial 4 spreads its value.
                if (PCMS_PartialSelBox4.IsChecked == true) {
                    // パート１
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        PCMS_VeloFadeUpper1ScrollBar.Value = PCMS_VeloFadeUpper4ScrollBar.Value;
                    }
                    // パート２
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        PCMS_VeloFadeUpper2ScrollBar.Value = PCMS_VeloFadeUpper4ScrollBar.Value;
                    }
                    // パート３
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        PCMS_VeloFadeUpper3ScrollBar.Value = PCMS_VeloFadeUpper4ScrollBar.Value;
                    }
                }
            }
        }


        /// <summary>
        /// Velocity Range Upper 設定変更
        /// </summary>
        private void PCMS_VeloRangeUpper1ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // パート１
            PCMS_VeloRangeUpper1TextBlock.Text = ((int)PCMS_VeloRangeUpper1ScrollBar.Value + 1).ToString();
            // The stored value is the raw scroll value, while the text shows Value + 1. A scroll
            // value of 0 shows "1" and 126 shows "127", so the byte sent is always one less than
            // the figure on screen.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeUpper = (Byte)PCMS_VeloRangeUpper1ScrollBar.Value;

            // Pulls Lower down when the new Upper falls below it. For example, with Lower at 100,
            // moving Upper to 80 sets the Lower scroll bar to 80 and raises that bar's own handler
            // before the redraw below, which then reads whatever Lower the array holds.
            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeUpper)
                PCMS_VeloRangeLower1ScrollBar.Value = (int)PCMS_VeloRangeUpper1ScrollBar.Value;

            // PMT Velocity Range
            VeloRangeImageRendering(10,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloFadeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeUpper,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloFadeUpper);
            // Only the Upper value is sent here; a Lower moved by the clamp above is left to the
            // Lower scroll bar's handler.
            SendPCMSParaMIDIData("PCMS_VeloRangeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 0].VeloRangeUpper, Sav_StudioSetPara.SelectedPart, 0);

            // Partialチェックボックスがチェックされていたら、他のパートも変更する
            if (PartialSelectFlag){
                // Partial 1 spreads its Upper only when ticked itself.
                if (PCMS_PartialSelBox1.IsChecked == true) {
                    // パート２
                    if (PCMS_PartialSelBox2.IsChecked == true) {
                        // Partial 2's handler runs for the copied Upper and applies its own Lower
                        // clamp for partial 2.
                        PCMS_VeloRangeUpper2ScrollBar.Value = PCMS_VeloRangeUpper1ScrollBar.Value;
                    }
                    // パート３
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        // Copy to partial 3's Upper bar, with its own clamp in its handler.
                        PCMS_VeloRangeUpper3ScrollBar.Value = PCMS_VeloRangeUpper1ScrollBar.Value;
                    }
                    // パート４
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        // Copy to partial 4's Upper bar when ticked.
                        PCMS_VeloRangeUpper4ScrollBar.Value = PCMS_VeloRangeUpper1ScrollBar.Value;
                    }
                }
            }
        }


        /// <summary>
        /// Velocity Range Upper 設定変更
        /// </summary>
        private void PCMS_VeloRangeUpper2ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // パート２
            PCMS_VeloRangeUpper2TextBlock.Text = ((int)PCMS_VeloRangeUpper2ScrollBar.Value + 1).ToString();
            // As with partial 1, the stored byte is the raw value, one below the number shown in
            // the text block.
            Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeUpper = (Byte)PCMS_VeloRangeUpper2ScrollBar.Value;

            // Same clamp for partial 2: the Lower bar is set to the new Upper, e.g. Lower 64 and
            // Upper 50 gives Lower 50.
            if (Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeLower > Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeUpper)
                PCMS_VeloRangeLower2ScrollBar.Value = (int)PCMS_VeloRangeUpper2ScrollBar.Value;

            // PMT Velocity Range
            VeloRangeImageRendering(11,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloFadeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeLower,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeUpper,
                                   Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloFadeUpper);
             // Sent with partial index 1 after picture 11 is redrawn.
             SendPCMSParaMIDIData("PCMS_VeloRangeUpper", Sav_PCMS_PMT[(int)Sav_StudioSetPara.SelectedPart, 1].VeloRangeUpper, Sav_StudioSetPara.SelectedPart, 1);

            // Partialチェックボックスがチェックされていたら、他のパートも変更する
            if (PartialSelectFlag){
                // Partial 2 must be ticked for its Upper to spread.
                if (PCMS_PartialSelBox2.IsChecked == true) {
                    // パート１
                    if (PCMS_PartialSelBox1.IsChecked == true) {
                        // Copy to partial 1's Upper bar; its handler clamps partial 1's Lower if
                        // needed.
                        PCMS_VeloRangeUpper1ScrollBar.Value = PCMS_VeloRangeUpper2ScrollBar.Value;
                    }
                    // パート３
                    if (PCMS_PartialSelBox3.IsChecked == true) {
                        // Copy to partial 3's Upper bar when ticked.
                        PCMS_VeloRangeUpper3ScrollBar.Value = PCMS_VeloRangeUpper2ScrollBar.Value;
                    }
                    // パート４
                    if (PCMS_PartialSelBox4.IsChecked == true) {
                        // Copy to partial 4's Upper bar when ticked.
                        PCMS_VeloRangeUpper4ScrollBar.Value = PCMS_VeloRangeUpper2ScrollBar.Value;
                    }
                }
            }
        }
    }
}
