/*
 * Copies one partial's saved wave, partial-mix-table and pitch settings from the Sav_PCMS_Wave,
 * Sav_PCMS_PMT and Sav_PCMS_Pitch arrays into WPF controls. Each method reads the record at
 * [PartNum, Partial] and uses Dest, from 0 to 3, to pick one of four sets of controls, whose names
 * end in Dest plus one. A Dest outside 0 to 3 writes no per-partial control. The PMT and pitch
 * methods also first refresh part-wide controls from Sav_PCMS_Common[PartNum], unless
 * PCMS_InitBtnClickFlag is set. Nothing is read back from the controls; data flows one way, from
 * the saved arrays to the view.
 */
namespace Integra_7Editor {
    public partial class MainWindow : System.Windows.Window, System.IDisposable, System.Windows.Markup.IComponentConnector {
        /// <summary>
        /// Fills one column of wave controls from Sav_PCMS_Wave[PartNum, Partial]. Partial picks
        /// the data and Dest picks the column, so a partial can be shown in any column. For
        /// example, PCMS_WaveDataSet(2, 1, 3) reads Sav_PCMS_Wave[2, 1] and writes only the
        /// controls whose names end in 4, such as PCMS_WaveGroup4ComboBox. Both indexes must be
        /// within the array's bounds, or the element access throws before any control of that
        /// column changes.
        /// </summary>
        private void PCMS_WaveDataSet(int PartNum, int Partial, int Dest) {
            // Only 0, 1, 2 and 3 have cases. Any other Dest, negative or larger, falls to default
            // and returns at once, so the view keeps whatever it showed before and no array
            // element is read.
            switch (Dest) {
            default:
                return;
            case 0:
                // Each stored value is cast to int and used directly as a list position, so a
                // stored 0 selects the first item. The item order in each combo box must therefore
                // match the numbering of the stored field, one to one, or the wrong entry is
                // shown.
                PCMS_WaveGroup1ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveGroup;
                PCMS_WaveNumL1ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveNumL;
                PCMS_WaveNumR1ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveNumR;
                PCMS_WaveGain1ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveGain;
                // A boolean becomes a choice between an Off and an On radio button. Only the
                // button that matches the stored value is set to true; the other button of the
                // pair is not written here.
                if (!Sav_PCMS_Wave[PartNum, Partial].WaveTempoSync) {
                    PCMS_WaveTempoSyncOff1RadioBtn.IsChecked = new System.Nullable<bool>(true);
                } else {
                    PCMS_WaveTempoSyncOn1RadioBtn.IsChecked = new System.Nullable<bool>(true);
                }
                // Same Off/On mapping as for the tempo sync setting, applied to the FXMSw flag of
                // the same record.
                if (!Sav_PCMS_Wave[PartNum, Partial].FXMSw) {
                    PCMS_FXMSwOff1RadioBtn.IsChecked = new System.Nullable<bool>(true);
                } else {
                    PCMS_FXMSwOn1RadioBtn.IsChecked = new System.Nullable<bool>(true);
                }
                PCMS_FXMColor1ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].FXMColor;
                // A scroll bar takes the value as a double rather than as an index. WPF coerces a
                // RangeBase Value into its Minimum to Maximum range, so a stored value outside the
                // bar's range is shown clamped to the nearer end and is not rejected.
                PCMS_FXMDepth1ScrollBar.Value = (double)Sav_PCMS_Wave[PartNum, Partial].FXMDepth;
                // The delay mode and delay time both use list positions, like the wave group and
                // gain above, so their item lists must follow the stored numbering too.
                PCMS_PartialDelayMode1ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].PartialDelayMode;
                PCMS_PartialDelayTime1ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].PartialDelayTime;
                return;
            // Dest 1 writes the second column, the controls ending in 2, with the same fields and
            // mappings as case 0.
            case 1:
                PCMS_WaveGroup2ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveGroup;
                PCMS_WaveNumL2ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveNumL;
                PCMS_WaveNumR2ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveNumR;
                PCMS_WaveGain2ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveGain;
                if (!Sav_PCMS_Wave[PartNum, Partial].WaveTempoSync) {
                    PCMS_WaveTempoSyncOff2RadioBtn.IsChecked = new System.Nullable<bool>(true);
                } else {
                    PCMS_WaveTempoSyncOn2RadioBtn.IsChecked = new System.Nullable<bool>(true);
                }
                if (!Sav_PCMS_Wave[PartNum, Partial].FXMSw) {
                    PCMS_FXMSwOff2RadioBtn.IsChecked = new System.Nullable<bool>(true);
                } else {
                    PCMS_FXMSwOn2RadioBtn.IsChecked = new System.Nullable<bool>(true);
                }
                PCMS_FXMColor2ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].FXMColor;
                PCMS_FXMDepth2ScrollBar.Value = (double)Sav_PCMS_Wave[PartNum, Partial].FXMDepth;
                PCMS_PartialDelayMode2ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].PartialDelayMode;
                PCMS_PartialDelayTime2ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].PartialDelayTime;
                return;
            // Dest 2 writes the third column, the controls ending in 3.
            case 2:
                PCMS_WaveGroup3ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveGroup;
                PCMS_WaveNumL3ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveNumL;
                PCMS_WaveNumR3ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveNumR;
                PCMS_WaveGain3ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveGain;
                if (!Sav_PCMS_Wave[PartNum, Partial].WaveTempoSync) {
                    PCMS_WaveTempoSyncOff3RadioBtn.IsChecked = new System.Nullable<bool>(true);
                } else {
                    PCMS_WaveTempoSyncOn3RadioBtn.IsChecked = new System.Nullable<bool>(true);
                }
                if (!Sav_PCMS_Wave[PartNum, Partial].FXMSw) {
                    PCMS_FXMSwOff3RadioBtn.IsChecked = new System.Nullable<bool>(true);
                } else {
                    PCMS_FXMSwOn3RadioBtn.IsChecked = new System.Nullable<bool>(true);
                }
                PCMS_FXMColor3ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].FXMColor;
                PCMS_FXMDepth3ScrollBar.Value = (double)Sav_PCMS_Wave[PartNum, Partial].FXMDepth;
                PCMS_PartialDelayMode3ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].PartialDelayMode;
                PCMS_PartialDelayTime3ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].PartialDelayTime;
                return;
            // Dest 3 writes the fourth and last column, the controls ending in 4.
            case 3:
                PCMS_WaveGroup4ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveGroup;
                PCMS_WaveNumL4ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveNumL;
                PCMS_WaveNumR4ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveNumR;
                PCMS_WaveGain4ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].WaveGain;
                if (!Sav_PCMS_Wave[PartNum, Partial].WaveTempoSync) {
                    PCMS_WaveTempoSyncOff4RadioBtn.IsChecked = new System.Nullable<bool>(true);
                } else {
                    PCMS_WaveTempoSyncOn4RadioBtn.IsChecked = new System.Nullable<bool>(true);
                }
                if (!Sav_PCMS_Wave[PartNum, Partial].FXMSw) {
                    PCMS_FXMSwOff4RadioBtn.IsChecked = new System.Nullable<bool>(true);
                } else {
                    PCMS_FXMSwOn4RadioBtn.IsChecked = new System.Nullable<bool>(true);
                }
                PCMS_FXMColor4ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].FXMColor;
                PCMS_FXMDepth4ScrollBar.Value = (double)Sav_PCMS_Wave[PartNum, Partial].FXMDepth;
                PCMS_PartialDelayMode4ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].PartialDelayMode;
                PCMS_PartialDelayTime4ComboBox.SelectedIndex = (int)Sav_PCMS_Wave[PartNum, Partial].PartialDelayTime;
                return;
            }
        }
        /// <summary>
        /// Shows the partial-mix-table settings: part-wide structure, booster, velocity-control and
        /// switch values from Sav_PCMS_Common[PartNum], then the key and velocity ranges and fades
        /// of one partial from Sav_PCMS_PMT[PartNum, Partial] in the column chosen by Dest. PartNum
        /// must be valid for both arrays, and Partial as well when Dest is 0 to 3.
        /// </summary>
        private void PCMS_PMTDataSet(int PartNum, int Partial, int Dest) {
            // The part-wide controls are shared by all four columns, so they are written once per
            // call before the switch and do not depend on Dest. They are refreshed even when Dest
            // is out of range. While PCMS_InitBtnClickFlag is true the whole block is skipped, and
            // these controls keep their current values.
            if (!PCMS_InitBtnClickFlag) {
                // The structure and booster settings come in pairs, one for the 12 pair and one
                // for the 34 pair, each shown as a list position in its own combo box.
                PCMS_StructureType12ComboBox.SelectedIndex = (int)Sav_PCMS_Common[PartNum].PMT_StructureType12;
                PCMS_StructureType34ComboBox.SelectedIndex = (int)Sav_PCMS_Common[PartNum].PMT_StructureType34;
                PCMS_Booster12ComboBox.SelectedIndex = (int)Sav_PCMS_Common[PartNum].PMT_Booster12;
                PCMS_Booster34ComboBox.SelectedIndex = (int)Sav_PCMS_Common[PartNum].PMT_Booster34;
                PCMS_PMTVeloCtrlComboBox.SelectedIndex = (int)Sav_PCMS_Common[PartNum].PMT_VeloCtrl;
                // Same Off/On radio mapping as the wave settings; only the matching button is set
                // to true.
                if (!Sav_PCMS_Common[PartNum].PMT_CtrlSw) {
                    PCMS_PMTControlSwOffRadioBtn.IsChecked = new System.Nullable<bool>(true);
                } else {
                    PCMS_PMTControlSwOnRadioBtn.IsChecked = new System.Nullable<bool>(true);
                }
            }
            // The same Dest rule as in the wave method: only 0 to 3 write a column, and any other
            // value returns after the common block above.
            switch (Dest) {
            default:
                return;
            case 0:
                // The key range bounds are shown as combo box positions, while the key fades and
                // all four velocity values use scroll bars. A scroll bar clamps an out-of-range
                // value to its own limits, and a combo box shows the entry at that position.
                PCMS_KeyFadeUpper1ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].KeyFadeUpper;
                PCMS_KeyRangeUpper1ComboBox.SelectedIndex = (int)Sav_PCMS_PMT[PartNum, Partial].KeyRangeUpper;
                PCMS_KeyRangeLower1ComboBox.SelectedIndex = (int)Sav_PCMS_PMT[PartNum, Partial].KeyRangeLower;
                PCMS_KeyFadeLower1ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].KeyFadeLower;
                PCMS_VeloFadeUpper1ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloFadeUpper;
                PCMS_VeloRangeUpper1ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloRangeUpper;
                PCMS_VeloRangeLower1ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloRangeLower;
                PCMS_VeloFadeLower1ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloFadeLower;
                return;
            // Dest 1 fills the controls ending in 2 from the same record fields.
            case 1:
                PCMS_KeyFadeUpper2ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].KeyFadeUpper;
                PCMS_KeyRangeUpper2ComboBox.SelectedIndex = (int)Sav_PCMS_PMT[PartNum, Partial].KeyRangeUpper;
                PCMS_KeyRangeLower2ComboBox.SelectedIndex = (int)Sav_PCMS_PMT[PartNum, Partial].KeyRangeLower;
                PCMS_KeyFadeLower2ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].KeyFadeLower;
                PCMS_VeloFadeUpper2ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloFadeUpper;
                PCMS_VeloRangeUpper2ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloRangeUpper;
                PCMS_VeloRangeLower2ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloRangeLower;
                PCMS_VeloFadeLower2ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloFadeLower;
                return;
            // Dest 2 fills the controls ending in 3.
            case 2:
                PCMS_KeyFadeUpper3ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].KeyFadeUpper;
                PCMS_KeyRangeUpper3ComboBox.SelectedIndex = (int)Sav_PCMS_PMT[PartNum, Partial].KeyRangeUpper;
                PCMS_KeyRangeLower3ComboBox.SelectedIndex = (int)Sav_PCMS_PMT[PartNum, Partial].KeyRangeLower;
                PCMS_KeyFadeLower3ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].KeyFadeLower;
                PCMS_VeloFadeUpper3ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloFadeUpper;
                PCMS_VeloRangeUpper3ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloRangeUpper;
                PCMS_VeloRangeLower3ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloRangeLower;
                PCMS_VeloFadeLower3ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloFadeLower;
                return;
            // Dest 3 fills the controls ending in 4.
            case 3:
                PCMS_KeyFadeUpper4ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].KeyFadeUpper;
                PCMS_KeyRangeUpper4ComboBox.SelectedIndex = (int)Sav_PCMS_PMT[PartNum, Partial].KeyRangeUpper;
                PCMS_KeyRangeLower4ComboBox.SelectedIndex = (int)Sav_PCMS_PMT[PartNum, Partial].KeyRangeLower;
                PCMS_KeyFadeLower4ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].KeyFadeLower;
                PCMS_VeloFadeUpper4ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloFadeUpper;
                PCMS_VeloRangeUpper4ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloRangeUpper;
                PCMS_VeloRangeLower4ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloRangeLower;
                PCMS_VeloFadeLower4ScrollBar.Value = (double)Sav_PCMS_PMT[PartNum, Partial].VeloFadeLower;
                return;
            }
        }
        /// <summary>
        /// Shows pitch settings: the part-wide bend ranges from Sav_PCMS_Common[PartNum], then one
        /// partial's tuning, key follow and pitch envelope from Sav_PCMS_Pitch[PartNum, Partial] in
        /// the column chosen by Dest. It follows the same call pattern as the wave and PMT methods,
        /// so a caller can fill all three kinds of control for a column with the same three
        /// arguments.
        /// </summary>
        private void PCMS_PitchDataSet(int PartNum, int Partial, int Dest) {
            // The bend range controls belong to the part, not to a partial, so they are written
            // outside the switch and regardless of Dest. They are skipped while
            // PCMS_InitBtnClickFlag is true, the same rule as in the PMT method.
            if (!PCMS_InitBtnClickFlag) {
                PCMS_PitchBendRangeDownComboBox.SelectedIndex = (int)Sav_PCMS_Common[PartNum].Pitch_BendRangeDown;
                PCMS_PitchBendRangeUpComboBox.SelectedIndex = (int)Sav_PCMS_Common[PartNum].Pitch_BendRangeUp;
            }
            // Dest out of 0 to 3 returns here after the bend ranges, so no partial control is
            // changed.
            switch (Dest) {
            default:
                return;
            case 0:
                // Coarse and fine tune, the envelope depth and the velocity sensitivities go to
                // scroll bars, while the random pitch depth, pitch key follow and envelope time
                // key follow go to combo boxes as list positions.
                PCMS_PartialCoarseTune1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PartialCoarseTune;
                PCMS_PartialFineTune1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PartialFineTune;
                PCMS_RandomPitchDepth1ComboBox.SelectedIndex = (int)Sav_PCMS_Pitch[PartNum, Partial].RandomPitchDepth;
                PCMS_PitchKF1ComboBox.SelectedIndex = (int)Sav_PCMS_Pitch[PartNum, Partial].PitchKF;
                PCMS_PitchEnvDepth1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvDepth;
                PCMS_PitchEnvVSens1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvVSens;
                PCMS_PitchEnvT1VSens1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvT1VSens;
                PCMS_PitchEnvT4VSens1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvT4VSens;
                PCMS_PitchEnvTimeKF1ComboBox.SelectedIndex = (int)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTimeKF;
                // The envelope values are named level or time plus its step, then an underscore
                // and the column. PCMS_PitchEnvLvl2_1ScrollBar is level 2 in column 1, and Dest 0
                // writes only the names ending in _1. There are five levels, 0 to 4, and four
                // times, 1 to 4, written level, time, level, time after level 0.
                PCMS_PitchEnvLvl0_1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl0;
                PCMS_PitchEnvLvl1_1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl1;
                PCMS_PitchEnvTime1_1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime1;
                PCMS_PitchEnvLvl2_1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl2;
                PCMS_PitchEnvTime2_1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime2;
                PCMS_PitchEnvLvl3_1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl3;
                PCMS_PitchEnvTime3_1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime3;
                PCMS_PitchEnvLvl4_1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl4;
                PCMS_PitchEnvTime4_1ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime4;
                return;
            // Dest 1 writes the envelope and tuning controls whose envelope names end in _2 and
            // whose others end in 2.
            case 1:
                PCMS_PartialCoarseTune2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PartialCoarseTune;
                PCMS_PartialFineTune2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PartialFineTune;
                PCMS_RandomPitchDepth2ComboBox.SelectedIndex = (int)Sav_PCMS_Pitch[PartNum, Partial].RandomPitchDepth;
                PCMS_PitchKF2ComboBox.SelectedIndex = (int)Sav_PCMS_Pitch[PartNum, Partial].PitchKF;
                PCMS_PitchEnvDepth2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvDepth;
                PCMS_PitchEnvVSens2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvVSens;
                PCMS_PitchEnvT1VSens2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvT1VSens;
                PCMS_PitchEnvT4VSens2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvT4VSens;
                PCMS_PitchEnvTimeKF2ComboBox.SelectedIndex = (int)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTimeKF;
                PCMS_PitchEnvLvl0_2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl0;
                PCMS_PitchEnvLvl1_2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl1;
                PCMS_PitchEnvTime1_2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime1;
                PCMS_PitchEnvLvl2_2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl2;
                PCMS_PitchEnvTime2_2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime2;
                PCMS_PitchEnvLvl3_2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl3;
                PCMS_PitchEnvTime3_2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime3;
                PCMS_PitchEnvLvl4_2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl4;
                PCMS_PitchEnvTime4_2ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime4;
                return;
            // Dest 2 writes the third column, with envelope names ending in _3.
            case 2:
                PCMS_PartialCoarseTune3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PartialCoarseTune;
                PCMS_PartialFineTune3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PartialFineTune;
                PCMS_RandomPitchDepth3ComboBox.SelectedIndex = (int)Sav_PCMS_Pitch[PartNum, Partial].RandomPitchDepth;
                PCMS_PitchKF3ComboBox.SelectedIndex = (int)Sav_PCMS_Pitch[PartNum, Partial].PitchKF;
                PCMS_PitchEnvDepth3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvDepth;
                PCMS_PitchEnvVSens3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvVSens;
                PCMS_PitchEnvT1VSens3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvT1VSens;
                PCMS_PitchEnvT4VSens3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvT4VSens;
                PCMS_PitchEnvTimeKF3ComboBox.SelectedIndex = (int)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTimeKF;
                PCMS_PitchEnvLvl0_3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl0;
                PCMS_PitchEnvLvl1_3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl1;
                PCMS_PitchEnvTime1_3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime1;
                PCMS_PitchEnvLvl2_3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl2;
                PCMS_PitchEnvTime2_3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime2;
                PCMS_PitchEnvLvl3_3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl3;
                PCMS_PitchEnvTime3_3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime3;
                PCMS_PitchEnvLvl4_3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl4;
                PCMS_PitchEnvTime4_3ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime4;
                return;
            // Dest 3 writes the fourth column, with envelope names ending in _4. It is the last
            // case, so any higher Dest goes to default.
            case 3:
                PCMS_PartialCoarseTune4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PartialCoarseTune;
                PCMS_PartialFineTune4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PartialFineTune;
                PCMS_RandomPitchDepth4ComboBox.SelectedIndex = (int)Sav_PCMS_Pitch[PartNum, Partial].RandomPitchDepth;
                PCMS_PitchKF4ComboBox.SelectedIndex = (int)Sav_PCMS_Pitch[PartNum, Partial].PitchKF;
                PCMS_PitchEnvDepth4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvDepth;
                PCMS_PitchEnvVSens4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvVSens;
                PCMS_PitchEnvT1VSens4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvT1VSens;
                PCMS_PitchEnvT4VSens4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvT4VSens;
                PCMS_PitchEnvTimeKF4ComboBox.SelectedIndex = (int)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTimeKF;
                PCMS_PitchEnvLvl0_4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl0;
                PCMS_PitchEnvLvl1_4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl1;
                PCMS_PitchEnvTime1_4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime1;
                PCMS_PitchEnvLvl2_4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl2;
                PCMS_PitchEnvTime2_4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime2;
                PCMS_PitchEnvLvl3_4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl3;
                PCMS_PitchEnvTime3_4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime3;
                PCMS_PitchEnvLvl4_4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvLvl4;
                PCMS_PitchEnvTime4_4ScrollBar.Value = (double)Sav_PCMS_Pitch[PartNum, Partial].PitchEnvTime4;
                return;
            }
        }
    }
}
