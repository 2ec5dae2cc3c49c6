/*
 * Handles three kinds of user action in the editor window: the part preview toggle, storing the
 * current studio set or a part's tone into a user slot, and the per-part category search buttons.
 * Each action that talks to the device patches bytes 6 onward of one of the shared SysexType1 or
 * SysexType4 arrays in place and passes the array to SendLongMessage. The write and search dialogs
 * exchange data through the public static fields declared here. The caller sets those fields, then
 * ShowDialog blocks, then the caller reads the fields the dialog left behind. After a write, the
 * new slot label is copied into UserToneTable, CategoryNumTable and the tone combo boxes so the
 * lists match what was stored.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Microsoft.Win32;
using System.Windows.Threading;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Sends the preview message for the selected part. Bytes 6–10 are fixed, and byte 11
        /// carries the part index plus one, so part index 0 sends 1 and index 15 sends 16. When
        /// SelectedPart is 16, nothing is sent. Bytes outside 6–11 are left as they already are in
        /// the shared array.
        /// </summary>
        private void PreviewMenu_Checked(object sender, RoutedEventArgs e)
        {
            if (Sav_StudioSetPara.SelectedPart != 16)
            {
                SysexType1[6] = 0x12;
                SysexType1[7] = 0x0f;
                SysexType1[8] = 0x00;
                SysexType1[9] = 0x20;
                SysexType1[10] = 0x00;
                SysexType1[11] = (byte)(Sav_StudioSetPara.SelectedPart + 1);
                SendLongMessage(SysexType1);
            }
        }

        /// <summary>
        /// Sends the same message as PreviewMenu_Checked with byte 11 set to 0. There is no part
        /// check here, so unchecking always sends.
        /// </summary>
        private void PreviewMenu_Unchecked(object sender, RoutedEventArgs e)
        {
            SysexType1[6] = 0x12;
            SysexType1[7] = 0x0f;
            SysexType1[8] = 0x00;
            SysexType1[9] = 0x20;
            SysexType1[10] = 0x00;
            SysexType1[11] = 0;
            SendLongMessage(SysexType1);
        }
        /// <summary>
        /// F12 flips PreviewMenu.IsChecked. Setting the property raises the Checked or Unchecked
        /// handler above, and that handler sends the MIDI message. Every other key is ignored here.
        /// </summary>
        private void EditorWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F12)
            {
                if (PreviewMenu.IsChecked == false)
                {
                    PreviewMenu.IsChecked = true;
                }
                else
                {
                    PreviewMenu.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Shared with WriteWindow: 99 in WritePartNum means a studio set write, 9999 in
        /// WriteToneNum that no slot was chosen. The *Before fields keep the last choice.
        /// </summary>
        public static int WritePartNum;
        /// <summary>
        /// Tone family of the write: 0 SNA, 1 SNS, 2 SND, 3 PCMS, 4 PCMD. ToneWriteBtn_Click uses
        /// it to choose the editor tab, the common data block, byte 11 of the message, and the
        /// UserToneTable row, which is WriteToneType + 1.
        /// </summary>
        public static int WriteToneType;
        /// <summary>
        /// Zero-based slot chosen in WriteWindow. Labels show it plus one, so slot 0 appears as
        /// "01" or "0001".
        /// </summary>
        public static int WriteToneNum;
        /// <summary>
        /// Filled with the current name before the dialog opens and read back after it closes.
        /// Whatever name the dialog leaves here is the name shown in the text boxes and in the slot
        /// lists.
        /// </summary>
        public static string WriteToneName;
        public static int WriteStudioNumBefore;
        public static int WritePartNumBefore;
        public static int WriteToneTypeBefore;
        public static int WriteToneNumBefore;

        /// <summary>
        /// Writes the studio set. WritePartNum = 99 tells the dialog this is a studio set write
        /// rather than a part's tone.
        /// </summary>
        private void StudioSetWriteBtn_Click(object sender, RoutedEventArgs e)
        {
            WritePartNum = 99;
            WriteToneName = Sav_StudioSetPara.StudioSetName;
            WriteWindow WriteDialog = new WriteWindow(this);
            WriteDialog.Owner = this;
            // ShowDialog blocks until WriteWindow closes, so WriteToneNum and WriteToneName hold
            // the dialog's result on the next line.
            WriteDialog.ShowDialog();
            // A result of 9999 means no slot was chosen, so nothing is sent and no list is
            // touched.
            if (WriteToneNum != 9999)
            {
                StudioSetNameTextBox.Text = WriteToneName;
                Thread.Sleep(200);
                // Byte 6 is set to 0x11 only for this message and restored to 0x12 straight after
                // the send, so later code that reuses SysexType4 finds 0x12 there again. Bytes
                // 12–14 are 0x00, the slot number and 0x7f. Byte 13 holds the whole slot number in
                // one byte.
                SysexType4[6] = 0x11;
                SysexType4[7] = 0x0f;
                SysexType4[8] = 0x00;
                SysexType4[9] = 0x10;
                SysexType4[10] = 0x00;
                SysexType4[11] = 0x55;
                SysexType4[12] = 0x00;
                SysexType4[13] = (byte)WriteToneNum;
                SysexType4[14] = 0x7f;
                SendLongMessage(SysexType4);
                SysexType4[6] = 0x12;
                // Row 0 of UserToneTable holds studio set labels. The label uses two digits, so
                // slot 4 named "Live" becomes "05: Live". The same text replaces the entry at that
                // index in StudioSetComboBox.
                UserToneTable[0][WriteToneNum] = (WriteToneNum + 1).ToString("D2") + ": " + WriteToneName;
                StudioSetComboBox.Items[WriteToneNum] = (WriteToneNum + 1).ToString("D2") + ": " + WriteToneName;
            }
        }

        /// <summary>
        /// Writes the tone of the selected part into a user slot of its family. The steps are: pick
        /// the family tab and read the name, run WriteWindow, send the store message, then refresh
        /// the category table and every combo box that lists that slot.
        /// </summary>
        private void ToneWriteBtn_Click(object sender, RoutedEventArgs e)
        {
            bool OverlayFlag;

            WritePartNum = Sav_StudioSetPara.SelectedPart;
            WriteToneType = Sav_PartPara[WritePartNum].Tone_Type;
            // OverlayFlag is the part's PartToneChangedFlag entry. When it is set, tab 1 is
            // selected before the family tab, and each tab switch below is followed by a pause on
            // the UI thread. Unchanged parts switch tabs with no pause.
            OverlayFlag = PartToneChangedFlag[WritePartNum];
            if (OverlayFlag)
            {
                VoiceEditorTabCtrl.SelectedIndex = 1;
            }
            // Each case selects the family's editor tab and takes the name from that family's
            // common data for the part. Pause lengths are 2000 ms for types 0 and 1, 3000 ms for 2
            // and 4, and 2500 ms plus 200 ms for 3. For a type outside 0–4 no tab changes, and
            // WriteToneName keeps whatever value it already had.
            switch (WriteToneType)
            {
                case 0:
                    VoiceEditorTabCtrl.SelectedIndex = 2;
                    if (OverlayFlag)
                    {
                        Thread.Sleep(2000);
                    }
                    WriteToneName = Sav_SNA_Common[WritePartNum].ToneName;
                    break;
                case 1:
                    VoiceEditorTabCtrl.SelectedIndex = 3;
                    if (OverlayFlag)
                    {
                        Thread.Sleep(2000);
                    }
                    WriteToneName = Sav_SNS_Common[WritePartNum].ToneName;
                    break;
                case 2:
                    VoiceEditorTabCtrl.SelectedIndex = 4;
                    if (OverlayFlag)
                    {
                        Thread.Sleep(3000);
                    }
                    WriteToneName = Sav_SND_Common[WritePartNum].ToneName;
                    break;
                case 3:
                    VoiceEditorTabCtrl.SelectedIndex = 5;
                    if (OverlayFlag)
                    {
                        Thread.Sleep(2500);
                    }
                    // PCMS and PCMD also reset their inner tab control to its first page. When the
                    // part's tone was changed, a further 200 ms pause follows.
                    PCMS_TabCtrl.SelectedIndex = 0;
                    if (OverlayFlag)
                    {
                        Thread.Sleep(200);
                    }
                    WriteToneName = Sav_PCMS_Common[WritePartNum].ToneName;
                    break;
                case 4:
                    VoiceEditorTabCtrl.SelectedIndex = 6;
                    if (OverlayFlag)
                    {
                        Thread.Sleep(3000);
                    }
                    PCMD_TabCtrl.SelectedIndex = 0;
                    if (OverlayFlag)
                    {
                        Thread.Sleep(200);
                    }
                    WriteToneName = Sav_PCMD_Common[WritePartNum].ToneName;
                    break;
            }

            WriteWindow WriteDialog = new WriteWindow(this);
            WriteDialog.Owner = this;
            WriteDialog.ShowDialog();
            // 9999 means the dialog was closed without choosing a slot. In that case the tone is
            // not stored and no table changes.
            if (WriteToneNum != 9999)
            {
                // Byte 11 of the store message depends on the family: 0x59, 0x5f, 0x58, 0x57 or
                // 0x56 for types 0 to 4. The family's name box shows the name returned by the
                // dialog.
                switch (WriteToneType)
                {
                    case 0:
                        SysexType4[11] = 0x59;
                        SNA_ToneNameTextBox.Text = WriteToneName;
                        break;
                    case 1:
                        SysexType4[11] = 0x5f;
                        SNS_ToneNameTextBox.Text = WriteToneName;
                        break;
                    case 2:
                        SysexType4[11] = 0x58;
                        SND_ToneNameTextBox.Text = WriteToneName;
                        break;
                    case 3:
                        SysexType4[11] = 0x57;
                        PCMS_ToneNameTextBox.Text = WriteToneName;
                        break;
                    case 4:
                        SysexType4[11] = 0x56;
                        PCMD_ToneNameTextBox.Text = WriteToneName;
                        break;
                }
                Thread.Sleep(200);
                // As in the studio set write, byte 6 is 0x11 only for this send and is put back to
                // 0x12 once the message has gone.
                SysexType4[6] = 0x11;
                SysexType4[7] = 0x0f;
                SysexType4[8] = 0x00;
                SysexType4[9] = 0x10;
                SysexType4[10] = 0x00;
                // The slot number is split into two 7-bit bytes, high then low. For slot 300, byte
                // 12 is 300 / 128 = 2 and byte 13 is 300 % 128 = 44, and 2 × 128 + 44 = 300.
                SysexType4[12] = (byte)(WriteToneNum / 128);
                SysexType4[13] = (byte)(WriteToneNum % 128);
                // Byte 14 carries the zero-based part index whose tone is stored.
                SysexType4[14] = (byte)(WritePartNum);
                SendLongMessage(SysexType4);
                SysexType4[6] = 0x12;
                // Rows 1–5 of UserToneTable hold the five families' user tones, with four-digit
                // labels. Slot 300 named "Pad" becomes "0301: Pad".
                UserToneTable[WriteToneType + 1][WriteToneNum] = (WriteToneNum + 1).ToString("D4") + ": " + WriteToneName;
                // CategoryNumTable rows 34–38 match families 0–4. SNA, SNS and PCMS copy the
                // part's ToneCategory. SND and PCMD always store 33.
                switch (WriteToneType)
                {
                    case 0:
                        CategoryNumTable[34][WriteToneNum] = Sav_SNA_Common[WritePartNum].ToneCategory;
                        break;
                    case 1:
                        CategoryNumTable[35][WriteToneNum] = Sav_SNS_Common[WritePartNum].ToneCategory;
                        break;
                    case 2:
                        CategoryNumTable[36][WriteToneNum] = 33;
                        break;
                    case 3:
                        CategoryNumTable[37][WriteToneNum] = Sav_PCMS_Common[WritePartNum].ToneCategory;
                        break;
                    case 4:
                        CategoryNumTable[38][WriteToneNum] = 33;
                        break;
                }
                // When the part is already on bank 1, the visible lists are refreshed in place.
                // Otherwise, the else branch only moves the part to bank 1 and the new slot.
                if (Sav_PartPara[WritePartNum].Tone_Bank == 1)
                {
                    // Part_Tone_ToneComboBox is updated while tab 1 is selected. Tab 0 is then
                    // selected for the per-part views.
                    VoiceEditorTabCtrl.SelectedIndex = 1;
                    // Replacing the selected item deselects it; SetFlag keeps the tone handler from
                    // storing -1 and sending it as a program change.
                    SetFlag = true;
                    Part_Tone_ToneComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                    SetFlag = false;
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    // SetFlag stays true across all sixteen part view updates, so none of those
                    // item replacements or reselections passes through the tone handler as a
                    // program change.
                    SetFlag = true;
                    // The same check repeats for each of the sixteen parts. A part's combo box is
                    // updated only if that part uses the same family on bank 1, because only then
                    // does its list show these user slots.
                    if (Sav_PartPara[0].Tone_Type == WriteToneType && Sav_PartPara[0].Tone_Bank == 1)
                    {
                        PartView_ToneNum01ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        // The item is reselected only if this part currently sits on the slot just
                        // written. Other parts keep their selection.
                        if (Sav_PartPara[0].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum01ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[1].Tone_Type == WriteToneType && Sav_PartPara[1].Tone_Bank == 1)
                    {
                        PartView_ToneNum02ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[1].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum02ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[2].Tone_Type == WriteToneType && Sav_PartPara[2].Tone_Bank == 1)
                    {
                        PartView_ToneNum03ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[2].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum03ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[3].Tone_Type == WriteToneType && Sav_PartPara[3].Tone_Bank == 1)
                    {
                        PartView_ToneNum04ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[3].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum04ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[4].Tone_Type == WriteToneType && Sav_PartPara[4].Tone_Bank == 1)
                    {
                        PartView_ToneNum05ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[4].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum05ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[5].Tone_Type == WriteToneType && Sav_PartPara[5].Tone_Bank == 1)
                    {
                        PartView_ToneNum06ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[5].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum06ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[6].Tone_Type == WriteToneType && Sav_PartPara[6].Tone_Bank == 1)
                    {
                        PartView_ToneNum07ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[6].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum07ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[7].Tone_Type == WriteToneType && Sav_PartPara[7].Tone_Bank == 1)
                    {
                        PartView_ToneNum08ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[7].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum08ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[8].Tone_Type == WriteToneType && Sav_PartPara[8].Tone_Bank == 1)
                    {
                        PartView_ToneNum09ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[8].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum09ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[9].Tone_Type == WriteToneType && Sav_PartPara[9].Tone_Bank == 1)
                    {
                        PartView_ToneNum10ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[9].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum10ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[10].Tone_Type == WriteToneType && Sav_PartPara[10].Tone_Bank == 1)
                    {
                        PartView_ToneNum11ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[10].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum11ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[11].Tone_Type == WriteToneType && Sav_PartPara[11].Tone_Bank == 1)
                    {
                        PartView_ToneNum12ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[11].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum12ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[12].Tone_Type == WriteToneType && Sav_PartPara[12].Tone_Bank == 1)
                    {
                        PartView_ToneNum13ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[12].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum13ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[13].Tone_Type == WriteToneType && Sav_PartPara[13].Tone_Bank == 1)
                    {
                        PartView_ToneNum14ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[13].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum14ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[14].Tone_Type == WriteToneType && Sav_PartPara[14].Tone_Bank == 1)
                    {
                        PartView_ToneNum15ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[14].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum15ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    if (Sav_PartPara[15].Tone_Type == WriteToneType && Sav_PartPara[15].Tone_Bank == 1)
                    {
                        PartView_ToneNum16ComboBox.Items[WriteToneNum] = UserToneTable[(WriteToneType + 1)][WriteToneNum];
                        if (Sav_PartPara[15].Tone_Tone == WriteToneNum)
                        {
                            PartView_ToneNum16ComboBox.SelectedIndex = WriteToneNum;
                        }
                    }
                    // With the lists consistent again, SetFlag is cleared. The writing part's
                    // Tone_Tone is set to the new slot, and the editor returns to tab 1.
                    SetFlag = false;
                    Sav_PartPara[WritePartNum].Tone_Tone = (short)WriteToneNum;
                    VoiceEditorTabCtrl.SelectedIndex = 1;
                }
                else
                {
                    // Bank and tone are changed in the saved part data only. No combo box is
                    // refreshed in this branch.
                    Sav_PartPara[WritePartNum].Tone_Bank = 1;
                    Sav_PartPara[WritePartNum].Tone_Tone = (short)WriteToneNum;
                }
            }
        }

        /// <summary>
        /// Shared with SearchWindow: the 1-based part being searched, and whether the search was
        /// cancelled or changed the program.
        /// </summary>
        public static int CatSearchPartNum;
        /// <summary>
        /// Reset to false before each search. CatSearchCancelFlag reports that the dialog was
        /// cancelled, and CatSearchPGMChangedFlag reports that a program change was sent while it
        /// was open. Together they decide between undo and re-dump.
        /// </summary>
        public static bool CatSearchCancelFlag;
        public static bool CatSearchPGMChangedFlag;

        /// <summary>
        /// Category search for part 1. Steps: dump the part if its tone was edited, pause, snapshot
        /// undo data, run SearchWindow, then undo or dump again depending on the dialog's flags.
        /// Parts 2–11 below repeat these steps and differ only in CatSearchPartNum.
        /// </summary>
        private void PartView_Search01Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 1;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            // PartToneChangedFlag is zero-based, hence CatSearchPartNum - 1. The pre-search dump
            // needs an edited tone and an open MIDI output. Otherwise this block does nothing.
            if (PartToneChangedFlag[CatSearchPartNum - 1])
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    // A dump is started only when DumpWorker is idle. The editor is disabled and
                    // the progress window shown before RunWorkerAsync. If the worker is already
                    // running, this request is dropped without any message.
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        // The worker reads BulkDumpSendReceiveFlag and BulkDumpSendReceivePartNum,
                        // so both are set before the worker is started.
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
            // The 1500 ms pause blocks the UI thread on every search, whether or not a dump was
            // started above.
            Thread.Sleep(1500);
            // The undo snapshot is taken before the dialog opens. UndoPart records the zero-based
            // part that Undo restores if the search is abandoned.
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow SearchDialog = new SearchWindow(this);
            SearchDialog.Owner = this;
            SearchDialog.ShowDialog();
            // Cancelling restores the snapshot only when the dialog changed the program. A cancel
            // with no program change leaves everything as it was.
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag)
                {
                    Undo(UndoPart);
                }
            }
            else
            {
                // An accepted search runs the same dump sequence again for this part, again only
                // with an open MIDI output and an idle DumpWorker.
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as the part 1 search, with CatSearchPartNum = 2, so the change flag, dump
        /// part and UndoPart all use index 1.
        /// </summary>
        private void PartView_Search02Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 2;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            if (PartToneChangedFlag[CatSearchPartNum - 1])
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
            // The dump started above, if any, is still running when this pause ends. The undo
            // snapshot that follows is taken regardless.
            Thread.Sleep(1500);
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow SearchDialog = new SearchWindow(this);
            SearchDialog.Owner = this;
            SearchDialog.ShowDialog();
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag)
                {
                    Undo(UndoPart);
                }
            }
            else
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Part 3 search, using zero-based index 2 for the change flag, dump and undo.
        /// </summary>
        private void PartView_Search03Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 3;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            if (PartToneChangedFlag[CatSearchPartNum - 1])
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
            Thread.Sleep(1500);
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow SearchDialog = new SearchWindow(this);
            SearchDialog.Owner = this;
            SearchDialog.ShowDialog();
            // Undo runs only for a cancelled search that changed the program.
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag)
                {
                    Undo(UndoPart);
                }
            }
            else
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Part 4 search, using index 3 for the change flag, dump and undo.
        /// </summary>
        private void PartView_Search04Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 4;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            // No pre-search dump for an unedited part, or when the MIDI output is closed.
            if (PartToneChangedFlag[CatSearchPartNum - 1])
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
            Thread.Sleep(1500);
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow SearchDialog = new SearchWindow(this);
            SearchDialog.Owner = this;
            SearchDialog.ShowDialog();
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag)
                {
                    Undo(UndoPart);
                }
            }
            else
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Part 5 search, using index 4.
        /// </summary>
        private void PartView_Search05Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 5;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            if (PartToneChangedFlag[CatSearchPartNum - 1])
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
            Thread.Sleep(1500);
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow SearchDialog = new SearchWindow(this);
            SearchDialog.Owner = this;
            SearchDialog.ShowDialog();
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag)
                {
                    Undo(UndoPart);
                }
            }
            else
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Part 6 search, using index 5.
        /// </summary>
        private void PartView_Search06Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 6;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            if (PartToneChangedFlag[CatSearchPartNum - 1])
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    // A busy worker skips the dump, leaving the editor enabled and no progress
                    // window shown.
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
            Thread.Sleep(1500);
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow SearchDialog = new SearchWindow(this);
            SearchDialog.Owner = this;
            SearchDialog.ShowDialog();
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag)
                {
                    Undo(UndoPart);
                }
            }
            else
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Part 7 search, using index 6 for the change flag, dump and undo.
        /// </summary>
        private void PartView_Search07Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 7;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            if (PartToneChangedFlag[CatSearchPartNum - 1])
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
            Thread.Sleep(1500);
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow SearchDialog = new SearchWindow(this);
            SearchDialog.Owner = this;
            SearchDialog.ShowDialog();
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag)
                {
                    // Undo restores part index 6 from the snapshot taken just before the dialog.
                    Undo(UndoPart);
                }
            }
            else
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Part 8 search, using index 7.
        /// </summary>
        private void PartView_Search08Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 8;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            if (PartToneChangedFlag[CatSearchPartNum - 1])
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        // The worker receives part index 7 through BulkDumpSendReceivePartNum.
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
            Thread.Sleep(1500);
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow SearchDialog = new SearchWindow(this);
            SearchDialog.Owner = this;
            SearchDialog.ShowDialog();
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag)
                {
                    Undo(UndoPart);
                }
            }
            else
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Part 9 search, using index 8.
        /// </summary>
        private void PartView_Search09Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 9;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            if (PartToneChangedFlag[CatSearchPartNum - 1])
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
            // The fixed 1500 ms pause runs on every search, dump or not.
            Thread.Sleep(1500);
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow SearchDialog = new SearchWindow(this);
            SearchDialog.Owner = this;
            SearchDialog.ShowDialog();
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag)
                {
                    Undo(UndoPart);
                }
            }
            else
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Part 10 search, using index 9.
        /// </summary>
        private void PartView_Search10Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 10;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            if (PartToneChangedFlag[CatSearchPartNum - 1])
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
            Thread.Sleep(1500);
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow SearchDialog = new SearchWindow(this);
            SearchDialog.Owner = this;
            SearchDialog.ShowDialog();
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag)
                {
                    // Undo restores part index 9 only when the cancelled search had changed the
                    // program.
                    Undo(UndoPart);
                }
            }
            else
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Part 11 search, using index 10 for the change flag, dump and undo.
        /// </summary>
        private void PartView_Search11Btn_Click(object sender, RoutedEventArgs e)
        {
            CatSearchPartNum = 11;
            CatSearchCancelFlag = false;
            CatSearchPGMChangedFlag = false;
            if (PartToneChangedFlag[CatSearchPartNum - 1])
            {
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
            Thread.Sleep(1500);
            UndoDataCreate();
            UndoPart = CatSearchPartNum - 1;
            SearchWindow SearchDialog = new SearchWindow(this);
            SearchDialog.Owner = this;
            SearchDialog.ShowDialog();
            // The flags read here were reset at the start of this handler, so values from an
            // earlier search cannot leak into this one.
            if (CatSearchCancelFlag)
            {
                if (CatSearchPGMChangedFlag)
                {
                    Undo(UndoPart);
                }
            }
            else
            {
                // An accepted search re-dumps part index 10 if the MIDI output is open and the
                // worker is idle.
                if (MIDIOutOpenFlag)
                {
                    VoiceEditorTabCtrl.SelectedIndex = 0;
                    if (DumpWorker.IsBusy != true)
                    {
                        EditorWindow.IsEnabled = false;
                        ProgressWindow.Owner = this;
                        ProgressWindow.Show();
                        BulkDumpSendReceiveFlag = true;
                        BulkDumpSendReceivePartNum = CatSearchPartNum - 1;
                        DumpWorker.RunWorkerAsync();
                    }
                }
            }
        }
    }
}
