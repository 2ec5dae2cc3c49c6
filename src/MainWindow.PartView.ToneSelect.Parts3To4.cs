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
		/// Rebuilds the tone list of part 3 (index 2) for the bank just picked. The tone table
		/// index depends on both the tone type index and the bank's display text, so the same bank
		/// name maps to a different table per type, e.g. "GM2" is table 5 for type 3 but table 6
		/// for type 4.
		/// </summary>
		private void PartView_Bank03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// SetFlag guards against re-entry: clearing and refilling the tone combo raises its
			// own SelectionChanged, and that handler returns early while SetFlag is true, so no
			// program change is sent mid-rebuild.
			bool flag = !MainWindow.SetFlag;
			if (flag)
			{
				MainWindow.SetFlag = true;
				// While ParaDataSetFlag is set, the bank selection is being driven from stored
				// data, so it must not be written back over the stored bank.
				bool flag2 = !MainWindow.ParaDataSetFlag;
				if (flag2)
				{
					this.Sav_PartPara[2].Tone_Bank = (byte)this.PartView_Bank03ComboBox.SelectedIndex;
				}
				// The tone list is emptied before refilling; if the bank text matches none of the
				// branches below, the list stays empty.
				this.PartView_ToneNum03ComboBox.Items.Clear();
				int selectedIndex = this.PartView_Type03ComboBox.SelectedIndex;
				string text;
				int j;
				int j2;
				int j3;
				int j4;
				int j5;
				int j6;
				int j7;
				int j8;
				int j9;
				int j10;
				int j11;
				int j12;
				int j13;
				int j14;
				int j15;
				int j16;
				int j17;
				int j18;
				int j19;
				int j20;
				int j21;
				int j22;
				int j23;
				int j24;
				int j25;
				int j26;
				int j27;
				int j28; 
				// Type indices 0 to 4 each have their own branch; any other index leaves the tone
				// list empty.
				switch (selectedIndex)
				{
					case 0:
						text = this.PartView_Bank03ComboBox.SelectedValue.ToString();
						// Bank text is compared exactly, so the names here must match the slot
						// strings added by the bank setup, character for character.
						if (text == "Preset")
						{
							int i = 0;
							for (; i < MainWindow.PresetToneTable[0].Count(); i++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[0][i]);
							}
						}
						else if (text == "User")
						{
							int k;
							// User tables are offset by one from the preset tables for the same
							// type: type 0 reads UserToneTable[1], type 4 reads UserToneTable[5].
							for (k = 0; k < MainWindow.UserToneTable[1].Count(); k++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.UserToneTable[1][k]);
							}
						}
						else if (text == "ExSN1: Ethnic")
						{
							int l;
							// Expansion banks live after the base tables; for type 0, ExSN1 to
							// ExSN5 read PresetToneTable[7] to [11].
							for (l = 0; l < MainWindow.PresetToneTable[7].Count(); l++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[7][l]);
							}
						}
						else if (text == "ExSN2: Wood Winds")
						{
							int m;
							for (m = 0; m < MainWindow.PresetToneTable[8].Count(); m++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[8][m]);
							}
						}
						else if (text == "ExSN3: Session")
						{
							int n;
							for (n = 0; n < MainWindow.PresetToneTable[9].Count(); n++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[9][n]);
							}
						}
						else if (text == "ExSN4: A.Guitar")
						{
							int num;
							for (num = 0; num < MainWindow.PresetToneTable[10].Count(); num++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[10][num]);
							}
						}
						else if (text == "ExSN5: Brass")
						{
							for (j = 0; j < MainWindow.PresetToneTable[11].Count<string>(); j++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[11][j]);
							}
						}
						break;
					case 1:
						text = this.PartView_Bank03ComboBox.SelectedValue.ToString();
						if (text == "Preset")
						{
							for (j2 = 0; j2 < MainWindow.PresetToneTable[1].Count<string>(); j2++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[1][j2]);
							}
						}
						else if (text == "User")
						{
							for (j3 = 0; j3 < MainWindow.UserToneTable[2].Count<string>(); j3++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.UserToneTable[2][j3]);
							}
						}
						break;
					case 2:
						text = this.PartView_Bank03ComboBox.SelectedValue.ToString();
						if (text == "Preset")
						{
							for (j4 = 0; j4 < MainWindow.PresetToneTable[2].Count<string>(); j4++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[2][j4]);
							}
						}
						else if (text == "User")
						{
							for (j5 = 0; j5 < MainWindow.UserToneTable[3].Count<string>(); j5++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.UserToneTable[3][j5]);
							}
						}
						else if (text == "ExSN6: SFX")
						{
							// For type 2, only ExSN6 is offered as an expansion bank, read from
							// PresetToneTable[12].
							for (j6 = 0; j6 < MainWindow.PresetToneTable[12].Count<string>(); j6++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[12][j6]);
							}
						}
						break;
					case 3:
						text = this.PartView_Bank03ComboBox.SelectedValue.ToString();
						if (text == "Preset")
						{
							for (j7 = 0; j7 < MainWindow.PresetToneTable[3].Count<string>(); j7++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[3][j7]);
							}
						}
						else if (text == "User")
						{
							for (j8 = 0; j8 < MainWindow.UserToneTable[4].Count<string>(); j8++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.UserToneTable[4][j8]);
							}
						}
						else if (text == "GM2")
						{
							for (j9 = 0; j9 < MainWindow.PresetToneTable[5].Count<string>(); j9++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[5][j9]);
							}
						}
						else if (text == "SRX01: Dynamic Drum Kits")
						{
							// SRX banks usable under types 3 and 4 have two tables, one per type,
							// e.g. SRX01 is table 13 for type 3 and 14 for type 4. Banks that only
							// exist under type 3 have a single table.
							for (j10 = 0; j10 < MainWindow.PresetToneTable[13].Count<string>(); j10++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[13][j10]);
							}
						}
						else if (text == "SRX02: Concert Piano")
						{
							for (j11 = 0; j11 < MainWindow.PresetToneTable[15].Count<string>(); j11++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[15][j11]);
							}
						}
						else if (text == "SRX03: Studio SRX")
						{
							for (j12 = 0; j12 < MainWindow.PresetToneTable[16].Count<string>(); j12++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[16][j12]);
							}
						}
						else if (text == "SRX04: Symphonique Strings")
						{
							for (j13 = 0; j13 < MainWindow.PresetToneTable[18].Count<string>(); j13++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[18][j13]);
							}
						}
						else if (text == "SRX05: Supreme Dance")
						{
							for (j14 = 0; j14 < MainWindow.PresetToneTable[19].Count<string>(); j14++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[19][j14]);
							}
						}
						else if (text == "SRX06: Complete Orchestra")
						{
							for (j15 = 0; j15 < MainWindow.PresetToneTable[21].Count<string>(); j15++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[21][j15]);
							}
						}
						else if (text == "SRX07: Ultimate Keys")
						{
							for (j16 = 0; j16 < MainWindow.PresetToneTable[23].Count<string>(); j16++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[23][j16]);
							}
						}
						else if (text == "SRX08: Platinum Trax")
						{
							for (j17 = 0; j17 < MainWindow.PresetToneTable[25].Count<string>(); j17++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[25][j17]);
							}
						}
						else if (text == "SRX09: World Collection")
						{
							for (j18 = 0; j18 < MainWindow.PresetToneTable[27].Count<string>(); j18++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[27][j18]);
							}
						}
						else if (text == "SRX10: Big Brass Ensemble")
						{
							for (j19 = 0; j19 < MainWindow.PresetToneTable[29].Count<string>(); j19++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[29][j19]);
							}
						}
						else if (text == "SRX11: Complete Piano")
						{
							for (j20 = 0; j20 < MainWindow.PresetToneTable[30].Count<string>(); j20++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[30][j20]);
							}
						}
						else if (text == "SRX12: Classic EPs")
						{
							for (j21 = 0; j21 < MainWindow.PresetToneTable[31].Count<string>(); j21++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[31][j21]);
							}
						}
						else if (text == "ExPCM: HQ GM2+HQ PCM")
						{
							for (j22 = 0; j22 < MainWindow.PresetToneTable[32].Count<string>(); j22++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[32][j22]);
							}
						}
						break;
					case 4:
						text = this.PartView_Bank03ComboBox.SelectedValue.ToString();
						if (text == "Preset")
						{
							for (j23 = 0; j23 < MainWindow.PresetToneTable[4].Count<string>(); j23++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[4][j23]);
							}
						}
						else if (text == "User")
						{
							for (j24 = 0; j24 < MainWindow.UserToneTable[5].Count<string>(); j24++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.UserToneTable[5][j24]);
							}
						}
						else if (text == "GM2")
						{
							for (j25 = 0; j25 < MainWindow.PresetToneTable[6].Count<string>(); j25++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[6][j25]);
							}
						}
						else if (text == "SRX01: Dynamic Drum Kits")
						{
							for (j26 = 0; j26 < MainWindow.PresetToneTable[14].Count<string>(); j26++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[14][j26]);
							}
						}
						else if (text == "SRX03: Studio SRX")
						{
							for (j27 = 0; j27 < MainWindow.PresetToneTable[17].Count<string>(); j27++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[17][j27]);
							}
						}
						else if (text == "SRX05: Supreme Dance")
						{
							for (j28 = 0; j28 < MainWindow.PresetToneTable[20].Count<string>(); j28++)
							{
								this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[20][j28]);
							}
						}
						else
						{
							// Repeats the lookup of the same bank text; the result is unchanged,
							// so each nested branch is simply the next name test.
							text = this.PartView_Bank03ComboBox.SelectedValue.ToString();
							if (text == "SRX06: Complete Orchestra")
							{
								for (j28 = 0; j28 < MainWindow.PresetToneTable[22].Count<string>(); j28++)
								{
									this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[22][j28]);
								}
							}
							else
							{
								text = this.PartView_Bank03ComboBox.SelectedValue.ToString();
								if (text == "SRX07: Ultimate Keys")
								{
									for (j28 = 0; j28 < MainWindow.PresetToneTable[24].Count<string>(); j28++)
									{
										this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[24][j28]);
									}
								}
								else
								{
									text = this.PartView_Bank03ComboBox.SelectedValue.ToString();
									if (text == "SRX08: Platinum Trax")
									{
										for (j28 = 0; j28 < MainWindow.PresetToneTable[26].Count<string>(); j28++)
										{
											this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[26][j28]);
										}
									}
									else
									{
										text = this.PartView_Bank03ComboBox.SelectedValue.ToString();
										if (text == "SRX09: World Collection")
										{
											for (j28 = 0; j28 < MainWindow.PresetToneTable[28].Count<string>(); j28++)
											{
												this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[28][j28]);
											}
										}
										else
										{
											text = this.PartView_Bank03ComboBox.SelectedValue.ToString();
											if (text == "ExPCM: HQ GM2+HQ PCM")
											{
												for (j28 = 0; j28 < MainWindow.PresetToneTable[33].Count<string>(); j28++)
												{
													this.PartView_ToneNum03ComboBox.Items.Add(MainWindow.PresetToneTable[33][j28]);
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
			// This block runs even when SetFlag was already set on entry, and clears SetFlag
			// unless the bank combo is being initialised. During initialisation SetFlag stays set
			// for the caller to clear.
			if (!MainWindow.BankComboBoxInitFlag)
			{
				MainWindow.SetFlag = false;
				// A stored tone number past the end of the new list is clamped to the last entry,
				// e.g. a stored 130 with 128 entries selects 127. Because SetFlag is now false,
				// setting SelectedIndex here raises the tone handler and can send a program
				// change.
				bool flag3 = (int)this.Sav_PartPara[2].Tone_Tone > this.PartView_ToneNum03ComboBox.Items.Count - 1;
				if (flag3)
				{
					// With an empty list, Count - 1 is -1, which clears the selection.
					this.PartView_ToneNum03ComboBox.SelectedIndex = this.PartView_ToneNum03ComboBox.Items.Count - 1;
				}
				else
				{
					this.PartView_ToneNum03ComboBox.SelectedIndex = (int)this.Sav_PartPara[2].Tone_Tone;
				}
				// The voice editor tabs follow only the part that is currently selected in the
				// studio set.
				bool flag4 = this.Sav_StudioSetPara.SelectedPart == 2;
				if (flag4)
				{
					this.VoiceEditorTabEnable();
				}
			}
		}

		/// <summary>
		/// Stores the chosen tone of part 3 (index 2) and sends a program change, but only for user
		/// picks, not for rebuilds or loads from stored data.
		/// </summary>
		private void PartView_ToneNum03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			bool flag = MainWindow.SetFlag || MainWindow.ParaDataSetFlag;
			if (!flag)
			{
				this.Sav_PartPara[2].Tone_Tone = (short)this.PartView_ToneNum03ComboBox.SelectedIndex;
				// The bank is passed by its display text, so ProgChange has to recognise the same
				// names used in the bank list.
				ProgChange(this.PartView_Type03ComboBox.SelectedIndex, this.PartView_Bank03ComboBox.SelectedValue.ToString(), this.PartView_ToneNum03ComboBox.SelectedIndex, 2);
			}
		}

		/// <summary>
		/// Rebuilds the bank list of part 4 (index 3) from the four expansion slots and the stored
		/// tone type. Preset and User always come first, at indices 0 and 1.
		/// </summary>
		private void PertView_Bank04Setup()
		{
			// Set for the whole rebuild so that bank selection events raised by Clear and Add do
			// not rebuild the tone list or send program changes.
			MainWindow.SetFlag = true;
			this.PartView_Bank04ComboBox.Items.Clear();
			this.PartView_Bank04ComboBox.Items.Add("Preset");
			this.PartView_Bank04ComboBox.Items.Add("User");
			// GM2 is offered only for tone types above 2.
			bool flag = (int)this.Sav_PartPara[3].Tone_Type > 2;
			if (flag)
			{
				this.PartView_Bank04ComboBox.Items.Add("GM2");
			}
			// Each loop scans all four slots for one family, so the bank order follows the family
			// order (ExSN1 or SRX01, then ExSN2 or SRX02, and so on), not the slot order. Each
			// VSlot entry needs at least five characters, or Substring throws.
			for (int i = 0; i <= 3; i++)
			{
				bool flag2 = MainWindow.VSlot[i].Substring(0, 5) == "ExSN1" && (int)this.Sav_PartPara[3].Tone_Type == 0;
				if (flag2)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				bool flag3 = MainWindow.VSlot[i].Substring(0, 5) == "ExSN6" && (int)this.Sav_PartPara[3].Tone_Type == 2;
				if (flag3)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				// Some SRX families test Tone_Type > 2 and others test == 3, so SRX02, 04, 10, 11
				// and 12 appear only for type 3, while the rest also appear for type 4.
				bool flag4 = MainWindow.VSlot[i].Substring(0, 5) == "SRX01" && (int)this.Sav_PartPara[3].Tone_Type > 2;
				if (flag4)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int j = 0; j <= 3; j++)
			{
				bool flag5 = MainWindow.VSlot[j].Substring(0, 5) == "ExSN2" && (int)this.Sav_PartPara[3].Tone_Type == 0;
				if (flag5)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[j]);
				}
				bool flag6 = MainWindow.VSlot[j].Substring(0, 5) == "SRX02" && (int)this.Sav_PartPara[3].Tone_Type == 3;
				if (flag6)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[j]);
				}
			}
			for (int k = 0; k <= 3; k++)
			{
				bool flag7 = MainWindow.VSlot[k].Substring(0, 5) == "ExSN3" && (int)this.Sav_PartPara[3].Tone_Type == 0;
				if (flag7)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[k]);
				}
				bool flag8 = MainWindow.VSlot[k].Substring(0, 5) == "SRX03" && (int)this.Sav_PartPara[3].Tone_Type > 2;
				if (flag8)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[k]);
				}
			}
			for (int l = 0; l <= 3; l++)
			{
				bool flag9 = MainWindow.VSlot[l].Substring(0, 5) == "ExSN4" && (int)this.Sav_PartPara[3].Tone_Type == 0;
				if (flag9)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[l]);
				}
				bool flag10 = MainWindow.VSlot[l].Substring(0, 5) == "SRX04" && (int)this.Sav_PartPara[3].Tone_Type == 3;
				if (flag10)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[l]);
				}
			}
			for (int m = 0; m <= 3; m++)
			{
				bool flag11 = MainWindow.VSlot[m].Substring(0, 5) == "ExSN5" && (int)this.Sav_PartPara[3].Tone_Type == 0;
				if (flag11)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[m]);
				}
				bool flag12 = MainWindow.VSlot[m].Substring(0, 5) == "SRX05" && (int)this.Sav_PartPara[3].Tone_Type > 2;
				if (flag12)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[m]);
				}
			}
			for (int n = 0; n <= 3; n++)
			{
				bool flag13 = MainWindow.VSlot[n].Substring(0, 5) == "SRX06" && (int)this.Sav_PartPara[3].Tone_Type > 2;
				if (flag13)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[n]);
				}
			}
			for (int num = 0; num <= 3; num++)
			{
				bool flag14 = MainWindow.VSlot[num].Substring(0, 5) == "SRX07" && (int)this.Sav_PartPara[3].Tone_Type > 2;
				if (flag14)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[num]);
				}
			}
			for (int num2 = 0; num2 <= 3; num2++)
			{
				bool flag15 = MainWindow.VSlot[num2].Substring(0, 5) == "SRX08" && (int)this.Sav_PartPara[3].Tone_Type > 2;
				if (flag15)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[num2]);
				}
			}
			for (int num3 = 0; num3 <= 3; num3++)
			{
				bool flag16 = MainWindow.VSlot[num3].Substring(0, 5) == "SRX09" && (int)this.Sav_PartPara[3].Tone_Type > 2;
				if (flag16)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[num3]);
				}
			}
			for (int num4 = 0; num4 <= 3; num4++)
			{
				bool flag17 = MainWindow.VSlot[num4].Substring(0, 5) == "SRX10" && (int)this.Sav_PartPara[3].Tone_Type == 3;
				if (flag17)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[num4]);
				}
			}
			for (int num5 = 0; num5 <= 3; num5++)
			{
				bool flag18 = MainWindow.VSlot[num5].Substring(0, 5) == "SRX11" && (int)this.Sav_PartPara[3].Tone_Type == 3;
				if (flag18)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[num5]);
				}
			}
			for (int num6 = 0; num6 <= 3; num6++)
			{
				bool flag19 = MainWindow.VSlot[num6].Substring(0, 5) == "SRX12" && (int)this.Sav_PartPara[3].Tone_Type == 3;
				if (flag19)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[num6]);
				}
			}
			for (int num7 = 0; num7 <= 3; num7++)
			{
				bool flag20 = MainWindow.VSlot[num7].Substring(0, 5) == "ExPCM" && (int)this.Sav_PartPara[3].Tone_Type > 2;
				if (flag20)
				{
					this.PartView_Bank04ComboBox.Items.Add(MainWindow.VSlot[num7]);
				}
			}
			// SetFlag is cleared here, so the caller's SelectedIndex assignment afterwards does
			// trigger the bank handler's tone list refill.
			MainWindow.SetFlag = false;
		}

		/// <summary>
		/// Stores the new tone type of part 4 (index 3), mirrors it into the main tone type combo
		/// if this part is selected, rebuilds the banks, and sends a program change.
		/// </summary>
		private void PartView_Type04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			this.Sav_PartPara[3].Tone_Type = (byte)this.PartView_Type04ComboBox.SelectedIndex;
			bool flag = this.Sav_StudioSetPara.SelectedPart == 3;
			if (flag)
			{
				// ToneTypeSetFlag marks this update as coming from code, so the main combo's own
				// handler can tell it apart from a user pick.
				MainWindow.ToneTypeSetFlag = true;
				this.ToneTypeComboBox.SelectedIndex = this.PartView_Type04ComboBox.SelectedIndex;
				MainWindow.ToneTypeSetFlag = false;
			}
			// The bank list has to be rebuilt before a bank is selected, because the entries
			// offered depend on the tone type stored just above.
			this.PertView_Bank04Setup();
			// Only the User bank (index 1) is kept across a type change; any other stored bank,
			// including an expansion bank, falls back to Preset, because expansion positions
			// differ between types.
			bool flag2 = this.Sav_PartPara[3].Tone_Bank == 1;
			if (flag2)
			{
				this.PartView_Bank04ComboBox.SelectedIndex = 1;
			}
			else
			{
				this.PartView_Bank04ComboBox.SelectedIndex = 0;
			}
			bool flag3 = this.Sav_StudioSetPara.SelectedPart == 3;
			if (flag3)
			{
				this.VoiceEditorTabEnable();
			}
			// Sends the program change right away, using whatever tone index the tone combo holds
			// after the bank selection above.
			ProgChange(this.PartView_Type04ComboBox.SelectedIndex, this.PartView_Bank04ComboBox.SelectedValue.ToString(), this.PartView_ToneNum04ComboBox.SelectedIndex, 3);
		}

	}
}
