/*
 * Handles the studio-set screen's receive menu, part radio buttons, tone-type combo, studio-set
 * selector, name box, and the solo and mute switches for 16 parts plus an EX part. Receive
 * commands and part changes start a bulk dump on the shared DumpWorker after setting
 * BulkDumpSendReceiveFlag and BulkDumpSendReceivePartNum, with the editor disabled and a progress
 * window shown. Edits are written into Sav_StudioSetPara and Sav_PartPara, and solo, mute and name
 * changes are also sent at once through SendMIDIData or SendNameMIDIData. ToneTypeSetFlag,
 * ParaDataSetFlag and StudioSetFlag are raised around code-driven control changes so that the
 * matching handlers can tell them apart from user input.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;

namespace Integra_7Editor
{
public partial class MainWindow
{
// MIDI 受信(全パート)
private void DataReceiveALLMenuItem_Click(object sender, RoutedEventArgs e)
{
// RunWorkerAsync throws InvalidOperationException while the worker is still running, so a click
// during a dump is ignored here instead.
if (!DumpWorker.IsBusy)
{
// The editor is disabled and the progress window is shown modelessly, owned by this window so it
// stays in front, and the handler returns at once while the worker runs.
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
// The flag and the part number are both set before RunWorkerAsync so they are in place when the
// worker begins.
BulkDumpSendReceiveFlag = true;
// 99 selects the all-parts receive, while the single-part handlers below pass a zero-based index,
// so part 1 is 0 and part 16 is 15.
BulkDumpSendReceivePartNum = 99;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート1)
        private void Part01ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
// This is the same sequence as the all-parts receive, only with part index 0.
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 0;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート2)
        private void Part02ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
// Each single-part handler differs only in this index, which is always the menu's part number
// minus one.
BulkDumpSendReceivePartNum = 1;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート3)
        private void Part03ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 2;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート4)
        private void Part04ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 3;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート5)
        private void Part05ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 4;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート6)
        private void Part06ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 5;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート7)
        private void Part07ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 6;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート8)
        private void Part08ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 7;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート9)
        private void Part09ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 8;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート10)
        private void Part10ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 9;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート11)
        private void Part11ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 10;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート12)
        private void Part12ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 11;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート13)
        private void Part13ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 12;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート14)
        private void Part14ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 13;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート15)
        private void Part15ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 14;
DumpWorker.RunWorkerAsync();
}
}
        // MIDI 受信(パート16)
        private void Part16ReceiveMenuItem_Click(object sender, RoutedEventArgs e)
{
// This is the last single-part receive, and 15 is the highest index any menu item passes.
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 15;
DumpWorker.RunWorkerAsync();
}
}
        // エディタ画面のパート音色種類コンボボックスのイベント
        private void ToneTypeComboBox_MouseEnter(object sender, MouseEventArgs e)
{
ToneTypeComboBox.Focus();
}
/// <summary>
/// The part radio handlers raise this static flag while they load a part's stored tone type into
/// the combo, so that the change is not written back into Sav_PartPara as an edit.
/// </summary>
private static bool ToneTypeSetFlag = false;
private void ToneTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
{
// Only a user choice is stored, but the tab and part-view syncing below runs for both user and
// code changes.
if (!ToneTypeSetFlag)
{
// SelectedIndex is cast straight to the stored byte, so the combo's item order is the stored
// Tone_Type value, with item 0 being type 0.
Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type
= (byte)ToneTypeComboBox.SelectedIndex;
// ParaDataSetFlag is raised around the mirror assignment; it is the same flag the Solo handler
// checks to tell loaded values from user edits.
ParaDataSetFlag = true;
Part_Tone_TypeComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
ParaDataSetFlag = false;
}
// On tab 0 the type is mirrored into the selected part's part-view row, so part 3 (SelectedPart 2)
// updates PartView_Type03ComboBox; SelectedPart 16 has no case and changes no row.
if (VoiceEditorTabCtrl.SelectedIndex == 0)
{
switch (Sav_StudioSetPara.SelectedPart)
{
case 0:
PartView_Type01ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 1:
PartView_Type02ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 2:
PartView_Type03ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 3:
PartView_Type04ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 4:
PartView_Type05ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 5:
PartView_Type06ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 6:
PartView_Type07ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 7:
PartView_Type08ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 8:
PartView_Type09ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 9:
PartView_Type10ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 10:
PartView_Type11ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 11:
PartView_Type12ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 12:
PartView_Type13ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 13:
PartView_Type14ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 14:
PartView_Type15ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
case 15:
PartView_Type16ComboBox.SelectedIndex = ToneTypeComboBox.SelectedIndex;
break;
}
}
else
{
// On tabs 2 to 6 the open tab follows the tone type at an offset of two: index 0 opens tab 2 and
// index 4 opens tab 6, while an empty selection of -1 would open tab 1.
if (VoiceEditorTabCtrl.SelectedIndex > 1 && VoiceEditorTabCtrl.SelectedIndex < 7)
{
VoiceEditorTabCtrl.SelectedIndex = ToneTypeComboBox.SelectedIndex + 2;
}
else
{
// Tab 7 reloads the controls through ParaDataSet for every SelectedPart except 16, tabs 8 and 9
// reload for any part, and all other tabs do nothing further.
if (VoiceEditorTabCtrl.SelectedIndex == 7)
{
if (Sav_StudioSetPara.SelectedPart != 16)
{
ParaDataSet();
}
}
else
{
if (VoiceEditorTabCtrl.SelectedIndex == 8 || VoiceEditorTabCtrl.SelectedIndex == 9)
{
ParaDataSet();
}
}
}
}
}
// イベント ( Studio セット名テキストボックス)
// フォーカス取得
private void StudioSetNameTextBox_GotFocus(object sender, RoutedEventArgs e)
{
// IME composition is switched off on focus so the name is typed as direct characters.
if (InputMethod.Current.ImeState == InputMethodState.On)
{
InputMethod.Current.ImeState = InputMethodState.Off;
}
}
// テキスト変更
private void StudioSetNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
{
// The IME is checked again on every change, because it can be switched on while the box already
// has focus.
if (InputMethod.Current.ImeState == InputMethodState.On)
{
InputMethod.Current.ImeState = InputMethodState.Off;
}
// Every change, even a single character, updates the stored name and sends the whole text through
// SendNameMIDIData under the "Studio" key.
Sav_StudioSetPara.StudioSetName = StudioSetNameTextBox.Text;
SendNameMIDIData("Studio", StudioSetNameTextBox.Text, 0, 0);
}
/// <summary>
/// This flag is raised while the combo is reset to -1 at the end of the handler, so the
/// SelectionChanged that the reset raises skips the dialog.
/// </summary>
private bool StudioSetFlag = false;
// イベント ( Studio セット選択コンボボックス)
private void StudioSetComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
{
if (!StudioSetFlag)
{
// Yes saves before switching, No switches without saving, and Cancel keeps the current set; every
// answer ends with the combo reset.
switch (MessageBox.Show("This Studio Set is overwritten!\nSave Changes to file ?"
, "INTEGRA-7 Sound Editor", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation))
{
case MessageBoxResult.Yes:
// With MIDI out open, the view moves to tab 0 and a full receive is started before the save.
if (MIDIOutOpenFlag)
{
VoiceEditorTabCtrl.SelectedIndex = 0;
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 99;
DumpWorker.RunWorkerAsync();
}
}
// This modal box holds the handler until OK is pressed, while the receive runs on the background
// worker; the save follows only after the box is closed.
MessageBox.Show("Please wait until the process is completed!"
, "Integra-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Exclamation);
// A non-empty SaveFileName is saved to directly; otherwise a dialog asks for a .i7s path prefilled
// with the set name, and the chosen path becomes SaveFileName for later saves.
if (SaveFileName != "" || SaveFileName == Sav_StudioSetPara.StudioSetName)
{
SaveData(SaveFileName);
System.Windows.MessageBox.Show("Save completed successfully!",
"INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Asterisk);
}
else
{
SaveFileDialog sfd = new SaveFileDialog();
sfd.FileName = StudioSetNameTextBox.Text;
sfd.DefaultExt = ".i7s";
sfd.Filter = "INTEGRA-7 Sound Editor Save File|*.i7s";
// If the dialog is cancelled nothing is saved, but the switch below still goes ahead.
if(sfd.ShowDialog() == true)
{
SaveFileName = sfd.FileName;
SaveData(SaveFileName);
System.Windows.MessageBox.Show("Save completed successfully!",
"INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Asterisk);
}
}
// The chosen index is read here, before the reset at the end sets it to -1, and is kept in
// WriteStudioNumBefore.
WriteStudioNumBefore = StudioSetComboBox.SelectedIndex;
StudioSetChange(StudioSetComboBox.SelectedIndex);
// The UI thread blocks for 2500 ms after StudioSetChange, before the new set is received.
System.Threading.Thread.Sleep(2500);
if (MIDIOutOpenFlag)
{
VoiceEditorTabCtrl.SelectedIndex = 0;
// If the receive started before the save is still running, IsBusy skips this second receive.
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 99;
DumpWorker.RunWorkerAsync();
}
}
// RunWorkerAsync returns at once, so BkupDataCreate runs as soon as the receive has started, not
// after it finishes.
BkupDataCreate();
break;
case MessageBoxResult.No:
// The No path is the Yes path without the first receive and the save.
WriteStudioNumBefore = StudioSetComboBox.SelectedIndex;
StudioSetChange(StudioSetComboBox.SelectedIndex);
System.Threading.Thread.Sleep(2500);
if (MIDIOutOpenFlag)
{
VoiceEditorTabCtrl.SelectedIndex = 0;
if (!DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
BulkDumpSendReceivePartNum = 99;
DumpWorker.RunWorkerAsync();
}
}
BkupDataCreate();
break;
case MessageBoxResult.Cancel:
break;
}
// Clearing the selection lets the user pick the same set again, because choosing the item that is
// already selected raises no SelectionChanged.
StudioSetFlag = true;
StudioSetComboBox.SelectedIndex = -1;
StudioSetFlag = false;
}
}
/// <summary>
/// Starts a single-part receive for the selected part only when all of these hold: it is one of
/// parts 1 to 16, a tab from 2 to 7 is open, that part's PartToneChangedFlag is set, both MIDI
/// ports are open and the worker is idle. If any check fails, it does nothing.
/// </summary>
private void PartDataSynchronize()
{
if (Sav_StudioSetPara.SelectedPart != 16
&& VoiceEditorTabCtrl.SelectedIndex > 1 && VoiceEditorTabCtrl.SelectedIndex < 8
&& PartToneChangedFlag[(int)Sav_StudioSetPara.SelectedPart]
&& MIDIOutOpenFlag && MIDIInOpenFlag && !DumpWorker.IsBusy)
{
EditorWindow.IsEnabled = false;
ProgressWindow.Owner = this;
ProgressWindow.Show();
BulkDumpSendReceiveFlag = true;
// SelectedPart, from 0 to 15 here, goes straight in as the part number, matching the numbering of
// the single-part menu items.
BulkDumpSendReceivePartNum = Sav_StudioSetPara.SelectedPart;
DumpWorker.RunWorkerAsync();
}
}
// イベント ( Partラジオボタン)
// Part1 チェック
private void Part01_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
// Selecting a part enables solo and tone write, and SelectedPart is set before everything else
// because every later step, down to PartDataSynchronize, reads it.
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 0;
// With solo on, solo moves to the newly chosen part, sent with its 1-based number.
if(Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 1, 0);
}
// ToneTypeSetFlag stops the loaded value from being stored as an edit, while the tab syncing in
// ToneTypeComboBox_SelectionChanged still runs for the new part.
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
// The matching surround part selector is checked, and on tab 8 the surround image is redrawn for
// the new part.
MS_PartSelect01.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
// PartSelect runs before PartDataSynchronize, which may then start a receive for this part.
PartSelect();
PartDataSynchronize();
}
// Part2 チェック
private void Part02_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
// Part 2 is index 1 and is sent to solo as 2; each of the 16 handlers follows this pattern with
// its own pair of numbers.
Sav_StudioSetPara.SelectedPart = 1;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 2, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect02.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part3 チェック
private void Part03_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 2;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 3, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect03.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part4 チェック
private void Part04_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 3;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 4, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect04.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part5 チェック
private void Part05_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 4;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 5, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect05.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part6 チェック
private void Part06_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 5;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 6, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect06.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part7 チェック
private void Part07_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 6;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 7, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect07.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part8 チェック
private void Part08_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 7;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 8, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect08.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part9 チェック
private void Part09_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 8;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 9, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect09.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part10 チェック
private void Part10_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 9;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 10, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect10.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part11 チェック
private void Part11_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 10;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 11, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect11.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part12 チェック
private void Part12_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 11;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 12, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect12.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part13 チェック
private void Part13_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 12;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 13, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect13.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part14 チェック
private void Part14_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 13;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 14, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect14.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part15 チェック
private void Part15_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
Sav_StudioSetPara.SelectedPart = 14;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 15, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect15.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// Part16 チェック
private void Part16_RadioBtn_Checked(object sender, RoutedEventArgs e)
{
Part_SoloSwCheckBox.IsEnabled = true;
ToneWriteBtn.IsEnabled = true;
// Part 16 is index 15, the highest value these handlers assign; none of them sets 16.
Sav_StudioSetPara.SelectedPart = 15;
if (Part_SoloSwCheckBox.IsChecked == true)
{
SendMIDIData("PartSolo", 16, 0);
}
ToneTypeSetFlag = true;
if (ToneTypeComboBox.IsEnabled == false)
{
ToneTypeComboBox.IsEnabled = true;
}
ToneTypeComboBox.SelectedIndex = (int)Sav_PartPara[(int)Sav_StudioSetPara.SelectedPart].Tone_Type;
ToneTypeSetFlag = false;
MS_PartSelect16.IsChecked = true;
if (VoiceEditorTabCtrl.SelectedIndex == 8)
{
MotionalSurroundImageRendering();
}
PartSelect();
PartDataSynchronize();
}
// イベント ( Soloチェックボックス)
// Solo follows the selected part: the 1-based part number is stored and sent, and 0 turns it off.
private void Part_SoloSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
// While ParaDataSet ticks the box for a loaded set, the loaded solo part is kept as it is.
if (ParaDataSetFlag == false)
{
// For example, selecting part 5 sets SelectedPart to 4, and 5 is both stored and sent.
Sav_StudioSetPara.PartSolo = (byte)(Sav_StudioSetPara.SelectedPart + 1);
SendMIDIData("PartSolo", Sav_StudioSetPara.PartSolo, 0);
}
}
private void Part_SoloSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
// Unlike the Checked handler, this stores and sends 0 even while ParaDataSetFlag is raised.
Sav_StudioSetPara.PartSolo = 0;
SendMIDIData("PartSolo", 0, 0);
}
// イベント ( Muteチェックボックス)
// Parts 1 to 16 are sent as 0 to 15, and EX as 16.
private void Part01_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
// Each mute handler stores its flag and sends 1 for on; WPF raises Checked and Unchecked for
// IsChecked set from code too, so those changes also send a message.
Sav_StudioSetPara.PartMute01 = true;
SendMIDIData("PartMute", 1, 0);
}
private void Part01_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
// Unchecking sends 0 with the same part index that checking used.
Sav_StudioSetPara.PartMute01 = false;
SendMIDIData("PartMute", 0, 0);
}
private void Part02_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute02 = true;
SendMIDIData("PartMute", 1, 1);
}
private void Part02_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute02 = false;
SendMIDIData("PartMute", 0, 1);
}
private void Part03_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute03 = true;
SendMIDIData("PartMute", 1, 2);
}
private void Part03_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute03 = false;
SendMIDIData("PartMute", 0, 2);
}
private void Part04_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute04 = true;
SendMIDIData("PartMute", 1, 3);
}
private void Part04_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute04 = false;
SendMIDIData("PartMute", 0, 3);
}
private void Part05_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute05 = true;
SendMIDIData("PartMute", 1, 4);
}
private void Part05_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute05 = false;
SendMIDIData("PartMute", 0, 4);
}
private void Part06_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute06 = true;
SendMIDIData("PartMute", 1, 5);
}
private void Part06_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute06 = false;
SendMIDIData("PartMute", 0, 5);
}
private void Part07_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute07 = true;
SendMIDIData("PartMute", 1, 6);
}
private void Part07_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute07 = false;
SendMIDIData("PartMute", 0, 6);
}
private void Part08_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute08 = true;
SendMIDIData("PartMute", 1, 7);
}
private void Part08_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute08 = false;
SendMIDIData("PartMute", 0, 7);
}
private void Part09_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute09 = true;
SendMIDIData("PartMute", 1, 8);
}
private void Part09_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute09 = false;
SendMIDIData("PartMute", 0, 8);
}
private void Part10_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute10 = true;
SendMIDIData("PartMute", 1, 9);
}
private void Part10_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute10 = false;
SendMIDIData("PartMute", 0, 9);
}
private void Part11_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute11 = true;
SendMIDIData("PartMute", 1, 10);
}
private void Part11_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute11 = false;
SendMIDIData("PartMute", 0, 10);
}
private void Part12_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute12 = true;
SendMIDIData("PartMute", 1, 11);
}
private void Part12_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute12 = false;
SendMIDIData("PartMute", 0, 11);
}
private void Part13_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute13 = true;
SendMIDIData("PartMute", 1, 12);
}
private void Part13_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute13 = false;
SendMIDIData("PartMute", 0, 12);
}
private void Part14_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute14 = true;
SendMIDIData("PartMute", 1, 13);
}
private void Part14_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute14 = false;
SendMIDIData("PartMute", 0, 13);
}
private void Part15_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute15 = true;
SendMIDIData("PartMute", 1, 14);
}
private void Part15_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute15 = false;
SendMIDIData("PartMute", 0, 14);
}
private void Part16_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute16 = true;
SendMIDIData("PartMute", 1, 15);
}
private void Part16_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
Sav_StudioSetPara.PartMute16 = false;
SendMIDIData("PartMute", 0, 15);
}
private void PartEX_MuteSwCheckBox_Checked(object sender, RoutedEventArgs e)
{
// EX is stored in its own PartMuteEX field instead of a numbered one.
Sav_StudioSetPara.PartMuteEX = true;
SendMIDIData("PartMute", 1, 16);
}
private void PartEX_MuteSwCheckBox_Unchecked(object sender, RoutedEventArgs e)
{
// Unmuting EX sends 0 with index 16, mirroring its Checked handler.
Sav_StudioSetPara.PartMuteEX = false;
SendMIDIData("PartMute", 0, 16);
}
}
}
