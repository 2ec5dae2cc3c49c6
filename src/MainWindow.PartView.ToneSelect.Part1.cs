/*
 * Keeps the first part's tone selection (entry 0 of Sav_PartPara) in step across three linked
 * combo boxes: tone type, bank and tone number. Picking a type rebuilds the bank list and selects
 * a bank. Selecting a bank refills the tone list from PresetToneTable or UserToneTable and selects
 * the saved tone. Selecting a tone stores it and calls ProgChange. Each step starts the next by
 * setting SelectedIndex on the next box. The static flags SetFlag, ParaDataSetFlag,
 * BankComboBoxInitFlag and ToneTypeSetFlag, shared with other handlers, decide whether a change is
 * stored and sent or only shown.
 */
using Microsoft.Win32;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.TextFormatting;

namespace Integra_7Editor
{
	public partial class MainWindow : Window, IDisposable, IComponentConnector
	{

		/// <summary>
		/// True while a combo box is filled or set by code, so its SelectionChanged handler does
		/// not treat the change as an edit.
		/// </summary>
		private static bool SetFlag = false;
	
		/// <summary>
		/// Moving the pointer over the box gives it keyboard focus. The handlers down to box 16 do
		/// the same, each for its own box only.
		/// </summary>
		private void PartView_ToneNum03ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum03ComboBox.Focus();
		}

