/*
 * Handles two groups of editor input. The system radio buttons and combo boxes each write the
 * chosen value into Sav_SystemPara and then pass it to SendMIDIData under a parameter-name key.
 * The pitch, filter and amp envelope canvases (three of each) and a partial-switch text block
 * support copying by drag and drop. A left press arms a per-element flag, a move with the button
 * still down starts a drag whose Unicode text payload names the source element, and DragOver
 * accepts only a different element of the same group. Drop then parses the source number from that
 * text and calls the group's data-set routine for the selected part, after taking an undo
 * snapshot. Mouse enter and leave switch the application-wide override cursor.
 */
namespace Integra_7Editor {
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Shapes;
    using Microsoft.Win32;
    using Path  = System.IO.Path;
    using Timer = System.Timers.Timer;

    /// <summary>
    /// MainWindow クラスの部分クラス
    /// </summary>
    public partial class MainWindow : Window, IDisposable {

        // イベントハンドラ処理
        //
        // System
        #region System
        // Rx Bank Select
        private void SYS_RxBankSelOffRadioBtn_Checked(object sender, RoutedEventArgs e) {
            // Every radio pair in this region follows one rule. The first button stores false and
            // sends 0, the second stores true and sends 1, and the third SendMIDIData argument is
            // always 0. WPF raises Checked whenever IsChecked becomes true, including when code
            // sets it, so putting saved settings back into these buttons also sends them.
            Sav_SystemPara.RxBankSel = false; 
            SendMIDIData("SYS_RxBankSel", 0, 0);
        }
        private void SYS_RxBankSelOnRadioBtn_Checked(object sender, RoutedEventArgs e) {
            // Counterpart of the Off handler: true in the saved settings, 1 on the wire.
            Sav_SystemPara.RxBankSel = true; 
            SendMIDIData("SYS_RxBankSel", 1, 0);
        }

        // 2ch Output Mode
        private void SYS_2chOutModeSpeakerRadioBtn_Checked(object sender, RoutedEventArgs e) {
            // Speaker is the false/0 choice of this pair.
            Sav_SystemPara.SYS_2chOutMode = false; 
            SendMIDIData("SYS_2chOutMode", 0, 0);
        }
        private void SYS_2chOutModePhonesRadioBtn_Checked(object sender, RoutedEventArgs e) {
            // Phones is the true/1 choice of this pair.
            Sav_SystemPara.SYS_2chOutMode = true; 
            SendMIDIData("SYS_2chOutMode", 1, 0);
        }

        // 5.1ch Output CenterSpeaker Swiftch
        private void SYS_51chCenterSPSwOffRadioBtn_Checked(object sender, RoutedEventArgs e) {
            // The 5.1ch centre-speaker switch uses the same false/0 and true/1 mapping as the
            // other pairs.
            Sav_SystemPara.SYS_51chCenterSPSw = false; 
            SendMIDIData("SYS_51chCenterSPSw", 0, 0);
        }
        private void SYS_51chCenterSPSwOnRadioBtn_Checked(object sender, RoutedEventArgs e) {
            // On stores true and sends 1.
            Sav_SystemPara.SYS_51chCenterSPSw = true; 
            SendMIDIData("SYS_51chCenterSPSw", 1, 0);
        }

        // 5.1ch Output SubWoofer Swiftch
        private void SYS_51chSubWooferSwOffRadioBtn_Checked(object sender, RoutedEventArgs e) {
            // The subwoofer switch follows the same false/0 and true/1 mapping.
            Sav_SystemPara.SYS_51chSubWooferSw = false; 
            SendMIDIData("SYS_51chSubWooferSw", 0, 0);
        }
        private void SYS_51chSubWooferSwOnRadioBtn_Checked(object sender, RoutedEventArgs e) {
            // On stores true and sends 1.
            Sav_SystemPara.SYS_51chSubWooferSw = true; 
            SendMIDIData("SYS_51chSubWooferSw", 1, 0);
        }

