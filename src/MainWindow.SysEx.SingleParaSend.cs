/*
 * Turns one named editor parameter and its value into a single SysEx write and sends it.
 * SendMIDIData picks an address group from the first four characters of Para, then picks a case by
 * the full name. It fills address bytes 7 to 10 and value bytes from 11 on in one of three shared
 * buffers, then hands that buffer to SendLongMessage. SysexType1 carries one value byte,
 * SysexType2 splits a value into two nibbles in bytes 11 and 12, and SysexType4 uses bytes 11 to
 * 14. The buffers are fields reused across calls, so each group rewrites the address bytes it
 * needs before it sends.
 */
using System.Windows;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /********** ParameterSetting **********/
        private void SendMIDIData(string Para, int Data, int Part)
        {
            // Byte 11 is filled with the raw Data first, so cases that need no conversion can
            // leave it alone. Other cases overwrite it with an offset value or a table entry, or
            // add to it. The cast keeps only the low eight bits, so Data -1 becomes 255. Because
            // this runs before the group switch, SysexType1 byte 11 changes even when a case sends
            // SysexType2 or SysexType4 instead.
            SysexType1[11] = (byte)Data;

            // Every group below sets bytes 7 to 9 before its inner switch, so an inner case can
            // overwrite any of them and address bytes from an earlier call never carry over.
            switch (Para.Substring(0, 4))
            {
                case "Part":
                    // Part parameters sit in block 0x18 0x00. Byte 9 selects the part as
                    // 0x20 + Part, and byte 10 selects the parameter within that part.
                    SysexType1[7] = 0x18;
                    SysexType1[8] = 0x00;
                    // With Part 3 this is 0x23. Part 16 gives 0x30 here unless the case below
                    // moves byte 9.
                    SysexType1[9] = (byte)(0x20 + Part);

                    // A Part name that matches no case below still reaches the send at the end of
                    // this group, with byte 10 left as the previous call stored it.
                    switch (Para)
                    {
                        // Solo does not depend on Part. It always writes address 0x00 0x3F, and
                        // Data alone carries the value.
                        case "PartSolo":
                            SysexType1[9] = 0x00;
                            SysexType1[10] = 0x3F;
                            break;
                        // Mute, level, chorus send and reverb send each have two addresses. Parts
                        // other than 16 use their own part block, while Part 16 goes to byte 9
                        // 0x00 with its own offset: 0x4F, 0x4C, 0x4D and 0x4E respectively.
                        case "PartMute":
                            if (Part != 16)
                            {
                                SysexType1[10] = 0x25;
                            }
                            else
                            {
                                SysexType1[9] = 0x00;
                                SysexType1[10] = 0x4F;
                            }
                            break;
                        case "PartPara_Lvl":
                            if (Part != 16)
                            {
                                SysexType1[10] = 0x09;
                            }
                            else
                            {
                                SysexType1[9] = 0x00;
                                SysexType1[10] = 0x4C;
                            }
                            break;
                        // Pan has no separate Part 16 branch, so with Part 16 it is written at
                        // byte 9 0x30, offset 0x0A.
                        case "PartPara_Pan":
                            SysexType1[10] = 0x0A;
                            break;
                        case "PartPara_ChoSendLvl":
                            if (Part != 16)
                            {
                                SysexType1[10] = 0x27;
                            }
                            else
                            {
                                SysexType1[9] = 0x00;
                                SysexType1[10] = 0x4D;
                            }
                            break;
                        case "PartPara_RevSendLvl":
                            if (Part != 16)
                            {
                                SysexType1[10] = 0x28;
                            }
                            else
                            {
                                SysexType1[9] = 0x00;
                                SysexType1[10] = 0x4E;
                            }
                            break;
                        case "PartPara_OutAssign":
                            SysexType1[10] = 0x29;
                            break;

                        // Receive channel sits at offset 0x00 and the receive switch at 0x01 of
                        // the part block, and both send Data unchanged.
                        case "PartPara_RxSw":
                            SysexType1[10] = 0x01;
                            break;
                        case "PartPara_RxCh":
                            SysexType1[10] = 0x00;
                            break;
                        case "PartPara_MonoPoly":
                            SysexType1[10] = 0x0D;
                            break;
                        case "PartPara_LegatoSw":
                            SysexType1[10] = 0x0E;
                            break;
                        // Voice reserve is selected per part in byte 10 rather than byte 9. Byte 9
                        // becomes 0x00 and byte 10 is 0x18 + Part, so Part 0 gives 0x18 and Part
                        // 15 gives 0x27.
                        case "PartPara_VoiceReserve":
                            SysexType1[9] = 0x00;
                            SysexType1[10] = (byte)(0x18 + Part);
                            break;

                        // The part EQ settings use their own per-part block in byte 9 at 0x50 +
                        // Part, so Part 2 gives 0x52. The eight EQ settings sit at consecutive
                        // offsets 0x00 to 0x07.
                        case "PartPara_EQSw":
                            SysexType1[9] = (byte)(0x50 + Part);
                            SysexType1[10] = 0x00;
                            break;
                        case "PartPara_EQLowFreq":
                            SysexType1[9] = (byte)(0x50 + Part);
                            SysexType1[10] = 0x01;
                            break;
                        case "PartPara_EQLowGain":
                            SysexType1[9] = (byte)(0x50 + Part);
                            SysexType1[10] = 0x02;
                            break;
                        case "PartPara_EQMidFreq":
                            SysexType1[9] = (byte)(0x50 + Part);
                            SysexType1[10] = 0x03;
                            break;
                        case "PartPara_EQMidGain":
                            SysexType1[9] = (byte)(0x50 + Part);
                            SysexType1[10] = 0x04;
                            break;
                        case "PartPara_EQMidQ":
                            SysexType1[9] = (byte)(0x50 + Part);
                            SysexType1[10] = 0x05;
                            break;
                        case "PartPara_EQHighFreq":
                            SysexType1[9] = (byte)(0x50 + Part);
                            SysexType1[10] = 0x06;
                            break;
                        case "PartPara_EQHighGain":
                            SysexType1[9] = (byte)(0x50 + Part);
                            SysexType1[10] = 0x07;
                            break;

                        // Key range and key fade limits sit at consecutive offsets 0x1D to 0x20
                        // and send Data unchanged.
                        case "PartPara_KeyRangeLower":
                            SysexType1[10] = 0x1D;
                            break;
                        case "PartPara_KeyRangeUpper":
                            SysexType1[10] = 0x1E;
                            break;
                        case "PartPara_KeyFadeLower":
                            SysexType1[10] = 0x1F;
                            break;
                        case "PartPara_KeyFadeUpper":
                            SysexType1[10] = 0x20;
                            break;
                        // Both velocity range limits send Data + 1, so index 0 becomes 1 and index
                        // 126 becomes 127. The two fade limits that follow send Data unchanged.
                        case "PartPara_VeloRangeLower":
                            SysexType1[10] = 0x21;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PartPara_VeloRangeUpper":
                            SysexType1[10] = 0x22;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PartPara_VeloFadeLower":
                            SysexType1[10] = 0x23;
                            break;
                        case "PartPara_VeloFadeUpper":
                            SysexType1[10] = 0x24;
                            break;
                        // Velocity sense offset also adds one, so Data 63 is sent as 64.
                        case "PartPara_VeloSensOffset":
                            SysexType1[10] = 0x1C;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        // Octave shift adds 61 to Data, so Data -3 is sent as 58 and Data 0 as 61.
                        case "PartPara_OctShift":
                            SysexType1[10] = 0x1B;
                            SysexType1[11] = (byte)(Data + 61);
                            break;
                        // Coarse tune adds 16 and fine tune adds 14, so Data 0 is sent as 16 and
                        // 14 respectively, and Data -10 for coarse tune as 6.
                        case "PartPara_CoarseTune":
                            SysexType1[10] = 0x0B;
                            SysexType1[11] = (byte)(Data + 16);
                            break;
                        case "PartPara_FineTune":
                            SysexType1[10] = 0x0C;
                            SysexType1[11] = (byte)(Data + 14);
                            break;
                        // Bend range and portamento switch send Data unchanged at 0x0F and 0x10.
                        // Portamento time follows at 0x11 but needs a wider value.
                        case "PartPara_BendRange":
                            SysexType1[10] = 0x0F;
                            break;
                        case "PartPara_PortaSw":
                            SysexType1[10] = 0x10;
                            break;

                        // Portamento time needs two value bytes, so it fills SysexType2 with the
                        // same part address, offset 0x11, and sends it here. The check after this
                        // switch then keeps SysexType1 from also being sent.
                        case "PartPara_PortaTime":
                            SysexType2[7] = 0x18;
                            SysexType2[8] = 0x00;
                            SysexType2[9] = (byte)(0x20 + Part);

                            SysexType2[10] = 0x11;
                            // The value is split into a high and a low nibble: Data 100 gives 6
                            // and 4, and Data 255 gives 15 and 15. From 256 on, the high byte is
                            // 16 or more.
                            SysexType2[11] = (byte)(Data / 16);
                            SysexType2[12] = (byte)(Data % 16);

                            SendLongMessage(SysexType2);
                            break;

                        // Cutoff, resonance, attack, decay and release offsets take consecutive
                        // offsets 0x13 to 0x17. Vibrato rate, depth and delay follow at 0x18 to
                        // 0x1A, all with Data unchanged.
                        case "PartPara_Offset_Cutoff":
                            SysexType1[10] = 0x13;
                            break;
                        case "PartPara_Offset_Reso":
                            SysexType1[10] = 0x14;
                            break;
                        case "PartPara_Offset_Attack":
                            SysexType1[10] = 0x15;
                            break;
                        case "PartPara_Offset_Decay":
                            SysexType1[10] = 0x16;
                            break;
                        case "PartPara_Offset_Release":
                            SysexType1[10] = 0x17;
                            break;
                        case "PartPara_VibRate":
                            SysexType1[10] = 0x18;
                            break;
                        case "PartPara_VibDepth":
                            SysexType1[10] = 0x19;
                            break;
                        case "PartPara_VibDelay":
                            SysexType1[10] = 0x1A;
                            break;

                        // Scale type, scale key and then one tune entry per pitch class from C to
                        // B occupy consecutive offsets 0x2B to 0x38, each sending Data unchanged.
                        case "PartPara_ScaleType":
                            SysexType1[10] = 0x2B;
                            break;
                        case "PartPara_ScaleKey":
                            SysexType1[10] = 0x2C;
                            break;
                        case "PartPara_ScaleTuneC":
                            SysexType1[10] = 0x2D;
                            break;
                        case "PartPara_ScaleTuneC#":
                            SysexType1[10] = 0x2E;
                            break;
                        case "PartPara_ScaleTuneD":
                            SysexType1[10] = 0x2F;
                            break;
                        case "PartPara_ScaleTuneEb":
                            SysexType1[10] = 0x30;
                            break;
                        case "PartPara_ScaleTuneE":
                            SysexType1[10] = 0x31;
                            break;
                        case "PartPara_ScaleTuneF":
                            SysexType1[10] = 0x32;
                            break;
                        case "PartPara_ScaleTuneF#":
                            SysexType1[10] = 0x33;
                            break;
                        case "PartPara_ScaleTuneG":
                            SysexType1[10] = 0x34;
                            break;
                        case "PartPara_ScaleTuneG#":
                            SysexType1[10] = 0x35;
                            break;
                        case "PartPara_ScaleTuneA":
                            SysexType1[10] = 0x36;
                            break;
                        case "PartPara_ScaleTuneBb":
                            SysexType1[10] = 0x37;
                            break;
                        case "PartPara_ScaleTuneB":
                            SysexType1[10] = 0x38;
                            break;

                        // The receive switches from program change to hold occupy 0x39 to 0x42 in
                        // the order listed, each sending Data unchanged.
                        case "PartPara_RxProgChange":
                            SysexType1[10] = 0x39;
                            break;
                        case "PartPara_RxBankSel":
                            SysexType1[10] = 0x3A;
                            break;
                        case "PartPara_RxPitchBend":
                            SysexType1[10] = 0x3B;
                            break;
                        case "PartPara_RxPolyKeyPress":
                            SysexType1[10] = 0x3C;
                            break;
                        case "PartPara_RxChPress":
                            SysexType1[10] = 0x3D;
                            break;
                        case "PartPara_RxModulation":
                            SysexType1[10] = 0x3E;
                            break;
                        case "PartPara_RxVolume":
                            SysexType1[10] = 0x3F;
                            break;
                        case "PartPara_RxPan":
                            SysexType1[10] = 0x40;
                            break;
                        case "PartPara_RxExpression":
                            SysexType1[10] = 0x41;
                            break;
                        case "PartPara_RxHold":
                            SysexType1[10] = 0x42;
                            break;

                        // Velocity curve is the highest offset in this group, at 0x43.
                        case "PartPara_VeloCurve":
                            SysexType1[10] = 0x43;
                            break;
                    }
                    // Portamento time already went out in SysexType2, so it is the only Part name
                    // left out here. Every other Part name, matched or not, sends SysexType1.
                    if (Para != "PartPara_PortaTime")
                    {
                        SendLongMessage(SysexType1);
                    }
                    break;
                case "SNA_":
                    // There are four parts to each address block starting at 0x19. Part / 4 picks
                    // the block, and the remainder picks the slot inside it, 0x20 apart.
                    // For example, Part 5 gives block 0x1A and slot 1.
                    SysexType1[7] = (byte)(0x19 + (Part / 4));
                    // Part - 4 * (Part / 4) is Part modulo 4. With Part 5 the slot is 1 and byte 8
                    // becomes 0x02 + 0x20 = 0x22, so the four slots give 0x02, 0x22, 0x42 and
                    // 0x62.
                    SysexType1[8] = (byte)(0x02 + (0x20 * (Part - (4 * (Part / 4)))));
                    // No SNA case changes byte 9, so every SNA parameter is written with byte 9
                    // 0x00.
                    SysexType1[9] = 0x00;

                    switch (Para)
                    {
                        // The tone category index goes through SN_ToneCategoryTable, so the byte
                        // sent is the table entry for that index rather than Data itself. An index
                        // outside the table throws.
                        case "SNA_ToneCategory":
                            SysexType1[10] = 0x1B;
                            SysexType1[11] = SN_ToneCategoryTable[Data];
                            break;
                        // Phrase number needs two value bytes, so it fills SysexType2 with the
                        // same block and slot formula as above, offset 0x1C, and sends it here.
                        // The check after the switch skips SysexType1 for this name.
                        case "SNA_PhraseNum":
                            SysexType2[7] = (byte)(0x19 + (Part / 4));
                            SysexType2[8] = (byte)(0x02 + (0x20 * (Part - (4 * (Part / 4)))));
                            SysexType2[9] = 0x00;

                            SysexType2[10] = 0x1C;
                            // Data 37 gives a high nibble of 2 and a low nibble of 5.
                            SysexType2[11] = (byte)(Data / 16);
                            SysexType2[12] = (byte)(Data % 16);

                            SendLongMessage(SysexType2);
                            break;
                        // Both octave shift settings in this group add 61, so Data 2 is sent as
                        // 63.
                        case "SNA_PhraseOctShift":
                            SysexType1[10] = 0x1E;
                            SysexType1[11] = (byte)(Data + 61);
                            break;
                        // The remaining SNA settings send Data unchanged at offsets 0x10 to 0x19,
                        // which do not follow the case order. Tone level is 0x10, mono/poly 0x11
                        // and portamento time offset 0x12, then cutoff to release take 0x13 to
                        // 0x16 and vibrato 0x17 to 0x19.
                        case "SNA_ToneLvl":
                            SysexType1[10] = 0x10;
                            break;
                        case "SNA_MonoPoly":
                            SysexType1[10] = 0x11;
                            break;
                        case "SNA_OctShift":
                            SysexType1[10] = 0x1A;
                            SysexType1[11] = (byte)(Data + 61);
                            break;
                        case "SNA_CutoffOffset":
                            SysexType1[10] = 0x13;
                            break;
                        case "SNA_ResoOffset":
                            SysexType1[10] = 0x14;
                            break;
                        case "SNA_AttackOffset":
                            SysexType1[10] = 0x15;
                            break;
                        case "SNA_ReleaseOffset":
                            SysexType1[10] = 0x16;
                            break;
                        case "SNA_PortaTimeOffset":
                            SysexType1[10] = 0x12;
                            break;
                        case "SNA_VibRate":
                            SysexType1[10] = 0x17;
                            break;
                        case "SNA_VibDepth":
                            SysexType1[10] = 0x18;
                            break;
                        case "SNA_VibDelay":
                            SysexType1[10] = 0x19;
                            break;
                    }
                    // Only the phrase number skips this send, since it went out in SysexType2.
                    if (Para != "SNA_PhraseNum")
                    {
                        SendLongMessage(SysexType1);
                    }
                    break;
                case "SNS_":
                    // Same block and slot scheme as the SNA group, but byte 8 starts from base
                    // 0x01. Part 6 gives byte 7 0x1A and byte 8 0x01 + 0x40 = 0x41.
                    SysexType1[7] = (byte)(0x19 + (Part / 4));
                    SysexType1[8] = (byte)(0x01 + (0x20 * (Part - (4 * (Part / 4)))));
                    SysexType1[9] = 0x00;

                    switch (Para)
                    {
                        // Tone category uses the same lookup table as the SNA group, here at
                        // offset 0x36.
                        case "SNS_ToneCategory":
                            SysexType1[10] = 0x36;
                            SysexType1[11] = SN_ToneCategoryTable[Data];
                            break;
                        // Phrase number here uses the four value bytes of SysexType4. Bytes 11 and
                        // 12 are fixed at zero and Data is split into nibbles in bytes 13 and 14,
                        // so Data 200 gives 12 and 8.
                        case "SNS_PhraseNum":
                            SysexType4[7] = (byte)(0x19 + (Part / 4));
                            SysexType4[8] = (byte)(0x01 + (0x20 * (Part - (4 * (Part / 4)))));
                            SysexType4[9] = 0x00;

                            SysexType4[10] = 0x37;
                            SysexType4[11] = 0x0;
                            SysexType4[12] = 0x0;
                            SysexType4[13] = (byte)(Data / 16);
                            SysexType4[14] = (byte)(Data % 16);

                            SendLongMessage(SysexType4);
                            break;
                        // Phrase octave shift and octave shift both add 61, so Data -1 is sent as
                        // 60.
                        case "SNS_PhraseOctShift":
                            SysexType1[10] = 0x3B;
                            SysexType1[11] = (byte)(Data + 61);
                            break;
                        // From tone level to pitch bend range down, each case only sets byte 10
                        // and sends Data unchanged.
                        case "SNS_ToneLvl":
                            SysexType1[10] = 0x0C;
                            break;
                        case "SNS_RingSw":
                            SysexType1[10] = 0x1F;
                            break;
                        case "SNS_WaveShape":
                            SysexType1[10] = 0x35;
                            break;
                        case "SNS_AnalogFeel":
                            SysexType1[10] = 0x34;
                            break;
                        case "SNS_UnisonSw":
                            SysexType1[10] = 0x2E;
                            break;
                        case "SNS_UnisonSize":
                            SysexType1[10] = 0x3C;
                            break;
                        case "SNS_MonoPoly":
                            SysexType1[10] = 0x14;
                            break;
                        case "SNS_LegatoSw":
                            SysexType1[10] = 0x32;
                            break;
                        case "SNS_PortaSw":
                            SysexType1[10] = 0x12;
                            break;
                        case "SNS_PortaTime":
                            SysexType1[10] = 0x13;
                            break;
                        case "SNS_PortaMode":
                            SysexType1[10] = 0x31;
                            break;
                        case "SNS_OctShift":
                            SysexType1[10] = 0x15;
                            SysexType1[11] = (byte)(Data + 61);
                            break;
                        case "SNS_PitchBendRangeUp":
                            SysexType1[10] = 0x16;
                            break;
                        case "SNS_PitchBendRangeDown":
                            SysexType1[10] = 0x17;
                            break;
                        // These six settings live in a second sub-block. Byte 9 changes from 0x00
                        // to 0x50, and byte 10 runs from 0x01 to 0x06.
                        case "SNS_AtkTimeIntervalSens":
                            SysexType1[9] = 0x50;
                            SysexType1[10] = 0x01;
                            break;
                        case "SNS_ReleaseTimeIntervalSens":
                            SysexType1[9] = 0x50;
                            SysexType1[10] = 0x02;
                            break;
                        case "SNS_PortaTimeIntervalSens":
                            SysexType1[9] = 0x50;
                            SysexType1[10] = 0x03;
                            break;
                        case "SNS_EnvLoopMode":
                            SysexType1[9] = 0x50;
                            SysexType1[10] = 0x04;
                            break;
                        case "SNS_EnvLoopSyncNote":
                            SysexType1[9] = 0x50;
                            SysexType1[10] = 0x05;
                            break;
                        case "SNS_ChromaticPorta":
                            SysexType1[9] = 0x50;
                            SysexType1[10] = 0x06;
                            break;
                    }
                    // The phrase number went out in SysexType4 and is the only SNS name that skips
                    // SysexType1.
                    if (Para != "SNS_PhraseNum")
                    {
                        SendLongMessage(SysexType1);
                    }
                    break;
                case "SND_":
                    SysexType1[7] = (byte)(0x19 + (Part / 4));
                    // This group uses base 0x03 in byte 8. Part 9 gives byte 7 0x1B and byte 8
                    // 0x03 + 0x20 = 0x23.
                    SysexType1[8] = (byte)(0x03 + (0x20 * (Part - (4 * (Part / 4)))));
                    SysexType1[9] = 0x00;

                    switch (Para)
                    {
                        // Unlike the SNA, SNS, PCMS and PCMD groups, the phrase number here is a
                        // single byte in SysexType1 at offset 0x12, so every SND name takes the
                        // one send below.
                        case "SND_PhraseNum":
                            SysexType1[10] = 0x12;
                            break;
                        case "SND_DrumKitLvl":
                            SysexType1[10] = 0x10;
                            break;
                        case "SND_AmbienceLvl":
                            SysexType1[10] = 0x11;
                            break;
                    }
                    SendLongMessage(SysexType1);
                    break;
                case "PCMS":
                    SysexType1[7] = (byte)(0x19 + (Part / 4));
                    // PCMS uses base 0x00, so byte 8 is just 0x20 times the slot. Part 7 gives
                    // byte 7 0x1A and byte 8 0x60.
                    SysexType1[8] = (byte)(0x00 + (0x20 * (Part - (4 * (Part / 4)))));
                    SysexType1[9] = 0x00;

                    switch (Para)
                    {
                        // Tone category and phrase octave shift sit in the sub-block with byte 9
                        // 0x30, and the category is looked up in SN_ToneCategoryTable as in the
                        // SNA and SNS groups.
                        case "PCMS_ToneCategory":
                            SysexType1[9] = 0x30;
                            SysexType1[10] = 0x10;
                            SysexType1[11] = SN_ToneCategoryTable[Data];
                            break;
                        case "PCMS_PhraseNum":
                            // Phrase number uses SysexType4 at byte 9 0x30, offset 0x38. It has
                            // the same zeroed bytes 11 and 12 and the same nibble split as the SNS
                            // phrase number.
                            SysexType4[7] = (byte)(0x19 + (Part / 4));
                            SysexType4[8] = (byte)(0x00 + (0x20 * (Part - (4 * (Part / 4)))));
                            SysexType4[9] = 0x30;

                            SysexType4[10] = 0x38;
                            SysexType4[11] = 0x0;
                            SysexType4[12] = 0x0;
                            SysexType4[13] = (byte)(Data / 16);
                            SysexType4[14] = (byte)(Data % 16);

                            SendLongMessage(SysexType4);
                            break;
                        // PCMS_PhraseOctShift and PCMS_OctShift both use offset 0x13 and both add
                        // 61. The first is written with byte 9 0x30 and the second with byte 9
                        // 0x00.
                        case "PCMS_PhraseOctShift":
                            SysexType1[9] = 0x30;
                            SysexType1[10] = 0x13;
                            SysexType1[11] = (byte)(Data + 61);
                            break;
                        case "PCMS_ToneLvl":
                            SysexType1[10] = 0x0E;
                            break;
                        case "PCMS_TonePan":
                            SysexType1[10] = 0x0F;
                            break;
                        case "PCMS_TonePriority":
                            SysexType1[10] = 0x10;
                            break;
                        case "PCMS_OctShift":
                            SysexType1[10] = 0x13;
                            SysexType1[11] = (byte)(Data + 61);
                            break;
                        // Coarse tune adds 16 and fine tune adds 14, as in the Part group. Data 5
                        // is sent as 21 for coarse tune and as 19 for fine tune.
                        case "PCMS_ToneCoarseTune":
                            SysexType1[10] = 0x11;
                            SysexType1[11] = (byte)(Data + 16);
                            break;
                        case "PCMS_ToneFineTune":
                            SysexType1[10] = 0x12;
                            SysexType1[11] = (byte)(Data + 14);
                            break;
                        case "PCMS_StretchTuneDepth":
                            SysexType1[10] = 0x14;
                            break;
                        case "PCMS_AnalogFeel":
                            SysexType1[10] = 0x15;
                            break;
                        // The five offset settings from 0x22 to 0x26 all send Data + 1, so Data 0
                        // goes out as 1.
                        case "PCMS_CutoffOffset":
                            SysexType1[10] = 0x22;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_ResoOffset":
                            SysexType1[10] = 0x23;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_AttackTimeOffset":
                            SysexType1[10] = 0x24;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_ReleaseTimeOffset":
                            SysexType1[10] = 0x25;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_VeloSensOffset":
                            SysexType1[10] = 0x26;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        // Mono/poly through portamento time are one-byte values at consecutive
                        // offsets 0x16 to 0x1D, sent unchanged.
                        case "PCMS_MonoPoly":
                            SysexType1[10] = 0x16;
                            break;
                        case "PCMS_LegatoSw":
                            SysexType1[10] = 0x17;
                            break;
                        case "PCMS_LegatoRetrigger":
                            SysexType1[10] = 0x18;
                            break;
                        case "PCMS_PortaSw":
                            SysexType1[10] = 0x19;
                            break;
                        case "PCMS_PortaMode":
                            SysexType1[10] = 0x1A;
                            break;
                        case "PCMS_PortaType":
                            SysexType1[10] = 0x1B;
                            break;
                        case "PCMS_PortaStart":
                            SysexType1[10] = 0x1C;
                            break;
                        case "PCMS_PortaTime":
                            SysexType1[10] = 0x1D;
                            break;
                        // Structure type, booster and velocity control settings are written with
                        // byte 9 0x10 at offsets 0x00 to 0x04.
                        case "PCMS_StructureType12":
                            SysexType1[9] = 0x10;
                            SysexType1[10] = 0x00;
                            break;
                        case "PCMS_Booster12":
                            SysexType1[9] = 0x10;
                            SysexType1[10] = 0x01;
                            break;
                        case "PCMS_StructureType34":
                            SysexType1[9] = 0x10;
                            SysexType1[10] = 0x02;
                            break;
                        case "PCMS_Booster34":
                            SysexType1[9] = 0x10;
                            SysexType1[10] = 0x03;
                            break;
                        case "PCMS_PMTVeloCtrl":
                            SysexType1[9] = 0x10;
                            SysexType1[10] = 0x04;
                            break;
                        // The controller settings from 0x28 to 0x4E use byte 9 0x00. Each of the
                        // four controllers takes nine consecutive offsets: a source, then four
                        // destination and sense pairs. Sources start at 0x2B, 0x34, 0x3D and 0x46,
                        // each 9 above the previous one.
                        case "PCMS_PMTCtrlSw":
                            SysexType1[10] = 0x28;
                            break;
                        case "PCMS_PitchBendRangeUp":
                            SysexType1[10] = 0x29;
                            break;
                        case "PCMS_PitchBendRangeDown":
                            SysexType1[10] = 0x2A;
                            break;
                        case "PCMS_Ctrl1Source":
                            SysexType1[10] = 0x2B;
                            // UI entries at index 32 and above are shifted up by one on
                            // the device, so that code value is skipped. Entries below it are sent
                            // unchanged.
                            if (Data >= 32) SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl1Dest1":
                            SysexType1[10] = 0x2C;
                            break;
                        // Every sense value is sent as Data + 1 while destinations send Data
                        // unchanged, so a sense of Data 0 goes out as 1.
                        case "PCMS_Ctrl1Sens1":
                            SysexType1[10] = 0x2D;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl1Dest2":
                            SysexType1[10] = 0x2E;
                            break;
                        case "PCMS_Ctrl1Sens2":
                            SysexType1[10] = 0x2F;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl1Dest3":
                            SysexType1[10] = 0x30;
                            break;
                        case "PCMS_Ctrl1Sens3":
                            SysexType1[10] = 0x31;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl1Dest4":
                            SysexType1[10] = 0x32;
                            break;
                        case "PCMS_Ctrl1Sens4":
                            SysexType1[10] = 0x33;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        // Controllers 2 to 4 apply the same source adjustment as controller 1, so
                        // Data 31 is sent as 31 and Data 32 as 33.
                        case "PCMS_Ctrl2Source":
                            SysexType1[10] = 0x34;
                            if (Data >= 32) SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl2Dest1":
                            SysexType1[10] = 0x35;
                            break;
                        case "PCMS_Ctrl2Sens1":
                            SysexType1[10] = 0x36;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl2Dest2":
                            SysexType1[10] = 0x37;
                            break;
                        case "PCMS_Ctrl2Sens2":
                            SysexType1[10] = 0x38;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl2Dest3":
                            SysexType1[10] = 0x39;
                            break;
                        case "PCMS_Ctrl2Sens3":
                            SysexType1[10] = 0x3A;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl2Dest4":
                            SysexType1[10] = 0x3B;
                            break;
                        case "PCMS_Ctrl2Sens4":
                            SysexType1[10] = 0x3C;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl3Source":
                            SysexType1[10] = 0x3D;
                            if (Data >= 32) SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl3Dest1":
                            SysexType1[10] = 0x3E;
                            break;
                        case "PCMS_Ctrl3Sens1":
                            SysexType1[10] = 0x3F;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl3Dest2":
                            SysexType1[10] = 0x40;
                            break;
                        case "PCMS_Ctrl3Sens2":
                            SysexType1[10] = 0x41;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl3Dest3":
                            SysexType1[10] = 0x42;
                            break;
                        case "PCMS_Ctrl3Sens3":
                            SysexType1[10] = 0x43;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl3Dest4":
                            SysexType1[10] = 0x44;
                            break;
                        case "PCMS_Ctrl3Sens4":
                            SysexType1[10] = 0x45;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl4Source":
                            SysexType1[10] = 0x46;
                            if (Data >= 32) SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl4Dest1":
                            SysexType1[10] = 0x47;
                            break;
                        case "PCMS_Ctrl4Sens1":
                            SysexType1[10] = 0x48;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl4Dest2":
                            SysexType1[10] = 0x49;
                            break;
                        case "PCMS_Ctrl4Sens2":
                            SysexType1[10] = 0x4A;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl4Dest3":
                            SysexType1[10] = 0x4B;
                            break;
                        case "PCMS_Ctrl4Sens3":
                            SysexType1[10] = 0x4C;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                        case "PCMS_Ctrl4Dest4":
                            SysexType1[10] = 0x4D;
                            break;
                        case "PCMS_Ctrl4Sens4":
                            SysexType1[10] = 0x4E;
                            SysexType1[11] = (byte)(Data + 1);
                            break;
                    }
                    // Only the phrase number, already sent in SysexType4, skips this send.
                    if (Para != "PCMS_PhraseNum")
                    {
                        SendLongMessage(SysexType1);
                    }
                    break;
                case "PCMD":
                    SysexType1[7] = (byte)(0x19 + (Part / 4));
                    // PCMD starts from base 0x10 in byte 8 with byte 9 0x10. Part 3 gives byte 7
                    // 0x19 and byte 8 0x10 + 0x60 = 0x70.
                    SysexType1[8] = (byte)(0x10 + (0x20 * (Part - (4 * (Part / 4)))));
                    SysexType1[9] = 0x10;

                    switch (Para)
                    {
                        case "PCMD_PhraseNum":
                            SysexType2[7] = (byte)(0x19 + (Part / 4));
                            // The phrase number uses a different byte 8 base, 0x12, with byte 9
                            // 0x00 and offset 0x10, and splits Data into nibbles in SysexType2.
                            // Data 18 gives 1 and 2.
                            SysexType2[8] = (byte)(0x12 + (0x20 * (Part - (4 * (Part / 4)))));
                            SysexType2[9] = 0x00;

                            SysexType2[10] = 0x10;
                            SysexType2[11] = (byte)(Data / 16);
                            SysexType2[12] = (byte)(Data % 16);

                            SendLongMessage(SysexType2);
                            break;
                        case "PCMD_DrumKitLvl":
                            // Kit level moves byte 9 back to 0x00 and uses offset 0x0C. The byte 9
                            // 0x10 set above stays only for names that match no case.
                            SysexType1[9] = 0x00;
                            SysexType1[10] = 0x0C;
                            break;
                    }
                    if (Para != "PCMD_PhraseNum")
                    {
                        SendLongMessage(SysexType1);
                    }
                    break;
                case "COMP":
                    SysexType1[7] = (byte)(0x19 + (Part / 4));
                    // Byte 8 depends on the tone type stored for the part in Sav_PartPara. Type 2
                    // uses base 0x03, as the SND group does, and any other type uses 0x10, as the
                    // PCMD group does. For Part 5 that gives 0x23 with type 2 and 0x30 otherwise.
                    if (Sav_PartPara[Part].Tone_Type == 2)
                    {
                        SysexType1[8] = (byte)(0x03 + (0x20 * (Part - (4 * (Part / 4)))));
                    }
                    else
                    {
                        SysexType1[8] = (byte)(0x10 + (0x20 * (Part - (4 * (Part / 4)))));
                    }
                    // Every compressor and EQ setting in this group is written with byte 9 0x08.
                    SysexType1[9] = 0x08;

                    switch (Para)
                    {
                        case "COMP_Sw":
                            // Sav_StudioSetPara.CompEQCurrent picks which set of fourteen offsets
                            // is written. Each set spans 0x00 to 0x0D, so the base is 0x0E times
                            // CompEQCurrent; with CompEQCurrent 2, COMP_Ratio goes to 0x04 + 0x1C
                            // = 0x20.
                            SysexType1[10] = (byte)(0x00 + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                        case "COMP_AttackTime":
                            SysexType1[10] = (byte)(0x01 + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                        case "COMP_ReleaseTime":
                            SysexType1[10] = (byte)(0x02 + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                        case "COMP_Threshold":
                            SysexType1[10] = (byte)(0x03 + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                        case "COMP_Ratio":
                            SysexType1[10] = (byte)(0x04 + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                        case "COMP_OutputGain":
                            SysexType1[10] = (byte)(0x05 + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                        case "COMP_EQ_Sw":
                            SysexType1[10] = (byte)(0x06 + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                        case "COMP_EQ_LowFreq":
                            SysexType1[10] = (byte)(0x07 + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                        case "COMP_EQ_LowGain":
                            SysexType1[10] = (byte)(0x08 + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                        case "COMP_EQ_MidFreq":
                            SysexType1[10] = (byte)(0x09 + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                        case "COMP_EQ_MidGain":
                            SysexType1[10] = (byte)(0x0A + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                        case "COMP_EQ_MidQ":
                            SysexType1[10] = (byte)(0x0B + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                        case "COMP_EQ_HighFreq":
                            SysexType1[10] = (byte)(0x0C + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                        case "COMP_EQ_HighGain":
                            SysexType1[10] = (byte)(0x0D + (0x0E * Sav_StudioSetPara.CompEQCurrent));
                            break;
                    }
                    SendLongMessage(SysexType1);
                    break;
                case "MS__":
                    // The MS__ settings share the fixed address 0x18 0x00 0x08 and differ only in
                    // byte 10, with Data sent unchanged. The offsets do not follow the case order:
                    // room size is 0x03 and depth is 0x0C.
                    SysexType1[7] = 0x18;
                    SysexType1[8] = 0x00;
                    SysexType1[9] = 0x08;

                    switch (Para)
                    {
                        case "MS__Sw":
                            SysexType1[10] = 0x00;
                            break;
                        case "MS__RoomType":
                            SysexType1[10] = 0x01;
                            break;
                        case "MS__RoomSize":
                            SysexType1[10] = 0x03;
                            break;
                        case "MS__Depth":
                            SysexType1[10] = 0x0C;
                            break;
                        case "MS__AmbienceLvl":
                            SysexType1[10] = 0x02;
                            break;
                        case "MS__AmbienceTime":
                            SysexType1[10] = 0x04;
                            break;
                        case "MS__AmbienceDensity":
                            SysexType1[10] = 0x05;
                            break;
                        case "MS__AmbienceHFDamp":
                            SysexType1[10] = 0x06;
                            break;
                        case "MS__ExtPartCtrlCh":
                            SysexType1[10] = 0x0B;
                            break;
                    }
                    SendLongMessage(SysexType1);
                    break;
                case "MS_P":
                    SysexType1[7] = 0x18;
                    SysexType1[8] = 0x00;

                    // Part 16 puts these four settings at byte 9 0x08, offsets 0x07 to 0x0A. Any
                    // other part goes to its own part block 0x20 + Part, so Part 4 gives byte 9
                    // 0x24, at offsets 0x44, 0x46, 0x48 and 0x49.
                    if (Part == 16)
                    {
                        SysexType1[9] = 0x08;
                        switch (Para)
                        {
                            case "MS_PartL_R":
                                SysexType1[10] = 0x07;
                                break;
                            case "MS_PartF_B":
                                SysexType1[10] = 0x08;
                                break;
                            case "MS_PartWidth":
                                SysexType1[10] = 0x09;
                                break;
                            case "MS_PartAmbienceSendLvl":
                                SysexType1[10] = 0x0A;
                                break;
                        }
                    }
                    else
                    {
                        SysexType1[9] = (byte)(0x20 + Part);
                        switch (Para)
                        {
                            case "MS_PartL_R":
                                SysexType1[10] = 0x44;
                                break;
                            case "MS_PartF_B":
                                SysexType1[10] = 0x46;
                                break;
                            case "MS_PartWidth":
                                SysexType1[10] = 0x48;
                                break;
                            case "MS_PartAmbienceSendLvl":
                                SysexType1[10] = 0x49;
                                break;
                        }
                    }
                    SendLongMessage(SysexType1);
                    break;
                case "Comp":
                    SysexType1[7] = 0x18;
                    SysexType1[8] = 0x00;
                    // The Comp group writes the switch at 0x43 and six output assignments at
                    // consecutive offsets 0x45 to 0x4A, all at 0x18 0x00 0x00. Offset 0x44 between
                    // them is written by SYS_DrumCompEQAssign below.
                    SysexType1[9] = 0x00;

                    switch (Para)
                    {
                        case "CompEQSw":
                            SysexType1[10] = 0x43;
                            break;
                        case "CompEQ1OutputAssign":
                            SysexType1[10] = 0x45;
                            break;
                        case "CompEQ2OutputAssign":
                            SysexType1[10] = 0x46;
                            break;
                        case "CompEQ3OutputAssign":
                            SysexType1[10] = 0x47;
                            break;
                        case "CompEQ4OutputAssign":
                            SysexType1[10] = 0x48;
                            break;
                        case "CompEQ5OutputAssign":
                            SysexType1[10] = 0x49;
                            break;
                        case "CompEQ6OutputAssign":
                            SysexType1[10] = 0x4A;
                            break;
                    }
                    SendLongMessage(SysexType1);
                    break;
                case "Mast":
                    SysexType1[7] = 0x18;
                    SysexType1[8] = 0x00;
                    // Master EQ settings default to byte 9 0x09 with offsets 0x00 to 0x06. Only
                    // the EQ switch sits elsewhere, at 0x00 0x42, so that case overwrites byte 9.
                    SysexType1[9] = 0x09;

                    switch (Para)
                    {
                        case "MasterEQ_Sw":
                            SysexType1[9] = 0x00;
                            SysexType1[10] = 0x42;
                            break;
                        case "MasterEQ_LowFreq":
                            SysexType1[10] = 0x00;
                            break;
                        case "MasterEQ_LowGain":
                            SysexType1[10] = 0x01;
                            break;
                        case "MasterEQ_MidFreq":
                            SysexType1[10] = 0x02;
                            break;
                        case "MasterEQ_MidGain":
                            SysexType1[10] = 0x03;
                            break;
                        case "MasterEQ_MidQ":
                            SysexType1[10] = 0x04;
                            break;
                        case "MasterEQ_HighFreq":
                            SysexType1[10] = 0x05;
                            break;
                        case "MasterEQ_HighGain":
                            SysexType1[10] = 0x06;
                            break;
                    }
                    SendLongMessage(SysexType1);
                    break;
                case "SYS_":
                    SysexType1[7] = 0x18;
                    SysexType1[8] = 0x00;
                    // The SYS group starts from 0x18 0x00 0x00, and many cases below move byte 7
                    // to 0x02 while keeping bytes 8 and 9 at 0x00. Because every call rewrites
                    // byte 7 here first, a 0x02 from one call does not carry into the next.
                    SysexType1[9] = 0x00;

                    switch (Para)
                    {
                        case "SYS_StudioSetTempo":
                            // The studio set tempo uses SysexType2 at 0x18 0x00 0x00 0x3D. It is
                            // only filled here and is sent by the check after the switch.
                            SysexType2[7] = 0x18;
                            SysexType2[8] = 0x00;
                            SysexType2[9] = 0x00;

                            SysexType2[10] = 0x3D;
                            // The tempo is Data + 20, split into nibbles, so Data 100 gives 120,
                            // sent as 7 and 8.
                            SysexType2[11] = (byte)((Data + 20) / 16);
                            SysexType2[12] = (byte)((Data + 20) % 16);
                            break;
                        // Offset 0x44 sits between the Comp group's switch at 0x43 and its output
                        // assignments starting at 0x45.
                        case "SYS_DrumCompEQAssign":
                            SysexType1[10] = 0x44;
                            break;
                        case "SYS_ToneCtrlSrc1":
                            SysexType1[10] = 0x39;
                            // Codes at index 32 and above are shifted up by one on the
                            // device. This adds to the raw Data already stored in byte 11.
                            if (Data >= 32) SysexType1[11] += 1;
                            break;
                        // Sources 2 to 4 repeat the same adjustment at 0x3A to 0x3C, so Data 40 is
                        // sent as 41 and Data 10 as 10.
                        case "SYS_ToneCtrlSrc2":
                            SysexType1[10] = 0x3A;
                            if (Data >= 32) SysexType1[11] += 1;
                            break;
                        case "SYS_ToneCtrlSrc3":
                            SysexType1[10] = 0x3B;
                            if (Data >= 32) SysexType1[11] += 1;
                            break;
                        case "SYS_ToneCtrlSrc4":
                            SysexType1[10] = 0x3C;
                            if (Data >= 32) SysexType1[11] += 1;
                            break;
                        // Each phase lock entry has its own byte 9, from 0x10 for the first to
                        // 0x1F for the sixteenth, always with byte 10 0x00. PhaseLock05 is
                        // therefore written at 0x18 0x00 0x14 0x00.
                        case "SYS_PhaseLock01":
                            SysexType1[9] = 0x10;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock02":
                            SysexType1[9] = 0x11;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock03":
                            SysexType1[9] = 0x12;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock04":
                            SysexType1[9] = 0x13;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock05":
                            SysexType1[9] = 0x14;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock06":
                            SysexType1[9] = 0x15;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock07":
                            SysexType1[9] = 0x16;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock08":
                            SysexType1[9] = 0x17;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock09":
                            SysexType1[9] = 0x18;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock10":
                            SysexType1[9] = 0x19;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock11":
                            SysexType1[9] = 0x1A;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock12":
                            SysexType1[9] = 0x1B;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock13":
                            SysexType1[9] = 0x1C;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock14":
                            SysexType1[9] = 0x1D;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock15":
                            SysexType1[9] = 0x1E;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_PhaseLock16":
                            SysexType1[9] = 0x1F;
                            SysexType1[10] = 0x00;
                            break;
                        case "SYS_MasterLvl":
                            // Master level and the later cases that set byte 7 to 0x02 keep bytes
                            // 8 and 9 at 0x00 from the group default, so master level is written
                            // at 0x02 0x00 0x00 0x05.
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x05;
                            break;
                        case "SYS_MasterTune":
                            // Master tune fills four value bytes in SysexType4 at 0x02 0x00 0x00
                            // 0x00. Byte 11 is zero, and bytes 12 to 14 are copied from row Data
                            // of SYS_MasterTuneTable, so Data must be a valid row index of that
                            // table.
                            SysexType4[7] = 0x02;
                            SysexType4[8] = 0x00;
                            SysexType4[9] = 0x00;
                            SysexType4[10] = 0x00;
                            SysexType4[11] = 0x00;
                            SysexType4[12] = SYS_MasterTuneTable[Data, 0x00];
                            SysexType4[13] = SYS_MasterTuneTable[Data, 0x01];
                            SysexType4[14] = SYS_MasterTuneTable[Data, 0x02];
                            break;
                        case "SYS_MasterKeyShift":
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x04;
                            // Key shift adds 0x28 to the raw Data already in byte 11, and the byte
                            // addition wraps. Data -5, stored as 251, becomes 251 + 40 - 256 = 35,
                            // and Data 3 becomes 43.
                            SysexType1[11] += 0x28;
                            break;
                        case "SYS_ClockSrc":
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x25;
                            break;
                        case "SYS_SysTempo":
                            // System tempo uses the same Data + 20 nibble split as the studio set
                            // tempo, but at 0x02 0x00 0x00 0x26. Data 40 gives 60, sent as 3 and
                            // 12.
                            SysexType2[7] = 0x02;
                            SysexType2[8] = 0x00;
                            SysexType2[9] = 0x00;

                            SysexType2[10] = 0x26;
                            SysexType2[11] = (byte)((Data + 20) / 16);
                            SysexType2[12] = (byte)((Data + 20) % 16);
                            break;
                        case "SYS_TempoAssignSrc":
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x28;
                            break;
                        case "SYS_StudioSetCtrlCh":
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x11;
                            break;
                        case "SYS_RxProgChange":
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x29;
                            break;
                        case "SYS_RxBankSel":
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x2A;
                            break;
                        case "SYS_2chOutMode":
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x2D;
                            break;
                        case "SYS_51chCenterSPSw":
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x2B;
                            break;
                        case "SYS_51chSubWooferSw":
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x2C;
                            break;
                        case "SYS_SystemCtrlSrc1":
                            // System control sources 1 to 4, at 0x20 to 0x23, add one from index
                            // 32 on, as the tone control sources do.
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x20;
                            if (Data >= 32) SysexType1[11] += 1;
                            break;
                        case "SYS_SystemCtrlSrc2":
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x21;
                            if (Data >= 32) SysexType1[11] += 1;
                            break;
                        case "SYS_SystemCtrlSrc3":
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x22;
                            if (Data >= 32) SysexType1[11] += 1;
                            break;
                        case "SYS_SystemCtrlSrc4":
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x23;
                            if (Data >= 32) SysexType1[11] += 1;
                            break;
                        case "SYS_CtrlSrcSel":
                            SysexType1[7] = 0x02;
                            SysexType1[10] = 0x24;
                            break;
                    }

                    // Three SYS names filled SysexType2 or SysexType4 without sending, so this
                    // picks the buffer. The two tempos send SysexType2, master tune sends
                    // SysexType4, and every other SYS name, matched or not, sends SysexType1.
                    if (Para == "SYS_StudioSetTempo" || Para == "SYS_SysTempo")
                    {
                        SendLongMessage(SysexType2);
                    }
                    else if (Para == "SYS_MasterTune")
                    {
                        SendLongMessage(SysexType4);
                    }
                    else
                    {
                        SendLongMessage(SysexType1);
                    }
                    break;
            }
        }
    }
}
