/*
 * Copies the stored parameter state (the Sav_ fields shared across this partial MainWindow) into
 * the WPF controls of the master-setup, comp/EQ, chorus, reverb and master EQ panels, and resets
 * all stored parameter data to its initial values. The DataSet methods only read the stored fields
 * and write control properties such as IsChecked, SelectedIndex, Value and Text. MS_CommonDataSet
 * first settles which master-setup tabs are enabled and selected, because that choice decides
 * whether the ambience controls get filled. ALLParaDataInit calls the Init routine for each block:
 * first the global sets, then the per-part entries, then every tone sub-block for each of the 16
 * tone slots.
 */
using System;
using System.Windows;

namespace Integra_7Editor
{
	public partial class MainWindow : Window, IDisposable
	{

		#region Master-Setup Data Set

		/// <summary>
		/// Fills the master-setup common controls from Sav_MS_Common and sets tab state from its
		/// switch. With the switch on, tab 0 is enabled and the chorus/reverb tab (index 2) is
		/// disabled. With it off, the reverse is true. Each branch moves the selection off the tab
		/// it is about to disable, and only then disables that tab.
		/// </summary>
		private void MS_CommonDataSet()
		{
			// The part number is stored from 0 and shown from 1, so a stored CompEQPart of 0 is
			// displayed as "1" and 15 as "16".
			MS_CompEQPartTextBlock.Text = (Sav_StudioSetPara.CompEQPart + 1).ToString();

			if (Sav_MS_Common.MS_Sw == true)
			{
				MS_SwCheckBox.IsChecked = true;
				MS_MSTabItem.IsEnabled = true;
				// When the selection is on tab 2, it moves to tab 0 before tab 2 is disabled on
				// the next line. In that case the selection ends up on index 0, so the ambience
				// block further down runs in the same call.
				if (MS_TabCtrl.SelectedIndex == 2) MS_TabCtrl.SelectedIndex = 0;
				MS_ChoRevTabItem.IsEnabled = false;
			}
			else
			{
				MS_SwCheckBox.IsChecked = false;
				MS_ChoRevTabItem.IsEnabled = true;
				// When the switch is off and tab 0 is selected, the selection moves to tab 2
				// before tab 0 is disabled. As a result, the ambience block below is skipped for this
				// case.
				if (MS_TabCtrl.SelectedIndex == 0) MS_TabCtrl.SelectedIndex = 2;
				MS_MSTabItem.IsEnabled = false;
			}

			// The ambience controls are written only when tab 0 is the current selection. If tab 1
			// is selected, they keep whatever values they had until a later call is made with tab
			// 0 selected.
			if (MS_TabCtrl.SelectedIndex == 0)
			{
				// Each stored value is cast straight to a combo box index. This only works if the
				// order of the combo box items matches the numbering of the stored values. The
				// same rule applies to every SelectedIndex assignment in this file.
				MS_RoomTypeComboBox.SelectedIndex = (int)Sav_MS_Common.RoomType;
				MS_RoomSizeComboBox.SelectedIndex = (int)Sav_MS_Common.RoomSize;
				MS_DepthScrollBar.Value = Sav_MS_Common.Depth;
				MS_AmbienceLvlScrollBar.Value = Sav_MS_Common.AmbienceLvl;
				MS_AmbienceTimeScrollBar.Value = Sav_MS_Common.AmbienceTime;
				MS_AmbienceDensityScrollBar.Value = Sav_MS_Common.AmbienceDensity;
				MS_AmbienceHFDampScrollBar.Value = Sav_MS_Common.AmbienceHFDamp;
				MS_ExtPartCtrlChComboBox.SelectedIndex = (int)Sav_MS_Common.ExtPartCtrlCh;
			}
		}


