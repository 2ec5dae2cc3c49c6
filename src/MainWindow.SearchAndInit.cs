/*
 * Handles the tone-search buttons for parts 12 to 16 and for the selected part, the initialize
 * menu items, and the Init buttons of the SNS, SND and PCMS editors. Search handlers clear the
 * CatSearch flags, may start a bulk dump on DumpWorker, take an undo snapshot, and show a modal
 * SearchWindow. After it closes they either undo a cancelled program change or start another dump.
 * Init menu items confirm with a MessageBox, take an undo snapshot, fill bytes 6 to 14 of the
 * shared SysexType4 buffer, send it, pause, and start a dump. Init buttons take an undo snapshot
 * and call a matching DataInit then DataSet pair. Every dump start here disables EditorWindow,
 * shows ProgressWindow, sets BulkDumpSendReceiveFlag and the part number, then calls
 * RunWorkerAsync.
 */
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Opens the category search for part 12 (index 11). If that part's tone was edited and
        /// MIDI out is open, a dump of the part starts before the dialog opens. After a search that
        /// was not cancelled, another dump starts. The handlers for parts 13 to 16 below repeat
        /// this body with only the number changed.
        /// </summary>
        private void PartView_Search12Btn_Click(object sender, RoutedEventArgs e)
        {
            // CatSearchPartNum is 1-based, and every index below uses CatSearchPartNum - 1, so 12
            // maps to index 11.
            CatSearchPartNum = 12;
            // Both flags are cleared before the dialog opens and read after it closes. Without the
            // reset, a true value left by an earlier search would choose the wrong branch below.
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            
            // The pre-search dump needs both PartToneChangedFlag[11] and an open MIDI output.
            // Otherwise the search opens without fetching the part first.
            if (PartToneChangedFlag[CatSearchPartNum - 1] && MIDIOutOpenFlag)
            {
                VoiceEditorTabCtrl.SelectedIndex = 0;
                
                // BackgroundWorker.RunWorkerAsync throws InvalidOperationException on a busy
                // worker. When the worker is busy, this request is therefore skipped as a whole,
                // including disabling the editor and showing progress.
                if (!DumpWorker.IsBusy)
                {
                    // Nothing in this method re-enables EditorWindow or hides ProgressWindow once
                    // they are changed here.
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    // RunWorkerAsync gets no argument, so the flag and part number are set on
                    // fields before the call and must come first.
                    BulkDumpSendReceiveFlag = true;
                    BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                    DumpWorker.RunWorkerAsync();
                }
            }
            
            // Blocks the UI thread for 1.5 s whether or not a dump was started. A dump started
            // above keeps running on the worker thread meanwhile.
            System.Threading.Thread.Sleep(1500);
            
            // The snapshot is taken after the pause and before the dialog. It pairs with
            // Undo(UndoPart) below, which runs only on a cancelled search that changed the
            // program.
            UndoDataCreate();
            // UndoPart is the 0-based part index, 11 here, the same index used for the flag and
            // the dump.
            UndoPart = CatSearchPartNum - 1;
            // The dialog is given this window, and the CatSearch flags are read only after it
            // closes.
            SearchWindow DlgWindow = new SearchWindow(this);
            DlgWindow.Owner = this as Window;
            
            // ShowDialog is modal, so everything below runs after the search window has closed.
            DlgWindow.ShowDialog();
            
            // A cancelled search with no program change does nothing further: no undo and no dump.
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag) Undo(UndoPart);
            }
            else if (MIDIOutOpenFlag)
            {
                // The second dump uses the same busy check. If the pre-search dump of this part is
                // still running, this one is skipped.
                VoiceEditorTabCtrl.SelectedIndex = 0;
                
                if (!DumpWorker.IsBusy)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                    DumpWorker.RunWorkerAsync();
                }
            }
        }
        
        /// <summary>
        /// Part 13 search, same flow as part 12, with index 12 used for the changed flag, UndoPart
        /// and the dump part.
        /// </summary>
        private void PartView_Search13Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 13;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            
            // Example: with part 13 edited and MIDI out open, PartToneChangedFlag[12] is true, so
            // a dump of part index 12 starts before the search.
            if (PartToneChangedFlag[CatSearchPartNum - 1] && MIDIOutOpenFlag)
            {
                VoiceEditorTabCtrl.SelectedIndex = 0;
                
                if (!DumpWorker.IsBusy)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                    DumpWorker.RunWorkerAsync();
                }
            }
            
            // Runs even when no dump was started, so the dialog always opens at least 1.5 s after
            // the click.
            System.Threading.Thread.Sleep(1500);
            
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow DlgWindow = new SearchWindow(this);
            DlgWindow.Owner = this as Window;
            
            DlgWindow.ShowDialog();
            
            if (CatSearchCancelFlag)
            {
                // Undo receives 12, the part this search worked on.
                if (CatSearchPGMChangedFlag) Undo(UndoPart);
            }
            else if (MIDIOutOpenFlag)
            {
                VoiceEditorTabCtrl.SelectedIndex = 0;
                
                // Skipped when the worker is still busy, for example with this part's pre-search
                // dump.
                if (!DumpWorker.IsBusy)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                    DumpWorker.RunWorkerAsync();
                }
            }
        }
        
        /// <summary>
        /// Part 14 search, using index 13 throughout.
        /// </summary>
        private void PartView_Search14Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 14;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            
            // If the flag is false or MIDI out is closed, no dump starts here, yet the pause, undo
            // snapshot and dialog still follow.
            if (PartToneChangedFlag[CatSearchPartNum - 1] && MIDIOutOpenFlag)
            {
                VoiceEditorTabCtrl.SelectedIndex = 0;
                
                if (!DumpWorker.IsBusy)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                    DumpWorker.RunWorkerAsync();
                }
            }
            
            System.Threading.Thread.Sleep(1500);
            
            // Snapshot for part index 13, taken before any program change the dialog may make.
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow DlgWindow = new SearchWindow(this);
            DlgWindow.Owner = this as Window;
            DlgWindow.ShowDialog();
            
            if (CatSearchCancelFlag)
            {
                // Only a cancel that also changed the program triggers Undo(13).
                if (CatSearchPGMChangedFlag) Undo(UndoPart);
            }
            else if (MIDIOutOpenFlag)
            {
                // Reached only when the search was not cancelled and MIDI out is open. With MIDI
                // closed, nothing further happens.
                VoiceEditorTabCtrl.SelectedIndex = 0;
                
                if (!DumpWorker.IsBusy)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                    DumpWorker.RunWorkerAsync();
                }
            }
        }
        
        /// <summary>
        /// Part 15 search, using index 14 throughout.
        /// </summary>
        private void PartView_Search15Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 15;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            
            // Reads PartToneChangedFlag[14]. An edit made to this part before the click decides
            // whether the first dump runs.
            if (PartToneChangedFlag[CatSearchPartNum - 1] && MIDIOutOpenFlag)
            {
                VoiceEditorTabCtrl.SelectedIndex = 0;
                
                if (!DumpWorker.IsBusy)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                    DumpWorker.RunWorkerAsync();
                }
            }
            
            // The same 1.5 s UI-thread pause as the other search handlers.
            System.Threading.Thread.Sleep(1500);
            
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow DlgWindow = new SearchWindow(this);
            DlgWindow.Owner = this as Window;
            
            DlgWindow.ShowDialog();
            
            if (CatSearchCancelFlag)
            {
                // Undo(14) runs only when CatSearchPGMChangedFlag was set during the search.
                if (CatSearchPGMChangedFlag) Undo(UndoPart);
            }
            else if (MIDIOutOpenFlag)
            {
                VoiceEditorTabCtrl.SelectedIndex = 0;
                
                if (!DumpWorker.IsBusy)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    // Index 14 is the part the search worked on, so the dump reloads that part.
                    BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                    DumpWorker.RunWorkerAsync();
                }
            }
        }
        
        /// <summary>
        /// Part 16 search, using index 15, the highest part number among these fixed buttons.
        /// </summary>
        private void PartView_Search16Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 16;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            
            // Reads PartToneChangedFlag[15].
            if (PartToneChangedFlag[CatSearchPartNum - 1] && MIDIOutOpenFlag)
            {
                VoiceEditorTabCtrl.SelectedIndex = 0;
                
                if (!DumpWorker.IsBusy)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                    DumpWorker.RunWorkerAsync();
                }
            }
            
            System.Threading.Thread.Sleep(1500);
            
            UndoDataCreate();
            // UndoPart 15 pairs with the cancel branch below.
            UndoPart = CatSearchPartNum - 1;
            SearchWindow DlgWindow = new SearchWindow(this);
            DlgWindow.Owner = this as Window;
            
            DlgWindow.ShowDialog();
            
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag) Undo(UndoPart);
            }
            else if (MIDIOutOpenFlag)
            {
                VoiceEditorTabCtrl.SelectedIndex = 0;
                
                if (!DumpWorker.IsBusy)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    // The dump after a completed search targets part index 15.
                    BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                    DumpWorker.RunWorkerAsync();
                }
            }
        }
        
        /// <summary>
        /// Searches for whichever part Sav_StudioSetPara.SelectedPart names, instead of a fixed
        /// one.
        /// </summary>
        private void Part_Tone_SearchBtn_Click(object sender, RoutedEventArgs e)
        {
            // SelectedPart is 0-based, so +1 gives the 1-based form the fixed handlers use.
            // SelectedPart 3 gives CatSearchPartNum 4 and flag index 3.
            CatSearchPartNum = Sav_StudioSetPara.SelectedPart + 1;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            
            if (PartToneChangedFlag[CatSearchPartNum - 1] && MIDIOutOpenFlag)
            {
                VoiceEditorTabCtrl.SelectedIndex = 0;
                
                if (!DumpWorker.IsBusy)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    // Uses SelectedPart directly, which equals CatSearchPartNum - 1 as long as the
                    // selection has not changed since the first line.
                    BulkDumpSendReceivePartNum = Sav_StudioSetPara.SelectedPart;
                    DumpWorker.RunWorkerAsync();
                }
            }
            
            System.Threading.Thread.Sleep(1500);
            
            UndoDataCreate();
            // UndoPart takes SelectedPart as it stands before the dialog opens.
            UndoPart = Sav_StudioSetPara.SelectedPart;
            SearchWindow DlgWindow = new SearchWindow(this);
            DlgWindow.Owner = this as Window;
            
            DlgWindow.ShowDialog();
            
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag) Undo(UndoPart);
            }
            else if (MIDIOutOpenFlag)
            {
                // Unlike the fixed-part handlers, this selects tab 0 and then tab 1, so the
                // control ends on tab 1 after passing through tab 0.
                VoiceEditorTabCtrl.SelectedIndex = 0;
                VoiceEditorTabCtrl.SelectedIndex = 1;
                
                if (!DumpWorker.IsBusy)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    // SelectedPart is read again after the dialog. If the selection changed during
                    // the search, this dump targets the new selection while UndoPart keeps the
                    // earlier one.
                    BulkDumpSendReceivePartNum = Sav_StudioSetPara.SelectedPart;
                    DumpWorker.RunWorkerAsync();
                }
            }
        }
        
        /// <summary>
        /// After confirmation, sends one SysEx message to initialize the studio set, waits, and
        /// reloads by dump.
        /// </summary>
        private void StudioSetInitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Only OK continues. Cancel, or closing the box, returns before the snapshot, so
            // nothing is sent.
            MessageBoxResult Result = MessageBox.Show("This Studio Set is Initialized!\nAre you sure ?", "INTEGRA-7 Sound Editor", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            
            if (Result != MessageBoxResult.OK) return;
            
            // The undo snapshot is taken before the message goes out, so it holds the state from
            // before the init.
            UndoDataCreate();
            // 99 is used here, and for BulkDumpSendReceivePartNum below, in place of a selected
            // part index.
            UndoPart = 99;
            // Overwrites bytes 6 to 14 of the shared buffer in place, while bytes outside that
            // range keep what the buffer already holds. The init handlers differ only in bytes 10,
            // 13 and 14.
            SysexType4[6] = 17;
            SysexType4[7] = 15;
            SysexType4[8] = 0;
            SysexType4[9] = 24;
            SysexType4[10] = 0;
            SysexType4[11] = 127;
            SysexType4[12] = 127;
            SysexType4[13] = 0;
            SysexType4[14] = 0;
            // The whole SysexType4 array is passed to SendLongMessage.
            SendLongMessage(SysexType4);
            // Byte 6 is set to 18 after the send, so the field does not keep 17 for its next use.
            SysexType4[6] = 18;
            
            // A 2.5 s UI-thread pause between the send and the dump request, the longest wait in
            // this file.
            System.Threading.Thread.Sleep(2500);
            
            if (MIDIOutOpenFlag)
            {
                // Tab 0 is selected only when MIDI out is open.
                VoiceEditorTabCtrl.SelectedIndex = 0;
                
                if (!DumpWorker.IsBusy)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    // The dump uses 99, matching UndoPart above.
                    BulkDumpSendReceivePartNum = 99;
                    DumpWorker.RunWorkerAsync();
                }
            }
        }
        
        /// <summary>
        /// After confirmation, initializes the offset and vibrato parameters of all parts with one
        /// message, then reloads by dump.
        /// </summary>
        private void SoundCtrlInitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult Result = MessageBox.Show("ALL Part's Offset Parameters are Initialized!\n\nOffset(Cutoff, Resonance, Attack, Decay, Release)\nVibrato(Rate, Depth, Delay)\n\nAre you sure ?", "INTEGRA-7 Sound Editor", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            
            if (Result != MessageBoxResult.OK) return;
            
            UndoDataCreate();
            UndoPart = 99;
            SysexType4[6] = 17;
            SysexType4[7] = 15;
            SysexType4[8] = 0;
            SysexType4[9] = 24;
            // Byte 10 is 8 here, against 0 for the studio set init. Byte 13 stays 0 because no
            // part is named.
            SysexType4[10] = 8;
            SysexType4[11] = 127;
            SysexType4[12] = 127;
            SysexType4[13] = 0;
            SysexType4[14] = 0;
            SendLongMessage(SysexType4);
            // Byte 6 is put back to 18 after sending, as in every init handler here.
            SysexType4[6] = 18;
            
            // Waits only 500 ms before the dump request.
            System.Threading.Thread.Sleep(500);
            
            // The MIDI-open and not-busy checks are combined, and no tab is selected. If either
            // check fails, the message has been sent but nothing is reloaded.
            if (MIDIOutOpenFlag && !DumpWorker.IsBusy)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this as Window;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = true;
                BulkDumpSendReceivePartNum = 99;
                DumpWorker.RunWorkerAsync();
            }
        }
        
        /// <summary>
        /// After confirmation, initializes the selected part and its tone, then reloads that part
        /// and shows tab 1.
        /// </summary>
        private void PartInitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // "D2" pads to two digits: SelectedPart 0 shows "Part 01", and SelectedPart 11 shows
            // "Part 12".
            MessageBoxResult Result = MessageBox.Show("Part " + (Sav_StudioSetPara.SelectedPart + 1).ToString("D2") + " and It's Tone are Initialized!\nAre you sure ?", "INTEGRA-7 Sound Editor", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            
            if (Result != MessageBoxResult.OK) return;
            
            UndoDataCreate();
            // UndoPart is the selected part, not 99, because only that part changes.
            UndoPart = Sav_StudioSetPara.SelectedPart;
            SysexType4[6] = 17;
            SysexType4[7] = 15;
            SysexType4[8] = 0;
            SysexType4[9] = 24;
            // Byte 10 is 16 for a part init.
            SysexType4[10] = 16;
            SysexType4[11] = 127;
            SysexType4[12] = 127;
            // Byte 13 carries the 0-based selected part, so SelectedPart 4 sends 4.
            SysexType4[13] = Sav_StudioSetPara.SelectedPart;
            SysexType4[14] = 0;
            SendLongMessage(SysexType4);
            SysexType4[6] = 18;
            
            // A 1.5 s pause before the dump request.
            System.Threading.Thread.Sleep(1500);
            
            if (MIDIOutOpenFlag)
            {
                // Tab 1 is selected before the dump, unlike the studio set init, which selects tab
                // 0.
                VoiceEditorTabCtrl.SelectedIndex = 1;
                
                if (!DumpWorker.IsBusy)
                {
                    EditorWindow.IsEnabled = false;
                    ProgressWindow.Owner = this as Window;
                    ProgressWindow.Show();
                    BulkDumpSendReceiveFlag = true;
                    BulkDumpSendReceivePartNum = Sav_StudioSetPara.SelectedPart;
                    DumpWorker.RunWorkerAsync();
                }
            }
        }
        
        /// <summary>
        /// After confirmation, initializes only the tone of the selected part, then reloads that
        /// part.
        /// </summary>
        private void ToneInitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult Result = MessageBox.Show("Tone of Part " + (Sav_StudioSetPara.SelectedPart + 1).ToString("D2") + " is Initialized!\nAre you sure ?", "INTEGRA-7 Sound Editor", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            
            if (Result != MessageBoxResult.OK) return;
            
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            SysexType4[6] = 17;
            SysexType4[7] = 15;
            SysexType4[8] = 0;
            SysexType4[9] = 24;
            // Byte 10 is 32 for a tone init, and byte 14 stays 0.
            SysexType4[10] = 32;
            SysexType4[11] = 127;
            SysexType4[12] = 127;
            SysexType4[13] = Sav_StudioSetPara.SelectedPart;
            SysexType4[14] = 0;
            SendLongMessage(SysexType4);
            SysexType4[6] = 18;
            
            // Waits 2 s before requesting the dump.
            System.Threading.Thread.Sleep(2000);
            
            // No tab change, and if MIDI is closed or the worker is busy, nothing is reloaded.
            if (MIDIOutOpenFlag && !DumpWorker.IsBusy)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this as Window;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = true;
                BulkDumpSendReceivePartNum = Sav_StudioSetPara.SelectedPart;
                DumpWorker.RunWorkerAsync();
            }
        }
        
        /// <summary>
        /// After confirmation, initializes the first partial of the selected part's tone.
        /// </summary>
        private void Partial1InitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The prompt does not name the part, but byte 13 below uses the selected part.
            MessageBoxResult Result = MessageBox.Show("Partial1 is Initialized!\nAre you sure ?", "INTEGRA-7 Sound Editor", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            
            if (Result != MessageBoxResult.OK) return;
            
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            SysexType4[6] = 17;
            SysexType4[7] = 15;
            SysexType4[8] = 0;
            SysexType4[9] = 24;
            // Byte 10 is 48 for all four partial inits, and byte 14 picks the partial, 0 to 3.
            SysexType4[10] = 48;
            SysexType4[11] = 127;
            SysexType4[12] = 127;
            SysexType4[13] = Sav_StudioSetPara.SelectedPart;
            // 0 selects the first partial.
            SysexType4[14] = 0;
            SendLongMessage(SysexType4);
            SysexType4[6] = 18;
            
            // 500 ms pause, the same as the other partial inits.
            System.Threading.Thread.Sleep(500);
            
            if (MIDIOutOpenFlag && !DumpWorker.IsBusy)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this as Window;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = true;
                BulkDumpSendReceivePartNum = Sav_StudioSetPara.SelectedPart;
                DumpWorker.RunWorkerAsync();
            }
        }
        
        /// <summary>
        /// Second partial, same as the first-partial handler except byte 14.
        /// </summary>
        private void Partial2InitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult Result = MessageBox.Show("Partial2 is Initialized!\nAre you sure ?", "INTEGRA-7 Sound Editor", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            
            if (Result != MessageBoxResult.OK) return;
            
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            SysexType4[6] = 17;
            SysexType4[7] = 15;
            SysexType4[8] = 0;
            SysexType4[9] = 24;
            SysexType4[10] = 48;
            SysexType4[11] = 127;
            SysexType4[12] = 127;
            SysexType4[13] = Sav_StudioSetPara.SelectedPart;
            // 1 selects the second partial.
            SysexType4[14] = 1;
            SendLongMessage(SysexType4);
            SysexType4[6] = 18;
            
            System.Threading.Thread.Sleep(500);
            
            if (MIDIOutOpenFlag && !DumpWorker.IsBusy)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this as Window;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = true;
                BulkDumpSendReceivePartNum = Sav_StudioSetPara.SelectedPart;
                DumpWorker.RunWorkerAsync();
            }
        }
        
        /// <summary>
        /// Third partial, byte 14 set to 2.
        /// </summary>
        private void Partial3InitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult Result = MessageBox.Show("Partial3 is Initialized!\nAre you sure ?", "INTEGRA-7 Sound Editor", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            
            if (Result != MessageBoxResult.OK) return;
            
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            SysexType4[6] = 17;
            SysexType4[7] = 15;
            SysexType4[8] = 0;
            SysexType4[9] = 24;
            SysexType4[10] = 48;
            SysexType4[11] = 127;
            SysexType4[12] = 127;
            SysexType4[13] = Sav_StudioSetPara.SelectedPart;
            // Byte 14 is 2 here, while the part still comes from byte 13.
            SysexType4[14] = 2;
            SendLongMessage(SysexType4);
            SysexType4[6] = 18;
            
            System.Threading.Thread.Sleep(500);
            
            if (MIDIOutOpenFlag && !DumpWorker.IsBusy)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this as Window;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = true;
                BulkDumpSendReceivePartNum = Sav_StudioSetPara.SelectedPart;
                DumpWorker.RunWorkerAsync();
            }
        }
        
        /// <summary>
        /// Fourth partial, byte 14 set to 3.
        /// </summary>
        private void Partial4InitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult Result = MessageBox.Show("Partial4 is Initialized!\nAre you sure ?", "INTEGRA-7 Sound Editor", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            
            if (Result != MessageBoxResult.OK) return;
            
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            SysexType4[6] = 17;
            SysexType4[7] = 15;
            SysexType4[8] = 0;
            SysexType4[9] = 24;
            SysexType4[10] = 48;
            SysexType4[11] = 127;
            SysexType4[12] = 127;
            SysexType4[13] = Sav_StudioSetPara.SelectedPart;
            // 3 is the last partial index these handlers send.
            SysexType4[14] = 3;
            SendLongMessage(SysexType4);
            SysexType4[6] = 18;
            
            System.Threading.Thread.Sleep(500);
            
            if (MIDIOutOpenFlag && !DumpWorker.IsBusy)
            {
                EditorWindow.IsEnabled = false;
                ProgressWindow.Owner = this as Window;
                ProgressWindow.Show();
                BulkDumpSendReceiveFlag = true;
                BulkDumpSendReceivePartNum = Sav_StudioSetPara.SelectedPart;
                DumpWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Set true only around the SNS Init and Set calls in this file and cleared right after
        /// them on the normal path.
        /// </summary>
        private bool SNS_InitBtnClickFlag = false;

        /// <summary>
        /// Resets the SNS common data of the selected part and applies it through
        /// SNS_CommonDataSet.
        /// </summary>
        private void SNS_CommonInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int PartNum = Sav_StudioSetPara.SelectedPart;
            
            // The flag is raised before Init and lowered after Set, so it is true during both
            // calls.
            SNS_InitBtnClickFlag = true;
            SNS_CommonDataInit(PartNum);
            SNS_CommonDataSet(PartNum);
            SNS_InitBtnClickFlag = false;
        }
        
        /// <summary>
        /// Resets one section of SNS partial 1 (index 0). The section is chosen by the SNS tab that
        /// is open.
        /// </summary>
        private void SNS_PartialInit1Btn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int PartNum = Sav_StudioSetPara.SelectedPart;
            int PartialNum = 0;
            // PartialSelectFlag is false for the duration of the Init and Set calls and is set
            // back to true afterwards, whatever it held before.
            PartialSelectFlag = false;
            SNS_InitBtnClickFlag = true;
            
            // Tabs 0 to 5 each map to one Init and Set pair. Any other index skips both, leaving
            // only the snapshot and the flag changes.
            switch (SNS_TabCtrl.SelectedIndex)
            {
                // Init runs before Set for the same part and partial. Set receives PartialNum in
                // both of its partial arguments.
                case 0: SNS_OSCDataInit(PartNum, PartialNum);
                        SNS_OSCDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 1: SNS_PitchDataInit(PartNum, PartialNum);
                        SNS_PitchDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 2: SNS_FilterDataInit(PartNum, PartialNum);
                        SNS_FilterDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 3: SNS_AMPDataInit(PartNum, PartialNum);
                        SNS_AMPDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 4: SNS_LFODataInit(PartNum, PartialNum);
                        SNS_LFODataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 5: SNS_ModLFO_ATDataInit(PartNum, PartialNum);
                        SNS_ModLFO_ATDataSet(PartNum, PartialNum, PartialNum);
                        break;
            }
            // The flags are lowered in the reverse order they were raised.
            SNS_InitBtnClickFlag = false;
            PartialSelectFlag = true;
        }
        
        /// <summary>
        /// Same as the partial 1 handler, for partial 2 (index 1).
        /// </summary>
        private void SNS_PartialInit2Btn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int PartNum = Sav_StudioSetPara.SelectedPart;
            int PartialNum = 1;
            PartialSelectFlag = false;
            SNS_InitBtnClickFlag = true;
            
            // The open SNS tab chooses which section of partial 2 is reset.
            switch (SNS_TabCtrl.SelectedIndex)
            {
                case 0: SNS_OSCDataInit(PartNum, PartialNum);
                        SNS_OSCDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 1: SNS_PitchDataInit(PartNum, PartialNum);
                        SNS_PitchDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 2: SNS_FilterDataInit(PartNum, PartialNum);
                        SNS_FilterDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 3: SNS_AMPDataInit(PartNum, PartialNum);
                        SNS_AMPDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 4: SNS_LFODataInit(PartNum, PartialNum);
                        SNS_LFODataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 5: SNS_ModLFO_ATDataInit(PartNum, PartialNum);
                        SNS_ModLFO_ATDataSet(PartNum, PartialNum, PartialNum);
                        break;
            }
            SNS_InitBtnClickFlag = false;
            PartialSelectFlag = true;
        }
        
        /// <summary>
        /// Same as the partial 1 handler, for partial 3 (index 2).
        /// </summary>
        private void SNS_PartialInit3Btn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int PartNum = Sav_StudioSetPara.SelectedPart;
            int PartialNum = 2;
            PartialSelectFlag = false;
            SNS_InitBtnClickFlag = true;
            
            // No case exists for a fourth SNS partial among these buttons.
            switch (SNS_TabCtrl.SelectedIndex)
            {
                case 0: SNS_OSCDataInit(PartNum, PartialNum);
                        SNS_OSCDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 1: SNS_PitchDataInit(PartNum, PartialNum);
                        SNS_PitchDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 2: SNS_FilterDataInit(PartNum, PartialNum);
                        SNS_FilterDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 3: SNS_AMPDataInit(PartNum, PartialNum);
                        SNS_AMPDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 4: SNS_LFODataInit(PartNum, PartialNum);
                        SNS_LFODataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 5: SNS_ModLFO_ATDataInit(PartNum, PartialNum);
                        SNS_ModLFO_ATDataSet(PartNum, PartialNum, PartialNum);
                        break;
            }
            SNS_InitBtnClickFlag = false;
            PartialSelectFlag = true;
        }
        
        /// <summary>
        /// Resets the SNS MISC data of the selected part. Unlike the SNS common and partial
        /// handlers, it sets neither SNS_InitBtnClickFlag nor PartialSelectFlag.
        /// </summary>
        private void SNS_MISCInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int PartNum = Sav_StudioSetPara.SelectedPart;
            
            SNS_MISCDataInit(PartNum);
            SNS_MISCDataSet(PartNum);
        }
        
        /// <summary>
        /// Resets the SND instrument data of the partial chosen in SND_CurrentPartialComboBox.
        /// </summary>
        private void SND_CurrentPartialInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int PartNum = Sav_StudioSetPara.SelectedPart;
            // SelectedIndex is -1 when the combo box has no selection, and that value is passed on
            // unchanged.
            int PartialNum = SND_CurrentPartialComboBox.SelectedIndex;
            
            SND_InstDataInit(PartNum, PartialNum);
            SND_InstDataSet(PartNum, PartialNum);
        }
        
        /// <summary>
        /// Raised only by the PCMS partial Init handlers in this file, not by the PCMS common Init.
        /// </summary>
        private bool PCMS_InitBtnClickFlag = false;

        /// <summary>
        /// Resets the PCMS common data of the selected part. Unlike SNS common init, it does not
        /// raise PCMS_InitBtnClickFlag.
        /// </summary>
        private void PCMS_CommonInitBtn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int PartNum = Sav_StudioSetPara.SelectedPart;
            
            PCMS_CommonDataInit(PartNum);
            PCMS_CommonDataSet(PartNum);
        }
        
        /// <summary>
        /// Resets one section of PCMS partial 1 (index 0). The section is chosen by the PCMS tab
        /// that is open.
        /// </summary>
        private void PCMS_PartialInit1Btn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int PartNum = Sav_StudioSetPara.SelectedPart;
            int PartialNum = 0;
            PartialSelectFlag = false;
            PCMS_InitBtnClickFlag = true;
            
            // Cases run from 1 to 8, so tab 0 has no partial init. On tab 0, only the snapshot and
            // the flag changes happen.
            switch (PCMS_TabCtrl.SelectedIndex)
            {
                case 1: PCMS_WaveDataInit(PartNum, PartialNum);
                        PCMS_WaveDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 2: PCMS_PMTDataInit(PartNum, PartialNum);
                        PCMS_PMTDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 3: PCMS_PitchDataInit(PartNum, PartialNum);
                        PCMS_PitchDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 4: PCMS_TVFDataInit(PartNum, PartialNum);
                        PCMS_TVFDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 5: PCMS_TVADataInit(PartNum, PartialNum);
                        PCMS_TVADataSet(PartNum, PartialNum, PartialNum);
                        break;
                // The LFO case also passes Sav_PCMS_Common[PartNum].LFO_Current to both Init and
                // Set, so the LFO currently selected in the common data is the one reset.
                case 6: PCMS_LFODataInit(PartNum, PartialNum, Sav_PCMS_Common[PartNum].LFO_Current);
                        PCMS_LFODataSet(PartNum, PartialNum, Sav_PCMS_Common[PartNum].LFO_Current, PartialNum);
                        break;
                case 7: PCMS_StepLFODataInit(PartNum, PartialNum);
                        PCMS_StepLFODataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 8: PCMS_OutputCtrlDataInit(PartNum, PartialNum);
                        PCMS_OutputCtrlDataSet(PartNum, PartialNum, PartialNum);
                        break;
            }
            // Both flags go back to their idle values: the PCMS flag to false and
            // PartialSelectFlag to true.
            PCMS_InitBtnClickFlag = false;
            PartialSelectFlag = true;
        }
        
        /// <summary>
        /// Same as the PCMS partial 1 handler, for partial 2 (index 1).
        /// </summary>
        private void PCMS_PartialInit2Btn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int PartNum = Sav_StudioSetPara.SelectedPart;
            int PartialNum = 1;
            PartialSelectFlag = false;
            PCMS_InitBtnClickFlag = true;
            
            switch (PCMS_TabCtrl.SelectedIndex)
            {
                case 1: PCMS_WaveDataInit(PartNum, PartialNum);
                        PCMS_WaveDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 2: PCMS_PMTDataInit(PartNum, PartialNum);
                        PCMS_PMTDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 3: PCMS_PitchDataInit(PartNum, PartialNum);
                        PCMS_PitchDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 4: PCMS_TVFDataInit(PartNum, PartialNum);
                        PCMS_TVFDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 5: PCMS_TVADataInit(PartNum, PartialNum);
                        PCMS_TVADataSet(PartNum, PartialNum, PartialNum);
                        break;
                // Uses the same LFO_Current from the part's common data as the partial 1 handler.
                case 6: PCMS_LFODataInit(PartNum, PartialNum, Sav_PCMS_Common[PartNum].LFO_Current);
                        PCMS_LFODataSet(PartNum, PartialNum, Sav_PCMS_Common[PartNum].LFO_Current, PartialNum);
                        break;
                case 7: PCMS_StepLFODataInit(PartNum, PartialNum);
                        PCMS_StepLFODataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 8: PCMS_OutputCtrlDataInit(PartNum, PartialNum);
                        PCMS_OutputCtrlDataSet(PartNum, PartialNum, PartialNum);
                        break;
            }
            PCMS_InitBtnClickFlag = false;
            PartialSelectFlag = true;
        }
        
        /// <summary>
        /// Same as the PCMS partial 1 handler, for partial 3 (index 2).
        /// </summary>
        private void PCMS_PartialInit3Btn_Click(object sender, RoutedEventArgs e)
        {
            UndoDataCreate();
            UndoPart = Sav_StudioSetPara.SelectedPart;
            int PartNum = Sav_StudioSetPara.SelectedPart;
            int PartialNum = 2;
            PartialSelectFlag = false;
            PCMS_InitBtnClickFlag = true;
            
            // As in the other PCMS handlers, tab 0 and any index above 8 leave the data untouched.
            switch (PCMS_TabCtrl.SelectedIndex)
            {
                case 1: PCMS_WaveDataInit(PartNum, PartialNum);
                        PCMS_WaveDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 2: PCMS_PMTDataInit(PartNum, PartialNum);
                        PCMS_PMTDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 3: PCMS_PitchDataInit(PartNum, PartialNum);
                        PCMS_PitchDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 4: PCMS_TVFDataInit(PartNum, PartialNum);
                        PCMS_TVFDataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 5: PCMS_TVADataInit(PartNum, PartialNum);
                        PCMS_TVADataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 6: PCMS_LFODataInit(PartNum, PartialNum, Sav_PCMS_Common[PartNum].LFO_Current);
                        PCMS_LFODataSet(PartNum, PartialNum, Sav_PCMS_Common[PartNum].LFO_Current, PartialNum);
                        break;
                case 7: PCMS_StepLFODataInit(PartNum, PartialNum);
                        PCMS_StepLFODataSet(PartNum, PartialNum, PartialNum);
                        break;
                case 8: PCMS_OutputCtrlDataInit(PartNum, PartialNum);
                        PCMS_OutputCtrlDataSet(PartNum, PartialNum, PartialNum);
                        break;
            }
            PCMS_InitBtnClickFlag = false;
            PartialSelectFlag = true;
        }
    }
}
