/*
 * Tone selection for the panels of parts 13 and 14; the controls named 13 use Sav_PartPara[12] and
 * the ones named 14 use Sav_PartPara[13]. When the part 13 bank changes, the tone-number list is
 * rebuilt from a table chosen by tone type and bank label, and the saved tone index is restored.
 * Picking a part 13 tone stores it and calls ProgChange. When the part 14 type changes, it is
 * stored, the bank list is rebuilt from the VSlot entries and a bank is chosen. SetFlag is shared
 * by all of them: while it is true, list rebuilds are not taken as user choices.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
	public partial class MainWindow : Window
	{

		private void PartView_Bank13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// When a caller has already set SetFlag, the list is not rebuilt and only the restore
			// step below can run.
			if (!SetFlag)
			{
				// Clearing and refilling the tone list raises the tone handler, which checks
				// SetFlag, so those changes do not overwrite Tone_Tone or send ProgChange.
				SetFlag = true;
				// ParaDataSetFlag keeps the saved bank as it is while parameter data is being
				// written into the controls.
				if (!ParaDataSetFlag)
				{
					Sav_PartPara[12].Tone_Bank = (byte)
						PartView_Bank13ComboBox.SelectedIndex;
				}
				PartView_ToneNum13ComboBox.Items.Clear();
				int toneType = PartView_Type13ComboBox.SelectedIndex;
				string[] toneList = null;
				// Preset and User banks map by type index: Preset uses PresetToneTable[type] and
				// User uses UserToneTable[type + 1]. For example, type 2 with "User" uses
				// UserToneTable[3]. A bank label with no case leaves toneList null, and the tone
				// list stays empty.
				switch (toneType)
				{
					case 0:
						// A bank must be selected at this point, because SelectedValue is
						// converted with ToString.
						switch (PartView_Bank13ComboBox.SelectedValue.ToString())
						{
							case "Preset":
								toneList = PresetToneTable[0];
								break;
							case "User":
								toneList = UserToneTable[1];
								break;
							case "ExSN1: Ethnic":
								toneList = PresetToneTable[7];
								break;
							case "ExSN2: Wood Winds":
								toneList = PresetToneTable[8];
								break;
							case "ExSN3: Session":
								toneList = PresetToneTable[9];
								break;
							case "ExSN4: A.Guitar":
								toneList = PresetToneTable[10];
								break;
							case "ExSN5: Brass":
								toneList = PresetToneTable[11];
								break;
						}
						break;
					case 1:
						switch (PartView_Bank13ComboBox.SelectedValue.ToString())
						{
							case "Preset":
								toneList = PresetToneTable[1];
								break;
							case "User":
								toneList = UserToneTable[2];
								break;
						}
						break;
					case 2:
						switch (PartView_Bank13ComboBox.SelectedValue.ToString())
						{
							case "Preset":
								toneList = PresetToneTable[2];
								break;
							case "User":
								toneList = UserToneTable[3];
								break;
							case "ExSN6: SFX":
								toneList = PresetToneTable[12];
								break;
						}
						break;
					// Types 3 and 4 share SRX labels but use different tables, for example "SRX01"
					// gives table 13 for type 3 and table 14 for type 4. SRX02, SRX04, SRX10,
					// SRX11 and SRX12 exist only under type 3.
					case 3:
						switch (PartView_Bank13ComboBox.SelectedValue.ToString())
						{
							case "Preset":
								toneList = PresetToneTable[3];
								break;
							case "User":
								toneList = UserToneTable[4];
								break;
							case "GM2":
								toneList = PresetToneTable[5];
								break;
							case "SRX01: Dynamic Drum Kits":
								toneList = PresetToneTable[13];
								break;
							case "SRX02: Concert Piano":
								toneList = PresetToneTable[15];
								break;
							case "SRX03: Studio SRX":
								toneList = PresetToneTable[16];
								break;
							case "SRX04: Symphonique Strings":
								toneList = PresetToneTable[18];
								break;
							case "SRX05: Supreme Dance":
								toneList = PresetToneTable[19];
								break;
							case "SRX06: Complete Orchestra":
								toneList = PresetToneTable[21];
								break;
							case "SRX07: Ultimate Keys":
								toneList = PresetToneTable[23];
								break;
							case "SRX08: Platinum Trax":
								toneList = PresetToneTable[25];
								break;
							case "SRX09: World Collection":
								toneList = PresetToneTable[27];
								break;
							case "SRX10: Big Brass Ensemble":
								toneList = PresetToneTable[29];
								break;
							case "SRX11: Complete Piano":
								toneList = PresetToneTable[30];
								break;
							case "SRX12: Classic EPs":
								toneList = PresetToneTable[31];
								break;
							case "ExPCM: HQ GM2+HQ PCM":
								toneList = PresetToneTable[32];
								break;
						}
						break;
					case 4:
						switch (PartView_Bank13ComboBox.SelectedValue.ToString())
						{
							case "Preset":
								toneList = PresetToneTable[4];
								break;
							case "User":
								toneList = UserToneTable[5];
								break;
							case "GM2":
								toneList = PresetToneTable[6];
								break;
							case "SRX01: Dynamic Drum Kits":
								toneList = PresetToneTable[14];
								break;
							case "SRX03: Studio SRX":
								toneList = PresetToneTable[17];
								break;
							case "SRX05: Supreme Dance":
								toneList = PresetToneTable[20];
								break;
							case "SRX06: Complete Orchestra":
								toneList = PresetToneTable[22];
								break;
							case "SRX07: Ultimate Keys":
								toneList = PresetToneTable[24];
								break;
							case "SRX08: Platinum Trax":
								toneList = PresetToneTable[26];
								break;
							case "SRX09: World Collection":
								toneList = PresetToneTable[28];
								break;
							case "ExPCM: HQ GM2+HQ PCM":
								toneList = PresetToneTable[33];
								break;
						}
						break;
				}
				if (toneList != null)
				{
					for (int i = 0; i < toneList.Count<string>(); i++)
					{
						PartView_ToneNum13ComboBox.Items.Add(toneList[i]);
					}
				}
			}
			// While BankComboBoxInitFlag is set, SetFlag stays as it is and no tone is selected,
			// so the surrounding setup stays suppressed.
			if (!BankComboBoxInitFlag)
			{
				SetFlag = false;
				// The saved tone is clamped to the last entry. For example, a saved tone of 200 in
				// a list of 128 selects 127, and an empty list gives -1. SetFlag is already false
				// here, so the selection raises the tone handler, which writes back the clamped
				// index and sends ProgChange unless ParaDataSetFlag is set.
				if ((int)Sav_PartPara[12].Tone_Tone > this.PartView_ToneNum13ComboBox.Items.Count - 1)
				{
					this.PartView_ToneNum13ComboBox.SelectedIndex = this.PartView_ToneNum13ComboBox.Items.Count - 1;
				}
				else
				{
					this.PartView_ToneNum13ComboBox.SelectedIndex = (int)Sav_PartPara[12].Tone_Tone;
				}
				// The voice editor tab is refreshed only when part index 12 is the selected part.
				if ((int)Sav_StudioSetPara.SelectedPart == 12)
				{
					this.VoiceEditorTabEnable();
				}
			}
		}

		/// <summary>
		/// Stores the chosen tone for part index 12 and sends ProgChange with the current type
		/// index, bank label and tone index, but only when neither SetFlag nor ParaDataSetFlag is
		/// set. This suppresses the writes while lists are rebuilt or loaded.
		/// </summary>
		private void PartView_ToneNum13ComboBox_SelectionChanged(object sender,
			SelectionChangedEventArgs e)
		{
			if (!SetFlag && !ParaDataSetFlag)
			{
				Sav_PartPara[12].Tone_Tone=(short)this.PartView_ToneNum13ComboBox.SelectedIndex;
				ProgChange(this.PartView_Type13ComboBox.SelectedIndex, this.PartView_Bank13ComboBox.SelectedValue.ToString(), this.PartView_ToneNum13ComboBox.SelectedIndex, 12);
			}
		}

		/// <summary>
		/// Rebuilds the part 14 bank list from Tone_Type. Preset and User always come first, GM2 is
		/// added for types above 2, and then the VSlot entries follow, grouped by the 5-character
		/// prefix. Each group scans slots 0 to 3, so the order is by group first and slot second.
		/// For example, with type 3, ExPCM in slot 0 and SRX01 in slot 2, the list is Preset, User,
		/// GM2, SRX01, ExPCM. Every VSlot[0..3] must have at least 5 characters for Substring.
		/// </summary>
		private void PertView_Bank14Setup()
		{
			// SetFlag is held true while the items are cleared and added; the selection handlers
			// check this flag before acting.
			SetFlag = true;
			this.PartView_Bank14ComboBox.Items.Clear();
			this.PartView_Bank14ComboBox.Items.Add("Preset");
			this.PartView_Bank14ComboBox.Items.Add("User");
			if ((int)Sav_PartPara[13].Tone_Type > 2)
			{
				this.PartView_Bank14ComboBox.Items.Add("GM2");
			}
			for (int i = 0; i <= 3; i++)
			{
				// ExSN1 to ExSN5 apply only to type 0 and ExSN6 only to type 2, which matches the
				// labels the part 13 bank handler accepts.
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExSN1" && (int)Sav_PartPara[13].Tone_Type == 0)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExSN6" && (int)Sav_PartPara[13].Tone_Type == 2)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX01" && (int)Sav_PartPara[13].Tone_Type > 2)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExSN2" && (int)Sav_PartPara[13].Tone_Type == 0)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				// SRX02, SRX04, SRX10, SRX11 and SRX12 require type exactly 3, while the other SRX
				// prefixes and ExPCM accept any type above 2.
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX02" && (int)Sav_PartPara[13].Tone_Type == 3)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExSN3" && (int)Sav_PartPara[13].Tone_Type == 0)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX03" && (int)Sav_PartPara[13].Tone_Type > 2)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExSN4" && (int)Sav_PartPara[13].Tone_Type == 0)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX04" && (int)Sav_PartPara[13].Tone_Type == 3)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExSN5" && (int)Sav_PartPara[13].Tone_Type == 0)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX05" && (int)Sav_PartPara[13].Tone_Type > 2)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX06" && (int)Sav_PartPara[13].Tone_Type > 2)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX07" && (int)Sav_PartPara[13].Tone_Type > 2)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX08" && (int)Sav_PartPara[13].Tone_Type > 2)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX09" && (int)Sav_PartPara[13].Tone_Type > 2)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX10" && (int)Sav_PartPara[13].Tone_Type == 3)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX11" && (int)Sav_PartPara[13].Tone_Type == 3)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX12" && (int)Sav_PartPara[13].Tone_Type == 3)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExPCM" && (int)Sav_PartPara[13].Tone_Type > 2)
				{
					this.PartView_Bank14ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			// Any selection set after this point, such as in the type handler, is handled normally
			// by the bank handler.
			SetFlag = false;
		}

		/// <summary>
		/// Stores the new part 14 type with no flag check, mirrors it to the shared type box when
		/// part index 13 is selected, rebuilds the banks, picks a bank and sends ProgChange for
		/// part index 13.
		/// </summary>
		private void PartView_Type14ComboBox_SelectionChanged(object sender,
			SelectionChangedEventArgs e)
		{
			Sav_PartPara[13].Tone_Type=(byte)this.PartView_Type14ComboBox.SelectedIndex;
			if ((int)Sav_StudioSetPara.SelectedPart == 13)
			{
				// ToneTypeSetFlag is raised only around the mirrored assignment, so code that
				// checks it can tell the change came from this panel.
				ToneTypeSetFlag = true;
				this.ToneTypeComboBox.SelectedIndex = this.PartView_Type14ComboBox.SelectedIndex;
				ToneTypeSetFlag = false;
			}
			this.PertView_Bank14Setup();
			// Only the User bank, which is always the second item, is restored by position. Any
			// other saved bank, for example 2, falls back to Preset at index 0, because the
			// positions of the other banks depend on the rebuilt list.
			if ((int)Sav_PartPara[13].Tone_Bank == 1)
			{
				this.PartView_Bank14ComboBox.SelectedIndex = 1;
			}
			else
			{
				this.PartView_Bank14ComboBox.SelectedIndex = 0;
			}
			if ((int)Sav_StudioSetPara.SelectedPart == 13)
			{
				this.VoiceEditorTabEnable();
			}
			// ProgChange receives the bank label and tone index as they stand after the bank
			// selection above.
			ProgChange(this.PartView_Type14ComboBox.SelectedIndex, this.PartView_Bank14ComboBox.SelectedValue.ToString(), this.PartView_ToneNum14ComboBox.SelectedIndex, 13);
		}
	}
}
