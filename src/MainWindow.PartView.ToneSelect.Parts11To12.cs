/*
 * Keeps the tone pickers for two parts of the part view in step with the stored part parameters
 * and the instrument. For part 11 (array index 10), a bank change rebuilds the tone list from
 * PresetToneTable or UserToneTable. The row is chosen by tone type and bank name, and the saved
 * tone index is then restored, clamped to the list. A tone change stores the index and sends
 * ProgChange. For part 12 (index 11), a type change stores the type, rebuilds the bank list from
 * VSlot, selects Preset or User and sends ProgChange. The shared SetFlag is raised while lists are
 * rebuilt, so handlers that check it skip the selection events that clearing and filling cause.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Linq;
using Microsoft.Win32;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Length of a MIDI device name (szPname) in the winmm MIDI caps structs (MAXPNAMELEN).
        /// </summary>
        private const int MaxPNameLen = 32;   // winmm MAXPNAMELEN: szPname (MIDI device name) length in the MIDI caps structs

        /// <summary>
        /// Jagged table with one row of tone names per category. The bank handler reads row 0 to 4
        /// for the Preset bank of types 0 to 4, rows 5 and 6 for the GM2 bank of types 3 and 4, and
        /// rows 7 to 12 for ExSN1 to ExSN6. Rows 13 to 33 serve the SRX and ExPCM banks, where a
        /// bank offered under both types 3 and 4 has two rows, such as 13 and 14 for SRX01.
        /// </summary>
        public static string[][] PresetToneTable;      // プリセットトーン一覧
        /// <summary>
        /// The bank handler reads row type index plus one, so type 0 uses row 1 and type 4 uses row
        /// 5; row 0 is not read here.
        /// </summary>
        public static string[][] UserToneTable;        // ユーザートーン一覧

        // 11
        private void PartView_Bank11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The whole rebuild is skipped when SetFlag is already set, which covers the re-entry
            // caused by changing the tone list below and calls made while a bank list is being
            // rebuilt.
            if (SetFlag == false)
            {
                // Must be raised before the tone list is cleared: clearing drops the selection and
                // raises the tone combo's SelectionChanged, whose handler then does nothing
                // instead of saving index -1 and sending a program change.
                SetFlag = true;    // SelectionChanged中にまたこの処理を通るのを防止

                // The saved bank is the combo index, not its text, so the same number names a
                // different bank when VSlot changes the list. The save is skipped while
                // ParaDataSetFlag is true, leaving the stored value as it was.
                if (ParaDataSetFlag == false) Sav_PartPara[10].Tone_Bank = (byte)PartView_Bank11ComboBox.SelectedIndex;   // 選択中のバンクをセーブ
                
                // Cleared before the switch, so a type and bank pair that matches no case leaves
                // an empty list rather than the previous bank's tones.
                PartView_ToneNum11ComboBox.Items.Clear();
                // Chosen first by type index and then by the bank's full display text, so bank
                // items, including VSlot entries copied in by the bank setup, must equal these
                // case labels exactly for a list to be filled.
                switch (PartView_Type11ComboBox.SelectedIndex)     // トーンタイプ
                {
                    case 0:                                             // Normal
                        switch (PartView_Bank11ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":                                  // Preset
                                // Each case copies one table row in order, so list index n is
                                // element n of that row, and that index is what the tone handler
                                // later stores and passes to ProgChange.
                                for (int cnt = 0; cnt < PresetToneTable[0].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[0][cnt]);
                                }
                                break;
                            case "User":                                    // User
                                // The User bank for type 0 reads UserToneTable row 1, one above
                                // the type index; the other types follow the same offset.
                                for (int cnt = 0; cnt < UserToneTable[1].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(UserToneTable[1][cnt]);
                                }
                                break;
                            // ExSN1 to ExSN5 map to rows 7 to 11 in order; ExSN6, row 12, is
                            // offered only under type 2.
                            case "ExSN1: Ethnic":                           // ExSN1: Ethnic
                                for (int cnt = 0; cnt < PresetToneTable[7].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[7][cnt]);
                                }
                                break;
                            case "ExSN2: Wood Winds":                       // ExSN2: Wood Winds
                                for (int cnt = 0; cnt < PresetToneTable[8].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[8][cnt]);
                                }
                                break;
                            case "ExSN3: Session":                          // ExSN3: Session
                                for (int cnt = 0; cnt < PresetToneTable[9].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[9][cnt]);
                                }
                                break;
                            case "ExSN4: A.Guitar":                         // ExSN4: A.Guitar
                                for (int cnt = 0; cnt < PresetToneTable[10].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[10][cnt]);
                                }
                                break;
                            case "ExSN5: Brass":                            // ExSN5: Brass
                                for (int cnt = 0; cnt < PresetToneTable[11].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[11][cnt]);
                                }
                                break;
                        }
                        break;
                    case 1:                                             // GM2
                        // Type 1 has only Preset and User here, matching the bank setup, which
                        // adds GM2 and expansion banks only for other types.
                        switch (PartView_Bank11ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":                                  // Preset
                                for (int cnt = 0; cnt < PresetToneTable[1].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[1][cnt]);
                                }
                                break;
                            case "User":                                    // User
                                for (int cnt = 0; cnt < UserToneTable[2].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(UserToneTable[2][cnt]);
                                }
                                break;
                        }
                        break;
                    case 2:                                             // SFX
                        switch (PartView_Bank11ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":                                  // Preset
                                for (int cnt = 0; cnt < PresetToneTable[2].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[2][cnt]);
                                }
                                break;
                            case "User":                                    // User
                                for (int cnt = 0; cnt < UserToneTable[3].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(UserToneTable[3][cnt]);
                                }
                                break;
                            case "ExSN6: SFX":                              // ExSN6: SFX
                                for (int cnt = 0; cnt < PresetToneTable[12].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[12][cnt]);
                                }
                                break;
                        }
                        break;
                    case 3:                                             // SRX
                        switch (PartView_Bank11ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":                                  // Preset
                                for (int cnt = 0; cnt < PresetToneTable[3].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[3][cnt]);
                                }
                                break;
                            case "User":                                    // User
                                for (int cnt = 0; cnt < UserToneTable[4].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(UserToneTable[4][cnt]);
                                }
                                break;
                            // Under type 3 the GM2 bank reads row 5, while the same bank name
                            // under type 4 reads row 6.
                            case "GM2":                                     // GM2
                                for (int cnt = 0; cnt < PresetToneTable[5].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[5][cnt]);
                                }
                                break;
                            // Rows skip because most SRX banks have a second row for type 4. SRX01
                            // reads row 13 here and row 14 there; SRX05 reads row 19 here and row
                            // 20 there.
                            case "SRX01: Dynamic Drum Kits":                // SRX01: Dynamic Drum Kits
                                for (int cnt = 0; cnt < PresetToneTable[13].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[13][cnt]);
                                }
                                break;
                            // SRX02 (row 15), SRX04 (row 18) and SRX10 to SRX12 (rows 29 to 31)
                            // have no type 4 row and appear only under type 3, matching the bank
                            // setup.
                            case "SRX02: Concert Piano":                    // SRX02: Concert Piano
                                for (int cnt = 0; cnt < PresetToneTable[15].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[15][cnt]);
                                }
                                break;
                            case "SRX03: Studio SRX":                       // SRX03: Studio SRX
                                for (int cnt = 0; cnt < PresetToneTable[16].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[16][cnt]);
                                }
                                break;
                            case "SRX04: Symphonique Strings":              // SRX04: Symphonique Strings
                                for (int cnt = 0; cnt < PresetToneTable[18].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[18][cnt]);
                                }
                                break;
                            case "SRX05: Supreme Dance":                    // SRX05: Supreme Dance
                                for (int cnt = 0; cnt < PresetToneTable[19].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[19][cnt]);
                                }
                                break;
                            case "SRX06: Complete Orchestra":               // SRX06: Complete Orchestra
                                for (int cnt = 0; cnt < PresetToneTable[21].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[21][cnt]);
                                }
                                break;
                            case "SRX07: Ultimate Keys":                    // SRX07: Ultimate Keys
                                for (int cnt = 0; cnt < PresetToneTable[23].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[23][cnt]);
                                }
                                break;
                            case "SRX08: Platinum Trax":                    // SRX08: Platinum Trax
                                for (int cnt = 0; cnt < PresetToneTable[25].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[25][cnt]);
                                }
                                break;
                            case "SRX09: World Collection":                 // SRX09: World Collection
                                for (int cnt = 0; cnt < PresetToneTable[27].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[27][cnt]);
                                }
                                break;
                            case "SRX10: Big Brass Ensemble":               // SRX10: Big Brass Ensemble
                                for (int cnt = 0; cnt < PresetToneTable[29].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[29][cnt]);
                                }
                                break;
                            case "SRX11: Complete Piano":                   // SRX11: Complete Piano
                                for (int cnt = 0; cnt < PresetToneTable[30].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[30][cnt]);
                                }
                                break;
                            case "SRX12: Classic EPs":                      // SRX12: Classic EPs
                                for (int cnt = 0; cnt < PresetToneTable[31].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[31][cnt]);
                                }
                                break;
                            // ExPCM reads row 32 under type 3 and row 33 under type 4.
                            case "ExPCM: HQ GM2+HQ PCM":                    // ExPCM: HQ GM2+HQ PCM
                                for (int cnt = 0; cnt < PresetToneTable[32].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[32][cnt]);
                                }
                                break;

                        }
                        break;
                    case 4:                                             // PCM-DRUM-KIT
                        // Type 4 lists only the banks that have a separate drum-kit row: Preset,
                        // User, GM2, SRX01, 03, 05 to 09 and ExPCM.
                        switch (PartView_Bank11ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":                                  // Preset
                                for (int cnt = 0; cnt < PresetToneTable[4].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[4][cnt]);
                                }
                                break;
                            case "User":                                    // User
                                for (int cnt = 0; cnt < UserToneTable[5].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(UserToneTable[5][cnt]);
                                }
                                break;
                            case "GM2":                                     // GM2
                                for (int cnt = 0; cnt < PresetToneTable[6].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[6][cnt]);
                                }
                                break;
                            case "SRX01: Dynamic Drum Kits":                // SRX01: Dynamic Drum Kits
                                for (int cnt = 0; cnt < PresetToneTable[14].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[14][cnt]);
                                }
                                break;
                            case "SRX03: Studio SRX":                       // SRX03: Studio SRX
                                for (int cnt = 0; cnt < PresetToneTable[17].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[17][cnt]);
                                }
                                break;
                            case "SRX05: Supreme Dance":                    // SRX05: Supreme Dance
                                for (int cnt = 0; cnt < PresetToneTable[20].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[20][cnt]);
                                }
                                break;
                            case "SRX06: Complete Orchestra":               // SRX06: Complete Orchestra
                                for (int cnt = 0; cnt < PresetToneTable[22].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[22][cnt]);
                                }
                                break;
                            case "SRX07: Ultimate Keys":                    // SRX07: Ultimate Keys
                                for (int cnt = 0; cnt < PresetToneTable[24].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[24][cnt]);
                                }
                                break;
                            case "SRX08: Platinum Trax":                    // SRX08: Platinum Trax
                                for (int cnt = 0; cnt < PresetToneTable[26].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[26][cnt]);
                                }
                                break;
                            case "SRX09: World Collection":                 // SRX09: World Collection
                                for (int cnt = 0; cnt < PresetToneTable[28].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[28][cnt]);
                                }
                                break;
                            case "ExPCM: HQ GM2+HQ PCM":                    // ExPCM: HQ GM2+HQ PCM
                                for (int cnt = 0; cnt < PresetToneTable[33].Count(); cnt++)
                                {
                                    PartView_ToneNum11ComboBox.Items.Add(PresetToneTable[33][cnt]);
                                }
                                break;

                        }
                        break;
                }
            }

            // Runs whether or not the rebuild above ran; when it was skipped because SetFlag was
            // already set, this block still clears SetFlag. While BankComboBoxInitFlag is true,
            // SetFlag is left as it is and no tone is selected.
            if(BankComboBoxInitFlag == false)
            {
                // Cleared before SelectedIndex is set so the tone handler acts on it: after Clear
                // the selection is -1, so any index set here raises SelectionChanged, and the tone
                // handler saves it and sends a program change unless ParaDataSetFlag is set.
                SetFlag = false;
                // Clamps the stored tone to the last entry of the new list. For example, Tone_Tone
                // 130 with a 128-item list selects index 127, which the tone handler writes back
                // as 127. With an empty list Count - 1 is -1, so any stored tone selects -1,
                // meaning no selection.
                if (Sav_PartPara[10].Tone_Tone > PartView_ToneNum11ComboBox.Items.Count - 1)
                {
                    PartView_ToneNum11ComboBox.SelectedIndex = PartView_ToneNum11ComboBox.Items.Count - 1;
                }
                else
                {
                    PartView_ToneNum11ComboBox.SelectedIndex = Sav_PartPara[10].Tone_Tone;
                }

                // Tone 再設定    
                if(Sav_StudioSetPara.SelectedPart == 10)
                {
                    // Runs only when SelectedPart is this part's index 10, after the tone
                    // selection above has settled.
                    VoiceEditorTabEnable();
                }
            }
        }
        /// <summary>
        /// Stores the picked tone and sends it to the instrument; skipped while SetFlag or
        /// ParaDataSetFlag is set, so list rebuilds and data loading neither overwrite Tone_Tone
        /// nor send program changes.
        /// </summary>
        private void PartView_ToneNum11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((SetFlag == false)&&(ParaDataSetFlag == false))
            {
                Sav_PartPara[10].Tone_Tone = (short)PartView_ToneNum11ComboBox.SelectedIndex;   // 選択中のトーンをセーブ
                // Passes the type index, bank display text and tone index, the same keys the bank
                // handler used to fill the list, plus the zero-based part index 10.
                ProgChange(PartView_Type11ComboBox.SelectedIndex, PartView_Bank11ComboBox.SelectedValue.ToString(), PartView_ToneNum11ComboBox.SelectedIndex, 10);
            }
        }

        /// <summary>
        /// Rebuilds the bank list for part index 11 from its stored Tone_Type and VSlot entries 0
        /// to 3, so Tone_Type must be saved before this runs. Preset and User always sit at indexes
        /// 0 and 1.
        /// </summary>
        private void PertView_Bank12Setup()
        {
            // Raised while items are cleared and added so handlers that check SetFlag ignore the
            // selection changes this causes.
            SetFlag = true;

            PartView_Bank12ComboBox.Items.Clear();
            PartView_Bank12ComboBox.Items.Add("Preset");
            PartView_Bank12ComboBox.Items.Add("User");
            // GM2 is offered only for types 3 and 4, where the bank handler has GM2 rows (5 and
            // 6).
            if (Sav_PartPara[11].Tone_Type > 2) PartView_Bank12ComboBox.Items.Add("GM2");
            // Each slot is tested by its first five characters, so entries 0 to 3 must each be at
            // least five characters long, and the whole entry text becomes the bank item. ExSN1 to
            // ExSN5 need type 0, ExSN6 type 2, SRX01, 03, 05 to 09 and ExPCM type 3 or 4, and
            // SRX02, 04, 10, 11 and 12 type 3 only.
            for (int vcnt = 0; vcnt <= 3; vcnt++)
            {
                if ((VSlot[vcnt].Substring(0, 5) == "ExSN1") && (Sav_PartPara[11].Tone_Type == 0))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
                if ((VSlot[vcnt].Substring(0, 5) == "ExSN6") && (Sav_PartPara[11].Tone_Type == 2))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
                if ((VSlot[vcnt].Substring(0, 5) == "SRX01") && (Sav_PartPara[11].Tone_Type > 2))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
            }
            // One pass over the slots per expansion number, so banks are ordered by name, not by
            // slot. With type 3, SRX05 in slot 0 and SRX01 in slot 1, the first pass adds SRX01
            // and the fifth adds SRX05, giving Preset, User, GM2, SRX01, SRX05.
            for (int vcnt = 0; vcnt <= 3; vcnt++)
            {
                if ((VSlot[vcnt].Substring(0, 5) == "ExSN2") && (Sav_PartPara[11].Tone_Type == 0))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
                if ((VSlot[vcnt].Substring(0, 5) == "SRX02") && (Sav_PartPara[11].Tone_Type == 3))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
            }
            for (int vcnt = 0; vcnt <= 3; vcnt++)
            {
                if ((VSlot[vcnt].Substring(0, 5) == "ExSN3") && (Sav_PartPara[11].Tone_Type == 0))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
                if ((VSlot[vcnt].Substring(0, 5) == "SRX03") && (Sav_PartPara[11].Tone_Type > 2))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
            }
            for (int vcnt = 0; vcnt <= 3; vcnt++)
            {
                if ((VSlot[vcnt].Substring(0, 5) == "ExSN4") && (Sav_PartPara[11].Tone_Type == 0))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
                if ((VSlot[vcnt].Substring(0, 5) == "SRX04") && (Sav_PartPara[11].Tone_Type == 3))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
            }
            for (int vcnt = 0; vcnt <= 3; vcnt++)
            {
                if ((VSlot[vcnt].Substring(0, 5) == "ExSN5") && (Sav_PartPara[11].Tone_Type == 0))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
                if ((VSlot[vcnt].Substring(0, 5) == "SRX05") && (Sav_PartPara[11].Tone_Type > 2))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
            }
            for (int vcnt = 0; vcnt <= 3; vcnt++)
            {
                if ((VSlot[vcnt].Substring(0, 5) == "SRX06") && (Sav_PartPara[11].Tone_Type > 2))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
            }
            for (int vcnt = 0; vcnt <= 3; vcnt++)
            {
                if ((VSlot[vcnt].Substring(0, 5) == "SRX07") && (Sav_PartPara[11].Tone_Type > 2))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
            }
            for (int vcnt = 0; vcnt <= 3; vcnt++)
            {
                if ((VSlot[vcnt].Substring(0, 5) == "SRX08") && (Sav_PartPara[11].Tone_Type > 2))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
            }
            for (int vcnt = 0; vcnt <= 3; vcnt++)
            {
                if ((VSlot[vcnt].Substring(0, 5) == "SRX09") && (Sav_PartPara[11].Tone_Type > 2))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
            }
            // SRX10 to SRX12 are listed only for type 3, matching the bank handler, which reads
            // their rows only under that type.
            for (int vcnt = 0; vcnt <= 3; vcnt++)
            {
                if ((VSlot[vcnt].Substring(0, 5) == "SRX10") && (Sav_PartPara[11].Tone_Type == 3))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
            }
            for (int vcnt = 0; vcnt <= 3; vcnt++)
            {
                if ((VSlot[vcnt].Substring(0, 5) == "SRX11") && (Sav_PartPara[11].Tone_Type == 3))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
            }
            for (int vcnt = 0; vcnt <= 3; vcnt++)
            {
                if ((VSlot[vcnt].Substring(0, 5) == "SRX12") && (Sav_PartPara[11].Tone_Type == 3))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
            }
            // ExPCM is always added after every SRX bank, for types 3 and 4.
            for (int vcnt = 0; vcnt <= 3; vcnt++)
            {
                if ((VSlot[vcnt].Substring(0, 5) == "ExPCM") && (Sav_PartPara[11].Tone_Type > 2))
                {
                    PartView_Bank12ComboBox.Items.Add(VSlot[vcnt]);
                }
            }
            // Cleared regardless of its value on entry, so a caller that raised SetFlag before
            // calling finds it cleared on return.
            SetFlag = false;
        }

        // トーンタイプが変わった時
        private void PartView_Type12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Saved first because PertView_Bank12Setup reads Tone_Type to decide which banks to
            // list. Unlike the part 11 bank save, this is not gated by ParaDataSetFlag.
            Sav_PartPara[11].Tone_Type = (byte)(PartView_Type12ComboBox.SelectedIndex);   // 選択中のトーンタイプをセーブ

            // Voiceタブ直
            if(Sav_StudioSetPara.SelectedPart == 11)
            {
                // ToneTypeSetFlag is true only while the voice tab's type combo is set from here,
                // so it is already set during any SelectionChanged that this assignment raises and
                // is lowered right after.
                ToneTypeSetFlag = true;
                ToneTypeComboBox.SelectedIndex = (PartView_Type12ComboBox.SelectedIndex);
                ToneTypeSetFlag = false;
            }

            // The bank list is rebuilt for the new type before a bank is selected, so the index
            // chosen below refers to the new list.
            PertView_Bank12Setup();

            // Only User (1) is restored; any other saved bank, including expansion banks at index
            // 2 or more, selects Preset. The rebuild left the selection at -1, so either
            // assignment raises the bank combo's SelectionChanged.
            if (Sav_PartPara[11].Tone_Bank == 1) PartView_Bank12ComboBox.SelectedIndex = 1;
            else PartView_Bank12ComboBox.SelectedIndex = 0;

            // Tone 再設定    
            if (Sav_StudioSetPara.SelectedPart == 11)
            {
                // The voice editor tabs are refreshed only when part index 11 is the selected
                // part, after the new bank is selected.
                VoiceEditorTabEnable();
            }

            // Sent last, after the bank selection and any handler it raised, using whatever tone
            // index the tone combo holds at this point.
            ProgChange(PartView_Type12ComboBox.SelectedIndex, PartView_Bank12ComboBox.SelectedValue.ToString(), PartView_ToneNum12ComboBox.SelectedIndex, 11);
        }
    }
    
}