		/// <summary>
		/// Writes the four position and send controls for the part given by PartNum, read from
		/// Sav_MS_PartPara. The caller must pass an index that is valid for that array. After that,
		/// the method refreshes the tone-name labels for all 16 parts, whatever PartNum is, so each
		/// call also updates the full name list.
		/// </summary>
		private void MS_PartParaDataSet(int PartNum)
		{
			MS_PartL_RScrollBar.Value = Sav_MS_PartPara[PartNum].PartL_R;
			MS_PartF_BScrollBar.Value = Sav_MS_PartPara[PartNum].PartF_B;
			MS_PartWidthScrollBar.Value = Sav_MS_PartPara[PartNum].PartWidth;
			MS_PartAmbienceSendLvlScrollBar.Value = Sav_MS_PartPara[PartNum].PartAmbienceSendLvl;

			// Index i runs from 0 to 15 and maps to labels 01 to 16, with prefix i + 1 as two
			// digits. Tone_Type chooses which common array holds the name: 0 SNA, 1 SNS, 2 SND, 3
			// PCMS, 4 PCMD. For example, with i = 9 and Tone_Type 3, the label reads "10: "
			// followed by Sav_PCMS_Common[9].ToneName.
			for (int i = 0; i < 16; i++)
			{
				switch (i)
				{
					case 0:
						// A Tone_Type outside 0 to 4 matches no case, so the label for that part
						// keeps its previous text rather than being cleared.
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName01TextBlock.Text = "01: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName01TextBlock.Text = "01: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName01TextBlock.Text = "01: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName01TextBlock.Text = "01: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName01TextBlock.Text = "01: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 1:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName02TextBlock.Text = "02: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName02TextBlock.Text = "02: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName02TextBlock.Text = "02: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName02TextBlock.Text = "02: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName02TextBlock.Text = "02: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 2:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName03TextBlock.Text = "03: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName03TextBlock.Text = "03: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName03TextBlock.Text = "03: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName03TextBlock.Text = "03: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName03TextBlock.Text = "03: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 3:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName04TextBlock.Text = "04: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName04TextBlock.Text = "04: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName04TextBlock.Text = "04: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName04TextBlock.Text = "04: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName04TextBlock.Text = "04: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 4:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName05TextBlock.Text = "05: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName05TextBlock.Text = "05: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName05TextBlock.Text = "05: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName05TextBlock.Text = "05: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName05TextBlock.Text = "05: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 5:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName06TextBlock.Text = "06: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName06TextBlock.Text = "06: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName06TextBlock.Text = "06: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName06TextBlock.Text = "06: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName06TextBlock.Text = "06: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 6:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName07TextBlock.Text = "07: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName07TextBlock.Text = "07: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName07TextBlock.Text = "07: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName07TextBlock.Text = "07: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName07TextBlock.Text = "07: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 7:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName08TextBlock.Text = "08: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName08TextBlock.Text = "08: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName08TextBlock.Text = "08: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName08TextBlock.Text = "08: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName08TextBlock.Text = "08: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 8:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName09TextBlock.Text = "09: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName09TextBlock.Text = "09: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName09TextBlock.Text = "09: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName09TextBlock.Text = "09: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName09TextBlock.Text = "09: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 9:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName10TextBlock.Text = "10: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName10TextBlock.Text = "10: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName10TextBlock.Text = "10: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName10TextBlock.Text = "10: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName10TextBlock.Text = "10: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 10:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName11TextBlock.Text = "11: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName11TextBlock.Text = "11: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName11TextBlock.Text = "11: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName11TextBlock.Text = "11: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName11TextBlock.Text = "11: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 11:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName12TextBlock.Text = "12: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName12TextBlock.Text = "12: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName12TextBlock.Text = "12: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName12TextBlock.Text = "12: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName12TextBlock.Text = "12: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 12:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName13TextBlock.Text = "13: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName13TextBlock.Text = "13: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName13TextBlock.Text = "13: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName13TextBlock.Text = "13: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName13TextBlock.Text = "13: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 13:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName14TextBlock.Text = "14: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName14TextBlock.Text = "14: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName14TextBlock.Text = "14: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName14TextBlock.Text = "14: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName14TextBlock.Text = "14: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 14:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName15TextBlock.Text = "15: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName15TextBlock.Text = "15: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName15TextBlock.Text = "15: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName15TextBlock.Text = "15: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName15TextBlock.Text = "15: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					case 15:
						switch (Sav_PartPara[i].Tone_Type)
						{
							case 0:
								MS_ToneName16TextBlock.Text = "16: " + Sav_SNA_Common[i].ToneName;
								break;
							case 1:
								MS_ToneName16TextBlock.Text = "16: " + Sav_SNS_Common[i].ToneName;
								break;
							case 2:
								MS_ToneName16TextBlock.Text = "16: " + Sav_SND_Common[i].ToneName;
								break;
							case 3:
								MS_ToneName16TextBlock.Text = "16: " + Sav_PCMS_Common[i].ToneName;
								break;
							case 4:
								MS_ToneName16TextBlock.Text = "16: " + Sav_PCMD_Common[i].ToneName;
								break;
						}
						break;
					// The loop bound keeps i within 0 to 15, and every one of those values has its
					// own case, so this branch is never reached.
					default:
						break;
				}
			}
			return;
		}
		#endregion

		#region FX Data Set

