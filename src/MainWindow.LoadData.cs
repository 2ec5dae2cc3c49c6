/*
 * Loads the whole editor state from a save file. It reads the file into memory and decodes it
 * field by field with a BinaryReader into the Sav_ structures, then seeds the TempMFX_MFXCtrl,
 * TempChorus and TempReverb per-type caches from the loaded effect settings. The file is a flat
 * stream with no offsets or section markers: a header string and version byte, then system, studio
 * set, part, tone (SN-A, SN-S, SN-D, PCM synth, PCM drum), mastering, EQ and effect data, and, for
 * version 130 only, four slot strings. Tone and partial names are length-prefixed strings, so no
 * later block has a fixed position, and the read order here must match the writer exactly, one
 * field at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;


namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// ファイルからのデータLOAD
        /// </summary>
        /// <param name="Filename">ファイル名</param>
        private void LoadData(string Filename)
        {
            // The file is copied into a MemoryStream so the FileStream can be closed right after
            // the copy, and all parsing then works on memory. File.Open throws if the path is
            // missing or cannot be opened, and nothing in this method catches that.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // FileMode.Open never creates a file, and FileAccess.Read is enough here because the
            // loader only reads.
            System.IO.FileStream fs = System.IO.File.Open(Filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // CopyTo reads the source to its end in one call, so the whole file is in memory
            // before any field is decoded.
            fs.CopyTo(ms);
            // The file handle is not needed after the copy; every read below goes through the
            // MemoryStream.
            fs.Close();

            // The BinaryReader(Stream) constructor uses UTF-8, so every ReadString below decodes
            // UTF-8 text after its length prefix.
            System.IO.BinaryReader br = new System.IO.BinaryReader(ms);
            // CopyTo leaves the MemoryStream positioned at its end. Without this seek the first
            // ReadString would find no bytes and throw EndOfStreamException.
            ms.Seek(0, System.IO.SeekOrigin.Begin);

            // ReadString reads a 7-bit encoded length and then that many bytes. The expected
            // 17-character header takes 18 bytes, so in a valid file the version byte is at offset
            // 18. In a foreign file the first byte is taken as a length, so this call itself can
            // throw before the comparison below runs.
            string HeaderText = br.ReadString();
            // The version byte goes into the shared field before either check, so a rejected file
            // still leaves its byte in I7EditorSaveDataVersion. The field is tested again at the
            // end to decide whether the version 130 trailer is read.
            I7EditorSaveDataVersion = br.ReadByte();

            // On a header mismatch the method warns and returns before any Sav_ field is touched,
            // so the data already in the editor stays as it was.
            if (HeaderText != "INTEGRA-7DataFile")
            {
                // The message box is modal, so the return below runs only after the user dismisses
                // the warning.
                MessageBox.Show("This is not INTEGRA-7 Sound Editor's file !", "INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);
                // Both early exits close only the MemoryStream. The BinaryReader wraps that stream
                // and is not closed separately.
                ms.Close();
                return;
            }

            // Only 100 and 130 are accepted. Both use the same layout up to the reverb block, and
            // 130 only appends the four slot strings read at the end. Any other byte, for example
            // 120, gets the warning and leaves all Sav_ data unchanged.
            if (I7EditorSaveDataVersion != 100 && 
                I7EditorSaveDataVersion != 130)
            {
                // The text names ver 1.30 because 130 is the newest layout this reader knows.
                MessageBox.Show("This file is not compatible INTEGRA-7 Sound Editor ver 1.30.\n" +
                    "Please Download latest version of INTEGRA-7 Sound Editor", "INTEGRA-7 Sound Editor", MessageBoxButton.OK, MessageBoxImage.Warning);
                ms.Close();
                return;

            }

            // System
            Sav_SystemPara.MasterLvl = br.ReadByte();
            // The system block is 18 bytes: MasterTune is its only Int16 and every other field
            // takes one byte. ReadInt16 is little-endian, so the bytes F4 01 give 500. ReadBoolean
            // consumes one byte and turns any non-zero value into true.
            Sav_SystemPara.MasterTune = br.ReadInt16();
            Sav_SystemPara.MasterKeyShift = br.ReadByte();
            Sav_SystemPara.ClockSrc = br.ReadBoolean();
            Sav_SystemPara.SystemTempo = br.ReadByte();
            Sav_SystemPara.TempoAssignSrc = br.ReadBoolean();
            // StudioSetCtrlCh is a plain byte; the reader does not check its range, and whatever
            // the file holds is stored.
            Sav_SystemPara.StudioSetCtrlCh = br.ReadByte();
            Sav_SystemPara.RxProgChange = br.ReadBoolean();
            Sav_SystemPara.RxBankSel = br.ReadBoolean();
            Sav_SystemPara.SYS_2chOutMode = br.ReadBoolean();
            Sav_SystemPara.SYS_51chCenterSPSw = br.ReadBoolean();
            Sav_SystemPara.SYS_51chSubWooferSw = br.ReadBoolean();
            // The four system control sources are read in order 1 to 4, and only their position in
            // the stream ties each byte to its field.
            Sav_SystemPara.SystemCtrlSrc1 = br.ReadByte();
            Sav_SystemPara.SystemCtrlSrc2 = br.ReadByte();
            Sav_SystemPara.SystemCtrlSrc3 = br.ReadByte();
            Sav_SystemPara.SystemCtrlSrc4 = br.ReadByte();
            Sav_SystemPara.CtrlSrcSel = br.ReadBoolean();

            //Studio Set
            Sav_StudioSetPara.StudioSetName = br.ReadString();
            // The studio set block starts with the name string read just above. From here on each
            // field's offset depends on the length of that name and of every later string, which
            // is why the file can only be read front to back.
            Sav_StudioSetPara.SelectedPart = br.ReadByte();
            // SelectedPart, tempo, the CompEQ pair, the four tone control sources and PartSolo
            // take eight bytes before the mute flags.
            Sav_StudioSetPara.StudioSetTempo = br.ReadByte();
            Sav_StudioSetPara.CompEQPart = br.ReadByte();
            Sav_StudioSetPara.CompEQCurrent = br.ReadByte();
            Sav_StudioSetPara.ToneCtrlSrc1 = br.ReadByte();
            Sav_StudioSetPara.ToneCtrlSrc2 = br.ReadByte();
            Sav_StudioSetPara.ToneCtrlSrc3 = br.ReadByte();
            Sav_StudioSetPara.ToneCtrlSrc4 = br.ReadByte();
            Sav_StudioSetPara.PartSolo = br.ReadByte();
            // Seventeen mute flags follow, PartMute01 to PartMute16 and then PartMuteEX, one byte
            // each.
            Sav_StudioSetPara.PartMute01 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute02 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute03 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute04 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute05 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute06 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute07 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute08 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute09 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute10 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute11 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute12 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute13 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute14 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute15 = br.ReadBoolean();
            Sav_StudioSetPara.PartMute16 = br.ReadBoolean();
            Sav_StudioSetPara.PartMuteEX = br.ReadBoolean();
            // There are only sixteen phase lock flags, with no EX entry, so this run is one byte
            // shorter than the mute run above it.
            Sav_StudioSetPara.PhaseLock01 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock02 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock03 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock04 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock05 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock06 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock07 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock08 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock09 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock10 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock11 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock12 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock13 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock14 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock15 = br.ReadBoolean();
            Sav_StudioSetPara.PhaseLock16 = br.ReadBoolean();

            // Patch(1-16)
            for (int SelectedPart_i = 0; SelectedPart_i < 17; SelectedPart_i++)
            {
                // The part loop runs for indices 0 through 16, which is 17 passes, so Sav_PartPara
                // must have at least 17 elements. Each pass consumes 70 bytes: Tone_Tone is the
                // only Int16 and every other field is one byte. The whole part section is 17 × 70
                // = 1190 bytes.
                Sav_PartPara[SelectedPart_i].Tone_Type = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Tone_Bank = br.ReadByte();
                // Tone_Tone is read as an Int16, so the tone number can go past 255. Its two bytes
                // are little-endian, so 2C 01 gives 300.
                Sav_PartPara[SelectedPart_i].Tone_Tone = br.ReadInt16();
                Sav_PartPara[SelectedPart_i].LevelCh_Level = br.ReadByte();
                Sav_PartPara[SelectedPart_i].LevelCh_Pan = br.ReadByte();
                Sav_PartPara[SelectedPart_i].LevelCh_ChoSendLvl = br.ReadByte();
                Sav_PartPara[SelectedPart_i].LevelCh_RevSendLvl = br.ReadByte();
                // The five level and channel values are read in a fixed order: level, pan, chorus
                // send, reverb send, output assign.
                Sav_PartPara[SelectedPart_i].LevelCh_OutputAssign = br.ReadByte();

                // LevelCh_RxSw is read as a boolean, while the MonoPoly, LegatoSw and VoiceReserve
                // fields after RxCh are read as bytes.
                Sav_PartPara[SelectedPart_i].LevelCh_RxSw = br.ReadBoolean();
                Sav_PartPara[SelectedPart_i].LevelCh_RxCh = br.ReadByte();
                Sav_PartPara[SelectedPart_i].LevelCh_MonoPoly = br.ReadByte();
                // LegatoSw, and later Pitch_PortaSw, are read with ReadByte, so values above 1
                // survive the load. ReadBoolean also takes one byte, so changing the read type
                // keeps the layout, but a bool would fold every non-zero value into true.
                Sav_PartPara[SelectedPart_i].LevelCh_LegatoSw = br.ReadByte();
                Sav_PartPara[SelectedPart_i].LevelCh_VoiceReserve = br.ReadByte();
                Sav_PartPara[SelectedPart_i].EQ_Sw = br.ReadBoolean();
                Sav_PartPara[SelectedPart_i].EQ_LowFreq = br.ReadByte();
                Sav_PartPara[SelectedPart_i].EQ_LowGain = br.ReadByte();
                Sav_PartPara[SelectedPart_i].EQ_MidFreq = br.ReadByte();
                Sav_PartPara[SelectedPart_i].EQ_MidGain = br.ReadByte();
                Sav_PartPara[SelectedPart_i].EQ_MidQ = br.ReadByte();
                Sav_PartPara[SelectedPart_i].EQ_HighFreq = br.ReadByte();
                Sav_PartPara[SelectedPart_i].EQ_HighGain = br.ReadByte();
                // The key range is read upper fade, upper range, lower range, lower fade. The
                // velocity range that follows uses the same order, then comes VeloSensOffset, nine
                // bytes in all.
                Sav_PartPara[SelectedPart_i].Keyboard_KeyFadeUpper = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Keyboard_KeyRangeUpper = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Keyboard_KeyRangeLower = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Keyboard_KeyFadeLower = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Keyboard_VeloFadeUpper = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Keyboard_VeloRangeUpper = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Keyboard_VeloRangeLower = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Keyboard_VeloFadeLower = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Keyboard_VeloSensOffset = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Pitch_OctShift = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Pitch_CoarseTune = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Pitch_FineTune = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Pitch_BendRange = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Pitch_PortaSw = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Pitch_PortaTime = br.ReadByte();

                // Eight offset bytes follow: cutoff, resonance, attack, decay, release and the
                // three vibrato values.
                Sav_PartPara[SelectedPart_i].Offset_Cutoff = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Offset_Reso = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Offset_Attack = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Offset_Decay = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Offset_Release = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Offset_VibRate = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Offset_VibDepth = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Offset_VibDelay = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Scale_Type = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Scale_Key = br.ReadByte();
                // The twelve scale tune bytes run from C to B. Their order in the stream is the
                // only thing that maps each byte to its note.
                Sav_PartPara[SelectedPart_i].Scale_TuneC = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Scale_TuneCSharp = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Scale_TuneD = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Scale_TuneEFlat = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Scale_TuneE = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Scale_TuneF = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Scale_TuneFSharp = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Scale_TuneG = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Scale_TuneGSharp = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Scale_TuneA = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Scale_TuneBFlat = br.ReadByte();
                Sav_PartPara[SelectedPart_i].Scale_TuneB = br.ReadByte();
                // Ten MIDI receive switches are read as booleans, and the VeloCurve byte after
                // them ends the 70-byte part record.
                Sav_PartPara[SelectedPart_i].MIDI_RxProgChange = br.ReadBoolean();
                Sav_PartPara[SelectedPart_i].MIDI_RxBankSel = br.ReadBoolean();
                Sav_PartPara[SelectedPart_i].MIDI_RxPitchBend = br.ReadBoolean();
                Sav_PartPara[SelectedPart_i].MIDI_RxPolyKeyPress = br.ReadBoolean();
                Sav_PartPara[SelectedPart_i].MIDI_RxChPress = br.ReadBoolean();
                Sav_PartPara[SelectedPart_i].MIDI_RxModulation = br.ReadBoolean();
                Sav_PartPara[SelectedPart_i].MIDI_RxVolume = br.ReadBoolean();
                Sav_PartPara[SelectedPart_i].MIDI_RxPan = br.ReadBoolean();
                Sav_PartPara[SelectedPart_i].MIDI_RxExpression = br.ReadBoolean();
                Sav_PartPara[SelectedPart_i].MIDI_RxHold_1 = br.ReadBoolean();
                Sav_PartPara[SelectedPart_i].MIDI_VeloCurve = br.ReadByte();

            }

            //SNA
            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                // The SN-A section stores all 16 common records first and then all 16 instrument
                // records, so the file is grouped by section, not by tone. Each common record is a
                // name string followed by 14 one-byte fields, of which only MonoPoly is a boolean.
                Sav_SNA_Common[Tone_i].ToneName = br.ReadString();
                Sav_SNA_Common[Tone_i].ToneCategory = br.ReadByte();
                Sav_SNA_Common[Tone_i].PhraseNum = br.ReadByte();
                Sav_SNA_Common[Tone_i].PhraseOctShift = br.ReadByte();
                Sav_SNA_Common[Tone_i].ToneLvl = br.ReadByte();
                Sav_SNA_Common[Tone_i].MonoPoly = br.ReadBoolean();
                Sav_SNA_Common[Tone_i].OctShift = br.ReadByte();
                Sav_SNA_Common[Tone_i].CutoffOffset = br.ReadByte();
                Sav_SNA_Common[Tone_i].ResonanceOffset = br.ReadByte();
                Sav_SNA_Common[Tone_i].AttackOffset = br.ReadByte();
                Sav_SNA_Common[Tone_i].ReleaseOffset = br.ReadByte();
                Sav_SNA_Common[Tone_i].PortaTimeOffset = br.ReadByte();
                Sav_SNA_Common[Tone_i].VibratoRate = br.ReadByte();
                Sav_SNA_Common[Tone_i].VibratoDepth = br.ReadByte();
                Sav_SNA_Common[Tone_i].VibratoDelay = br.ReadByte();
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                // Each SN-A instrument record is 24 bytes (InstBank, Inst and Para01 to Para22,
                // all single bytes), so 384 bytes for the 16 tones. The effect Para fields further
                // down are Int16 instead.
                Sav_SNA_Inst[Tone_i].InstBank = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Inst = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para01 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para02 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para03 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para04 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para05 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para06 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para07 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para08 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para09 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para10 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para11 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para12 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para13 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para14 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para15 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para16 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para17 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para18 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para19 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para20 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para21 = br.ReadByte();
                Sav_SNA_Inst[Tone_i].Para22 = br.ReadByte();
            }

            //SNS
            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                // The SN-S common record is a name string plus 17 one-byte fields. RingSw,
                // UnisonSw, MonoPoly, LegatoSw, PortaSw and PortaMode are read as booleans, and
                // the rest as bytes.
                Sav_SNS_Common[Tone_i].ToneName = br.ReadString();
                Sav_SNS_Common[Tone_i].ToneCategory = br.ReadByte();
                Sav_SNS_Common[Tone_i].PhraseNum = br.ReadByte();
                Sav_SNS_Common[Tone_i].PhraseOctShift = br.ReadByte();
                Sav_SNS_Common[Tone_i].ToneLvl = br.ReadByte();
                Sav_SNS_Common[Tone_i].RingSw = br.ReadBoolean();
                Sav_SNS_Common[Tone_i].WaveShape = br.ReadByte();
                Sav_SNS_Common[Tone_i].AnalogFeel = br.ReadByte();
                Sav_SNS_Common[Tone_i].UnisonSw = br.ReadBoolean();
                Sav_SNS_Common[Tone_i].UnisonSize = br.ReadByte();
                Sav_SNS_Common[Tone_i].MonoPoly = br.ReadBoolean();
                Sav_SNS_Common[Tone_i].LegatoSw = br.ReadBoolean();
                Sav_SNS_Common[Tone_i].PortaSw = br.ReadBoolean();
                Sav_SNS_Common[Tone_i].PortaTime = br.ReadByte();
                Sav_SNS_Common[Tone_i].PortaMode = br.ReadBoolean();
                Sav_SNS_Common[Tone_i].OctShift = br.ReadByte();
                Sav_SNS_Common[Tone_i].PitchBendRangeDown = br.ReadByte();
                Sav_SNS_Common[Tone_i].PitchBendRangeUp = br.ReadByte();
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                // Each SN-S partial section is a 16 × 3 grid read tone by tone: tone 0 partials 0,
                // 1 and 2, then tone 1. Every OSC record comes before any Pitch record. An OSC
                // record is 10 bytes because WaveNum is an Int16, so 480 bytes for the section.
                for (int Partial_i = 0; Partial_i < 3; Partial_i++)
                {
                    Sav_SNS_OSC[Tone_i, Partial_i].PartialSw = br.ReadBoolean();
                    Sav_SNS_OSC[Tone_i, Partial_i].Wave = br.ReadByte();
                    Sav_SNS_OSC[Tone_i, Partial_i].WaveVariation = br.ReadByte();
                    // WaveNum is the only two-byte field in the SN-S partial data; every other
                    // field in these grids is one byte.
                    Sav_SNS_OSC[Tone_i, Partial_i].WaveNum = br.ReadInt16();
                    Sav_SNS_OSC[Tone_i, Partial_i].WaveGain = br.ReadByte();
                    Sav_SNS_OSC[Tone_i, Partial_i].PWMDepth = br.ReadByte();
                    Sav_SNS_OSC[Tone_i, Partial_i].PulseWidth = br.ReadByte();
                    Sav_SNS_OSC[Tone_i, Partial_i].PulseWidthShift = br.ReadByte();
                    Sav_SNS_OSC[Tone_i, Partial_i].SuperSawDetune = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Partial_i = 0; Partial_i < 3; Partial_i++)
                {
                    // The pitch records are 5 bytes each, so the 48 records take 240 bytes.
                    Sav_SNS_Pitch[Tone_i, Partial_i].OSCPitch = br.ReadByte();
                    Sav_SNS_Pitch[Tone_i, Partial_i].OSCDetune = br.ReadByte();
                    Sav_SNS_Pitch[Tone_i, Partial_i].PitchEnvAtkTime = br.ReadByte();
                    Sav_SNS_Pitch[Tone_i, Partial_i].PitchEnvDecayTime = br.ReadByte();
                    Sav_SNS_Pitch[Tone_i, Partial_i].PitchEnvDepth = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Partial_i = 0; Partial_i < 3; Partial_i++)
                {
                    // Filter records are 12 bytes: FilterMode is a byte and FilterSlope a boolean,
                    // followed by ten one-byte settings ending with HPFCutoff. The 48 records take
                    // 576 bytes.
                    Sav_SNS_Filter[Tone_i, Partial_i].FilterMode = br.ReadByte();
                    Sav_SNS_Filter[Tone_i, Partial_i].FilterSlope = br.ReadBoolean();
                    Sav_SNS_Filter[Tone_i, Partial_i].FilterCutoff = br.ReadByte();
                    Sav_SNS_Filter[Tone_i, Partial_i].FilterCutoffKF = br.ReadByte();
                    Sav_SNS_Filter[Tone_i, Partial_i].FilterEnvV_Sens = br.ReadByte();
                    Sav_SNS_Filter[Tone_i, Partial_i].FilterResonance = br.ReadByte();
                    Sav_SNS_Filter[Tone_i, Partial_i].FilterEnvAttack = br.ReadByte();
                    Sav_SNS_Filter[Tone_i, Partial_i].FilterEnvDecay = br.ReadByte();
                    Sav_SNS_Filter[Tone_i, Partial_i].FilterEnvSustain = br.ReadByte();
                    Sav_SNS_Filter[Tone_i, Partial_i].FilterEnvRelease = br.ReadByte();
                    Sav_SNS_Filter[Tone_i, Partial_i].FilterEnvDepth = br.ReadByte();
                    Sav_SNS_Filter[Tone_i, Partial_i].HPFCutoff = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Partial_i = 0; Partial_i < 3; Partial_i++)
                {
                    // AMP records are eight single bytes: level, velocity sensitivity, pan, key
                    // follow and the four envelope stages. The section is 384 bytes.
                    Sav_SNS_AMP[Tone_i, Partial_i].AMPLvl = br.ReadByte();
                    Sav_SNS_AMP[Tone_i, Partial_i].AMPLvlV_Sens = br.ReadByte();
                    Sav_SNS_AMP[Tone_i, Partial_i].AMPPan = br.ReadByte();
                    Sav_SNS_AMP[Tone_i, Partial_i].AMPLvlKeyFollow = br.ReadByte();
                    Sav_SNS_AMP[Tone_i, Partial_i].AMPEnvAttack = br.ReadByte();
                    Sav_SNS_AMP[Tone_i, Partial_i].AMPEnvDecay = br.ReadByte();
                    Sav_SNS_AMP[Tone_i, Partial_i].AMPEnvSustain = br.ReadByte();
                    Sav_SNS_AMP[Tone_i, Partial_i].AMPEnvRelease = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Partial_i = 0; Partial_i < 3; Partial_i++)
                {
                    // LFO records are 10 bytes, with LFOTempoSyncSw and LFOKeyTrigger read as
                    // booleans, so the section is 480 bytes.
                    Sav_SNS_LFO[Tone_i, Partial_i].LFOShape = br.ReadByte();
                    Sav_SNS_LFO[Tone_i, Partial_i].LFORate = br.ReadByte();
                    Sav_SNS_LFO[Tone_i, Partial_i].LFOTempoSyncSw = br.ReadBoolean();
                    Sav_SNS_LFO[Tone_i, Partial_i].LFOTempoSyncNote = br.ReadByte();
                    Sav_SNS_LFO[Tone_i, Partial_i].LFOFadeTime = br.ReadByte();
                    Sav_SNS_LFO[Tone_i, Partial_i].LFOKeyTrigger = br.ReadBoolean();
                    Sav_SNS_LFO[Tone_i, Partial_i].LFOPitchDepth = br.ReadByte();
                    Sav_SNS_LFO[Tone_i, Partial_i].LFOFilterDepth = br.ReadByte();
                    Sav_SNS_LFO[Tone_i, Partial_i].LFOAMPDepth = br.ReadByte();
                    Sav_SNS_LFO[Tone_i, Partial_i].LFOPanDepth = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Partial_i = 0; Partial_i < 3; Partial_i++)
                {
                    // Mod LFO records are 11 bytes and also carry the two aftertouch sensitivities
                    // at the end. Only ModLFOTempoSyncSw is a boolean, and the section is 528
                    // bytes.
                    Sav_SNS_ModLFO_AT[Tone_i, Partial_i].ModLFOShape = br.ReadByte();
                    Sav_SNS_ModLFO_AT[Tone_i, Partial_i].ModLFORate = br.ReadByte();
                    Sav_SNS_ModLFO_AT[Tone_i, Partial_i].ModLFOTempoSyncSw = br.ReadBoolean();
                    Sav_SNS_ModLFO_AT[Tone_i, Partial_i].ModLFOTempoSyncNote = br.ReadByte();
                    Sav_SNS_ModLFO_AT[Tone_i, Partial_i].ModLFOPitchDepth = br.ReadByte();
                    Sav_SNS_ModLFO_AT[Tone_i, Partial_i].ModLFOFilterDepth = br.ReadByte();
                    Sav_SNS_ModLFO_AT[Tone_i, Partial_i].ModLFOAMPDepth = br.ReadByte();
                    Sav_SNS_ModLFO_AT[Tone_i, Partial_i].ModLFOPanDepth = br.ReadByte();
                    Sav_SNS_ModLFO_AT[Tone_i, Partial_i].ModLFORateCtrl = br.ReadByte();
                    Sav_SNS_ModLFO_AT[Tone_i, Partial_i].CutoffATSens = br.ReadByte();
                    Sav_SNS_ModLFO_AT[Tone_i, Partial_i].LevelATSens = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                {
                    // The miscellaneous settings are per tone, not per partial. The inner braces
                    // form a plain block with no loop, so there are 16 records of 6 bytes, ending
                    // with the ChromaticPorta boolean.
                    Sav_SNS_MISC[Tone_i].AtkTimeIntervalSens = br.ReadByte();
                    Sav_SNS_MISC[Tone_i].ReleaseTimeIntervalSens = br.ReadByte();
                    Sav_SNS_MISC[Tone_i].PortaTimeIntervalSens = br.ReadByte();
                    Sav_SNS_MISC[Tone_i].EnvLoopMode = br.ReadByte();
                    Sav_SNS_MISC[Tone_i].EnvLoopSyncNote = br.ReadByte();
                    Sav_SNS_MISC[Tone_i].ChromaticPorta = br.ReadBoolean();
                }
            }

            //SND
            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                // The SN-D common record is a name string plus four bytes. Unlike SN-A and SN-S it
                // has no category or phrase octave field.
                Sav_SND_Common[Tone_i].ToneName = br.ReadString();
                Sav_SND_Common[Tone_i].PhraseNum = br.ReadByte();
                Sav_SND_Common[Tone_i].DrumKitLvl = br.ReadByte();
                Sav_SND_Common[Tone_i].AmbienceLvl = br.ReadByte();
                Sav_SND_Common[Tone_i].CurrentPartial = br.ReadByte();
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Key_i = 0; Key_i < 62; Key_i++)
                {
                    // Each SN-D tone has 62 key records of 14 one-byte fields: 868 bytes per tone
                    // and 13888 bytes for all 16. A key's fields are contiguous, and key 0 of tone
                    // 1 follows key 61 of tone 0.
                    Sav_SND_Inst[Tone_i, Key_i].InstBank = br.ReadByte();
                    Sav_SND_Inst[Tone_i, Key_i].Inst = br.ReadByte();
                    Sav_SND_Inst[Tone_i, Key_i].Lvl = br.ReadByte();
                    Sav_SND_Inst[Tone_i, Key_i].Pan = br.ReadByte();
                    Sav_SND_Inst[Tone_i, Key_i].ChorusSendLvl = br.ReadByte();
                    Sav_SND_Inst[Tone_i, Key_i].ReverbSendLvl = br.ReadByte();
                    Sav_SND_Inst[Tone_i, Key_i].Tune = br.ReadByte();
                    Sav_SND_Inst[Tone_i, Key_i].Attack = br.ReadByte();
                    Sav_SND_Inst[Tone_i, Key_i].Decay = br.ReadByte();
                    Sav_SND_Inst[Tone_i, Key_i].Brilliance = br.ReadByte();
                    Sav_SND_Inst[Tone_i, Key_i].Variation = br.ReadByte();
                    Sav_SND_Inst[Tone_i, Key_i].DynamicRange = br.ReadByte();
                    Sav_SND_Inst[Tone_i, Key_i].StereoWidth = br.ReadByte();
                    Sav_SND_Inst[Tone_i, Key_i].OutputAssign = br.ReadByte();
                }
            }

            //PCMS
            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                // The PCM synth common record is a name string plus 33 one-byte fields. Seven of
                // them, from MonoPoly to PortaStart, form a contiguous run of booleans that must
                // keep this order.
                Sav_PCMS_Common[Tone_i].ToneName = br.ReadString();
                Sav_PCMS_Common[Tone_i].ToneCategory = br.ReadByte();
                Sav_PCMS_Common[Tone_i].PhraseNum = br.ReadByte();
                Sav_PCMS_Common[Tone_i].PhraseOctShift = br.ReadByte();
                Sav_PCMS_Common[Tone_i].ToneLvl = br.ReadByte();
                Sav_PCMS_Common[Tone_i].TonePan = br.ReadByte();
                // TonePriority is read as a boolean, so it holds only two states after loading.
                Sav_PCMS_Common[Tone_i].TonePriority = br.ReadBoolean();
                Sav_PCMS_Common[Tone_i].OctShift = br.ReadByte();
                Sav_PCMS_Common[Tone_i].ToneCoarseTune = br.ReadByte();
                Sav_PCMS_Common[Tone_i].ToneFineTune = br.ReadByte();
                Sav_PCMS_Common[Tone_i].StretchTuneDepth = br.ReadByte();
                Sav_PCMS_Common[Tone_i].AnalogFeel = br.ReadByte();
                Sav_PCMS_Common[Tone_i].CutoffOffset = br.ReadByte();
                Sav_PCMS_Common[Tone_i].ResonanceOffset = br.ReadByte();
                Sav_PCMS_Common[Tone_i].AttackTimeOffset = br.ReadByte();
                Sav_PCMS_Common[Tone_i].ReleaseTimeOffset = br.ReadByte();
                Sav_PCMS_Common[Tone_i].VelocitySensOffset = br.ReadByte();
                Sav_PCMS_Common[Tone_i].MonoPoly = br.ReadBoolean();
                Sav_PCMS_Common[Tone_i].LegatoSw = br.ReadBoolean();
                Sav_PCMS_Common[Tone_i].LegatoRetrigger = br.ReadBoolean();
                Sav_PCMS_Common[Tone_i].PortaSw = br.ReadBoolean();
                Sav_PCMS_Common[Tone_i].PortaMode = br.ReadBoolean();
                Sav_PCMS_Common[Tone_i].PortaType = br.ReadBoolean();
                Sav_PCMS_Common[Tone_i].PortaStart = br.ReadBoolean();
                Sav_PCMS_Common[Tone_i].PortaTime = br.ReadByte();
                // The four PMT structure and booster bytes are read in the pairs 1-2 and 3-4, then
                // VeloCtrl and the CtrlSw boolean.
                Sav_PCMS_Common[Tone_i].PMT_StructureType12 = br.ReadByte();
                Sav_PCMS_Common[Tone_i].PMT_StructureType34 = br.ReadByte();
                Sav_PCMS_Common[Tone_i].PMT_Booster12 = br.ReadByte();
                Sav_PCMS_Common[Tone_i].PMT_Booster34 = br.ReadByte();
                Sav_PCMS_Common[Tone_i].PMT_VeloCtrl = br.ReadByte();
                Sav_PCMS_Common[Tone_i].PMT_CtrlSw = br.ReadBoolean();
                Sav_PCMS_Common[Tone_i].Pitch_BendRangeDown = br.ReadByte();
                Sav_PCMS_Common[Tone_i].Pitch_BendRangeUp = br.ReadByte();
                // LFO_Current is a byte stored with the tone. It is the last field of the common
                // record.
                Sav_PCMS_Common[Tone_i].LFO_Current = br.ReadByte();
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                // PCM synth tones have four partials, so each of its grids has 16 × 4 = 64
                // records. A wave record is 13 bytes because WaveNumL and WaveNumR are both Int16,
                // so the section takes 832 bytes.
                for (int Partial_i = 0; Partial_i < 4; Partial_i++)
                {
                    Sav_PCMS_Wave[Tone_i, Partial_i].PartialSw = br.ReadBoolean();
                    Sav_PCMS_Wave[Tone_i, Partial_i].WaveGroup = br.ReadByte();
                    Sav_PCMS_Wave[Tone_i, Partial_i].WaveNumL = br.ReadInt16();
                    Sav_PCMS_Wave[Tone_i, Partial_i].WaveNumR = br.ReadInt16();
                    Sav_PCMS_Wave[Tone_i, Partial_i].WaveGain = br.ReadByte();
                    // WaveTempoSync and FXMSw are booleans that sit between byte fields, and the
                    // FXM color and depth follow as bytes.
                    Sav_PCMS_Wave[Tone_i, Partial_i].WaveTempoSync = br.ReadBoolean();
                    Sav_PCMS_Wave[Tone_i, Partial_i].FXMSw = br.ReadBoolean();
                    Sav_PCMS_Wave[Tone_i, Partial_i].FXMColor = br.ReadByte();
                    Sav_PCMS_Wave[Tone_i, Partial_i].FXMDepth = br.ReadByte();
                    Sav_PCMS_Wave[Tone_i, Partial_i].PartialDelayMode = br.ReadByte();
                    Sav_PCMS_Wave[Tone_i, Partial_i].PartialDelayTime = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Partial_i = 0; Partial_i < 4; Partial_i++)
                {
                    // PMT records are 8 bytes: the four key bytes (upper fade, upper range, lower
                    // range, lower fade) and then the same four for velocity. The section is 512
                    // bytes.
                    Sav_PCMS_PMT[Tone_i, Partial_i].KeyFadeUpper = br.ReadByte();
                    Sav_PCMS_PMT[Tone_i, Partial_i].KeyRangeUpper = br.ReadByte();
                    Sav_PCMS_PMT[Tone_i, Partial_i].KeyRangeLower = br.ReadByte();
                    Sav_PCMS_PMT[Tone_i, Partial_i].KeyFadeLower = br.ReadByte();
                    Sav_PCMS_PMT[Tone_i, Partial_i].VeloFadeUpper = br.ReadByte();
                    Sav_PCMS_PMT[Tone_i, Partial_i].VeloRangeUpper = br.ReadByte();
                    Sav_PCMS_PMT[Tone_i, Partial_i].VeloRangeLower = br.ReadByte();
                    Sav_PCMS_PMT[Tone_i, Partial_i].VeloFadeLower = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Partial_i = 0; Partial_i < 4; Partial_i++)
                {
                    // Pitch records are 18 bytes. The envelope fields interleave Lvl0, Lvl1,
                    // Time1, Lvl2, Time2 up to Lvl4, Time4, which is five levels and four times.
                    // The section is 1152 bytes.
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PartialCoarseTune = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PartialFineTune = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].RandomPitchDepth = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchKF = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvDepth = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvVSens = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvT1VSens = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvT4VSens = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvTimeKF = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvLvl0 = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvLvl1 = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvTime1 = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvLvl2 = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvTime2 = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvLvl3 = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvTime3 = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvLvl4 = br.ReadByte();
                    Sav_PCMS_Pitch[Tone_i, Partial_i].PitchEnvTime4 = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Partial_i = 0; Partial_i < 4; Partial_i++)
                {
                    // TVF records are 22 bytes. TVFEnvDepth comes before TVFEnvVCurve here, and
                    // the envelope has the same five-level, four-time interleave as the pitch
                    // record. The section is 1408 bytes.
                    Sav_PCMS_TVF[Tone_i, Partial_i].FilterType = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].CutoffFreq = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].Resonance = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].CutoffKF = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].CutoffVCurve = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].CutoffVSens = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].ResonanceVSens = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvDepth = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvVCurve = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvVSens = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvT1VSens = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvT4VSens = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvTimeKF = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvLvl0 = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvLvl1 = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvTime1 = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvLvl2 = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvTime2 = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvLvl3 = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvTime3 = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvLvl4 = br.ReadByte();
                    Sav_PCMS_TVF[Tone_i, Partial_i].TVFEnvTime4 = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Partial_i = 0; Partial_i < 4; Partial_i++)
                {
                    // TVA records are 20 bytes. The envelope has only Lvl1 to Lvl3 with Time1 to
                    // Time4, so Time4 follows Lvl3 directly and there is no Lvl0 or Lvl4 to read.
                    // The section is 1280 bytes.
                    Sav_PCMS_TVA[Tone_i, Partial_i].PartialLvl = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].LvlVCurve = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].LvlVSens = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].BiasLvl = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].BiasPosition = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].BiasDirection = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].PartialPan = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].PanKF = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].RandomPanDepth = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].AlternatePanDepth = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].TVAEnvT1VSens = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].TVAEnvT4VSens = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].TVAEnvTimeKF = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].TVAEnvLvl1 = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].TVAEnvTime1 = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].TVAEnvLvl2 = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].TVAEnvTime2 = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].TVAEnvLvl3 = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].TVAEnvTime3 = br.ReadByte();
                    Sav_PCMS_TVA[Tone_i, Partial_i].TVAEnvTime4 = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Partial_i = 0; Partial_i < 4; Partial_i++)
                {
                    // Each partial has two LFOs. The innermost loop puts LFO 0 and LFO 1 of one
                    // partial next to each other, so there are 128 records of 13 bytes, with
                    // KeyTrigger the only boolean, for 1664 bytes.
                    for (int LFO_i = 0; LFO_i < 2; LFO_i++)
                    {
                        Sav_PCMS_LFO[Tone_i, Partial_i, LFO_i].Waveform = br.ReadByte();
                        Sav_PCMS_LFO[Tone_i, Partial_i, LFO_i].Rate = br.ReadByte();
                        Sav_PCMS_LFO[Tone_i, Partial_i, LFO_i].RateDetune = br.ReadByte();
                        Sav_PCMS_LFO[Tone_i, Partial_i, LFO_i].Offset = br.ReadByte();
                        Sav_PCMS_LFO[Tone_i, Partial_i, LFO_i].DelayTime = br.ReadByte();
                        Sav_PCMS_LFO[Tone_i, Partial_i, LFO_i].DelayTimeKF = br.ReadByte();
                        Sav_PCMS_LFO[Tone_i, Partial_i, LFO_i].FadeMode = br.ReadByte();
                        Sav_PCMS_LFO[Tone_i, Partial_i, LFO_i].FadeTime = br.ReadByte();
                        Sav_PCMS_LFO[Tone_i, Partial_i, LFO_i].KeyTrigger = br.ReadBoolean();
                        Sav_PCMS_LFO[Tone_i, Partial_i, LFO_i].PitchDepth = br.ReadByte();
                        Sav_PCMS_LFO[Tone_i, Partial_i, LFO_i].TVFDepth = br.ReadByte();
                        Sav_PCMS_LFO[Tone_i, Partial_i, LFO_i].TVADepth = br.ReadByte();
                        Sav_PCMS_LFO[Tone_i, Partial_i, LFO_i].PanDepth = br.ReadByte();
                    }
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Partial_i = 0; Partial_i < 4; Partial_i++)
                {
                    // Step LFO records are the StepType boolean plus sixteen step bytes, 17 bytes
                    // each and 1088 bytes for the grid.
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].StepType = br.ReadBoolean();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step01 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step02 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step03 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step04 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step05 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step06 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step07 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step08 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step09 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step10 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step11 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step12 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step13 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step14 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step15 = br.ReadByte();
                    Sav_PCMS_StepLFO[Tone_i, Partial_i].Step16 = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Partial_i = 0; Partial_i < 4; Partial_i++)
                {
                    // Output control records are three level bytes followed by five booleans
                    // (EnvMode to RedamperSw), 8 bytes each.
                    Sav_PCMS_OutputCtrl[Tone_i, Partial_i].OutputLvl = br.ReadByte();
                    Sav_PCMS_OutputCtrl[Tone_i, Partial_i].ChorusSendLvl = br.ReadByte();
                    Sav_PCMS_OutputCtrl[Tone_i, Partial_i].ReverbSendLvl = br.ReadByte();
                    Sav_PCMS_OutputCtrl[Tone_i, Partial_i].EnvMode = br.ReadBoolean();
                    Sav_PCMS_OutputCtrl[Tone_i, Partial_i].RxBender = br.ReadBoolean();
                    Sav_PCMS_OutputCtrl[Tone_i, Partial_i].RxExpression = br.ReadBoolean();
                    Sav_PCMS_OutputCtrl[Tone_i, Partial_i].RxHold1 = br.ReadBoolean();
                    Sav_PCMS_OutputCtrl[Tone_i, Partial_i].RedamperSw = br.ReadBoolean();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Partial_i = 0; Partial_i < 4; Partial_i++)
                {
                    // Matrix control records are 25 bytes: one Source byte, then four groups, each
                    // a destination, a sensitivity and four per-partial switch bytes. The section
                    // is 1600 bytes.
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Source = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Dest1 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sens1 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw1Partial1 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw1Partial2 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw1Partial3 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw1Partial4 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Dest2 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sens2 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw2Partial1 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw2Partial2 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw2Partial3 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw2Partial4 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Dest3 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sens3 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw3Partial1 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw3Partial2 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw3Partial3 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw3Partial4 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Dest4 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sens4 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw4Partial1 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw4Partial2 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw4Partial3 = br.ReadByte();
                    Sav_PCMS_MatrixCtrl[Tone_i, Partial_i].Sw4Partial4 = br.ReadByte();
                }
            }

            //PCMD
            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                // The PCM drum common record is a name string plus three bytes.
                Sav_PCMD_Common[Tone_i].ToneName = br.ReadString();
                Sav_PCMD_Common[Tone_i].PhraseNum = br.ReadByte();
                Sav_PCMD_Common[Tone_i].DrumKitLvl = br.ReadByte();
                Sav_PCMD_Common[Tone_i].CurrentPartial = br.ReadByte();
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Key_i = 0; Key_i < 88; Key_i++)
                {
                    // Each drum tone has 88 key records, 1408 in all. Each record starts with a
                    // PartialName string and then 12 one-byte fields, so the size of this block
                    // depends on every partial name stored.
                    Sav_PCMD_PartialCommon[Tone_i, Key_i].PartialName = br.ReadString();
                    // AssignType, PartialEnvMode, RxExpression, RxHold1 and OneShotMode are
                    // booleans. MuteGroup, PBRange and the output fields are bytes.
                    Sav_PCMD_PartialCommon[Tone_i, Key_i].AssignType = br.ReadBoolean();
                    Sav_PCMD_PartialCommon[Tone_i, Key_i].MuteGroup = br.ReadByte();
                    Sav_PCMD_PartialCommon[Tone_i, Key_i].PartialEnvMode = br.ReadBoolean();
                    Sav_PCMD_PartialCommon[Tone_i, Key_i].PartialPBRange = br.ReadByte();
                    Sav_PCMD_PartialCommon[Tone_i, Key_i].RxExpression = br.ReadBoolean();
                    Sav_PCMD_PartialCommon[Tone_i, Key_i].RxHold1 = br.ReadBoolean();
                    Sav_PCMD_PartialCommon[Tone_i, Key_i].OneShotMode = br.ReadBoolean();
                    Sav_PCMD_PartialCommon[Tone_i, Key_i].PartialOutputAssign = br.ReadByte();
                    Sav_PCMD_PartialCommon[Tone_i, Key_i].PartialOutputLvl = br.ReadByte();
                    Sav_PCMD_PartialCommon[Tone_i, Key_i].PartialChorusSendLvl = br.ReadByte();
                    Sav_PCMD_PartialCommon[Tone_i, Key_i].PartialReverbSendLvl = br.ReadByte();
                    Sav_PCMD_PartialCommon[Tone_i, Key_i].WMT_VeloCtrl = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Key_i = 0; Key_i < 88; Key_i++)
                {
                    for (int Partial_i = 0; Partial_i < 4; Partial_i++)
                    {
                        // The wave grid is three levels deep: tone, key, then four waves, so the
                        // four waves of one key are contiguous. There are 5632 records of 21 bytes
                        // each, 118272 bytes, by far the largest block in the file.
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].WaveSw = br.ReadBoolean();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].WaveGroup = br.ReadByte();
                        // WaveNumL and WaveNumR are Int16 as in the PCM synth wave record, but
                        // this record adds tune, level and pan fields and the velocity range.
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].WaveNumL = br.ReadInt16();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].WaveNumR = br.ReadInt16();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].WaveGain = br.ReadByte();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].WaveTempoSync = br.ReadBoolean();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].FXMSw = br.ReadBoolean();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].FXMColor = br.ReadByte();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].FXMDepth = br.ReadByte();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].WaveCoarseTune = br.ReadByte();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].WaveFineTune = br.ReadByte();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].WaveLvl = br.ReadByte();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].WavePan = br.ReadByte();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].WaveRandomPanSw = br.ReadBoolean();
                        // WaveRandomPanSw is read as a boolean, but WaveAlterPanSw is read as a
                        // byte, so it keeps values above 1.
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].WaveAlterPanSw = br.ReadByte();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].VeloFadeUpper = br.ReadByte();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].VeloRangeUpper = br.ReadByte();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].VeloRangeLower = br.ReadByte();
                        Sav_PCMD_Wave_WMT[Tone_i, Key_i, Partial_i].VeloFadeLower = br.ReadByte();
                    }
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Key_i = 0; Key_i < 88; Key_i++)
                {
                    // Drum pitch records are 16 bytes. Compared with the PCM synth pitch record
                    // they have no PitchKF or PitchEnvTimeKF, so the two layouts cannot share a
                    // reader. The grid is 22528 bytes.
                    Sav_PCMD_Pitch[Tone_i, Key_i].PartialCoarseTune = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PartialFineTune = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].RandomPitchDepth = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PitchEnvDepth = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PitchEnvVSens = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PitchEnvT1VSens = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PitchEnvT4VSens = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PitchEnvLvl0 = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PitchEnvLvl1 = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PitchEnvTime1 = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PitchEnvLvl2 = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PitchEnvTime2 = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PitchEnvLvl3 = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PitchEnvTime3 = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PitchEnvLvl4 = br.ReadByte();
                    Sav_PCMD_Pitch[Tone_i, Key_i].PitchEnvTime4 = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Key_i = 0; Key_i < 88; Key_i++)
                {
                    // Drum TVF records are 20 bytes and have no CutoffKF or TVFEnvTimeKF. Here
                    // TVFEnvDepth comes after TVFEnvT4VSens rather than before the velocity curve
                    // as in the PCM synth layout.
                    Sav_PCMD_TVF[Tone_i, Key_i].FilterType = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].CutoffFreq = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].Resonance = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].CutoffVCurve = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].CutoffVSens = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].ResonanceVSens = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvVCurve = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvVSens = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvT1VSens = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvT4VSens = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvDepth = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvLvl0 = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvLvl1 = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvTime1 = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvLvl2 = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvTime2 = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvLvl3 = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvTime3 = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvLvl4 = br.ReadByte();
                    Sav_PCMD_TVF[Tone_i, Key_i].TVFEnvTime4 = br.ReadByte();
                }
            }

            for (int Tone_i = 0; Tone_i < 16; Tone_i++)
            {
                for (int Key_i = 0; Key_i < 88; Key_i++)
                {
                    // Drum TVA records are 16 bytes: they add RelativeLvl and drop the bias and
                    // pan key-follow fields. As in the PCM synth record, the envelope ends Lvl3,
                    // Time3, Time4.
                    Sav_PCMD_TVA[Tone_i, Key_i].PartialLvl = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].LvlVCurve = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].LvlVSens = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].PartialPan = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].RandomPanDepth = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].AlternatePanDepth = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].RelativeLvl = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].TVAEnvT1VSens = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].TVAEnvT4VSens = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].TVAEnvLvl1 = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].TVAEnvTime1 = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].TVAEnvLvl2 = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].TVAEnvTime2 = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].TVAEnvLvl3 = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].TVAEnvTime3 = br.ReadByte();
                    Sav_PCMD_TVA[Tone_i, Key_i].TVAEnvTime4 = br.ReadByte();
                }
            }

            //Mastering
            Sav_MS_Common.MS_Sw = br.ReadBoolean();
            // The mastering common data is the MS_Sw boolean plus eight bytes, nine bytes in all.
            Sav_MS_Common.RoomType = br.ReadByte();
            Sav_MS_Common.RoomSize = br.ReadByte();
            Sav_MS_Common.Depth = br.ReadByte();
            Sav_MS_Common.AmbienceLvl = br.ReadByte();
            Sav_MS_Common.AmbienceTime = br.ReadByte();
            Sav_MS_Common.AmbienceDensity = br.ReadByte();
            Sav_MS_Common.AmbienceHFDamp = br.ReadByte();
            Sav_MS_Common.ExtPartCtrlCh = br.ReadByte();

            // Like the part loop, this runs 17 times (indices 0 to 16), so Sav_MS_PartPara needs
            // 17 elements. Each entry is 4 bytes, so the loop reads 68 bytes.
            for (int Tone_i = 0; Tone_i < 17; Tone_i++)
            {
                Sav_MS_PartPara[Tone_i].PartL_R = br.ReadByte();
                Sav_MS_PartPara[Tone_i].PartF_B = br.ReadByte();
                Sav_MS_PartPara[Tone_i].PartWidth = br.ReadByte();
                Sav_MS_PartPara[Tone_i].PartAmbienceSendLvl = br.ReadByte();
            }

            // EQ
            Sav_CompEQOutput.CompEQSw = br.ReadBoolean();
            // After the CompEQSw boolean come six output assign bytes, numbered 1 to 6, which
            // matches the six units per set read in the comp EQ loop further down.
            Sav_CompEQOutput.CompEQ1OutputAssign = br.ReadByte();
            Sav_CompEQOutput.CompEQ2OutputAssign = br.ReadByte();
            Sav_CompEQOutput.CompEQ3OutputAssign = br.ReadByte();
            Sav_CompEQOutput.CompEQ4OutputAssign = br.ReadByte();
            Sav_CompEQOutput.CompEQ5OutputAssign = br.ReadByte();
            Sav_CompEQOutput.CompEQ6OutputAssign = br.ReadByte();

            // 共通
            Sav_ChorusPara.Sw = br.ReadBoolean();
            // The chorus block is 33 bytes: the Sw boolean, Type, Lvl, OutputAssign and
            // OutputSelect bytes, and then 14 Int16 parameters.
            Sav_ChorusPara.Type = br.ReadByte();
            Sav_ChorusPara.Lvl = br.ReadByte();
            Sav_ChorusPara.OutputAssign = br.ReadByte();
            Sav_ChorusPara.OutputSelect = br.ReadByte();
            // Effect parameters are Int16, so they can hold values outside 0 to 255. For example,
            // the bytes EC FF read as -20.
            Sav_ChorusPara.Para01 = br.ReadInt16();
            Sav_ChorusPara.Para02 = br.ReadInt16();
            Sav_ChorusPara.Para03 = br.ReadInt16();
            Sav_ChorusPara.Para04 = br.ReadInt16();
            Sav_ChorusPara.Para05 = br.ReadInt16();
            Sav_ChorusPara.Para06 = br.ReadInt16();
            Sav_ChorusPara.Para07 = br.ReadInt16();
            Sav_ChorusPara.Para08 = br.ReadInt16();
            Sav_ChorusPara.Para09 = br.ReadInt16();
            Sav_ChorusPara.Para10 = br.ReadInt16();
            Sav_ChorusPara.Para11 = br.ReadInt16();
            Sav_ChorusPara.Para12 = br.ReadInt16();
            Sav_ChorusPara.Para13 = br.ReadInt16();
            Sav_ChorusPara.Para14 = br.ReadInt16();

            // 共通
            Sav_ReverbPara.Sw = br.ReadBoolean();
            // The reverb block has no OutputSelect and only eight Int16 parameters, so it is 20
            // bytes.
            Sav_ReverbPara.Type = br.ReadByte();
            Sav_ReverbPara.Lvl = br.ReadByte();
            Sav_ReverbPara.OutputAssign = br.ReadByte();
            Sav_ReverbPara.Para01 = br.ReadInt16();
            Sav_ReverbPara.Para02 = br.ReadInt16();
            Sav_ReverbPara.Para03 = br.ReadInt16();
            Sav_ReverbPara.Para04 = br.ReadInt16();
            Sav_ReverbPara.Para05 = br.ReadInt16();
            Sav_ReverbPara.Para06 = br.ReadInt16();
            Sav_ReverbPara.Para07 = br.ReadInt16();
            Sav_ReverbPara.Para08 = br.ReadInt16();

            // マスターEQ
            Sav_MasterEQPara.MasterEQSw = br.ReadBoolean();
            // The master EQ is the switch boolean plus seven bytes, the same field order as the
            // per-part EQ.
            Sav_MasterEQPara.EQ_LowFreq = br.ReadByte();
            Sav_MasterEQPara.EQ_LowGain = br.ReadByte();
            Sav_MasterEQPara.EQ_MidFreq = br.ReadByte();
            Sav_MasterEQPara.EQ_MidGain = br.ReadByte();
            Sav_MasterEQPara.EQ_MidQ = br.ReadByte();
            Sav_MasterEQPara.EQ_HighFreq = br.ReadByte();
            Sav_MasterEQPara.EQ_HighGain = br.ReadByte();

            // コンプEQ
            for (int CompEQno = 0; CompEQno < 16; CompEQno++)
            {
                // The comp EQ grid is 16 sets of 6 units, read set by set. Each record is 13 bytes
                // with two booleans, Comp_Sw and EQ_Sw, so the grid is 1248 bytes and the last
                // block common to versions 100 and 130.
                for (int CompEQPart = 0; CompEQPart < 6; CompEQPart++)
                {
                    Sav_CompEQ[CompEQno, CompEQPart].Comp_Sw = br.ReadBoolean();
                    Sav_CompEQ[CompEQno, CompEQPart].AttackTime = br.ReadByte();
                    Sav_CompEQ[CompEQno, CompEQPart].Release = br.ReadByte();
                    Sav_CompEQ[CompEQno, CompEQPart].Threshold = br.ReadByte();
                    Sav_CompEQ[CompEQno, CompEQPart].Ratio = br.ReadByte();
                    Sav_CompEQ[CompEQno, CompEQPart].OutputGain = br.ReadByte();
                    Sav_CompEQ[CompEQno, CompEQPart].EQ_Sw = br.ReadBoolean();
                    Sav_CompEQ[CompEQno, CompEQPart].LowFreq = br.ReadByte();
                    Sav_CompEQ[CompEQno, CompEQPart].LowGain = br.ReadByte();
                    Sav_CompEQ[CompEQno, CompEQPart].MidFreq = br.ReadByte();
                    Sav_CompEQ[CompEQno, CompEQPart].MidGain = br.ReadByte();
                    Sav_CompEQ[CompEQno, CompEQPart].MidQ = br.ReadByte();
                    Sav_CompEQ[CompEQno, CompEQPart].HighFreq = br.ReadByte();
                    Sav_CompEQ[CompEQno, CompEQPart].HighGain = br.ReadByte();
                }
            }

            //MFX
            for(int MFX_PartNo = 0; MFX_PartNo < 16; MFX_PartNo++)
            {
                // There are 16 MFX records, indices 0 to 15, one fewer than the 17 parts read
                // earlier. Each is 70 bytes: Sw, Type and two send bytes, 27 Int16 parameters,
                // then four source, destination and sensitivity triples.
                Sav_MFX_MFXCtrl[MFX_PartNo].Sw= br.ReadBoolean();
                Sav_MFX_MFXCtrl[MFX_PartNo].Type = br.ReadByte();
                // The two MFX send levels are bytes here, while every MFX parameter after them is
                // an Int16.
                Sav_MFX_MFXCtrl[MFX_PartNo].ChorusSendLvl = br.ReadByte();
                Sav_MFX_MFXCtrl[MFX_PartNo].ReverbSendLvl = br.ReadByte();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para01 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para02 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para03 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para04 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para05 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para06 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para07 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para08 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para09 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para10 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para11= br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para12 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para13 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para14= br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para15 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para16 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para17= br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para18 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para19 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para20 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para21 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para22 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para23 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para24 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para25 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para26 = br.ReadInt16();
                Sav_MFX_MFXCtrl[MFX_PartNo].Para27= br.ReadInt16();
                // The control triples are stored as source, destination, sensitivity for slot 1,
                // then slot 2, and so on, not grouped by kind.
                Sav_MFX_MFXCtrl[MFX_PartNo].CtrlSource1 = br.ReadByte();
                Sav_MFX_MFXCtrl[MFX_PartNo].CtrlDest1 = br.ReadByte();
                Sav_MFX_MFXCtrl[MFX_PartNo].CtrlSens1 = br.ReadByte();
                Sav_MFX_MFXCtrl[MFX_PartNo].CtrlSource2 = br.ReadByte();
                Sav_MFX_MFXCtrl[MFX_PartNo].CtrlDest2 = br.ReadByte();
                Sav_MFX_MFXCtrl[MFX_PartNo].CtrlSens2 = br.ReadByte();
                Sav_MFX_MFXCtrl[MFX_PartNo].CtrlSource3 = br.ReadByte();
                Sav_MFX_MFXCtrl[MFX_PartNo].CtrlDest3 = br.ReadByte();
                Sav_MFX_MFXCtrl[MFX_PartNo].CtrlSens3 = br.ReadByte();
                Sav_MFX_MFXCtrl[MFX_PartNo].CtrlSource4 = br.ReadByte();
                Sav_MFX_MFXCtrl[MFX_PartNo].CtrlDest4 = br.ReadByte();
                Sav_MFX_MFXCtrl[MFX_PartNo].CtrlSens4 = br.ReadByte();
            }

            for (int MFX_PartNo = 0; MFX_PartNo < 16; MFX_PartNo++)
            {
                // The Type just loaded is used as the second index into TempMFX_MFXCtrl. For
                // example, part 3 with Type 5 writes only TempMFX_MFXCtrl[3, 5], and the other
                // type slots of part 3 keep what they held before the load. This loop reads no
                // bytes, so it does not move the stream position. A Type beyond the array's second
                // dimension throws IndexOutOfRangeException after all Sav_ fields have been set.
                int MFX_Type_TEMP = Sav_MFX_MFXCtrl[MFX_PartNo].Type;
                // Only Para01 to Para27 and the four control destinations are copied. The switch,
                // the send levels, and the control sources and sensitivities stay only in
                // Sav_MFX_MFXCtrl.
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para01 = Sav_MFX_MFXCtrl[MFX_PartNo].Para01;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para02 = Sav_MFX_MFXCtrl[MFX_PartNo].Para02;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para03 = Sav_MFX_MFXCtrl[MFX_PartNo].Para03;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para04 = Sav_MFX_MFXCtrl[MFX_PartNo].Para04;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para05 = Sav_MFX_MFXCtrl[MFX_PartNo].Para05;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para06 = Sav_MFX_MFXCtrl[MFX_PartNo].Para06;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para07 = Sav_MFX_MFXCtrl[MFX_PartNo].Para07;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para08 = Sav_MFX_MFXCtrl[MFX_PartNo].Para08;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para09 = Sav_MFX_MFXCtrl[MFX_PartNo].Para09;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para10 = Sav_MFX_MFXCtrl[MFX_PartNo].Para10;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para11 = Sav_MFX_MFXCtrl[MFX_PartNo].Para11;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para12 = Sav_MFX_MFXCtrl[MFX_PartNo].Para12;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para13 = Sav_MFX_MFXCtrl[MFX_PartNo].Para13;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para14 = Sav_MFX_MFXCtrl[MFX_PartNo].Para14;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para15 = Sav_MFX_MFXCtrl[MFX_PartNo].Para15;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para16 = Sav_MFX_MFXCtrl[MFX_PartNo].Para16;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para17 = Sav_MFX_MFXCtrl[MFX_PartNo].Para17;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para18 = Sav_MFX_MFXCtrl[MFX_PartNo].Para18;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para19 = Sav_MFX_MFXCtrl[MFX_PartNo].Para19;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para20 = Sav_MFX_MFXCtrl[MFX_PartNo].Para20;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para21 = Sav_MFX_MFXCtrl[MFX_PartNo].Para21;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para22 = Sav_MFX_MFXCtrl[MFX_PartNo].Para22;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para23 = Sav_MFX_MFXCtrl[MFX_PartNo].Para23;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para24 = Sav_MFX_MFXCtrl[MFX_PartNo].Para24;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para25 = Sav_MFX_MFXCtrl[MFX_PartNo].Para25;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para26 = Sav_MFX_MFXCtrl[MFX_PartNo].Para26;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].Para27 = Sav_MFX_MFXCtrl[MFX_PartNo].Para27;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].CtrlDest1 = Sav_MFX_MFXCtrl[MFX_PartNo].CtrlDest1;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].CtrlDest2 = Sav_MFX_MFXCtrl[MFX_PartNo].CtrlDest2;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].CtrlDest3 = Sav_MFX_MFXCtrl[MFX_PartNo].CtrlDest3;
                TempMFX_MFXCtrl[MFX_PartNo, MFX_Type_TEMP].CtrlDest4 = Sav_MFX_MFXCtrl[MFX_PartNo].CtrlDest4;
            }

            // The chorus uses the same per-type cache: only TempChorus at the loaded Type receives
            // the 14 parameters. Sw, Lvl, OutputAssign and OutputSelect stay only in
            // Sav_ChorusPara, and the entries for other types are untouched.
            int SavChorusType = Sav_ChorusPara.Type;
            TempChorus[SavChorusType].Para01 = Sav_ChorusPara.Para01;
            TempChorus[SavChorusType].Para02 = Sav_ChorusPara.Para02;
            TempChorus[SavChorusType].Para03 = Sav_ChorusPara.Para03;
            TempChorus[SavChorusType].Para04 = Sav_ChorusPara.Para04;
            TempChorus[SavChorusType].Para05 = Sav_ChorusPara.Para05;
            TempChorus[SavChorusType].Para06 = Sav_ChorusPara.Para06;
            TempChorus[SavChorusType].Para07 = Sav_ChorusPara.Para07;
            TempChorus[SavChorusType].Para08 = Sav_ChorusPara.Para08;
            TempChorus[SavChorusType].Para09 = Sav_ChorusPara.Para09;
            TempChorus[SavChorusType].Para10 = Sav_ChorusPara.Para10;
            TempChorus[SavChorusType].Para11 = Sav_ChorusPara.Para11;
            TempChorus[SavChorusType].Para12 = Sav_ChorusPara.Para12;
            TempChorus[SavChorusType].Para13 = Sav_ChorusPara.Para13;
            TempChorus[SavChorusType].Para14 = Sav_ChorusPara.Para14;

            // The reverb is handled the same way: the eight parameters go to TempReverb at the
            // loaded Type, and Sw, Lvl and OutputAssign are not copied.
            int SavReverbType = Sav_ReverbPara.Type;
            TempReverb[SavReverbType].Para01 = Sav_ReverbPara.Para01;
            TempReverb[SavReverbType].Para02 = Sav_ReverbPara.Para02;
            TempReverb[SavReverbType].Para03 = Sav_ReverbPara.Para03;
            TempReverb[SavReverbType].Para04 = Sav_ReverbPara.Para04;
            TempReverb[SavReverbType].Para05 = Sav_ReverbPara.Para05;
            TempReverb[SavReverbType].Para06 = Sav_ReverbPara.Para06;
            TempReverb[SavReverbType].Para07 = Sav_ReverbPara.Para07;
            TempReverb[SavReverbType].Para08 = Sav_ReverbPara.Para08;

            // ver 1.30 VS Slot 読み込む
            if (I7EditorSaveDataVersion == 130)
            {
                // Only a version 130 file carries these four trailing strings, stored in slots 0
                // to 3. For version 100 nothing is read here, and Sav_VS_Slot keeps whatever it
                // held before the load.
                Sav_VS_Slot[0] = br.ReadString();
                Sav_VS_Slot[1] = br.ReadString();
                Sav_VS_Slot[2] = br.ReadString();
                Sav_VS_Slot[3] = br.ReadString();
            }

            // Any bytes left after the last expected field are ignored, because the reader never
            // checks that it has reached the end. If a read above throws, for example
            // EndOfStreamException on a truncated file, this line is skipped, and the Sav_ fields
            // set before the failure hold new values while the rest keep their old ones.
            ms.Close();
        }
    }
}
