/*
 * Puts the editor's saved parameter records back to fixed starting values. There is one method per
 * block: the PCMS LFO, step LFO, output and matrix blocks, the PCMD kit, partial, wave, pitch, TVF
 * and TVA blocks, per-part MFX and comp/EQ, and the shared MS, comp/EQ output, chorus, reverb and
 * master EQ records. Each method writes literals field by field into the element chosen by its
 * index arguments, and fields it does not name keep their old values. The chorus and reverb
 * initialisers also fill slot 1 of InitChorus and InitReverb. The Temp...Init methods then copy
 * values from the Init tables into the Temp tables.
 */
#nullable disable
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Integra_7Editor;

public partial class MainWindow
{
    #region Save Data

    #endregion


    /// <summary>
    /// Resets one LFO slot of one partial of one part, writing thirteen fields. CurrentLFO is the
    /// third index, so a partial with several LFO slots needs one call per slot. KeyTrigger is
    /// turned off.
    /// </summary>
    private void PCMS_LFODataInit(int PartNum, int Partial, int CurrentLFO)
    {
        Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Waveform = 0x01;
        Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Rate = 0x5C;// 1.5 Hz
        Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].RateDetune = 0x00;
        Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].Offset = 0x02;
        Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].DelayTime = 0x00;
        Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].DelayTimeKF = 0x0A;
        Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].FadeMode = 0x00;
        Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].FadeTime = 0x00;
        Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].KeyTrigger = false;
        // Pitch, TVF, TVA and pan depth all start from the same value 0x3F, so after a reset the
        // four depths match each other.
        Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].PitchDepth = 0x3F;
        Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].TVFDepth = 0x3F;
        Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].TVADepth = 0x3F;
        Sav_PCMS_LFO[PartNum, Partial, CurrentLFO].PanDepth = 0x3F;
    }

    /// <summary>
    /// Resets the step LFO of one partial. StepType goes to false, and all sixteen steps, Step01
    /// through Step16, get the same value 0x24, so the starting step pattern is flat. There is no
    /// slot argument, so each part and partial pair has one step LFO record.
    /// </summary>
    private void PCMS_StepLFODataInit(int PartNum, int Partial)
    {
        Sav_PCMS_StepLFO[PartNum, Partial].StepType = false;
        Sav_PCMS_StepLFO[PartNum, Partial].Step01 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step02 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step03 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step04 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step05 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step06 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step07 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step08 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step09 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step10 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step11 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step12 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step13 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step14 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step15 = 0x24;
        Sav_PCMS_StepLFO[PartNum, Partial].Step16 = 0x24;
    }

    /// <summary>
    /// Resets one partial's output levels and receive switches. Output, chorus send and reverb send
    /// all start at the same value 0x7F.
    /// </summary>
    private void PCMS_OutputCtrlDataInit(int PartNum, int Partial)
    {
        Sav_PCMS_OutputCtrl[PartNum, Partial].OutputLvl = 0x7F;
        Sav_PCMS_OutputCtrl[PartNum, Partial].ChorusSendLvl = 0x7F;
        Sav_PCMS_OutputCtrl[PartNum, Partial].ReverbSendLvl = 0x7F;
        // EnvMode and the three Rx switches start on, while RedamperSw starts off.
        Sav_PCMS_OutputCtrl[PartNum, Partial].EnvMode = true;
        Sav_PCMS_OutputCtrl[PartNum, Partial].RxBender = true;
        Sav_PCMS_OutputCtrl[PartNum, Partial].RxExpression = true;
        Sav_PCMS_OutputCtrl[PartNum, Partial].RxHold1 = true;
        Sav_PCMS_OutputCtrl[PartNum, Partial].RedamperSw = false;
    }

    /// <summary>
    /// Resets one matrix control slot of one part. The switch picks the values that differ per
    /// slot, and the lines after it apply to every slot alike. A Matrix value other than 0 to 3
    /// matches no case, so Source, Dest1, Dest2 and Sens1 keep what they held, and only the shared
    /// fields below are written.
    /// </summary>
    private void PCMS_MatrixCtrlDataInit(int PartNum, int Matrix)
    {
        // Slot 0 differs from slots 1 to 3 in Dest1, Dest2 and Sens1. Slots 1 to 3 share those
        // three values and differ only in Source, which is 0x62, 0x63 and 0x64 in turn.
        switch (Matrix)
        {
            case 0://Mod Wheel ->
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Source = 0x61;
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest1 = 0x09;
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest2 = 0x00;
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens1 = 0x49;
                break;
            case 1://Expression ->
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Source = 0x62;
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest1 = 0x04;
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest2 = 0x02;
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens1 = 0x3F;
                break;
            case 2://After Touch ->
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Source = 0x63;
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest1 = 0x04;
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest2 = 0x02;
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens1 = 0x3F;
                break;
            case 3://Effect Ctrl 1 ->
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Source = 0x64;
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest1 = 0x04;
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest2 = 0x02;
                Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens1 = 0x3F;
                break;
        }

        // From here on the values are the same for every Matrix value. There are sixteen switches,
        // four per destination and one per partial number, and all of them are set to 1.
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial1 = 1;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial2 = 1;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial3 = 1;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw1Partial4 = 1;

        // Sens2 to Sens4 all get 0x3F. Dest2 is set inside the switch instead, because it differs
        // between slot 0 and the other slots.
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens2 = 0x3F;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial1 = 1;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial2 = 1;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial3 = 1;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw2Partial4 = 1;

        // Dest3 and Dest4 start at 0x00 for every slot, while Dest1 and Dest2 depend on the slot.
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest3 = 0x00;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens3 = 0x3F;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial1 = 1;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial2 = 1;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial3 = 1;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw3Partial4 = 1;

        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Dest4 = 0x00;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sens4 = 0x3F;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial1 = 1;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial2 = 1;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial3 = 1;
        Sav_PCMS_MatrixCtrl[PartNum, Matrix].Sw4Partial4 = 1;
    }

    /// <summary>
    /// Resets only the kit-level record of one part's PCMD tone: its name, phrase number, kit level
    /// and CurrentPartial. Partial data lives in other stores, so it needs the per-partial
    /// initialisers below.
    /// </summary>
    private void PCMD_CommonDataInit(int PartNum)
    {
        Sav_PCMD_Common[PartNum].ToneName = "INIT KIT";
        Sav_PCMD_Common[PartNum].PhraseNum = 0x00;
        Sav_PCMD_Common[PartNum].DrumKitLvl = 0x7F;
        Sav_PCMD_Common[PartNum].CurrentPartial = 0x0F;
    }

    /// <summary>
    /// Resets the common fields of one partial of a PCMD kit. The same Sav_PCMD_PartialCommon
    /// record also gets its output fields from PCMD_PartialOutputDataInit and its WMT_VeloCtrl from
    /// PCMD_Wave_WMTDataInit. This call alone leaves those fields as they were.
    /// </summary>
    private void PCMD_PartialCommonDataInit(int PartNum, int Partial)
    {
        Sav_PCMD_PartialCommon[PartNum, Partial].PartialName = "INIT PARTIAL";
        Sav_PCMD_PartialCommon[PartNum, Partial].AssignType = false;
        Sav_PCMD_PartialCommon[PartNum, Partial].MuteGroup = 0x00;
        Sav_PCMD_PartialCommon[PartNum, Partial].PartialEnvMode = true;
        Sav_PCMD_PartialCommon[PartNum, Partial].PartialPBRange = 0x02;
        Sav_PCMD_PartialCommon[PartNum, Partial].RxExpression = true;
        Sav_PCMD_PartialCommon[PartNum, Partial].RxHold1 = true;
        Sav_PCMD_PartialCommon[PartNum, Partial].OneShotMode = false;
    }

    /// <summary>
    /// Writes only the four output fields of the same Sav_PCMD_PartialCommon record that
    /// PCMD_PartialCommonDataInit fills. The two field sets do not overlap, so the two calls give
    /// the same result in either order.
    /// </summary>
    private void PCMD_PartialOutputDataInit(int PartNum, int Partial)
    {
        Sav_PCMD_PartialCommon[PartNum, Partial].PartialOutputAssign = 0x00;
        Sav_PCMD_PartialCommon[PartNum, Partial].PartialOutputLvl = 0x7F;
        Sav_PCMD_PartialCommon[PartNum, Partial].PartialChorusSendLvl = 0x00;
        Sav_PCMD_PartialCommon[PartNum, Partial].PartialReverbSendLvl = 0x40;
    }

    /// <summary>
    /// Resets one wave slot of one partial; WaveSw is used as the third index. When
    /// PCMD_InitBtnClickFlag is false, it also sets the slot's on/off switch and the partial's
    /// WMT_VeloCtrl. When the flag is true, those two are left alone and only the other fields are
    /// reset. For example, with the flag false, slot 0 ends switched on and slot 2 ends switched
    /// off. With the flag true, both keep whatever switch state they had.
    /// </summary>
    private void PCMD_Wave_WMTDataInit(int PartNum, int Partial, int WaveSw)
    {
        if (PCMD_InitBtnClickFlag == false)
        {
            // Only index 0 is switched on. Resetting every slot with the flag false therefore
            // leaves exactly one slot, slot 0, with WaveSw true.
            if (WaveSw == 0)
            {
                Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveSw = true;
            }
            else
            {
                Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveSw = false;
            }
        }

        // From here on every slot gets the same values, whatever its index. After a flag-false
        // reset, the slots differ only in the switch set above.
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveGroup = 0x00;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveNumL = 0x2D1;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveNumR = 0x00;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveGain = 0x01;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveTempoSync = false;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMSw = false;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMColor = 0x00;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].FXMDepth = 0x00;

        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveCoarseTune = 0x30;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveFineTune = 0x32;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveLvl = 0x7F;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WavePan = 0x40;

        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveRandomPanSw = true;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].WaveAlterPanSw = 0x01;

        // Both velocity fades are zeroed, and the range runs from VeloRangeLower 0x00 up to
        // VeloRangeUpper 0x7E.
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloFadeUpper = 0x00;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloRangeUpper = 0x7E;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloRangeLower = 0x00;
        Sav_PCMD_Wave_WMT[PartNum, Partial, WaveSw].VeloFadeLower = 0x00;

        // WMT_VeloCtrl is indexed by part and partial only, not by slot. Calling this for several
        // slots with the flag false writes the same 0x01 each time, so the order of those calls
        // does not matter.
        if (PCMD_InitBtnClickFlag == false)
        {
            Sav_PCMD_PartialCommon[PartNum, Partial].WMT_VeloCtrl = 0x01;
        }

        
    }

    /// <summary>
    /// Resets one partial's tuning and its pitch envelope. The envelope has five levels, Lvl0 to
    /// Lvl4, and four times, Time1 to Time4. Lvl0, Lvl3 and Lvl4 share the value 0x3F. Lvl1 (0x21)
    /// lies below that value and Lvl2 (0x5D) lies above it.
    /// </summary>
    private void PCMD_PitchDataInit(int PartNum, int Partial)
    {
        Sav_PCMD_Pitch[PartNum, Partial].PartialCoarseTune = 0x3C;
        Sav_PCMD_Pitch[PartNum, Partial].PartialFineTune = 0x32;
        Sav_PCMD_Pitch[PartNum, Partial].RandomPitchDepth = 0x00;

        Sav_PCMD_Pitch[PartNum, Partial].PitchEnvDepth = 0x0C;
        Sav_PCMD_Pitch[PartNum, Partial].PitchEnvVSens = 0x3F;
        Sav_PCMD_Pitch[PartNum, Partial].PitchEnvT1VSens = 0x3F;
        Sav_PCMD_Pitch[PartNum, Partial].PitchEnvT4VSens = 0x3F;

        Sav_PCMD_Pitch[PartNum, Partial].PitchEnvLvl0 = 0x3F;
        Sav_PCMD_Pitch[PartNum, Partial].PitchEnvLvl1 = 0x21;
        Sav_PCMD_Pitch[PartNum, Partial].PitchEnvTime1 = 0x00;

        Sav_PCMD_Pitch[PartNum, Partial].PitchEnvLvl2 = 0x5D;
        Sav_PCMD_Pitch[PartNum, Partial].PitchEnvTime2 = 0x28;

        Sav_PCMD_Pitch[PartNum, Partial].PitchEnvLvl3 = 0x3F;
        Sav_PCMD_Pitch[PartNum, Partial].PitchEnvTime3 = 0x50;

        Sav_PCMD_Pitch[PartNum, Partial].PitchEnvLvl4 = 0x3F;
        Sav_PCMD_Pitch[PartNum, Partial].PitchEnvTime4 = 0x28;
    }

    /// <summary>
    /// Resets one partial's filter and filter envelope. From Lvl0 to Lvl4 the levels are 0x00,
    /// 0x7F, 0x7F, 0x7F and 0x00, so the envelope goes from 0x00 up to 0x7F, stays there through
    /// Lvl2 and Lvl3, and returns to 0x00. Time1 is 0x00, Time2 and Time3 are 0x0A, and Time4 is
    /// 0x40.
    /// </summary>
    private void PCMD_TVFDataInit(int PartNum, int Partial)
    {
        Sav_PCMD_TVF[PartNum, Partial].FilterType = 0x01;
        Sav_PCMD_TVF[PartNum, Partial].CutoffFreq = 0x7F;
        Sav_PCMD_TVF[PartNum, Partial].Resonance = 0x00;
        Sav_PCMD_TVF[PartNum, Partial].CutoffVCurve = 0x01;
        Sav_PCMD_TVF[PartNum, Partial].CutoffVSens = 0x3F;
        // The cutoff and resonance velocity sensitivities share 0x3F, the same value used for the
        // envelope sensitivities and depth below.
        Sav_PCMD_TVF[PartNum, Partial].ResonanceVSens = 0x3F;

        Sav_PCMD_TVF[PartNum, Partial].TVFEnvVCurve = 0x01;
        Sav_PCMD_TVF[PartNum, Partial].TVFEnvVSens = 0x3F;
        Sav_PCMD_TVF[PartNum, Partial].TVFEnvT1VSens = 0x3F;
        Sav_PCMD_TVF[PartNum, Partial].TVFEnvT4VSens = 0x3F;
        Sav_PCMD_TVF[PartNum, Partial].TVFEnvDepth = 0x3F;
        Sav_PCMD_TVF[PartNum, Partial].TVFEnvLvl0 = 0x00;
        Sav_PCMD_TVF[PartNum, Partial].TVFEnvLvl1 = 0x7F;
        Sav_PCMD_TVF[PartNum, Partial].TVFEnvTime1 = 0x00;

        Sav_PCMD_TVF[PartNum, Partial].TVFEnvLvl2 = 0x7F;
        Sav_PCMD_TVF[PartNum, Partial].TVFEnvTime2 = 0x0A;

        Sav_PCMD_TVF[PartNum, Partial].TVFEnvLvl3 = 0x7F;
        Sav_PCMD_TVF[PartNum, Partial].TVFEnvTime3 = 0x0A;

        Sav_PCMD_TVF[PartNum, Partial].TVFEnvLvl4 = 0x00;
        Sav_PCMD_TVF[PartNum, Partial].TVFEnvTime4 = 0x40;
    }

    /// <summary>
    /// Resets one partial's level, pan, relative level and amplitude envelope fields. The envelope
    /// levels written here, Lvl1 to Lvl3, are all 0x7F. Time2 to Time4 are all 0x0A, and Time1 is
    /// 0x00.
    /// </summary>
    private void PCMD_TVADataInit(int PartNum, int Partial)
    {
        Sav_PCMD_TVA[PartNum, Partial].PartialLvl = 0x7F;
        Sav_PCMD_TVA[PartNum, Partial].LvlVCurve = 0x01;
        Sav_PCMD_TVA[PartNum, Partial].LvlVSens = 0x5F;


        Sav_PCMD_TVA[PartNum, Partial].PartialPan = 0x40;
        Sav_PCMD_TVA[PartNum, Partial].RandomPanDepth = 0x00;
        // Random pan depth starts at 0x00, while alternate pan depth starts at 0x3F.
        Sav_PCMD_TVA[PartNum, Partial].AlternatePanDepth = 0x3F;

        Sav_PCMD_TVA[PartNum, Partial].RelativeLvl = 0x40;

        Sav_PCMD_TVA[PartNum, Partial].TVAEnvT1VSens = 0x3F;
        Sav_PCMD_TVA[PartNum, Partial].TVAEnvT4VSens = 0x3F;
        Sav_PCMD_TVA[PartNum, Partial].TVAEnvLvl1 = 0x7F;
        Sav_PCMD_TVA[PartNum, Partial].TVAEnvTime1 = 0x00;
        Sav_PCMD_TVA[PartNum, Partial].TVAEnvLvl2 = 0x7F;
        Sav_PCMD_TVA[PartNum, Partial].TVAEnvTime2 = 0x0A;
        Sav_PCMD_TVA[PartNum, Partial].TVAEnvLvl3 = 0x7F;
        Sav_PCMD_TVA[PartNum, Partial].TVAEnvTime3 = 0x0A;
        Sav_PCMD_TVA[PartNum, Partial].TVAEnvTime4 = 0x0A;
    }

    /// <summary>
    /// Resets the MFX block of one part. The effect is switched on at Type 0x00, both send levels
    /// are zeroed, and all twenty-seven parameters, Para01 to Para27, are zeroed. This method reads
    /// neither InitMFX_MFXCtrl nor TempMFX_MFXCtrl.
    /// </summary>
    private void MFX_MFXCtrlDataInit(int PartNum)
    {
        Sav_MFX_MFXCtrl[PartNum].Sw = true;
        Sav_MFX_MFXCtrl[PartNum].Type = 0x00;

        Sav_MFX_MFXCtrl[PartNum].ChorusSendLvl = 0x00;
        Sav_MFX_MFXCtrl[PartNum].ReverbSendLvl = 0x00;

        Sav_MFX_MFXCtrl[PartNum].Para01 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para02 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para03 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para04 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para05 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para06 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para07 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para08 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para09 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para10 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para11 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para12 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para13 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para14 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para15 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para16 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para17 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para18 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para19 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para20 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para21 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para22 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para23 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para24 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para25 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para26 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].Para27 = 0x00;

        // All four control slots are reset alike: source and destination go to 0x00 and
        // sensitivity to 0x3F.
        Sav_MFX_MFXCtrl[PartNum].CtrlSource1 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].CtrlDest1 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].CtrlSens1 = 0x3F;

        Sav_MFX_MFXCtrl[PartNum].CtrlSource2 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].CtrlDest2 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].CtrlSens2 = 0x3F;

        Sav_MFX_MFXCtrl[PartNum].CtrlSource3 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].CtrlDest3 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].CtrlSens3 = 0x3F;

        Sav_MFX_MFXCtrl[PartNum].CtrlSource4 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].CtrlDest4 = 0x00;
        Sav_MFX_MFXCtrl[PartNum].CtrlSens4 = 0x3F;
    }

    /// <summary>
    /// Resets one comp/EQ record of a part; Current is the second index. The compressor and the EQ
    /// both start switched off. The compressor fields and the EQ frequency and Q fields start at
    /// 0x00, and the three EQ gains share 0x0F.
    /// </summary>
    private void CompEQDataInit(int PartNum, int Current)
    {
        Sav_CompEQ[PartNum, Current].Comp_Sw = false;
        Sav_CompEQ[PartNum, Current].AttackTime = 0x00;
        Sav_CompEQ[PartNum, Current].Release = 0x00;
        Sav_CompEQ[PartNum, Current].Threshold = 0x00;
        Sav_CompEQ[PartNum, Current].Ratio = 0x00;
        Sav_CompEQ[PartNum, Current].OutputGain = 0x00;

        Sav_CompEQ[PartNum, Current].EQ_Sw = false;
        Sav_CompEQ[PartNum, Current].LowFreq = 0x00;
        Sav_CompEQ[PartNum, Current].LowGain = 0x0F;
        Sav_CompEQ[PartNum, Current].MidFreq = 0x00;
        Sav_CompEQ[PartNum, Current].MidGain = 0x0F;
        Sav_CompEQ[PartNum, Current].MidQ = 0x00;
        Sav_CompEQ[PartNum, Current].HighFreq = 0x00;
        Sav_CompEQ[PartNum, Current].HighGain = 0x0F;
    }

    /// <summary>
    /// Resets the single shared MS record, which has no part index. When MS_InitBtnClickFlag is
    /// true, MS_Sw and ExtPartCtrlCh keep their current values, and only the room and ambience
    /// fields are reset. When the flag is false, MS_Sw is also turned off and ExtPartCtrlCh is set
    /// to 0x0F.
    /// </summary>
    private void MS_CommonDataInit()
    {
        if (MS_InitBtnClickFlag == false)
        {
            Sav_MS_Common.MS_Sw = false;
            Sav_MS_Common.ExtPartCtrlCh = 0x0F;
        }
        Sav_MS_Common.RoomType = 0x02;//IR A Hall
        Sav_MS_Common.RoomSize = 0x01;
        Sav_MS_Common.Depth = 0x32;
        Sav_MS_Common.AmbienceLvl = 0x50;
        Sav_MS_Common.AmbienceTime = 0x28;
        Sav_MS_Common.AmbienceDensity = 0x64;
        Sav_MS_Common.AmbienceHFDamp = 0x32;
    }

    /// <summary>
    /// Resets one part's position, width and ambience send in the MS settings. It takes a part
    /// index, so each part needs its own call, separate from MS_CommonDataInit.
    /// </summary>
    private void MS_PartParaDataInit(int PartNum)
    {
        Sav_MS_PartPara[PartNum].PartL_R = 0x40;
        Sav_MS_PartPara[PartNum].PartF_B = 0x4A;
        Sav_MS_PartPara[PartNum].PartWidth = 0x0A;
        Sav_MS_PartPara[PartNum].PartAmbienceSendLvl = 0x28;
    }

    /// <summary>
    /// Resets the single comp/EQ output record. The block is switched on, and all six output
    /// assigns, CompEQ1 through CompEQ6, are set to 0x00.
    /// </summary>
    private void CompEQOutputDataInit()
    {
        Sav_CompEQOutput.CompEQSw = true;
        Sav_CompEQOutput.CompEQ1OutputAssign = 0x00;
        Sav_CompEQOutput.CompEQ2OutputAssign = 0x00;
        Sav_CompEQOutput.CompEQ3OutputAssign = 0x00;
        Sav_CompEQOutput.CompEQ4OutputAssign = 0x00;
        Sav_CompEQOutput.CompEQ5OutputAssign = 0x00;
        Sav_CompEQOutput.CompEQ6OutputAssign = 0x00;
    }

    /// <summary>
    /// Resets the shared chorus record to Type 0x01 and fills its fourteen parameters. Para01 to
    /// Para07 get type-specific values, and Para08 to Para14 are zeroed. The record is then filed
    /// under InitChorus[1]. This method must run before TempChorusInit for TempChorus[1] to receive
    /// these values.
    /// </summary>
    private void ChorusParaDataInit()
    {
        Sav_ChorusPara.Sw = true;
        Sav_ChorusPara.Type = 0x01;
        Sav_ChorusPara.Lvl = 0x7F;
        Sav_ChorusPara.OutputAssign = 0x00;
        Sav_ChorusPara.OutputSelect = 0x00;

        Sav_ChorusPara.Para01 = 0x02;
        Sav_ChorusPara.Para02 = 0x06;
        Sav_ChorusPara.Para03 = 0x14;
        Sav_ChorusPara.Para04 = 0x00;
        Sav_ChorusPara.Para05 = 0x09;
        Sav_ChorusPara.Para06 = 0x1E;
        Sav_ChorusPara.Para07 = 0x5A;
        Sav_ChorusPara.Para08 = 0x00;
        Sav_ChorusPara.Para09 = 0x00;
        Sav_ChorusPara.Para10 = 0x00;
        Sav_ChorusPara.Para11 = 0x00;
        Sav_ChorusPara.Para12 = 0x00;
        Sav_ChorusPara.Para13 = 0x00;
        Sav_ChorusPara.Para14 = 0x00;

        // These are the defaults of chorus type 1, the entry TempChorusInit loads for that type.
        InitChorus[1] = Sav_ChorusPara;
    }

    /// <summary>
    /// Resets the shared reverb record to Type 0x01 and fills its eight parameters. Like the
    /// chorus, the result is then filed under index 1 of its Init table, the same number as the
    /// Type set here. This method must run before TempReverbInit for TempReverb[1] to receive these
    /// values.
    /// </summary>
    private void ReverbParaDataInit()
    {
        Sav_ReverbPara.Sw = true;
        Sav_ReverbPara.Type = 0x01;
        Sav_ReverbPara.Lvl = 0x7F;
        Sav_ReverbPara.OutputAssign = 0x00;

        Sav_ReverbPara.Para01 = 0x00;
        Sav_ReverbPara.Para02 = 0x08;
        Sav_ReverbPara.Para03 = 0x7F;
        Sav_ReverbPara.Para04 = 0x7F;
        Sav_ReverbPara.Para05 = 0x32;
        Sav_ReverbPara.Para06 = 0x32;
        Sav_ReverbPara.Para07 = 0x7F;
        Sav_ReverbPara.Para08 = 0x40;

        // These are the defaults of reverb type 1, the entry TempReverbInit loads for that type.
        InitReverb[1] = Sav_ReverbPara;
    }

    /// <summary>
    /// Resets the single master EQ record. It starts switched off, with the three gains at 0x0F,
    /// the same value used by the per-part comp/EQ gains. Q starts at 0x00, and the low, mid and
    /// high frequencies start at 0x01, 0x07 and 0x01.
    /// </summary>
    private void MasterEQParaDataInit()
    {
        Sav_MasterEQPara.MasterEQSw = false;
        Sav_MasterEQPara.EQ_LowFreq = 0x01;
        Sav_MasterEQPara.EQ_LowGain = 0x0F;
        Sav_MasterEQPara.EQ_MidFreq = 0x07;
        Sav_MasterEQPara.EQ_MidGain = 0x0F;
        Sav_MasterEQPara.EQ_MidQ = 0x00;
        Sav_MasterEQPara.EQ_HighFreq = 0x01;
        Sav_MasterEQPara.EQ_HighGain = 0x0F;
    }

    /// <summary>
    /// 割り当て先の一時的に初期化用データ
    /// </summary>
    private void TempMFX_MFXCtrlInit()
    {
        // Fills TempMFX_MFXCtrl for all 16 parts. Row i gets the values of all 68 InitMFX_MFXCtrl
        // entries, with entry j going to column j, so every part row starts out the same. The
        // bounds are fixed numbers, so both tables must hold at least that many entries. For
        // example, TempMFX_MFXCtrl[5, 10].Para03 ends equal to InitMFX_MFXCtrl[10].Para03.
        for (int i = 0; i < 16; i++)//パート数
        {
            for (int j = 0; j < 68; j++)//データ数                            
            {
                // Only Para01 to Para27 and CtrlDest1 to CtrlDest4 are written. Any other field of
                // a TempMFX_MFXCtrl entry keeps its previous value.
                TempMFX_MFXCtrl[i, j].Para01 = InitMFX_MFXCtrl[j].Para01;
                TempMFX_MFXCtrl[i, j].Para02 = InitMFX_MFXCtrl[j].Para02;
                TempMFX_MFXCtrl[i, j].Para03 = InitMFX_MFXCtrl[j].Para03;
                TempMFX_MFXCtrl[i, j].Para04 = InitMFX_MFXCtrl[j].Para04;
                TempMFX_MFXCtrl[i, j].Para05 = InitMFX_MFXCtrl[j].Para05;
                TempMFX_MFXCtrl[i, j].Para06 = InitMFX_MFXCtrl[j].Para06;
                TempMFX_MFXCtrl[i, j].Para07 = InitMFX_MFXCtrl[j].Para07;
                TempMFX_MFXCtrl[i, j].Para08 = InitMFX_MFXCtrl[j].Para08;
                TempMFX_MFXCtrl[i, j].Para09 = InitMFX_MFXCtrl[j].Para09;
                TempMFX_MFXCtrl[i, j].Para10 = InitMFX_MFXCtrl[j].Para10;
                TempMFX_MFXCtrl[i, j].Para11 = InitMFX_MFXCtrl[j].Para11;
                TempMFX_MFXCtrl[i, j].Para12 = InitMFX_MFXCtrl[j].Para12;
                TempMFX_MFXCtrl[i, j].Para13 = InitMFX_MFXCtrl[j].Para13;
                TempMFX_MFXCtrl[i, j].Para14 = InitMFX_MFXCtrl[j].Para14;
                TempMFX_MFXCtrl[i, j].Para15 = InitMFX_MFXCtrl[j].Para15;
                TempMFX_MFXCtrl[i, j].Para16 = InitMFX_MFXCtrl[j].Para16;
                TempMFX_MFXCtrl[i, j].Para17 = InitMFX_MFXCtrl[j].Para17;
                TempMFX_MFXCtrl[i, j].Para18 = InitMFX_MFXCtrl[j].Para18;
                TempMFX_MFXCtrl[i, j].Para19 = InitMFX_MFXCtrl[j].Para19;
                TempMFX_MFXCtrl[i, j].Para20 = InitMFX_MFXCtrl[j].Para20;
                TempMFX_MFXCtrl[i, j].Para21 = InitMFX_MFXCtrl[j].Para21;
                TempMFX_MFXCtrl[i, j].Para22 = InitMFX_MFXCtrl[j].Para22;
                TempMFX_MFXCtrl[i, j].Para23 = InitMFX_MFXCtrl[j].Para23;
                TempMFX_MFXCtrl[i, j].Para24 = InitMFX_MFXCtrl[j].Para24;
                TempMFX_MFXCtrl[i, j].Para25 = InitMFX_MFXCtrl[j].Para25;
                TempMFX_MFXCtrl[i, j].Para26 = InitMFX_MFXCtrl[j].Para26;
                TempMFX_MFXCtrl[i, j].Para27 = InitMFX_MFXCtrl[j].Para27;

                TempMFX_MFXCtrl[i, j].CtrlDest1 = InitMFX_MFXCtrl[j].CtrlDest1;
                TempMFX_MFXCtrl[i, j].CtrlDest2 = InitMFX_MFXCtrl[j].CtrlDest2;
                TempMFX_MFXCtrl[i, j].CtrlDest3 = InitMFX_MFXCtrl[j].CtrlDest3;
                TempMFX_MFXCtrl[i, j].CtrlDest4 = InitMFX_MFXCtrl[j].CtrlDest4;
            }
        }
    }

    /// <summary>
    /// Copies Para01 to Para14 of the first four InitChorus entries into the TempChorus entries
    /// with the same indices; other fields are not written. Entry 1 holds the defaults from
    /// ChorusParaDataInit only if that method ran first. The other entries get whatever InitChorus
    /// holds when this runs.
    /// </summary>
    private void TempChorusInit()
    {
        for (int j = 0; j < 4; j++)//データ数                            
        {
            TempChorus[j].Para01 = InitChorus[j].Para01;
            TempChorus[j].Para02 = InitChorus[j].Para02;
            TempChorus[j].Para03 = InitChorus[j].Para03;
            TempChorus[j].Para04 = InitChorus[j].Para04;
            TempChorus[j].Para05 = InitChorus[j].Para05;
            TempChorus[j].Para06 = InitChorus[j].Para06;
            TempChorus[j].Para07 = InitChorus[j].Para07;
            TempChorus[j].Para08 = InitChorus[j].Para08;
            TempChorus[j].Para09 = InitChorus[j].Para09;
            TempChorus[j].Para10 = InitChorus[j].Para10;
            TempChorus[j].Para11 = InitChorus[j].Para11;
            TempChorus[j].Para12 = InitChorus[j].Para12;
            TempChorus[j].Para13 = InitChorus[j].Para13;
            TempChorus[j].Para14 = InitChorus[j].Para14;
        }
    }

    /// <summary>
    /// Copies Para01 to Para08 of the first seven InitReverb entries into TempReverb, index for
    /// index. That is eight parameters per entry, where the chorus copies fourteen. Entry 1 carries
    /// the values from ReverbParaDataInit only when that method has run first.
    /// </summary>
    private void TempReverbInit()
    {
        for (int j = 0; j < 7; j++)//データ数                            
        {
            TempReverb[j].Para01 = InitReverb[j].Para01;
            TempReverb[j].Para02 = InitReverb[j].Para02;
            TempReverb[j].Para03 = InitReverb[j].Para03;
            TempReverb[j].Para04 = InitReverb[j].Para04;
            TempReverb[j].Para05 = InitReverb[j].Para05;
            TempReverb[j].Para06 = InitReverb[j].Para06;
            TempReverb[j].Para07 = InitReverb[j].Para07;
            TempReverb[j].Para08 = InitReverb[j].Para08;
        }
    }
}