		/// <summary>
		/// Shows the comp/EQ master switch and the output assignment of each of the six comp/EQ
		/// units. The unit count of six matches the six CompEQDataInit calls made for each slot in
		/// ALLParaDataInit.
		/// </summary>
		private void CompEQOutputDataSet()
		{
			CompEQSwCheckBox.IsChecked = Sav_CompEQOutput.CompEQSw;
			CompEQ1OutputAssignComboBox.SelectedIndex = (int)Sav_CompEQOutput.CompEQ1OutputAssign;
			CompEQ2OutputAssignComboBox.SelectedIndex = (int)Sav_CompEQOutput.CompEQ2OutputAssign;
			CompEQ3OutputAssignComboBox.SelectedIndex = (int)Sav_CompEQOutput.CompEQ3OutputAssign;
			CompEQ4OutputAssignComboBox.SelectedIndex = (int)Sav_CompEQOutput.CompEQ4OutputAssign;
			CompEQ5OutputAssignComboBox.SelectedIndex = (int)Sav_CompEQOutput.CompEQ5OutputAssign;
			CompEQ6OutputAssignComboBox.SelectedIndex = (int)Sav_CompEQOutput.CompEQ6OutputAssign;
		}


		/// <summary>
		/// Fills the chorus panel from Sav_ChorusPara: the switch, type, level, output assign and
		/// output select, plus fourteen generic parameters. Every parameter is shown as a combo box
		/// index, not on a scroll bar. Only the level uses a scroll bar.
		/// </summary>
		private void ChorusParaDataSet()
		{
			// The if/else gives the checkbox exactly the stored boolean. It has the same effect as
			// the direct assignment used for the comp/EQ switch.
			if (Sav_ChorusPara.Sw == true)
				ChorusSwCheckBox.IsChecked = true;
			else
				ChorusSwCheckBox.IsChecked = false;

			// The type is set before the generic parameters. All fourteen parameter combo boxes
			// are written on every call, whatever the type is.
			ChorusTypeComboBox.SelectedIndex = (int)Sav_ChorusPara.Type;
			ChorusLvlScrollBar.Value = Sav_ChorusPara.Lvl;
			ChorusOutputAssignComboBox.SelectedIndex = (int)Sav_ChorusPara.OutputAssign;
			ChorusOutputSelectComboBox.SelectedIndex = (int)Sav_ChorusPara.OutputSelect;
			ChorusPara01ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para01;
			ChorusPara02ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para02;
			ChorusPara03ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para03;
			ChorusPara04ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para04;
			ChorusPara05ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para05;
			ChorusPara06ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para06;
			ChorusPara07ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para07;
			ChorusPara08ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para08;
			ChorusPara09ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para09;
			ChorusPara10ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para10;
			ChorusPara11ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para11;
			ChorusPara12ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para12;
			ChorusPara13ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para13;
			ChorusPara14ComboBox.SelectedIndex = (int)Sav_ChorusPara.Para14;
		}


		/// <summary>
		/// Fills the reverb panel from Sav_ReverbPara in the same way as the chorus panel. The
		/// reverb panel has no output-select control and has eight generic parameters instead of
		/// fourteen.
		/// </summary>
		private void ReverbParaDataSet()
		{
			if (Sav_ReverbPara.Sw == true)
				ReverbSwCheckBox.IsChecked = true;
			else
				ReverbSwCheckBox.IsChecked = false;

			ReverbTypeComboBox.SelectedIndex = (int)Sav_ReverbPara.Type;
			ReverbLvlScrollBar.Value = Sav_ReverbPara.Lvl;
			ReverbOutputAssignComboBox.SelectedIndex = (int)Sav_ReverbPara.OutputAssign;
			ReverbPara01ComboBox.SelectedIndex = (int)Sav_ReverbPara.Para01;
			ReverbPara02ComboBox.SelectedIndex = (int)Sav_ReverbPara.Para02;
			ReverbPara03ComboBox.SelectedIndex = (int)Sav_ReverbPara.Para03;
			ReverbPara04ComboBox.SelectedIndex = (int)Sav_ReverbPara.Para04;
			ReverbPara05ComboBox.SelectedIndex = (int)Sav_ReverbPara.Para05;
			ReverbPara06ComboBox.SelectedIndex = (int)Sav_ReverbPara.Para06;
			ReverbPara07ComboBox.SelectedIndex = (int)Sav_ReverbPara.Para07;
			ReverbPara08ComboBox.SelectedIndex = (int)Sav_ReverbPara.Para08;
		}

