/*
 * Handles WPF events on the part view. These cover part 16's bank and tone selection, and the
 * level and pan combo boxes of each part. A bank change clears and refills the part 16 tone list
 * from PresetToneTable or UserToneTable, chosen by the type index and the bank name. It then
 * restores the saved tone index, and that selection in turn reaches the tone handler, which
 * records it and sends a program change. The shared flags SetFlag, ParaDataSetFlag and
 * BankComboBoxInitFlag decide whether a change is stored and sent or only shown. Level and pan
 * changes are stored in Sav_PartPara by part index and sent through SendMIDIData with no flag
 * check.
 */
using System;
using System.Linq;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// Rebuilds part 16's tone list when the bank changes, then picks a tone in it. SetFlag is
        /// raised before the list is cleared and refilled. Clearing the items resets the tone
        /// combo's selection, which fires PartView_ToneNum16ComboBox_SelectionChanged, and the
        /// raised flag makes that handler ignore the reset. If SetFlag is already high on entry,
        /// the rebuild is skipped, but the selection step below can still run.
        /// </summary>
        private void PartView_Bank16ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if(!SetFlag){
                // Stays high through the whole rebuild and is lowered only in the
                // BankComboBoxInitFlag block. While it is high, the tone handler neither
                // overwrites Tone_Tone nor sends a program change.
                SetFlag = true;
                // If ParaDataSetFlag is SetLow,       Because it is a selection action of the User
                if(!ParaDataSetFlag){
                    // Stores the bank as its position in the bank combo, not its name. The cast is
                    // unchecked, so a SelectedIndex of -1 would be stored as 255.
                    Sav_PartPara[15].Tone_Bank = (byte)PartView_Bank16ComboBox.SelectedIndex;
                }
                // The Num ComboBox of Part 16 is cleared, then a list is generated
                PartView_ToneNum16ComboBox.Items.Clear();
                //
                int switch_key = PartView_Type16ComboBox.SelectedIndex;
                switch(switch_key){
                    case 0:
                        // Branches on the bank's display text, so these string labels must match
                        // the bank combo's items exactly. A bank name with no case here leaves the
                        // tone list empty. The bank combo must have a selection, since ToString is
                        // called on SelectedValue directly.
                        switch(PartView_Bank16ComboBox.SelectedValue.ToString()){
                            case "Preset":
                                // Copies each entry of the chosen table into the combo in order.
                                // Item position therefore equals the tone number that ProgChange
                                // later receives as SelectedIndex.
                                for(int i=0; i < PresetToneTable[0].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[0][i]);
                                }
                                break;
                            case "User":
                                for(int i=0; i < UserToneTable[1].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(UserToneTable[1][i]);
                                }
                                break;
                            // Expansion banks under type 0 read preset tables 7 to 11, one table
                            // per bank.
                            case "ExSN1: Ethnic":
                                for(int i=0; i < PresetToneTable[7].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[7][i]);
                                }
                                break;
                            case "ExSN2: Wood Winds":
                                for(int i=0; i < PresetToneTable[8].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[8][i]);
                                }
                                break;
                            case "ExSN3: Session":
                                for(int i=0; i < PresetToneTable[9].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[9][i]);
                                }
                                break;
                            case "ExSN4: A.Guitar":
                                for(int i=0; i < PresetToneTable[10].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[10][i]);
                                }
                                break;
                            case "ExSN5: Brass":
                                for(int i=0; i < PresetToneTable[11].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[11][i]);
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 1:
                        // Type 1 offers only the Preset and User banks. Any other bank text gives
                        // an empty tone list.
                        switch(PartView_Bank16ComboBox.SelectedValue.ToString()){
                            case "Preset":
                                for(int i=0; i < PresetToneTable[1].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[1][i]);
                                }
                                break;
                            case "User":
                                for(int i=0; i < UserToneTable[2].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(UserToneTable[2][i]);
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 2:
                        switch(PartView_Bank16ComboBox.SelectedValue.ToString()){
                            case "Preset":
                                for(int i=0; i < PresetToneTable[2].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[2][i]);
                                }
                                break;
                            case "User":
                                for(int i=0; i < UserToneTable[3].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(UserToneTable[3][i]);
                                }
                                break;
                            // Under type 2 this bank reads table 12, which no other type uses.
                            case "ExSN6: SFX":
                                for(int i=0; i < PresetToneTable[12].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[12][i]);
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 3:
                        switch(PartView_Bank16ComboBox.SelectedValue.ToString()){
                            case "Preset":
                                for(int i=0; i < PresetToneTable[3].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[3][i]);
                                }
                                break;
                            case "User":
                                for(int i=0; i < UserToneTable[4].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(UserToneTable[4][i]);
                                }
                                break;
                            // Under type 3, GM2 and the expansion banks read tables 5 and 13 to
                            // 32. These indices skip the neighbouring tables that type 4 reads for
                            // the same bank names, such as 14 against 13 and 17 against 16.
                            case "GM2":
                                for(int i=0; i < PresetToneTable[5].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[5][i]);
                                }
                                break;
                            // The same bank name reads a different table under type 4 (14 instead
                            // of 13). This keeps each type's tone list separate even where bank
                            // names overlap.
                            case "SRX01: Dynamic Drum Kits":
                                for(int i=0; i < PresetToneTable[13].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[13][i]);
                                }
                                break;
                            case "SRX02: Concert Piano":
                                for(int i=0; i < PresetToneTable[15].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[15][i]);
                                }
                                break;
                            case "SRX03: Studio SRX":
                                for(int i=0; i < PresetToneTable[16].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[16][i]);
                                }
                                break;
                            case "SRX04: Symphonique Strings":
                                for(int i=0; i < PresetToneTable[18].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[18][i]);
                                }
                                break;
                            case "SRX05: Supreme Dance":
                                for(int i=0; i < PresetToneTable[19].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[19][i]);
                                }
                                break;
                            case "SRX06: Complete Orchestra":
                                for(int i=0; i < PresetToneTable[21].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[21][i]);
                                }
                                break;
                            case "SRX07: Ultimate Keys":
                                for(int i=0; i < PresetToneTable[23].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[23][i]);
                                }
                                break;
                            case "SRX08: Platinum Trax":
                                for(int i=0; i < PresetToneTable[25].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[25][i]);
                                }
                                break;
                            case "SRX09: World Collection":
                                for(int i=0; i < PresetToneTable[27].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[27][i]);
                                }
                                break;
                            case "SRX10: Big Brass Ensemble":
                                for(int i=0; i < PresetToneTable[29].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[29][i]);
                                }
                                break;
                            case "SRX11: Complete Piano":
                                for(int i=0; i < PresetToneTable[30].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[30][i]);
                                }
                                break;
                            case "SRX12: Classic EPs":
                                for(int i=0; i < PresetToneTable[31].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[31][i]);
                                }
                                break;
                            case "ExPCM: HQ GM2+HQ PCM":
                                // This bank reads table 32. The type 4 branch reads table 33 for the
                                // same bank name.
                                for(int i=0; i < PresetToneTable[32].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[32][i]);
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    // Type 4 reads the tables between the type 3 ones. Type 4 has no case for
                    // "SRX02: Concert Piano", "SRX04: Symphonique Strings" or "SRX10" to "SRX12",
                    // so those bank names give an empty list here.
                    case 4:
                        switch(PartView_Bank16ComboBox.SelectedValue.ToString()){
                            case "Preset":
                                for(int i=0; i < PresetToneTable[4].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[4][i]);
                                }
                                break;
                            case "User":
                                for(int i=0; i < UserToneTable[5].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(UserToneTable[5][i]);
                                }
                                break;
                            // GM2 under type 4 reads table 6, while type 3 reads table 5.
                            case "GM2":
                                for(int i=0; i < PresetToneTable[6].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[6][i]);
                                }
                                break;
                            case "SRX01: Dynamic Drum Kits":
                                for(int i=0; i < PresetToneTable[14].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[14][i]);
                                }
                                break;
                            case "SRX03: Studio SRX":
                                for(int i=0; i < PresetToneTable[17].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[17][i]);
                                }
                                break;
                            case "SRX05: Supreme Dance":
                                for(int i=0; i < PresetToneTable[20].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[20][i]);
                                }
                                break;
                            case "SRX06: Complete Orchestra":
                                for(int i=0; i < PresetToneTable[22].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[22][i]);
                                }
                                break;
                            case "SRX07: Ultimate Keys":
                                for(int i=0; i < PresetToneTable[24].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[24][i]);
                                }
                                break;
                            case "SRX08: Platinum Trax":
                                for(int i=0; i < PresetToneTable[26].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[26][i]);
                                }
                                break;
                            case "SRX09: World Collection":
                                for(int i=0; i < PresetToneTable[28].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[28][i]);
                                }
                                break;
                            case "ExPCM: HQ GM2+HQ PCM":
                                for(int i=0; i < PresetToneTable[33].Count();i++){
                                    PartView_ToneNum16ComboBox.Items.Add(PresetToneTable[33][i]);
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
            // If BankComboBoxInitFlag is SetLow,       Because it is a selection action of the User
            if(!BankComboBoxInitFlag){
                SetFlag = false;
                // Check selection item number
                if(Sav_PartPara[15].Tone_Tone > PartView_ToneNum16ComboBox.Items.Count - 1){
                    //If there are fewer list items when Bank was selected, set the maximum value

                    PartView_ToneNum16ComboBox.SelectedIndex = PartView_ToneNum16ComboBox.Items.Count - 1;
                }
                else{
                    //Select appropriate values
                    PartView_ToneNum16ComboBox.SelectedIndex = Convert.ToInt32(Sav_PartPara[15].Tone_Tone);
                }

                // If it is Part 16, the voice editor tab is enabled to make it editable from the tone editor
                if(Sav_StudioSetPara.SelectedPart == 15){VoiceEditorTabEnable();}
            }
        }
        /// <summary>
        /// Acts only on user changes. Both SetFlag (held by the bank rebuild) and ParaDataSetFlag
        /// must be low. Otherwise the new selection is only shown, neither stored nor sent.
        /// </summary>
        private void PartView_ToneNum16ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // While the bank handler clears the items, SetFlag is high. The reset selection of -1
            // is therefore never written into Tone_Tone or sent.
            if(!SetFlag && !ParaDataSetFlag){
                // If it is a user's operation, pass the current selection item number for recover
                Sav_PartPara[15].Tone_Tone = (Int16)PartView_ToneNum16ComboBox.SelectedIndex;
                // Send ProgChange
                ProgChange(PartView_Type16ComboBox.SelectedIndex,PartView_Bank16ComboBox.SelectedValue.ToString(),PartView_ToneNum16ComboBox.SelectedIndex, 15);
            }
        }
        /// <summary>
        /// Gives a level combo keyboard focus as soon as the pointer enters it, with no click
        /// needed. Each of the seventeen level handlers below does the same for its own control.
        /// </summary>
        private void PartView_Lvl01ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl01ComboBox.Focus();}
        private void PartView_Lvl02ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl02ComboBox.Focus();}
        private void PartView_Lvl03ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl03ComboBox.Focus();}
        private void PartView_Lvl04ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl04ComboBox.Focus();}
        private void PartView_Lvl05ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl05ComboBox.Focus();}
        private void PartView_Lvl06ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl06ComboBox.Focus();}
        private void PartView_Lvl07ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl07ComboBox.Focus();}
        private void PartView_Lvl08ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl08ComboBox.Focus();}
        private void PartView_Lvl09ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl09ComboBox.Focus();}
        private void PartView_Lvl10ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl10ComboBox.Focus();}
        private void PartView_Lvl11ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl11ComboBox.Focus();}
        private void PartView_Lvl12ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl12ComboBox.Focus();}
        private void PartView_Lvl13ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl13ComboBox.Focus();}
        private void PartView_Lvl14ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl14ComboBox.Focus();}
        private void PartView_Lvl15ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl15ComboBox.Focus();}
        private void PartView_Lvl16ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Lvl16ComboBox.Focus();}
        /// <summary>
        /// EX is the seventeenth level control and writes to Sav_PartPara[16] in its
        /// SelectionChanged handler.
        /// </summary>
        private void PartView_LvlEXComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_LvlEXComboBox.Focus();}
        /// <summary>
        /// Stores the level as the combo's item position and sends it for part index 0. No flag is
        /// checked, so a selection set from code also produces a MIDI message.
        /// </summary>
        private void PartView_Lvl01ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // In all cases, save the current item number in "Sav_PartPara"
            Sav_PartPara[0].LevelCh_Level = (byte)this.PartView_Lvl01ComboBox.SelectedIndex;
            // The third argument is the zero-based part index, so part 1 is sent as 0.
            SendMIDIData("PartPara_Lvl", PartView_Lvl01ComboBox.SelectedIndex, 0);
        }
        /// <summary>
        /// Same pattern as part 1: item position saved as a byte, then sent with part index 1.
        /// </summary>
        private void PartView_Lvl02ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].LevelCh_Level = (byte)this.PartView_Lvl02ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl02ComboBox.SelectedIndex, 1);
        }
        private void PartView_Lvl03ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[2].LevelCh_Level = (byte)this.PartView_Lvl03ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl03ComboBox.SelectedIndex, 2);
        }
        private void PartView_Lvl04ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[3].LevelCh_Level = (byte)this.PartView_Lvl04ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl04ComboBox.SelectedIndex, 3);
        }
        private void PartView_Lvl05ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[4].LevelCh_Level = (byte)this.PartView_Lvl05ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl05ComboBox.SelectedIndex, 4);
        }
        private void PartView_Lvl06ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[5].LevelCh_Level = (byte)this.PartView_Lvl06ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl06ComboBox.SelectedIndex, 5);
        }
        private void PartView_Lvl07ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[6].LevelCh_Level = (byte)this.PartView_Lvl07ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl07ComboBox.SelectedIndex, 6);
        }
        private void PartView_Lvl08ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[7].LevelCh_Level = (byte)this.PartView_Lvl08ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl08ComboBox.SelectedIndex, 7);
        }
        private void PartView_Lvl09ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[8].LevelCh_Level = (byte)this.PartView_Lvl09ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl09ComboBox.SelectedIndex, 8);        
        }
        /// <summary>
        /// Part 10 maps to Sav_PartPara[9] and part index 9. The control number is always one more
        /// than the index.
        /// </summary>
        private void PartView_Lvl10ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[9].LevelCh_Level = (byte)this.PartView_Lvl10ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl10ComboBox.SelectedIndex, 9);

        }
        private void PartView_Lvl11ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[10].LevelCh_Level = (byte)this.PartView_Lvl11ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl11ComboBox.SelectedIndex, 10);
        }
        private void PartView_Lvl12ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[11].LevelCh_Level = (byte)this.PartView_Lvl12ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl12ComboBox.SelectedIndex, 11);
        }
        private void PartView_Lvl13ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[12].LevelCh_Level = (byte)this.PartView_Lvl13ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl13ComboBox.SelectedIndex, 12);
        }
        private void PartView_Lvl14ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[13].LevelCh_Level = (byte)this.PartView_Lvl14ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl14ComboBox.SelectedIndex, 13);
        }
        private void PartView_Lvl15ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[14].LevelCh_Level = (byte)this.PartView_Lvl15ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl15ComboBox.SelectedIndex, 14);
        }
        /// <summary>
        /// Part 16's level uses Sav_PartPara[15], the same entry that holds its bank and tone.
        /// </summary>
        private void PartView_Lvl16ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[15].LevelCh_Level = (byte)this.PartView_Lvl16ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_Lvl16ComboBox.SelectedIndex, 15);
        }
        /// <summary>
        /// The EX level uses index 16, one past the sixteen parts, so Sav_PartPara needs at least
        /// seventeen entries.
        /// </summary>
        private void PartView_LvlEXComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[16].LevelCh_Level = (byte)this.PartView_LvlEXComboBox.SelectedIndex;
            SendMIDIData("PartPara_Lvl", PartView_LvlEXComboBox.SelectedIndex, 16);
        }
        /// <summary>
        /// Pan combos get the same focus-on-hover behaviour as the level combos. There is one
        /// handler for each of parts 1 to 16 and none for EX.
        /// </summary>
        private void PartView_Pan01ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan01ComboBox.Focus();}
        private void PartView_Pan02ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan02ComboBox.Focus();}
        private void PartView_Pan03ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan03ComboBox.Focus();}
        private void PartView_Pan04ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan04ComboBox.Focus();}
        private void PartView_Pan05ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan05ComboBox.Focus();}
        private void PartView_Pan06ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan06ComboBox.Focus();}
        private void PartView_Pan07ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan07ComboBox.Focus();}
        private void PartView_Pan08ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan08ComboBox.Focus();}
        private void PartView_Pan09ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan09ComboBox.Focus();}
        private void PartView_Pan10ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan10ComboBox.Focus();}
        private void PartView_Pan11ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan11ComboBox.Focus();}
        private void PartView_Pan12ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan12ComboBox.Focus();}
        private void PartView_Pan13ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan13ComboBox.Focus();}
        private void PartView_Pan14ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan14ComboBox.Focus();}
        private void PartView_Pan15ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan15ComboBox.Focus();}
        private void PartView_Pan16ComboBox_MouseEnter(object sender,System.Windows.Input.MouseEventArgs e){this.PartView_Pan16ComboBox.Focus();}
        /// <summary>
        /// Stores pan as the combo's item position in LevelCh_Pan and sends it under
        /// "PartPara_Pan". Like the level handlers, it sends on every selection change without
        /// checking the flags.
        /// </summary>
        private void PartView_Pan01ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // In all cases, save the current item number in "Sav_PartPara"
            Sav_PartPara[0].LevelCh_Pan = (byte)this.PartView_Pan01ComboBox.SelectedIndex;
            // Part index 0 again stands for part 1, matching the level messages.
            SendMIDIData("PartPara_Pan", PartView_Pan01ComboBox.SelectedIndex, 0);
        }
        /// <summary>
        /// Same pan pattern for part 2, using Sav_PartPara[1] and part index 1.
        /// </summary>
        private void PartView_Pan02ComboBox_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Sav_PartPara[1].LevelCh_Pan = (byte)this.PartView_Pan02ComboBox.SelectedIndex;
            SendMIDIData("PartPara_Pan", PartView_Pan02ComboBox.SelectedIndex, 1);
        }
    }
}
