/*
 * Lets the user pick the tone for two parts in the part view. For the part stored in
 * Sav_PartPara[6], choosing a bank refills the tone list from PresetToneTable or UserToneTable,
 * chosen by tone type and bank name. Choosing a tone then stores it and calls ProgChange. For
 * Sav_PartPara[7], choosing a tone type stores it, rebuilds the bank list from the four VSlot
 * strings, selects Preset or User, and calls ProgChange. SetFlag and ParaDataSetFlag are shared
 * with the rest of MainWindow: while either is set, the handlers here skip their writes to
 * Sav_PartPara, and SetFlag also stops the tone handler from sending a program change.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    public partial class MainWindow : Window, IDisposable
    {

        /// <summary>
        /// Rebuilds the tone list for element 6 of Sav_PartPara whenever its bank changes, then
        /// reselects the saved tone. The type combo's SelectedIndex and the bank combo's display
        /// text together pick exactly one table row. A bank name not listed under the current type
        /// leaves the tone list empty.
        /// </summary>
        private void PartView_Bank07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // When SetFlag is already set on entry, the rebuild is skipped. The block at the end
            // still runs and can clear SetFlag.
            if (!SetFlag)
            {
                // Raised before the tone list is cleared. Clearing the list drops its selection
                // and raises the tone combo's SelectionChanged, and that handler returns early
                // while SetFlag is true, so no program change is sent for the emptied list.
                SetFlag = true;
                // While ParaDataSetFlag is set, the stored bank is left as it is and only the list
                // is rebuilt. Otherwise the new bank index is written back as a byte.
                if (!ParaDataSetFlag)
                {
                    Sav_PartPara[6].Tone_Bank = (byte)PartView_Bank07ComboBox.SelectedIndex;
                }
                // The old tone entries are always removed, so the list holds only the rows of the
                // newly chosen bank.
                PartView_ToneNum07ComboBox.Items.Clear();
                // "Preset" for type N reads PresetToneTable[N], and "User" reads UserToneTable[N +
                // 1]. For example, type 2 with "User" fills from UserToneTable[3]. Expansion banks
                // use PresetToneTable rows 7 to 33.
                switch (PartView_Type07ComboBox.SelectedIndex)
                {
                    case 0:
                        // The bank is matched by its full display text, so the strings placed in
                        // the bank combo must equal these labels exactly. Any other text adds
                        // nothing.
                        switch (PartView_Bank07ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                // Each row is copied item by item. The loop bound is the LINQ
                                // count of the row, so an empty row leaves the list empty.
                                for (int i = 0; i < PresetToneTable[0].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[0][i]);
                                }
                                break;
                            case "User":
                                // User rows are offset by one from the type index. Type 0 reads
                                // UserToneTable[1], not UserToneTable[0].
                                for (int i = 0; i < UserToneTable[1].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(UserToneTable[1][i]);
                                }
                                break;
                            // The five expansion banks under type 0 map in order to
                            // PresetToneTable rows 7 through 11.
                            case "ExSN1: Ethnic":
                                for (int i = 0; i < PresetToneTable[7].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[7][i]);
                                }
                                break;
                            case "ExSN2: Wood Winds":
                                for (int i = 0; i < PresetToneTable[8].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[8][i]);
                                }
                                break;
                            case "ExSN3: Session":
                                for (int i = 0; i < PresetToneTable[9].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[9][i]);
                                }
                                break;
                            case "ExSN4: A.Guitar":
                                for (int i = 0; i < PresetToneTable[10].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[10][i]);
                                }
                                break;
                            case "ExSN5: Brass":
                                for (int i = 0; i < PresetToneTable[11].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[11][i]);
                                }
                                break;
                        }
                        break;
                    // Type 1 offers only Preset (PresetToneTable[1]) and User (UserToneTable[2]).
                    case 1:
                        switch (PartView_Bank07ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[1].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[1][i]);
                                }
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[2].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(UserToneTable[2][i]);
                                }
                                break;
                        }
                        break;
                    // Type 2 adds one expansion bank, "ExSN6: SFX", read from PresetToneTable[12].
                    case 2:
                        switch (PartView_Bank07ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[2].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[2][i]);
                                }
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[3].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(UserToneTable[3][i]);
                                }
                                break;
                            case "ExSN6: SFX":
                                for (int i = 0; i < PresetToneTable[12].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[12][i]);
                                }
                                break;
                        }
                        break;
                    // Type 3 has the longest bank list. Most of its expansion banks share a name
                    // with a type 4 bank but read the row just below it, for example SRX01 reads
                    // row 13 here and row 14 under type 4.
                    case 3:
                        switch (PartView_Bank07ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[3].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[3][i]);
                                }
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[4].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(UserToneTable[4][i]);
                                }
                                break;
                            // GM2 is offered only for types 3 and 4, reading PresetToneTable[5]
                            // and [6]. This matches PertView_Bank08Setup, which adds GM2 only when
                            // the type is above 2.
                            case "GM2":
                                for (int i = 0; i < PresetToneTable[5].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[5][i]);
                                }
                                break;
                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[13].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[13][i]);
                                }
                                break;
                            // SRX02 has a single row, 15, and no type 4 counterpart. The same
                            // holds for SRX04, SRX10, SRX11 and SRX12, which is why rows 18, 29,
                            // 30 and 31 have no neighbour used by type 4.
                            case "SRX02: Concert Piano":
                                for (int i = 0; i < PresetToneTable[15].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[15][i]);
                                }
                                break;
                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[16].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[16][i]);
                                }
                                break;
                            case "SRX04: Symphonique Strings":
                                for (int i = 0; i < PresetToneTable[18].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[18][i]);
                                }
                                break;
                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[19].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[19][i]);
                                }
                                break;
                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[21].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[21][i]);
                                }
                                break;
                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[23].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[23][i]);
                                }
                                break;
                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[25].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[25][i]);
                                }
                                break;
                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[27].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[27][i]);
                                }
                                break;
                            case "SRX10: Big Brass Ensemble":
                                for (int i = 0; i < PresetToneTable[29].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[29][i]);
                                }
                                break;
                            case "SRX11: Complete Piano":
                                for (int i = 0; i < PresetToneTable[30].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[30][i]);
                                }
                                break;
                            case "SRX12: Classic EPs":
                                for (int i = 0; i < PresetToneTable[31].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[31][i]);
                                }
                                break;
                            // ExPCM takes the last row under type 3 (32). Its type 4 counterpart
                            // is row 33.
                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[32].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[32][i]);
                                }
                                break;
                        }
                        break;
                    // Type 4 lists only the banks that also have a type 4 row: GM2, SRX01, SRX03,
                    // SRX05 to SRX09 and ExPCM.
                    case 4:
                        switch (PartView_Bank07ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[4].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[4][i]);
                                }
                                break;
                            case "User":
                                for (int i = 0; i < UserToneTable[5].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(UserToneTable[5][i]);
                                }
                                break;
                            case "GM2":
                                for (int i = 0; i < PresetToneTable[6].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[6][i]);
                                }
                                break;
                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[14].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[14][i]);
                                }
                                break;
                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[17].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[17][i]);
                                }
                                break;
                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[20].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[20][i]);
                                }
                                break;
                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[22].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[22][i]);
                                }
                                break;
                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[24].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[24][i]);
                                }
                                break;
                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[26].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[26][i]);
                                }
                                break;
                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[28].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[28][i]);
                                }
                                break;
                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[33].Count<string>(); i++)
                                {
                                    PartView_ToneNum07ComboBox.Items.Add(PresetToneTable[33][i]);
                                }
                                break;
                        }
                        break;
                }
            }
            // While BankComboBoxInitFlag is set, SetFlag stays true after the rebuild and no tone
            // is selected. Otherwise SetFlag is cleared first, so the selection set below reaches
            // the tone handler as a normal change.
            if (!BankComboBoxInitFlag)
            {
                SetFlag = false;
                // Clamps the saved tone to the new list. With 128 entries and a saved tone of 200,
                // index 127 is selected. With an empty list the bound is -1, so the selection
                // becomes -1 for any non-negative saved tone.
                if (Sav_PartPara[6].Tone_Tone > PartView_ToneNum07ComboBox.Items.Count - 1)
                {
                    PartView_ToneNum07ComboBox.SelectedIndex = PartView_ToneNum07ComboBox.Items.Count - 1;
                }
                else
                {
                    // Because SetFlag is already false, this assignment raises the tone handler
                    // when the index actually changes. That handler then stores the tone and sends
                    // the program change, unless ParaDataSetFlag is set.
                    PartView_ToneNum07ComboBox.SelectedIndex = (int)Sav_PartPara[6].Tone_Tone;
                }
                // The voice editor tabs are refreshed only when part index 6 is the one selected
                // in the studio set.
                if (Sav_StudioSetPara.SelectedPart == 6)
                {
                    VoiceEditorTabEnable();
                }
            }
        }

        /// <summary>
        /// Turns a user tone choice for element 6 into a stored value and a program change.
        /// Selections made while lists are rebuilt or parameters are loaded are ignored, because
        /// either flag being set blocks both steps.
        /// </summary>
        private void PartView_ToneNum07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(SetFlag || ParaDataSetFlag))
            {
                // The list position is stored directly as the tone number, so it must follow the
                // table order used to fill the list.
                Sav_PartPara[6].Tone_Tone = (short)PartView_ToneNum07ComboBox.SelectedIndex;
                // ProgChange gets the type index, the bank's display text, the tone index and the
                // part index 6. The bank is passed as text, the same labels the tone list was
                // filled from.
                ProgChange(PartView_Type07ComboBox.SelectedIndex, PartView_Bank07ComboBox.SelectedValue.ToString(), PartView_ToneNum07ComboBox.SelectedIndex, 6);
            }
        }

        /// <summary>
        /// Rebuilds the bank list for element 7 from its stored tone type and the four VSlot
        /// strings. Preset and User are always first, then GM2, then each loaded expansion whose
        /// first five characters match a bank allowed for that type.
        /// </summary>
        private void PertView_Bank08Setup()
        {
            // Held true for the whole rebuild, because clearing and adding items can raise the
            // bank combo's SelectionChanged.
            SetFlag = true;
            PartView_Bank08ComboBox.Items.Clear();
            PartView_Bank08ComboBox.Items.Add("Preset");
            PartView_Bank08ComboBox.Items.Add("User");
            // GM2 is added only for types 3 and 4, the two types whose tone tables have a GM2 row.
            if (Sav_PartPara[7].Tone_Type > 2)
            {
                PartView_Bank08ComboBox.Items.Add("GM2");
            }
            // Each loop scans all four slots for one or two prefixes, so the banks come out in
            // prefix order whatever slot they sit in. Every VSlot entry must be at least five
            // characters long, or Substring throws ArgumentOutOfRangeException.
            for (int i = 0; i <= 3; i++)
            {
                // The whole slot string is added as the item, not just the prefix. The tone-list
                // code matches that full text, for example "ExSN1: Ethnic".
                if ((VSlot[i].Substring(0, 5) == "ExSN1") && (Sav_PartPara[7].Tone_Type == 0))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
                // ExSN6 is the only expansion offered for type 2.
                if ((VSlot[i].Substring(0, 5) == "ExSN6") && (Sav_PartPara[7].Tone_Type == 2))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
                // The comparisons use ">" or "==" on purpose. SRX01 is offered for types 3 and 4,
                // while SRX02 below requires type 3 exactly.
                if ((VSlot[i].Substring(0, 5) == "SRX01") && (Sav_PartPara[7].Tone_Type > 2))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
            }
            // Pairs ExSN2 (type 0) with SRX02 (type 3 only). For example, with type 3 and a slot
            // holding "SRX02: Concert Piano", that bank follows any SRX01 entry.
            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "ExSN2") && (Sav_PartPara[7].Tone_Type == 0))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
                if ((VSlot[i].Substring(0, 5) == "SRX02") && (Sav_PartPara[7].Tone_Type == 3))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "ExSN3") && (Sav_PartPara[7].Tone_Type == 0))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
                if ((VSlot[i].Substring(0, 5) == "SRX03") && (Sav_PartPara[7].Tone_Type > 2))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "ExSN4") && (Sav_PartPara[7].Tone_Type == 0))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
                if ((VSlot[i].Substring(0, 5) == "SRX04") && (Sav_PartPara[7].Tone_Type == 3))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "ExSN5") && (Sav_PartPara[7].Tone_Type == 0))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
                if ((VSlot[i].Substring(0, 5) == "SRX05") && (Sav_PartPara[7].Tone_Type > 2))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
            }
            // From here on only SRX and ExPCM prefixes remain, so type 0 gets no further banks.
            // Types 3 and 4 share SRX06 to SRX09.
            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX06") && (Sav_PartPara[7].Tone_Type > 2))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX07") && (Sav_PartPara[7].Tone_Type > 2))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX08") && (Sav_PartPara[7].Tone_Type > 2))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX09") && (Sav_PartPara[7].Tone_Type > 2))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
            }
            // SRX10, SRX11 and SRX12 are added only for type 3, matching the tone tables, where
            // these banks have no type 4 row.
            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX10") && (Sav_PartPara[7].Tone_Type == 3))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX11") && (Sav_PartPara[7].Tone_Type == 3))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX12") && (Sav_PartPara[7].Tone_Type == 3))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
            }
            // ExPCM is last in the list and is offered for both types 3 and 4.
            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "ExPCM") && (Sav_PartPara[7].Tone_Type > 2))
                {
                    PartView_Bank08ComboBox.Items.Add(VSlot[i]);
                }
            }
            // Cleared before the caller sets the bank selection, so that selection is handled as a
            // normal change.
            SetFlag = false;
        }

        /// <summary>
        /// Handles a tone type change for element 7. It stores the type, mirrors it to the voice
        /// editor's type combo when this part is selected, rebuilds the banks, chooses a bank, and
        /// sends a program change. The steps run in this order because each one reads what the
        /// previous one wrote.
        /// </summary>
        private void PartView_Type08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stored before PertView_Bank08Setup runs, because that method decides which banks to
            // offer from this stored value.
            Sav_PartPara[7].Tone_Type = (byte)PartView_Type08ComboBox.SelectedIndex;
            if (Sav_StudioSetPara.SelectedPart == 7)
            {
                // ToneTypeSetFlag is true only while ToneTypeComboBox is changed from here, so its
                // handler runs with the flag raised during this mirrored change.
                ToneTypeSetFlag = true;
                ToneTypeComboBox.SelectedIndex = PartView_Type08ComboBox.SelectedIndex;
                ToneTypeSetFlag = false;
            }
            // Rebuilding clears the bank list, so any earlier bank selection is gone after this
            // call.
            PertView_Bank08Setup();
            // Only User is kept by index. Any other stored bank falls back to Preset, because
            // expansion banks may not exist under the new type. For example, a stored bank of 3
            // becomes index 0.
            if (Sav_PartPara[7].Tone_Bank == 1)
            {
                // The list was just cleared, so this assignment is a real change and raises the
                // bank combo's SelectionChanged.
                PartView_Bank08ComboBox.SelectedIndex = 1;
            }
            else
            {
                PartView_Bank08ComboBox.SelectedIndex = 0;
            }
            // The voice editor tabs are refreshed only when part index 7 is the one selected.
            if (Sav_StudioSetPara.SelectedPart == 7)
            {
                VoiceEditorTabEnable();
            }
            // Sent after the bank has been chosen, so the program change uses the bank's display
            // text and whatever tone index the tone combo holds at that point.
            ProgChange(PartView_Type08ComboBox.SelectedIndex, PartView_Bank08ComboBox.SelectedValue.ToString(), PartView_ToneNum08ComboBox.SelectedIndex, 7);
        }
    }
}