		/// <summary>
		/// Shows the master EQ switch and its seven band settings: low frequency and gain, mid
		/// frequency, gain and Q, and high frequency and gain. Each setting is a stored value used
		/// directly as a combo box index.
		/// </summary>
		private void MasterEQParaDataSet()
		{
			if (Sav_MasterEQPara.MasterEQSw == true)
				MasterEQSwCheckBox.IsChecked = true;
			else
				MasterEQSwCheckBox.IsChecked = false;
			MasterEQ_LowFreqComboBox.SelectedIndex = (int)Sav_MasterEQPara.EQ_LowFreq;
			MasterEQ_LowGainComboBox.SelectedIndex = (int)Sav_MasterEQPara.EQ_LowGain;
			MasterEQ_MidFreqComboBox.SelectedIndex = (int)Sav_MasterEQPara.EQ_MidFreq;
			MasterEQ_MidGainComboBox.SelectedIndex = (int)Sav_MasterEQPara.EQ_MidGain;
			MasterEQ_MidQComboBox.SelectedIndex = (int)Sav_MasterEQPara.EQ_MidQ;
			MasterEQ_HighFreqComboBox.SelectedIndex = (int)Sav_MasterEQPara.EQ_HighFreq;
			MasterEQ_HighGainComboBox.SelectedIndex = (int)Sav_MasterEQPara.EQ_HighGain;
		}
		#endregion

		#region ALL Data Set
		/// <summary>
		/// Resets every stored parameter block to its initial state by calling each block's Init
		/// routine. It touches only the stored data, not the controls, so a DataSet call is needed
		/// afterwards before the panels show the reset values.
		/// </summary>
		private void ALLParaDataInit()
		{
			// The single-instance blocks come first: system, studio set, comp/EQ output, chorus,
			// reverb, master EQ, master-setup common, and the three temporary effect stores.
			SystemParaDataInit();
			StudioSetParaDataInit();
			CompEQOutputDataInit();
			ChorusParaDataInit();
			ReverbParaDataInit();
			MasterEQParaDataInit();
			MS_CommonDataInit();
			TempMFX_MFXCtrlInit();
			TempChorusInit();
			TempReverbInit();

			// The part-level blocks use 17 indices, 0 to 16, while the tone blocks in the next
			// loop use 16. So PartParaDataInit and MS_PartParaDataInit each run once more than the
			// per-tone routines.
			for (int i = 0; i < 17; i++)
			{
				PartParaDataInit(i);
				MS_PartParaDataInit(i);
			}

			// Each of the 16 slots gets a full set of tone data for all five tone types. Every
			// type is reset, not just the type currently chosen by Tone_Type, because
			// MS_PartParaDataSet may read the name from any of the five common arrays.
			for (int i = 0; i < 16; i++)
			{
				SNA_CommonDataInit(i);
				SNA_InstDataInit(i);

				SNS_CommonDataInit(i);
				SNS_MISCDataInit(i);
				// Each SNS slot has three indexed sub-blocks (j from 0 to 2), and each has its own
				// oscillator, pitch, filter, amp, LFO and modulation-LFO data.
				for (int j = 0; j < 3; j++)
				{
					SNS_OSCDataInit(i, j);
					SNS_PitchDataInit(i, j);
					SNS_FilterDataInit(i, j);
					SNS_AMPDataInit(i, j);
					SNS_LFODataInit(i, j);
					SNS_ModLFO_ATDataInit(i, j);
				}

				SND_CommonDataInit(i);
				// SND has 62 instrument entries per slot, so SND_InstDataInit runs 16 × 62 = 992
				// times in one reset.
				for (int j = 0; j < 62; j++)
				{
					SND_InstDataInit(i, j);
				}

				PCMS_CommonDataInit(i);
				// PCMS has four indexed sub-blocks per slot, and each holds two LFOs (l = 0 and
				// 1). PCMS_LFODataInit therefore runs 16 × 4 × 2 = 128 times.
				for (int j = 0; j < 4; j++)
				{
					PCMS_WaveDataInit(i, j);
					PCMS_PMTDataInit(i, j);
					PCMS_PitchDataInit(i, j);
					PCMS_TVFDataInit(i, j);
					PCMS_TVADataInit(i, j);
					for (int l = 0; l < 2; l++)
					{
						PCMS_LFODataInit(i, j, l);
					}
					PCMS_StepLFODataInit(i, j);
					PCMS_OutputCtrlDataInit(i, j);
					PCMS_MatrixCtrlDataInit(i, j);
				}

				PCMD_CommonDataInit(i);
				// PCMD has 88 partial entries per slot, and each has four wave entries. The inner
				// wave call runs 16 × 88 × 4 = 5632 times, which makes this the largest part of
				// the reset.
				for (int j = 0; j < 88; j++)
				{
					PCMD_PartialCommonDataInit(i, j);
					PCMD_PartialOutputDataInit(i, j);
					PCMD_PitchDataInit(i, j);
					PCMD_TVFDataInit(i, j);
					PCMD_TVADataInit(i, j);
					for (int k = 0; k < 4; k++)
					{
						PCMD_Wave_WMTDataInit(i, j, k);
					}
				}

				// MFX control and six comp/EQ units are reset for each of the 16 slots, so
				// CompEQDataInit runs 96 times in total.
				MFX_MFXCtrlDataInit(i);
				for (int j = 0; j < 6; j++)
				{
					CompEQDataInit(i, j);
				}
			}
			return;
		}
		#endregion
	}
}
