/*
 * Keeps the tone-selection controls for the part at index 5 (the "06" combo boxes) and the part at
 * index 6 (the "07" combo boxes) in step with the saved part parameters in Sav_PartPara and sends
 * program changes through ProgChange. Changing a part's type rebuilds its bank list from the type
 * and the installed VSlot expansions. Changing a bank refills the tone-number list from
 * PresetToneTable or UserToneTable. Selecting a tone stores its index and issues the program
 * change. SetFlag, ParaDataSetFlag and BankComboBoxInitFlag are shared guards that decide whether
 * a selection event only redraws the lists or also writes parameters and talks to the device.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Encoding = System.Text.Encoding;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {



        /// <summary>
        /// Rebuilds the part-6 tone list for the chosen bank and then reselects the saved tone. The
        /// whole rebuild runs only when SetFlag is false on entry, and SetFlag stays true during
        /// it. Clearing and refilling PartView_ToneNum06ComboBox raises its SelectionChanged event,
        /// and that handler skips its work while SetFlag is true.
        /// </summary>
        private void PartView_Bank06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SetFlag == false)
            {
                SetFlag = true;

                // While ParaDataSetFlag is set, the combo box is only being filled to mirror
                // stored data, so the bank index is not written back.
                if (!ParaDataSetFlag)
                {
                    // The stored value is the position in this type's bank list, not a fixed bank
                    // code. The same index can name different banks for different types, because
                    // the list contents depend on the tone type.
                    Sav_PartPara[5].Tone_Bank = (byte)(PartView_Bank06ComboBox.SelectedIndex);
                }

                // Clearing also resets the tone combo's selection to -1. This is why the later
                // assignment of SelectedIndex is always a real change and raises the tone handler.
                PartView_ToneNum06ComboBox.Items.Clear();

                // Only type indices 0 to 4 are handled. Any other index, or a bank string that
                // matches no case, leaves the tone list empty.
                int TypeNum = PartView_Type06ComboBox.SelectedIndex;
                switch (TypeNum)
                {
                    case 0:
                        // SelectedValue is the selected string itself here, because the items are
                        // plain strings. A bank must be selected when this handler runs, since the
                        // value is dereferenced.
                        switch (PartView_Bank06ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                // For every type, the Preset bank uses PresetToneTable[type] and
                                // the User bank uses UserToneTable[type + 1]. Here type 0 reads
                                // preset table 0 and user table 1. Type 4 reads preset table 4 and
                                // user table 5.
                                for (int i = 0; i < PresetToneTable[0].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[0][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[1].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(UserToneTable[1][i]);
                                break;
                            // The "ExSN1" to "ExSN5" banks occur only for type 0 and map to preset
                            // tables 7 to 11, in order.
                            case "ExSN1: Ethnic":
                                for (int i = 0; i < PresetToneTable[7].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[7][i]);
                                break;
                            case "ExSN2: Wood Winds":
                                for (int i = 0; i < PresetToneTable[8].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[8][i]);
                                break;
                            case "ExSN3: Session":
                                for (int i = 0; i < PresetToneTable[9].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[9][i]);
                                break;
                            case "ExSN4: A.Guitar":
                                for (int i = 0; i < PresetToneTable[10].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[10][i]);
                                break;
                            case "ExSN5: Brass":
                                for (int i = 0; i < PresetToneTable[11].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[11][i]);
                                break;
                        }
                        break;
                    case 1:
                        switch (PartView_Bank06ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[1].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[1][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[2].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(UserToneTable[2][i]);
                                break;
                        }
                        break;
                    case 2:
                        switch (PartView_Bank06ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[2].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[2][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[3].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(UserToneTable[3][i]);
                                break;
                            // "ExSN6: SFX" exists only under type 2 and uses preset table 12.
                            case "ExSN6: SFX":
                                for (int i = 0; i < PresetToneTable[12].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[12][i]);
                                break;
                        }
                        break;

                    case 3:
                        switch (PartView_Bank06ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[3].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[3][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[4].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(UserToneTable[4][i]);
                                break;
                            // Types 3 and 4 share most expansion banks, and each pair uses
                            // adjacent tables, type 3 first. For example, GM2 uses 5 and 6, SRX01
                            // uses 13 and 14, and ExPCM uses 32 and 33.
                            case "GM2":
                                for (int i = 0; i < PresetToneTable[5].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[5][i]);
                                break;
                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[13].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[13][i]);
                                break;
                            // SRX02, SRX04, SRX10, SRX11 and SRX12 appear only under type 3
                            // (tables 15, 18, 29, 30 and 31), so type 4 has no case for them.
                            case "SRX02: Concert Piano":
                                for (int i = 0; i < PresetToneTable[15].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[15][i]);
                                break;
                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[16].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[16][i]);
                                break;
                            case "SRX04: Symphonique Strings":
                                for (int i = 0; i < PresetToneTable[18].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[18][i]);
                                break;
                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[19].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[19][i]);
                                break;
                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[21].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[21][i]);
                                break;
                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[23].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[23][i]);
                                break;
                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[25].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[25][i]);
                                break;
                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[27].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[27][i]);
                                break;
                            case "SRX10: Big Brass Ensemble":
                                for (int i = 0; i < PresetToneTable[29].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[29][i]);
                                break;
                            case "SRX11: Complete Piano":
                                for (int i = 0; i < PresetToneTable[30].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[30][i]);
                                break;
                            case "SRX12: Classic EPs":
                                for (int i = 0; i < PresetToneTable[31].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[31][i]);
                                break;
                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[32].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[32][i]);
                                break;
                        }

                        break;
                    case 4:
                        switch (PartView_Bank06ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[4].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[4][i]);
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[5].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(UserToneTable[5][i]);
                                break;
                            // These are the type-4 halves of the shared banks. Each index is one
                            // above its type-3 counterpart, for example GM2 at 6 against 5.
                            case "GM2":
                                for (int i = 0; i < PresetToneTable[6].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[6][i]);
                                break;
                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[14].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[14][i]);
                                break;
                            #region TX81Z
                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[17].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[17][i]);
                                break;
                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[20].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[20][i]);
                                break;
                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[22].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[22][i]);
                                break;
                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[24].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[24][i]);
                                break;
                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[26].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[26][i]);
                                break;
                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[28].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[28][i]);
                                break;
                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[33].Count(); i++)
                                    PartView_ToneNum06ComboBox.Items.Add(PresetToneTable[33][i]);
                                break;
                            #endregion
                        }
                        break;
                }
            }

            // When BankComboBoxInitFlag is set, the list is being prepared during initialisation.
            // In that case SetFlag is left as it is and no tone is selected or sent.
            if (BankComboBoxInitFlag == false)
            {
                // Clearing SetFlag before setting SelectedIndex lets the tone handler run. That
                // handler stores the tone and calls ProgChange unless ParaDataSetFlag is set.
                SetFlag = false;//切り替え処理終了

                // Clamps the saved tone to the new list. For example, a saved tone of 300 with 128
                // entries selects index 127. With an empty list, Count - 1 is -1, so any
                // non-negative saved tone gives SelectedIndex -1 and no selection.
                if (Sav_PartPara[5].Tone_Tone > PartView_ToneNum06ComboBox.Items.Count - 1)
                {
                    PartView_ToneNum06ComboBox.SelectedIndex = PartView_ToneNum06ComboBox.Items.Count - 1;
                }
                else
                {
                    PartView_ToneNum06ComboBox.SelectedIndex = (int)Sav_PartPara[5].Tone_Tone;
                }
                // The voice editor tabs are refreshed only when part index 5 is the part currently
                // selected for editing.
                if (Sav_StudioSetPara.SelectedPart == 5)
                {
                    VoiceEditorTabEnable();
                }
            }
        }

        /// <summary>
        /// Handles a tone pick for part index 5. It does nothing while a list is being rebuilt
        /// (SetFlag) or while stored data is being shown (ParaDataSetFlag).
        /// </summary>
        private void PartView_ToneNum06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SetFlag == false && !ParaDataSetFlag)
            {
                // The index is stored as a short and is the position within the current bank's
                // table. The bank handler above clamps against this value when the bank changes.
                Sav_PartPara[5].Tone_Tone = (short)PartView_ToneNum06ComboBox.SelectedIndex;
                // ProgChange receives the type index, the bank's display string and the tone
                // position. The final argument 5 is the same zero-based part index used for
                // Sav_PartPara.
                ProgChange(PartView_Type06ComboBox.SelectedIndex, PartView_Bank06ComboBox.SelectedValue.ToString(), PartView_ToneNum06ComboBox.SelectedIndex, 5);
            }
        }

        /// <summary>
        /// Rebuilds the bank list for part index 6 from its stored Tone_Type and the four VSlot
        /// entries. The method does not select anything, so the caller has to choose a bank
        /// afterwards.
        /// </summary>
        void PertView_Bank07Setup()
        {
            // SetFlag stays true while the list is cleared and refilled, so handlers that test it
            // ignore the selection changes this causes.
            SetFlag = true;

            PartView_Bank07ComboBox.Items.Clear();

            // "Preset" and "User" are always at indices 0 and 1. The caller relies on this when it
            // maps a saved bank of 1 to User and anything else to Preset.
            PartView_Bank07ComboBox.Items.Add("Preset");
            PartView_Bank07ComboBox.Items.Add("User");

            #region テキストファイル fix

            // GM2 is offered only for types above 2. When present it sits at index 2, ahead of
            // every expansion bank.
            if (Sav_PartPara[6].Tone_Type > 2)
            {
                PartView_Bank07ComboBox.Items.Add("GM2");
            }
            #region AW
            // Each VSlot entry must be at least five characters long, because its first five
            // characters are compared. Banks come out in the order of these loops, not in slot
            // order. For example, with VSlot[0] = "SRX03…" and VSlot[1] = "SRX01…" under type 3,
            // SRX01 is listed first.
            for (int i = 0; i <= 3; i++)
            {
                // The rules match the part-6 tone switch. ExSN1 to ExSN5 appear only for type 0,
                // and ExSN6 only for type 2. SRX01, 03, 05, 06, 07, 08, 09 and ExPCM appear for
                // types 3 and 4. SRX02, 04, 10, 11 and 12 appear only for type 3.
                if (VSlot[i].Substring(0, 5) == "ExSN1" && Sav_PartPara[6].Tone_Type == 0)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }

                if (VSlot[i].Substring(0, 5) == "ExSN6" && Sav_PartPara[6].Tone_Type == 2)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
                if (VSlot[i].Substring(0, 5) == "SRX01" && Sav_PartPara[6].Tone_Type > 2)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
            }

            // These loops match one family per pass, except where two families that never share a
            // type are tested together. An expansion installed in several slots is added once per
            // matching slot.
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN2" && Sav_PartPara[6].Tone_Type == 0)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
                if (VSlot[i].Substring(0, 5) == "SRX02" && Sav_PartPara[6].Tone_Type == 3)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN3" && Sav_PartPara[6].Tone_Type == 0)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
                if (VSlot[i].Substring(0, 5) == "SRX03" && Sav_PartPara[6].Tone_Type > 2)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN4" && Sav_PartPara[6].Tone_Type == 0)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
                if (VSlot[i].Substring(0, 5) == "SRX04" && Sav_PartPara[6].Tone_Type == 3)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExSN5" && Sav_PartPara[6].Tone_Type == 0)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
                if (VSlot[i].Substring(0, 5) == "SRX05" && Sav_PartPara[6].Tone_Type > 2)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX06" && Sav_PartPara[6].Tone_Type > 2)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX07" && Sav_PartPara[6].Tone_Type > 2)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX08" && Sav_PartPara[6].Tone_Type > 2)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX09" && Sav_PartPara[6].Tone_Type > 2)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
            }
            // SRX10, SRX11 and SRX12 are tested with == 3, so they are left out for type 4. This
            // matches the type-4 table set, which has no entries for them.
            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX10" && Sav_PartPara[6].Tone_Type == 3)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX11" && Sav_PartPara[6].Tone_Type == 3)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "SRX12" && Sav_PartPara[6].Tone_Type == 3)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (VSlot[i].Substring(0, 5) == "ExPCM" && Sav_PartPara[6].Tone_Type > 2)
                {
                    PartView_Bank07ComboBox.Items.Add(VSlot[i]);
                }
            }
            #endregion
            #endregion

            // The guard is dropped before the caller sets SelectedIndex, so that selection is
            // processed as a normal bank change.
            SetFlag = false;
        }

        /// <summary>
        /// Handles a type change for part index 6. The new type is saved and mirrored to the main
        /// editor when needed, the banks are rebuilt and a bank is chosen, and then a program
        /// change is sent.
        /// </summary>
        private void PartView_Type07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Unlike the part-6 bank and tone handlers, this write is not guarded by SetFlag or
            // ParaDataSetFlag. Every selection change here updates Tone_Type.
            Sav_PartPara[6].Tone_Type = (byte)PartView_Type07ComboBox.SelectedIndex;
            if (Sav_StudioSetPara.SelectedPart == 6)//今EditしているTOneのPartならば
            {
                // ToneTypeSetFlag is raised around the assignment so that ToneTypeComboBox's own
                // handler can tell the change came from this part view.
                ToneTypeSetFlag = true;
                ToneTypeComboBox.SelectedIndex = PartView_Type07ComboBox.SelectedIndex;
                ToneTypeSetFlag = false;
            }
            // Tone_Type must already be updated at this point, because the rebuild reads it from
            // Sav_PartPara[6].
            PertView_Bank07Setup();

            // Only a saved bank of 1 (User) is kept. Any other saved bank falls back to Preset at
            // index 0. For example, a saved bank of 2 selects Preset, because index 2 may be GM2
            // or an expansion depending on the new type.
            if (Sav_PartPara[6].Tone_Bank == 1)
            { PartView_Bank07ComboBox.SelectedIndex = 1; }
            else
            { PartView_Bank07ComboBox.SelectedIndex = 0; }

            // Refreshes the voice editor tabs only when part index 6 is the part being edited,
            // after the type and bank are in place.
            if (Sav_StudioSetPara.SelectedPart == 6)
            {
                VoiceEditorTabEnable();
            }
            // Sends the program change with whatever tone index the part-7 tone combo holds after
            // the bank selection above. The bank's display string goes to ProgChange, along with
            // part index 6.
            ProgChange(PartView_Type07ComboBox.SelectedIndex, PartView_Bank07ComboBox.SelectedValue.ToString(), PartView_ToneNum07ComboBox.SelectedIndex, 6);
        }
    }
}
