/*
 * Handles the part-view selectors for parts 15 and 16, which live at indexes 14 and 15 of
 * Sav_PartPara. For part 15, a bank change rebuilds the tone list from the preset or user tone
 * table chosen by the current type index and bank name, then restores the stored tone number.
 * Choosing a tone stores it and passes the type, bank name, tone index and part index to
 * ProgChange. For part 16, a type change stores the type, rebuilds the bank list from the fixed
 * banks plus matching VSlot names, picks Preset or User and calls ProgChange. SetFlag is the
 * shared guard: while it is raised, the tone handler stores nothing and the bank handler skips its
 * rebuild.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using System.Windows.Markup;
using System.Windows.Markup.Primitives;

namespace Integra_7Editor
{
	/// <summary>
	/// MainWindow.xaml に対する相互作用ロジック
	/// </summary>
	public partial class MainWindow : Window
	{

     /// <summary>
     /// Runs when part 15's bank changes. The rebuild runs only when SetFlag is clear on entry, but
     /// the tone-restore block after it runs whenever BankComboBoxInitFlag is false, whatever
     /// SetFlag was.
     /// </summary>
     private void PartView_Bank15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if(SetFlag)
			{
			}else{
			// Raised before the tone list is cleared, because clearing drops the selection and
			// fires the tone handler, which must not store the resulting -1 as the tone number.
			SetFlag = true;
			if(ParaDataSetFlag == false)
			{
				// The bank is stored as its position in the bank list, not as its name.
				Sav_PartPara[14].Tone_Bank = (byte)PartView_Bank15ComboBox.SelectedIndex;
			}
			PartView_ToneNum15ComboBox.Items.Clear();
			// The type index picks the table. Preset reads PresetToneTable[type] and User reads
			// UserToneTable[type + 1] for types 0 to 4, while other bank names select fixed
			// PresetToneTable indexes. A bank name with no case, or a type outside 0 to 4, leaves
			// the tone list empty.
			switch(PartView_Type15ComboBox.SelectedIndex)
			{
				case 0:
					// A bank must be selected here, since ToString is called on SelectedValue.
					switch(PartView_Bank15ComboBox.SelectedValue.ToString())
					{
						case "Preset" :
							for(int i=0; i < PresetToneTable[0].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[0][i]);
							}
							break;
						case "User" :
							for(int i=0; i < UserToneTable[1].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(UserToneTable[1][i]);
							}
							break;
						case "ExSN1: Ethnic" :
							for(int i=0; i < PresetToneTable[7].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[7][i]);
							}
							break;
						case "ExSN2: Wood Winds" :
							for(int i=0; i < PresetToneTable[8].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[8][i]);
							}
							break;
						case "ExSN3: Session" :
							for(int i=0; i < PresetToneTable[9].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[9][i]);
							}
							break;
						case "ExSN4: A.Guitar" :
							for(int i=0; i < PresetToneTable[10].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[10][i]);
							}
							break;
						case "ExSN5: Brass" :
							for(int i=0; i < PresetToneTable[11].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[11][i]);
							}
							break;
					}
					break;
				case 1:
					switch(PartView_Bank15ComboBox.SelectedValue.ToString())
					{
						case "Preset" :
							for(int i=0; i < PresetToneTable[1].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[1][i]);
							}
							break;
						case "User" :
							for(int i=0; i < UserToneTable[2].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(UserToneTable[2][i]);
							}
							break;
					}
					break;
				case 2:
					switch(PartView_Bank15ComboBox.SelectedValue.ToString())
					{
						case "Preset" :
							for(int i=0; i < PresetToneTable[2].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[2][i]);
							}
							break;
						case "User" :
							for(int i=0; i < UserToneTable[3].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(UserToneTable[3][i]);
							}
							break;
						case "ExSN6: SFX" :
							for(int i=0; i < PresetToneTable[12].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[12][i]);
							}
							break;
					}
					break;
				case 3:
					switch(PartView_Bank15ComboBox.SelectedValue.ToString())
					{
						case "Preset" :
							for(int i=0; i < PresetToneTable[3].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[3][i]);
							}
							break;
						case "User" :
							for(int i=0; i < UserToneTable[4].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(UserToneTable[4][i]);
							}
							break;
						// GM2 and the SRX and ExPCM banks appear under types 3 and 4 with the same
						// names but different tables. For example, SRX01 reads PresetToneTable[13]
						// under type 3 and PresetToneTable[14] under type 4.
						case "GM2" :
							for(int i=0; i < PresetToneTable[5].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[5][i]);
							}
							break;
						case "SRX01: Dynamic Drum Kits" :
							for(int i=0; i < PresetToneTable[13].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[13][i]);
							}
							break;
						case "SRX02: Concert Piano" :
							for(int i=0; i < PresetToneTable[15].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[15][i]);
							}
							break;
						case "SRX03: Studio SRX" :
							for(int i=0; i < PresetToneTable[16].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[16][i]);
							}
							break;
						case "SRX04: Symphonique Strings" :
							for(int i=0; i < PresetToneTable[18].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[18][i]);
							}
							break;
						case "SRX05: Supreme Dance" :
							for(int i=0; i < PresetToneTable[19].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[19][i]);
							}
							break;
						case "SRX06: Complete Orchestra" :
							for(int i=0; i < PresetToneTable[21].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[21][i]);
							}
							break;
						case "SRX07: Ultimate Keys" :
							for(int i=0; i < PresetToneTable[23].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[23][i]);
							}
							break;
						case "SRX08: Platinum Trax" :
							for(int i=0; i < PresetToneTable[25].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[25][i]);
							}
							break;
						case "SRX09: World Collection" :
							for(int i=0; i < PresetToneTable[27].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[27][i]);
							}
							break;
						case "SRX10: Big Brass Ensemble" :
							for(int i=0; i < PresetToneTable[29].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[29][i]);
							}
							break;
						case "SRX11: Complete Piano" :
							for(int i=0; i < PresetToneTable[30].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[30][i]);
							}
							break;
						case "SRX12: Classic EPs" :
							for(int i=0; i < PresetToneTable[31].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[31][i]);
							}
							break;
						case "ExPCM: HQ GM2+HQ PCM" :
							for(int i=0; i < PresetToneTable[32].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[32][i]);
							}
							break;
					}
					break;
				case 4:
					switch(PartView_Bank15ComboBox.SelectedValue.ToString())
					{
						case "Preset" :
							for(int i=0; i < PresetToneTable[4].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[4][i]);
							}
							break;
						case "User" :
							for(int i=0; i < UserToneTable[5].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(UserToneTable[5][i]);
							}
							break;
						case "GM2" :
							for(int i=0; i < PresetToneTable[6].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[6][i]);
							}
							break;
						case "SRX01: Dynamic Drum Kits" :
							for(int i=0; i < PresetToneTable[14].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[14][i]);
							}
							break;
						case "SRX03: Studio SRX" :
							for(int i=0; i < PresetToneTable[17].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[17][i]);
							}
							break;
						case "SRX05: Supreme Dance" :
							for(int i=0; i < PresetToneTable[20].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[20][i]);
							}
							break;
						case "SRX06: Complete Orchestra" :
							for(int i=0; i < PresetToneTable[22].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[22][i]);
							}
							break;
						case "SRX07: Ultimate Keys" :
							for(int i=0; i < PresetToneTable[24].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[24][i]);
							}
							break;
						case "SRX08: Platinum Trax" :
							for(int i=0; i < PresetToneTable[26].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[26][i]);
							}
							break;
						case "SRX09: World Collection" :
							for(int i=0; i < PresetToneTable[28].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[28][i]);
							}
							break;
						case "ExPCM: HQ GM2+HQ PCM" :
							for(int i=0; i < PresetToneTable[33].Count();i++)
							{
								PartView_ToneNum15ComboBox.Items.Add(PresetToneTable[33][i]);
							}
							break;
					}
					break;
			}
			}
			
			// The tone is not restored while BankComboBoxInitFlag is set. SetFlag is then left as
			// it was, which means it stays raised if the rebuild ran.
			if(BankComboBoxInitFlag == false)
			{
			// SetFlag drops before the tone is selected. The tone handler then runs and, unless
			// ParaDataSetFlag is set, stores the tone and calls ProgChange.
			SetFlag = false;
			// Clamps the stored tone to the new list. With a stored tone of 200 and 128 entries,
			// index 127 is chosen. An empty list gives -1, which clears the selection.
			if(Sav_PartPara[14].Tone_Tone > PartView_ToneNum15ComboBox.Items.Count-1)
			{
				PartView_ToneNum15ComboBox.SelectedIndex = PartView_ToneNum15ComboBox.Items.Count-1;
			}else
			{
				PartView_ToneNum15ComboBox.SelectedIndex = Sav_PartPara[14].Tone_Tone;
			}
			
			// Part index 14 is part 15, and only when it is the selected part is
			// VoiceEditorTabEnable called.
			if(Sav_StudioSetPara.SelectedPart == 14)
			{
				VoiceEditorTabEnable();
			}
			}
		}

		/// <summary>
		/// Stores the chosen tone for part 15 and sends it through ProgChange. Nothing happens
		/// while SetFlag is raised or ParaDataSetFlag is set.
		/// </summary>
		private void PartView_ToneNum15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if(SetFlag)
			{
			}
			else
			{
			  if(ParaDataSetFlag == false)
			  {
				// ProgChange receives the same index along with the current type index, the bank
				// name and part index 14.
				Sav_PartPara[14].Tone_Tone = (short)PartView_ToneNum15ComboBox.SelectedIndex;
				ProgChange(PartView_Type15ComboBox.SelectedIndex, PartView_Bank15ComboBox.SelectedValue.ToString(), PartView_ToneNum15ComboBox.SelectedIndex, 14);
			  }
			}
		}

		/// <summary>
		/// Rebuilds part 16's bank list from Sav_PartPara[15].Tone_Type and the first four VSlot
		/// names. Preset and User are always at positions 0 and 1.
		/// </summary>
		private void PertView_Bank16Setup()
		{
			SetFlag = true;
			PartView_Bank16ComboBox.Items.Clear();
			PartView_Bank16ComboBox.Items.Add("Preset");
         PartView_Bank16ComboBox.Items.Add("User");
      
         // GM2 is offered only for types above 2, so for type 3 and above it sits at position 2.
         if(Sav_PartPara[15].Tone_Type > 2)
			{
				PartView_Bank16ComboBox.Items.Add("GM2");
			}
			// Each loop scans VSlot[0] to VSlot[3] for one or two name prefixes and adds every
			// match whose type rule holds. Banks therefore appear grouped in this fixed prefix
			// order, not in slot order. For type 3 with VSlot[0] starting SRX03 and VSlot[1]
			// starting SRX01, the list is Preset, User, GM2, the SRX01 entry, then the SRX03
			// entry. Every VSlot entry read must be at least five characters long for
			// Substring(0,5).
			for(int i = 0; i < 4; i++)
			{
				// ExSN1 to ExSN5 are listed only for type 0, and ExSN6 only for type 2.
				if(VSlot[i].Substring(0,5) == "ExSN1" && Sav_PartPara[15].Tone_Type == 0)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
				if(VSlot[i].Substring(0,5) == "ExSN6" && Sav_PartPara[15].Tone_Type == 2)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
				if(VSlot[i].Substring(0,5) == "SRX01" && Sav_PartPara[15].Tone_Type > 2)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
			}
			for(int i = 0; i < 4; i++)
			{
				if(VSlot[i].Substring(0,5) == "ExSN2" && Sav_PartPara[15].Tone_Type == 0)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
				// Prefixes tested with == 3 (SRX02, SRX04 and SRX10 to SRX12) are offered for type
				// 3 only. Those tested with > 2 are offered for type 3 and above.
				if(VSlot[i].Substring(0,5) == "SRX02" && Sav_PartPara[15].Tone_Type == 3)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
			}
			for(int i = 0; i < 4; i++)
			{
				if(VSlot[i].Substring(0,5) == "ExSN3" && Sav_PartPara[15].Tone_Type == 0)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
				if(VSlot[i].Substring(0,5) == "SRX03" && Sav_PartPara[15].Tone_Type > 2)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
			}
			for(int i = 0; i < 4; i++)
			{
				if(VSlot[i].Substring(0,5) == "ExSN4" && Sav_PartPara[15].Tone_Type == 0)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
				if(VSlot[i].Substring(0,5) == "SRX04" && Sav_PartPara[15].Tone_Type == 3)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
			}
			for(int i = 0; i < 4; i++)
			{
				if(VSlot[i].Substring(0,5) == "ExSN5" && Sav_PartPara[15].Tone_Type == 0)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
				if(VSlot[i].Substring(0,5) == "SRX05" && Sav_PartPara[15].Tone_Type > 2)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
			}
			for(int i = 0; i < 4; i++)
			{
				if(VSlot[i].Substring(0,5) == "SRX06" && Sav_PartPara[15].Tone_Type > 2)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
			}
			for(int i = 0; i < 4; i++)
			{
				if(VSlot[i].Substring(0,5) == "SRX07" && Sav_PartPara[15].Tone_Type > 2)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
			}
			for(int i = 0; i < 4; i++)
			{
				if(VSlot[i].Substring(0,5) == "SRX08" && Sav_PartPara[15].Tone_Type > 2)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
			}
			for(int i = 0; i < 4; i++)
			{
				if(VSlot[i].Substring(0,5) == "SRX09" && Sav_PartPara[15].Tone_Type > 2)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
			}
			for(int i = 0; i < 4; i++)
			{
				if(VSlot[i].Substring(0,5) == "SRX10" && Sav_PartPara[15].Tone_Type == 3)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
			}
			for(int i = 0; i < 4; i++)
			{
				if(VSlot[i].Substring(0,5) == "SRX11" && Sav_PartPara[15].Tone_Type == 3)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
			}
			for(int i = 0; i < 4; i++)
			{
				if(VSlot[i].Substring(0,5) == "SRX12" && Sav_PartPara[15].Tone_Type == 3)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
			}
			for(int i = 0; i < 4; i++)
			{
				if(VSlot[i].Substring(0,5) == "ExPCM" && Sav_PartPara[15].Tone_Type > 2)
				{
					PartView_Bank16ComboBox.Items.Add(VSlot[i]);
				}
			}

			
			
			// Dropped only after the list is complete, so any handler that checks SetFlag skips
			// the selection changes made during the rebuild.
			SetFlag = false;
		}

		/// <summary>
		/// Runs when part 16's type changes, and resets its bank before sending a program change.
		/// </summary>
		private void PartView_Type16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Stored first because PertView_Bank16Setup reads Tone_Type to decide which banks to
			// list.
			Sav_PartPara[15].Tone_Type = (byte)PartView_Type16ComboBox.SelectedIndex;
			if(Sav_StudioSetPara.SelectedPart == 15)
			{
				// When part 16 is the selected part, the main ToneTypeComboBox is set to match.
				// ToneTypeSetFlag is raised only around that assignment.
				ToneTypeSetFlag = true;
				ToneTypeComboBox.SelectedIndex = PartView_Type16ComboBox.SelectedIndex;
				ToneTypeSetFlag = false;
			}
				PertView_Bank16Setup();
				// Only a stored bank of 1 (User) survives the type change. Any other stored bank
				// falls back to index 0 (Preset), because positions past 1 depend on the type and
				// the VSlot names.
				if(Sav_PartPara[15].Tone_Bank == 1)
				{
					PartView_Bank16ComboBox.SelectedIndex = 1;
				}else{
					PartView_Bank16ComboBox.SelectedIndex = 0;
				}

				// As for part 15, the voice editor tabs are refreshed only when part index 15 is
				// the selected part.
				if(Sav_StudioSetPara.SelectedPart == 15)
				{
					VoiceEditorTabEnable();
				}
				// ProgChange receives whatever tone index the tone list holds after the bank
				// selection above, together with the bank's name and part index 15.
				ProgChange(PartView_Type16ComboBox.SelectedIndex, PartView_Bank16ComboBox.SelectedValue.ToString(), PartView_ToneNum16ComboBox.SelectedIndex, 15);
		}
	}
}
