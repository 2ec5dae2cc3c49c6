/*
 * Handles tone selection for part slots 2 and 3 of Sav_PartPara in the part view. Choosing a bank
 * for slot 2 saves the bank, refills the tone list from PresetToneTable or UserToneTable, and
 * reselects the saved tone; choosing a tone saves it and sends it through ProgChange. For slot 3,
 * changing the tone type saves it, rebuilds the bank list from fixed entries and the expansion
 * names in VSlot, picks Preset or User, and sends ProgChange. The static flags SetFlag,
 * ParaDataSetFlag, BankComboBoxInitFlag and ToneTypeSetFlag stop the handlers from writing
 * parameters or sending changes while another handler is filling or setting controls.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Integra_7Editor
{
	public partial class MainWindow : Window, IDisposable, IComponentConnector
	{











		/// <summary>
		/// Refills the tone list for slot 2 after a bank change, then restores the saved tone
		/// index, which triggers the tone handler below and through it ProgChange.
		/// </summary>
		private void PartView_Bank03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// SetFlag is raised for the whole rebuild, so the tone handler ignores the selection
			// changes caused by clearing and refilling its list.
			if (!MainWindow.SetFlag)
			{
				MainWindow.SetFlag = true;
				// While ParaDataSetFlag is set, stored values are being shown in the controls, so
				// the bank index is not written back.
				if (!MainWindow.ParaDataSetFlag)
				{
					this.Sav_PartPara[2].Tone_Bank = (byte)this.PartView_Bank03ComboBox.SelectedIndex;
				}
				this.PartView_ToneNum03ComboBox.Items.Clear();
				// The type index selects the table set. Preset lists use PresetToneTable[type] and
				// User lists use UserToneTable[type + 1]; for example, type 2 reads
				// PresetToneTable[2] and UserToneTable[3].
				int toneType = this.PartView_Type03ComboBox.SelectedIndex;
				string bankName;
				switch (toneType)
				{
					case 0:
						// A bank must be selected here because SelectedValue is converted to a
						// string. The name must match the full bank text added to the combo box,
						// and a name that matches no branch leaves the tone list empty.
						bankName = this.PartView_Bank03ComboBox.SelectedValue.ToString();
						if (bankName == "Preset")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[0].Count(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[0][i]);
							}
						}
						else if (bankName == "User")
						{
							for (int i = 0; i < MainWindow.UserToneTable[1].Count(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.UserToneTable[1][i]);
							}
						}
						else if (bankName == "ExSN1: Ethnic")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[7].Count(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[7][i]);
							}
						}
						else if (bankName == "ExSN2: Wood Winds")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[8].Count(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[8][i]);
							}
						}
						else if (bankName == "ExSN3: Session")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[9].Count(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[9][i]);
							}
						}
						else if (bankName == "ExSN4: A.Guitar")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[10].Count(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[10][i]);
							}
						}
						else if (bankName == "ExSN5: Brass")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[11].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[11][i]);
							}
						}
						break;
					// Type 1 has only Preset and User lists, which matches the bank setup, where
					// no expansion or GM2 entry is added for type 1.
					case 1:
						bankName = this.PartView_Bank03ComboBox.SelectedValue.ToString();
						if (bankName == "Preset")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[1].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[1][i]);
							}
						}
						else if (bankName == "User")
						{
							for (int i = 0; i < MainWindow.UserToneTable[2].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.UserToneTable[2][i]);
							}
						}
						break;
					// Type 2 can also show the ExSN6 expansion, read from table 12.
					case 2:
						bankName = this.PartView_Bank03ComboBox.SelectedValue.ToString();
						if (bankName == "Preset")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[2].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[2][i]);
							}
						}
						else if (bankName == "User")
						{
							for (int i = 0; i < MainWindow.UserToneTable[3].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.UserToneTable[3][i]);
							}
						}
						else if (bankName == "ExSN6: SFX")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[12].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[12][i]);
							}
						}
						break;
					// Type 3 reads GM2 and the SRX and ExPCM banks. For banks that type 4 also
					// offers, the type 4 table index is this index plus one, so SRX01 is 13 here
					// and 14 there, and GM2 is 5 here and 6 there.
					case 3:
						bankName = this.PartView_Bank03ComboBox.SelectedValue.ToString();
						if (bankName == "Preset")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[3].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[3][i]);
							}
						}
						else if (bankName == "User")
						{
							for (int i = 0; i < MainWindow.UserToneTable[4].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.UserToneTable[4][i]);
							}
						}
						else if (bankName == "GM2")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[5].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[5][i]);
							}
						}
						else if (bankName == "SRX01: Dynamic Drum Kits")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[13].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[13][i]);
							}
						}
						else if (bankName == "SRX02: Concert Piano")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[15].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[15][i]);
							}
						}
						else if (bankName == "SRX03: Studio SRX")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[16].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[16][i]);
							}
						}
						else if (bankName == "SRX04: Symphonique Strings")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[18].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[18][i]);
							}
						}
						else if (bankName == "SRX05: Supreme Dance")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[19].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[19][i]);
							}
						}
						else if (bankName == "SRX06: Complete Orchestra")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[21].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[21][i]);
							}
						}
						else if (bankName == "SRX07: Ultimate Keys")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[23].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[23][i]);
							}
						}
						else if (bankName == "SRX08: Platinum Trax")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[25].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[25][i]);
							}
						}
						else if (bankName == "SRX09: World Collection")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[27].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[27][i]);
							}
						}
						else if (bankName == "SRX10: Big Brass Ensemble")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[29].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[29][i]);
							}
						}
						else if (bankName == "SRX11: Complete Piano")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[30].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[30][i]);
							}
						}
						else if (bankName == "SRX12: Classic EPs")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[31].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[31][i]);
							}
						}
						else if (bankName == "ExPCM: HQ GM2+HQ PCM")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[32].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[32][i]);
							}
						}
						break;
					// Type 4 offers only the banks that the bank setup adds for type values above
					// 2; SRX02, SRX04 and SRX10 to SRX12 appear only under type 3.
					case 4:
						bankName = this.PartView_Bank03ComboBox.SelectedValue.ToString();
						if (bankName == "Preset")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[4].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[4][i]);
							}
						}
						else if (bankName == "User")
						{
							for (int i = 0; i < MainWindow.UserToneTable[5].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.UserToneTable[5][i]);
							}
						}
						else if (bankName == "GM2")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[6].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[6][i]);
							}
						}
						else if (bankName == "SRX01: Dynamic Drum Kits")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[14].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[14][i]);
							}
						}
						else if (bankName == "SRX03: Studio SRX")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[17].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[17][i]);
							}
						}
						else if (bankName == "SRX05: Supreme Dance")
						{
							for (int i = 0; i < MainWindow.PresetToneTable[20].Count<string>(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[20][i]);
							}
						}
						else
						{
							// Each nested else block reads the same bank name again and works as a
							// continuation of the else-if chain above.
							bankName = this.PartView_Bank03ComboBox.SelectedValue.ToString();
							if (bankName == "SRX06: Complete Orchestra")
							{
								for (int i = 0; i < MainWindow.PresetToneTable[22].Count<string>(); i++)
								{
									this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[22][i]);
								}
							}
							else
							{
								bankName = this.PartView_Bank03ComboBox.SelectedValue.ToString();
								if (bankName == "SRX07: Ultimate Keys")
								{
									for (int i = 0; i < MainWindow.PresetToneTable[24].Count<string>(); i++)
									{
										this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[24][i]);
									}
								}
								else
								{
									bankName = this.PartView_Bank03ComboBox.SelectedValue.ToString();
									if (bankName == "SRX08: Platinum Trax")
									{
										for (int i = 0; i < MainWindow.PresetToneTable[26].Count<string>(); i++)
										{
											this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[26][i]);
										}
									}
									else
									{
										bankName = this.PartView_Bank03ComboBox.SelectedValue.ToString();
										if (bankName == "SRX09: World Collection")
										{
											for (int i = 0; i < MainWindow.PresetToneTable[28].Count<string>(); i++)
											{
												this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[28][i]);
											}
										}
										else
										{
											bankName = this.PartView_Bank03ComboBox.SelectedValue.ToString();
											if (bankName == "ExPCM: HQ GM2+HQ PCM")
											{
												for (int i = 0; i < MainWindow.PresetToneTable[33].Count<string>(); i++)
												{
													this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[33][i]);
												}
											}
										}
									}
								}
							}
						}
						break;
					default:
						break;
				}
			}
			// This block runs whether or not the list was rebuilt above, and it clears SetFlag in
			// either case. While BankComboBoxInitFlag is set, the tone is not reselected here.
			if (!MainWindow.BankComboBoxInitFlag)
			{
				// SetFlag is cleared before SelectedIndex is set, so the tone handler does its
				// work. Unless ParaDataSetFlag is set, it stores the index and calls ProgChange.
				MainWindow.SetFlag = false;
				// Clamps the saved tone to the new list. For example, a saved tone of 300 with 256
				// items selects index 255. With an empty list, Count - 1 is -1 and no item is
				// selected.
				if ((int)this.Sav_PartPara[2].Tone_Tone > this.PartView_ToneNum03ComboBox.Items.Count - 1)
				{
					this.PartView_ToneNum03ComboBox.SelectedIndex = this.PartView_ToneNum03ComboBox.Items.Count - 1;
				}
				else
				{
					this.PartView_ToneNum03ComboBox.SelectedIndex = (int)this.Sav_PartPara[2].Tone_Tone;
				}
				// The voice editor tabs are refreshed only when slot 2 is the part currently
				// selected in the studio set.
				if (this.Sav_StudioSetPara.SelectedPart == 2)
				{
					this.VoiceEditorTabEnable();
				}
			}
		}

		/// <summary>
		/// Saves the chosen tone for slot 2 and sends the type, bank name and tone index through
		/// ProgChange as part 2. It runs both for user picks and for the reselection done by the
		/// bank handler.
		/// </summary>
		private void PartView_ToneNum03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Programmatic changes made while either flag is set are ignored, including the -1
			// selection that Items.Clear causes.
			if (!(MainWindow.SetFlag || MainWindow.ParaDataSetFlag))
			{
				this.Sav_PartPara[2].Tone_Tone = (short)this.PartView_ToneNum03ComboBox.SelectedIndex;
				ProgChange(this.PartView_Type03ComboBox.SelectedIndex, this.PartView_Bank03ComboBox.SelectedValue.ToString(), this.PartView_ToneNum03ComboBox.SelectedIndex, 2);
			}
		}

		/// <summary>
		/// Rebuilds the bank list for slot 3 from its stored Tone_Type. The result is Preset, User,
		/// GM2 for types 3 and 4, and then the VSlot names that suit the type.
		/// </summary>
		private void PertView_Bank04Setup()
		{
			// SetFlag stays raised while items are cleared and added, so handlers gated on it
			// ignore the selection changes this causes.
			MainWindow.SetFlag = true;
			this.PartView_Bank04ComboBox.Items.Clear();
			this.PartView_Bank04ComboBox.Items.Add("Preset");
			this.PartView_Bank04ComboBox.Items.Add("User");
			if ((int)this.Sav_PartPara[3].Tone_Type > 2)
			{
				this.PartView_Bank04ComboBox.Items.Add("GM2");
			}
			// The four VSlot entries are checked by their first five characters, so each entry
			// must be at least five characters long. There is one loop per expansion group, so the
			// list follows group order rather than slot order; for example, SRX01 in slot 1 is
			// listed before SRX03 in slot 0.
			for (int slot = 0; slot <= 3; slot++)
			{
				// ExSN1 to ExSN5 are offered only for type 0 and ExSN6 only for type 2. Type 1
				// gets no expansions.
				if (MainWindow.VSlot[slot].Substring(0, 5) == "ExSN1" && (int)this.Sav_PartPara[3].Tone_Type == 0)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
				if (MainWindow.VSlot[slot].Substring(0, 5) == "ExSN6" && (int)this.Sav_PartPara[3].Tone_Type == 2)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
				// SRX01, SRX03, SRX05 to SRX09 and ExPCM are offered for both type 3 and type 4.
				// These are exactly the banks that case 4 of the bank handler can fill.
				if (MainWindow.VSlot[slot].Substring(0, 5) == "SRX01" && (int)this.Sav_PartPara[3].Tone_Type > 2)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
			}
			for (int slot = 0; slot <= 3; slot++)
			{
				if (MainWindow.VSlot[slot].Substring(0, 5) == "ExSN2" && (int)this.Sav_PartPara[3].Tone_Type == 0)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
				// SRX02, SRX04 and SRX10 to SRX12 require type exactly 3, matching the banks that
				// only case 3 of the bank handler reads.
				if (MainWindow.VSlot[slot].Substring(0, 5) == "SRX02" && (int)this.Sav_PartPara[3].Tone_Type == 3)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
			}
			for (int slot = 0; slot <= 3; slot++)
			{
				if (MainWindow.VSlot[slot].Substring(0, 5) == "ExSN3" && (int)this.Sav_PartPara[3].Tone_Type == 0)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
				if (MainWindow.VSlot[slot].Substring(0, 5) == "SRX03" && (int)this.Sav_PartPara[3].Tone_Type > 2)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
			}
			for (int slot = 0; slot <= 3; slot++)
			{
				if (MainWindow.VSlot[slot].Substring(0, 5) == "ExSN4" && (int)this.Sav_PartPara[3].Tone_Type == 0)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
				if (MainWindow.VSlot[slot].Substring(0, 5) == "SRX04" && (int)this.Sav_PartPara[3].Tone_Type == 3)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
			}
			for (int slot = 0; slot <= 3; slot++)
			{
				if (MainWindow.VSlot[slot].Substring(0, 5) == "ExSN5" && (int)this.Sav_PartPara[3].Tone_Type == 0)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
				if (MainWindow.VSlot[slot].Substring(0, 5) == "SRX05" && (int)this.Sav_PartPara[3].Tone_Type > 2)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
			}
			for (int slot = 0; slot <= 3; slot++)
			{
				if (MainWindow.VSlot[slot].Substring(0, 5) == "SRX06" && (int)this.Sav_PartPara[3].Tone_Type > 2)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
			}
			for (int slot = 0; slot <= 3; slot++)
			{
				if (MainWindow.VSlot[slot].Substring(0, 5) == "SRX07" && (int)this.Sav_PartPara[3].Tone_Type > 2)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
			}
			for (int slot = 0; slot <= 3; slot++)
			{
				if (MainWindow.VSlot[slot].Substring(0, 5) == "SRX08" && (int)this.Sav_PartPara[3].Tone_Type > 2)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
			}
			for (int slot = 0; slot <= 3; slot++)
			{
				if (MainWindow.VSlot[slot].Substring(0, 5) == "SRX09" && (int)this.Sav_PartPara[3].Tone_Type > 2)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
			}
			for (int slot = 0; slot <= 3; slot++)
			{
				if (MainWindow.VSlot[slot].Substring(0, 5) == "SRX10" && (int)this.Sav_PartPara[3].Tone_Type == 3)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
			}
			for (int slot = 0; slot <= 3; slot++)
			{
				if (MainWindow.VSlot[slot].Substring(0, 5) == "SRX11" && (int)this.Sav_PartPara[3].Tone_Type == 3)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
			}
			for (int slot = 0; slot <= 3; slot++)
			{
				if (MainWindow.VSlot[slot].Substring(0, 5) == "SRX12" && (int)this.Sav_PartPara[3].Tone_Type == 3)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
			}
			for (int slot = 0; slot <= 3; slot++)
			{
				if (MainWindow.VSlot[slot].Substring(0, 5) == "ExPCM" && (int)this.Sav_PartPara[3].Tone_Type > 2)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[slot]);
				}
			}
			MainWindow.SetFlag = false;
		}

		/// <summary>
		/// Saves the new tone type for slot 3, mirrors it to the main tone type box when slot 3 is
		/// selected, rebuilds the bank list, picks a bank and sends a program change.
		/// </summary>
		private void PartView_Type04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The type is stored first because PertView_Bank04Setup reads Tone_Type to decide
			// which banks to list.
			this.Sav_PartPara[3].Tone_Type = (byte)this.PartView_Type04ComboBox.SelectedIndex;
			if (this.Sav_StudioSetPara.SelectedPart == 3)
			{
				// ToneTypeSetFlag is true only while the main tone type box is set to match, so
				// code that checks the flag can tell the change came from here.
				MainWindow.ToneTypeSetFlag = true;
				this.ToneTypeComboBox.SelectedIndex = this.PartView_Type04ComboBox.SelectedIndex;
				MainWindow.ToneTypeSetFlag = false;
			}
			this.PertView_Bank04Setup();
			// Only User is restored by index. Any other saved bank, including an expansion bank,
			// falls back to index 0 (Preset); for example, a Tone_Bank of 4 selects Preset.
			if (this.Sav_PartPara[3].Tone_Bank == 1)
			{
				this.PartView_Bank04ComboBox.SelectedIndex = 1;
			}
			else
			{
				this.PartView_Bank04ComboBox.SelectedIndex = 0;
			}
			if (this.Sav_StudioSetPara.SelectedPart == 3)
			{
				this.VoiceEditorTabEnable();
			}
			// Sends the program change for part 3 using whatever tone index ToneNum04ComboBox
			// holds at this point. The bank name comes from the bank just selected above.
			ProgChange(this.PartView_Type04ComboBox.SelectedIndex, this.PartView_Bank04ComboBox.SelectedValue.ToString(), this.PartView_ToneNum04ComboBox.SelectedIndex, 3);
		}

	}
}