        // Sytem Controller Source
        private void SYS_SystemCtrlSrc1ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // The combo's SelectedIndex is the value itself, so the item order in the combo must
            // match the value order the device expects. The saved copy is narrowed to byte, while
            // SendMIDIData receives the int unchanged. SelectionChanged also fires when code
            // changes the selection, so loading a setting into the combo sends it as well.
            Sav_SystemPara.SystemCtrlSrc1 = (byte)SYS_SystemCtrlSrc1ComboBox.SelectedIndex; 
            SendMIDIData("SYS_SystemCtrlSrc1", SYS_SystemCtrlSrc1ComboBox.SelectedIndex, 0);
        }
        private void SYS_SystemCtrlSrc2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Same as source 1, for the second controller-source slot.
            Sav_SystemPara.SystemCtrlSrc2 = (byte)SYS_SystemCtrlSrc2ComboBox.SelectedIndex; 
            SendMIDIData("SYS_SystemCtrlSrc2", SYS_SystemCtrlSrc2ComboBox.SelectedIndex, 0);
        }
        private void SYS_SystemCtrlSrc3ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Same as source 1, for the third slot.
            Sav_SystemPara.SystemCtrlSrc3 = (byte)SYS_SystemCtrlSrc3ComboBox.SelectedIndex; 
            SendMIDIData("SYS_SystemCtrlSrc3", SYS_SystemCtrlSrc3ComboBox.SelectedIndex, 0);
        }
        private void SYS_SystemCtrlSrc4ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Same as source 1, for the fourth slot.
            Sav_SystemPara.SystemCtrlSrc4 = (byte)SYS_SystemCtrlSrc4ComboBox.SelectedIndex; 
            SendMIDIData("SYS_SystemCtrlSrc4", SYS_SystemCtrlSrc4ComboBox.SelectedIndex, 0);
        }

        // Controller Source Select
        private void SYS_CtrlSrcSelSystemRadioBtn_Checked(object sender, RoutedEventArgs e) {
            // System is the false/0 choice and Studio Set the true/1 choice.
            Sav_SystemPara.CtrlSrcSel = false; 
            SendMIDIData("SYS_CtrlSrcSel", 0, 0);
        }
        private void SYS_CtrlSrcSelStudioSetRadioBtn_Checked(object sender, RoutedEventArgs e) {
            Sav_SystemPara.CtrlSrcSel = true; 
            SendMIDIData("SYS_CtrlSrcSel", 1, 0);
        }
        #endregion

        // Studio Set
        #region SNS_PitchEnv
        /// <summary>
        /// Pitch Envglobe1 mouse trace Event Handler
        /// </summary>
        private bool SNS_PitchEnvCanvas1MouseClicked;
        /// <summary>
        /// A drag can begin only if the left press started on this canvas. The flag is set by
        /// MouseLeftButtonDown and cleared by button up, leave and drag start. Entering the canvas
        /// with the button already held down therefore does nothing.
        /// </summary>
        private void SNS_PitchEnv1Canvas_MouseMove(object sender, MouseEventArgs e) {
            if (SNS_PitchEnvCanvas1MouseClicked && e.LeftButton == MouseButtonState.Pressed) {
                // The payload text does two jobs. Its prefix "SNS_PitchEnvCanvas" tags the group
                // for DragOver, and its last character is the source number that Drop parses.
                DataObject Data = new DataObject(DataFormats.UnicodeText, "SNS_PitchEnvCanvas1");
                // DoDragDrop returns only when the drag ends with a drop or a cancel. The flag is
                // therefore cleared afterwards, and another drag needs a fresh press. e.Source is
                // the element that raised the event, which may be a child drawn on the canvas
                // rather than the canvas itself.
                DragDrop.DoDragDrop((DependencyObject)e.Source, Data, DragDropEffects.Copy);
                SNS_PitchEnvCanvas1MouseClicked = false;
            }
        }
        /// <summary>
        /// Pitch Envglobe1 mouse Drag onver Event Handler
        /// </summary>
        private void SNS_PitchEnv1Canvas_DragOver(object sender, DragEventArgs e) {
            string Address;

            // The as-cast yields null when the drag carries no Unicode text, for example files
            // dragged in from outside, and the null test then rejects it. StartsWith is ordinal,
            // so the prefix must match exactly, case included.
            Address = e.Data.GetData(DataFormats.UnicodeText) as string;
            if (Address != null && Address.StartsWith("SNS_PitchEnvCanvas", StringComparison.Ordinal)) {
                // ドロップ先がコピー元と異なる場合のみコピー先を表示する
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "SNS_PitchEnvCanvas1") {
                    e.Effects = DragDropEffects.None;
                } else {
                    e.Effects = DragDropEffects.Copy;
                }
            } else {
                e.Effects = DragDropEffects.None;
            }
        }
        /// <summary>
        /// Pitch Envfglobe1 mouse Drop Event Handler
        /// </summary>
        private void SNS_PitchEnv1Canvas_Drop(object sender, DragEventArgs e) {
            int    CopyToNumber;

            // The undo snapshot is taken before anything changes, so undoing returns to the state
            // before the copy. UndoPart records which part that snapshot belongs to.
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // "SNS_PitchEnvCanvas" is 18 characters long, so index 18 is the trailing digit. For
            // example, "SNS_PitchEnvCanvas3" gives "3", minus 1 is 2, a zero-based source index.
            // Parsing depends on DragOver having admitted only this group's names. A shorter
            // string would make Substring throw, and a non-digit would make Int32.Parse throw.
            CopyToNumber = Int32.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(18, 1)) - 1;
            // PartialSelectFlag is cleared and BulkDataSendFlag is set only for the duration of
            // the copy call. Both are then set back to fixed values, true and false, rather than
            // to whatever they held before.
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // The arguments are the selected part, the parsed source index, and this canvas's own
            // fixed index 0 as the other end of the copy.
            SNS_PitchDataSet(Sav_StudioSetPara.SelectedPart, CopyToNumber, 0);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }
        ///////////////////////////////
        private bool SNS_PitchEnvCanvas2MouseClicked;
        /// <summary>
        /// Same arming rule as canvas 1, driven by SNS_PitchEnvCanvas2MouseClicked.
        /// </summary>
        private void SNS_PitchEnv2Canvas_MouseMove(object sender, MouseEventArgs e) {
            if (SNS_PitchEnvCanvas2MouseClicked && e.LeftButton == MouseButtonState.Pressed) {
                // The payload ends in "2", which Drop turns into source index 1.
                DataObject Data = new DataObject(DataFormats.UnicodeText, "SNS_PitchEnvCanvas2");
                DragDrop.DoDragDrop((DependencyObject)e.Source, Data, DragDropEffects.Copy);
                SNS_PitchEnvCanvas2MouseClicked = false;
            }
        }
        /// <summary>
        /// Accepts any pitch canvas payload except canvas 2's own name.
        /// </summary>
        private void SNS_PitchEnv2Canvas_DragOver(object sender, DragEventArgs e) {
            string Address;

            Address = e.Data.GetData(DataFormats.UnicodeText) as string;
            if (Address != null && Address.StartsWith("SNS_PitchEnvCanvas", StringComparison.Ordinal)) {
                // ドロップ先がコピー元と異なる場合のみコピー先を表示する
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "SNS_PitchEnvCanvas2") {
                    e.Effects = DragDropEffects.None;
                } else {
                    e.Effects = DragDropEffects.Copy;
                }
            } else {
                e.Effects = DragDropEffects.None;
            }
        }
        private void SNS_PitchEnv2Canvas_Drop(object sender, DragEventArgs e) {
            int    CopyToNumber;

            // The undo snapshot comes first, as for canvas 1.
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // Same parse as canvas 1: the digit at index 18, minus 1.
            CopyToNumber = Int32.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(18, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // Only the last argument differs from canvas 1: index 1 for this canvas.
            SNS_PitchDataSet(Sav_StudioSetPara.SelectedPart, CopyToNumber, 1);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }
        ///////////////////////////////
        private bool SNS_PitchEnvCanvas3MouseClicked;
        /// <summary>
        /// Same arming rule as the other pitch canvases, for canvas 3.
        /// </summary>
        private void SNS_PitchEnv3Canvas_MouseMove(object sender, MouseEventArgs e) {
            if (SNS_PitchEnvCanvas3MouseClicked && e.LeftButton == MouseButtonState.Pressed) {
                // The payload ends in "3", which Drop turns into source index 2.
                DataObject Data = new DataObject(DataFormats.UnicodeText, "SNS_PitchEnvCanvas3");
                // Dragイベント開始
                DragDrop.DoDragDrop((DependencyObject)e.Source, Data, DragDropEffects.Copy);
                SNS_PitchEnvCanvas3MouseClicked = false;
            }
        }
        /// <summary>
        /// Accepts any pitch canvas payload except canvas 3's own name.
        /// </summary>
        private void SNS_PitchEnv3Canvas_DragOver(object sender, DragEventArgs e) {
            string Address;

            Address = e.Data.GetData(DataFormats.UnicodeText) as string;
            if (Address != null && Address.StartsWith("SNS_PitchEnvCanvas", StringComparison.Ordinal)) {
                // ドロップ先がコピー元と異なる場合のみコピー先を表示する
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "SNS_PitchEnvCanvas3") {
                    e.Effects = DragDropEffects.None;
                } else {
                    e.Effects = DragDropEffects.Copy;
                }
            } else {
                e.Effects = DragDropEffects.None;
            }
        }
        private void SNS_PitchEnv3Canvas_Drop(object sender, DragEventArgs e) {
            int CopyToNumber;

            // The undo snapshot is taken before the copy.
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // Same parse as canvas 1, for example "SNS_PitchEnvCanvas1" gives 0.
            CopyToNumber = Int32.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(18, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // This canvas's fixed index is 2.
            SNS_PitchDataSet(Sav_StudioSetPara.SelectedPart, CopyToNumber, 2);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }
        private void SNS_PitchEnv1Canvas_MouseEnter(object sender, MouseEventArgs e) {
            // Mouse.OverrideCursor applies to the whole application, not just this canvas. The
            // matching MouseLeave has to reset it, or the hand stays everywhere.
            Mouse.OverrideCursor = Cursors.Hand;
        }
        private void SNS_PitchEnv1Canvas_MouseLeave(object sender, MouseEventArgs e) {
            Mouse.OverrideCursor = null; // Priority of Mouse.OverrideCursor is high then nimal Mouse.Cursor.

            // Leaving disarms the drag. A press here, followed by leaving and coming back with the
            // button still held, starts nothing.
            SNS_PitchEnvCanvas1MouseClicked = false;
        }
        private void SNS_PitchEnv2Canvas_MouseEnter(object sender, MouseEventArgs e) {
            // Hand cursor while over pitch canvas 2, reset by its MouseLeave.
            Mouse.OverrideCursor = Cursors.Hand;
        }
        private void SNS_PitchEnv2Canvas_MouseLeave(object sender, MouseEventArgs e) {
            Mouse.OverrideCursor = null; // Priority of Mouse.OverrideCursor is high then nimal Mouse.Cursor.

            // Disarms canvas 2 on leave.
            SNS_PitchEnvCanvas2MouseClicked = false;
        }
        private void SNS_PitchEnv3Canvas_MouseEnter(object sender, MouseEventArgs e) {
            // Hand cursor while over pitch canvas 3.
            Mouse.OverrideCursor = Cursors.Hand;
        }
        private void SNS_PitchEnv3Canvas_MouseLeave(object sender, MouseEventArgs e) {
            Mouse.OverrideCursor = null; // Priority of Mouse.OverrideCursor is high then nimal Mouse.Cursor.

            // Disarms canvas 3 on leave.
            SNS_PitchEnvCanvas3MouseClicked = false;
        }
        private void SNS_PitchEnv1Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Arms the drag. The drag itself waits for MouseMove, so a plain click without
            // movement copies nothing.
            SNS_PitchEnvCanvas1MouseClicked = true;
        }
        private void SNS_PitchEnv1Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Releasing without moving disarms, so a later move with the button up or re-pressed
            // elsewhere cannot start a drag.
            SNS_PitchEnvCanvas1MouseClicked = false;
        }
        private void SNS_PitchEnv2Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Arms pitch canvas 2.
            SNS_PitchEnvCanvas2MouseClicked = true;
        }
        private void SNS_PitchEnv2Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Disarms pitch canvas 2.
            SNS_PitchEnvCanvas2MouseClicked = false;
        }
        private void SNS_PitchEnv3Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Arms pitch canvas 3.
            SNS_PitchEnvCanvas3MouseClicked = true;
        }
        private void SNS_PitchEnv3Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Disarms pitch canvas 3.
            SNS_PitchEnvCanvas3MouseClicked = false;
        }
        #endregion

        #region SNS_FilterEnv
        /// <summary>
        /// Filter Envglobe1 mouse trace Event Handler
        /// </summary>
        private bool SNS_FilterEnvCanvas1MouseClicked;
        private void SNS_FilterEnv1Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Arms filter canvas 1 for a drag.
            SNS_FilterEnvCanvas1MouseClicked = true;
        }
        private void SNS_FilterEnv1Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Release before any move disarms it.
            SNS_FilterEnvCanvas1MouseClicked = false;
        }
        private void SNS_FilterEnv1Canvas_MouseLeave(object sender, MouseEventArgs e) {
            Mouse.OverrideCursor = null; // Priority of Mouse.OverrideCursor is high then nimal Mouse.Cursor.

            // Leaving disarms, so a drag always starts from a press made inside this canvas.
            SNS_FilterEnvCanvas1MouseClicked = false;
        }

        private void SNS_FilterEnv1Canvas_MouseMove(object sender, MouseEventArgs e) {
            // Same arming rule as the pitch canvases.
            if (SNS_FilterEnvCanvas1MouseClicked && e.LeftButton == MouseButtonState.Pressed) {
                // The prefix "SNS_FilterEnvCanvas" keeps filter payloads out of the pitch and amp
                // canvases, whose prefixes differ.
                DataObject Data = new DataObject(DataFormats.UnicodeText, "SNS_FilterEnvCanvas1");
                DragDrop.DoDragDrop((DependencyObject)e.Source, Data, DragDropEffects.Copy);
                SNS_FilterEnvCanvas1MouseClicked = false;
            }
        }
        private void SNS_FilterEnv1Canvas_MouseEnter(object sender, MouseEventArgs e) {
            // Hand cursor while over filter canvas 1.
            Mouse.OverrideCursor = Cursors.Hand;
        }
        private void SNS_FilterEnv1Canvas_DragOver(object sender, DragEventArgs e) {
            string Address;

            // Null when the drag carries no Unicode text, which is then rejected.
            Address = e.Data.GetData(DataFormats.UnicodeText) as string;
            if (Address != null && Address.StartsWith("SNS_FilterEnvCanvas", StringComparison.Ordinal)) {
                // ドロップ先がコピー元と異なる場合のみコピー先を表示する
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "SNS_FilterEnvCanvas1") {
                    e.Effects = DragDropEffects.None;
                } else {
                    e.Effects = DragDropEffects.Copy;
                }
            } else {
                e.Effects = DragDropEffects.None;
            }
        }
        private void SNS_FilterEnv1Canvas_Drop(object sender, DragEventArgs e) {
            int NumAry;

            // The undo snapshot and part are recorded before the copy changes anything.
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // "SNS_FilterEnvCanvas" is 19 characters, one more than the pitch prefix, so the digit
            // is at index 19. For example, "SNS_FilterEnvCanvas2" gives 2 - 1 = 1. NumAry holds
            // that zero-based source index.
            NumAry = Int32.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(19, 1)) - 1;
            // The flags bracket the copy as in the pitch drops and end at true and false
            // afterwards.
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // Copies between the source index and this canvas's fixed index 0 for the selected
            // part.
            SNS_FilterDataSet(Sav_StudioSetPara.SelectedPart, NumAry, 0);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }
        ///////////////////////////////
        private bool SNS_FilterEnvCanvas2MouseClicked;
        private void SNS_FilterEnv2Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Arms filter canvas 2.
            SNS_FilterEnvCanvas2MouseClicked = true;
        }
        private void SNS_FilterEnv2Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Disarms filter canvas 2.
            SNS_FilterEnvCanvas2MouseClicked = false;
        }
        private void SNS_FilterEnv2Canvas_MouseLeave(object sender, MouseEventArgs e) {
            Mouse.OverrideCursor = null; // Priority of Mouse.OverrideCursor is high then nimal Mouse.Cursor.

            // Leaving disarms canvas 2.
            SNS_FilterEnvCanvas2MouseClicked = false;
        }
        private void SNS_FilterEnv2Canvas_MouseMove(object sender, MouseEventArgs e) {
            // Drag start for canvas 2, with the same flag test.
            if (SNS_FilterEnvCanvas2MouseClicked && e.LeftButton == MouseButtonState.Pressed) {
                // The payload ends in "2".
                DataObject Data = new DataObject(DataFormats.UnicodeText, "SNS_FilterEnvCanvas2");
                DragDrop.DoDragDrop((DependencyObject)e.Source, Data, DragDropEffects.Copy);
                SNS_FilterEnvCanvas2MouseClicked = false;
            }
        }
        private void SNS_FilterEnv2Canvas_MouseEnter(object sender, MouseEventArgs e) {
            // Hand cursor while over filter canvas 2.
            Mouse.OverrideCursor = Cursors.Hand;
        }
        private void SNS_FilterEnv2Canvas_DragOver(object sender, DragEventArgs e) {
            string Address;

            Address = e.Data.GetData(DataFormats.UnicodeText) as string;
            // Accepts other filter canvases only.
            if (Address != null && Address.StartsWith("SNS_FilterEnvCanvas", StringComparison.Ordinal)) {
                // ドロップ先がコピー元と異なる場合のみコピー先を表示する
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "SNS_FilterEnvCanvas2") {
                    e.Effects = DragDropEffects.None;
                } else {
                    e.Effects = DragDropEffects.Copy;
                }
            } else {
                e.Effects = DragDropEffects.None;
            }
        }
        private void SNS_FilterEnv2Canvas_Drop(object sender, DragEventArgs e) {
            int NumAry;

            // The undo snapshot precedes the copy.
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // Same parse as filter canvas 1: index 19, minus 1.
            NumAry = Int32.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(19, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // This canvas's fixed index is 1.
            SNS_FilterDataSet(Sav_StudioSetPara.SelectedPart, NumAry, 1);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }
        ///////////////////////////////
        private bool SNS_FilterEnvCanvas3MouseClicked;
        private void SNS_FilterEnv3Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Arms filter canvas 3.
            SNS_FilterEnvCanvas3MouseClicked = true;
        }
        private void SNS_FilterEnv3Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Disarms filter canvas 3.
            SNS_FilterEnvCanvas3MouseClicked = false;
        }
        private void SNS_FilterEnv3Canvas_MouseLeave(object sender, MouseEventArgs e) {
            Mouse.OverrideCursor = null; // Priority of Mouse.OverrideCursor is high then nimal Mouse.Cursor.

            // Leaving disarms canvas 3.
            SNS_FilterEnvCanvas3MouseClicked = false;
        }
        private void SNS_FilterEnv3Canvas_MouseMove(object sender, MouseEventArgs e) {
            // Same flag test as the other filter canvases.
            if (SNS_FilterEnvCanvas3MouseClicked && e.LeftButton == MouseButtonState.Pressed) {
                // The payload ends in "3", giving source index 2 on drop.
                DataObject Data = new DataObject(DataFormats.UnicodeText, "SNS_FilterEnvCanvas3");
                // Dragイベント開始
                DragDrop.DoDragDrop((DependencyObject)e.Source, Data, DragDropEffects.Copy);
                SNS_FilterEnvCanvas3MouseClicked = false;
            }
        }
        private void SNS_FilterEnv3Canvas_MouseEnter(object sender, MouseEventArgs e) {
            // Hand cursor while over filter canvas 3.
            Mouse.OverrideCursor = Cursors.Hand;
        }
        private void SNS_FilterEnv3Canvas_DragOver(object sender, DragEventArgs e) {
            string Address;

            Address = e.Data.GetData(DataFormats.UnicodeText) as string;
            // Accepts other filter canvases only.
            if (Address != null && Address.StartsWith("SNS_FilterEnvCanvas", StringComparison.Ordinal)) {
                // ドロップ先がコピー元と異なる場合のみコピー先を表示する
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "SNS_FilterEnvCanvas3") {
                    e.Effects = DragDropEffects.None;
                } else {
                    e.Effects = DragDropEffects.Copy;
                }
            } else {
                e.Effects = DragDropEffects.None;
            }
        }
        private void SNS_FilterEnv3Canvas_Drop(object sender, DragEventArgs e) {
            int NumAry;

            // The undo snapshot precedes the copy.
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // Same parse: "SNS_FilterEnvCanvas1" gives 0.
            NumAry = Int32.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(19, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // This canvas's fixed index is 2.
            SNS_FilterDataSet(Sav_StudioSetPara.SelectedPart, NumAry, 2);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }
        #endregion

        #region SNS_AMPEnv
        /// <summary>
        /// Static, so a single flag is shared by every MainWindow instance, unlike the pitch and
        /// filter flags, which belong to each window. It holds the same armed state between press
        /// and release, leave or drag start.
        /// </summary>
        static private bool SNS_AMPEnvCanvas1MouseClicked = false;

        /// <summary>
        /// AMP Envglobe1 mouse trace Event Handler
        /// </summary>
        private void SNS_AMPEnv1Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Arms amp canvas 1.
            SNS_AMPEnvCanvas1MouseClicked = true;
        }
        private void SNS_AMPEnv1Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Release before a move disarms it.
            SNS_AMPEnvCanvas1MouseClicked = false;
        }
        private void SNS_AMPEnv1Canvas_MouseLeave(object sender, MouseEventArgs e) {
            Mouse.OverrideCursor = null; // Priority of Mouse.OverrideCursor is high then nimal Mouse.Cursor.

            // Leaving disarms amp canvas 1.
            SNS_AMPEnvCanvas1MouseClicked = false;
        }
        private void SNS_AMPEnv1Canvas_MouseEnter(object sender, MouseEventArgs e) {
            // Hand cursor while over amp canvas 1.
            Mouse.OverrideCursor = Cursors.Hand;
        }
        private void SNS_AMPEnv1Canvas_MouseMove(object sender, MouseEventArgs e) {
            // A drag starts only after a press made on this canvas.
            if (SNS_AMPEnvCanvas1MouseClicked && e.LeftButton == MouseButtonState.Pressed) {
                // The prefix "SNS_AMPEnvCanvas" is the group tag, and the final digit is the
                // source number.
                DataObject Data = new DataObject(DataFormats.UnicodeText, "SNS_AMPEnvCanvas1");
                DragDrop.DoDragDrop((DependencyObject)e.Source, Data, DragDropEffects.Copy);
                SNS_AMPEnvCanvas1MouseClicked = false;
            }
        }
        private void SNS_AMPEnv1Canvas_DragOver(object sender, DragEventArgs e) {
            string Address;

            Address = e.Data.GetData(DataFormats.UnicodeText) as string;
            // Only amp payloads pass. Pitch and filter names fail this prefix test.
            if (Address != null && Address.StartsWith("SNS_AMPEnvCanvas", StringComparison.Ordinal)) {
                // ドロップ先がコピー元と異なる場合のみコピー先を表示する
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "SNS_AMPEnvCanvas1") {
                    e.Effects = DragDropEffects.None;
                } else {
                    e.Effects = DragDropEffects.Copy;
                }
            } else {
                e.Effects = DragDropEffects.None;
            }
        }
        private void SNS_AMPEnv1Canvas_Drop(object sender, DragEventArgs e) {
            int NumAry;

            // The undo snapshot is taken before the copy.
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // "SNS_AMPEnvCanvas" is 16 characters, so the digit is at index 16. For example,
            // "SNS_AMPEnvCanvas3" gives 3 - 1 = 2.
            NumAry = Int32.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(16, 1)) - 1;
            // The flags bracket the copy as in the other groups.
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // Copies for the selected part with this canvas's fixed index 0.
            SNS_AMPDataSet(Sav_StudioSetPara.SelectedPart, NumAry, 0);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }


        /// <summary>
        /// Static, shared across instances like the canvas 1 amp flag.
        /// </summary>
        static private bool SNS_AMPEnvCanvas2MouseClicked = false;

        /// <summary>
        /// AMP Envglobe2 mouse trace Event Handler
        /// </summary>
        private void SNS_AMPEnv2Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Arms amp canvas 2.
            SNS_AMPEnvCanvas2MouseClicked = true;
        }
        private void SNS_AMPEnv2Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Disarms amp canvas 2.
            SNS_AMPEnvCanvas2MouseClicked = false;
        }
        private void SNS_AMPEnv2Canvas_MouseLeave(object sender, MouseEventArgs e) {
            Mouse.OverrideCursor = null; // Priority of Mouse.OverrideCursor is high then nimal Mouse.Cursor.

            // Leaving disarms amp canvas 2.
            SNS_AMPEnvCanvas2MouseClicked = false;
        }
        private void SNS_AMPEnv2Canvas_MouseEnter(object sender, MouseEventArgs e) {
            // Hand cursor while over amp canvas 2.
            Mouse.OverrideCursor = Cursors.Hand;
        }
        private void SNS_AMPEnv2Canvas_MouseMove(object sender, MouseEventArgs e) {
            // Same flag test as amp canvas 1.
            if (SNS_AMPEnvCanvas2MouseClicked && e.LeftButton == MouseButtonState.Pressed) {
                // The payload ends in "2".
                DataObject Data = new DataObject(DataFormats.UnicodeText, "SNS_AMPEnvCanvas2");
                DragDrop.DoDragDrop((DependencyObject)e.Source, Data, DragDropEffects.Copy);
                SNS_AMPEnvCanvas2MouseClicked = false;
            }
        }
        private void SNS_AMPEnv2Canvas_DragOver(object sender, DragEventArgs e) {
            string Address;

            Address = e.Data.GetData(DataFormats.UnicodeText) as string;
            // Accepts amp payloads only.
            if (Address != null && Address.StartsWith("SNS_AMPEnvCanvas", StringComparison.Ordinal)) {
                // ドロップ先がコピー元と異なる場合のみコピー先を表示する
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "SNS_AMPEnvCanvas2") {
                    e.Effects = DragDropEffects.None;
                } else {
                    e.Effects = DragDropEffects.Copy;
                }
            } else {
                e.Effects = DragDropEffects.None;
            }
        }
        private void SNS_AMPEnv2Canvas_Drop(object sender, DragEventArgs e) {
            int NumAry;

            // The undo snapshot precedes the copy.
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // Same parse at index 16, minus 1.
            NumAry = Int32.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(16, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // This canvas's fixed index is 1.
            SNS_AMPDataSet(Sav_StudioSetPara.SelectedPart, NumAry, 1);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }


        /// <summary>
        /// Static, shared across instances.
        /// </summary>
        static private bool SNS_AMPEnvCanvas3MouseClicked = false;

        /// <summary>
        /// AMP Envglobe3 mouse trace Event Handler
        /// </summary>
        private void SNS_AMPEnv3Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Arms amp canvas 3.
            SNS_AMPEnvCanvas3MouseClicked = true;
        }
        private void SNS_AMPEnv3Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Disarms amp canvas 3.
            SNS_AMPEnvCanvas3MouseClicked = false;
        }
        private void SNS_AMPEnv3Canvas_MouseLeave(object sender, MouseEventArgs e) {
            Mouse.OverrideCursor = null; // Priority of Mouse.OverrideCursor is high then nimal Mouse.Cursor.

            // Leaving disarms amp canvas 3.
            SNS_AMPEnvCanvas3MouseClicked = false;
        }
        private void SNS_AMPEnv3Canvas_MouseEnter(object sender, MouseEventArgs e) {
            // Hand cursor while over amp canvas 3.
            Mouse.OverrideCursor = Cursors.Hand;
        }
        private void SNS_AMPEnv3Canvas_MouseMove(object sender, MouseEventArgs e) {
            // Same flag test as the other amp canvases.
            if (SNS_AMPEnvCanvas3MouseClicked && e.LeftButton == MouseButtonState.Pressed) {
                // The payload ends in "3", giving source index 2.
                DataObject Data = new DataObject(DataFormats.UnicodeText, "SNS_AMPEnvCanvas3");
                // Dragイベント開始
                DragDrop.DoDragDrop((DependencyObject)e.Source, Data, DragDropEffects.Copy);
                SNS_AMPEnvCanvas3MouseClicked = false;
            }
        }
        private void SNS_AMPEnv3Canvas_DragOver(object sender, DragEventArgs e) {
            string Address;

            Address = e.Data.GetData(DataFormats.UnicodeText) as string;
            // Accepts amp payloads only.
            if (Address != null && Address.StartsWith("SNS_AMPEnvCanvas", StringComparison.Ordinal)) {
                // ドロップ先がコピー元と異なる場合のみコピー先を表示する
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "SNS_AMPEnvCanvas3") {
                    e.Effects = DragDropEffects.None;
                } else {
                    e.Effects = DragDropEffects.Copy;
                }
            } else {
                e.Effects = DragDropEffects.None;
            }
        }
        private void SNS_AMPEnv3Canvas_Drop(object sender, DragEventArgs e) {
            int NumAry;

            // The undo snapshot precedes the copy.
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            // Same parse: "SNS_AMPEnvCanvas1" gives 0.
            NumAry = Int32.Parse(((string)e.Data.GetData(DataFormats.UnicodeText)).Substring(16, 1)) - 1;
            PartialSelectFlag = false;
            BulkDataSendFlag = true;
            // This canvas's fixed index is 2.
            SNS_AMPDataSet(Sav_StudioSetPara.SelectedPart, NumAry, 2);
            BulkDataSendFlag = false;
            PartialSelectFlag = true;
        }
        #endregion

        #region "SNS_Partial"
        /// <summary>
        /// Static arming flag for the first partial-switch text block, shared across instances.
        /// </summary>
        static private bool SNS_PartialSwTextBlock1MouseClicked = false;

        /// <summary>
        /// Partial-Sw1 mouse trace Event Handler
        /// </summary>
        private void SNS_PartialSw1TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Arms the text block for a drag.
            SNS_PartialSwTextBlock1MouseClicked = true;
        }
        private void SNS_PartialSw1TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Release before a move disarms it.
            SNS_PartialSwTextBlock1MouseClicked = false;
        }
        private void SNS_PartialSw1TextBlock_MouseLeave(object sender, MouseEventArgs e) {
            Mouse.OverrideCursor = null; // Priority of Mouse.OverrideCursor is high then nimal Mouse.Cursor.

            // Leaving disarms the text block.
            SNS_PartialSwTextBlock1MouseClicked = false;
        }
        private void SNS_PartialSw1TextBlock_MouseEnter(object sender, MouseEventArgs e) {
            // Hand cursor while over the text block.
            Mouse.OverrideCursor = Cursors.Hand;
        }
        private void SNS_PartialSw1TextBlock_MouseMove(object sender, MouseEventArgs e) {
            // Same arming rule as the envelope canvases: press here first, then move with the
            // button held.
            if (SNS_PartialSwTextBlock1MouseClicked && e.LeftButton == MouseButtonState.Pressed) {
                // The payload follows the envelope layout: the group prefix
                // "SNS_PartialSwTextBlock" followed by one digit.
                DataObject Data = new DataObject(DataFormats.UnicodeText, "SNS_PartialSwTextBlock1");
                DragDrop.DoDragDrop((DependencyObject)e.Source, Data, DragDropEffects.Copy);
                SNS_PartialSwTextBlock1MouseClicked = false;
            }
        }
        private void SNS_PartialSw1TextBlock_DragOver(object sender, DragEventArgs e) {
            string Address;

            Address = e.Data.GetData(DataFormats.UnicodeText) as string;
            // Only partial-switch payloads pass. Envelope canvas names fail this prefix.
            if (Address != null && Address.StartsWith("SNS_PartialSwTextBlock", StringComparison.Ordinal)) {
                // ドロップ先がコピー元と異なる場合のみコピー先を表示する
                if ((string)e.Data.GetData(DataFormats.UnicodeText) == "SNS_PartialSwTextBlock1") {
                    e.Effects = DragDropEffects.None;
                } else {
                    e.Effects = DragDropEffects.Copy;
                }
            } else {
                e.Effects = DragDropEffects.None;
            }
        }
        #endregion
    }
}
