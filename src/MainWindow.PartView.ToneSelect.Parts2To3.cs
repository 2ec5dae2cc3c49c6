/*
 * Keeps the tone-selection combo boxes for parts 2 and 3 (indices 1 and 2 of Sav_PartPara) in step
 * with each other and with the saved part parameters. Changing a part's type saves it and mirrors
 * it to ToneTypeComboBox when that part is the selected one. It then rebuilds that part's bank
 * list from fixed entries plus the VSlot entries that suit the type, picks a bank and sends
 * ProgChange. Picking a bank refills the tone list from PresetToneTable or UserToneTable by type
 * and bank name, then reselects the saved tone, clamped to the list end. SetFlag, ParaDataSetFlag
 * and BankComboBoxInitFlag decide which of these chained selection events save data or send
 * program changes.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Diagnostics.PerformanceData;
using System.Linq;
using System.IO.Ports;
using System.Runtime.Versioning;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

namespace Integra_7Editor;

public partial class MainWindow : System.Windows.Window, IDisposable, System.Windows.Markup.IComponentConnector
{
    /// <summary>
    /// Studio Setting Parameter
    /// </summary>

	/// <summary>
	/// Maximum number of characters in A voice name
	/// </summary>










    /// <summary>
	/// PartNo.2 Bank Select Setup List
	/// </summary>
    private void PertView_Bank02Setup()
	{
		// Rebuilds part 2's bank list for its saved type. SetFlag stays true while items are
		// cleared and added, so the bank handler skips refilling the tone list for the events this
		// raises. The resulting order is Preset (0), User (1), GM2 when present (2), then
		// expansions in the order of the loops below.
		SetFlag = true;
		PartView_Bank02ComboBox.Items.Clear();
		PartView_Bank02ComboBox.Items.Add("Preset");
		PartView_Bank02ComboBox.Items.Add("User");
		// GM2 is listed only for types 3 and 4, the only types whose bank switch has a GM2 case.
		if (Sav_PartPara[1].Tone_Type > 2)
		{
			PartView_Bank02ComboBox.Items.Add("GM2");
		}
		// Each loop scans the four VSlot entries for given five-character prefixes. Running one
		// prefix group per loop sorts the list by expansion number whatever slot holds it.
		// Conditions with > 2 cover types 3 and 4, and those with == 3 cover type 3 only. Each
		// VSlot string must be at least five characters long, or Substring throws.
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "ExSN1" && Sav_PartPara[1].Tone_Type == 0)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
			if (VSlot[i].Substring(0, 5) == "ExSN6" && Sav_PartPara[1].Tone_Type == 2)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
			if (VSlot[i].Substring(0, 5) == "SRX01" && Sav_PartPara[1].Tone_Type > 2)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "ExSN2" && Sav_PartPara[1].Tone_Type == 0)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
			if (VSlot[i].Substring(0, 5) == "SRX02" && Sav_PartPara[1].Tone_Type == 3)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "ExSN3" && Sav_PartPara[1].Tone_Type == 0)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
			if (VSlot[i].Substring(0, 5) == "SRX03" && Sav_PartPara[1].Tone_Type > 2)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "ExSN4" && Sav_PartPara[1].Tone_Type == 0)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
			if (VSlot[i].Substring(0, 5) == "SRX04" && Sav_PartPara[1].Tone_Type == 3)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "ExSN5" && Sav_PartPara[1].Tone_Type == 0)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
			if (VSlot[i].Substring(0, 5) == "SRX05" && Sav_PartPara[1].Tone_Type > 2)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX06" && Sav_PartPara[1].Tone_Type > 2)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX07" && Sav_PartPara[1].Tone_Type > 2)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX08" && Sav_PartPara[1].Tone_Type > 2)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX09" && Sav_PartPara[1].Tone_Type > 2)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
		}
		// SRX10 to SRX12 are offered for type 3 only. The type 4 branch of the bank handler has no
		// cases for them, so listing them there would give an empty tone list.
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX10" && Sav_PartPara[1].Tone_Type == 3)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX11" && Sav_PartPara[1].Tone_Type == 3)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX12" && Sav_PartPara[1].Tone_Type == 3)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "ExPCM" && Sav_PartPara[1].Tone_Type > 2)
			{
				PartView_Bank02ComboBox.Items.Add(VSlot[i]);
			}
		}
		// Released only after every item is in, so the bank selection made by the caller
		// afterwards is handled normally.
		SetFlag = false;
	}
	/// <summary>
	/// Reacts to a new type for part 2 by saving the type, rebuilding the bank list, choosing a
	/// bank, which in turn fills the tone list, and sending a program change for part 2.
	/// </summary>
	private void PartView_Type02ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	{
		Sav_PartPara[1].Tone_Type = (byte)PartView_Type02ComboBox.SelectedIndex;
		// SelectedPart is zero-based here: 1 means part 2 is the part shown in the main editor, so
		// its tone type combo is kept in step.
		if (Sav_StudioSetPara.SelectedPart == 1)
		{
			// The flag is true only while the mirrored index is assigned, marking that change as
			// coming from the part view.
			ToneTypeSetFlag = true;
			ToneTypeComboBox.SelectedIndex = PartView_Type02ComboBox.SelectedIndex;
			ToneTypeSetFlag = false;
		}
		// Must run before a bank is selected, because the available banks depend on the type just
		// saved.
		PertView_Bank02Setup();
		// Only the User bank carries over as an index. Any other saved bank, including GM2 or an
		// expansion, falls back to Preset, since those positions vary with the type. Setting
		// SelectedIndex after the list was cleared always changes the selection, so the bank
		// handler runs and refills the tone list.
		if (Sav_PartPara[1].Tone_Bank == 1)
		{
			PartView_Bank02ComboBox.SelectedIndex = 1;
		}
		else
		{
			PartView_Bank02ComboBox.SelectedIndex = 0;
		}
		if (Sav_StudioSetPara.SelectedPart == 1)
		{
			VoiceEditorTabEnable();
		}
		// The bank is passed by its display text, not its index. The last argument is the
		// zero-based part index (1 = part 2). The tone index is whatever the bank handler just
		// selected.
		ProgChange(PartView_Type02ComboBox.SelectedIndex, PartView_Bank02ComboBox.SelectedValue.ToString(), PartView_ToneNum02ComboBox.SelectedIndex, 1);
	}
	/// <summary>
	/// Refills part 2's tone list for the current type and bank, then reselects the saved tone.
	/// Each bank maps to one table row. Preset uses row = type index (0 to 4), User uses row = type
	/// + 1, and GM2 uses row 5 for type 3 and row 6 for type 4. Expansions use rows 7 to 33, with
	/// SRX banks shared by types 3 and 4 taking adjacent rows (SRX01 is row 13 for type 3, 14 for
	/// type 4).
	/// </summary>
	private void PartView_Bank02ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	{
		if (!SetFlag)
		{
			// Set at once so that clearing and filling the tone list does not reach the tone
			// handler and send program changes for a half-built list.
			SetFlag = true;
			// While ParaDataSetFlag is set, the bank shown is not written back. Otherwise the
			// combo index is stored, so the saved value means a list position, not a fixed bank.
			if (!ParaDataSetFlag)
			{
				Sav_PartPara[1].Tone_Bank = (byte)PartView_Bank02ComboBox.SelectedIndex;
			}
			PartView_ToneNum02ComboBox.Items.Clear();
			// The type is read from the type combo rather than from Sav_PartPara, so the two are
			// expected to agree when this runs.
			int toneType = PartView_Type02ComboBox.SelectedIndex;
			string bankName;
			switch (toneType)
			{
			case 0:
				bankName = PartView_Bank02ComboBox.SelectedValue.ToString();
				// A bank name matching no case adds nothing and leaves the tone list empty.
				switch (bankName)
				{
				case "Preset":
					{
						for (int i = 0; i < PresetToneTable[0].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[0][i]);
						}
						break;
					}
				case "User":
					{
						for (int i = 0; i < UserToneTable[1].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(UserToneTable[1][i]);
						}
						break;
					}
				// Expansion labels must equal the full VSlot text, while the bank setup matched
				// only the first five characters.
				case "ExSN1: Ethnic":
					{
						for (int i = 0; i < PresetToneTable[7].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[7][i]);
						}
						break;
					}
				case "ExSN2: Wood Winds":
					{
						for (int i = 0; i < PresetToneTable[8].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[8][i]);
						}
						break;
					}
				case "ExSN3: Session":
					{
						for (int i = 0; i < PresetToneTable[9].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[9][i]);
						}
						break;
					}
				case "ExSN4: A.Guitar":
					{
						for (int i = 0; i < PresetToneTable[10].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[10][i]);
						}
						break;
					}
				case "ExSN5: Brass":
					{
						for (int i = 0; i < PresetToneTable[11].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[11][i]);
						}
						break;
					}
				}
				break;
			case 1:
				bankName = PartView_Bank02ComboBox.SelectedValue.ToString();
				switch (bankName)
				{
				case "Preset":
					{
						for (int i = 0; i < PresetToneTable[1].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[1][i]);
						}
						break;
					}
				case "User":
					{
						for (int i = 0; i < UserToneTable[2].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(UserToneTable[2][i]);
						}
						break;
					}
				}
				break;
			case 2:
				bankName = PartView_Bank02ComboBox.SelectedValue.ToString();
				switch (bankName)
				{
				case "Preset":
					{
						for (int i = 0; i < PresetToneTable[2].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[2][i]);
						}
						break;
					}
				case "User":
					{
						for (int i = 0; i < UserToneTable[3].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(UserToneTable[3][i]);
						}
						break;
					}
				case "ExSN6: SFX":
					{
						for (int i = 0; i < PresetToneTable[12].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[12][i]);
						}
						break;
					}
				}
				break;
			case 3:
				bankName = PartView_Bank02ComboBox.SelectedValue.ToString();
				switch (bankName)
				{
				case "Preset":
					{
						for (int i = 0; i < PresetToneTable[3].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[3][i]);
						}
						break;
					}
				case "User":
					{
						for (int i = 0; i < UserToneTable[4].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(UserToneTable[4][i]);
						}
						break;
					}
				case "GM2":
					{
						// GM2 for type 3 reads row 5. The type 4 branch below reads row 6 for the
						// same bank name.
						for (int i = 0; i < PresetToneTable[5].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[5][i]);
						}
						break;
					}
				case "SRX01: Dynamic Drum Kits":
					{
						for (int i = 0; i < PresetToneTable[13].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[13][i]);
						}
						break;
					}
				case "SRX02: Concert Piano":
					{
						for (int i = 0; i < PresetToneTable[15].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[15][i]);
						}
						break;
					}
				case "SRX03: Studio SRX":
					{
						for (int i = 0; i < PresetToneTable[16].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[16][i]);
						}
						break;
					}
				case "SRX04: Symphonique Strings":
					{
						for (int i = 0; i < PresetToneTable[18].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[18][i]);
						}
						break;
					}
				case "SRX05: Supreme Dance":
					{
						for (int i = 0; i < PresetToneTable[19].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[19][i]);
						}
						break;
					}
				case "SRX06: Complete Orchestra":
					{
						for (int i = 0; i < PresetToneTable[21].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[21][i]);
						}
						break;
					}
				case "SRX07: Ultimate Keys":
					{
						for (int i = 0; i < PresetToneTable[23].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[23][i]);
						}
						break;
					}
				case "SRX08: Platinum Trax":
					{
						for (int i = 0; i < PresetToneTable[25].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[25][i]);
						}
						break;
					}
				case "SRX09: World Collection":
					{
						for (int i = 0; i < PresetToneTable[27].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[27][i]);
						}
						break;
					}
				case "SRX10: Big Brass Ensemble":
					{
						for (int i = 0; i < PresetToneTable[29].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[29][i]);
						}
						break;
					}
				case "SRX11: Complete Piano":
					{
						for (int i = 0; i < PresetToneTable[30].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[30][i]);
						}
						break;
					}
				case "SRX12: Classic EPs":
					{
						for (int i = 0; i < PresetToneTable[31].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[31][i]);
						}
						break;
					}
				case "ExPCM: HQ GM2+HQ PCM":
					{
						for (int i = 0; i < PresetToneTable[32].Count(); i++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[32][i]);
						}
						break;
					}
				}
				break;
			case 4:
				{
					bankName = PartView_Bank02ComboBox.SelectedValue.ToString();
					switch (bankName)
					{
					case "Preset":
						{
							for (int i = 0; i < PresetToneTable[4].Count(); i++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[4][i]);
							}
							break;
						}
					case "User":
						{
							for (int i = 0; i < UserToneTable[5].Count(); i++)
							{
								PartView_ToneNum02ComboBox.Items.Add(UserToneTable[5][i]);
							}
							break;
						}
					case "GM2":
						{
							for (int i = 0; i < PresetToneTable[6].Count(); i++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[6][i]);
							}
							break;
						}
					case "SRX01: Dynamic Drum Kits":
						{
							for (int i = 0; i < PresetToneTable[14].Count(); i++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[14][i]);
							}
							break;
						}
					case "SRX03: Studio SRX":
						{
							for (int i = 0; i < PresetToneTable[17].Count(); i++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[17][i]);
							}
							break;
						}
					case "SRX05: Supreme Dance":
						{
							for (int i = 0; i < PresetToneTable[20].Count(); i++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[20][i]);
							}
							break;
						}
					case "SRX06: Complete Orchestra":
						{
							for (int i = 0; i < PresetToneTable[22].Count(); i++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[22][i]);
							}
							break;
						}
					case "SRX07: Ultimate Keys":
						{
							for (int i = 0; i < PresetToneTable[24].Count(); i++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[24][i]);
							}
							break;
						}
					case "SRX08: Platinum Trax":
						{
							for (int i = 0; i < PresetToneTable[26].Count(); i++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[26][i]);
							}
							break;
						}
					case "SRX09: World Collection":
						{
							for (int i = 0; i < PresetToneTable[28].Count(); i++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[28][i]);
							}
							break;
						}
					case "ExPCM: HQ GM2+HQ PCM":
						{
							for (int i = 0; i < PresetToneTable[33].Count(); i++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[33][i]);
							}
							break;
						}
					}
					break;
				}
			}
		}
		// If BankComboBoxInitFlag is set, this block is skipped, so SetFlag stays true and no tone
		// is selected here.
		if (!BankComboBoxInitFlag)
		{
			// Released before selecting, so the selection below reaches the tone handler, which
			// saves the tone and sends the program change.
			SetFlag = false;
			// Clamps the saved tone to the new list. For example, a saved tone of 300 with 256
			// entries selects 255. An empty list gives Count - 1 = -1, which clears the selection.
			if (Sav_PartPara[1].Tone_Tone > PartView_ToneNum02ComboBox.Items.Count - 1)
			{
				PartView_ToneNum02ComboBox.SelectedIndex = PartView_ToneNum02ComboBox.Items.Count - 1;
			}
			else
			{
				PartView_ToneNum02ComboBox.SelectedIndex = Sav_PartPara[1].Tone_Tone;
			}
			if (Sav_StudioSetPara.SelectedPart == 1)
			{
				VoiceEditorTabEnable();
			}
		}
	}
	/// <summary>
	/// Saves part 2's chosen tone and sends it to the device. Events raised while lists are rebuilt
	/// or parameters are being loaded are ignored by the flag test.
	/// </summary>
	private void PartView_ToneNum02ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	{
		if (!SetFlag && !ParaDataSetFlag)
		{
			// When the index was clamped in the bank handler, the clamped value replaces the saved
			// tone here.
			Sav_PartPara[1].Tone_Tone = (short)PartView_ToneNum02ComboBox.SelectedIndex;
			ProgChange(PartView_Type02ComboBox.SelectedIndex, PartView_Bank02ComboBox.SelectedValue.ToString(), PartView_ToneNum02ComboBox.SelectedIndex, 1);
		}
	}
    /// <summary>
    /// PartNo.3 Bank Select Setup List
    /// </summary>
    private void PertView_Bank03Setup()
	{
		// Same rebuild as for part 2, but it reads part 3's saved type from Sav_PartPara[2] and
		// fills PartView_Bank03ComboBox. Bank positions follow the same order: Preset, User, GM2
		// when present, then expansions.
		SetFlag = true;
		PartView_Bank03ComboBox.Items.Clear();
		PartView_Bank03ComboBox.Items.Add("Preset");
		PartView_Bank03ComboBox.Items.Add("User");
		if (Sav_PartPara[2].Tone_Type > 2)
		{
			PartView_Bank03ComboBox.Items.Add("GM2");
		}
		// The same prefix and type pairings as for part 2. Any change to which expansions a type
		// offers must be made in both methods and must match the bank handler's case labels.
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "ExSN1" && Sav_PartPara[2].Tone_Type == 0)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
			if (VSlot[i].Substring(0, 5) == "ExSN6" && Sav_PartPara[2].Tone_Type == 2)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
			if (VSlot[i].Substring(0, 5) == "SRX01" && Sav_PartPara[2].Tone_Type > 2)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "ExSN2" && Sav_PartPara[2].Tone_Type == 0)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
			if (VSlot[i].Substring(0, 5) == "SRX02" && Sav_PartPara[2].Tone_Type == 3)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "ExSN3" && Sav_PartPara[2].Tone_Type == 0)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
			if (VSlot[i].Substring(0, 5) == "SRX03" && Sav_PartPara[2].Tone_Type > 2)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "ExSN4" && Sav_PartPara[2].Tone_Type == 0)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
			if (VSlot[i].Substring(0, 5) == "SRX04" && Sav_PartPara[2].Tone_Type == 3)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "ExSN5" && Sav_PartPara[2].Tone_Type == 0)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
			if (VSlot[i].Substring(0, 5) == "SRX05" && Sav_PartPara[2].Tone_Type > 2)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX06" && Sav_PartPara[2].Tone_Type > 2)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX07" && Sav_PartPara[2].Tone_Type > 2)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX08" && Sav_PartPara[2].Tone_Type > 2)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX09" && Sav_PartPara[2].Tone_Type > 2)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX10" && Sav_PartPara[2].Tone_Type == 3)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX11" && Sav_PartPara[2].Tone_Type == 3)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "SRX12" && Sav_PartPara[2].Tone_Type == 3)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
		}
		for (int i = 0; i <= 3; i++)
		{
			if (VSlot[i].Substring(0, 5) == "ExPCM" && Sav_PartPara[2].Tone_Type > 2)
			{
				PartView_Bank03ComboBox.Items.Add(VSlot[i]);
			}
		}
		// Cleared here so the caller's bank selection that follows is handled normally.
		SetFlag = false;
	}
	/// <summary>
	/// Part 3 counterpart of the part 2 type handler. It works the same way with Sav_PartPara[2],
	/// SelectedPart 2 and the part 3 combo boxes.
	/// </summary>
	private void PartView_Type03ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	{
		Sav_PartPara[2].Tone_Type = (byte)PartView_Type03ComboBox.SelectedIndex;
		if (Sav_StudioSetPara.SelectedPart == 2)
		{
			// As for part 2, the flag is held only while the mirrored index is assigned.
			ToneTypeSetFlag = true;
			ToneTypeComboBox.SelectedIndex = PartView_Type03ComboBox.SelectedIndex;
			ToneTypeSetFlag = false;
		}
		// Rebuilt before choosing a bank, since the bank list depends on the type saved just
		// above.
		PertView_Bank03Setup();
		// Only the User bank survives a type change. Everything else reverts to Preset at index 0.
		if (Sav_PartPara[2].Tone_Bank == 1)
		{
			PartView_Bank03ComboBox.SelectedIndex = 1;
		}
		else
		{
			PartView_Bank03ComboBox.SelectedIndex = 0;
		}
		// SelectedPart 2 means part 3 is the one shown in the main editor.
		if (Sav_StudioSetPara.SelectedPart == 2)
		{
			VoiceEditorTabEnable();
		}
		// The last argument 2 is part 3's zero-based index. The bank again goes by its display
		// text.
		ProgChange(PartView_Type03ComboBox.SelectedIndex, PartView_Bank03ComboBox.SelectedValue.ToString(), PartView_ToneNum03ComboBox.SelectedIndex, 2);
	}
}
