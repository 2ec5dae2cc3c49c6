/*
 * Keeps the part 5 and part 6 tone pickers in step with the saved part parameters and sends
 * program changes. For part 5, a bank choice rebuilds the tone list from a PresetToneTable or
 * UserToneTable row picked by type and bank label. It then restores the saved tone index, and that
 * selection in turn stores the tone and calls ProgChange. For part 6, a type choice stores the
 * type and mirrors it to ToneTypeComboBox when part 6 is selected. It then rebuilds the bank list
 * from the VSlot labels, restores Preset or User, and calls ProgChange. SetFlag is the shared
 * guard: while it is true, selection changes raised by clearing and refilling lists are kept from
 * writing Sav_PartPara or sending program changes.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Win32; // SaveFileDialog, OpenFileDialog


namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {


        // Master Tone list

        private void PartView_Bank05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SetFlag also works as a re-entry guard: when it is already true on entry, the tone
            // list is left untouched and only the restore step at the bottom can run.
            if (SetFlag == false)
            {
                // Raised before Items.Clear, because clearing drops the tone selection to -1 and
                // raises the tone combo's SelectionChanged; with SetFlag true that handler neither
                // overwrites Sav_PartPara[4].Tone_Tone with -1 nor sends ProgChange.
                SetFlag = true;

                // While ParaDataSetFlag is set, the list is still rebuilt but the saved bank value
                // is left as it was.
                if (ParaDataSetFlag == false)
                {
                    // Index 4 is part 5. The bank is saved as a list position, so its meaning
                    // depends on how the bank list was built; in an unchecked context a
                    // SelectedIndex of -1 (no selection) wraps to 255 under the byte cast.
                    Sav_PartPara[4].Tone_Bank = (byte)PartView_Bank05ComboBox.SelectedIndex;
                }

                // Every branch below adds to this now empty list; a label with no matching case
                // leaves it empty, which the clamp at the bottom turns into no selection.
                PartView_ToneNum05ComboBox.Items.Clear();

                // Row rule: for "Preset" the PresetToneTable row equals the type index, and for
                // "User" the UserToneTable row is the type index plus one; other labels map to
                // fixed rows, with types 3 and 4 using neighbouring rows for the same label.
                // Example: "SRX05: Supreme Dance" reads row 19 for type 3 and row 20 for type 4.
                switch (PartView_Type05ComboBox.SelectedIndex)
                {
                    case 0: // PCM Synth Tone
                        // Matching is on the exact label text, so these strings must equal the
                        // items put in the bank list, including the full slot labels that the bank
                        // setup copies from VSlot.
                        switch (PartView_Bank05ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                // Copies the row item by item, so a tone's combo index equals its
                                // row index, and that index is what gets saved as Tone_Tone.
                                for (int i = 0; i < PresetToneTable[0].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[0][i]);
                                }
                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[1].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(UserToneTable[1][i]);
                                }
                                break;

                            case "ExSN1: Ethnic":
                                for (int i = 0; i < PresetToneTable[7].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[7][i]);
                                }
                                break;

                            case "ExSN2: Wood Winds":
                                for (int i = 0; i < PresetToneTable[8].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[8][i]);
                                }
                                break;

                            case "ExSN3: Session":
                                for (int i = 0; i < PresetToneTable[9].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[9][i]);
                                }
                                break;

                            case "ExSN4: A.Guitar":
                                for (int i = 0; i < PresetToneTable[10].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[10][i]);
                                }
                                break;

                            case "ExSN5: Brass":
                                for (int i = 0; i < PresetToneTable[11].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[11][i]);
                                }
                                break;

                            default:
                                break;
                        }
                        break;

                    // Only Preset and User are handled for type 1, consistent with
                    // PertView_Bank06Setup adding no slot labels when the type is 1.
                    case 1: // PCM Drum Kit
                        switch (PartView_Bank05ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[1].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[1][i]);
                                }
                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[2].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(UserToneTable[2][i]);
                                }
                                break;

                            default:
                                break;
                        }
                        break;

                    // The ExSN6 label, row 12, is the only slot label handled for type 2; the bank
                    // setup likewise offers only ExSN6 for this type.
                    case 2: // PCM SFX Kit
                        switch (PartView_Bank05ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[2].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[2][i]);
                                }
                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[3].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(UserToneTable[3][i]);
                                }
                                break;

                            case "ExSN6: SFX":
                                for (int i = 0; i < PresetToneTable[12].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[12][i]);
                                }
                                break;

                            default:
                                break;
                        }
                        break;

                    case 3: // Multi PCM
                        switch (PartView_Bank05ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[3].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[3][i]);
                                }
                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[4].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(UserToneTable[4][i]);
                                }
                                break;

                            // GM2 uses row 5 for type 3 and row 6 for type 4; the bank setup
                            // offers this label only when the type is above 2.
                            case "GM2":
                                for (int i = 0; i < PresetToneTable[5].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[5][i]);
                                }
                                break;

                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[13].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[13][i]);
                                }
                                break;

                            case "SRX02: Concert Piano":
                                for (int i = 0; i < PresetToneTable[15].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[15][i]);
                                }
                                break;

                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[16].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[16][i]);
                                }
                                break;

                            case "SRX04: Symphonique Strings":
                                for (int i = 0; i < PresetToneTable[18].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[18][i]);
                                }
                                break;

                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[19].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[19][i]);
                                }
                                break;

                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[21].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[21][i]);
                                }
                                break;

                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[23].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[23][i]);
                                }
                                break;

                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[25].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[25][i]);
                                }
                                break;

                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[27].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[27][i]);
                                }
                                break;

                            case "SRX10: Big Brass Ensemble":
                                for (int i = 0; i < PresetToneTable[29].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[29][i]);
                                }
                                break;

                            case "SRX11: Complete Piano":
                                for (int i = 0; i < PresetToneTable[30].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[30][i]);
                                }
                                break;

                            case "SRX12: Classic EPs":
                                for (int i = 0; i < PresetToneTable[31].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[31][i]);
                                }
                                break;

                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[32].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[32][i]);
                                }
                                break;

                            default:
                                break;
                        }
                        break;

                    // Type 4 handles fewer labels than type 3: the SRX02, SRX04 and SRX10 to SRX12
                    // labels have no case here, matching PertView_Bank06Setup, which offers those
                    // labels only when the type equals 3.
                    case 4: // Multi PCM
                        switch (PartView_Bank05ComboBox.SelectedValue.ToString())
                        {
                            case "Preset":
                                for (int i = 0; i < PresetToneTable[4].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[4][i]);
                                }
                                break;

                            case "User":
                                for (int i = 0; i < UserToneTable[5].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(UserToneTable[5][i]);
                                }
                                break;

                            case "GM2":
                                for (int i = 0; i < PresetToneTable[6].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[6][i]);
                                }
                                break;

                            case "SRX01: Dynamic Drum Kits":
                                for (int i = 0; i < PresetToneTable[14].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[14][i]);
                                }
                                break;

                            case "SRX03: Studio SRX":
                                for (int i = 0; i < PresetToneTable[17].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[17][i]);
                                }
                                break;

                            case "SRX05: Supreme Dance":
                                for (int i = 0; i < PresetToneTable[20].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[20][i]);
                                }
                                break;

                            case "SRX06: Complete Orchestra":
                                for (int i = 0; i < PresetToneTable[22].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[22][i]);
                                }
                                break;

                            case "SRX07: Ultimate Keys":
                                for (int i = 0; i < PresetToneTable[24].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[24][i]);
                                }
                                break;

                            case "SRX08: Platinum Trax":
                                for (int i = 0; i < PresetToneTable[26].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[26][i]);
                                }
                                break;

                            case "SRX09: World Collection":
                                for (int i = 0; i < PresetToneTable[28].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[28][i]);
                                }
                                break;

                            case "ExPCM: HQ GM2+HQ PCM":
                                for (int i = 0; i < PresetToneTable[33].Count(); i++)
                                {
                                    PartView_ToneNum05ComboBox.Items.Add(PresetToneTable[33][i]);
                                }
                                break;

                            default:
                                break;
                        }
                        break;

                    default:
                        break;
                }
            }

            // Runs whether or not the list was rebuilt above. When BankComboBoxInitFlag is set, no
            // tone is selected and SetFlag keeps its current value, including the true set above,
            // so the tone handler stays inactive until other code lowers it.
            if (BankComboBoxInitFlag == false)
            {
                // Lowered before choosing the tone so that the selection below does reach the tone
                // handler, which stores Tone_Tone and calls ProgChange unless ParaDataSetFlag is
                // set.
                SetFlag = false;
                // Clamps the saved tone to the new list: with 128 items, a saved Tone_Tone of 130
                // selects index 127. With an empty list, Count - 1 is -1, which leaves nothing
                // selected.
                if (Sav_PartPara[4].Tone_Tone > (PartView_ToneNum05ComboBox.Items.Count - 1))
                {
                    PartView_ToneNum05ComboBox.SelectedIndex = PartView_ToneNum05ComboBox.Items.Count-1;
                }
                else
                {
                    PartView_ToneNum05ComboBox.SelectedIndex = Sav_PartPara[4].Tone_Tone;
                }
                // VoiceEditorTabEnable is called only when the studio set's selected part is this
                // one, index 4.
                if (Sav_StudioSetPara.SelectedPart == 4) { VoiceEditorTabEnable(); }
            }
        }

        /**************************************************************************/

        private void PartView_ToneNum05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both flags must be clear: SetFlag is true while a list is being cleared and
            // refilled, and ParaDataSetFlag keeps selection changes from being written back or
            // sent.
            if ((SetFlag == false) && (ParaDataSetFlag == false))
            {
                // Saved as a list position in a short; the bank handler reuses it as the index to
                // restore, clamped to the list length.
                Sav_PartPara[4].Tone_Tone = (short)PartView_ToneNum05ComboBox.SelectedIndex;
                // Passes the type index, the bank as its label text rather than its index, the
                // tone index and part index 4.
                ProgChange(PartView_Type05ComboBox.SelectedIndex, PartView_Bank05ComboBox.SelectedValue.ToString(), PartView_ToneNum05ComboBox.SelectedIndex, 4);
            }
        }

        /**************************************************************************/

        private void PertView_Bank06Setup()
        {
            // Held true for the whole rebuild so that handlers checking SetFlag ignore the
            // selection changes raised by Clear and Add; it is lowered again at the end, so the
            // caller sets the selection after this returns.
            SetFlag = true;

            PartView_Bank06ComboBox.Items.Clear();
            // Preset and User are always items 0 and 1. PartView_Type06ComboBox_SelectionChanged
            // relies on this when it restores only those two positions.
            PartView_Bank06ComboBox.Items.Add("Preset");
            PartView_Bank06ComboBox.Items.Add("User");

            // GM2 therefore sits at index 2 for types 3 and 4, which pushes any slot labels to
            // index 3 onward.
            if (Sav_PartPara[5].Tone_Type > 2)   // PCM TYPE = 0... Multi = 3 or 4
            {
                PartView_Bank06ComboBox.Items.Add("GM2");  // "GM2" is only for Multi
            }

            // Each loop scans all four VSlot entries for one or two prefixes, so labels are added
            // in prefix order, not slot order. Example: type 3 with VSlot[0] starting "SRX05" and
            // VSlot[1] starting "SRX01" gives Preset, User, GM2, the SRX01 label, then the SRX05
            // label.
            for (int i = 0; i <= 3; i++)
            {
                // The first five characters of a slot label decide its family, and the full label
                // is added. Type 0 takes ExSN1 to ExSN5, type 2 takes only ExSN6, and types above
                // 2 take the SRX and ExPCM prefixes; type 1 gets none.
                if ((VSlot[i].Substring(0, 5) == "ExSN1") && (Sav_PartPara[5].Tone_Type == 0))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
                if ((VSlot[i].Substring(0, 5) == "ExSN6") && (Sav_PartPara[5].Tone_Type == 2))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }

                if ((VSlot[i].Substring(0, 5) == "SRX01") && (Sav_PartPara[5].Tone_Type > 2))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "ExSN2") && (Sav_PartPara[5].Tone_Type == 0))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
                // SRX02 is offered only when the type equals 3, as are SRX04, SRX10, SRX11 and
                // SRX12, so type 4 never lists them.
                if ((VSlot[i].Substring(0, 5) == "SRX02") && (Sav_PartPara[5].Tone_Type == 3))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "ExSN3") && (Sav_PartPara[5].Tone_Type == 0))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
                if ((VSlot[i].Substring(0, 5) == "SRX03") && (Sav_PartPara[5].Tone_Type > 2))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "ExSN4") && (Sav_PartPara[5].Tone_Type == 0))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
                if ((VSlot[i].Substring(0, 5) == "SRX04") && (Sav_PartPara[5].Tone_Type == 3))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "ExSN5") && (Sav_PartPara[5].Tone_Type == 0))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
                if ((VSlot[i].Substring(0, 5) == "SRX05") && (Sav_PartPara[5].Tone_Type > 2))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX06") && (Sav_PartPara[5].Tone_Type > 2))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX07") && (Sav_PartPara[5].Tone_Type > 2))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX08") && (Sav_PartPara[5].Tone_Type > 2))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX09") && (Sav_PartPara[5].Tone_Type > 2))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX10") && (Sav_PartPara[5].Tone_Type == 3))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX11") && (Sav_PartPara[5].Tone_Type == 3))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if ((VSlot[i].Substring(0, 5) == "SRX12") && (Sav_PartPara[5].Tone_Type == 3))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                // ExPCM is checked last, so for types 3 and 4 it follows every SRX label in the
                // list.
                if ((VSlot[i].Substring(0, 5) == "ExPCM") && (Sav_PartPara[5].Tone_Type > 2))
                {
                    PartView_Bank06ComboBox.Items.Add(VSlot[i]);
                }
            }

            // Nothing is selected at this point, since Clear removed the selection and Add does
            // not make one.
            SetFlag = false;
        }

        /**************************************************************************/

        private void PartView_Type06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stored first because PertView_Bank06Setup reads Sav_PartPara[5].Tone_Type to decide
            // which banks to list; index 5 is part 6.
            Sav_PartPara[5].Tone_Type = (byte)PartView_Type06ComboBox.SelectedIndex;

            if (Sav_StudioSetPara.SelectedPart == 5)
            {
                // ToneTypeSetFlag brackets the mirrored selection so that code checking it can
                // tell the change was made from here.
                ToneTypeSetFlag = true;

                ToneTypeComboBox.SelectedIndex = PartView_Type06ComboBox.SelectedIndex;

                ToneTypeSetFlag = false;
            }

            PertView_Bank06Setup();

            // Only positions 0 and 1 hold the same banks in every list, so a saved bank of 1
            // restores User, and any other value falls back to Preset. Example: a saved Tone_Bank
            // of 3 becomes 0. SetFlag is already false again here, so this selection reaches the
            // bank combo's handler.
            if (Sav_PartPara[5].Tone_Bank == 1)
            {
                PartView_Bank06ComboBox.SelectedIndex = 1;
            }
            else
            {
                PartView_Bank06ComboBox.SelectedIndex = 0;
            }

            // As for part 5, the voice editor tabs are refreshed only when part 6 is the selected
            // part.
            if (Sav_StudioSetPara.SelectedPart == 5) { VoiceEditorTabEnable(); }

            // Unlike the part 5 tone handler, this call is not guarded by SetFlag or
            // ParaDataSetFlag, so every type change sends a program change for part index 5. The
            // tone index is read after the bank selection above has been made.
            ProgChange(PartView_Type06ComboBox.SelectedIndex, PartView_Bank06ComboBox.SelectedValue.ToString(), PartView_ToneNum06ComboBox.SelectedIndex, 5);
        }
    }
}