		private void PartView_ToneNum04ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum04ComboBox.Focus();
		}

		private void PartView_ToneNum05ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum05ComboBox.Focus();
		}

		private void PartView_ToneNum06ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum06ComboBox.Focus();
		}

		private void PartView_ToneNum07ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum07ComboBox.Focus();
		}

		private void PartView_ToneNum08ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum08ComboBox.Focus();
		}

		private void PartView_ToneNum09ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum09ComboBox.Focus();
		}

		private void PartView_ToneNum10ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum10ComboBox.Focus();
		}

		private void PartView_ToneNum11ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum11ComboBox.Focus();
		}

		private void PartView_ToneNum12ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum12ComboBox.Focus();
		}

		private void PartView_ToneNum13ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum13ComboBox.Focus();
		}

		private void PartView_ToneNum14ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum14ComboBox.Focus();
		}

		private void PartView_ToneNum15ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum15ComboBox.Focus();
		}

		private void PartView_ToneNum16ComboBox_MouseEnter(object sender, MouseEventArgs e)
		{
			this.PartView_ToneNum16ComboBox.Focus();
		}		

		/// <summary>
		/// Rebuilds the bank list for the first part from its stored Tone_Type, so Tone_Type must
		/// be set before this is called. Preset and User are always the first two entries, which
		/// callers depend on when they select index 0 or 1.
		/// </summary>
		private void PertView_Bank01Setup()
		{
			MainWindow.SetFlag = true;
			this.PartView_Bank01ComboBox.Items.Clear();
			this.PartView_Bank01ComboBox.Items.Add("Preset");
			this.PartView_Bank01ComboBox.Items.Add("User");
			// GM2 is offered only for tone types above 2, that is types 3 and 4, and it always
			// sits at index 2 when present.
			if (this.Sav_PartPara[0].Tone_Type > 2)
			{
				this.PartView_Bank01ComboBox.Items.Add("GM2");
			}
			// One loop runs per expansion name, and each loop scans all four VSlot entries, so the
			// list follows a fixed name order rather than slot order. For example, with type 3,
			// SRX03 in slot 0 and SRX01 in slot 2, the SRX01 entry is still added first.
			for (int i = 0; i <= 3; i++)
			{
				// Substring(0, 5) needs every VSlot entry to be at least five characters long, or
				// it throws ArgumentOutOfRangeException. Type 1 matches no condition in any loop,
				// so it gets only Preset and User.
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExSN1" && this.Sav_PartPara[0].Tone_Type == 0)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExSN6" && this.Sav_PartPara[0].Tone_Type == 2)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX01" && this.Sav_PartPara[0].Tone_Type > 2)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExSN2" && this.Sav_PartPara[0].Tone_Type == 0)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				// Some names are offered only when the type equals 3: SRX02, SRX04 and SRX10 to
				// SRX12. Others are offered for any type above 2: SRX01, SRX03, SRX05 to SRX09 and
				// ExPCM.
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX02" && this.Sav_PartPara[0].Tone_Type == 3)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExSN3" && this.Sav_PartPara[0].Tone_Type == 0)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX03" && this.Sav_PartPara[0].Tone_Type > 2)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExSN4" && this.Sav_PartPara[0].Tone_Type == 0)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX04" && this.Sav_PartPara[0].Tone_Type == 3)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExSN5" && this.Sav_PartPara[0].Tone_Type == 0)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX05" && this.Sav_PartPara[0].Tone_Type > 2)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX06" && this.Sav_PartPara[0].Tone_Type > 2)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX07" && this.Sav_PartPara[0].Tone_Type > 2)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX08" && this.Sav_PartPara[0].Tone_Type > 2)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX09" && this.Sav_PartPara[0].Tone_Type > 2)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX10" && this.Sav_PartPara[0].Tone_Type == 3)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX11" && this.Sav_PartPara[0].Tone_Type == 3)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "SRX12" && this.Sav_PartPara[0].Tone_Type == 3)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			for (int i = 0; i <= 3; i++)
			{
				if (MainWindow.VSlot[i].Substring(0, 5) == "ExPCM" && this.Sav_PartPara[0].Tone_Type > 2)
				{
					this.PartView_Bank01ComboBox.Items.Add(MainWindow.VSlot[i]);
				}
			}
			MainWindow.SetFlag = false;
		}

		/// <summary>
		/// Runs when the user or code changes the first part's tone type. It stores the type,
		/// mirrors it into the main tone type box when part 0 is selected, rebuilds the banks and
		/// sends a program change.
		/// </summary>
		private void PartView_Type01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// This must come before PertView_Bank01Setup, which reads Tone_Type to decide which
			// banks to list.
			this.Sav_PartPara[0].Tone_Type = (byte)this.PartView_Type01ComboBox.SelectedIndex;
			if (this.Sav_StudioSetPara.SelectedPart == 0)
			{
				// ToneTypeSetFlag stays raised only while ToneTypeComboBox is set, so that box's
				// own handler can tell the change came from here.
				MainWindow.ToneTypeSetFlag = true;
				this.ToneTypeComboBox.SelectedIndex = this.PartView_Type01ComboBox.SelectedIndex;
				MainWindow.ToneTypeSetFlag = false;
			}
			this.PertView_Bank01Setup();
			// Tone_Bank holds a list index, and list positions after User depend on the type. For
			// that reason only User (1) is kept, and any other value falls back to Preset (0). For
			// example, index 2 means GM2 under type 3 but the first ExSN slot under type 0.
			if ((int)this.Sav_PartPara[0].Tone_Bank == 1)
			{
				// PertView_Bank01Setup cleared the list, so this assignment always changes the
				// selection. That fires PartView_Bank01ComboBox_SelectionChanged, which refills
				// the tone list before ProgChange below reads it.
				this.PartView_Bank01ComboBox.SelectedIndex = 1;
			}
			else
			{
				this.PartView_Bank01ComboBox.SelectedIndex = 0;
			}
			if (this.Sav_StudioSetPara.SelectedPart == 0)
			{
				this.VoiceEditorTabEnable();
			}
			// SelectedValue is non-null here because index 0 or 1 was just selected, and Preset
			// and User are always present.
			ProgChange(this.PartView_Type01ComboBox.SelectedIndex, this.PartView_Bank01ComboBox.SelectedValue.ToString(), this.PartView_ToneNum01ComboBox.SelectedIndex, 0);
		}

		/// <summary>
		/// Appends the names without clearing, so callers must clear PartView_ToneNum01ComboBox
		/// first. A null array throws inside Count.
		/// </summary>
		private void AddToneNames01(string[] toneNames)
		{
			for (int i = 0; i < toneNames.Count<string>(); i++)
			{
				this.PartView_ToneNum01ComboBox.Items.Add(toneNames[i]);
			}
		}

		/// <summary>
		/// Refills the tone list for the selected bank and, unless BankComboBoxInitFlag is set,
		/// selects the saved tone. The second block runs even when SetFlag was already raised on
		/// entry.
		/// </summary>
		private void PartView_Bank01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (!MainWindow.SetFlag)
			{
				// Raising SetFlag stops the Clear and Add calls below from reaching
				// PartView_ToneNum01ComboBox_SelectionChanged and overwriting Tone_Tone.
				MainWindow.SetFlag = true;
				// While ParaDataSetFlag is set, the bank change is only shown and the stored
				// Tone_Bank is left as loaded.
				if (!MainWindow.ParaDataSetFlag)
				{
					this.Sav_PartPara[0].Tone_Bank = (byte)this.PartView_Bank01ComboBox.SelectedIndex;
				}
				this.PartView_ToneNum01ComboBox.Items.Clear();
				// The type comes from the type box, not Sav_PartPara, and SelectedValue is read in
				// every case. So a bank must be selected whenever this runs with SetFlag low.
				int toneType = this.PartView_Type01ComboBox.SelectedIndex;
				string bankName;
				// Preset uses PresetToneTable[type] and User uses UserToneTable[type + 1], for
				// example type 2 maps to PresetToneTable[2] and UserToneTable[3]. A bank name or
				// type with no match leaves the tone list empty.
				switch (toneType)
				{
				case 0:
					bankName = this.PartView_Bank01ComboBox.SelectedValue.ToString();
					if (bankName == "Preset")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[0]);
					}
					else if (bankName == "User")
					{
						this.AddToneNames01(MainWindow.UserToneTable[1]);
					}
					else if (bankName == "ExSN1: Ethnic")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[7]);
					}
					else if (bankName == "ExSN2: Wood Winds")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[8]);
					}
					else if (bankName == "ExSN3: Session")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[9]);
					}
					else if (bankName == "ExSN4: A.Guitar")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[10]);
					}
					else if (bankName == "ExSN5: Brass")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[11]);
					}
					break;
				case 1:
					bankName = this.PartView_Bank01ComboBox.SelectedValue.ToString();
					if (bankName == "Preset")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[1]);
					}
					else if (bankName == "User")
					{
						this.AddToneNames01(MainWindow.UserToneTable[2]);
					}
					break;
				case 2:
					bankName = this.PartView_Bank01ComboBox.SelectedValue.ToString();
					if (bankName == "Preset")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[2]);
					}
					else if (bankName == "User")
					{
						this.AddToneNames01(MainWindow.UserToneTable[3]);
					}
					else if (bankName == "ExSN6: SFX")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[12]);
					}
					break;
				case 3:
					bankName = this.PartView_Bank01ComboBox.SelectedValue.ToString();
					if (bankName == "Preset")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[3]);
					}
					else if (bankName == "User")
					{
						this.AddToneNames01(MainWindow.UserToneTable[4]);
					}
					else if (bankName == "GM2")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[5]);
					}
					else if (bankName == "SRX01: Dynamic Drum Kits")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[13]);
					}
					else if (bankName == "SRX02: Concert Piano")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[15]);
					}
					else if (bankName == "SRX03: Studio SRX")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[16]);
					}
					else if (bankName == "SRX04: Symphonique Strings")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[18]);
					}
					else if (bankName == "SRX05: Supreme Dance")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[19]);
					}
					else if (bankName == "SRX06: Complete Orchestra")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[21]);
					}
					else if (bankName == "SRX07: Ultimate Keys")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[23]);
					}
					else if (bankName == "SRX08: Platinum Trax")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[25]);
					}
					else if (bankName == "SRX09: World Collection")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[27]);
					}
					else if (bankName == "SRX10: Big Brass Ensemble")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[29]);
					}
					else if (bankName == "SRX11: Complete Piano")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[30]);
					}
					else if (bankName == "SRX12: Classic EPs")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[31]);
					}
					else if (bankName == "ExPCM: HQ GM2+HQ PCM")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[32]);
					}
					break;
				// Types 3 and 4 share SRX and ExPCM names but read different tables. For example,
				// SRX01 maps to PresetToneTable[13] for type 3 and [14] for type 4.
				case 4:
					bankName = this.PartView_Bank01ComboBox.SelectedValue.ToString();
					if (bankName == "Preset")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[4]);
					}
					else if (bankName == "User")
					{
						this.AddToneNames01(MainWindow.UserToneTable[5]);
					}
					else if (bankName == "GM2")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[6]);
					}
					else if (bankName == "SRX01: Dynamic Drum Kits")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[14]);
					}
					else if (bankName == "SRX03: Studio SRX")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[17]);
					}
					else if (bankName == "SRX05: Supreme Dance")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[20]);
					}
					else if (bankName == "SRX06: Complete Orchestra")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[22]);
					}
					else if (bankName == "SRX07: Ultimate Keys")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[24]);
					}
					else if (bankName == "SRX08: Platinum Trax")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[26]);
					}
					else if (bankName == "SRX09: World Collection")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[28]);
					}
					else if (bankName == "ExPCM: HQ GM2+HQ PCM")
					{
						this.AddToneNames01(MainWindow.PresetToneTable[33]);
					}
					break;
				}
			}
			// When BankComboBoxInitFlag is set, this block is skipped, so SetFlag stays as it is
			// and no tone is selected here.
			if (!MainWindow.BankComboBoxInitFlag)
			{
				// SetFlag is lowered before selecting the tone so that the tone box handler can
				// store and send it, unless ParaDataSetFlag is set.
				MainWindow.SetFlag = false;
				// The saved tone is clamped to the last entry. For example, Tone_Tone 300 in a
				// 256-name list selects 255. An empty list gives Count - 1 = -1, which clears the
				// selection.
				if ((int)this.Sav_PartPara[0].Tone_Tone > this.PartView_ToneNum01ComboBox.Items.Count - 1)
				{
					this.PartView_ToneNum01ComboBox.SelectedIndex = this.PartView_ToneNum01ComboBox.Items.Count - 1;
				}
				else
				{
					this.PartView_ToneNum01ComboBox.SelectedIndex = (int)this.Sav_PartPara[0].Tone_Tone;
				}
				if (this.Sav_StudioSetPara.SelectedPart == 0)
				{
					this.VoiceEditorTabEnable();
				}
			}
		}

		/// <summary>
		/// Stores the chosen tone and sends a program change, but only when neither SetFlag nor
		/// ParaDataSetFlag is raised. This includes the clamped selection made by the bank handler,
		/// which then overwrites Tone_Tone with the clamped index.
		/// </summary>
		private void PartView_ToneNum01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (!MainWindow.SetFlag && !MainWindow.ParaDataSetFlag)
			{
				this.Sav_PartPara[0].Tone_Tone = (short)this.PartView_ToneNum01ComboBox.SelectedIndex;
				ProgChange(this.PartView_Type01ComboBox.SelectedIndex, this.PartView_Bank01ComboBox.SelectedValue.ToString(), this.PartView_ToneNum01ComboBox.SelectedIndex, 0);
			}
		}
	}
}
