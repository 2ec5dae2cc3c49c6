/*
 * Copies the saved system, studio-set and part parameter values into the window's controls, so the
 * screen shows the stored data. SystemParaDataSet reads Sav_SystemPara and part of
 * Sav_StudioSetPara. StudioSetParaDataSet reads the rest of Sav_StudioSetPara.
 * PartViewToneLvlChParaDataSet reads the Sav_PartPara array. The methods only read those objects
 * and write control properties, and they set no shared fields. Numeric values are cast straight to
 * SelectedIndex, so each stored number must equal the position of the matching item in its combo
 * box list.
 */
using System.Text; //StringBuilder用
using System.Windows;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Fills the system screen from two sources. Tempo, comp/EQ part, the four tone control
        /// sources and the sixteen phase-lock flags come from Sav_StudioSetPara, and everything
        /// from the master level on comes from Sav_SystemPara. Both objects must be non-null before
        /// the call, since every line dereferences one of them.
        /// </summary>
        private void SystemParaDataSet()
        {
            // システムパラメータの表示更新処理

            // スタジオセット
            SYS_StudioSetTempoComboBox.SelectedIndex = (int)Sav_StudioSetPara.StudioSetTempo;
            // Each (int) cast turns the stored value into a list position, so a stored 3 selects
            // the fourth item. Setting SelectedIndex raises SelectionChanged when the index
            // actually changes, so any handler attached to these combo boxes runs during this
            // refresh.
            SYS_DrumCompEQAssignComboBox.SelectedIndex = (int)Sav_StudioSetPara.CompEQPart;
            SYS_ToneCtrlSrc1ComboBox.SelectedIndex = (int)Sav_StudioSetPara.ToneCtrlSrc1;
            SYS_ToneCtrlSrc2ComboBox.SelectedIndex = (int)Sav_StudioSetPara.ToneCtrlSrc2;
            SYS_ToneCtrlSrc3ComboBox.SelectedIndex = (int)Sav_StudioSetPara.ToneCtrlSrc3;
            SYS_ToneCtrlSrc4ComboBox.SelectedIndex = (int)Sav_StudioSetPara.ToneCtrlSrc4;

            // Each bool converts implicitly to the nullable IsChecked, so every box ends up
            // checked or unchecked, never in the indeterminate null state. Flags map one to one by
            // number, so PhaseLock01 drives box 01.
            SYS_PhaseLock01CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock01;
            SYS_PhaseLock02CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock02;
            SYS_PhaseLock03CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock03;
            SYS_PhaseLock04CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock04;
            SYS_PhaseLock05CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock05;
            SYS_PhaseLock06CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock06;
            SYS_PhaseLock07CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock07;
            SYS_PhaseLock08CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock08;
            SYS_PhaseLock09CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock09;
            SYS_PhaseLock10CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock10;
            SYS_PhaseLock11CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock11;
            SYS_PhaseLock12CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock12;
            SYS_PhaseLock13CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock13;
            SYS_PhaseLock14CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock14;
            SYS_PhaseLock15CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock15;
            SYS_PhaseLock16CheckBox.IsChecked = Sav_StudioSetPara.PhaseLock16;

            // システムコモン
            SYS_MasterLvlScrollBar.Value = Sav_SystemPara.MasterLvl;
            // The master level goes to the scroll bar's Value with no cast, while tune and key
            // shift go through SelectedIndex as list positions like the other combo boxes.
            SYS_MasterTuneComboBox.SelectedIndex = (int)Sav_SystemPara.MasterTune;
            SYS_MasterKeyShiftComboBox.SelectedIndex = (int)Sav_SystemPara.MasterKeyShift;

            // Only the button that matches the stored flag is set true, and nothing here sets the
            // other button false. Clearing that other button depends on the two buttons sharing
            // one radio group. Every two-way setting below repeats this pattern.
            if (Sav_SystemPara.ClockSrc == false)
            {
                //0:MIDI
                SYS_ClockSrcMIDIRadioBtn.IsChecked = true;
            }
            else
            {
                //1:USB
                SYS_ClockSrcUSBRadioBtn.IsChecked = true;
            }

            // The system tempo has its own combo box, separate from SYS_StudioSetTempoComboBox
            // above, which is filled from the studio-set object.
            SYS_SysTempoComboBox.SelectedIndex = (int)Sav_SystemPara.SystemTempo;

            // A false flag selects the System button and a true flag the StudioSet button,
            // following the same one-button-set rule as the clock source.
            if (Sav_SystemPara.TempoAssignSrc == false)
            {
                //0:SYSTEM
                SYS_TempoAssignSrcSystemRadioBtn.IsChecked = true;
            }
            else
            {
                //1:StudioSet
                SYS_TempoAssignSrcStudioSetRadioBtn.IsChecked = true;
            }
            // As with the other combo boxes, a stored 0 selects the first entry, so this value
            // counts from zero in list order.
            SYS_StudioSetCtrlChComboBox.SelectedIndex = (int)Sav_SystemPara.StudioSetCtrlCh;

            // The two receive settings below are independent flags: false shows Off and true shows
            // On.
            if (Sav_SystemPara.RxProgChange == false)
            {
                //0:Off
                SYS_RxProgChangeOffRadioBtn.IsChecked = true;
            }
            else
            {
                //1:On
                SYS_RxProgChangeOnRadioBtn.IsChecked = true;
            }

            if (Sav_SystemPara.RxBankSel == false)
            {
                //0:Off
                SYS_RxBankSelOffRadioBtn.IsChecked = true;
            }
            else
            {
                //1:On
                SYS_RxBankSelOnRadioBtn.IsChecked = true;
            }

            // A false flag selects Speaker and a true flag selects Phones. The button that is not
            // chosen is never written here.
            if (Sav_SystemPara.SYS_2chOutMode == false)
            {
                //0:Speaker
                SYS_2chOutModeSpeakerRadioBtn.IsChecked = true;
            }
            else
            {
                //1:Phones
                SYS_2chOutModePhonesRadioBtn.IsChecked = true;
            }

            // The center speaker and subwoofer switches are separate flags, each with its own
            // Off/On pair, so one can be on while the other is off.
            if (Sav_SystemPara.SYS_51chCenterSPSw == false)
            {
                //0:Off
                SYS_51chCenterSPSwOffRadioBtn.IsChecked = true;
            }
            else
            {
                //1:On
                SYS_51chCenterSPSwOnRadioBtn.IsChecked = true;
            }

            if (Sav_SystemPara.SYS_51chSubWooferSw == false)
            {
                //0:Off
                SYS_51chSubWooferSwOffRadioBtn.IsChecked = true;
            }
            else
            {
                //1:On
                SYS_51chSubWooferSwOnRadioBtn.IsChecked = true;
            }

            // The four system control sources mirror the four studio-set tone control sources
            // above but read from Sav_SystemPara. Each is a zero-based list position.
            SYS_SystemCtrlSrc1ComboBox.SelectedIndex = (int)Sav_SystemPara.SystemCtrlSrc1;
            SYS_SystemCtrlSrc2ComboBox.SelectedIndex = (int)Sav_SystemPara.SystemCtrlSrc2;
            SYS_SystemCtrlSrc3ComboBox.SelectedIndex = (int)Sav_SystemPara.SystemCtrlSrc3;
            SYS_SystemCtrlSrc4ComboBox.SelectedIndex = (int)Sav_SystemPara.SystemCtrlSrc4;

            // A false flag selects the System button and a true flag selects StudioSet. This is
            // the last setting the method writes, and it sets no name, part or mute controls,
            // which StudioSetParaDataSet handles.
            if (Sav_SystemPara.CtrlSrcSel == false)
            {
                //0:System
                SYS_CtrlSrcSelSystemRadioBtn.IsChecked = true;
            }
            else
            {
                //1:StudioSet
                SYS_CtrlSrcSelStudioSetRadioBtn.IsChecked = true;
            }
        }
        /// <summary>
        /// Refreshes the studio-set name, the selected-part radio buttons, the solo check box and
        /// the seventeen mute boxes from Sav_StudioSetPara. It touches none of the controls written
        /// by SystemParaDataSet or PartViewToneLvlChParaDataSet.
        /// </summary>
        private void StudioSetParaDataSet()
        {
            // スタジオセットパラの表示更新処理

            // StudioSetName
            StudioSetNameTextBox.Text = Sav_StudioSetPara.StudioSetName;

            // PartSelect
            switch (Sav_StudioSetPara.SelectedPart)
            {
                // SelectedPart is zero-based, so 0 selects Part01 and 15 selects Part16. Any value
                // outside 0 to 15 matches no case and sets no button, so whichever part button was
                // checked before stays checked.
                case 0:
                    //Part01
                    Part01_RadioBtn.IsChecked = true;
                    break;
                case 1:
                    //Part02
                    Part02_RadioBtn.IsChecked = true;
                    break;
                case 2:
                    //Part03
                    Part03_RadioBtn.IsChecked = true;
                    break;
                case 3:
                    //Part04
                    Part04_RadioBtn.IsChecked = true;
                    break;
                case 4:
                    //Part05
                    Part05_RadioBtn.IsChecked = true;
                    break;
                case 5:
                    //Part06
                    Part06_RadioBtn.IsChecked = true;
                    break;
                case 6:
                    //Part07
                    Part07_RadioBtn.IsChecked = true;
                    break;
                case 7:
                    //Part08
                    Part08_RadioBtn.IsChecked = true;
                    break;
                case 8:
                    //Part09
                    Part09_RadioBtn.IsChecked = true;
                    break;
                case 9:
                    //Part10
                    Part10_RadioBtn.IsChecked = true;
                    break;
                case 10:
                    //Part11
                    Part11_RadioBtn.IsChecked = true;
                    break;
                case 11:
                    //Part12
                    Part12_RadioBtn.IsChecked = true;
                    break;
                case 12:
                    //Part13
                    Part13_RadioBtn.IsChecked = true;
                    break;
                case 13:
                    //Part14
                    Part14_RadioBtn.IsChecked = true;
                    break;
                case 14:
                    //Part15
                    Part15_RadioBtn.IsChecked = true;
                    break;
                case 15:
                    //Part16
                    Part16_RadioBtn.IsChecked = true;
                    break;
            }

            // PartSolo
            if (Sav_StudioSetPara.PartSolo > 0)
            {
                // PartSolo is tested as a number, not a flag: any value above zero checks the
                // single solo box. Only on or off reaches the screen, not which nonzero value was
                // stored.
                Part_SoloSwCheckBox.IsChecked = true;
            }
            else
            {
                // This explicit false is needed so that a refresh after solo is turned off clears
                // a box that an earlier refresh had checked.
                Part_SoloSwCheckBox.IsChecked = false;
            }

            // PartMute
            Part01_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute01;
            // There are seventeen mute boxes, one for each of the sixteen parts plus EX, and each
            // copies its own flag directly.
            Part02_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute02;
            Part03_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute03;
            Part04_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute04;
            Part05_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute05;
            Part06_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute06;
            Part07_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute07;
            Part08_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute08;
            Part09_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute09;
            Part10_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute10;
            Part11_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute11;
            Part12_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute12;
            Part13_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute13;
            Part14_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute14;
            Part15_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute15;
            Part16_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMute16;
            // The EX mute comes from its own flag, PartMuteEX, not from a numbered entry.
            PartEX_MuteSwCheckBox.IsChecked = Sav_StudioSetPara.PartMuteEX;

        }
        /// <summary>
        /// Fills the part overview grid from Sav_PartPara, where array index n feeds the controls
        /// numbered n+1, so Sav_PartPara[4] drives every "05" control. Index 16 is read only for
        /// level, chorus and reverb, so the array needs at least seventeen entries or those lines
        /// throw IndexOutOfRangeException.
        /// </summary>
        private void PartViewToneLvlChParaDataSet()
        {
            // Tone
            PartView_Type01ComboBox.SelectedIndex = (int)Sav_PartPara[0].Tone_Type;
            PartView_Type02ComboBox.SelectedIndex = (int)Sav_PartPara[1].Tone_Type;
            PartView_Type03ComboBox.SelectedIndex = (int)Sav_PartPara[2].Tone_Type;
            PartView_Type04ComboBox.SelectedIndex = (int)Sav_PartPara[3].Tone_Type;
            PartView_Type05ComboBox.SelectedIndex = (int)Sav_PartPara[4].Tone_Type;
            PartView_Type06ComboBox.SelectedIndex = (int)Sav_PartPara[5].Tone_Type;
            PartView_Type07ComboBox.SelectedIndex = (int)Sav_PartPara[6].Tone_Type;
            PartView_Type08ComboBox.SelectedIndex = (int)Sav_PartPara[7].Tone_Type;
            PartView_Type09ComboBox.SelectedIndex = (int)Sav_PartPara[8].Tone_Type;
            PartView_Type10ComboBox.SelectedIndex = (int)Sav_PartPara[9].Tone_Type;
            PartView_Type11ComboBox.SelectedIndex = (int)Sav_PartPara[10].Tone_Type;
            PartView_Type12ComboBox.SelectedIndex = (int)Sav_PartPara[11].Tone_Type;
            PartView_Type13ComboBox.SelectedIndex = (int)Sav_PartPara[12].Tone_Type;
            PartView_Type14ComboBox.SelectedIndex = (int)Sav_PartPara[13].Tone_Type;
            PartView_Type15ComboBox.SelectedIndex = (int)Sav_PartPara[14].Tone_Type;
            PartView_Type16ComboBox.SelectedIndex = (int)Sav_PartPara[15].Tone_Type;

            // Bank is written for all sixteen parts only after every type combo box has been set.
            // Each is a plain list position, so a stored Tone_Bank of 2 selects the third entry.
            PartView_Bank01ComboBox.SelectedIndex = (int)Sav_PartPara[0].Tone_Bank;
            PartView_Bank02ComboBox.SelectedIndex = (int)Sav_PartPara[1].Tone_Bank;
            PartView_Bank03ComboBox.SelectedIndex = (int)Sav_PartPara[2].Tone_Bank;
            PartView_Bank04ComboBox.SelectedIndex = (int)Sav_PartPara[3].Tone_Bank;
            PartView_Bank05ComboBox.SelectedIndex = (int)Sav_PartPara[4].Tone_Bank;
            PartView_Bank06ComboBox.SelectedIndex = (int)Sav_PartPara[5].Tone_Bank;
            PartView_Bank07ComboBox.SelectedIndex = (int)Sav_PartPara[6].Tone_Bank;
            PartView_Bank08ComboBox.SelectedIndex = (int)Sav_PartPara[7].Tone_Bank;
            PartView_Bank09ComboBox.SelectedIndex = (int)Sav_PartPara[8].Tone_Bank;
            PartView_Bank10ComboBox.SelectedIndex = (int)Sav_PartPara[9].Tone_Bank;
            PartView_Bank11ComboBox.SelectedIndex = (int)Sav_PartPara[10].Tone_Bank;
            PartView_Bank12ComboBox.SelectedIndex = (int)Sav_PartPara[11].Tone_Bank;
            PartView_Bank13ComboBox.SelectedIndex = (int)Sav_PartPara[12].Tone_Bank;
            PartView_Bank14ComboBox.SelectedIndex = (int)Sav_PartPara[13].Tone_Bank;
            PartView_Bank15ComboBox.SelectedIndex = (int)Sav_PartPara[14].Tone_Bank;
            PartView_Bank16ComboBox.SelectedIndex = (int)Sav_PartPara[15].Tone_Bank;

            // The tone number is also used directly as a list index, so a stored Tone_Tone of 0
            // selects the first entry in that part's tone combo box.
            PartView_ToneNum01ComboBox.SelectedIndex = (int)Sav_PartPara[0].Tone_Tone;
            PartView_ToneNum02ComboBox.SelectedIndex = (int)Sav_PartPara[1].Tone_Tone;
            PartView_ToneNum03ComboBox.SelectedIndex = (int)Sav_PartPara[2].Tone_Tone;
            PartView_ToneNum04ComboBox.SelectedIndex = (int)Sav_PartPara[3].Tone_Tone;
            PartView_ToneNum05ComboBox.SelectedIndex = (int)Sav_PartPara[4].Tone_Tone;
            PartView_ToneNum06ComboBox.SelectedIndex = (int)Sav_PartPara[5].Tone_Tone;
            PartView_ToneNum07ComboBox.SelectedIndex = (int)Sav_PartPara[6].Tone_Tone;
            PartView_ToneNum08ComboBox.SelectedIndex = (int)Sav_PartPara[7].Tone_Tone;
            PartView_ToneNum09ComboBox.SelectedIndex = (int)Sav_PartPara[8].Tone_Tone;
            PartView_ToneNum10ComboBox.SelectedIndex = (int)Sav_PartPara[9].Tone_Tone;
            PartView_ToneNum11ComboBox.SelectedIndex = (int)Sav_PartPara[10].Tone_Tone;
            PartView_ToneNum12ComboBox.SelectedIndex = (int)Sav_PartPara[11].Tone_Tone;
            PartView_ToneNum13ComboBox.SelectedIndex = (int)Sav_PartPara[12].Tone_Tone;
            PartView_ToneNum14ComboBox.SelectedIndex = (int)Sav_PartPara[13].Tone_Tone;
            PartView_ToneNum15ComboBox.SelectedIndex = (int)Sav_PartPara[14].Tone_Tone;
            PartView_ToneNum16ComboBox.SelectedIndex = (int)Sav_PartPara[15].Tone_Tone;

            // Level is the first group in this method that has an EX row. Type, bank and tone
            // number have no EX control.
            PartView_Lvl01ComboBox.SelectedIndex = (int)Sav_PartPara[0].LevelCh_Level;
            PartView_Lvl02ComboBox.SelectedIndex = (int)Sav_PartPara[1].LevelCh_Level;
            PartView_Lvl03ComboBox.SelectedIndex = (int)Sav_PartPara[2].LevelCh_Level;
            PartView_Lvl04ComboBox.SelectedIndex = (int)Sav_PartPara[3].LevelCh_Level;
            PartView_Lvl05ComboBox.SelectedIndex = (int)Sav_PartPara[4].LevelCh_Level;
            PartView_Lvl06ComboBox.SelectedIndex = (int)Sav_PartPara[5].LevelCh_Level;
            PartView_Lvl07ComboBox.SelectedIndex = (int)Sav_PartPara[6].LevelCh_Level;
            PartView_Lvl08ComboBox.SelectedIndex = (int)Sav_PartPara[7].LevelCh_Level;
            PartView_Lvl09ComboBox.SelectedIndex = (int)Sav_PartPara[8].LevelCh_Level;
            PartView_Lvl10ComboBox.SelectedIndex = (int)Sav_PartPara[9].LevelCh_Level;
            PartView_Lvl11ComboBox.SelectedIndex = (int)Sav_PartPara[10].LevelCh_Level;
            PartView_Lvl12ComboBox.SelectedIndex = (int)Sav_PartPara[11].LevelCh_Level;
            PartView_Lvl13ComboBox.SelectedIndex = (int)Sav_PartPara[12].LevelCh_Level;
            PartView_Lvl14ComboBox.SelectedIndex = (int)Sav_PartPara[13].LevelCh_Level;
            PartView_Lvl15ComboBox.SelectedIndex = (int)Sav_PartPara[14].LevelCh_Level;
            PartView_Lvl16ComboBox.SelectedIndex = (int)Sav_PartPara[15].LevelCh_Level;
            // The EX row reads Sav_PartPara[16], the seventeenth entry, one past the last numbered
            // part.
            PartView_LvlEXComboBox.SelectedIndex = (int)Sav_PartPara[16].LevelCh_Level;

            // Pan has no EX control, so Sav_PartPara[16].LevelCh_Pan is not shown by this method.
            PartView_Pan01ComboBox.SelectedIndex = (int)Sav_PartPara[0].LevelCh_Pan;
            PartView_Pan02ComboBox.SelectedIndex = (int)Sav_PartPara[1].LevelCh_Pan;
            PartView_Pan03ComboBox.SelectedIndex = (int)Sav_PartPara[2].LevelCh_Pan;
            PartView_Pan04ComboBox.SelectedIndex = (int)Sav_PartPara[3].LevelCh_Pan;
            PartView_Pan05ComboBox.SelectedIndex = (int)Sav_PartPara[4].LevelCh_Pan;
            PartView_Pan06ComboBox.SelectedIndex = (int)Sav_PartPara[5].LevelCh_Pan;
            PartView_Pan07ComboBox.SelectedIndex = (int)Sav_PartPara[6].LevelCh_Pan;
            PartView_Pan08ComboBox.SelectedIndex = (int)Sav_PartPara[7].LevelCh_Pan;
            PartView_Pan09ComboBox.SelectedIndex = (int)Sav_PartPara[8].LevelCh_Pan;
            PartView_Pan10ComboBox.SelectedIndex = (int)Sav_PartPara[9].LevelCh_Pan;
            PartView_Pan11ComboBox.SelectedIndex = (int)Sav_PartPara[10].LevelCh_Pan;
            PartView_Pan12ComboBox.SelectedIndex = (int)Sav_PartPara[11].LevelCh_Pan;
            PartView_Pan13ComboBox.SelectedIndex = (int)Sav_PartPara[12].LevelCh_Pan;
            PartView_Pan14ComboBox.SelectedIndex = (int)Sav_PartPara[13].LevelCh_Pan;
            PartView_Pan15ComboBox.SelectedIndex = (int)Sav_PartPara[14].LevelCh_Pan;
            PartView_Pan16ComboBox.SelectedIndex = (int)Sav_PartPara[15].LevelCh_Pan;

            // Chorus send values are list positions like the others. A stored 0 selects the first
            // entry of each row's combo box.
            PartView_Chorus01ComboBox.SelectedIndex = (int)Sav_PartPara[0].LevelCh_ChoSendLvl;
            PartView_Chorus02ComboBox.SelectedIndex = (int)Sav_PartPara[1].LevelCh_ChoSendLvl;
            PartView_Chorus03ComboBox.SelectedIndex = (int)Sav_PartPara[2].LevelCh_ChoSendLvl;
            PartView_Chorus04ComboBox.SelectedIndex = (int)Sav_PartPara[3].LevelCh_ChoSendLvl;
            PartView_Chorus05ComboBox.SelectedIndex = (int)Sav_PartPara[4].LevelCh_ChoSendLvl;
            PartView_Chorus06ComboBox.SelectedIndex = (int)Sav_PartPara[5].LevelCh_ChoSendLvl;
            PartView_Chorus07ComboBox.SelectedIndex = (int)Sav_PartPara[6].LevelCh_ChoSendLvl;
            PartView_Chorus08ComboBox.SelectedIndex = (int)Sav_PartPara[7].LevelCh_ChoSendLvl;
            PartView_Chorus09ComboBox.SelectedIndex = (int)Sav_PartPara[8].LevelCh_ChoSendLvl;
            PartView_Chorus10ComboBox.SelectedIndex = (int)Sav_PartPara[9].LevelCh_ChoSendLvl;
            PartView_Chorus11ComboBox.SelectedIndex = (int)Sav_PartPara[10].LevelCh_ChoSendLvl;
            PartView_Chorus12ComboBox.SelectedIndex = (int)Sav_PartPara[11].LevelCh_ChoSendLvl;
            PartView_Chorus13ComboBox.SelectedIndex = (int)Sav_PartPara[12].LevelCh_ChoSendLvl;
            PartView_Chorus14ComboBox.SelectedIndex = (int)Sav_PartPara[13].LevelCh_ChoSendLvl;
            PartView_Chorus15ComboBox.SelectedIndex = (int)Sav_PartPara[14].LevelCh_ChoSendLvl;
            PartView_Chorus16ComboBox.SelectedIndex = (int)Sav_PartPara[15].LevelCh_ChoSendLvl;
            // The chorus send includes EX again, reading the same index 16 that the EX level uses.
            PartView_ChorusEXComboBox.SelectedIndex = (int)Sav_PartPara[16].LevelCh_ChoSendLvl;

            // The reverb send follows the same seventeen-row layout as chorus, with rows 01 to 16
            // and then EX from index 16.
            PartView_Reverb01ComboBox.SelectedIndex = (int)Sav_PartPara[0].LevelCh_RevSendLvl;
            PartView_Reverb02ComboBox.SelectedIndex = (int)Sav_PartPara[1].LevelCh_RevSendLvl;
            PartView_Reverb03ComboBox.SelectedIndex = (int)Sav_PartPara[2].LevelCh_RevSendLvl;
            PartView_Reverb04ComboBox.SelectedIndex = (int)Sav_PartPara[3].LevelCh_RevSendLvl;
            PartView_Reverb05ComboBox.SelectedIndex = (int)Sav_PartPara[4].LevelCh_RevSendLvl;
            PartView_Reverb06ComboBox.SelectedIndex = (int)Sav_PartPara[5].LevelCh_RevSendLvl;
            PartView_Reverb07ComboBox.SelectedIndex = (int)Sav_PartPara[6].LevelCh_RevSendLvl;
            PartView_Reverb08ComboBox.SelectedIndex = (int)Sav_PartPara[7].LevelCh_RevSendLvl;
            PartView_Reverb09ComboBox.SelectedIndex = (int)Sav_PartPara[8].LevelCh_RevSendLvl;
            PartView_Reverb10ComboBox.SelectedIndex = (int)Sav_PartPara[9].LevelCh_RevSendLvl;
            PartView_Reverb11ComboBox.SelectedIndex = (int)Sav_PartPara[10].LevelCh_RevSendLvl;
            PartView_Reverb12ComboBox.SelectedIndex = (int)Sav_PartPara[11].LevelCh_RevSendLvl;
            PartView_Reverb13ComboBox.SelectedIndex = (int)Sav_PartPara[12].LevelCh_RevSendLvl;
            PartView_Reverb14ComboBox.SelectedIndex = (int)Sav_PartPara[13].LevelCh_RevSendLvl;
            PartView_Reverb15ComboBox.SelectedIndex = (int)Sav_PartPara[14].LevelCh_RevSendLvl;
            PartView_Reverb16ComboBox.SelectedIndex = (int)Sav_PartPara[15].LevelCh_RevSendLvl;
            PartView_ReverbEXComboBox.SelectedIndex = (int)Sav_PartPara[16].LevelCh_RevSendLvl;

            // Output assign, receive switch and receive channel cover parts 01 to 16 only, and
            // none of them has an EX control.
            PartView_Output01ComboBox.SelectedIndex = (int)Sav_PartPara[0].LevelCh_OutputAssign;
            PartView_Output02ComboBox.SelectedIndex = (int)Sav_PartPara[1].LevelCh_OutputAssign;
            PartView_Output03ComboBox.SelectedIndex = (int)Sav_PartPara[2].LevelCh_OutputAssign;
            PartView_Output04ComboBox.SelectedIndex = (int)Sav_PartPara[3].LevelCh_OutputAssign;
            PartView_Output05ComboBox.SelectedIndex = (int)Sav_PartPara[4].LevelCh_OutputAssign;
            PartView_Output06ComboBox.SelectedIndex = (int)Sav_PartPara[5].LevelCh_OutputAssign;
            PartView_Output07ComboBox.SelectedIndex = (int)Sav_PartPara[6].LevelCh_OutputAssign;
            PartView_Output08ComboBox.SelectedIndex = (int)Sav_PartPara[7].LevelCh_OutputAssign;
            PartView_Output09ComboBox.SelectedIndex = (int)Sav_PartPara[8].LevelCh_OutputAssign;
            PartView_Output10ComboBox.SelectedIndex = (int)Sav_PartPara[9].LevelCh_OutputAssign;
            PartView_Output11ComboBox.SelectedIndex = (int)Sav_PartPara[10].LevelCh_OutputAssign;
            PartView_Output12ComboBox.SelectedIndex = (int)Sav_PartPara[11].LevelCh_OutputAssign;
            PartView_Output13ComboBox.SelectedIndex = (int)Sav_PartPara[12].LevelCh_OutputAssign;
            PartView_Output14ComboBox.SelectedIndex = (int)Sav_PartPara[13].LevelCh_OutputAssign;
            PartView_Output15ComboBox.SelectedIndex = (int)Sav_PartPara[14].LevelCh_OutputAssign;
            PartView_Output16ComboBox.SelectedIndex = (int)Sav_PartPara[15].LevelCh_OutputAssign;

            // LevelCh_RxSw is a bool, so it goes to a check box's IsChecked rather than to a
            // SelectedIndex. A true value shows the box checked.
            PartView_RxSw01CheckBox.IsChecked = Sav_PartPara[0].LevelCh_RxSw;
            PartView_RxSw02CheckBox.IsChecked = Sav_PartPara[1].LevelCh_RxSw;
            PartView_RxSw03CheckBox.IsChecked = Sav_PartPara[2].LevelCh_RxSw;
            PartView_RxSw04CheckBox.IsChecked = Sav_PartPara[3].LevelCh_RxSw;
            PartView_RxSw05CheckBox.IsChecked = Sav_PartPara[4].LevelCh_RxSw;
            PartView_RxSw06CheckBox.IsChecked = Sav_PartPara[5].LevelCh_RxSw;
            PartView_RxSw07CheckBox.IsChecked = Sav_PartPara[6].LevelCh_RxSw;
            PartView_RxSw08CheckBox.IsChecked = Sav_PartPara[7].LevelCh_RxSw;
            PartView_RxSw09CheckBox.IsChecked = Sav_PartPara[8].LevelCh_RxSw;
            PartView_RxSw10CheckBox.IsChecked = Sav_PartPara[9].LevelCh_RxSw;
            PartView_RxSw11CheckBox.IsChecked = Sav_PartPara[10].LevelCh_RxSw;
            PartView_RxSw12CheckBox.IsChecked = Sav_PartPara[11].LevelCh_RxSw;
            PartView_RxSw13CheckBox.IsChecked = Sav_PartPara[12].LevelCh_RxSw;
            PartView_RxSw14CheckBox.IsChecked = Sav_PartPara[13].LevelCh_RxSw;
            PartView_RxSw15CheckBox.IsChecked = Sav_PartPara[14].LevelCh_RxSw;
            PartView_RxSw16CheckBox.IsChecked = Sav_PartPara[15].LevelCh_RxSw;

            // The receive channel is a zero-based list position, so a stored LevelCh_RxCh of 9
            // selects the tenth entry of that part's MIDI channel combo box.
            PartView_MIDICh01ComboBox.SelectedIndex = (int)Sav_PartPara[0].LevelCh_RxCh;
            PartView_MIDICh02ComboBox.SelectedIndex = (int)Sav_PartPara[1].LevelCh_RxCh;
            PartView_MIDICh03ComboBox.SelectedIndex = (int)Sav_PartPara[2].LevelCh_RxCh;
            PartView_MIDICh04ComboBox.SelectedIndex = (int)Sav_PartPara[3].LevelCh_RxCh;
            PartView_MIDICh05ComboBox.SelectedIndex = (int)Sav_PartPara[4].LevelCh_RxCh;
            PartView_MIDICh06ComboBox.SelectedIndex = (int)Sav_PartPara[5].LevelCh_RxCh;
            PartView_MIDICh07ComboBox.SelectedIndex = (int)Sav_PartPara[6].LevelCh_RxCh;
            PartView_MIDICh08ComboBox.SelectedIndex = (int)Sav_PartPara[7].LevelCh_RxCh;
            PartView_MIDICh09ComboBox.SelectedIndex = (int)Sav_PartPara[8].LevelCh_RxCh;
            PartView_MIDICh10ComboBox.SelectedIndex = (int)Sav_PartPara[9].LevelCh_RxCh;
            PartView_MIDICh11ComboBox.SelectedIndex = (int)Sav_PartPara[10].LevelCh_RxCh;
            PartView_MIDICh12ComboBox.SelectedIndex = (int)Sav_PartPara[11].LevelCh_RxCh;
            PartView_MIDICh13ComboBox.SelectedIndex = (int)Sav_PartPara[12].LevelCh_RxCh;
            PartView_MIDICh14ComboBox.SelectedIndex = (int)Sav_PartPara[13].LevelCh_RxCh;
            PartView_MIDICh15ComboBox.SelectedIndex = (int)Sav_PartPara[14].LevelCh_RxCh;
            // The last row reads Sav_PartPara[15] for part 16. The method ends without touching
            // the selected-part, solo or mute controls, which StudioSetParaDataSet sets.
            PartView_MIDICh16ComboBox.SelectedIndex = (int)Sav_PartPara[15].LevelCh_RxCh;
        }
    }
}
