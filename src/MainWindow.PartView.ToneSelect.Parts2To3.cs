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
		// SetFlag stays set while the list is cleared and refilled, so the bank handler ignores
		// the selection events this raises.
		SetFlag = true;
		PartView_Bank02ComboBox.Items.Clear();
		PartView_Bank02ComboBox.Items.Add("Preset");
		PartView_Bank02ComboBox.Items.Add("User");
		// GM2 is offered only for tone types 3 and 4. When present it is index 2, and the
		// expansions start at index 3; otherwise they start at index 2.
		if (Sav_PartPara[1].Tone_Type > 2)
		{
			PartView_Bank02ComboBox.Items.Add("GM2");
		}
		// Expansion banks are listed in library order (ExSN1..5, ExSN6, SRX01..12, ExPCM), not
		// slot order. For each library all four VSlot entries are scanned, so a library is listed
		// wherever it is installed. Each VSlot string must have at least 5 characters, or
		// Substring throws.
		for (int i = 0; i <= 3; i++)
		{
			// Tone-type rules for expansions: type 0 takes ExSN1-ExSN5 and type 2 takes ExSN6.
			// Types 3 and 4 take SRX01, 03, 05-09 and ExPCM. SRX02, 04 and 10-12 are added only
			// for type 3, matching the bank handler, which has no type 4 tables for them.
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
		SetFlag = false;
	}
	private void PartView_Type02ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	{
		// The combo index is stored directly as the tone type. The bank and tone handlers rely on
		// the same order 0-4.
		Sav_PartPara[1].Tone_Type = (byte)PartView_Type02ComboBox.SelectedIndex;
		// The shared tone type box mirrors this part only when it is the selected part.
		// ToneTypeSetFlag keeps that box's handler from acting on the mirrored change.
		if (Sav_StudioSetPara.SelectedPart == 1)
		{
			ToneTypeSetFlag = true;
			ToneTypeComboBox.SelectedIndex = PartView_Type02ComboBox.SelectedIndex;
			ToneTypeSetFlag = false;
		}
		PertView_Bank02Setup();
		// Only Preset (index 0) and User (index 1) sit at fixed positions. GM2 and the expansion
		// banks shift with the tone type and the installed slots, so any other stored bank index
		// falls back to Preset here. Setting SelectedIndex raises the bank handler, which refills
		// the tone list before the program change below.
		if (Sav_PartPara[1].Tone_Bank == 1)
		{
			PartView_Bank02ComboBox.SelectedIndex = 1;
		}
		else
		{
			PartView_Bank02ComboBox.SelectedIndex = 0;
		}
		// Editor tabs depend on the tone type, so they are refreshed only for the part being
		// edited.
		if (Sav_StudioSetPara.SelectedPart == 1)
		{
			VoiceEditorTabEnable();
		}
		// The program change goes out after the bank and tone lists are rebuilt, so it reads the
		// bank name and tone index that now apply. SelectedValue is the bank's display text, such
		// as "Preset" or "SRX03: Studio SRX", not an index.
		ProgChange(PartView_Type02ComboBox.SelectedIndex, PartView_Bank02ComboBox.SelectedValue.ToString(), PartView_ToneNum02ComboBox.SelectedIndex, 1);
	}
	private void PartView_Bank02ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	{
		// SetFlag blocks events raised while a bank list is rebuilt. When it is already set, the
		// tone list is left as it was.
		if (!SetFlag)
		{
			SetFlag = true;
			// While ParaDataSetFlag is set, loaded data is being shown, so the stored bank is not
			// overwritten by the list index.
			if (!ParaDataSetFlag)
			{
				Sav_PartPara[1].Tone_Bank = (byte)PartView_Bank02ComboBox.SelectedIndex;
			}
			PartView_ToneNum02ComboBox.Items.Clear();
			int selectedIndex = PartView_Type02ComboBox.SelectedIndex;
			string text;
			int num;
			// The tone list comes from the tone type index and the bank's display text. Preset
			// uses table 0-4 (the type index itself). User uses UserToneTable[type + 1]. GM2 uses
			// PresetToneTable 5 for type 3 and 6 for type 4. Each library that serves both types 3
			// and 4 has two adjacent tables, e.g. SRX01 is 13 for type 3 and 14 for type 4. A bank
			// text with no case leaves the tone list empty.
			switch (selectedIndex)
			{
			case 0:
				// The case labels must equal the VSlot strings added by PertView_Bank02Setup
				// character for character, or no tones are listed.
				text = PartView_Bank02ComboBox.SelectedValue.ToString();
				switch (text)
				{
				case "Preset":
					{
						for (num = 0; num < PresetToneTable[0].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[0][num]);
						}
						break;
					}
				case "User":
					{
						for (num = 0; num < UserToneTable[1].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(UserToneTable[1][num]);
						}
						break;
					}
				case "ExSN1: Ethnic":
					{
						for (num = 0; num < PresetToneTable[7].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[7][num]);
						}
						break;
					}
				case "ExSN2: Wood Winds":
					{
						for (num = 0; num < PresetToneTable[8].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[8][num]);
						}
						break;
					}
				case "ExSN3: Session":
					{
						for (num = 0; num < PresetToneTable[9].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[9][num]);
						}
						break;
					}
				case "ExSN4: A.Guitar":
					{
						for (num = 0; num < PresetToneTable[10].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[10][num]);
						}
						break;
					}
				case "ExSN5: Brass":
					{
						for (num = 0; num < PresetToneTable[11].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[11][num]);
						}
						break;
					}
				}
				break;
			case 1:
				text = PartView_Bank02ComboBox.SelectedValue.ToString();
				switch (text)
				{
				case "Preset":
					{
						for (num = 0; num < PresetToneTable[1].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[1][num]);
						}
						break;
					}
				case "User":
					{
						for (num = 0; num < UserToneTable[2].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(UserToneTable[2][num]);
						}
						break;
					}
				}
				break;
			case 2:
				text = PartView_Bank02ComboBox.SelectedValue.ToString();
				switch (text)
				{
				case "Preset":
					{
						for (num = 0; num < PresetToneTable[2].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[2][num]);
						}
						break;
					}
				case "User":
					{
						for (num = 0; num < UserToneTable[3].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(UserToneTable[3][num]);
						}
						break;
					}
				case "ExSN6: SFX":
					{
						for (num = 0; num < PresetToneTable[12].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[12][num]);
						}
						break;
					}
				}
				break;
			case 3:
				text = PartView_Bank02ComboBox.SelectedValue.ToString();
				switch (text)
				{
				case "Preset":
					{
						for (num = 0; num < PresetToneTable[3].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[3][num]);
						}
						break;
					}
				case "User":
					{
						for (num = 0; num < UserToneTable[4].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(UserToneTable[4][num]);
						}
						break;
					}
				case "GM2":
					{
						for (num = 0; num < PresetToneTable[5].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[5][num]);
						}
						break;
					}
				case "SRX01: Dynamic Drum Kits":
					{
						for (num = 0; num < PresetToneTable[13].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[13][num]);
						}
						break;
					}
				case "SRX02: Concert Piano":
					{
						for (num = 0; num < PresetToneTable[15].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[15][num]);
						}
						break;
					}
				case "SRX03: Studio SRX":
					{
						for (num = 0; num < PresetToneTable[16].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[16][num]);
						}
						break;
					}
				case "SRX04: Symphonique Strings":
					{
						for (num = 0; num < PresetToneTable[18].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[18][num]);
						}
						break;
					}
				case "SRX05: Supreme Dance":
					{
						for (num = 0; num < PresetToneTable[19].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[19][num]);
						}
						break;
					}
				case "SRX06: Complete Orchestra":
					{
						for (num = 0; num < PresetToneTable[21].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[21][num]);
						}
						break;
					}
				case "SRX07: Ultimate Keys":
					{
						for (num = 0; num < PresetToneTable[23].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[23][num]);
						}
						break;
					}
				case "SRX08: Platinum Trax":
					{
						for (num = 0; num < PresetToneTable[25].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[25][num]);
						}
						break;
					}
				case "SRX09: World Collection":
					{
						for (num = 0; num < PresetToneTable[27].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[27][num]);
						}
						break;
					}
				case "SRX10: Big Brass Ensemble":
					{
						for (num = 0; num < PresetToneTable[29].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[29][num]);
						}
						break;
					}
				case "SRX11: Complete Piano":
					{
						for (num = 0; num < PresetToneTable[30].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[30][num]);
						}
						break;
					}
				case "SRX12: Classic EPs":
					{
						for (num = 0; num < PresetToneTable[31].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[31][num]);
						}
						break;
					}
				case "ExPCM: HQ GM2+HQ PCM":
					{
						for (num = 0; num < PresetToneTable[32].Count(); num++)
						{
							PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[32][num]);
						}
						break;
					}
				}
				break;
			case 4:
				{
					text = PartView_Bank02ComboBox.SelectedValue.ToString();
					switch (text)
					{
					case "Preset":
						{
							for (num = 0; num < PresetToneTable[4].Count(); num++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[4][num]);
							}
							break;
						}
					case "User":
						{
							for (num = 0; num < UserToneTable[5].Count(); num++)
							{
								PartView_ToneNum02ComboBox.Items.Add(UserToneTable[5][num]);
							}
							break;
						}
					case "GM2":
						{
							for (num = 0; num < PresetToneTable[6].Count(); num++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[6][num]);
							}
							break;
						}
					case "SRX01: Dynamic Drum Kits":
						{
							for (num = 0; num < PresetToneTable[14].Count(); num++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[14][num]);
							}
							break;
						}
					case "SRX03: Studio SRX":
						{
							for (num = 0; num < PresetToneTable[17].Count(); num++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[17][num]);
							}
							break;
						}
					case "SRX05: Supreme Dance":
						{
							for (num = 0; num < PresetToneTable[20].Count(); num++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[20][num]);
							}
							break;
						}
					case "SRX06: Complete Orchestra":
						{
							for (num = 0; num < PresetToneTable[22].Count(); num++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[22][num]);
							}
							break;
						}
					case "SRX07: Ultimate Keys":
						{
							for (num = 0; num < PresetToneTable[24].Count(); num++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[24][num]);
							}
							break;
						}
					case "SRX08: Platinum Trax":
						{
							for (num = 0; num < PresetToneTable[26].Count(); num++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[26][num]);
							}
							break;
						}
					case "SRX09: World Collection":
						{
							for (num = 0; num < PresetToneTable[28].Count(); num++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[28][num]);
							}
							break;
						}
					case "ExPCM: HQ GM2+HQ PCM":
						{
							for (num = 0; num < PresetToneTable[33].Count(); num++)
							{
								PartView_ToneNum02ComboBox.Items.Add(PresetToneTable[33][num]);
							}
							break;
						}
					}
					break;
				}
			}
		}
		if (!BankComboBoxInitFlag)
		{
			// SetFlag is cleared before a tone is selected, so that selection reaches
			// PartView_ToneNum02ComboBox_SelectionChanged, which stores Tone_Tone and sends the
			// program change for the new bank.
			SetFlag = false;
			// A stored tone number past the end of the new list is clamped to the last entry.
			// Example: Tone_Tone 130 with 128 entries selects 127. With an empty list, Count - 1
			// is -1, which clears the selection.
			if (Sav_PartPara[1].Tone_Tone > PartView_ToneNum02ComboBox.Items.Count - 1)
			{
				PartView_ToneNum02ComboBox.SelectedIndex = PartView_ToneNum02ComboBox.Items.Count - 1;
			}
			else
			{
				PartView_ToneNum02ComboBox.SelectedIndex = Sav_PartPara[1].Tone_Tone;
			}
			// The bank change may alter which editor tabs apply to the selected part.
			if (Sav_StudioSetPara.SelectedPart == 1)
			{
				VoiceEditorTabEnable();
			}
		}
	}
	private void PartView_ToneNum02ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	{
		// Tones are stored and sent only for user choices. Selections made during list rebuilds or
		// data loading are ignored.
		if (!SetFlag && !ParaDataSetFlag)
		{
			// Sav_PartPara[1] holds part 2, the part shown by the 02 controls. The last ProgChange
			// argument 1 is the same zero-based part index.
			Sav_PartPara[1].Tone_Tone = (short)PartView_ToneNum02ComboBox.SelectedIndex;
			ProgChange(PartView_Type02ComboBox.SelectedIndex, PartView_Bank02ComboBox.SelectedValue.ToString(), PartView_ToneNum02ComboBox.SelectedIndex, 1);
		}
	}
    /// <summary>
    /// PartNo.3 Bank Select Setup List
    /// </summary>
    private void PertView_Bank03Setup()
	{
		// SetFlag suppresses the part 3 bank handler while this list is rebuilt.
		SetFlag = true;
		PartView_Bank03ComboBox.Items.Clear();
		PartView_Bank03ComboBox.Items.Add("Preset");
		PartView_Bank03ComboBox.Items.Add("User");
		// Same rules as PertView_Bank02Setup, applied to Sav_PartPara[2], which is part 3.
		if (Sav_PartPara[2].Tone_Type > 2)
		{
			PartView_Bank03ComboBox.Items.Add("GM2");
		}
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
		SetFlag = false;
	}
	private void PartView_Type03ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	{
		Sav_PartPara[2].Tone_Type = (byte)PartView_Type03ComboBox.SelectedIndex;
		// Mirrors the tone type into the shared box only when part 3 is the one being edited.
		if (Sav_StudioSetPara.SelectedPart == 2)
		{
			ToneTypeSetFlag = true;
			ToneTypeComboBox.SelectedIndex = PartView_Type03ComboBox.SelectedIndex;
			ToneTypeSetFlag = false;
		}
		PertView_Bank03Setup();
		// As for part 2, a stored bank index above 1 falls back to Preset, because later positions
		// depend on the type and the installed slots.
		if (Sav_PartPara[2].Tone_Bank == 1)
		{
			PartView_Bank03ComboBox.SelectedIndex = 1;
		}
		else
		{
			PartView_Bank03ComboBox.SelectedIndex = 0;
		}
		if (Sav_StudioSetPara.SelectedPart == 2)
		{
			VoiceEditorTabEnable();
		}
		// The last argument 2 is the zero-based index of part 3, matching Sav_PartPara[2].
		ProgChange(PartView_Type03ComboBox.SelectedIndex, PartView_Bank03ComboBox.SelectedValue.ToString(), PartView_ToneNum03ComboBox.SelectedIndex, 2);
	}
}
