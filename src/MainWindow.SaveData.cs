/*
 * Writes the editor's in-memory parameter state to one binary file as a single fixed sequence of
 * values. The sequence is a text signature and one header byte, then the system and studio-set
 * values, then 17 part records. Next come the tone data for each tone type, SuperNATURAL acoustic,
 * synth and drum followed by PCM synth and drum, in 16 slots each. It ends with the master,
 * Comp/EQ, chorus, reverb, master EQ, per-part Comp/EQ and MFX blocks and four slot values.
 * SaveData only reads the window's Sav_* fields, which other MainWindow code fills, and changes
 * none of them. The file stores no field names, counts or offsets, so a loader must read the same
 * types in exactly this order.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Win32;

namespace Integra_7Editor
{
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Creates or overwrites Filename and pushes every value through one BinaryWriter, top to
        /// bottom, with no branches. The layout therefore depends only on the loop bounds and on
        /// each field's declared type, because BinaryWriter.Write picks its overload from the
        /// argument's static type. In all, 230,066 Write calls run, about 86 percent of them in the
        /// PCM drum section. Nothing is caught here: a failing open or write propagates to the
        /// caller, and the file keeps only the bytes already written.
        /// </summary>
        private void SaveData(string Filename)
        {
            // FileMode.Create makes a new file or truncates an existing one to zero length, so a
            // previous save at this path is gone as soon as this constructor succeeds, before any
            // new data exists. A null Filename throws ArgumentNullException and an empty one
            // throws ArgumentException. ReadWrite access is requested although only writes follow,
            // so the path must permit both reading and writing or the constructor throws.
            FileStream file_Write = new FileStream(Filename, FileMode.Create, FileAccess.ReadWrite);
            // BinaryWriter built on a stream alone encodes strings as UTF-8 and sends each value
            // straight into file_Write. All bytes reach disk through the FileStream, whose buffer
            // is flushed by the Close call at the end of the method.
            BinaryWriter stream_Write = new BinaryWriter(file_Write);
            // Write(string) emits a 7-bit encoded length prefix followed by the UTF-8 bytes. These
            // 17 ASCII characters give a prefix byte of 17 and then 17 bytes, so the signature
            // fills offsets 0 to 17. A loader can check it with ReadString before trusting
            // anything that follows.
            stream_Write.Write("INTEGRA-7DataFile");
            // The cast selects the one-byte Write(byte) overload. Without it the literal is an int
            // and four bytes would be written, shifting every later value by three. This byte sits
            // at offset 18, so the system block begins at offset 19. Its value is constant here
            // and does not depend on any saved field.
            stream_Write.Write((byte)130);                                                                                    //1Byte

            // System block: 17 values from the single Sav_SystemPara object, in this member order.
            // If each is one byte, as the trailing comments record, they occupy offsets 19 through
            // 35 and the studio-set name starts at offset 36.
            stream_Write.Write(Sav_SystemPara.MasterLvl);                                                                     //1Byte
            stream_Write.Write(Sav_SystemPara.MasterTune);                                                                    //1Byte
            stream_Write.Write(Sav_SystemPara.MasterKeyShift);                                                                //1Byte
            // Values from ClockSrc onward are written in the same order a loader must restore
            // them. Moving any line in this block shifts every later value for all files saved
            // afterward, while files saved earlier keep the old order.
            stream_Write.Write(Sav_SystemPara.ClockSrc);                                                                      //1Byte
            stream_Write.Write(Sav_SystemPara.SystemTempo);                                                                   //1Byte
            stream_Write.Write(Sav_SystemPara.TempoAssignSrc);                                                                //1Byte
            stream_Write.Write(Sav_SystemPara.StudioSetCtrlCh);                                                               //1Byte
            stream_Write.Write(Sav_SystemPara.RxProgChange);                                                                  //1Byte
            stream_Write.Write(Sav_SystemPara.RxBankSel);                                                                     //1Byte
            stream_Write.Write(Sav_SystemPara.SYS_2chOutMode);                                                                //1Byte
            stream_Write.Write(Sav_SystemPara.SYS_51chCenterSPSw);                                                            //1Byte
            stream_Write.Write(Sav_SystemPara.SYS_51chSubWooferSw);                                                           //1Byte
            stream_Write.Write(Sav_SystemPara.SystemCtrlSrc1);                                                                //1Byte
            stream_Write.Write(Sav_SystemPara.SystemCtrlSrc2);                                                                //1Byte
            stream_Write.Write(Sav_SystemPara.SystemCtrlSrc3);                                                                //1Byte
            stream_Write.Write(Sav_SystemPara.SystemCtrlSrc4);                                                                //1Byte
            // CtrlSrcSel is the 17th and last system value, after the four SystemCtrlSrc values
            // numbered 1 to 4.
            stream_Write.Write(Sav_SystemPara.CtrlSrcSel);                                                                    //1Byte

            // The studio-set block opens with its name. If StudioSetName is a string,
            // Write(string) sends a length prefix and then the encoded characters, so the loader
            // must use ReadString here. The position of every later value then depends on how long
            // the saved name is.
            stream_Write.Write(Sav_StudioSetPara.StudioSetName);                                                              //18Byte
            // After the name come 42 single studio-set values. The first nine run from
            // SelectedPart to PartSolo, followed by 17 mute flags and 16 phase-lock flags. This
            // order is the only record of the layout; no tag marks where one group ends.
            stream_Write.Write(Sav_StudioSetPara.SelectedPart);                                                               //1Byte
            stream_Write.Write(Sav_StudioSetPara.StudioSetTempo);                                                             //1Byte
            stream_Write.Write(Sav_StudioSetPara.CompEQPart);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.CompEQCurrent);                                                              //1Byte
            stream_Write.Write(Sav_StudioSetPara.ToneCtrlSrc1);                                                               //1Byte
            stream_Write.Write(Sav_StudioSetPara.ToneCtrlSrc2);                                                               //1Byte
            stream_Write.Write(Sav_StudioSetPara.ToneCtrlSrc3);                                                               //1Byte
            stream_Write.Write(Sav_StudioSetPara.ToneCtrlSrc4);                                                               //1Byte
            // PartSolo is the ninth value after the name. The four ToneCtrlSrc values just before
            // it are written 1 to 4, in the same way as the SystemCtrlSrc values in the system
            // block.
            stream_Write.Write(Sav_StudioSetPara.PartSolo);                                                                   //1Byte
            // There are 17 mute flags: PartMute01 to PartMute16 and then PartMuteEX. That count
            // matches the 17 part records written by the loop below, and the EX flag comes last,
            // after PartMute16.
            stream_Write.Write(Sav_StudioSetPara.PartMute01);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute02);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute03);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute04);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute05);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute06);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute07);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute08);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute09);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute10);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute11);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute12);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute13);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute14);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute15);                                                                 //1Byte
            stream_Write.Write(Sav_StudioSetPara.PartMute16);                                                                 //1Byte
            // PartMuteEX closes the mute group. A loader that expects only 16 mute flags would
            // read the first phase-lock flag into the wrong place.
            stream_Write.Write(Sav_StudioSetPara.PartMuteEX);                                                                 //1Byte
            // The phase-lock flags stop at PhaseLock16 with no EX member. This group therefore has
            // one value fewer than the mute group before it, and a loader must not reuse the mute
            // count for it.
            stream_Write.Write(Sav_StudioSetPara.PhaseLock01);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock02);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock03);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock04);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock05);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock06);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock07);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock08);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock09);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock10);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock11);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock12);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock13);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock14);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock15);                                                                //1Byte
            stream_Write.Write(Sav_StudioSetPara.PhaseLock16);                                                                //1Byte

            // The part loop runs over indexes 0 through 16, which is 17 records, while the tone
            // loops below run 16 times. Sav_PartPara must hold at least 17 elements. Otherwise the
            // access at index 16 throws IndexOutOfRangeException after all earlier values are
            // already in the file.
            for (int i = 0; i < 17; i++)
            {
                // Each part record has 69 values, and part i is written in full before part i+1
                // starts, making 17 × 69 = 1173 Write calls. The groups are tone selection (3),
                // level and channel (10), EQ (8), keyboard (9), pitch (6), offsets (8), scale (14)
                // and MIDI (11).
                stream_Write.Write(Sav_PartPara[i].Tone_Type);                                                                //1Byte
                stream_Write.Write(Sav_PartPara[i].Tone_Bank);                                                                //1Byte
                // Tone_Tone is value 3 of the record. The three tone-selection values come before
                // anything else in each part, so a loader meets them first for every index i.
                stream_Write.Write(Sav_PartPara[i].Tone_Tone);                                                                //1Byte
                // The level and channel group is values 4 to 13 of the record. It runs from
                // LevelCh_Level through LevelCh_VoiceReserve, with the receive switch written
                // before the receive channel.
                stream_Write.Write(Sav_PartPara[i].LevelCh_Level);                                                            //1Byte
                stream_Write.Write(Sav_PartPara[i].LevelCh_Pan);                                                              //1Byte
                stream_Write.Write(Sav_PartPara[i].LevelCh_ChoSendLvl);                                                       //1Byte
                stream_Write.Write(Sav_PartPara[i].LevelCh_RevSendLvl);                                                       //1Byte
                stream_Write.Write(Sav_PartPara[i].LevelCh_OutputAssign);                                                     //1Byte
                stream_Write.Write(Sav_PartPara[i].LevelCh_RxSw);                                                             //1Byte
                stream_Write.Write(Sav_PartPara[i].LevelCh_RxCh);                                                             //1Byte
                stream_Write.Write(Sav_PartPara[i].LevelCh_MonoPoly);                                                         //1Byte
                stream_Write.Write(Sav_PartPara[i].LevelCh_LegatoSw);                                                         //1Byte
                stream_Write.Write(Sav_PartPara[i].LevelCh_VoiceReserve);                                                     //1Byte
                // The part EQ group starts at value 14. After the switch it writes low frequency
                // and gain, then mid frequency, gain and Q, then high frequency and gain. The
                // master EQ block near the end writes its seven band values in this same order
                // after its own switch.
                stream_Write.Write(Sav_PartPara[i].EQ_Sw);                                                                    //1Byte
                stream_Write.Write(Sav_PartPara[i].EQ_LowFreq);                                                               //1Byte
                stream_Write.Write(Sav_PartPara[i].EQ_LowGain);                                                               //1Byte
                stream_Write.Write(Sav_PartPara[i].EQ_MidFreq);                                                               //1Byte
                stream_Write.Write(Sav_PartPara[i].EQ_MidGain);                                                               //1Byte
                stream_Write.Write(Sav_PartPara[i].EQ_MidQ);                                                                  //1Byte
                stream_Write.Write(Sav_PartPara[i].EQ_HighFreq);                                                              //1Byte
                stream_Write.Write(Sav_PartPara[i].EQ_HighGain);                                                              //1Byte
                // The keyboard group is values 22 to 30. The key values go fade upper, range
                // upper, range lower, fade lower, and the velocity values follow in the same
                // order, then VeloSensOffset. The PCM synth PMT records and the PCM drum wave
                // records use the same upper-before-lower order for velocity.
                stream_Write.Write(Sav_PartPara[i].Keyboard_KeyFadeUpper);                                                    //1Byte
                stream_Write.Write(Sav_PartPara[i].Keyboard_KeyRangeUpper);                                                   //1Byte
                stream_Write.Write(Sav_PartPara[i].Keyboard_KeyRangeLower);                                                   //1Byte
                stream_Write.Write(Sav_PartPara[i].Keyboard_KeyFadeLower);                                                    //1Byte
                stream_Write.Write(Sav_PartPara[i].Keyboard_VeloFadeUpper);                                                   //1Byte
                stream_Write.Write(Sav_PartPara[i].Keyboard_VeloRangeUpper);                                                  //1Byte
                stream_Write.Write(Sav_PartPara[i].Keyboard_VeloRangeLower);                                                  //1Byte
                stream_Write.Write(Sav_PartPara[i].Keyboard_VeloFadeLower);                                                   //1Byte
                stream_Write.Write(Sav_PartPara[i].Keyboard_VeloSensOffset);                                                  //1Byte
                // The pitch group is values 31 to 36: octave shift, coarse tune, fine tune and
                // bend range, then the portamento switch and time.
                stream_Write.Write(Sav_PartPara[i].Pitch_OctShift);                                                           //1Byte
                stream_Write.Write(Sav_PartPara[i].Pitch_CoarseTune);                                                         //1Byte
                stream_Write.Write(Sav_PartPara[i].Pitch_FineTune);                                                           //1Byte
                stream_Write.Write(Sav_PartPara[i].Pitch_BendRange);                                                          //1Byte
                stream_Write.Write(Sav_PartPara[i].Pitch_PortaSw);                                                            //1Byte
                stream_Write.Write(Sav_PartPara[i].Pitch_PortaTime);                                                          //1Byte
                // The offset group is values 37 to 44. It holds cutoff, resonance, attack, decay
                // and release, then the three vibrato values: rate, depth and delay.
                stream_Write.Write(Sav_PartPara[i].Offset_Cutoff);                                                            //1Byte
                stream_Write.Write(Sav_PartPara[i].Offset_Reso);                                                              //1Byte
                stream_Write.Write(Sav_PartPara[i].Offset_Attack);                                                            //1Byte
                stream_Write.Write(Sav_PartPara[i].Offset_Decay);                                                             //1Byte
                stream_Write.Write(Sav_PartPara[i].Offset_Release);                                                           //1Byte
                stream_Write.Write(Sav_PartPara[i].Offset_VibRate);                                                           //1Byte
                stream_Write.Write(Sav_PartPara[i].Offset_VibDepth);                                                          //1Byte
                stream_Write.Write(Sav_PartPara[i].Offset_VibDelay);                                                          //1Byte
                // The scale group is values 45 to 58. Type and key come first, then 12 per-note
                // tune values in chromatic order from C up to B, with sharps and flats taken as
                // named: C, C sharp, D, E flat, E, F, F sharp, G, G sharp, A, B flat, B. A loader
                // must keep this order to match each value to its note.
                stream_Write.Write(Sav_PartPara[i].Scale_Type);                                                               //1Byte
                stream_Write.Write(Sav_PartPara[i].Scale_Key);                                                                //1Byte
                stream_Write.Write(Sav_PartPara[i].Scale_TuneC);                                                              //1Byte
                stream_Write.Write(Sav_PartPara[i].Scale_TuneCSharp);                                                         //1Byte
                stream_Write.Write(Sav_PartPara[i].Scale_TuneD);                                                              //1Byte
                stream_Write.Write(Sav_PartPara[i].Scale_TuneEFlat);                                                          //1Byte
                stream_Write.Write(Sav_PartPara[i].Scale_TuneE);                                                              //1Byte
                stream_Write.Write(Sav_PartPara[i].Scale_TuneF);                                                              //1Byte
                stream_Write.Write(Sav_PartPara[i].Scale_TuneFSharp);                                                         //1Byte
                stream_Write.Write(Sav_PartPara[i].Scale_TuneG);                                                              //1Byte
                stream_Write.Write(Sav_PartPara[i].Scale_TuneGSharp);                                                         //1Byte
                stream_Write.Write(Sav_PartPara[i].Scale_TuneA);                                                              //1Byte
                stream_Write.Write(Sav_PartPara[i].Scale_TuneBFlat);                                                          //1Byte
                stream_Write.Write(Sav_PartPara[i].Scale_TuneB);                                                              //1Byte
                // The MIDI group is values 59 to 69. It holds ten receive switches, from program
                // change through Hold_1, then MIDI_VeloCurve as the record's last value.
                stream_Write.Write(Sav_PartPara[i].MIDI_RxProgChange);                                                        //1Byte
                stream_Write.Write(Sav_PartPara[i].MIDI_RxBankSel);                                                           //1Byte
                stream_Write.Write(Sav_PartPara[i].MIDI_RxPitchBend);                                                         //1Byte
                stream_Write.Write(Sav_PartPara[i].MIDI_RxPolyKeyPress);                                                      //1Byte
                stream_Write.Write(Sav_PartPara[i].MIDI_RxChPress);                                                           //1Byte
                stream_Write.Write(Sav_PartPara[i].MIDI_RxModulation);                                                        //1Byte
                stream_Write.Write(Sav_PartPara[i].MIDI_RxVolume);                                                            //1Byte
                stream_Write.Write(Sav_PartPara[i].MIDI_RxPan);                                                               //1Byte
                stream_Write.Write(Sav_PartPara[i].MIDI_RxExpression);                                                        //1Byte
                stream_Write.Write(Sav_PartPara[i].MIDI_RxHold_1);                                                            //1Byte
                // MIDI_VeloCurve is value 69. The next write after it belongs to part i+1, or for
                // i = 16 to the first acoustic common record.
                stream_Write.Write(Sav_PartPara[i].MIDI_VeloCurve);                                                           //1Byte
            }

            // Tone data starts here. For each tone type, all 16 slots are written with no check of
            // which type a part selected, so the file size and positions do not depend on the
            // parts' tone choices. SuperNATURAL acoustic common records come first: 16 records of
            // 15 values.
            for (int i = 0; i < 16; i++)
            {
                // If ToneName is a string, it goes out length-prefixed, so the length of each
                // common record depends on its name and a loader must call ReadString at this
                // point. The same holds for the later ToneName and PartialName writes wherever
                // those fields are strings.
                stream_Write.Write(Sav_SNA_Common[i].ToneName);                                                               //12Byte
                stream_Write.Write(Sav_SNA_Common[i].ToneCategory);                                                           //1Byte
                stream_Write.Write(Sav_SNA_Common[i].PhraseNum);                                                              //1Byte
                stream_Write.Write(Sav_SNA_Common[i].PhraseOctShift);                                                         //1Byte
                stream_Write.Write(Sav_SNA_Common[i].ToneLvl);                                                                //1Byte
                stream_Write.Write(Sav_SNA_Common[i].MonoPoly);                                                               //1Byte
                stream_Write.Write(Sav_SNA_Common[i].OctShift);                                                               //1Byte
                stream_Write.Write(Sav_SNA_Common[i].CutoffOffset);                                                           //1Byte
                stream_Write.Write(Sav_SNA_Common[i].ResonanceOffset);                                                        //1Byte
                stream_Write.Write(Sav_SNA_Common[i].AttackOffset);                                                           //1Byte
                stream_Write.Write(Sav_SNA_Common[i].ReleaseOffset);                                                          //1Byte
                stream_Write.Write(Sav_SNA_Common[i].PortaTimeOffset);                                                        //1Byte
                stream_Write.Write(Sav_SNA_Common[i].VibratoRate);                                                            //1Byte
                stream_Write.Write(Sav_SNA_Common[i].VibratoDepth);                                                           //1Byte
                // VibratoDelay is the 15th and last value of the acoustic common record. It
                // follows rate and depth in the same rate, depth, delay order used by the part
                // offset group.
                stream_Write.Write(Sav_SNA_Common[i].VibratoDelay);                                                           //1Byte
            }

            // All 16 acoustic instrument records come after all 16 common records rather than
            // interleaved with them. The file holds common 0 to 15 and then instrument 0 to 15,
            // and a loader must fill the two arrays in two separate passes in that order.
            for (int i = 0; i < 16; i++)
            {
                // Each instrument record has 24 values: InstBank and Inst, then Para01 to Para22.
                // The numbered values carry no identity in the file other than their position
                // after Inst, so they must be read back in numeric order. The block is 16 × 24 =
                // 384 Write calls.
                stream_Write.Write(Sav_SNA_Inst[i].InstBank);                                                                 //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Inst);                                                                     //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para01);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para02);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para03);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para04);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para05);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para06);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para07);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para08);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para09);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para10);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para11);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para12);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para13);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para14);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para15);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para16);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para17);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para18);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para19);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para20);                                                                   //1Byte
                stream_Write.Write(Sav_SNA_Inst[i].Para21);                                                                   //1Byte
                // Para22 is the last of the 24 values. Once i reaches 15, the next value written
                // is the first synth common ToneName.
                stream_Write.Write(Sav_SNA_Inst[i].Para22);                                                                   //1Byte
            }

            // SuperNATURAL synth common records: 16 records of 18 values. After these, each synth
            // group below is written in full for all 16 tones before the next group starts, so a
            // tone's data is spread across seven separate blocks.
            for (int i = 0; i < 16; i++)
            {
                stream_Write.Write(Sav_SNS_Common[i].ToneName);                                                               //12Byte
                stream_Write.Write(Sav_SNS_Common[i].ToneCategory);                                                           //1Byte
                stream_Write.Write(Sav_SNS_Common[i].PhraseNum);                                                              //1Byte
                stream_Write.Write(Sav_SNS_Common[i].PhraseOctShift);                                                         //1Byte
                stream_Write.Write(Sav_SNS_Common[i].ToneLvl);                                                                //1Byte
                // After name, category, phrase number, phrase octave shift and tone level, the
                // record continues with the ring switch, wave shape and analog feel. Next come the
                // unison, mono/poly, legato and portamento values, then the octave shift.
                stream_Write.Write(Sav_SNS_Common[i].RingSw);                                                                 //1Byte
                stream_Write.Write(Sav_SNS_Common[i].WaveShape);                                                              //1Byte
                stream_Write.Write(Sav_SNS_Common[i].AnalogFeel);                                                             //1Byte
                stream_Write.Write(Sav_SNS_Common[i].UnisonSw);                                                               //1Byte
                stream_Write.Write(Sav_SNS_Common[i].UnisonSize);                                                             //1Byte
                stream_Write.Write(Sav_SNS_Common[i].MonoPoly);                                                               //1Byte
                stream_Write.Write(Sav_SNS_Common[i].LegatoSw);                                                               //1Byte
                stream_Write.Write(Sav_SNS_Common[i].PortaSw);                                                                //1Byte
                stream_Write.Write(Sav_SNS_Common[i].PortaTime);                                                              //1Byte
                stream_Write.Write(Sav_SNS_Common[i].PortaMode);                                                              //1Byte
                stream_Write.Write(Sav_SNS_Common[i].OctShift);                                                               //1Byte
                stream_Write.Write(Sav_SNS_Common[i].PitchBendRangeDown);                                                     //1Byte
                // The bend ranges are written down first, then up. The PCM synth common record
                // uses the same down-then-up order at its end.
                stream_Write.Write(Sav_SNS_Common[i].PitchBendRangeUp);                                                       //1Byte
            }

            // The synth oscillator block uses tone i as the outer loop and index j as the inner
            // loop, so records go out as [0,0], [0,1], [0,2], [1,0] and so on. Record [i,j] is
            // number 3i + j counting from zero; for example, [5,2] is record 17 of 48. The second
            // dimension of Sav_SNS_OSC must be at least 3.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // Each oscillator record has nine values, from PartialSw through
                    // SuperSawDetune. With 48 records that is 432 Write calls. WaveVariation and
                    // WaveNum are separate values written between Wave and WaveGain.
                    stream_Write.Write(Sav_SNS_OSC[i, j].PartialSw);                                                          //1Byte
                    stream_Write.Write(Sav_SNS_OSC[i, j].Wave);                                                               //1Byte
                    stream_Write.Write(Sav_SNS_OSC[i, j].WaveVariation);                                                      //1Byte
                    stream_Write.Write(Sav_SNS_OSC[i, j].WaveNum);                                                            //1Byte
                    stream_Write.Write(Sav_SNS_OSC[i, j].WaveGain);                                                           //1Byte
                    stream_Write.Write(Sav_SNS_OSC[i, j].PWMDepth);                                                           //1Byte
                    stream_Write.Write(Sav_SNS_OSC[i, j].PulseWidth);                                                         //1Byte
                    stream_Write.Write(Sav_SNS_OSC[i, j].PulseWidthShift);                                                    //1Byte
                    // SuperSawDetune ends the record. The next value is PartialSw of index j+1, or
                    // of the next tone when j reaches 2.
                    stream_Write.Write(Sav_SNS_OSC[i, j].SuperSawDetune);                                                     //1Byte
                }
            }

            // The synth pitch block uses the same 3i + j record order as the oscillator block.
            // Each record has five values: oscillator pitch and detune, then the pitch envelope
            // attack time, decay time and depth. That is 240 Write calls in all.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    stream_Write.Write(Sav_SNS_Pitch[i, j].OSCPitch);                                                         //1Byte
                    stream_Write.Write(Sav_SNS_Pitch[i, j].OSCDetune);                                                        //1Byte
                    stream_Write.Write(Sav_SNS_Pitch[i, j].PitchEnvAtkTime);                                                  //1Byte
                    stream_Write.Write(Sav_SNS_Pitch[i, j].PitchEnvDecayTime);                                                //1Byte
                    // PitchEnvDepth is written after both envelope times, so the depth is the last
                    // of the five values.
                    stream_Write.Write(Sav_SNS_Pitch[i, j].PitchEnvDepth);                                                    //1Byte
                }
            }

            // The synth filter block has 48 records of 12 values in the same [i,j] order. After
            // mode, slope, cutoff, cutoff key follow, velocity sensitivity and resonance, the
            // envelope is written as attack, decay, sustain, release and then depth. HPFCutoff
            // comes last.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    stream_Write.Write(Sav_SNS_Filter[i, j].FilterMode);                                                      //1Byte
                    stream_Write.Write(Sav_SNS_Filter[i, j].FilterSlope);                                                     //1Byte
                    stream_Write.Write(Sav_SNS_Filter[i, j].FilterCutoff);                                                    //1Byte
                    stream_Write.Write(Sav_SNS_Filter[i, j].FilterCutoffKF);                                                  //1Byte
                    stream_Write.Write(Sav_SNS_Filter[i, j].FilterEnvV_Sens);                                                 //1Byte
                    stream_Write.Write(Sav_SNS_Filter[i, j].FilterResonance);                                                 //1Byte
                    stream_Write.Write(Sav_SNS_Filter[i, j].FilterEnvAttack);                                                 //1Byte
                    stream_Write.Write(Sav_SNS_Filter[i, j].FilterEnvDecay);                                                  //1Byte
                    stream_Write.Write(Sav_SNS_Filter[i, j].FilterEnvSustain);                                                //1Byte
                    stream_Write.Write(Sav_SNS_Filter[i, j].FilterEnvRelease);                                                //1Byte
                    stream_Write.Write(Sav_SNS_Filter[i, j].FilterEnvDepth);                                                  //1Byte
                    // HPFCutoff is value 12, placed after the envelope rather than next to the
                    // other cutoff values, so a loader cannot read the cutoff values as one run.
                    stream_Write.Write(Sav_SNS_Filter[i, j].HPFCutoff);                                                       //1Byte
                }
            }

            // The synth AMP block has 48 records of eight values. Level, velocity sensitivity, pan
            // and level key follow come first, then the envelope in the same attack, decay,
            // sustain, release order as the filter, but with no depth value.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    stream_Write.Write(Sav_SNS_AMP[i, j].AMPLvl);                                                             //1Byte
                    stream_Write.Write(Sav_SNS_AMP[i, j].AMPLvlV_Sens);                                                       //1Byte
                    stream_Write.Write(Sav_SNS_AMP[i, j].AMPPan);                                                             //1Byte
                    stream_Write.Write(Sav_SNS_AMP[i, j].AMPLvlKeyFollow);                                                    //1Byte
                    stream_Write.Write(Sav_SNS_AMP[i, j].AMPEnvAttack);                                                       //1Byte
                    stream_Write.Write(Sav_SNS_AMP[i, j].AMPEnvDecay);                                                        //1Byte
                    stream_Write.Write(Sav_SNS_AMP[i, j].AMPEnvSustain);                                                      //1Byte
                    // AMPEnvRelease is the eighth and last AMP value for index j. The block totals
                    // 384 Write calls.
                    stream_Write.Write(Sav_SNS_AMP[i, j].AMPEnvRelease);                                                      //1Byte
                }
            }

            // The synth LFO block has 48 records of ten values. Shape, rate and the tempo-sync
            // switch and note are followed by fade time and key trigger, then the four depths:
            // pitch, filter, AMP and pan.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    stream_Write.Write(Sav_SNS_LFO[i, j].LFOShape);                                                           //1Byte
                    stream_Write.Write(Sav_SNS_LFO[i, j].LFORate);                                                            //1Byte
                    stream_Write.Write(Sav_SNS_LFO[i, j].LFOTempoSyncSw);                                                     //1Byte
                    stream_Write.Write(Sav_SNS_LFO[i, j].LFOTempoSyncNote);                                                   //1Byte
                    stream_Write.Write(Sav_SNS_LFO[i, j].LFOFadeTime);                                                        //1Byte
                    stream_Write.Write(Sav_SNS_LFO[i, j].LFOKeyTrigger);                                                      //1Byte
                    stream_Write.Write(Sav_SNS_LFO[i, j].LFOPitchDepth);                                                      //1Byte
                    stream_Write.Write(Sav_SNS_LFO[i, j].LFOFilterDepth);                                                     //1Byte
                    stream_Write.Write(Sav_SNS_LFO[i, j].LFOAMPDepth);                                                        //1Byte
                    // LFOPanDepth closes the record. The same four depths, in the same order,
                    // reappear in the block that follows.
                    stream_Write.Write(Sav_SNS_LFO[i, j].LFOPanDepth);                                                        //1Byte
                }
            }

            // The ModLFO block has 48 records of 11 values. Compared with the LFO block above, it
            // has no fade time or key trigger. After the four depths it adds ModLFORateCtrl,
            // CutoffATSens and LevelATSens, so the two blocks cannot be read with one sequence.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    stream_Write.Write(Sav_SNS_ModLFO_AT[i, j].ModLFOShape);                                                  //1Byte
                    stream_Write.Write(Sav_SNS_ModLFO_AT[i, j].ModLFORate);                                                   //1Byte
                    stream_Write.Write(Sav_SNS_ModLFO_AT[i, j].ModLFOTempoSyncSw);                                            //1Byte
                    stream_Write.Write(Sav_SNS_ModLFO_AT[i, j].ModLFOTempoSyncNote);                                          //1Byte
                    stream_Write.Write(Sav_SNS_ModLFO_AT[i, j].ModLFOPitchDepth);                                             //1Byte
                    stream_Write.Write(Sav_SNS_ModLFO_AT[i, j].ModLFOFilterDepth);                                            //1Byte
                    stream_Write.Write(Sav_SNS_ModLFO_AT[i, j].ModLFOAMPDepth);                                               //1Byte
                    stream_Write.Write(Sav_SNS_ModLFO_AT[i, j].ModLFOPanDepth);                                               //1Byte
                    stream_Write.Write(Sav_SNS_ModLFO_AT[i, j].ModLFORateCtrl);                                               //1Byte
                    stream_Write.Write(Sav_SNS_ModLFO_AT[i, j].CutoffATSens);                                                 //1Byte
                    // LevelATSens is value 11 and the last of this record. The block totals 528
                    // Write calls.
                    stream_Write.Write(Sav_SNS_ModLFO_AT[i, j].LevelATSens);                                                  //1Byte
                }
            }

            // The synth MISC block is indexed by tone only: 16 records of six values, one per tone
            // and not one per [i,j] pair. It is the last synth block. Without the [i,j] loops, a
            // loader that reused them here would read three times too many values.
            for (int i = 0; i < 16; i++)
            {
                stream_Write.Write(Sav_SNS_MISC[i].AtkTimeIntervalSens);                                                      //1Byte
                stream_Write.Write(Sav_SNS_MISC[i].ReleaseTimeIntervalSens);                                                  //1Byte
                stream_Write.Write(Sav_SNS_MISC[i].PortaTimeIntervalSens);                                                    //1Byte
                stream_Write.Write(Sav_SNS_MISC[i].EnvLoopMode);                                                              //1Byte
                stream_Write.Write(Sav_SNS_MISC[i].EnvLoopSyncNote);                                                          //1Byte
                // ChromaticPorta ends the synth section. The synth tone data across the eight
                // blocks totals 3,024 Write calls.
                stream_Write.Write(Sav_SNS_MISC[i].ChromaticPorta);                                                           //1Byte
            }

            //SuperNATURAL Drum Kit
            for (int i = 0; i < 16; i++)
            {
                // Drum common records: 16 records of five values, the name first, then PhraseNum,
                // DrumKitLvl, AmbienceLvl and CurrentPartial. All 16 come before the drum
                // instrument block.
                stream_Write.Write(Sav_SND_Common[i].ToneName);                                                               //12Byte
                stream_Write.Write(Sav_SND_Common[i].PhraseNum);                                                              //1Byte
                stream_Write.Write(Sav_SND_Common[i].DrumKitLvl);                                                             //1Byte
                stream_Write.Write(Sav_SND_Common[i].AmbienceLvl);                                                            //1Byte
                // CurrentPartial is the fifth value. No instrument data is interleaved between the
                // common records.
                stream_Write.Write(Sav_SND_Common[i].CurrentPartial);                                                         //1Byte
            }

            // The drum instrument block is 16 kits by 62 entries, with j as the inner loop. The
            // record for [i,j] is number 62i + j, so [1,0] is record 62 and the block holds 992
            // records. Sav_SND_Inst must be at least 16 by 62 or the writes throw partway through
            // the file.
            for (int i = 0; i < 16; i++)
            {
                // With 62 entries per kit, kit i's entries fill records 62i to 62i + 61 before kit
                // i+1 starts.
                for (int j = 0; j < 62; j++)
                {
                    // Each entry has 14 values, from InstBank and Inst through OutputAssign. The
                    // block makes 992 × 14 = 13,888 Write calls, more than four times the whole
                    // SuperNATURAL synth section.
                    stream_Write.Write(Sav_SND_Inst[i, j].InstBank);                                                          //1Byte
                    stream_Write.Write(Sav_SND_Inst[i, j].Inst);                                                              //1Byte
                    stream_Write.Write(Sav_SND_Inst[i, j].Lvl);                                                               //1Byte
                    stream_Write.Write(Sav_SND_Inst[i, j].Pan);                                                               //1Byte
                    stream_Write.Write(Sav_SND_Inst[i, j].ChorusSendLvl);                                                     //1Byte
                    stream_Write.Write(Sav_SND_Inst[i, j].ReverbSendLvl);                                                     //1Byte
                    stream_Write.Write(Sav_SND_Inst[i, j].Tune);                                                              //1Byte
                    stream_Write.Write(Sav_SND_Inst[i, j].Attack);                                                            //1Byte
                    stream_Write.Write(Sav_SND_Inst[i, j].Decay);                                                             //1Byte
                    stream_Write.Write(Sav_SND_Inst[i, j].Brilliance);                                                        //1Byte
                    stream_Write.Write(Sav_SND_Inst[i, j].Variation);                                                         //1Byte
                    stream_Write.Write(Sav_SND_Inst[i, j].DynamicRange);                                                      //1Byte
                    stream_Write.Write(Sav_SND_Inst[i, j].StereoWidth);                                                       //1Byte
                    // OutputAssign is value 14 and the last of the entry. The PCM synth common
                    // records start right after the last entry of kit 15.
                    stream_Write.Write(Sav_SND_Inst[i, j].OutputAssign);                                                      //1Byte
                }
            }



            //PRE/USER PCM Synth Tone
            for (int i = 0; i < 16; i++)
            {
                // PCM synth common records: 16 records of 34 values, the largest of the five
                // common record types. After name, category, the phrase values and tone level, the
                // record continues with tone pan, priority, octave shift, coarse and fine tune,
                // and the stretch and analog values.
                stream_Write.Write(Sav_PCMS_Common[i].ToneName);                                                              //12Byte
                stream_Write.Write(Sav_PCMS_Common[i].ToneCategory);                                                          //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].PhraseNum);                                                             //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].PhraseOctShift);                                                        //1Byte
                // ToneLvl is value 5. The four offsets that follow at CutoffOffset run cutoff,
                // resonance, attack time, release time, and then a velocity sensitivity offset.
                stream_Write.Write(Sav_PCMS_Common[i].ToneLvl);                                                               //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].TonePan);                                                               //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].TonePriority);                                                          //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].OctShift);                                                              //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].ToneCoarseTune);                                                        //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].ToneFineTune);                                                          //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].StretchTuneDepth);                                                      //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].AnalogFeel);                                                            //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].CutoffOffset);                                                          //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].ResonanceOffset);                                                       //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].AttackTimeOffset);                                                      //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].ReleaseTimeOffset);                                                     //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].VelocitySensOffset);                                                    //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].MonoPoly);                                                              //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].LegatoSw);                                                              //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].LegatoRetrigger);                                                       //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].PortaSw);                                                               //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].PortaMode);                                                             //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].PortaType);                                                             //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].PortaStart);                                                            //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].PortaTime);                                                             //1Byte
                // Six PMT_ values sit between PortaTime and the bend ranges: the two structure
                // types, the two boosters, then PMT_VeloCtrl and PMT_CtrlSw. The pairs are written
                // 12 before 34.
                stream_Write.Write(Sav_PCMS_Common[i].PMT_StructureType12);                                                   //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].PMT_StructureType34);                                                   //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].PMT_Booster12);                                                         //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].PMT_Booster34);                                                         //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].PMT_VeloCtrl);                                                          //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].PMT_CtrlSw);                                                            //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].Pitch_BendRangeDown);                                                   //1Byte
                stream_Write.Write(Sav_PCMS_Common[i].Pitch_BendRangeUp);                                                     //1Byte
                // LFO_Current is the 34th and last value. It follows the bend ranges, which are
                // written down before up, as in the synth common record.
                stream_Write.Write(Sav_PCMS_Common[i].LFO_Current);                                                           //1Byte
            }

            // The PCM synth blocks from here on use j < 4. Record [i,j] is number 4i + j, so [3,2]
            // is record 14 of 64. Each block writes all 64 records before the next block begins.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    // Each wave record has 11 values. WaveNumL and WaveNumR are separate values
                    // with left first. The FXM switch, color and depth come before the two
                    // PartialDelay values.
                    stream_Write.Write(Sav_PCMS_Wave[i, j].PartialSw);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_Wave[i, j].WaveGroup);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_Wave[i, j].WaveNumL);                                                         //1Byte
                    stream_Write.Write(Sav_PCMS_Wave[i, j].WaveNumR);                                                         //1Byte
                    stream_Write.Write(Sav_PCMS_Wave[i, j].WaveGain);                                                         //1Byte
                    stream_Write.Write(Sav_PCMS_Wave[i, j].WaveTempoSync);                                                    //1Byte
                    stream_Write.Write(Sav_PCMS_Wave[i, j].FXMSw);                                                            //1Byte
                    stream_Write.Write(Sav_PCMS_Wave[i, j].FXMColor);                                                         //1Byte
                    stream_Write.Write(Sav_PCMS_Wave[i, j].FXMDepth);                                                         //1Byte
                    stream_Write.Write(Sav_PCMS_Wave[i, j].PartialDelayMode);                                                 //1Byte
                    // PartialDelayTime ends the wave record. The block totals 704 Write calls.
                    stream_Write.Write(Sav_PCMS_Wave[i, j].PartialDelayTime);                                                 //1Byte
                }
            }

            // PMT records: 64 records of eight values. The four key values come before the four
            // velocity values, each in fade upper, range upper, range lower, fade lower order.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    stream_Write.Write(Sav_PCMS_PMT[i, j].KeyFadeUpper);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_PMT[i, j].KeyRangeUpper);                                                     //1Byte
                    stream_Write.Write(Sav_PCMS_PMT[i, j].KeyRangeLower);                                                     //1Byte
                    stream_Write.Write(Sav_PCMS_PMT[i, j].KeyFadeLower);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_PMT[i, j].VeloFadeUpper);                                                     //1Byte
                    stream_Write.Write(Sav_PCMS_PMT[i, j].VeloRangeUpper);                                                    //1Byte
                    stream_Write.Write(Sav_PCMS_PMT[i, j].VeloRangeLower);                                                    //1Byte
                    // VeloFadeLower is the last PMT value. The velocity four match the part
                    // record's keyboard velocity order.
                    stream_Write.Write(Sav_PCMS_PMT[i, j].VeloFadeLower);                                                     //1Byte
                }
            }

            // PCM synth pitch records: 64 records of 18 values. Coarse tune, fine tune, random
            // depth and PitchKF come first, then the envelope depth and its three velocity values
            // and PitchEnvTimeKF. The nine envelope points end the record.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PartialCoarseTune);                                               //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PartialFineTune);                                                 //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].RandomPitchDepth);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchKF);                                                         //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvDepth);                                                   //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvVSens);                                                   //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvT1VSens);                                                 //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvT4VSens);                                                 //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvTimeKF);                                                  //1Byte
                    // The envelope points alternate as Lvl0, Lvl1, Time1, Lvl2, Time2, Lvl3,
                    // Time3, Lvl4, Time4, giving five levels and four times. A loader that groups
                    // all levels first would swap levels with times.
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvLvl0);                                                    //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvLvl1);                                                    //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvTime1);                                                   //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvLvl2);                                                    //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvTime2);                                                   //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvLvl3);                                                    //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvTime3);                                                   //1Byte
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvLvl4);                                                    //1Byte
                    // PitchEnvTime4 ends the record. The block totals 1,152 Write calls.
                    stream_Write.Write(Sav_PCMS_Pitch[i, j].PitchEnvTime4);                                                   //1Byte
                }
            }

            // PCM synth TVF records: 64 records of 22 values. Here TVFEnvDepth is value 8,
            // directly after ResonanceVSens. The PCM drum TVF record places depth after
            // TVFEnvT4VSens and has no CutoffKF or TVFEnvTimeKF, so the two TVF layouts need
            // separate read sequences.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    // FilterType, cutoff and resonance lead the record. CutoffKF and the cutoff
                    // velocity curve and sensitivity follow, then ResonanceVSens.
                    stream_Write.Write(Sav_PCMS_TVF[i, j].FilterType);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].CutoffFreq);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].Resonance);                                                         //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].CutoffKF);                                                          //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].CutoffVCurve);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].CutoffVSens);                                                       //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].ResonanceVSens);                                                    //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvDepth);                                                       //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvVCurve);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvVSens);                                                       //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvT1VSens);                                                     //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvT4VSens);                                                     //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvTimeKF);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvLvl0);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvLvl1);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvTime1);                                                       //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvLvl2);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvTime2);                                                       //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvLvl3);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvTime3);                                                       //1Byte
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvLvl4);                                                        //1Byte
                    // The envelope ends with the same Lvl0 to Lvl4 and Time1 to Time4 interleaving
                    // as the pitch envelope. The TVF block totals 1,408 Write calls.
                    stream_Write.Write(Sav_PCMS_TVF[i, j].TVFEnvTime4);                                                       //1Byte
                }
            }

            // PCM synth TVA records: 64 records of 20 values. Level, velocity curve and
            // sensitivity come first, then the three bias values, two pan values and the random
            // and alternate pan depths. The envelope timing values follow.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    // PartialLvl is value 1 of 20. The bias values, level then position then
                    // direction, are values 4 to 6.
                    stream_Write.Write(Sav_PCMS_TVA[i, j].PartialLvl);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].LvlVCurve);                                                         //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].LvlVSens);                                                          //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].BiasLvl);                                                           //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].BiasPosition);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].BiasDirection);                                                     //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].PartialPan);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].PanKF);                                                             //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].RandomPanDepth);                                                    //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].AlternatePanDepth);                                                 //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].TVAEnvT1VSens);                                                     //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].TVAEnvT4VSens);                                                     //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].TVAEnvTimeKF);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].TVAEnvLvl1);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].TVAEnvTime1);                                                       //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].TVAEnvLvl2);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].TVAEnvTime2);                                                       //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].TVAEnvLvl3);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_TVA[i, j].TVAEnvTime3);                                                       //1Byte
                    // The TVA envelope writes Lvl1/Time1, Lvl2/Time2 and Lvl3/Time3, then a lone
                    // Time4, with no Lvl0 or Lvl4. A loader copying the pitch or TVF envelope
                    // sequence would therefore read two values too many.
                    stream_Write.Write(Sav_PCMS_TVA[i, j].TVAEnvTime4);                                                       //1Byte
                }
            }

            // The LFO block is three-dimensional: tone i, index j, and k innermost. Record [i,j,k]
            // is number 8i + 2j + k, so [2,1,1] is record 19. There are 16 × 4 × 2 = 128 records.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    // k runs 0 and 1, so both LFO records for one [i,j] are adjacent in the file.
                    for (int k = 0; k < 2; k++)
                    {
                        // Each LFO record has 13 values. Waveform, rate, rate detune and offset
                        // come first, then delay time and its key follow, fade mode and time, key
                        // trigger, and finally the pitch, TVF, TVA and pan depths. The block
                        // totals 1,664 Write calls.
                        stream_Write.Write(Sav_PCMS_LFO[i, j, k].Waveform);                                                   //1Byte
                        stream_Write.Write(Sav_PCMS_LFO[i, j, k].Rate);                                                       //1Byte
                        stream_Write.Write(Sav_PCMS_LFO[i, j, k].RateDetune);                                                 //1Byte
                        stream_Write.Write(Sav_PCMS_LFO[i, j, k].Offset);                                                     //1Byte
                        stream_Write.Write(Sav_PCMS_LFO[i, j, k].DelayTime);                                                  //1Byte
                        stream_Write.Write(Sav_PCMS_LFO[i, j, k].DelayTimeKF);                                                //1Byte
                        stream_Write.Write(Sav_PCMS_LFO[i, j, k].FadeMode);                                                   //1Byte
                        stream_Write.Write(Sav_PCMS_LFO[i, j, k].FadeTime);                                                   //1Byte
                        stream_Write.Write(Sav_PCMS_LFO[i, j, k].KeyTrigger);                                                 //1Byte
                        stream_Write.Write(Sav_PCMS_LFO[i, j, k].PitchDepth);                                                 //1Byte
                        stream_Write.Write(Sav_PCMS_LFO[i, j, k].TVFDepth);                                                   //1Byte
                        stream_Write.Write(Sav_PCMS_LFO[i, j, k].TVADepth);                                                   //1Byte
                        // PanDepth ends the record and is the fourth of the depth values. It is
                        // followed by record k+1, or by the next j once k reaches 1.
                        stream_Write.Write(Sav_PCMS_LFO[i, j, k].PanDepth);                                                   //1Byte
                    }
                }
            }

            // The step LFO block is indexed only by [i,j], with no k: 64 records of 17 values.
            // StepType comes first, then Step01 to Step16 in step order.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].StepType);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step01);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step02);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step03);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step04);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step05);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step06);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step07);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step08);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step09);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step10);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step11);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step12);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step13);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step14);                                                        //1Byte
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step15);                                                        //1Byte
                    // Step16 ends the record. The block totals 1,088 Write calls.
                    stream_Write.Write(Sav_PCMS_StepLFO[i, j].Step16);                                                        //1Byte
                }
            }

            // Output control records: 64 records of eight values. Output level and the chorus and
            // reverb sends come first, then EnvMode, three receive switches and RedamperSw.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    stream_Write.Write(Sav_PCMS_OutputCtrl[i, j].OutputLvl);                                                  //1Byte
                    stream_Write.Write(Sav_PCMS_OutputCtrl[i, j].ChorusSendLvl);                                              //1Byte
                    stream_Write.Write(Sav_PCMS_OutputCtrl[i, j].ReverbSendLvl);                                              //1Byte
                    stream_Write.Write(Sav_PCMS_OutputCtrl[i, j].EnvMode);                                                    //1Byte
                    stream_Write.Write(Sav_PCMS_OutputCtrl[i, j].RxBender);                                                   //1Byte
                    stream_Write.Write(Sav_PCMS_OutputCtrl[i, j].RxExpression);                                               //1Byte
                    stream_Write.Write(Sav_PCMS_OutputCtrl[i, j].RxHold1);                                                    //1Byte
                    // RedamperSw is value 8. The receive switches before it go bender, expression
                    // and then Hold1.
                    stream_Write.Write(Sav_PCMS_OutputCtrl[i, j].RedamperSw);                                                 //1Byte
                }
            }

            // Matrix control records: 64 records in the same 4i + j order. Each record has one
            // Source and four destination groups. Each group is a destination, a sensitivity and
            // four switches numbered Partial1 to Partial4, giving 1 + 4 × 6 = 25 values.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Source);                                                     //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Dest1);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sens1);                                                      //1Byte
                    // Within group 1, the four switches follow Dest1 and Sens1. The same
                    // three-part pattern repeats for groups 2, 3 and 4 without any separator.
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw1Partial1);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw1Partial2);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw1Partial3);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw1Partial4);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Dest2);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sens2);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw2Partial1);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw2Partial2);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw2Partial3);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw2Partial4);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Dest3);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sens3);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw3Partial1);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw3Partial2);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw3Partial3);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw3Partial4);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Dest4);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sens4);                                                      //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw4Partial1);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw4Partial2);                                                //1Byte
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw4Partial3);                                                //1Byte
                    // Sw4Partial4 is value 25 and closes the PCM synth section. That section
                    // totals 10,464 Write calls.
                    stream_Write.Write(Sav_PCMS_MatrixCtrl[i, j].Sw4Partial4);                                                //1Byte
                }
            }

            //PRE/USER PCM Drum Kit
            for (int i = 0; i < 16; i++)
            {
                // PCM drum common records: 16 records of four values, the name first, then
                // PhraseNum, DrumKitLvl and CurrentPartial. Unlike the SuperNATURAL drum common
                // record, there is no AmbienceLvl.
                stream_Write.Write(Sav_PCMD_Common[i].ToneName);                                                              //12Byte
                stream_Write.Write(Sav_PCMD_Common[i].PhraseNum);                                                             //1Byte
                stream_Write.Write(Sav_PCMD_Common[i].DrumKitLvl);                                                            //1Byte
                // CurrentPartial is the last common value. The partial blocks that follow use 88
                // entries per kit.
                stream_Write.Write(Sav_PCMD_Common[i].CurrentPartial);                                                        //1Byte
            }

            // The drum partial common block is 16 kits by 88 entries, with j as the inner loop.
            // Record [i,j] is number 88i + j, so [1,0] is record 88 and the block holds 1,408
            // records. Sav_PCMD_PartialCommon must be at least 16 by 88.
            for (int i = 0; i < 16; i++)
            {
                // j runs 0 to 87, so kit i fills records 88i to 88i + 87.
                for (int j = 0; j < 88; j++)
                {
                    // PartialName opens each of the 1,408 records. If it is a string, it is
                    // length-prefixed, so the records have no fixed stride and a loader cannot
                    // find kit i, entry j by arithmetic. It has to read every record in order.
                    stream_Write.Write(Sav_PCMD_PartialCommon[i, j].PartialName);                                             //12Byte
                    stream_Write.Write(Sav_PCMD_PartialCommon[i, j].AssignType);                                              //1Byte
                    stream_Write.Write(Sav_PCMD_PartialCommon[i, j].MuteGroup);                                               //1Byte
                    stream_Write.Write(Sav_PCMD_PartialCommon[i, j].PartialEnvMode);                                          //1Byte
                    stream_Write.Write(Sav_PCMD_PartialCommon[i, j].PartialPBRange);                                          //1Byte
                    stream_Write.Write(Sav_PCMD_PartialCommon[i, j].RxExpression);                                            //1Byte
                    stream_Write.Write(Sav_PCMD_PartialCommon[i, j].RxHold1);                                                 //1Byte
                    stream_Write.Write(Sav_PCMD_PartialCommon[i, j].OneShotMode);                                             //1Byte
                    stream_Write.Write(Sav_PCMD_PartialCommon[i, j].PartialOutputAssign);                                     //1Byte
                    stream_Write.Write(Sav_PCMD_PartialCommon[i, j].PartialOutputLvl);                                        //1Byte
                    stream_Write.Write(Sav_PCMD_PartialCommon[i, j].PartialChorusSendLvl);                                    //1Byte
                    stream_Write.Write(Sav_PCMD_PartialCommon[i, j].PartialReverbSendLvl);                                    //1Byte
                    // WMT_VeloCtrl is value 13 and the last. The block totals 18,304 Write calls.
                    stream_Write.Write(Sav_PCMD_PartialCommon[i, j].WMT_VeloCtrl);                                            //1Byte
                }
            }

            // The drum wave block is three-dimensional: kit i, entry j, and k innermost. Record
            // [i,j,k] is number 352i + 4j + k, so [1,0,0] is record 352 and [0,87,3] is record
            // 351. 16 × 88 × 4 gives 5,632 records.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 88; j++)
                {
                    // k runs 0 to 3, so the four wave records of one [i,j] are adjacent in the
                    // file.
                    for (int k = 0; k < 4; k++)
                    {
                        // Each record has 19 values, so this block makes 5,632 × 19 = 107,008
                        // Write calls. That is the largest count of any block here and nearly half
                        // of all calls in the method.
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].WaveSw);                                                //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].WaveGroup);                                             //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].WaveNumL);                                              //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].WaveNumR);                                              //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].WaveGain);                                              //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].WaveTempoSync);                                         //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].FXMSw);                                                 //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].FXMColor);                                              //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].FXMDepth);                                              //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].WaveCoarseTune);                                        //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].WaveFineTune);                                          //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].WaveLvl);                                               //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].WavePan);                                               //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].WaveRandomPanSw);                                       //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].WaveAlterPanSw);                                        //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].VeloFadeUpper);                                         //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].VeloRangeUpper);                                        //1Byte
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].VeloRangeLower);                                        //1Byte
                        // VeloFadeLower is value 19. It closes a velocity four written in the same
                        // upper-before-lower order as the part and PMT records.
                        stream_Write.Write(Sav_PCMD_Wave_WMT[i, j, k].VeloFadeLower);                                         //1Byte
                    }
                }
            }

            // Drum pitch records: 1,408 records of 16 values. Coarse and fine tune and random
            // depth come first, then envelope depth and its three velocity values. Unlike PCM
            // synth pitch, there is no PitchKF or PitchEnvTimeKF.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 88; j++)
                {
                    // PartialCoarseTune is value 1. The envelope points start at value 8 with
                    // PitchEnvLvl0.
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PartialCoarseTune);                                               //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PartialFineTune);                                                 //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].RandomPitchDepth);                                                //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PitchEnvDepth);                                                   //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PitchEnvVSens);                                                   //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PitchEnvT1VSens);                                                 //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PitchEnvT4VSens);                                                 //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PitchEnvLvl0);                                                    //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PitchEnvLvl1);                                                    //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PitchEnvTime1);                                                   //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PitchEnvLvl2);                                                    //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PitchEnvTime2);                                                   //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PitchEnvLvl3);                                                    //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PitchEnvTime3);                                                   //1Byte
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PitchEnvLvl4);                                                    //1Byte
                    // The envelope points end with Time4 after the same Lvl0 to Lvl4 interleaving
                    // used by the synth pitch record. The block totals 22,528 Write calls.
                    stream_Write.Write(Sav_PCMD_Pitch[i, j].PitchEnvTime4);                                                   //1Byte
                }
            }

            // Drum TVF records: 1,408 records of 20 values. Type, cutoff and resonance come first,
            // then the cutoff and resonance velocity values, the envelope velocity curve and
            // sensitivity, and the two time sensitivities.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 88; j++)
                {
                    stream_Write.Write(Sav_PCMD_TVF[i, j].FilterType);                                                        //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].CutoffFreq);                                                        //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].Resonance);                                                         //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].CutoffVCurve);                                                      //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].CutoffVSens);                                                       //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].ResonanceVSens);                                                    //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvVCurve);                                                      //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvVSens);                                                       //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvT1VSens);                                                     //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvT4VSens);                                                     //1Byte
                    // TVFEnvDepth is value 11, after TVFEnvT4VSens and directly before the
                    // envelope points. That differs from the PCM synth TVF record, where depth
                    // precedes the envelope velocity curve.
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvDepth);                                                       //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvLvl0);                                                        //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvLvl1);                                                        //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvTime1);                                                       //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvLvl2);                                                        //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvTime2);                                                       //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvLvl3);                                                        //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvTime3);                                                       //1Byte
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvLvl4);                                                        //1Byte
                    // TVFEnvTime4 ends the record. The block totals 28,160 Write calls.
                    stream_Write.Write(Sav_PCMD_TVF[i, j].TVFEnvTime4);                                                       //1Byte
                }
            }

            // Drum TVA records: 1,408 records of 16 values. There are no bias values and no
            // TVAEnvTimeKF. RelativeLvl is value 7, between AlternatePanDepth and the time
            // sensitivities.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 88; j++)
                {
                    // PartialLvl, LvlVCurve and LvlVSens open the record in the same order as the
                    // PCM synth TVA record.
                    stream_Write.Write(Sav_PCMD_TVA[i, j].PartialLvl);                                                        //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].LvlVCurve);                                                         //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].LvlVSens);                                                          //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].PartialPan);                                                        //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].RandomPanDepth);                                                    //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].AlternatePanDepth);                                                 //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].RelativeLvl);                                                       //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].TVAEnvT1VSens);                                                     //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].TVAEnvT4VSens);                                                     //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].TVAEnvLvl1);                                                        //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].TVAEnvTime1);                                                       //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].TVAEnvLvl2);                                                        //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].TVAEnvTime2);                                                       //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].TVAEnvLvl3);                                                        //1Byte
                    stream_Write.Write(Sav_PCMD_TVA[i, j].TVAEnvTime3);                                                       //1Byte
                    // The envelope ends with Lvl1 to Lvl3 paired with times and a final Time4, the
                    // same shape as the PCM synth TVA record. This is the last drum value; the
                    // drum section totals 198,592 Write calls.
                    stream_Write.Write(Sav_PCMD_TVA[i, j].TVAEnvTime4);                                                       //1Byte
                }
            }

            //Master
            stream_Write.Write(Sav_MS_Common.MS_Sw);                                                                          //1Byte
            // MS_Sw, written just before, opens this single master record. Room type and size,
            // depth, and four ambience values follow, and ExtPartCtrlCh closes it, making nine
            // values.
            stream_Write.Write(Sav_MS_Common.RoomType);                                                                      //1Byte
            stream_Write.Write(Sav_MS_Common.RoomSize);                                                                       //1Byte
            stream_Write.Write(Sav_MS_Common.Depth);                                                                          //1Byte
            stream_Write.Write(Sav_MS_Common.AmbienceLvl);                                                                    //1Byte
            stream_Write.Write(Sav_MS_Common.AmbienceTime);                                                                   //1Byte
            stream_Write.Write(Sav_MS_Common.AmbienceDensity);                                                                //1Byte
            stream_Write.Write(Sav_MS_Common.AmbienceHFDamp);                                                                 //1Byte
            // ExtPartCtrlCh is the ninth master value. The per-part master records come directly
            // after it.
            stream_Write.Write(Sav_MS_Common.ExtPartCtrlCh);                                                                  //1Byte

            // This loop again runs over indexes 0 through 16, 17 records like the part block, so
            // Sav_MS_PartPara must hold at least 17 elements. Each record has four values: L_R,
            // F_B, width and ambience send level.
            for (int i = 0; i < 17; i++)
            {
                stream_Write.Write(Sav_MS_PartPara[i].PartL_R);                                                               //1Byte
                stream_Write.Write(Sav_MS_PartPara[i].PartF_B);                                                               //1Byte
                stream_Write.Write(Sav_MS_PartPara[i].PartWidth);                                                             //1Byte
                // PartAmbienceSendLvl is the fourth value. The loop makes 17 × 4 = 68 Write calls.
                stream_Write.Write(Sav_MS_PartPara[i].PartAmbienceSendLvl);                                                   //1Byte
            }

            //Comp/EQ
            stream_Write.Write(Sav_CompEQOutput.CompEQSw);                                                                    //1Byte
            // CompEQSw, written just before, is followed by six output assignments numbered 1 to
            // 6, seven values in all. The six matches the j < 6 bound of the per-part Comp/EQ
            // block written later.
            stream_Write.Write(Sav_CompEQOutput.CompEQ1OutputAssign);                                                         //1Byte
            stream_Write.Write(Sav_CompEQOutput.CompEQ2OutputAssign);                                                         //1Byte
            stream_Write.Write(Sav_CompEQOutput.CompEQ3OutputAssign);                                                         //1Byte
            stream_Write.Write(Sav_CompEQOutput.CompEQ4OutputAssign);                                                         //1Byte
            stream_Write.Write(Sav_CompEQOutput.CompEQ5OutputAssign);                                                         //1Byte
            // CompEQ6OutputAssign is the last output assignment. The chorus block follows
            // directly.
            stream_Write.Write(Sav_CompEQOutput.CompEQ6OutputAssign);                                                         //1Byte

            //Chorus
            stream_Write.Write(Sav_ChorusPara.Sw);                                                                            //1Byte
            // Sw, written just before, opens the chorus record. Type, level, output assign and
            // output select follow, then Para01 to Para14, making 19 values.
            stream_Write.Write(Sav_ChorusPara.Type);                                                                          //1Byte
            stream_Write.Write(Sav_ChorusPara.Lvl);                                                                           //1Byte
            stream_Write.Write(Sav_ChorusPara.OutputAssign);                                                                  //1Byte
            stream_Write.Write(Sav_ChorusPara.OutputSelect);                                                                  //1Byte
            stream_Write.Write(Sav_ChorusPara.Para01);                                                                        //1Byte
            stream_Write.Write(Sav_ChorusPara.Para02);                                                                        //1Byte
            stream_Write.Write(Sav_ChorusPara.Para03);                                                                        //1Byte
            stream_Write.Write(Sav_ChorusPara.Para04);                                                                        //1Byte
            stream_Write.Write(Sav_ChorusPara.Para05);                                                                        //1Byte
            stream_Write.Write(Sav_ChorusPara.Para06);                                                                        //1Byte
            stream_Write.Write(Sav_ChorusPara.Para07);                                                                        //1Byte
            stream_Write.Write(Sav_ChorusPara.Para08);                                                                        //1Byte
            stream_Write.Write(Sav_ChorusPara.Para09);                                                                        //1Byte
            stream_Write.Write(Sav_ChorusPara.Para10);                                                                        //1Byte
            stream_Write.Write(Sav_ChorusPara.Para11);                                                                        //1Byte
            stream_Write.Write(Sav_ChorusPara.Para12);                                                                        //1Byte
            stream_Write.Write(Sav_ChorusPara.Para13);                                                                        //1Byte
            // Para14 ends the chorus record. The reverb record that follows has no OutputSelect
            // and only eight numbered values, so the two blocks differ in length.
            stream_Write.Write(Sav_ChorusPara.Para14);                                                                        //1Byte
            
            //Reverb
            stream_Write.Write(Sav_ReverbPara.Sw);                                                                            //1Byte
            // Sw, written just before, opens the reverb record. Type, level and output assign
            // follow, then Para01 to Para08, making 12 values.
            stream_Write.Write(Sav_ReverbPara.Type);                                                                          //1Byte
            stream_Write.Write(Sav_ReverbPara.Lvl);                                                                           //1Byte
            stream_Write.Write(Sav_ReverbPara.OutputAssign);                                                                  //1Byte
            stream_Write.Write(Sav_ReverbPara.Para01);                                                                        //1Byte
            stream_Write.Write(Sav_ReverbPara.Para02);                                                                        //1Byte
            stream_Write.Write(Sav_ReverbPara.Para03);                                                                        //1Byte
            stream_Write.Write(Sav_ReverbPara.Para04);                                                                        //1Byte
            stream_Write.Write(Sav_ReverbPara.Para05);                                                                        //1Byte
            stream_Write.Write(Sav_ReverbPara.Para06);                                                                        //1Byte
            stream_Write.Write(Sav_ReverbPara.Para07);                                                                        //1Byte
            // Para08 is the last reverb value. The master EQ switch follows.
            stream_Write.Write(Sav_ReverbPara.Para08);                                                                        //1Byte

            //Master Equarizar
            stream_Write.Write(Sav_MasterEQPara.MasterEQSw);                                                                  //1Byte
            // MasterEQSw, written just before, is followed by the seven band values in the same
            // low, mid, high order as the part EQ group, making eight values.
            stream_Write.Write(Sav_MasterEQPara.EQ_LowFreq);                                                                  //1Byte
            stream_Write.Write(Sav_MasterEQPara.EQ_LowGain);                                                                  //1Byte
            stream_Write.Write(Sav_MasterEQPara.EQ_MidFreq);                                                                  //1Byte
            stream_Write.Write(Sav_MasterEQPara.EQ_MidGain);                                                                  //1Byte
            stream_Write.Write(Sav_MasterEQPara.EQ_MidQ);                                                                     //1Byte
            stream_Write.Write(Sav_MasterEQPara.EQ_HighFreq);                                                                 //1Byte
            // EQ_HighGain ends the master EQ. The per-part Comp/EQ block follows.
            stream_Write.Write(Sav_MasterEQPara.EQ_HighGain);                                                                 //1Byte

            // The per-part Comp/EQ block is 16 by 6 with j as the inner loop. Record [i,j] is
            // number 6i + j, so [2,5] is record 17, and the block holds 96 records. Sav_CompEQ
            // must be at least 16 by 6.
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    // Each record has 14 values: Comp_Sw and five compressor values, then EQ_Sw
                    // and seven band values in the same order as the other EQ groups. The block
                    // totals 1,344 Write calls.
                    stream_Write.Write(Sav_CompEQ[i, j].Comp_Sw);                                                             //1Byte
                    stream_Write.Write(Sav_CompEQ[i, j].AttackTime);                                                          //1Byte
                    stream_Write.Write(Sav_CompEQ[i, j].Release);                                                             //1Byte
                    stream_Write.Write(Sav_CompEQ[i, j].Threshold);                                                           //1Byte
                    stream_Write.Write(Sav_CompEQ[i, j].Ratio);                                                               //1Byte
                    stream_Write.Write(Sav_CompEQ[i, j].OutputGain);                                                          //1Byte
                    stream_Write.Write(Sav_CompEQ[i, j].EQ_Sw);                                                               //1Byte
                    stream_Write.Write(Sav_CompEQ[i, j].LowFreq);                                                             //1Byte
                    stream_Write.Write(Sav_CompEQ[i, j].LowGain);                                                             //1Byte
                    stream_Write.Write(Sav_CompEQ[i, j].MidFreq);                                                             //1Byte
                    stream_Write.Write(Sav_CompEQ[i, j].MidGain);                                                             //1Byte
                    stream_Write.Write(Sav_CompEQ[i, j].MidQ);                                                                //1Byte
                    stream_Write.Write(Sav_CompEQ[i, j].HighFreq);                                                            //1Byte
                    // HighGain is value 14. After j reaches 5, the next record belongs to index
                    // i+1.
                    stream_Write.Write(Sav_CompEQ[i, j].HighGain);                                                            //1Byte
                }
            }

            //MFX
            for (int i = 0; i < 16; i++)
            {
                // MFX records: 16 records of 43 values, one per index i. Switch, type and the
                // chorus and reverb sends come first, then Para01 to Para27 and four control
                // slots.
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Sw);                                                                    //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Type);                                                                  //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].ChorusSendLvl);                                                         //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].ReverbSendLvl);                                                         //1Byte
                // Para01 is value 5. The 27 numbered values are identified only by position, so
                // they must be read back in numeric order.
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para01);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para02);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para03);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para04);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para05);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para06);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para07);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para08);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para09);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para10);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para11);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para12);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para13);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para14);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para15);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para16);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para17);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para18);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para19);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para20);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para21);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para22);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para23);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para24);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para25);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para26);                                                                //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].Para27);                                                                //1Byte
                // The four control slots are written as source, destination, sensitivity triples,
                // slot 1 through 4. A loader must keep the triples together rather than reading
                // all sources first.
                stream_Write.Write(Sav_MFX_MFXCtrl[i].CtrlSource1);                                                           //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].CtrlDest1);                                                             //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].CtrlSens1);                                                             //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].CtrlSource2);                                                           //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].CtrlDest2);                                                             //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].CtrlSens2);                                                             //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].CtrlSource3);                                                           //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].CtrlDest3);                                                             //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].CtrlSens3);                                                             //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].CtrlSource4);                                                           //1Byte
                stream_Write.Write(Sav_MFX_MFXCtrl[i].CtrlDest4);                                                             //1Byte
                // CtrlSens4 is value 43 and ends the record. The MFX block totals 688 Write calls.
                stream_Write.Write(Sav_MFX_MFXCtrl[i].CtrlSens4);                                                             //1Byte
            }

            // Sav_VS_Slot has four elements written in index order. These are the last values in
            // the file.
            for (int i = 0; i < 4; i++)
            {
                // The overload follows the element type of Sav_VS_Slot. If the array holds fewer
                // than four elements, this throws after everything before it is already written.
                stream_Write.Write(Sav_VS_Slot[i]);                                                                           //1Byte
            }

            // Closing the FileStream flushes its buffered bytes to disk and releases the handle.
            // stream_Write is never closed separately, and skipping this call could leave data in
            // the buffer. No trailer, count or checksum follows, so the file ends right after the
            // four slot values.
            file_Write.Close();
        }
    }
}
