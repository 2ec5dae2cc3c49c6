/*
 * Handles part-view selections for part slots 9 and 10 of Sav_PartPara. A bank change on slot 9
 * refills its tone-number list from the preset or user tables, chosen by tone type and bank name.
 * It then reselects the saved tone, clamped to the list. A tone-number change stores the index and
 * sends ProgChange. A type change on slot 10 stores the type, rebuilds the bank list from the type
 * and the VSlot entries, picks Preset or User, and sends ProgChange. SetFlag, ParaDataSetFlag and
 * BankComboBoxInitFlag decide whether handlers write saved data or act on the selection changes
 * they raise themselves.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {


        private void PartView_Bank10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The tone list is rebuilt only when SetFlag is clear on entry. Raising it before
            // Items.Clear means any SelectionChanged fired by clearing or refilling the tone list
            // is ignored by the tone-number handler. That handler therefore neither overwrites
            // Tone_Tone nor sends ProgChange.
            if (!SetFlag)
            {
                SetFlag = true;
                // While ParaDataSetFlag is set, the saved bank is not overwritten from the combo
                // box.
                if (!ParaDataSetFlag)
                {
                    Sav_PartPara[9].Tone_Bank = (byte)PartView_Bank10ComboBox.SelectedIndex;
                }
                PartView_ToneNum10ComboBox.Items.Clear();

                string[] tones = null;
                // The outer switch picks a group by tone type index and the inner one by the
                // bank's display text. PresetToneTable indices interleave between types 3 and 4,
                // for example SRX01 gives 13 for type 3 and 14 for type 4. A name not listed for
                // the type, such as "GM2" under type 1, leaves tones null and the tone list empty.
                switch (PartView_Type10ComboBox.SelectedIndex)
                {
                    case 0:
                        switch (PartView_Bank10ComboBox.SelectedValue.ToString())
                        {
                            case "Preset": tones = PresetToneTable[0]; break;
                            case "User": tones = UserToneTable[1]; break;
                            case "ExSN1: Ethnic": tones = PresetToneTable[7]; break;
                            case "ExSN2: Wood Winds": tones = PresetToneTable[8]; break;
                            case "ExSN3: Session": tones = PresetToneTable[9]; break;
                            case "ExSN4: A.Guitar": tones = PresetToneTable[10]; break;
                            case "ExSN5: Brass": tones = PresetToneTable[11]; break;
                        }
                        break;
                    case 1:
                        switch (PartView_Bank10ComboBox.SelectedValue.ToString())
                        {
                            case "Preset": tones = PresetToneTable[1]; break;
                            case "User": tones = UserToneTable[2]; break;
                        }
                        break;
                    case 2:
                        switch (PartView_Bank10ComboBox.SelectedValue.ToString())
                        {
                            case "Preset": tones = PresetToneTable[2]; break;
                            case "User": tones = UserToneTable[3]; break;
                            case "ExSN6: SFX": tones = PresetToneTable[12]; break;
                        }
                        break;
                    case 3:
                        switch (PartView_Bank10ComboBox.SelectedValue.ToString())
                        {
                            case "Preset": tones = PresetToneTable[3]; break;
                            case "User": tones = UserToneTable[4]; break;
                            case "GM2": tones = PresetToneTable[5]; break;
                            case "SRX01: Dynamic Drum Kits": tones = PresetToneTable[13]; break;
                            case "SRX02: Concert Piano": tones = PresetToneTable[15]; break;
                            case "SRX03: Studio SRX": tones = PresetToneTable[16]; break;
                            case "SRX04: Symphonique Strings": tones = PresetToneTable[18]; break;
                            case "SRX05: Supreme Dance": tones = PresetToneTable[19]; break;
                            case "SRX06: Complete Orchestra": tones = PresetToneTable[21]; break;
                            case "SRX07: Ultimate Keys": tones = PresetToneTable[23]; break;
                            case "SRX08: Platinum Trax": tones = PresetToneTable[25]; break;
                            case "SRX09: World Collection": tones = PresetToneTable[27]; break;
                            case "SRX10: Big Brass Ensemble": tones = PresetToneTable[29]; break;
                            case "SRX11: Complete Piano": tones = PresetToneTable[30]; break;
                            case "SRX12: Classic EPs": tones = PresetToneTable[31]; break;
                            case "ExPCM: HQ GM2+HQ PCM": tones = PresetToneTable[32]; break;
                        }
                        break;
                    case 4:
                        switch (PartView_Bank10ComboBox.SelectedValue.ToString())
                        {
                            case "Preset": tones = PresetToneTable[4]; break;
                            case "User": tones = UserToneTable[5]; break;
                            case "GM2": tones = PresetToneTable[6]; break;
                            case "SRX01: Dynamic Drum Kits": tones = PresetToneTable[14]; break;
                            case "SRX03: Studio SRX": tones = PresetToneTable[17]; break;
                            case "SRX05: Supreme Dance": tones = PresetToneTable[20]; break;
                            case "SRX06: Complete Orchestra": tones = PresetToneTable[22]; break;
                            case "SRX07: Ultimate Keys": tones = PresetToneTable[24]; break;
                            case "SRX08: Platinum Trax": tones = PresetToneTable[26]; break;
                            case "SRX09: World Collection": tones = PresetToneTable[28]; break;
                            case "ExPCM: HQ GM2+HQ PCM": tones = PresetToneTable[33]; break;
                        }
                        break;
                }

                if (tones != null)
                {
                    for (int i = 0; i < tones.Count(); i++)
                    {
                        PartView_ToneNum10ComboBox.Items.Add(tones[i]);
                    }
                }
            }

            // SetFlag is cleared here even when it was already set on entry. While
            // BankComboBoxInitFlag is set, SetFlag stays true and no tone is selected.
            if (!BankComboBoxInitFlag)
            {
                SetFlag = false;
                // This clamps the saved tone to the new list. A Tone_Tone of 120 with 100 items
                // selects index 99. An empty list gives Count - 1 = -1, which clears the
                // selection. SetFlag is now false, so a changed index can reach the tone-number
                // handler, which stores it and sends ProgChange.
                if (Sav_PartPara[9].Tone_Tone > PartView_ToneNum10ComboBox.Items.Count - 1)
                {
                    PartView_ToneNum10ComboBox.SelectedIndex = PartView_ToneNum10ComboBox.Items.Count - 1;
                }
                else
                {
                    PartView_ToneNum10ComboBox.SelectedIndex = Sav_PartPara[9].Tone_Tone;
                }
                // The voice editor tab is refreshed only when slot 9 is the part being edited.
                if (Sav_StudioSetPara.SelectedPart == 9)
                {
                    VoiceEditorTabEnable();
                }
            }
        }

        private void PartView_ToneNum10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This acts only on user-driven changes. Both flags must be clear, so list rebuilding
            // and parameter loading do not store a tone or send a program change.
            if (!SetFlag && !ParaDataSetFlag)
            {
                Sav_PartPara[9].Tone_Tone = (short)PartView_ToneNum10ComboBox.SelectedIndex;
                // ProgChange gets the type index, the bank's display text, the tone index and slot
                // 9.
                ProgChange(PartView_Type10ComboBox.SelectedIndex, PartView_Bank10ComboBox.SelectedValue.ToString(), PartView_ToneNum10ComboBox.SelectedIndex, 9);
            }
        }

        private void PertView_Bank11Setup()
        {
            // SetFlag is held for the whole rebuild so handlers that check it skip work while
            // items are cleared and added.
            SetFlag = true;
            PartView_Bank11ComboBox.Items.Clear();
            PartView_Bank11ComboBox.Items.Add("Preset");
            PartView_Bank11ComboBox.Items.Add("User");
            var toneType = Sav_PartPara[10].Tone_Type;
            // Preset and User are always offered. GM2 is offered only for type indices above 2.
            if (toneType > 2)
            {
                PartView_Bank11ComboBox.Items.Add("GM2");
            }

            // This array sets the order of expansion banks in the list. Within one prefix,
            // matching slots are added in slot order 0 to 3.
            string[] bankOrder =
            {
                "ExSN1", "ExSN6", "SRX01",
                "ExSN2", "SRX02",
                "ExSN3", "SRX03",
                "ExSN4", "SRX04",
                "ExSN5", "SRX05",
                "SRX06", "SRX07", "SRX08", "SRX09",
                "SRX10", "SRX11", "SRX12",
                "ExPCM"
            };

            foreach (string prefix in bankOrder)
            {
                bool available;
                // ExSN6 needs type 2. SRX02, SRX04, SRX10, SRX11 and SRX12 need type 3. Other ExSN
                // banks need type 0. The remaining SRX banks and ExPCM need a type above 2. For
                // example, with type 4 a slot starting "SRX03" is added but one starting "SRX02"
                // is not.
                switch (prefix)
                {
                    case "ExSN6":
                        available = toneType == 2;
                        break;
                    case "SRX02":
                    case "SRX04":
                    case "SRX10":
                    case "SRX11":
                    case "SRX12":
                        available = toneType == 3;
                        break;
                    default:
                        available = prefix.StartsWith("ExSN") ? toneType == 0 : toneType > 2;
                        break;
                }

                for (int slot = 0; slot <= 3; slot++)
                {
                    // A slot matches on its first five characters. The full slot text is added,
                    // and that text is what the bank handlers compare against and pass to
                    // ProgChange.
                    if (VSlot[slot].Substring(0, 5) == prefix && available)
                    {
                        PartView_Bank11ComboBox.Items.Add(VSlot[slot]);
                    }
                }
            }
            SetFlag = false;
        }

        private void PartView_Type11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The type is saved first because PertView_Bank11Setup reads Tone_Type from
            // Sav_PartPara[10].
            Sav_PartPara[10].Tone_Type = (byte)PartView_Type11ComboBox.SelectedIndex;
            if (Sav_StudioSetPara.SelectedPart == 10)
            {
                // ToneTypeSetFlag brackets the mirroring into ToneTypeComboBox, marking that
                // change as coming from the part view.
                ToneTypeSetFlag = true;
                ToneTypeComboBox.SelectedIndex = PartView_Type11ComboBox.SelectedIndex;
                ToneTypeSetFlag = false;
            }
            PertView_Bank11Setup();
            // After a type change, only a saved User bank (1) is kept. Any other saved bank,
            // including an expansion bank, falls back to Preset at index 0, because expansion
            // entries differ per type.
            if (Sav_PartPara[10].Tone_Bank == 1)
            {
                PartView_Bank11ComboBox.SelectedIndex = 1;
            }
            else
            {
                PartView_Bank11ComboBox.SelectedIndex = 0;
            }
            if (Sav_StudioSetPara.SelectedPart == 10)
            {
                VoiceEditorTabEnable();
            }
            // This sends a program change for slot 10 with the new type, the selected bank text
            // and whatever tone index the tone-number list currently holds.
            ProgChange(PartView_Type11ComboBox.SelectedIndex, PartView_Bank11ComboBox.SelectedValue.ToString(), PartView_ToneNum11ComboBox.SelectedIndex, 10);
        }
    }
}
