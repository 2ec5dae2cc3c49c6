/*
 * Builds and sends SysEx messages for a part's step LFO and for a PCMD partial, using the shared
 * buffers SysexType1, SysexType4, SysexType8 and SysexType12. Each method places the part as the
 * MFX sender does: Part / 4 selects the byte-7 block, and Part mod 4 adds 0x20 steps to byte 8. A
 * partial number is added to byte 8 or 9, the parameter address goes in byte 10 and the value from
 * byte 11, and then SendLongMessage is called. PCMD partial N sits at 16 + 2N in byte 9, with
 * overflow past 127 carried into byte 8. SendPCMDParaMIDIData2 uses the next value, 17 + 2N.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Sends one step-LFO setting for a partial of the given part. Byte 8 carries only the part
        /// slot, and byte 9 is 0x21 + 2 * Partial, so Partial 0 gives 0x21 and Partial 3 gives
        /// 0x27.
        /// </summary>
        void SendPCMSStepLFOMIDIData(string Para, Int32 Data, Int32 Part, Int32 Partial)
        {
            SysexType1[7] = (byte)(0x19 + (Part / 4));
            // Part - 4*(Part/4) is Part modulo 4, and each part in a group is 0x20 (32)
            // apart. For example, Part 6 gives 2 * 32 = 0x40.
            SysexType1[8] = (byte)(0 + (0x20 * (Part - (4 * (Part / 4)))));
            SysexType1[9] = (byte)(0x21 + (Partial * 2));

            // Default value, used by PCMS_StepType; the step cases replace it with an offset
            // value.
            SysexType1[11] = (byte)Data;

            switch (Para)
            {
                case "PCMS_StepType":
                    SysexType1[10] = (byte)(0x09);
                    break;
                case "PCMS_LFOStep01":
                case "PCMS_LFOStep02":
                case "PCMS_LFOStep03":
                case "PCMS_LFOStep04":
                case "PCMS_LFOStep05":
                case "PCMS_LFOStep06":
                case "PCMS_LFOStep07":
                case "PCMS_LFOStep08":
                case "PCMS_LFOStep09":
                case "PCMS_LFOStep10":
                case "PCMS_LFOStep11":
                case "PCMS_LFOStep12":
                case "PCMS_LFOStep13":
                case "PCMS_LFOStep14":
                case "PCMS_LFOStep15":
                case "PCMS_LFOStep16":
                    // Substring(12, 2) reads the two-digit step number from names like
                    // PCMS_LFOStep07, so steps 1 to 16 take consecutive addresses 0x0A to 0x19.
                    // The value is sent with 28 added, so Data 0 goes out as 28.
                    SysexType1[10] = (byte)(0x0A + byte.Parse(Para.Substring(12, 2)) - 1);
                    SysexType1[11] = (byte)(Data + 28);
                    break;
            }
            SendLongMessage(SysexType1);
        }

        /// <summary>
        /// Selects the wave of one PCMD partial and sends one or two messages, depending on Para.
        /// WaveSw picks a block of 29 addresses, so the addresses move by 29 per step: byte 10 is
        /// 0x22 for WaveSw 0 and 0x3F for WaveSw 1. Here byte 10 is not split at 128.
        /// </summary>
        private void SendPCMDWaveSelectMIDIData(string Para, int WaveSw, int Part, int Bank, int WaveNumL, int WaveNumR, int Partial)
        {
            switch (Para)
            {
                case "PCMD_WaveGroup":
                    SysexType1[7] = (byte)(0x19 + (Part / 4));
                    // The partial address 16 + 2 * Partial is split so that byte 9 stays below
                    // 128. Partial 60 gives 136, so byte 8 gains 1 and byte 9 is 8. Partial 0
                    // gives byte 9 = 0x10 with no carry.
                    SysexType1[8] = (byte)(0x10 + (0x20 * (Part - (4 * (Part / 4)))) + ((16 + (Partial * 2)) / 128));
                    SysexType1[9] = (byte)((16 + (Partial * 2)) % 128);
                    // The WaveGroup case sends two messages. The first is a one-byte value at 0x22
                    // + 29 * WaveSw: 1 when Bank is above 0, otherwise 0. The second is a
                    // four-piece value at the next address.
                    SysexType1[10] = (byte)(0x22 + (WaveSw * 29));

                    if (Bank > 0)
                        SysexType1[11] = (byte)0x01;
                    else
                        SysexType1[11] = (byte)0x00;

                    SendLongMessage(SysexType1);

                    SysexType4[7] = (byte)(0x19 + (Part / 4));
                    SysexType4[8] = (byte)(0x10 + (0x20 * (Part - (4 * (Part / 4)))) + ((16 + (Partial * 2)) / 128));
                    SysexType4[9] = (byte)((16 + (Partial * 2)) % 128);
                    SysexType4[10] = (byte)(0x23 + (WaveSw * 29));
                    // Bytes 11 to 13 are zeroed, so the four-piece value equals the lowest piece
                    // alone and holds nothing from an earlier send.
                    SysexType4[11] = (byte)0x00;
                    SysexType4[12] = (byte)0x00;
                    SysexType4[13] = (byte)0x00;

                    // Bank goes only into the lowest piece. Bank 0 or below is sent as 1, so this
                    // value is never 0.
                    if (Bank > 0)
                        SysexType4[14] = (byte)(Bank);
                    else
                        SysexType4[14] = (byte)0x01;
                    SendLongMessage(SysexType4);
                    break;
                // SysexType8 writes eight pieces from address 0x23 + 29 * WaveSw in one message:
                // the four-piece group number in bytes 11 to 14, then the left wave number in
                // bytes 15 to 18.
                case "PCMD_WaveNumL":
                    SysexType8[7] = (byte)(0x19 + (Part / 4));
                    SysexType8[8] = (byte)(0x10 + (0x20 * (Part - (4 * (Part / 4)))) + ((16 + (Partial * 2)) / 128));
                    SysexType8[9] = (byte)((16 + (Partial * 2)) % 128);
                    SysexType8[10] = (byte)(0x23 + (WaveSw * 29));
                    SysexType8[11] = (byte)0x00;
                    SysexType8[12] = (byte)0x00;
                    SysexType8[13] = (byte)0x00;

                    if (Bank > 0)
                        SysexType8[14] = (byte)(Bank);
                    else
                        SysexType8[14] = (byte)0x01;
                    SysexType8[15] = (byte)0x00;
                    
                    // WaveNumL is split into 4-bit pieces below a zero top piece: 300 gives 300 /
                    // 256 = 1, (300 / 16) & 0x0f = 2 and 300 % 16 = 12. Byte 16 is not masked, so
                    // numbers of 4096 or more push it above 15.
                    SysexType8[16] = (byte)(WaveNumL / 256);
                    SysexType8[17] = (byte)((WaveNumL / 16) & 0x0f);
                    SysexType8[18] = (byte)(WaveNumL % 16);
                    
                    SendLongMessage(SysexType8);
                    break;
                // SysexType12 repeats the group and the left wave number, then appends the right
                // one in bytes 19 to 22. Changing the right wave therefore also resends the left
                // wave from WaveNumL.
                case "PCMD_WaveNumR":
                    SysexType12[7] = (byte)(0x19 + (Part / 4));
                    SysexType12[8] = (byte)(0x10 + (0x20 * (Part - (4 * (Part / 4)))) + ((16 + (Partial * 2)) / 128));
                    SysexType12[9] = (byte)((16 + (Partial * 2)) % 128);
                    SysexType12[10] = (byte)(0x23 + (WaveSw * 29));
                    SysexType12[11] = (byte)0x00;
                    SysexType12[12] = (byte)0x00;
                    SysexType12[13] = (byte)0x00;

                    if (Bank > 0)
                        SysexType12[14] = (byte)(Bank);
                    else
                        SysexType12[14] = (byte)0x01;
                    SysexType12[15] = (byte)0x00;

                    SysexType12[16] = (byte)(WaveNumL / 256);
                    SysexType12[17] = (byte)((WaveNumL / 16) & 0x0f);
                    SysexType12[18] = (byte)(WaveNumL % 16);

                    SysexType12[19] = (byte)0x00;

                    SysexType12[20] = (byte)(WaveNumR / 256);
                    SysexType12[21] = (byte)((WaveNumR / 16) & 0x0f);
                    SysexType12[22] = (byte)(WaveNumR % 16);

                    SendLongMessage(SysexType12);
                    break;
            }
        }

        /// <summary>
        /// Sends one PCMD partial setting whose address lies in the partial's first block, 16 + 2 *
        /// Partial. Most cases send Data unchanged. Per-wave cases add 29 * WaveSw to a base
        /// address and split the sum at 128: byte 10 gets the remainder, and byte 9 is raised by
        /// the quotient.
        /// </summary>
        private void SendPCMDParaMIDIData(string Para, Int32 Data, Int32 Part, Int32 WaveSw, Int32 Partial)
        {
            SysexType1[7] = (byte)(0x19 + (Part / 4));
            SysexType1[8] = (byte)(0x10 + (0x20 * (Part - (4 * (Part / 4)))) + ((16 + (Partial * 2)) / 128));
            SysexType1[9] = (byte)((16 + (Partial * 2)) % 128);

            // Default value; the tuning and velocity range cases overwrite it with an offset
            // value.
            SysexType1[11] = (byte)Data;

            switch (Para)
            {
                case "PCMD_AssignType":
                    SysexType1[10] = (byte)(0x0c);
                    break;
                case "PCMD_MuteGroup":
                    SysexType1[10] = (byte)(0x0D);
                    break;
                case "PCMD_PartialEnvMode":
                    SysexType1[10] = (byte)(0x15);
                    break;
                case "PCMD_PartialPitchBendRange":
                    SysexType1[10] = (byte)(0x1C);
                    break;
                case "PCMD_PartialRxExpression":
                    SysexType1[10] = (byte)(0x1D);
                    break;
                case "PCMD_PartialRxHold-1":
                    SysexType1[10] = (byte)(0x1E);
                    break;
                case "PCMD_OneShotMode":
                    // One-shot mode lives in the partial's second block, 17 + 2 * Partial, the
                    // same byte 9 that SendPCMDParaMIDIData2 uses.
                    SysexType1[9] = (byte)((17 + (Partial * 2)) % 128);
                    SysexType1[10] = (byte)(0x41);
                    break;
                case "PCMD_PartialOutputAssign":
                    SysexType1[10] = (byte)(0x1B);
                    break;
                case "PCMD_PartialOutputLvl":
                    SysexType1[10] = (byte)(0x16);
                    break;
                case "PCMD_PartialChorusSendLvl":
                    SysexType1[10] = (byte)(0x19);
                    break;
                case "PCMD_PartialReverbSendLvl":
                    SysexType1[10] = (byte)(0x1A);
                    break;
                case "PCMD_WaveSw":
                    // This per-wave case writes 0x21 + 29 * WaveSw to byte 10 directly, with no
                    // split at 128.
                    SysexType1[10] = (byte)(0x21 + (WaveSw * 29));
                    break;
                // Example: with WaveSw 3, WaveGain gives 0x2F + 87 = 134, so byte 9 rises by 1 and
                // byte 10 is 134 % 128 = 6. With WaveSw 0 it stays 0x2F and byte 9 is unchanged.
                case "PCMD_WaveGain":
                    SysexType1[9] += (byte)((0x2f + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x2f + (WaveSw * 29)) % 128);
                    break;
                case "PCMD_WaveTempoSync":
                    SysexType1[9] += (byte)((0x33 + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x33 + (WaveSw * 29)) % 128);
                    break;
                case "PCMD_FXMSw":
                    SysexType1[9] += (byte)((0x30 + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x30 + (WaveSw * 29)) % 128);
                    break;
                case "PCMD_FXMColor":
                    SysexType1[9] += (byte)((0x31 + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x31 + (WaveSw * 29)) % 128);
                    break;
                case "PCMD_FXMDepth":
                    SysexType1[9] += (byte)((0x32 + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x32 + (WaveSw * 29)) % 128);
                    break;
                case "PCMD_WaveCoarseTune":
                    SysexType1[9] += (byte)((0x34 + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x34 + (WaveSw * 29)) % 128);
                    // The per-wave tuning values carry offsets: coarse tune adds 16 and fine tune
                    // adds 14, so Data 0 goes out as 16 or 14.
                    SysexType1[11] = (byte)(Data + 16);
                    break;
                case "PCMD_WaveFineTune":
                    SysexType1[9] += (byte)((0x35 + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x35 + (WaveSw * 29)) % 128);
                    SysexType1[11] = (byte)(Data + 14);
                    break;
                case "PCMD_WaveLvl":
                    SysexType1[9] += (byte)((0x39 + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x39 + (WaveSw * 29)) % 128);
                    break;
                case "PCMD_WavePan":
                    SysexType1[9] += (byte)((0x36 + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x36 + (WaveSw * 29)) % 128);
                    break;
                case "PCMD_WaveRandomPanSw":
                    SysexType1[9] += (byte)((0x37 + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x37 + (WaveSw * 29)) % 128);
                    break;
                case "PCMD_WaveAlterPanSw":
                    SysexType1[9] += (byte)((0x38 + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x38 + (WaveSw * 29)) % 128);
                    break;
                // The velocity control setting has one fixed address per partial, with no WaveSw
                // offset.
                case "PCMD_WMTVeloCtrl":
                    SysexType1[10] = (byte)(0x20);
                    break;
                case "PCMD_VeloFadeUpper":
                    SysexType1[9] += (byte)((0x3d + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x3d + (WaveSw * 29)) % 128);
                    break;
                case "PCMD_VeloRangeUpper":
                    SysexType1[9] += (byte)((0x3b + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x3b + (WaveSw * 29)) % 128);
                    // Both velocity range bounds are sent one higher than Data, so Data 0 goes out
                    // as 1; the two fade values are sent unchanged.
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_VeloRangeLower":
                    SysexType1[9] += (byte)((0x3a + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x3a + (WaveSw * 29)) % 128);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_VeloFadeLower":
                    SysexType1[9] += (byte)((0x3c + (WaveSw * 29)) / 128);
                    SysexType1[10] = (byte)((0x3c + (WaveSw * 29)) % 128);
                    break;
                // The partial-wide tuning addresses 0x0F to 0x11 sit in the first block with no
                // WaveSw offset. Fine tune uses the same +14 offset as the per-wave fine tune.
                case "PCMD_PartialCoarseTune":
                    SysexType1[10] = (byte)(0x0F);
                    break;
                case "PCMD_PartialFineTune":
                    SysexType1[10] = (byte)(0x10);
                    SysexType1[11] = (byte)(Data + 14);
                    break;
                case "PCMD_RandomPitchDepth":
                    SysexType1[10] = (byte)(0x11);
                    break;
            }
            SendLongMessage(SysexType1);
        }

      /// <summary>
      /// Sends one PCMD partial setting whose address lies in the partial's second block. Byte 9 is
      /// 17 + 2 * Partial, but the carry into byte 8 is still taken from 16 + 2 * Partial. Example:
      /// Partial 56 gives 128, which carries 1 into byte 8, while byte 9 is 129 % 128 = 1.
      /// </summary>
      private void SendPCMDParaMIDIData2(string Para, Int32 Data, Int32 Part, Int32 WaveSw, Int32 Partial)
        {
            SysexType1[7] = (byte)(0x19 + (Part / 4));
            SysexType1[8] = (byte)(0x10 + (0x20 * (Part - (4 * (Part / 4)))) + ((16 + (Partial * 2)) / 128));
            SysexType1[9] = (byte)((17 + (Partial * 2)) % 128);

            // Default value. Many cases below replace it with Data + 1; the pitch envelope depth
            // case uses Data + 52.
            SysexType1[11] = (byte)Data;

            switch (Para)
            {
                case "PCMD_PitchEnvDepth":
                    SysexType1[10] = (byte)(0x15);
                    // Pitch envelope depth is sent with 52 added, so Data 0 goes out as 52.
                    SysexType1[11] = (byte)(Data + 52);
                    break;
                case "PCMD_PitchEnvVSens":
                    SysexType1[10] = (byte)(0x16);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_PitchEnvT1VSens":
                    SysexType1[10] = (byte)(0x17);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_PitchEnvT4VSens":
                    SysexType1[10] = (byte)(0x18);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_PitchEnvTime1":
                    SysexType1[10] = (byte)(0x19);
                    break;
                case "PCMD_PitchEnvTime2":
                    SysexType1[10] = (byte)(0x1a);
                    break;
                case "PCMD_PitchEnvTime3":
                    SysexType1[10] = (byte)(0x1b);
                    break;
                case "PCMD_PitchEnvTime4":
                    SysexType1[10] = (byte)(0x1c);
                    break;
                case "PCMD_PitchEnvLvl0":
                    SysexType1[10] = (byte)(0x1d);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_PitchEnvLvl1":
                    SysexType1[10] = (byte)(0x1e);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_PitchEnvLvl2":
                    SysexType1[10] = (byte)(0x1f);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_PitchEnvLvl3":
                    SysexType1[10] = (byte)(0x20);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_PitchEnvLvl4":
                    SysexType1[10] = (byte)(0x21);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_FilterType":
                    SysexType1[10] = (byte)(0x22);
                    break;
                case "PCMD_CutoffFreq":
                    SysexType1[10] = (byte)(0x23);
                    break;
                case "PCMD_Reso":
                    SysexType1[10] = (byte)(0x26);
                    break;
                case "PCMD_CutoffVCurve":
                    SysexType1[10] = (byte)(0x24);
                    break;
                case "PCMD_CutoffVSens":
                    SysexType1[10] = (byte)(0x25);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_ResoVSens":
                    SysexType1[10] = (byte)(0x27);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_TVFEnvVCurve":
                    SysexType1[10] = (byte)(0x29);
                    break;
                case "PCMD_TVFEnvVSens":
                    SysexType1[10] = (byte)(0x2a);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_TVFEnvT1VSens":
                    SysexType1[10] = (byte)(0x2b);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_TVFEnvT4VSens":
                    SysexType1[10] = (byte)(0x2c);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_TVFEnvDepth":
                    SysexType1[10] = (byte)(0x28);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_TVFEnvTime1":
                    SysexType1[10] = (byte)(0x2d);
                    break;
                case "PCMD_TVFEnvTime2":
                    SysexType1[10] = (byte)(0x2e);
                    break;
                case "PCMD_TVFEnvTime3":
                    SysexType1[10] = (byte)(0x2f);
                    break;
                case "PCMD_TVFEnvTime4":
                    SysexType1[10] = (byte)(0x30);
                    break;
                case "PCMD_TVFEnvLvl0":
                    SysexType1[10] = (byte)(0x31);
                    break;
                case "PCMD_TVFEnvLvl1":
                    SysexType1[10] = (byte)(0x32);
                    break;
                case "PCMD_TVFEnvLvl2":
                    SysexType1[10] = (byte)(0x33);
                    break;
                case "PCMD_TVFEnvLvl3":
                    SysexType1[10] = (byte)(0x34);
                    break;
                case "PCMD_TVFEnvLvl4":
                    SysexType1[10] = (byte)(0x35);
                    break;
                case "PCMD_PartialLvl":
                    // Partial level and the three pan settings live in the first block, so byte 9
                    // goes back to 16 + 2 * Partial. Their addresses, 0x0E and 0x12 to 0x14, fall
                    // between those SendPCMDParaMIDIData uses in that block (0x0C, 0x0D, 0x0F to
                    // 0x11, 0x15).
                    SysexType1[9] = (byte)((16 + (Partial * 2)) % 128);
                    SysexType1[10] = (byte)(0x0E);
                    break;
                case "PCMD_LvlVCurve":
                    SysexType1[10] = (byte)(0x36);
                    break;
                case "PCMD_LvlVSens":
                    SysexType1[10] = (byte)(0x37);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_PartialPan":
                    SysexType1[9] = (byte)((16 + (Partial * 2)) % 128);
                    SysexType1[10] = (byte)(0x12);
                    break;
                case "PCMD_RandomPanDepth":
                    SysexType1[9] = (byte)((16 + (Partial * 2)) % 128);
                    SysexType1[10] = (byte)(0x13);
                    break;
                case "PCMD_AlternatePanDepth":
                    SysexType1[9] = (byte)((16 + (Partial * 2)) % 128);
                    SysexType1[10] = (byte)(0x14);
                    // Of the four first-block settings handled here, only this one is sent with 1
                    // added.
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_RelativeLvl":
                    SysexType1[10] = (byte)(0x42);
                    break;
                case "PCMD_TVAEnvT1VSens":
                    SysexType1[10] = (byte)(0x38);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_TVAEnvT4VSens":
                    SysexType1[10] = (byte)(0x39);
                    SysexType1[11] = (byte)(Data + 1);
                    break;
                case "PCMD_TVAEnvTime1":
                    SysexType1[10] = (byte)(0x3a);
                    break;
                case "PCMD_TVAEnvTime2":
                    SysexType1[10] = (byte)(0x3b);
                    break;
                case "PCMD_TVAEnvTime3":
                    SysexType1[10] = (byte)(0x3c);
                    break;
                case "PCMD_TVAEnvTime4":
                    SysexType1[10] = (byte)(0x3d);
                    break;
                case "PCMD_TVAEnvLvl1":
                    SysexType1[10] = (byte)(0x3e);
                    break;
                case "PCMD_TVAEnvLvl2":
                    SysexType1[10] = (byte)(0x3f);
                    break;
                case "PCMD_TVAEnvLvl3":
                    SysexType1[10] = (byte)(0x40);
                    break;
            }
            // A Para that matches no case is still sent, with byte 10 as the previous call left
            // it.
            SendLongMessage(SysexType1);
        }
    }
}
