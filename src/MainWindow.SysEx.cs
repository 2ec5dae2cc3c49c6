/*
 * Copies the editor's saved settings (the Sav_ records plus a few combo boxes) into the data bytes
 * of the matching Rec_ SysEx buffers, one parameter block per call, chosen by the string Para. The
 * single method switches on that string and uses Part as the buffer row for per-part blocks, and
 * Partial as the second index for per-partial blocks. Every write is counted from index 11, and
 * any byte a case does not name keeps its earlier contents. On the way, values are shifted by
 * fixed offsets, booleans become 0 or 1, wide numbers are split into 4-bit nibbles, and some
 * indexes are remapped through tables or combo-box text. Nothing here transmits a buffer; in one
 * place (the PCM synth partial) a buffer byte is read back into the saved step-LFO record.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO.Ports;
using Microsoft.Win32;

namespace Integra_7Editor
{
    /// <summary>
	/// MainWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class MainWindow : Window
    {       

        /// <summary>
        /// Part index 0 to 15, as used for the rows of Rec_StudioSetMIDI.
        /// </summary>
        private enum MIDI_TX_RxCh { Part1, Part2, Part3, Part4, Part5, Part6, Part7, Part8, Part9, Part10, Part11, Part12, Part13, Part14, Part15, Part16 }

        // システムエクスクルーシブデータセットの送信ルーチン
        private void SendSysExDataSet(string Para, int Part, int Partial)
        {
            // Every block's data area starts at index 11 of its buffer, and every offset below is
            // counted from here, so this method never writes indexes 0 to 10. Changing this value
            // would move every field of every block at once.
            int SysExDataStart = 11;
            // Shared loop counter for the name, voice-reserve, slot, entry and unit loops. Each
            // loop sets it to 0 before use, so no value carries from one case or loop to the next.
            int nn;
            // Holds the UTF-8 byte count for the name copies. In the SNA case it is reused for the
            // number of rows in the chosen instrument's parameter table.
            int wkLen;
            // Scratch integer whose meaning depends on the case: a raised tempo, a table offset,
            // an adjusted drum instrument number, or a wave-group number.
            int wkPara1;
            // Second scratch integer: the amount added to a saved value in the SNA table rows, or
            // the wave-group number in the PCMD wave-mix loop.
            int wkPara2;
            // Bank index from 0 to 5, used only by the SNA case and chosen from the text of the
            // bank combo-box item. It is the first index into both SNA tables.
            int wkBank;
            // Combo-box text: the whole bank item text for StudioSetPart, or a five-character
            // prefix for the SNA bank and the wave-group lookups.
            string wkName;

            // A Para string that matches no case writes nothing. The system and studio-set common
            // cases ignore Part and Partial. Only the per-part and per-partial cases use them as
            // buffer indexes.
            switch (Para)
            {
                // Fills the system block from Sav_SystemPara. Part and Partial are not used.
                case "SystemCommon":
                    // システムエクスクルーシブデータの設定
                    Rec_SystemCommon[SysExDataStart] = 0;   // マスター・チューン（4Byte）
                    // The master tune takes four bytes. The first is always 0, and the other three
                    // come from row MasterTune of SYS_MasterTuneTable, so the saved MasterTune is
                    // a row index into that table, not a tune amount.
                    Rec_SystemCommon[SysExDataStart + 1] = SYS_MasterTuneTable[Sav_SystemPara.MasterTune, 0];
                    Rec_SystemCommon[SysExDataStart + 2] = SYS_MasterTuneTable[Sav_SystemPara.MasterTune, 1];
                    Rec_SystemCommon[SysExDataStart + 3] = SYS_MasterTuneTable[Sav_SystemPara.MasterTune, 2];
                    // The saved key shift is raised by 40 before the byte cast. For example, a
                    // shift of -5 is stored as 35 and a shift of 0 as 40.
                    Rec_SystemCommon[SysExDataStart + 4] = (byte)(Sav_SystemPara.MasterKeyShift + 40);   // マスター・キー・シフト
                    Rec_SystemCommon[SysExDataStart + 5] = Sav_SystemPara.MasterLvl;    // マスター・レベル
                    // The scale-tune switch byte is set to 1 on every call, whatever the saved
                    // settings hold.
                    Rec_SystemCommon[SysExDataStart + 6] = 1;      // スケールチューン・オン／オフ（最初は0）
                    // The control channel sits at +17. Bytes +7 to +16, between the scale-tune
                    // switch and this channel, are not written here and keep whatever the buffer
                    // held.
                    Rec_SystemCommon[SysExDataStart + 17] = Sav_SystemPara.StudioSetCtrlCh;    // スタジオセット・コントロールチャネル
                    // Source indexes at or above 32 are sent one higher. This skips one
                    // code, so the saved list index and the wire value match only below that
                    // threshold. The same rule is applied to each control source below.
                    if (Sav_SystemPara.SystemCtrlSrc1 >= 32)
                    {
                        // For example, a saved source of 31 is sent as 31, but 32 is sent as 33
                        // and 40 as 41. So no saved index ever produces the wire value 32.
                        Rec_SystemCommon[SysExDataStart + 16 + 16] = (byte)(Sav_SystemPara.SystemCtrlSrc1 + 1);  // システムコントロールソース１
                    }
                    else
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 16] = Sav_SystemPara.SystemCtrlSrc1;  // システムコントロールソース１
                    }
                    // Sources 2 to 4 occupy the next three bytes, +33 to +35, with the same 32
                    // threshold and +1 shift as source 1.
                    if (Sav_SystemPara.SystemCtrlSrc2 >= 32)
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 17] = (byte)(Sav_SystemPara.SystemCtrlSrc2 + 1);  // システムコントロールソース２
                    }
                    else
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 17] = Sav_SystemPara.SystemCtrlSrc2;  // システムコントロールソース２
                    }
                    if (Sav_SystemPara.SystemCtrlSrc3 >= 32)
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 18] = (byte)(Sav_SystemPara.SystemCtrlSrc3 + 1);  // システムコントロールソース３
                    }
                    else
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 18] = Sav_SystemPara.SystemCtrlSrc3;  // システムコントロールソース３
                    }
                    if (Sav_SystemPara.SystemCtrlSrc4 >= 32)
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 19] = (byte)(Sav_SystemPara.SystemCtrlSrc4 + 1);  // システムコントロールソース４
                    }
                    else
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 19] = Sav_SystemPara.SystemCtrlSrc4;  // システムコントロールソース４
                    }
                    // From here every saved boolean becomes exactly 0 or 1, in consecutive bytes
                    // from +36 to +45. The two tempo bytes take +38 and +39 in the middle of that
                    // run.
                    if (Sav_SystemPara.CtrlSrcSel)
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 20] = 1;    // コントロールソース選択
                    }
                    else
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 20] = 0;    // コントロールソース選択
                    }
                    // The clock source flag follows the control-source select at +37, directly
                    // before the two tempo bytes.
                    if (Sav_SystemPara.ClockSrc)
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 21] = 1;    // クロック
                    }
                    else
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 21] = 0;    // クロック
                    }
                    // The tempo is raised by 20 and split into a high and a low 4-bit value. For
                    // example, a saved tempo of 100 becomes 120, sent as 7 and 8, because 7 × 16 +
                    // 8 = 120.
                    Rec_SystemCommon[SysExDataStart + 16 + 22] = (byte)((Sav_SystemPara.SystemTempo + 20) / 0x10);   // システムテンポ
                    // The modulo keeps this low byte within 0 to 15, while the division above
                    // carries every higher bit of the raised tempo.
                    Rec_SystemCommon[SysExDataStart + 16 + 23] = (byte)((Sav_SystemPara.SystemTempo + 20) % 0x10);   // システムテンポ
                    if (Sav_SystemPara.TempoAssignSrc)
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 24] = 1;    // テンポ・アサイン・ソース
                    }
                    else
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 24] = 0;    // テンポ・アサイン・ソース
                    }
                    // The receive switches for program change and bank select fill +41 and +42,
                    // after the tempo-assign flag at +40.
                    if (Sav_SystemPara.RxProgChange)
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 25] = 1;    // Rx．プログラム・チェンジ
                    }
                    else
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 25] = 0;    // Rx．プログラム・チェンジ
                    }
                    if (Sav_SystemPara.RxBankSel)
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 26] = 1;    // Rx．バンク・セレクト
                    }
                    else
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 26] = 0;    // Rx．バンク・セレクト
                    }
                    // The two surround switches go to +43 and +44 as 0 or 1. The 2ch output mode
                    // that follows is the last byte this case writes.
                    if (Sav_SystemPara.SYS_51chCenterSPSw)
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 27] = 1;    // SYS 5.1chCenter SP Sw
                    }
                    else
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 27] = 0;    // SYS 5.1chCenter SP Sw
                    }
                    if (Sav_SystemPara.SYS_51chSubWooferSw)
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 28] = 1;    // SYS 5.1ch SubWooferSw
                    }
                    else
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 28] = 0;    // SYS 5.1ch SubWooferSw
                    }
                    // The byte after the sub-woofer switch, +16+29 (0x2D, as the single send).
                    if (Sav_SystemPara.SYS_2chOutMode)
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 29] = 1;    // SYS 2ch Out Mode
                    }
                    else
                    {
                        Rec_SystemCommon[SysExDataStart + 16 + 29] = 0;    // SYS 2ch Out Mode
                    }
                    break;

                // Builds the studio-set common block. It reads Sav_StudioSetPara, the reverb,
                // chorus and master-EQ switches, the Comp+EQ output assigns, the voice reserves of
                // Sav_PartPara entries 0 to 15, and the level values of entry 16.
                case "StudioSetCommon":
                    // システムエクスクルーシブデータの設定
                    wkLen = System.Text.Encoding.UTF8.GetBytes(Sav_StudioSetPara.StudioSetName).Length;   // 英文字なら１バイト、日本語などの２バイトコードは２バイトでカウントする
                    // The byte count and this array come from the same UTF-8 encoding of the name,
                    // so wkLen equals wkName_b.Length. In UTF-8 each character outside ASCII takes
                    // two to four bytes, so such names use up the 16-byte field faster than their
                    // character count suggests.
                    byte[] wkName_b = System.Text.Encoding.UTF8.GetBytes(Sav_StudioSetPara.StudioSetName);  // 英文字なら１バイト、日本語なら２バイトのバイトコードの配列に変換する
                    // The 16-byte name field is first filled with the value 32 (a space), and
                    // then the name bytes are copied over the front of it. Because of this order,
                    // a shorter name leaves the pad value in the unused tail. A name longer than
                    // 16 bytes would write past the field into the next parameters.
                    for (nn = 0; nn < 16; nn++) Rec_StudioSetCommon[SysExDataStart + nn] = 32;    // 文字列の場所は半角スペースで埋める
                    // The copy runs for the full byte count and nothing more. An empty name
                    // therefore leaves all 16 bytes at 32.
                    for (nn = 0; nn < wkLen; nn++) Rec_StudioSetCommon[SysExDataStart + nn] = wkName_b[nn];   // 半角スペースの上に文字列を置く
                    // The voice reserves of parts 1 to 16 fill +24 to +39 from Sav_PartPara
                    // entries 0 to 15. The eight bytes +16 to +23 between the name and this run
                    // are not written by this case.
                    for (nn = 0; nn < 16; nn++) Rec_StudioSetCommon[SysExDataStart + 16 + 8 + nn] = Sav_PartPara[nn].LevelCh_VoiceReserve;   // ボイスリザーブ
                    // The offset sum 16 + 8 + 16 + 1 + 16 is +57, so the four tone control sources
                    // land at +57 to +60. Bytes +40 to +56, after the voice reserves, are left
                    // untouched.
                    if (Sav_StudioSetPara.ToneCtrlSrc1 >= 32)
                    {
                        // Control sources use the same skip rule as the system block: an index at
                        // or above 32 is sent plus one.
                        Rec_StudioSetCommon[SysExDataStart + 16 + 8 + 16 + 1 + 16] = (byte)(Sav_StudioSetPara.ToneCtrlSrc1 + 1);  // トーン・コントロール・ソース１
                    }
                    else
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 8 + 16 + 1 + 16] = Sav_StudioSetPara.ToneCtrlSrc1;   // トーン・コントロール・ソース１
                    }
                    if (Sav_StudioSetPara.ToneCtrlSrc2 >= 32)
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 8 + 16 + 2 + 16] = (byte)(Sav_StudioSetPara.ToneCtrlSrc2 + 1);  // トーン・コントロール・ソース２
                    }
                    else
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 8 + 16 + 2 + 16] = Sav_StudioSetPara.ToneCtrlSrc2;  // トーン・コントロール・ソース２
                    }
                    if (Sav_StudioSetPara.ToneCtrlSrc3 >= 32)
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 8 + 16 + 3 + 16] = (byte)(Sav_StudioSetPara.ToneCtrlSrc3 + 1);  // トーン・コントロール・ソース３
                    }
                    else
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 8 + 16 + 3 + 16] = Sav_StudioSetPara.ToneCtrlSrc3;  // トーン・コントロール・ソース３
                    }
                    if (Sav_StudioSetPara.ToneCtrlSrc4 >= 32)
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 8 + 16 + 4 + 16] = (byte)(Sav_StudioSetPara.ToneCtrlSrc4 + 1);  // トーン・コントロール・ソース４
                    }
                    else
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 8 + 16 + 4 + 16] = Sav_StudioSetPara.ToneCtrlSrc4;  // トーン・コントロール・ソース４
                    }
                    // Uses the same +20 and nibble split as the system tempo, stored at +61 and
                    // +62. For example, a studio tempo of 60 becomes 80, sent as 5 and 0.
                    wkPara1 = Sav_StudioSetPara.StudioSetTempo + 20;
                    Rec_StudioSetCommon[SysExDataStart + 16 + 8 + 16 + 5 + 16] = (byte)(wkPara1 / 0x10);    // スタジオテンポ
                    Rec_StudioSetCommon[SysExDataStart + 16 + 8 + 16 + 6 + 16] = (byte)(wkPara1 % 0x10);    // スタジオテンポ
                    // The solo target is copied as saved into +63, right after the tempo nibbles.
                    Rec_StudioSetCommon[SysExDataStart + 16 + 8 + 16 + 7 + 16] = Sav_StudioSetPara.PartSolo;        // パート・ソロ対象
                    // These switch offsets are written as 16+16+8+16, which also adds up to 56. So
                    // reverb, chorus and master EQ land at +64, +65 and +66, continuing the run
                    // after the solo byte.
                    if (Sav_ReverbPara.Sw)
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 8] = 1;    // リバーブ・スイッチ
                    }
                    else
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 8] = 0;    // リバーブ・スイッチ
                    }
                    if (Sav_ChorusPara.Sw)
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 9] = 1;  // コーラス・スイッチ
                    }
                    else
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 9] = 0;  // コーラス・スイッチ
                    }
                    // Only the master-EQ switch lives in this block. The seven EQ values
                    // themselves are written by the StudioSetMasterEQ case.
                    if (Sav_MasterEQPara.MasterEQSw)
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 10] = 1;   // マスターEQスイッチ
                    }
                    else
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 10] = 0;   // マスターEQスイッチ
                    }
                    // Byte +67 is skipped. The Comp+EQ target part and the six Comp+EQ output
                    // assigns fill +68 to +74 unchanged.
                    Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 12] = Sav_StudioSetPara.CompEQPart;  // 対象コンプEQパート
                    Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 13] = Sav_CompEQOutput.CompEQ1OutputAssign;   // CompEQ1出力アサイン
                    Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 14] = Sav_CompEQOutput.CompEQ2OutputAssign;   // CompEQ2出力アサイン
                    Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 15] = Sav_CompEQOutput.CompEQ3OutputAssign;   // CompEQ3出力アサイン
                    Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 16] = Sav_CompEQOutput.CompEQ4OutputAssign;   // CompEQ4出力アサイン
                    Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 17] = Sav_CompEQOutput.CompEQ5OutputAssign;   // CompEQ5出力アサイン
                    Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 18] = Sav_CompEQOutput.CompEQ6OutputAssign;   // CompEQ6出力アサイン
                    // Entry 16 of Sav_PartPara, one past the sixteen entries read for the voice
                    // reserves, supplies the level and the chorus and reverb sends at +76 to +78.
                    // Byte +75 is not written.
                    Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 20] = Sav_PartPara[16].LevelCh_Level;    // パート０レベル
                    Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 21] = Sav_PartPara[16].LevelCh_ChoSendLvl;  // パート０コーラス・センド・レベル
                    Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 22] = Sav_PartPara[16].LevelCh_RevSendLvl;   // パート０リバーブ・センド・レベル
                    // PartMuteEX becomes 0 or 1 at +79, the last byte this case writes.
                    if (Sav_StudioSetPara.PartMuteEX)
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 23] = 1;   // パートEXミュート
                    }
                    else
                    {
                        Rec_StudioSetCommon[SysExDataStart + 16 + 16 + 8 + 16 + 23] = 0;   // パートEXミュート
                    }
                    break;

                // Fills the chorus block. Type, level, output assign and output select are single
                // bytes at +0 to +3, and fourteen parameters follow as four nibbles each from +4
                // to +59.
                case "StudioSetCommonChorus":
                    // システムエクスクルーシブデータの設定
                    Rec_StudioSetCommonChorus[SysExDataStart] = Sav_ChorusPara.Type;
                    // Level, output assign and output select are copied unchanged, so the saved
                    // values are the wire values. Only the fourteen parameters below are
                    // re-encoded.
                    Rec_StudioSetCommonChorus[SysExDataStart + 1] = Sav_ChorusPara.Lvl;
                    Rec_StudioSetCommonChorus[SysExDataStart + 2] = Sav_ChorusPara.OutputAssign;
                    Rec_StudioSetCommonChorus[SysExDataStart + 3] = Sav_ChorusPara.OutputSelect;
                    // Each effect parameter is spread over four bytes as 4-bit nibbles, high
                    // nibble first, of the value plus 0x8000, so that 0 sits at 0x8000. For
                    // example, Para01 = 0 is sent as 8, 0, 0, 0, Para01 = 5 as 8, 0, 0, 5, and
                    // Para01 = -1 as 7, 15, 15, 15.
                    Rec_StudioSetCommonChorus[SysExDataStart + 4] = (byte)((Sav_ChorusPara.Para01 + 0x8000) / 0x1000);
                    // The two middle nibbles need the & 0x0F mask because each division keeps all
                    // the higher bits. The last nibble uses modulo instead. The first nibble stays
                    // within 0 to 15 only while the sum is below 0x10000.
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 1] = (byte)(((Sav_ChorusPara.Para01 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 2] = (byte)(((Sav_ChorusPara.Para01 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 3] = (byte)((Sav_ChorusPara.Para01 + 0x8000) % 0x0010);
                    // Para02 onward repeat the same four-step split, each in the next 4-byte slot,
                    // so parameter n starts at +4 + 4 × (n − 1). For example, Para02 starts at +8
                    // and Para14 at +56.
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 4] = (byte)((Sav_ChorusPara.Para02 + 0x8000) / 0x1000);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 4 + 1] = (byte)(((Sav_ChorusPara.Para02 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 4 + 2] = (byte)(((Sav_ChorusPara.Para02 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 4 + 3] = (byte)((Sav_ChorusPara.Para02 + 0x8000) % 0x0010);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 8] = (byte)((Sav_ChorusPara.Para03 + 0x8000) / 0x1000);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 8 + 1] = (byte)(((Sav_ChorusPara.Para03 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 8 + 2] = (byte)(((Sav_ChorusPara.Para03 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 8 + 3] = (byte)((Sav_ChorusPara.Para03 + 0x8000) % 0x0010);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 12] = (byte)((Sav_ChorusPara.Para04 + 0x8000) / 0x1000);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 12 + 1] = (byte)(((Sav_ChorusPara.Para04 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 12 + 2] = (byte)(((Sav_ChorusPara.Para04 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 12 + 3] = (byte)((Sav_ChorusPara.Para04 + 0x8000) % 0x0010);
                    // For chorus type 1 with Para04 = 0, Para05 is sent one higher (the receive
                    // stores it one lower). Here Para04 is the switch that the filter comment
                    // mentions as off. The 1 is added to the value before it is split.
                    int ChoPara05 = Sav_ChorusPara.Para05 + (((Sav_ChorusPara.Type == 1) && (Sav_ChorusPara.Para04 == 0)) ? 1 : 0);   // Stereo Flanger ＆ フィルター はOFF時は1少ない値を入れる
                    // For example, with type 1, Para04 = 0 and a saved Para05 of 10, the value
                    // split is 11, sent as 8, 0, 0, 11. With any other type, or any other Para04,
                    // the same 10 is sent as 8, 0, 0, 10.
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 16] = (byte)((ChoPara05 + 0x8000) / 0x1000);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 16 + 1] = (byte)(((ChoPara05 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 16 + 2] = (byte)(((ChoPara05 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 16 + 3] = (byte)((ChoPara05 + 0x8000) % 0x0010);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 20] = (byte)((Sav_ChorusPara.Para06 + 0x8000) / 0x1000);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 20 + 1] = (byte)(((Sav_ChorusPara.Para06 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 20 + 2] = (byte)(((Sav_ChorusPara.Para06 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 20 + 3] = (byte)((Sav_ChorusPara.Para06 + 0x8000) % 0x0010);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 24] = (byte)((Sav_ChorusPara.Para07 + 0x8000) / 0x1000);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 24 + 1] = (byte)(((Sav_ChorusPara.Para07 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 24 + 2] = (byte)(((Sav_ChorusPara.Para07 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 24 + 3] = (byte)((Sav_ChorusPara.Para07 + 0x8000) % 0x0010);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 28] = (byte)((Sav_ChorusPara.Para08 + 0x8000) / 0x1000);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 28 + 1] = (byte)(((Sav_ChorusPara.Para08 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 28 + 2] = (byte)(((Sav_ChorusPara.Para08 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 28 + 3] = (byte)((Sav_ChorusPara.Para08 + 0x8000) % 0x0010);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 32] = (byte)((Sav_ChorusPara.Para09 + 0x8000) / 0x1000);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 32 + 1] = (byte)(((Sav_ChorusPara.Para09 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 32 + 2] = (byte)(((Sav_ChorusPara.Para09 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 32 + 3] = (byte)((Sav_ChorusPara.Para09 + 0x8000) % 0x0010);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 36] = (byte)((Sav_ChorusPara.Para10 + 0x8000) / 0x1000);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 36 + 1] = (byte)(((Sav_ChorusPara.Para10 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 36 + 2] = (byte)(((Sav_ChorusPara.Para10 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 36 + 3] = (byte)((Sav_ChorusPara.Para10 + 0x8000) % 0x0010);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 40] = (byte)((Sav_ChorusPara.Para11 + 0x8000) / 0x1000);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 40 + 1] = (byte)(((Sav_ChorusPara.Para11 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 40 + 2] = (byte)(((Sav_ChorusPara.Para11 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 40 + 3] = (byte)((Sav_ChorusPara.Para11 + 0x8000) % 0x0010);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 44] = (byte)((Sav_ChorusPara.Para12 + 0x8000) / 0x1000);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 44 + 1] = (byte)(((Sav_ChorusPara.Para12 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 44 + 2] = (byte)(((Sav_ChorusPara.Para12 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 44 + 3] = (byte)((Sav_ChorusPara.Para12 + 0x8000) % 0x0010);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 48] = (byte)((Sav_ChorusPara.Para13 + 0x8000) / 0x1000);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 48 + 1] = (byte)(((Sav_ChorusPara.Para13 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 48 + 2] = (byte)(((Sav_ChorusPara.Para13 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 48 + 3] = (byte)((Sav_ChorusPara.Para13 + 0x8000) % 0x0010);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 52] = (byte)((Sav_ChorusPara.Para14 + 0x8000) / 0x1000);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 52 + 1] = (byte)(((Sav_ChorusPara.Para14 + 0x8000) / 0x100) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 52 + 2] = (byte)(((Sav_ChorusPara.Para14 + 0x8000) / 0x10) & 0x0F);
                    Rec_StudioSetCommonChorus[SysExDataStart + 4 + 52 + 3] = (byte)((Sav_ChorusPara.Para14 + 0x8000) % 0x0010);
                    break;

                // Fills the reverb block. Type, level and output assign are single bytes at +0 to
                // +2, then up to eight parameters follow as four nibbles each, placed in slots
                // that depend on the type.
                case "StudioSetCommonReverb":
                    // システムエクスクルーシブデータの設定
                    Rec_StudioSetCommonReverb[SysExDataStart] = Sav_ReverbPara.Type;
                    // Level and output assign are copied unchanged. The type, besides being stored
                    // at +0, also decides which branch below places the parameters.
                    Rec_StudioSetCommonReverb[SysExDataStart + 1] = Sav_ReverbPara.Lvl;
                    Rec_StudioSetCommonReverb[SysExDataStart + 2] = Sav_ReverbPara.OutputAssign;
                    // For type 6 only two parameters are written: Para01 in the first slot (+3 to
                    // +6) and Para02 in the fourth slot (+15 to +18). The other slots keep earlier
                    // values, and Para02 gets no +1 in this branch.
                    if (Sav_ReverbPara.Type == 6) // リバーブ・タイプ＝６のEarly Ref （Early Ref以外はParaが８個だが、これはParaが２個しかない）
                    {
                        Rec_StudioSetCommonReverb[SysExDataStart + 3] = (byte)((Sav_ReverbPara.Para01 + 0x8000) / 0x1000);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 1] = (byte)(((Sav_ReverbPara.Para01 + 0x8000) / 0x100) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 2] = (byte)(((Sav_ReverbPara.Para01 + 0x8000) / 0x10) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 3] = (byte)((Sav_ReverbPara.Para01 + 0x8000) % 0x0010);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 12] = (byte)((Sav_ReverbPara.Para02 + 0x8000) / 0x1000);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 12 + 1] = (byte)(((Sav_ReverbPara.Para02 + 0x8000) / 0x100) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 12 + 2] = (byte)(((Sav_ReverbPara.Para02 + 0x8000) / 0x10) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 12 + 3] = (byte)((Sav_ReverbPara.Para02 + 0x8000) % 0x0010);
                    }
                    else
                    {
                        // For every other type, the first slot (+3 to +6) is skipped, and Para01
                        // to Para08 fill the eight slots from +7 to +38.
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 4] = (byte)((Sav_ReverbPara.Para01 + 0x8000) / 0x1000);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 4 + 1] = (byte)(((Sav_ReverbPara.Para01 + 0x8000) / 0x100) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 4 + 2] = (byte)(((Sav_ReverbPara.Para01 + 0x8000) / 0x10) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 4 + 3] = (byte)((Sav_ReverbPara.Para01 + 0x8000) % 0x0010);
                        // Only Para02 is sent one higher (the receive stores it one lower). This
                        // happens for every type other than 6; the 1 is added before the split.
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 8] = (byte)((Sav_ReverbPara.Para02 + 1 + 0x8000) / 0x1000);
                        // For example, a saved Para02 of 4 is split as 5, giving 8, 0, 0, 5. A
                        // saved 0 becomes 8, 0, 0, 1.
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 8 + 1] = (byte)(((Sav_ReverbPara.Para02 + 1 + 0x8000) / 0x100) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 8 + 2] = (byte)(((Sav_ReverbPara.Para02 + 1 + 0x8000) / 0x10) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 8 + 3] = (byte)((Sav_ReverbPara.Para02 + 1 + 0x8000) % 0x0010);
                        // Para03 to Para08 use the plain +0x8000 split with no extra shift, each
                        // slot four bytes after the previous one.
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 12] = (byte)((Sav_ReverbPara.Para03 + 0x8000) / 0x1000);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 12 + 1] = (byte)(((Sav_ReverbPara.Para03 + 0x8000) / 0x100) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 12 + 2] = (byte)(((Sav_ReverbPara.Para03 + 0x8000) / 0x10) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 12 + 3] = (byte)((Sav_ReverbPara.Para03 + 0x8000) % 0x0010);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 16] = (byte)((Sav_ReverbPara.Para04 + 0x8000) / 0x1000);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 16 + 1] = (byte)(((Sav_ReverbPara.Para04 + 0x8000) / 0x100) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 16 + 2] = (byte)(((Sav_ReverbPara.Para04 + 0x8000) / 0x10) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 16 + 3] = (byte)((Sav_ReverbPara.Para04 + 0x8000) % 0x0010);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 20] = (byte)((Sav_ReverbPara.Para05 + 0x8000) / 0x1000);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 20 + 1] = (byte)(((Sav_ReverbPara.Para05 + 0x8000) / 0x100) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 20 + 2] = (byte)(((Sav_ReverbPara.Para05 + 0x8000) / 0x10) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 20 + 3] = (byte)((Sav_ReverbPara.Para05 + 0x8000) % 0x0010);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 24] = (byte)((Sav_ReverbPara.Para06 + 0x8000) / 0x1000);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 24 + 1] = (byte)(((Sav_ReverbPara.Para06 + 0x8000) / 0x100) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 24 + 2] = (byte)(((Sav_ReverbPara.Para06 + 0x8000) / 0x10) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 24 + 3] = (byte)((Sav_ReverbPara.Para06 + 0x8000) % 0x0010);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 28] = (byte)((Sav_ReverbPara.Para07 + 0x8000) / 0x1000);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 28 + 1] = (byte)(((Sav_ReverbPara.Para07 + 0x8000) / 0x100) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 28 + 2] = (byte)(((Sav_ReverbPara.Para07 + 0x8000) / 0x10) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 28 + 3] = (byte)((Sav_ReverbPara.Para07 + 0x8000) % 0x0010);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 32] = (byte)((Sav_ReverbPara.Para08 + 0x8000) / 0x1000);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 32 + 1] = (byte)(((Sav_ReverbPara.Para08 + 0x8000) / 0x100) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 32 + 2] = (byte)(((Sav_ReverbPara.Para08 + 0x8000) / 0x10) & 0x0F);
                        Rec_StudioSetCommonReverb[SysExDataStart + 3 + 32 + 3] = (byte)((Sav_ReverbPara.Para08 + 0x8000) % 0x0010);
                    }
                    break;

                // Fills the Mid/Side common block as thirteen consecutive bytes, +0 to +12, with
                // no gaps. The switch comes first, then the room and ambience settings, then the
                // position values of entry 16, then the control channel and depth.
                case "StudioSetCommonMS":
                    // システムエクスクルーシブデータの設定
                    if (Sav_MS_Common.MS_Sw)
                    {
                        // The Mid/Side switch is a boolean and becomes 0 or 1 at +0. The six room
                        // and ambience values follow unchanged.
                        Rec_StudioSetCommonMS[SysExDataStart] = 1;
                    }
                    else
                    {
                        Rec_StudioSetCommonMS[SysExDataStart] = 0;
                    }
                    Rec_StudioSetCommonMS[SysExDataStart + 1] = Sav_MS_Common.RoomType;
                    Rec_StudioSetCommonMS[SysExDataStart + 2] = Sav_MS_Common.AmbienceLvl;
                    Rec_StudioSetCommonMS[SysExDataStart + 3] = Sav_MS_Common.RoomSize;
                    Rec_StudioSetCommonMS[SysExDataStart + 4] = Sav_MS_Common.AmbienceTime;
                    Rec_StudioSetCommonMS[SysExDataStart + 5] = Sav_MS_Common.AmbienceDensity;
                    Rec_StudioSetCommonMS[SysExDataStart + 6] = Sav_MS_Common.AmbienceHFDamp;
                    // Entry 16 of Sav_MS_PartPara, one past the per-part entries that
                    // StudioSetPart reads, supplies the L-R, F-B, width and ambience send bytes at
                    // +7 to +10.
                    Rec_StudioSetCommonMS[SysExDataStart + 7] = Sav_MS_PartPara[16].PartL_R;
                    Rec_StudioSetCommonMS[SysExDataStart + 8] = Sav_MS_PartPara[16].PartF_B;
                    Rec_StudioSetCommonMS[SysExDataStart + 9] = Sav_MS_PartPara[16].PartWidth;
                    Rec_StudioSetCommonMS[SysExDataStart + 10] = Sav_MS_PartPara[16].PartAmbienceSendLvl;
                    Rec_StudioSetCommonMS[SysExDataStart + 11] = Sav_MS_Common.ExtPartCtrlCh;
                    Rec_StudioSetCommonMS[SysExDataStart + 12] = Sav_MS_Common.Depth;
                    break;

                // Copies the seven master-EQ values unchanged into +0 to +6. The master-EQ on/off
                // switch is written by the StudioSetCommon case instead.
                case "StudioSetMasterEQ":
                    // システムエクスクルーシブデータの設定
                    Rec_StudioSetMasterEQ[SysExDataStart] = Sav_MasterEQPara.EQ_LowFreq;
                    Rec_StudioSetMasterEQ[SysExDataStart + 1] = Sav_MasterEQPara.EQ_LowGain;
                    Rec_StudioSetMasterEQ[SysExDataStart + 2] = Sav_MasterEQPara.EQ_MidFreq;
                    Rec_StudioSetMasterEQ[SysExDataStart + 3] = Sav_MasterEQPara.EQ_MidGain;
                    Rec_StudioSetMasterEQ[SysExDataStart + 4] = Sav_MasterEQPara.EQ_MidQ;
                    Rec_StudioSetMasterEQ[SysExDataStart + 5] = Sav_MasterEQPara.EQ_HighFreq;
                    Rec_StudioSetMasterEQ[SysExDataStart + 6] = Sav_MasterEQPara.EQ_HighGain;
                    break;

                // Writes only the phase-lock switch, at +0 of row Part. Each part value selects
                // its own PhaseLock field, and a Part outside 0 to 15 matches no case and leaves
                // the buffer unchanged.
                case "StudioSetMIDI":
                    // システムエクスクルーシブデータの設定
                    switch (Part)
                    {
                        // The enum members are cast to int so they can serve as case labels for
                        // the integer Part. Part1 is 0 and Part16 is 15, matching the buffer rows.
                        case (int)MIDI_TX_RxCh.Part1:
                            if (Sav_StudioSetPara.PhaseLock01)
                            {
                                // On is written as 1 and off as 0, in the same column for every
                                // part, so the row alone tells the parts apart.
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;    // フェイズ・ロック
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part2:
                            if (Sav_StudioSetPara.PhaseLock02)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part3:
                            if (Sav_StudioSetPara.PhaseLock03)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part4:
                            if (Sav_StudioSetPara.PhaseLock04)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part5:
                            if (Sav_StudioSetPara.PhaseLock05)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part6:
                            if (Sav_StudioSetPara.PhaseLock06)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part7:
                            if (Sav_StudioSetPara.PhaseLock07)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part8:
                            if (Sav_StudioSetPara.PhaseLock08)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part9:
                            if (Sav_StudioSetPara.PhaseLock09)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part10:
                            if (Sav_StudioSetPara.PhaseLock10)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part11:
                            if (Sav_StudioSetPara.PhaseLock11)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part12:
                            if (Sav_StudioSetPara.PhaseLock12)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part13:
                            if (Sav_StudioSetPara.PhaseLock13)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part14:
                            if (Sav_StudioSetPara.PhaseLock14)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part15:
                            if (Sav_StudioSetPara.PhaseLock15)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;

                        case (int)MIDI_TX_RxCh.Part16:
                            if (Sav_StudioSetPara.PhaseLock16)
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 1;
                            }
                            else
                            {
                                Rec_StudioSetMIDI[Part, SysExDataStart] = 0;
                            }
                            break;
                    }
                    break;

                // Fills the part block for row Part. It reads Sav_PartPara[Part], that part's bank
                // combo box, the per-part mute flag in Sav_StudioSetPara and
                // Sav_MS_PartPara[Part]. Bytes +2 to +5, +38, +42, +69 and +71 are not written.
                case "StudioSetPart":
                    // システムエクスクルーシブデータの設定
                    Rec_StudioSetPart[Part, SysExDataStart] = Sav_PartPara[Part].LevelCh_RxCh;   // Rx．チャンネル
                    if (Sav_PartPara[Part].LevelCh_RxSw)
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 1] = 1;   // Rx．スイッチ
                    }
                    else
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 1] = 0;   // Rx．スイッチ
                    }

                    // バンクは様々な中身がコンボボックスに登録されているので、その内容に応じてLSBのデータを作る
                    wkName = "";
                    // Each part has its own bank combo box, so the part number picks which box is
                    // read. Tone_Bank is the item index, so it must be valid for GetItemAt. The
                    // item's text is what the MSB/LSB helpers and the GM2 test receive. A Part
                    // outside 0 to 15 leaves wkName empty.
                    switch (Part)
                    {
                        case 0: wkName = PartView_Bank01ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 1: wkName = PartView_Bank02ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 2: wkName = PartView_Bank03ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 3: wkName = PartView_Bank04ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 4: wkName = PartView_Bank05ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 5: wkName = PartView_Bank06ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 6: wkName = PartView_Bank07ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 7: wkName = PartView_Bank08ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 8: wkName = PartView_Bank09ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 9: wkName = PartView_Bank10ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 10: wkName = PartView_Bank11ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 11: wkName = PartView_Bank12ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 12: wkName = PartView_Bank13ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 13: wkName = PartView_Bank14ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 14: wkName = PartView_Bank15ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                        case 15: wkName = PartView_Bank16ComboBox.Items.GetItemAt((int)Sav_PartPara[Part].Tone_Bank).ToString(); break;
                    }
                    // The MSB is worked out and stored first because the next line reads it back
                    // from this byte as input for the LSB. Swapping the two lines would pass the
                    // LSB call the MSB left from an earlier call.
                    Rec_StudioSetPart[Part, SysExDataStart + 6] = (byte)ConvertMSB(Sav_PartPara[Part].Tone_Type, wkName);
                    Rec_StudioSetPart[Part, SysExDataStart + 7] = (byte)ConvertLSB(Rec_StudioSetPart[Part, SysExDataStart + 6], wkName, Sav_PartPara[Part].Tone_Tone);

                    // Only a bank whose item text is exactly GM2 takes its program byte from a
                    // table instead of from Tone_Tone. The table value is reduced by 1 before it
                    // is stored.
                    if (wkName == "GM2")
                    {
                        if (Sav_PartPara[Part].Tone_Type == (byte)ToneTypeList.NormalPCM)
                        {
                            // A normal PCM tone reads column 1 of row Tone_Tone in GM2BankProg.
                            // For example, a table value of 25 is stored as 24.
                            Rec_StudioSetPart[Part, SysExDataStart + 8] = (byte)(GM2BankProg[Sav_PartPara[Part].Tone_Tone, 1] - 1);
                        }
                        else
                        {
                            // Any other tone type reads its program from the one-column
                            // GM2BankDrumProg at index Tone_Tone, also reduced by 1.
                            Rec_StudioSetPart[Part, SysExDataStart + 8] = (byte)(GM2BankDrumProg[Sav_PartPara[Part].Tone_Tone] - 1);
                        }
                    }
                    else
                    {
                        // Other banks send the tone number modulo 128. For example, tone 130 is
                        // sent as program 2, and tone 127 as 127.
                        Rec_StudioSetPart[Part, SysExDataStart + 8] = (byte)(Sav_PartPara[Part].Tone_Tone % 0x80);    // プログラムナンバー
                    }

                    // Level and pan are copied as saved, with no offset, unlike the two tune
                    // values that follow.
                    Rec_StudioSetPart[Part, SysExDataStart + 9] = Sav_PartPara[Part].LevelCh_Level;
                    Rec_StudioSetPart[Part, SysExDataStart + 10] = Sav_PartPara[Part].LevelCh_Pan;
                    // Coarse tune is raised by 16 and fine tune by 14 before the byte cast. For
                    // example, a coarse tune of -3 is stored as 13, and a fine tune of 0 as 14.
                    Rec_StudioSetPart[Part, SysExDataStart + 11] = (byte)(Sav_PartPara[Part].Pitch_CoarseTune + 16);
                    Rec_StudioSetPart[Part, SysExDataStart + 12] = (byte)(Sav_PartPara[Part].Pitch_FineTune + 14);
                    // Mono/poly, legato, bend range and portamento switch are saved as byte
                    // values, not booleans, so whatever number each field holds is sent unchanged.
                    Rec_StudioSetPart[Part, SysExDataStart + 13] = Sav_PartPara[Part].LevelCh_MonoPoly;     // モノポリ
                    Rec_StudioSetPart[Part, SysExDataStart + 14] = Sav_PartPara[Part].LevelCh_LegatoSw;     // レガート・スイッチ
                    Rec_StudioSetPart[Part, SysExDataStart + 15] = Sav_PartPara[Part].Pitch_BendRange;  // ピッチベンド
                    Rec_StudioSetPart[Part, SysExDataStart + 16] = Sav_PartPara[Part].Pitch_PortaSw;  // ポルタメントオン・オフ
                    // Portamento time is split into a high and a low 4-bit value. For example, a
                    // time of 100 is sent as 6 and 4.
                    Rec_StudioSetPart[Part, SysExDataStart + 17] = (byte)(Sav_PartPara[Part].Pitch_PortaTime / 0x10);    // ポルタメントタイム
                    Rec_StudioSetPart[Part, SysExDataStart + 18] = (byte)(Sav_PartPara[Part].Pitch_PortaTime % 0x10);    // ポルタメントタイム
                    // The five offsets from cutoff to release and the three vibrato values fill
                    // +19 to +26 unchanged.
                    Rec_StudioSetPart[Part, SysExDataStart + 19] = Sav_PartPara[Part].Offset_Cutoff;         // カットオフ
                    Rec_StudioSetPart[Part, SysExDataStart + 20] = Sav_PartPara[Part].Offset_Reso;           // レゾナンス
                    Rec_StudioSetPart[Part, SysExDataStart + 21] = Sav_PartPara[Part].Offset_Attack;         // アタック
                    Rec_StudioSetPart[Part, SysExDataStart + 22] = Sav_PartPara[Part].Offset_Decay;          // ディケイ
                    Rec_StudioSetPart[Part, SysExDataStart + 23] = Sav_PartPara[Part].Offset_Release;        // リリース
                    Rec_StudioSetPart[Part, SysExDataStart + 24] = Sav_PartPara[Part].Offset_VibRate;        // ビブラート・レート
                    Rec_StudioSetPart[Part, SysExDataStart + 25] = Sav_PartPara[Part].Offset_VibDepth;       // ビブラート・デプス
                    Rec_StudioSetPart[Part, SysExDataStart + 26] = Sav_PartPara[Part].Offset_VibDelay;       // ビブラート・ディレイ
                    // Octave shift is raised by 61, so -1 becomes 60 and +1 becomes 62. The
                    // velocity sense offset on the next line is sent one higher than saved.
                    Rec_StudioSetPart[Part, SysExDataStart + 27] = (byte)(Sav_PartPara[Part].Pitch_OctShift + 61);         // オクターブ・シフト
                    Rec_StudioSetPart[Part, SysExDataStart + 28] = (byte)(Sav_PartPara[Part].Keyboard_VeloSensOffset + 1);    // ベロシティ・センス・オフセット
                    Rec_StudioSetPart[Part, SysExDataStart + 29] = Sav_PartPara[Part].Keyboard_KeyRangeLower;     // キーレンジ下限
                    Rec_StudioSetPart[Part, SysExDataStart + 30] = Sav_PartPara[Part].Keyboard_KeyRangeUpper;     // キーレンジ上限
                    Rec_StudioSetPart[Part, SysExDataStart + 31] = Sav_PartPara[Part].Keyboard_KeyFadeLower;      // キーフェード下限
                    Rec_StudioSetPart[Part, SysExDataStart + 32] = Sav_PartPara[Part].Keyboard_KeyFadeUpper;      // キーフェード上限
                    // Both velocity-range limits are sent one higher than saved. The key range and
                    // key fade bytes before them, and the velocity fade bytes after them, are
                    // copied unchanged.
                    Rec_StudioSetPart[Part, SysExDataStart + 33] = (byte)(Sav_PartPara[Part].Keyboard_VeloRangeLower + 1);       // ベロシティレンジ下限
                    Rec_StudioSetPart[Part, SysExDataStart + 34] = (byte)(Sav_PartPara[Part].Keyboard_VeloRangeUpper + 1);       // ベロシティレンジ上限
                    Rec_StudioSetPart[Part, SysExDataStart + 35] = Sav_PartPara[Part].Keyboard_VeloFadeLower;     // ベロシティフェード下限
                    Rec_StudioSetPart[Part, SysExDataStart + 36] = Sav_PartPara[Part].Keyboard_VeloFadeUpper;     // ベロシティフェード上限
                    // Each part's mute flag is a separate field of Sav_StudioSetPara, so the part
                    // number chooses which field becomes the 0 or 1 at +37. A Part outside 0 to 15
                    // leaves +37 untouched.
                    switch (Part)
                    {
                        case 0:
                            if (Sav_StudioSetPara.PartMute01)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 1:
                            if (Sav_StudioSetPara.PartMute02)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 2:
                            if (Sav_StudioSetPara.PartMute03)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 3:
                            if (Sav_StudioSetPara.PartMute04)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 4:
                            if (Sav_StudioSetPara.PartMute05)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 5:
                            if (Sav_StudioSetPara.PartMute06)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 6:
                            if (Sav_StudioSetPara.PartMute07)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 7:
                            if (Sav_StudioSetPara.PartMute08)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 8:
                            if (Sav_StudioSetPara.PartMute09)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 9:
                            if (Sav_StudioSetPara.PartMute10)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 10:
                            if (Sav_StudioSetPara.PartMute11)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 11:
                            if (Sav_StudioSetPara.PartMute12)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 12:
                            if (Sav_StudioSetPara.PartMute13)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 13:
                            if (Sav_StudioSetPara.PartMute14)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 14:
                            if (Sav_StudioSetPara.PartMute15)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                        case 15:
                            if (Sav_StudioSetPara.PartMute16)
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 1;    // パートミュート
                            }
                            else
                            {
                                Rec_StudioSetPart[Part, SysExDataStart + 37] = 0;    // パートミュート
                            }
                            break;
                    }
                    // Byte +38 is not written. The chorus send, reverb send and output assign
                    // follow unchanged at +39 to +41.
                    Rec_StudioSetPart[Part, SysExDataStart + 39] = Sav_PartPara[Part].LevelCh_ChoSendLvl;         // コーラス・センド・レベル
                    Rec_StudioSetPart[Part, SysExDataStart + 40] = Sav_PartPara[Part].LevelCh_RevSendLvl;         // リバーブ・センド・レベル
                    Rec_StudioSetPart[Part, SysExDataStart + 41] = Sav_PartPara[Part].LevelCh_OutputAssign;      // 出力アサイン
                    // After a skipped +42, the scale type, key and twelve per-note tunings fill
                    // +43 to +56 unchanged, in note order from C to B.
                    Rec_StudioSetPart[Part, SysExDataStart + 43] = Sav_PartPara[Part].Scale_Type;                // 音階または構成音
                    Rec_StudioSetPart[Part, SysExDataStart + 44] = Sav_PartPara[Part].Scale_Key;                 // 基準キー
                    Rec_StudioSetPart[Part, SysExDataStart + 45] = Sav_PartPara[Part].Scale_TuneC;               // C
                    Rec_StudioSetPart[Part, SysExDataStart + 46] = Sav_PartPara[Part].Scale_TuneCSharp;          // C#
                    Rec_StudioSetPart[Part, SysExDataStart + 47] = Sav_PartPara[Part].Scale_TuneD;               // D
                    Rec_StudioSetPart[Part, SysExDataStart + 48] = Sav_PartPara[Part].Scale_TuneEFlat;           // Eb
                    Rec_StudioSetPart[Part, SysExDataStart + 49] = Sav_PartPara[Part].Scale_TuneE;               // E
                    Rec_StudioSetPart[Part, SysExDataStart + 50] = Sav_PartPara[Part].Scale_TuneF;               // F
                    Rec_StudioSetPart[Part, SysExDataStart + 51] = Sav_PartPara[Part].Scale_TuneFSharp;          // F#
                    Rec_StudioSetPart[Part, SysExDataStart + 52] = Sav_PartPara[Part].Scale_TuneG;               // G
                    Rec_StudioSetPart[Part, SysExDataStart + 53] = Sav_PartPara[Part].Scale_TuneGSharp;          // G#
                    Rec_StudioSetPart[Part, SysExDataStart + 54] = Sav_PartPara[Part].Scale_TuneA;               // A
                    Rec_StudioSetPart[Part, SysExDataStart + 55] = Sav_PartPara[Part].Scale_TuneBFlat;           // Bb
                    Rec_StudioSetPart[Part, SysExDataStart + 56] = Sav_PartPara[Part].Scale_TuneB;               // B
                    // The ten receive switches become 0 or 1 in +57 to +66, in the order program
                    // change, bank select, pitch bend, poly pressure, channel pressure,
                    // modulation, volume, pan, expression and hold.
                    if (Sav_PartPara[Part].MIDI_RxProgChange)
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 57] = 1;    // Part.1 RxProg
                    }
                    else
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 57] = 0;    // Part.1 RxProg
                    }
                    if (Sav_PartPara[Part].MIDI_RxBankSel)
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 58] = 1;    // Part.1 RxBank
                    }
                    else
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 58] = 0;    // Part.1 RxBank
                    }
                    if (Sav_PartPara[Part].MIDI_RxPitchBend)
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 59] = 1;    // Part.1 RxPitch
                    }
                    else
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 59] = 0;    // Part.1 RxPitch
                    }
                    if (Sav_PartPara[Part].MIDI_RxPolyKeyPress)
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 60] = 1;    // Part.1 RxPoly
                    }
                    else
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 60] = 0;    // Part.1 RxPoly
                    }
                    if (Sav_PartPara[Part].MIDI_RxChPress)
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 61] = 1;    // Part.1 RxChAf
                    }
                    else
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 61] = 0;    // Part.1 RxChAf
                    }
                    if (Sav_PartPara[Part].MIDI_RxModulation)
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 62] = 1;    // Part.1 RxMod
                    }
                    else
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 62] = 0;    // Part.1 RxMod
                    }
                    if (Sav_PartPara[Part].MIDI_RxVolume)
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 63] = 1;    // Part.1 RxVol
                    }
                    else
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 63] = 0;    // Part.1 RxVol
                    }
                    if (Sav_PartPara[Part].MIDI_RxPan)
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 64] = 1;    // Part.1 RxPan
                    }
                    else
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 64] = 0;    // Part.1 RxPan
                    }
                    if (Sav_PartPara[Part].MIDI_RxExpression)
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 65] = 1;    // Part.1 RxExp
                    }
                    else
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 65] = 0;    // Part.1 RxExp
                    }
                    if (Sav_PartPara[Part].MIDI_RxHold_1)
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 66] = 1;    // Part.1 RxHold-1
                    }
                    else
                    {
                        Rec_StudioSetPart[Part, SysExDataStart + 66] = 0;    // Part.1 RxHold-1
                    }
                    // The velocity curve is copied as saved into +67, right after the ten receive
                    // switches.
                    Rec_StudioSetPart[Part, SysExDataStart + 67] = Sav_PartPara[Part].MIDI_VeloCurve;

                    // Mid/Side Procesｓingのパートの設定
                    Rec_StudioSetPart[Part, SysExDataStart + 68] = Sav_MS_PartPara[Part].PartL_R;
                    // F-B and width each sit two bytes after the previous value, so +69 and +71
                    // stay unwritten. The ambience send follows width directly at +73.
                    Rec_StudioSetPart[Part, SysExDataStart + 70] = Sav_MS_PartPara[Part].PartF_B;
                    Rec_StudioSetPart[Part, SysExDataStart + 72] = Sav_MS_PartPara[Part].PartWidth;
                    Rec_StudioSetPart[Part, SysExDataStart + 73] = Sav_MS_PartPara[Part].PartAmbienceSendLvl;
                    break;

                // Writes the part EQ switch as 0 or 1 at +0 of row Part, then the seven EQ values
                // unchanged at +1 to +7.
                case "StudioSetPartEQ":
                    // システムエクスクルーシブデータの設定
                    if (Sav_PartPara[Part].EQ_Sw)
                    {
                        Rec_StudioSetPartEQ[Part, SysExDataStart] = 1;
                    }
                    else
                    {
                        Rec_StudioSetPartEQ[Part, SysExDataStart] = 0;
                    }
                    Rec_StudioSetPartEQ[Part, SysExDataStart + 1] = Sav_PartPara[Part].EQ_LowFreq;
                    Rec_StudioSetPartEQ[Part, SysExDataStart + 2] = Sav_PartPara[Part].EQ_LowGain;
                    Rec_StudioSetPartEQ[Part, SysExDataStart + 3] = Sav_PartPara[Part].EQ_MidFreq;
                    Rec_StudioSetPartEQ[Part, SysExDataStart + 4] = Sav_PartPara[Part].EQ_MidGain;
                    Rec_StudioSetPartEQ[Part, SysExDataStart + 5] = Sav_PartPara[Part].EQ_MidQ;
                    Rec_StudioSetPartEQ[Part, SysExDataStart + 6] = Sav_PartPara[Part].EQ_HighFreq;
                    Rec_StudioSetPartEQ[Part, SysExDataStart + 7] = Sav_PartPara[Part].EQ_HighGain;
                    break;

                // Fills the SuperNATURAL acoustic tone block of row Part from Sav_SNA_Common, the
                // part's MFX switch, and the instrument chosen through SNA_BankComboBox and the
                // two SNA tables. The name takes +0 to +11, bytes +12 to +15 are not written, and
                // the common values run from +16 to +31.
                case "SNA":
                    // システムエクスクルーシブデータの設定
                    wkLen = System.Text.Encoding.UTF8.GetBytes(Sav_SNA_Common[Part].ToneName).Length;   // 英文字なら１バイト、日本語などの２バイトコードは２バイトでカウントする
                    // The name field here is 12 bytes, not 16 as in the studio-set name. A shorter
                    // name leaves the remaining bytes at the pad value 32.
                    byte[] wkSName_b = System.Text.Encoding.UTF8.GetBytes(Sav_SNA_Common[Part].ToneName);   // 英文字なら１バイト、日本語などの２バイトのバイトコードの配列に変換する
                    for (nn = 0; nn < 12; nn++) Rec_SNA[Part, SysExDataStart + nn] = 32;    // 文字列の場所は半角スペースで埋める
                    for (nn = 0; nn < wkLen; nn++) Rec_SNA[Part, SysExDataStart + nn] = wkSName_b[nn];   // 半角スペースの上に文字列を置く
                    // The tone level goes to +16, after the four unwritten bytes that follow the
                    // 12-byte name.
                    Rec_SNA[Part, SysExDataStart + 12 + 4] = Sav_SNA_Common[Part].ToneLvl;
                    if (Sav_SNA_Common[Part].MonoPoly)
                    {
                        Rec_SNA[Part, SysExDataStart + 12 + 4 + 1] = 1;    // モノポリ=Mono
                    }
                    else
                    {
                        Rec_SNA[Part, SysExDataStart + 12 + 4 + 1] = 0;    // モノポリ=Poly
                    }
                    // The portamento, filter, envelope and vibrato offsets are copied unchanged
                    // into +18 to +25.
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 2] = Sav_SNA_Common[Part].PortaTimeOffset;
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 3] = Sav_SNA_Common[Part].CutoffOffset;
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 4] = Sav_SNA_Common[Part].ResonanceOffset;
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 5] = Sav_SNA_Common[Part].AttackOffset;
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 6] = Sav_SNA_Common[Part].ReleaseOffset;
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 7] = Sav_SNA_Common[Part].VibratoRate;
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 8] = Sav_SNA_Common[Part].VibratoDepth;
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 9] = Sav_SNA_Common[Part].VibratoDelay;
                    // Octave shift is raised by 0x3D, which is 61, the same offset as in the part
                    // block. For example, -2 becomes 59.
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 10] = (byte)(Sav_SNA_Common[Part].OctShift + 0x3d); // オクターブシフト
                    // The saved category is an index into SN_ToneCategoryTable, and the table
                    // entry, not the index, is what goes into the block.
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 11] = SN_ToneCategoryTable[Sav_SNA_Common[Part].ToneCategory];
                    // The phrase number is split into two 4-bit values. For example, phrase 35 is
                    // sent as 2 and 3.
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 12] = (byte)(Sav_SNA_Common[Part].PhraseNum / 0x10);    // フレーズ番号
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 13] = (byte)(Sav_SNA_Common[Part].PhraseNum % 0x10);    // フレーズ番号
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 14] = (byte)(Sav_SNA_Common[Part].PhraseOctShift + 0x3d);    // フレーズ・オクターブ・シフト

                    // The MFX switch is kept once per part in Sav_MFX_MFXCtrl and copied into each
                    // tone block that carries it: +31 here, +32 for SNS, +19 for SND, +51 in PCMS2
                    // and +49 in PCMD2.
                    if (Sav_MFX_MFXCtrl[Part].Sw)
                    {
                        Rec_SNA[Part, SysExDataStart + 12 + 4 + 15] = 1;   // MFX Sw ON
                    }
                    else
                    {
                        Rec_SNA[Part, SysExDataStart + 12 + 4 + 15] = 0;   // MFX Sw OFF
                    }
                    wkBank = 0;
                    // Only the first five characters of the selected bank item decide the bank, so
                    // the item text must be at least five characters long for Substring(0, 5).
                    // Text that matches none of the six labels keeps wkBank at 0.
                    wkName = SNA_BankComboBox.Items.GetItemAt((int)Sav_SNA_Inst[Part].InstBank).ToString().Substring(0, 5);
                    switch (wkName)
                    {
                        case "INT: ":
                            wkBank = 0;
                            break;

                        case "ExSN1":
                            wkBank = 1;
                            break;

                        case "ExSN2":
                            wkBank = 2;
                            break;

                        case "ExSN3":
                            wkBank = 3;
                            break;

                        case "ExSN4":
                            wkBank = 4;
                            break;

                        case "ExSN5":
                            wkBank = 5;
                            break;
                    }
                    // SNA_InstTable holds two bytes per instrument for each bank. The row is the
                    // saved instrument index, and its two columns go to +32 and +33.
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 16] = SNA_InstTable[wkBank][Sav_SNA_Inst[Part].Inst, 0];
                    Rec_SNA[Part, SysExDataStart + 12 + 4 + 17] = SNA_InstTable[wkBank][Sav_SNA_Inst[Part].Inst, 1];

                    // SNAInstParaTable gives, for each bank and instrument, a two-column array
                    // with one row per instrument parameter. wkLen is its row count, so it decides
                    // how many of Para01 to Para22 are written.
                    wkLen = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst].GetLength(0);

                    // These zeroing steps are overwritten on the next two lines before any use.
                    wkPara1 = 0;
                    wkPara2 = 0;
                    // Row 0 is read without checking wkLen, so each instrument table needs at
                    // least one row. Column 0 is an offset from SysExDataStart and column 1 is
                    // added to the saved value. For example, a row of 20 and 64 with Para01 = 3
                    // writes 67 into index 31.
                    wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][0, 0];
                    wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][0, 1];
                    Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para01 + wkPara2);
                    // Each later parameter is written only when the table has a row for it:
                    // Para(n+1) needs wkLen > n. The offset comes from the table, so a row can
                    // place its parameter anywhere in the block.
                    if (wkLen > 1)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][1, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][1, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para02 + wkPara2);
                    }
                    if (wkLen > 2)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][2, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][2, 1];

                        // For instruments 73 and 74 of bank 0, any nonzero Para03 is sent one
                        // higher than the table rule gives, while 0 follows the plain rule. For
                        // example, with an added value of 0, saved 0, 1 and 2 become 0, 2 and 3,
                        // so the wire value 1 is never produced.
                        if (((wkBank == 0) && (Sav_SNA_Inst[Part].Inst == 73)) ||
                            ((wkBank == 0) && (Sav_SNA_Inst[Part].Inst == 74)))    // ELECTRIC BASS[pop] & ELECTRIC BASS[finger] のStringの０(Norm)が１に変更になったので回避処理
                        {
                            if (Sav_SNA_Inst[Part].Para03 != 0)
                            {
                                Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para03 + wkPara2 + 1);
                            }
                            else
                            {
                                Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para03 + wkPara2);
                            }
                        }
                        else
                        {
                            Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para03 + wkPara2);
                        }
                    }
                    if (wkLen > 3)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][3, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][3, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para04 + wkPara2);
                    }
                    if (wkLen > 4)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][4, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][4, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para05 + wkPara2);
                    }
                    if (wkLen > 5)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][5, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][5, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para06 + wkPara2);
                    }
                    if (wkLen > 6)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][6, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][6, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para07 + wkPara2);
                    }
                    if (wkLen > 7)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][7, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][7, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para08 + wkPara2);
                    }
                    if (wkLen > 8)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][8, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][8, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para09 + wkPara2);
                    }
                    if (wkLen > 9)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][9, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][9, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para10 + wkPara2);
                    }
                    if (wkLen > 10)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][10, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][10, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para11 + wkPara2);
                    }
                    if (wkLen > 11)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][11, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][11, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para12 + wkPara2);
                    }
                    if (wkLen > 12)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][12, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][12, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para13 + wkPara2);
                    }
                    if (wkLen > 13)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][13, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][13, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para14 + wkPara2);
                    }
                    if (wkLen > 14)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][14, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][14, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para15 + wkPara2);
                    }
                    if (wkLen > 15)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][15, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][15, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para16 + wkPara2);
                    }
                    if (wkLen > 16)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][16, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][16, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para17 + wkPara2);
                    }
                    if (wkLen > 17)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][17, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][17, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para18 + wkPara2);
                    }
                    if (wkLen > 18)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][18, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][18, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para19 + wkPara2);
                    }
                    if (wkLen > 19)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][19, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][19, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para20 + wkPara2);
                    }
                    if (wkLen > 20)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][20, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][20, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para21 + wkPara2);
                    }
                    // Para22 is the last value this case can place, so at most 22 table rows are
                    // used. Rows beyond that are ignored.
                    if (wkLen > 21)
                    {
                        wkPara1 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][21, 0];
                        wkPara2 = SNAInstParaTable[wkBank][Sav_SNA_Inst[Part].Inst][21, 1];
                        Rec_SNA[Part, SysExDataStart + wkPara1] = (byte)(Sav_SNA_Inst[Part].Para22 + wkPara2);
                    }
                    break;

                // Fills the SuperNATURAL synth common block of row Part. The partial switches sit
                // on every other byte, the ring switch uses 2 for on rather than 1, and several
                // bytes between the written ones are left as they were.
                case "SNS":
                    // システムエクスクルーシブデータの設定
                    wkLen = System.Text.Encoding.UTF8.GetBytes(Sav_SNS_Common[Part].ToneName).Length;   // 英文字なら１バイト、日本語などの２バイトコードは２バイトでカウントする
                    // As in the other tone blocks, the 12-byte name is padded with 32 before the
                    // UTF-8 bytes are laid over it.
                    byte[] wkSNName_b = System.Text.Encoding.UTF8.GetBytes(Sav_SNS_Common[Part].ToneName);   // 英文字なら１バイト、日本語などの２バイトのバイトコードの配列に変換する
                    for (nn = 0; nn < 12; nn++) Rec_SNS[Part, SysExDataStart + nn] = 32;    // 文字列の場所は半角スペースで埋める
                    for (nn = 0; nn < wkLen; nn++) Rec_SNS[Part, SysExDataStart + nn] = wkSNName_b[nn];   // 半角スペースの上に文字列を置く
                    // The level goes to +12, right after the name. Bytes +13 to +17 are not
                    // written, and the portamento switch and time follow at +18 and +19.
                    Rec_SNS[Part, SysExDataStart + 12] = Sav_SNS_Common[Part].ToneLvl;

                    if (Sav_SNS_Common[Part].PortaSw)
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 6] = 1;   // ポルタメントオン・オフ ならNormalは０
                    }
                    else
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 6] = 0;   // ポルタメントオン・オフ ならNormalは０
                    }
                    // Portamento time is a single byte here, not split into nibbles as in the part
                    // block.
                    Rec_SNS[Part, SysExDataStart + 12 + 7] = Sav_SNS_Common[Part].PortaTime;
                    if (Sav_SNS_Common[Part].MonoPoly)
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 8] = 1;   // 1 = Mono ならNormalは０
                    }
                    else
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 8] = 0;   // 0 = Poly ならNormalは０
                    }
                    // Octave shift uses the same 0x3D offset as the SNA block. The pitch-bend
                    // ranges are copied unchanged into +22 and +23.
                    Rec_SNS[Part, SysExDataStart + 12 + 9] = (byte)(Sav_SNS_Common[Part].OctShift + 0x3d); // オクターブシフト
                    Rec_SNS[Part, SysExDataStart + 12 + 10] = Sav_SNS_Common[Part].PitchBendRangeUp;
                    Rec_SNS[Part, SysExDataStart + 12 + 11] = Sav_SNS_Common[Part].PitchBendRangeDown;
                    // The three partial switches go to +25, +27 and +29, two bytes apart. They are
                    // taken from elements 0, 1 and 2 of Sav_SNS_OSC for this part.
                    if (Sav_SNS_OSC[Part, 0].PartialSw)
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 13] = 1;   // パーシャル１スイッチ ならNormalは０
                    }
                    else
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 13] = 0;   // パーシャル１スイッチ ならNormalは０
                    }
                    if (Sav_SNS_OSC[Part, 1].PartialSw)
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 15] = 1;   // パーシャル２スイッチ
                    }
                    else
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 15] = 0;   // パーシャル２スイッチ
                    }
                    if (Sav_SNS_OSC[Part, 2].PartialSw)
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 17] = 1;   // パーシャル３スイッチ
                    }
                    else
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 17] = 0;   // パーシャル３スイッチ
                    }
                    // The ring switch is written as 2 when on and 0 when off, so this byte never
                    // holds 1.
                    if (Sav_SNS_Common[Part].RingSw)
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 19] = 2;   // リング ならNormalは０
                    }
                    else
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 19] = 0;   // リング ならNormalは０
                    }
                    // The MFX switch sits at +32, then the next write jumps to +46 for unison.
                    // Bytes +33 to +45 are not written by this case.
                    if (Sav_MFX_MFXCtrl[Part].Sw)
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 20] = 1;
                    }
                    else
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 20] = 0;
                    }
                    if (Sav_SNS_Common[Part].UnisonSw)
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 34] = 1;
                    }
                    else
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 34] = 0;
                    }
                    // Portamento mode and legato follow as 0 or 1 at +49 and +50, after two
                    // unwritten bytes.
                    if (Sav_SNS_Common[Part].PortaMode)
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 37] = 1;
                    }
                    else
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 37] = 0;
                    }
                    if (Sav_SNS_Common[Part].LegatoSw)
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 38] = 1;
                    }
                    else
                    {
                        Rec_SNS[Part, SysExDataStart + 12 + 38] = 0;
                    }
                    // Byte +51 is skipped. Analog feel, wave shape and the table-mapped category
                    // fill +52 to +54.
                    Rec_SNS[Part, SysExDataStart + 12 + 40] = Sav_SNS_Common[Part].AnalogFeel;
                    Rec_SNS[Part, SysExDataStart + 12 + 41] = Sav_SNS_Common[Part].WaveShape;
                    Rec_SNS[Part, SysExDataStart + 12 + 42] = SN_ToneCategoryTable[Sav_SNS_Common[Part].ToneCategory];

                    // The phrase number is split into high and low nibbles at +57 and +58. The
                    // phrase octave shift uses the 0x3D offset at +59, and unison size closes the
                    // block at +60.
                    Rec_SNS[Part, SysExDataStart + 12 + 45] = (byte)(Sav_SNS_Common[Part].PhraseNum / 0x10);    // フレーズ番号
                    Rec_SNS[Part, SysExDataStart + 12 + 46] = (byte)(Sav_SNS_Common[Part].PhraseNum % 0x10);    // フレーズ番号
                    Rec_SNS[Part, SysExDataStart + 12 + 47] = (byte)(Sav_SNS_Common[Part].PhraseOctShift + 0x3d);    // フレーズ・オクターブ・シフト
                    Rec_SNS[Part, SysExDataStart + 12 + 48] = Sav_SNS_Common[Part].UnisonSize;
                    break;

                // Fills the block for one partial of a SuperNATURAL synth tone. The buffer is
                // three-dimensional: Part picks the tone and Partial picks which of the Sav_SNS
                // records for that tone is read. Values come from the OSC, pitch, filter, AMP, LFO
                // and modulation-LFO records of that partial.
                case "SNS_Partial":
                    // システムエクスクルーシブデータの設定
                    Rec_SNS_Partial[Part, Partial, SysExDataStart] = Sav_SNS_OSC[Part, Partial].Wave;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 1] = Sav_SNS_OSC[Part, Partial].WaveVariation;
                    // OSC pitch is raised by 0x28, which is 40, so -24 becomes 16. Detune is
                    // raised by 14, and byte +2 is not written.
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 3] = (byte)(Sav_SNS_Pitch[Part, Partial].OSCPitch + 0x28);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 4] = (byte)(Sav_SNS_Pitch[Part, Partial].OSCDetune + 14);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 5] = Sav_SNS_OSC[Part, Partial].PWMDepth;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 6] = Sav_SNS_OSC[Part, Partial].PulseWidth;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 7] = Sav_SNS_Pitch[Part, Partial].PitchEnvAtkTime;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 8] = Sav_SNS_Pitch[Part, Partial].PitchEnvDecayTime;
                    // Pitch-envelope depth, like most depths and sensitivities in this block, is
                    // sent one higher than saved, so a saved 0 becomes 1.
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 9] = (byte)(Sav_SNS_Pitch[Part, Partial].PitchEnvDepth + 1);
                    // Filter mode is remapped through SNS_FilterModeTable, so the saved value is a
                    // list index and the table entry is what gets stored.
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 10] = SNS_FilterModeTable[Sav_SNS_Filter[Part, Partial].FilterMode];
                    if (Sav_SNS_Filter[Part, Partial].FilterSlope)
                    {
                        Rec_SNS_Partial[Part, Partial, SysExDataStart + 11] = 1;   // Flat`
                    }
                    else
                    {
                        Rec_SNS_Partial[Part, Partial, SysExDataStart + 11] = 0;   // -12dB`
                    }
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 12] = Sav_SNS_Filter[Part, Partial].FilterCutoff;
                    // Cutoff key follow is raised by 54, so a saved 0 is sent as 54. The same +54
                    // is used for AMP level key follow at +60.
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 13] = (byte)(Sav_SNS_Filter[Part, Partial].FilterCutoffKF + 54);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 14] = (byte)(Sav_SNS_Filter[Part, Partial].FilterEnvV_Sens + 1);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 15] = Sav_SNS_Filter[Part, Partial].FilterResonance;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 16] = Sav_SNS_Filter[Part, Partial].FilterEnvAttack;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 17] = Sav_SNS_Filter[Part, Partial].FilterEnvDecay;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 18] = Sav_SNS_Filter[Part, Partial].FilterEnvSustain;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 19] = Sav_SNS_Filter[Part, Partial].FilterEnvRelease;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 20] = (byte)(Sav_SNS_Filter[Part, Partial].FilterEnvDepth + 1);
                    // The AMP values run from +21 to +27. Only the velocity sensitivity is shifted
                    // by one.
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 21] = Sav_SNS_AMP[Part, Partial].AMPLvl;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 22] = (byte)(Sav_SNS_AMP[Part, Partial].AMPLvlV_Sens + 1);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 23] = Sav_SNS_AMP[Part, Partial].AMPEnvAttack;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 24] = Sav_SNS_AMP[Part, Partial].AMPEnvDecay;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 25] = Sav_SNS_AMP[Part, Partial].AMPEnvSustain;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 26] = Sav_SNS_AMP[Part, Partial].AMPEnvRelease;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 27] = Sav_SNS_AMP[Part, Partial].AMPPan;
                    // The LFO bytes +28 to +37 hold shape, rate, the sync switch, sync note, fade
                    // time and key trigger, then four depths, each sent one higher.
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 28] = Sav_SNS_LFO[Part, Partial].LFOShape;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 29] = Sav_SNS_LFO[Part, Partial].LFORate;
                    if (Sav_SNS_LFO[Part, Partial].LFOTempoSyncSw)
                    {
                        Rec_SNS_Partial[Part, Partial, SysExDataStart + 30] = 1;   // ON 
                    }
                    else
                    {
                        Rec_SNS_Partial[Part, Partial, SysExDataStart + 30] = 0;   // OFF 
                    }
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 31] = Sav_SNS_LFO[Part, Partial].LFOTempoSyncNote;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 32] = Sav_SNS_LFO[Part, Partial].LFOFadeTime;
                    if (Sav_SNS_LFO[Part, Partial].LFOKeyTrigger)
                    {
                        Rec_SNS_Partial[Part, Partial, SysExDataStart + 33] = 1;   // ON 
                    }
                    else
                    {
                        Rec_SNS_Partial[Part, Partial, SysExDataStart + 33] = 0;   // OFF 
                    }
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 34] = (byte)(Sav_SNS_LFO[Part, Partial].LFOPitchDepth + 1);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 35] = (byte)(Sav_SNS_LFO[Part, Partial].LFOFilterDepth + 1);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 36] = (byte)(Sav_SNS_LFO[Part, Partial].LFOAMPDepth + 1);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 37] = (byte)(Sav_SNS_LFO[Part, Partial].LFOPanDepth + 1);
                    // The modulation LFO repeats the shape, rate, sync switch and sync note
                    // pattern at +38 to +41.
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 38] = Sav_SNS_ModLFO_AT[Part, Partial].ModLFOShape;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 39] = Sav_SNS_ModLFO_AT[Part, Partial].ModLFORate;
                    if (Sav_SNS_ModLFO_AT[Part, Partial].ModLFOTempoSyncSw)
                    {
                        Rec_SNS_Partial[Part, Partial, SysExDataStart + 40] = 1;
                    }
                    else
                    {
                        Rec_SNS_Partial[Part, Partial, SysExDataStart + 40] = 0;
                    }
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 41] = Sav_SNS_ModLFO_AT[Part, Partial].ModLFOTempoSyncNote;
                    // Pulse-width shift goes to +42 and +43 is not written. The modulation-LFO
                    // depths follow at +44 to +47 and the two aftertouch sensitivities at +48 and
                    // +49, all one higher than saved. Bytes +50 and +51 are not written.
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 42] = Sav_SNS_OSC[Part, Partial].PulseWidthShift;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 44] = (byte)(Sav_SNS_ModLFO_AT[Part, Partial].ModLFOPitchDepth + 1);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 45] = (byte)(Sav_SNS_ModLFO_AT[Part, Partial].ModLFOFilterDepth + 1);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 46] = (byte)(Sav_SNS_ModLFO_AT[Part, Partial].ModLFOAMPDepth + 1);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 47] = (byte)(Sav_SNS_ModLFO_AT[Part, Partial].ModLFOPanDepth + 1);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 48] = (byte)(Sav_SNS_ModLFO_AT[Part, Partial].CutoffATSens + 1);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 49] = (byte)(Sav_SNS_ModLFO_AT[Part, Partial].LevelATSens + 1);

                    // Wave gain goes to +52, then a fixed 0 at +53, then the wave number plus one
                    // in three nibbles at +54 to +56. For example, a saved wave number of 99
                    // becomes 100 = 0x064, sent as 0, 6, 4.
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 52] = Sav_SNS_OSC[Part, Partial].WaveGain;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 53] = 0;
                    // The first nibble has no mask, so it carries every bit from 0x100 upward. It
                    // stays within 0 to 15 for saved wave numbers up to 0xFFE.
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 54] = (byte)((Sav_SNS_OSC[Part, Partial].WaveNum + 1) / 0x100);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 55] = (byte)(((Sav_SNS_OSC[Part, Partial].WaveNum + 1) / 0x10) & 0x0F);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 56] = (byte)((Sav_SNS_OSC[Part, Partial].WaveNum + 1) % 0x10);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 57] = Sav_SNS_Filter[Part, Partial].HPFCutoff;
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 58] = Sav_SNS_OSC[Part, Partial].SuperSawDetune;
                    // Modulation-LFO rate control is sent one higher than saved. The HPF cutoff
                    // and super-saw detune before it are copied unchanged.
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 59] = (byte)(Sav_SNS_ModLFO_AT[Part, Partial].ModLFORateCtrl + 1);
                    Rec_SNS_Partial[Part, Partial, SysExDataStart + 60] = (byte)(Sav_SNS_AMP[Part, Partial].AMPLvlKeyFollow + 54);
                    break;

                // Writes the SuperNATURAL synth miscellaneous block of row Part from +1 to +6.
                // Byte +0 is not written by this case.
                case "SNS_MISC":
                    // システムエクスクルーシブデータの設定
                    Rec_SNS_MISC[Part, SysExDataStart + 1] = Sav_SNS_MISC[Part].AtkTimeIntervalSens;
                    Rec_SNS_MISC[Part, SysExDataStart + 2] = Sav_SNS_MISC[Part].ReleaseTimeIntervalSens;
                    Rec_SNS_MISC[Part, SysExDataStart + 3] = Sav_SNS_MISC[Part].PortaTimeIntervalSens;
                    Rec_SNS_MISC[Part, SysExDataStart + 4] = Sav_SNS_MISC[Part].EnvLoopMode;
                    Rec_SNS_MISC[Part, SysExDataStart + 5] = Sav_SNS_MISC[Part].EnvLoopSyncNote;
                    // Chromatic portamento is the only boolean in this block and becomes 0 or 1 at
                    // +6.
                    if (Sav_SNS_MISC[Part].ChromaticPorta)
                    {
                        Rec_SNS_MISC[Part, SysExDataStart + 6] = 1;   // ON 
                    }
                    else
                    {
                        Rec_SNS_MISC[Part, SysExDataStart + 6] = 0;   // OFF 
                    }
                    break;

                // Fills the SuperNATURAL drum kit common block of row Part: the name, two levels,
                // the phrase number and the MFX switch.
                case "SND":
                    // システムエクスクルーシブデータの設定
                    byte[] wkSDName = System.Text.Encoding.UTF8.GetBytes(Sav_SND_Common[Part].ToneName);
                    // The copy loop below runs to Enumerable.Count of the byte array, which is its
                    // element count, so it copies exactly the encoded bytes, as the wkLen loops of
                    // the other cases do.
                    for (nn = 0; nn < 12; nn++) Rec_SND[Part, SysExDataStart + nn] = 32;    // 文字列の場所は半角スペースで埋める
                    for (nn = 0; nn < System.Linq.Enumerable.Count(wkSDName); nn++) Rec_SND[Part, SysExDataStart + nn] = wkSDName[nn];   // 半角スペースの上に文字列を置く
                    // Kit level and ambience level come after a 4-byte gap, at +16 and +17. The
                    // phrase number here is a single byte at +18, not split into nibbles as in the
                    // SNA, SNS and PCM blocks.
                    Rec_SND[Part, SysExDataStart + 12 + 4] = Sav_SND_Common[Part].DrumKitLvl;
                    Rec_SND[Part, SysExDataStart + 12 + 4 + 1] = Sav_SND_Common[Part].AmbienceLvl;
                    Rec_SND[Part, SysExDataStart + 12 + 4 + 2] = Sav_SND_Common[Part].PhraseNum;
                    if (Sav_MFX_MFXCtrl[Part].Sw)
                    {
                        Rec_SND[Part, SysExDataStart + 12 + 4 + 3] = 1;   // MFX Sw ON
                    }
                    else
                    {
                        Rec_SND[Part, SysExDataStart + 12 + 4 + 3] = 0;   // MFX Sw OFF
                    }
                    break;

                // Fills the block for one drum note (Partial) of a SuperNATURAL drum kit, from
                // Sav_SND_Inst[Part, Partial].
                case "SND_Partial":
                    // システムエクスクルーシブデータの設定
                    if (Sav_SND_Inst[Part, Partial].InstBank == 1)
                    {
                        // Instruments of bank 1 are numbered after those of the other bank by
                        // adding 169, so bank 1 instrument 0 becomes 169. Any other bank value
                        // uses the number as saved.
                        wkPara1 = Sav_SND_Inst[Part, Partial].Inst + 169;
                    }
                    else
                    {
                        wkPara1 = Sav_SND_Inst[Part, Partial].Inst;
                    }
                    // The instrument number is stored as a fixed 0 followed by three nibbles. For
                    // example, bank 1 instrument 30 gives 199 = 0x0C7, sent as 0, 0, 12, 7.
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 0] = 0;
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 0 + 1] = (byte)(wkPara1 / 0x100);
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 0 + 2] = (byte)((wkPara1 % 0x100) / 0x10);
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 0 + 3] = (byte)(wkPara1 % 0x10);
                    // Level, pan and the two sends follow as saved at +4 to +7.
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 4] = Sav_SND_Inst[Part, Partial].Lvl;
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 5] = Sav_SND_Inst[Part, Partial].Pan;
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 6] = Sav_SND_Inst[Part, Partial].ChorusSendLvl;
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 7] = Sav_SND_Inst[Part, Partial].ReverbSendLvl;
                    // Bytes +8 and +9 are skipped. Tune is raised by 8 and split into two nibbles,
                    // so a tune of 0 is sent as 0 and 8, and a tune of 10 as 1 and 2.
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 10] = (byte)((Sav_SND_Inst[Part, Partial].Tune + 8) / 0x10);
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 11] = (byte)((Sav_SND_Inst[Part, Partial].Tune + 8) % 0x10);
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 12] = Sav_SND_Inst[Part, Partial].Attack;
                    // Decay is sent one higher than saved and brilliance is raised by 49. The
                    // remaining values are copied as saved.
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 13] = (byte)(Sav_SND_Inst[Part, Partial].Decay + 1);
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 14] = (byte)(Sav_SND_Inst[Part, Partial].Brilliance + 49);
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 15] = Sav_SND_Inst[Part, Partial].Variation;
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 16] = Sav_SND_Inst[Part, Partial].DynamicRange;
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 17] = Sav_SND_Inst[Part, Partial].StereoWidth;
                    // The last four values, from variation to output assign, are copied unchanged
                    // into +15 to +18.
                    Rec_SND_Partial[Part, Partial, SysExDataStart + 18] = Sav_SND_Inst[Part, Partial].OutputAssign;
                    break;

                // Fills the PCM synth tone common block of row Part: name, tone settings, offsets,
                // bend ranges and four matrix-control slots. The bytes it skips, +12, +13, +30 to
                // +33 and +39, keep their earlier contents.
                case "PCMS":
                    // システムエクスクルーシブデータの設定
                    wkLen = System.Text.Encoding.UTF8.GetBytes(Sav_PCMS_Common[Part].ToneName).Length;   // 英文字なら１バイト、日本語などの２バイトコードは２バイトでカウントする
                    // The name is padded and copied into 12 bytes exactly as in the SuperNATURAL
                    // tone blocks.
                    byte[] wkPCMSName_b = System.Text.Encoding.UTF8.GetBytes(Sav_PCMS_Common[Part].ToneName);   // 英文字なら１バイト、日本語などの２バイトのバイトコードの配列に変換する
                    for (nn = 0; nn < 12; nn++) Rec_PCMS[Part, SysExDataStart + nn] = 32;    // 文字列の場所は半角スペースで埋める
                    for (nn = 0; nn < wkLen; nn++) Rec_PCMS[Part, SysExDataStart + nn] = wkPCMSName_b[nn];   // 半角スペースの上に文字列を置く
                    // Level and pan sit at +14 and +15, after two unwritten bytes that follow the
                    // name. The priority flag becomes 0 or 1 at +16.
                    Rec_PCMS[Part, SysExDataStart + 12 + 2] = Sav_PCMS_Common[Part].ToneLvl;
                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 1] = Sav_PCMS_Common[Part].TonePan;
                    if (Sav_PCMS_Common[Part].TonePriority)
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 2] = 1;
                    }
                    else
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 2] = 0;
                    }
                    // Coarse tune is raised by 16, fine tune by 14 and octave shift by 61, the
                    // same offsets as in the studio-set part block.
                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 3] = (byte)(Sav_PCMS_Common[Part].ToneCoarseTune + 16);
                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 4] = (byte)(Sav_PCMS_Common[Part].ToneFineTune + 14);
                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 5] = (byte)(Sav_PCMS_Common[Part].OctShift + 61);
                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 6] = Sav_PCMS_Common[Part].StretchTuneDepth;
                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 7] = Sav_PCMS_Common[Part].AnalogFeel;
                    // The seven mono, legato and portamento flags become 0 or 1 in consecutive
                    // bytes +22 to +28, and the portamento time follows at +29.
                    if (Sav_PCMS_Common[Part].MonoPoly)
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 8] = 1;   // 1 = Mono ならNormalは０
                    }
                    else
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 8] = 0;   // 0 = Poly ならNormalは０
                    }
                    if (Sav_PCMS_Common[Part].LegatoSw)
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 9] = 1;   // ON ならNormalは０
                    }
                    else
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 9] = 0;   // ON ならNormalは０
                    }

                    if (Sav_PCMS_Common[Part].LegatoRetrigger)
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 10] = 1;   // ON
                    }
                    else
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 10] = 0;   // OFF
                    }

                    if (Sav_PCMS_Common[Part].PortaSw)
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 11] = 1;   // ポルタメントオン・オフ ならNormalは０
                    }
                    else
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 11] = 0;   // ポルタメントオン・オフ ならNormalは０
                    }

                    if (Sav_PCMS_Common[Part].PortaMode)
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 12] = 1;   // 1 = Full ならNormalは０
                    }
                    else
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 12] = 0;   // 0 = 過去 ならNormalは０
                    }

                    if (Sav_PCMS_Common[Part].PortaType)
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 13] = 1;   // 1 = NotePitch
                    }
                    else
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 13] = 0;   // 0 = Rate
                    }

                    if (Sav_PCMS_Common[Part].PortaStart)
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 14] = 1;   // 1 = Pitch ならNormalは０
                    }
                    else
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 14] = 0;   // 0 = Note ならNormalは０
                    }


                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 15] = Sav_PCMS_Common[Part].PortaTime;
                    // The five offsets from cutoff to velocity sensitivity are each sent one
                    // higher than saved, into +34 to +38.
                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 20] = (byte)(Sav_PCMS_Common[Part].CutoffOffset + 1);
                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 21] = (byte)(Sav_PCMS_Common[Part].ResonanceOffset + 1);
                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 22] = (byte)(Sav_PCMS_Common[Part].AttackTimeOffset + 1);
                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 23] = (byte)(Sav_PCMS_Common[Part].ReleaseTimeOffset + 1);
                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 24] = (byte)(Sav_PCMS_Common[Part].VelocitySensOffset + 1);

                    if (Sav_PCMS_Common[Part].PMT_CtrlSw)
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 26] = 1;   // ON
                    }
                    else
                    {
                        Rec_PCMS[Part, SysExDataStart + 12 + 2 + 26] = 0;   // OFF
                    }

                    // The bend ranges up and down are copied as saved into +41 and +42, just
                    // before the first matrix slot.
                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 27] = Sav_PCMS_Common[Part].Pitch_BendRangeUp;
                    Rec_PCMS[Part, SysExDataStart + 12 + 2 + 28] = Sav_PCMS_Common[Part].Pitch_BendRangeDown;

                    // There are four matrix-control slots, each 9 bytes apart. Each slot's source
                    // uses the same skip rule at 32, and each of its four sensitivities is
                    // sent +1.
                    for (nn = 0; nn < 4; nn++)
                    {
                        // For slot nn the source sits at +43 + 9 × nn. For example, slot 2's
                        // source is at +61 and its Sens4 at +69, and the last slot ends at +78.
                        if (Sav_PCMS_MatrixCtrl[Part, nn].Source >= 32)
                        {
                            Rec_PCMS[Part, SysExDataStart + nn * 9 + 12 + 2 + 29] = (byte)(Sav_PCMS_MatrixCtrl[Part, nn].Source + 1);    // Source
                        }
                        else
                        {
                            Rec_PCMS[Part, SysExDataStart + nn * 9 + 12 + 2 + 29] = Sav_PCMS_MatrixCtrl[Part, nn].Source;    // Source
                        }
                        Rec_PCMS[Part, SysExDataStart + nn * 9 + 12 + 2 + 30] = Sav_PCMS_MatrixCtrl[Part, nn].Dest1;    // Dest1
                        Rec_PCMS[Part, SysExDataStart + nn * 9 + 12 + 2 + 31] = (byte)(Sav_PCMS_MatrixCtrl[Part, nn].Sens1 + 1);    // Sens1
                        Rec_PCMS[Part, SysExDataStart + nn * 9 + 12 + 2 + 32] = Sav_PCMS_MatrixCtrl[Part, nn].Dest2;    // Dest2
                        Rec_PCMS[Part, SysExDataStart + nn * 9 + 12 + 2 + 33] = (byte)(Sav_PCMS_MatrixCtrl[Part, nn].Sens2 + 1);    // Sens2
                        Rec_PCMS[Part, SysExDataStart + nn * 9 + 12 + 2 + 34] = Sav_PCMS_MatrixCtrl[Part, nn].Dest3;    // Dest3
                        Rec_PCMS[Part, SysExDataStart + nn * 9 + 12 + 2 + 35] = (byte)(Sav_PCMS_MatrixCtrl[Part, nn].Sens3 + 1);    // Sens3
                        Rec_PCMS[Part, SysExDataStart + nn * 9 + 12 + 2 + 36] = Sav_PCMS_MatrixCtrl[Part, nn].Dest4;    // Dest4
                        Rec_PCMS[Part, SysExDataStart + nn * 9 + 12 + 2 + 37] = (byte)(Sav_PCMS_MatrixCtrl[Part, nn].Sens4 + 1);    // Sens4
                    }
                    break;

                // Fills the partial-mix table of row Part. The two structure types and boosters go
                // to +0 to +3, then four 9-byte entries follow, one per partial, starting at +5.
                // Byte +4 is not written.
                case "PCMS_PMT":
                    // システムエクスクルーシブデータの設定
                    Rec_PCMS_PMT[Part, SysExDataStart + 0] = Sav_PCMS_Common[Part].PMT_StructureType12;
                    Rec_PCMS_PMT[Part, SysExDataStart + 0 + 1] = Sav_PCMS_Common[Part].PMT_Booster12;
                    Rec_PCMS_PMT[Part, SysExDataStart + 2] = Sav_PCMS_Common[Part].PMT_StructureType34;
                    Rec_PCMS_PMT[Part, SysExDataStart + 2 + 1] = Sav_PCMS_Common[Part].PMT_Booster34;

                    for (nn = 0; nn < 4; nn++)
                    {
                        // Each entry's switch is read from Sav_PCMS_Wave, the partial's wave
                        // record, while its ranges come from Sav_PCMS_PMT. Velocity limits are
                        // sent one higher. Entry nn covers +5 + 9 × nn to +13 + 9 × nn.
                        if (Sav_PCMS_Wave[Part, nn].PartialSw)
                        {
                            Rec_PCMS_PMT[Part, SysExDataStart + nn * 9 + 4 + 1] = 1;
                        }
                        else
                        {
                            Rec_PCMS_PMT[Part, SysExDataStart + nn * 9 + 4 + 1] = 0;
                        }
                        Rec_PCMS_PMT[Part, SysExDataStart + nn * 9 + 4 + 2] = Sav_PCMS_PMT[Part, nn].KeyRangeLower;
                        Rec_PCMS_PMT[Part, SysExDataStart + nn * 9 + 4 + 3] = Sav_PCMS_PMT[Part, nn].KeyRangeUpper;
                        Rec_PCMS_PMT[Part, SysExDataStart + nn * 9 + 4 + 4] = Sav_PCMS_PMT[Part, nn].KeyFadeLower;
                        Rec_PCMS_PMT[Part, SysExDataStart + nn * 9 + 4 + 5] = Sav_PCMS_PMT[Part, nn].KeyFadeUpper;
                        Rec_PCMS_PMT[Part, SysExDataStart + nn * 9 + 4 + 6] = (byte)(Sav_PCMS_PMT[Part, nn].VeloRangeLower + 1);
                        Rec_PCMS_PMT[Part, SysExDataStart + nn * 9 + 4 + 7] = (byte)(Sav_PCMS_PMT[Part, nn].VeloRangeUpper + 1);
                        Rec_PCMS_PMT[Part, SysExDataStart + nn * 9 + 4 + 8] = Sav_PCMS_PMT[Part, nn].VeloFadeLower;
                        Rec_PCMS_PMT[Part, SysExDataStart + nn * 9 + 4 + 9] = Sav_PCMS_PMT[Part, nn].VeloFadeUpper;
                    }
                    break;

                // Fills the block for one partial of a PCM synth tone from its TVA, pitch,
                // output-control, wave, TVF, LFO and step-LFO records. It also reads one byte of
                // the block back into the step-LFO record.
                case "PCMS_Partial":
                    // システムエクスクルーシブデータの設定
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 0] = Sav_PCMS_TVA[Part, Partial].PartialLvl;
                    // Partial coarse and fine tune use the +16 and +14 offsets, pan key follow
                    // uses +54, and alternate pan depth is sent one higher.
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 0 + 1] = (byte)(Sav_PCMS_Pitch[Part, Partial].PartialCoarseTune + 16);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 2] = (byte)(Sav_PCMS_Pitch[Part, Partial].PartialFineTune + 14);
                    // Random pitch depth, partial pan and random pan depth are copied unchanged.
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 3] = Sav_PCMS_Pitch[Part, Partial].RandomPitchDepth;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 4] = Sav_PCMS_TVA[Part, Partial].PartialPan;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 5] = (byte)(Sav_PCMS_TVA[Part, Partial].PanKF + 54);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 6] = Sav_PCMS_TVA[Part, Partial].RandomPanDepth;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 7] = (byte)(Sav_PCMS_TVA[Part, Partial].AlternatePanDepth + 1);
                    // The envelope-mode flag goes to +8 and the delay mode to +9, just before the
                    // two delay-time nibbles.
                    if (Sav_PCMS_OutputCtrl[Part, Partial].EnvMode)
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 8] = 1;   // EnvMode = On
                    }
                    else
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 8] = 0;   // EnvMode = Off
                    }
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 9] = Sav_PCMS_Wave[Part, Partial].PartialDelayMode;
                    // The partial delay time is split into two nibbles at +10 and +11. For
                    // example, 50 is sent as 3 and 2.
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 10] = (byte)(Sav_PCMS_Wave[Part, Partial].PartialDelayTime / 0x10);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 11] = (byte)(Sav_PCMS_Wave[Part, Partial].PartialDelayTime % 0x10);
                    // Output level and the two sends are copied as saved. Bytes +13, +14 and +17
                    // are not written.
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 12] = (byte)(Sav_PCMS_OutputCtrl[Part, Partial].OutputLvl);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 15] = (byte)(Sav_PCMS_OutputCtrl[Part, Partial].ChorusSendLvl);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 16] = (byte)(Sav_PCMS_OutputCtrl[Part, Partial].ReverbSendLvl);
                    // The three receive flags fill +18 to +20 as 0 or 1.
                    if (Sav_PCMS_OutputCtrl[Part, Partial].RxBender)
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 18] = 1;   // Rx.Bender = On
                    }
                    else
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 18] = 0;   // Rx.Bender = Off
                    }
                    if (Sav_PCMS_OutputCtrl[Part, Partial].RxExpression)
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 19] = 1;   // Rx.Exp = On
                    }
                    else
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 19] = 0;   // Rx.Exp = Off
                    }
                    if (Sav_PCMS_OutputCtrl[Part, Partial].RxHold1)
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 20] = 1;   // Rx.Hold1 = On
                    }
                    else
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 20] = 0;   // Rx.Hold1 = Off
                    }
                    // Byte +21 is skipped, and the redamper switch sits at +22.
                    if (Sav_PCMS_OutputCtrl[Part, Partial].RedamperSw)
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 22] = 1;   // Redamper Sw = On
                    }
                    else
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 22] = 0;   // Redamper Sw = Off
                    }
                    // Byte 23 + 4 x control + (switch - 1) of this partial's block is that control's switch for
                    // this partial.
                    for (nn = 0; nn < 4; nn++)
                    {
                        // Each matrix control stores four switch values per partial as separate
                        // fields, so the partial number picks the field set and nn picks the
                        // control. With Partial 1 and control 2, for example, Sw1Partial2 to
                        // Sw4Partial2 of that control go to +31 to +34. A Partial outside 0 to 3
                        // writes none of these bytes.
                        switch (Partial)
                        {
                            case 0:
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 23 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw1Partial1;
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 24 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw2Partial1;
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 25 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw3Partial1;
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 26 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw4Partial1;
                                break;
                            case 1:
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 23 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw1Partial2;
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 24 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw2Partial2;
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 25 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw3Partial2;
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 26 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw4Partial2;
                                break;
                            case 2:
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 23 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw1Partial3;
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 24 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw2Partial3;
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 25 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw3Partial3;
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 26 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw4Partial3;
                                break;
                            case 3:
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 23 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw1Partial4;
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 24 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw2Partial4;
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 25 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw3Partial4;
                                Rec_PCMS_Partial[Part, Partial, SysExDataStart + 26 + nn * 4] = Sav_PCMS_MatrixCtrl[Part, nn].Sw4Partial4;
                                break;
                        }
                    }
                    // Byte +39 records only whether a wave group other than 0 is chosen, while +43
                    // below carries which one. Bytes +40 to +42 are always written as 0.
                    if (Sav_PCMS_Wave[Part, Partial].WaveGroup == 0)
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 39] = 0;   // WaveGroup
                    }
                    else
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 39] = 1;   // WaveGroup
                    }
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 40] = 0;   // WaveRevL/R
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 41] = 0;   // WaveRev
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 42] = 0;   // WaveBank
                    wkPara1 = 0;
                    // With group 0, +43 holds 1. Otherwise the first five characters of the
                    // selected PCMS_WaveGroup1ComboBox item pick a number: 0 for the INT: label or
                    // 1 to 12 for the listed labels. The item text must be at least five
                    // characters long, and text matching no label keeps the 0 set just above.
                    if (Sav_PCMS_Wave[Part, Partial].WaveGroup == 0)
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 43] = 1;   // WaveGroup
                    }
                    else
                    {
                        wkName = PCMS_WaveGroup1ComboBox.Items.GetItemAt((int)Sav_PCMS_Wave[Part, Partial].WaveGroup).ToString().Substring(0, 5);
                        switch (wkName)
                        {
                            case "INT: ":
                                wkPara1 = 0;
                                break;

                            case "SRX01":
                                wkPara1 = 1;
                                break;

                            case "SRX02":
                                wkPara1 = 2;
                                break;

                            case "SRX03":
                                wkPara1 = 3;
                                break;

                            case "SRX04":
                                wkPara1 = 4;
                                break;

                            case "SRX05":
                                wkPara1 = 5;
                                break;

                            case "SRX06":
                                wkPara1 = 6;
                                break;

                            case "SRX07":
                                wkPara1 = 7;
                                break;

                            case "SRX08":
                                wkPara1 = 8;
                                break;

                            case "SRX09":
                                wkPara1 = 9;
                                break;

                            case "SRX10":
                                wkPara1 = 10;
                                break;

                            case "SRX11":
                                wkPara1 = 11;
                                break;

                            case "SRX12":
                                wkPara1 = 12;
                                break;
                        }
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 43] = (byte)wkPara1;   // WaveGroup
                    }
                    // Each wave number follows a fixed 0 and is split into three nibbles with no
                    // offset, unlike the +1 in the SuperNATURAL synth partial. For example, 0x1A3
                    // (419) is sent as 1, 10, 3. The left number fills +44 to +47 and the right
                    // number +48 to +51.
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 44] = 0;   // WaveNumLSB
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 45] = (byte)(Sav_PCMS_Wave[Part, Partial].WaveNumL / 0x100);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 46] = (byte)((Sav_PCMS_Wave[Part, Partial].WaveNumL / 0x10) & 0x0F);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 47] = (byte)(Sav_PCMS_Wave[Part, Partial].WaveNumL % 0x10);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 48] = 0;   // WaveNumRSB
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 49] = (byte)(Sav_PCMS_Wave[Part, Partial].WaveNumR / 0x100);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 50] = (byte)((Sav_PCMS_Wave[Part, Partial].WaveNumR / 0x10) & 0x0F);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 51] = (byte)(Sav_PCMS_Wave[Part, Partial].WaveNumR % 0x10);
                    // Wave gain is copied as saved. The FXM switch, color and depth follow at +53
                    // to +55, and tempo sync at +56.
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 52] = Sav_PCMS_Wave[Part, Partial].WaveGain;
                    if (Sav_PCMS_Wave[Part, Partial].FXMSw)
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 53] = 1;   // FXMSw = On
                    }
                    else
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 53] = 0;   // FXMSw = Off
                    }
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 54] = Sav_PCMS_Wave[Part, Partial].FXMColor;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 55] = Sav_PCMS_Wave[Part, Partial].FXMDepth;
                    if (Sav_PCMS_Wave[Part, Partial].WaveTempoSync)
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 56] = 1;
                    }
                    else
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + 56] = 0;
                    }
                    // Pitch key follow and cutoff key follow are raised by 0x2C (44),
                    // pitch-envelope depth by 52, and the time key-follow values by 54. For
                    // example, a saved pitch key follow of 0 is sent as 44.
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 57] = (byte)(Sav_PCMS_Pitch[Part, Partial].PitchKF + 0x2C);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 58] = (byte)(Sav_PCMS_Pitch[Part, Partial].PitchEnvDepth + 52);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 59] = (byte)(Sav_PCMS_Pitch[Part, Partial].PitchEnvVSens + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 60] = (byte)(Sav_PCMS_Pitch[Part, Partial].PitchEnvT1VSens + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 61] = (byte)(Sav_PCMS_Pitch[Part, Partial].PitchEnvT4VSens + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 62] = (byte)(Sav_PCMS_Pitch[Part, Partial].PitchEnvTimeKF + 54);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 63] = Sav_PCMS_Pitch[Part, Partial].PitchEnvTime1;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 64] = Sav_PCMS_Pitch[Part, Partial].PitchEnvTime2;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 65] = Sav_PCMS_Pitch[Part, Partial].PitchEnvTime3;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 66] = Sav_PCMS_Pitch[Part, Partial].PitchEnvTime4;
                    // All five pitch-envelope levels are sent one higher than saved, while the
                    // five TVF levels further down are copied unchanged.
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 67] = (byte)(Sav_PCMS_Pitch[Part, Partial].PitchEnvLvl0 + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 68] = (byte)(Sav_PCMS_Pitch[Part, Partial].PitchEnvLvl1 + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 69] = (byte)(Sav_PCMS_Pitch[Part, Partial].PitchEnvLvl2 + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 70] = (byte)(Sav_PCMS_Pitch[Part, Partial].PitchEnvLvl3 + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 71] = (byte)(Sav_PCMS_Pitch[Part, Partial].PitchEnvLvl4 + 1);
                    // The TVF values start at +72 with filter type and cutoff, both copied without
                    // offset.
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 72] = Sav_PCMS_TVF[Part, Partial].FilterType;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 73] = Sav_PCMS_TVF[Part, Partial].CutoffFreq;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 74] = (byte)(Sav_PCMS_TVF[Part, Partial].CutoffKF + 0x2C);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 75] = Sav_PCMS_TVF[Part, Partial].CutoffVCurve;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 76] = (byte)(Sav_PCMS_TVF[Part, Partial].CutoffVSens + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 77] = Sav_PCMS_TVF[Part, Partial].Resonance;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 78] = (byte)(Sav_PCMS_TVF[Part, Partial].ResonanceVSens + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 79] = (byte)(Sav_PCMS_TVF[Part, Partial].TVFEnvDepth + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 80] = Sav_PCMS_TVF[Part, Partial].TVFEnvVCurve;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 81] = (byte)(Sav_PCMS_TVF[Part, Partial].TVFEnvVSens + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 82] = (byte)(Sav_PCMS_TVF[Part, Partial].TVFEnvT1VSens + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 83] = (byte)(Sav_PCMS_TVF[Part, Partial].TVFEnvT4VSens + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 84] = (byte)(Sav_PCMS_TVF[Part, Partial].TVFEnvTimeKF + 54);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 85] = Sav_PCMS_TVF[Part, Partial].TVFEnvTime1;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 86] = Sav_PCMS_TVF[Part, Partial].TVFEnvTime2;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 87] = Sav_PCMS_TVF[Part, Partial].TVFEnvTime3;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 88] = Sav_PCMS_TVF[Part, Partial].TVFEnvTime4;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 89] = Sav_PCMS_TVF[Part, Partial].TVFEnvLvl0;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 90] = Sav_PCMS_TVF[Part, Partial].TVFEnvLvl1;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 91] = Sav_PCMS_TVF[Part, Partial].TVFEnvLvl2;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 92] = Sav_PCMS_TVF[Part, Partial].TVFEnvLvl3;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 93] = Sav_PCMS_TVF[Part, Partial].TVFEnvLvl4;
                    // The TVA values start at +94 with bias level raised by 54. The velocity
                    // sensitivities are sent one higher, and times and levels are copied
                    // unchanged.
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 94] = (byte)(Sav_PCMS_TVA[Part, Partial].BiasLvl + 54);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 95] = Sav_PCMS_TVA[Part, Partial].BiasPosition;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 96] = Sav_PCMS_TVA[Part, Partial].BiasDirection;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 97] = Sav_PCMS_TVA[Part, Partial].LvlVCurve;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 98] = (byte)(Sav_PCMS_TVA[Part, Partial].LvlVSens + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 99] = (byte)(Sav_PCMS_TVA[Part, Partial].TVAEnvT1VSens + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 100] = (byte)(Sav_PCMS_TVA[Part, Partial].TVAEnvT4VSens + 1);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 101] = (byte)(Sav_PCMS_TVA[Part, Partial].TVAEnvTimeKF + 54);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 102] = Sav_PCMS_TVA[Part, Partial].TVAEnvTime1;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 103] = Sav_PCMS_TVA[Part, Partial].TVAEnvTime2;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 104] = Sav_PCMS_TVA[Part, Partial].TVAEnvTime3;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 105] = Sav_PCMS_TVA[Part, Partial].TVAEnvTime4;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 106] = Sav_PCMS_TVA[Part, Partial].TVAEnvLvl1;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 107] = Sav_PCMS_TVA[Part, Partial].TVAEnvLvl2;
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 108] = Sav_PCMS_TVA[Part, Partial].TVAEnvLvl3;
                    // Two partial LFOs are written 14 bytes apart: the first fills +109 to +122
                    // and the second +123 to +136. Each rate is split into two nibbles.
                    for (nn = 0; nn < 2; nn++)
                    {
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109] = Sav_PCMS_LFO[Part, Partial, nn].Waveform;   // PartialLFO_1/Waveform
                        // For example, a rate of 70 is sent as 4 and 6.
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 1] = (byte)(Sav_PCMS_LFO[Part, Partial, nn].Rate / 0x10);   // PartialLFO_1/Rate
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 2] = (byte)(Sav_PCMS_LFO[Part, Partial, nn].Rate % 0x10);   // PartialLFO_1/Rate
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 3] = Sav_PCMS_LFO[Part, Partial, nn].Offset;   // PartialLFO_1/Offset
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 4] = Sav_PCMS_LFO[Part, Partial, nn].RateDetune;   // PartialLFO_1/RateDetune
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 5] = Sav_PCMS_LFO[Part, Partial, nn].DelayTime;   // PartialLFO_1/DelayTime
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 6] = (byte)(Sav_PCMS_LFO[Part, Partial, nn].DelayTimeKF + 54);   // PartialLFO_1/DelayTimeKF
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 7] = Sav_PCMS_LFO[Part, Partial, nn].FadeMode;   // PartialLFO_1/FadeMode
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 8] = Sav_PCMS_LFO[Part, Partial, nn].FadeTime;   // PartialLFO_1/FadeTime

                        // Key trigger is the only boolean in each LFO entry and becomes 0 or 1 at
                        // entry offset 9.
                        if (Sav_PCMS_LFO[Part, Partial, nn].KeyTrigger)
                        {
                            Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 9] = 1;   // PartialLFO_1/KeyTrigger = On
                        }
                        else
                        {
                            Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 9] = 0;   // PartialLFO_1/KeyTrigger = Off
                        }
                        // The four LFO depths at entry offsets 10 to 13 are each sent one higher
                        // than saved.
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 10] = (byte)(Sav_PCMS_LFO[Part, Partial, nn].PitchDepth + 1);   // PartialLFO_1/PitchDepth
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 11] = (byte)(Sav_PCMS_LFO[Part, Partial, nn].TVFDepth + 1);   // PartialLFO_1/TVFDepth
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 12] = (byte)(Sav_PCMS_LFO[Part, Partial, nn].TVADepth + 1);   // PartialLFO_1/TVADepth
                        Rec_PCMS_Partial[Part, Partial, SysExDataStart + nn * 14 + 109 + 13] = (byte)(Sav_PCMS_LFO[Part, Partial, nn].PanDepth + 1);   // PartialLFO_1/PanDepth
                    }
                    // Here the method reads from a buffer instead of writing to it. Byte +137,
                    // which this case does not write, sets the saved StepType to true when it
                    // holds 1, and to false for any other value.
                    if (Rec_PCMS_Partial[Part, Partial, SysExDataStart + 137] == 1)     // StepTypeは現在のRev200では"1"しかないが、念のため実際の値をチェックしておく
                    {
                        Sav_PCMS_StepLFO[Part, Partial].StepType = true;
                    }
                    else
                    {
                        Sav_PCMS_StepLFO[Part, Partial].StepType = false;
                    }
                    // The sixteen step values are raised by 28 and stored in +138 to +153. A saved
                    // step of 0 is sent as 28, and -28 as 0.
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 138] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step01 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 139] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step02 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 140] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step03 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 141] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step04 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 142] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step05 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 143] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step06 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 144] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step07 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 145] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step08 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 146] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step09 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 147] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step10 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 148] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step11 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 149] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step12 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 150] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step13 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 151] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step14 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 152] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step15 + 28);
                    Rec_PCMS_Partial[Part, Partial, SysExDataStart + 153] = (byte)(Sav_PCMS_StepLFO[Part, Partial].Step16 + 28);
                    break;

                // Writes only five bytes of the second PCM synth common block: the mapped tone
                // category at +16, phrase octave shift at +19, the MFX switch at +51 and the
                // phrase number at +58 and +59. All other bytes keep their earlier values.
                case "PCMS2":
                    // システムエクスクルーシブデータの設定
                    Rec_PCMS2[Part, SysExDataStart + 16] = SN_ToneCategoryTable[Sav_PCMS_Common[Part].ToneCategory];
                    // Phrase octave shift uses the same 0x3D offset as the SuperNATURAL blocks,
                    // and the category goes through SN_ToneCategoryTable as in those blocks.
                    Rec_PCMS2[Part, SysExDataStart + 19] = (byte)(Sav_PCMS_Common[Part].PhraseOctShift + 0x3d);

                    Rec_PCMS2[Part, SysExDataStart + 58] = (byte)(Sav_PCMS_Common[Part].PhraseNum / 0x10);       // フレーズ番号 (上位4bit)
                    Rec_PCMS2[Part, SysExDataStart + 59] = (byte)(Sav_PCMS_Common[Part].PhraseNum % 0x10);       // フレーズ番号 (下位4bit)

                    if (Sav_MFX_MFXCtrl[Part].Sw)
                    {
                        Rec_PCMS2[Part, SysExDataStart + 51] = 1;   // MFX Sw ON
                    }
                    else
                    {
                        Rec_PCMS2[Part, SysExDataStart + 51] = 0;   // MFX Sw OFF
                    }
                    break;

                // Writes the PCM drum kit name as 12 bytes padded with 32, and the kit level at
                // +12. Nothing else in this block is set here.
                case "PCMD":
                    // システムエクスクルーシブデータの設定
                    wkLen = System.Text.Encoding.UTF8.GetBytes(Sav_PCMD_Common[Part].ToneName).Length;   // 英文字なら１バイト、日本語などの２バイトコードは２バイトでカウントする
                    byte[] wkDName_b = System.Text.Encoding.UTF8.GetBytes(Sav_PCMD_Common[Part].ToneName);   // 英文字なら１バイト、日本語などの２バイトのバイトコードの配列に変換する
                    for (nn = 0; nn < 12; nn++) Rec_PCMD[Part, SysExDataStart + nn] = 32;    // 文字列の場所は半角スペースで埋める
                    for (nn = 0; nn < wkLen; nn++) Rec_PCMD[Part, SysExDataStart + nn] = wkDName_b[nn];   // 半角スペースの上に文字列を置く
                    Rec_PCMD[Part, SysExDataStart + 12] = Sav_PCMD_Common[Part].DrumKitLvl;
                    break;

                // Fills the block for one drum note of a PCM drum kit: name and common settings,
                // four wave-mix (WMT) entries of 29 bytes each, then the pitch, TVF and TVA
                // envelopes and the one-shot flag.
                case "PCMD_Partial":
                    // システムエクスクルーシブデータの設定
                    wkLen = System.Text.Encoding.UTF8.GetBytes(Sav_PCMD_PartialCommon[Part, Partial].PartialName).Length;   // 英文字なら１バイト、日本語などの２バイトコードは２バイトでカウントする
                    byte[] wkPDName_b = System.Text.Encoding.UTF8.GetBytes(Sav_PCMD_PartialCommon[Part, Partial].PartialName);   // 英文字なら１バイト、日本語などの２バイトのバイトコードの配列に変換する
                    for (nn = 0; nn < 12; nn++) Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn] = 32;    // 文字列の場所は半角スペースで埋める
                    for (nn = 0; nn < wkLen; nn++) Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn] = wkPDName_b[nn];   // 半角スペースの上に文字列を置く
                    // The assign-type flag becomes 0 or 1 at +12, and the mute group is copied to
                    // +13.
                    if (Sav_PCMD_PartialCommon[Part, Partial].AssignType)
                    {
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + 12] = 1;
                    }
                    else
                    {
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + 12] = 0;
                    }
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 13] = Sav_PCMD_PartialCommon[Part, Partial].MuteGroup;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 14] = Sav_PCMD_TVA[Part, Partial].PartialLvl;
                    // Unlike the PCM synth partial, coarse tune is copied here without an offset,
                    // while fine tune still gets +14.
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 15] = Sav_PCMD_Pitch[Part, Partial].PartialCoarseTune;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 16] = (byte)(Sav_PCMD_Pitch[Part, Partial].PartialFineTune + 14);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 17] = Sav_PCMD_Pitch[Part, Partial].RandomPitchDepth;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 18] = Sav_PCMD_TVA[Part, Partial].PartialPan;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 19] = Sav_PCMD_TVA[Part, Partial].RandomPanDepth;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 20] = (byte)(Sav_PCMD_TVA[Part, Partial].AlternatePanDepth + 1);
                    if (Sav_PCMD_PartialCommon[Part, Partial].PartialEnvMode)
                    {
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + 21] = 1;
                    }
                    else
                    {
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + 21] = 0;
                    }
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 22] = Sav_PCMD_PartialCommon[Part, Partial].PartialOutputLvl;
                    // Bytes +23 and +24 are not written. The sends and output assign fill +25 to
                    // +27.
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 25] = Sav_PCMD_PartialCommon[Part, Partial].PartialChorusSendLvl;  // Chorus SendLevel
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 26] = Sav_PCMD_PartialCommon[Part, Partial].PartialReverbSendLvl;  // Reverb SendLevel
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 27] = Sav_PCMD_PartialCommon[Part, Partial].PartialOutputAssign;

                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 28] = Sav_PCMD_PartialCommon[Part, Partial].PartialPBRange;

                    // The two receive flags become 0 or 1 at +29 and +30.
                    if (Sav_PCMD_PartialCommon[Part, Partial].RxExpression)
                    {
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + 29] = 1;
                    }
                    else
                    {
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + 29] = 0;
                    }

                    if (Sav_PCMD_PartialCommon[Part, Partial].RxHold1)
                    {
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + 30] = 1;
                    }
                    else
                    {
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + 30] = 0;
                    }

                    // Byte +31 is skipped. The WMT velocity control at +32 is the byte just before
                    // the first WMT entry.
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + 32] = Sav_PCMD_PartialCommon[Part, Partial].WMT_VeloCtrl;

                    wkPara2 = 0;
                    // Entry nn spans +33 + 29 × nn to +61 + 29 × nn, so the four entries fill +33
                    // to +148. For example, entry 1 starts at +62.
                    for (nn = 0; nn < 4; nn++)
                    {
                        // Entry offset 1 is the wave switch, sent as 0 or 1.
                        if (Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveSw)
                        {
                            Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 1] = 1;    // WMT[x] Wave Sw
                        }
                        else
                        {
                            Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 1] = 0;    // WMT[x] Wave Sw
                        }
                        // As in the PCM synth partial, one byte only marks whether a nonzero wave
                        // group is chosen. The group number itself is written three bytes later,
                        // at entry offset 6.
                        if (Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveGroup == 0)
                        {
                            Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 2] = 0;   // Wave Type (Int/Exp) WMT[x]
                        }
                        else
                        {
                            Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 2] = 1;   // Wave Type (Int/Exp) WMT[x]
                        }

                        // Entry offsets 3 to 5 are always written as 0, as are offsets 7 and 11,
                        // just before the two wave numbers.
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 3] = 0;   // Wave GRP     (not used) WMT[x]
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 4] = 0;   // Wave Rev-LR  (not used) WMT[x]
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 5] = 0;   // Wave Rev     (not used) WMT[x]
                        if (Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveGroup == 0)
                        {
                            Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 6] = 1;
                        }
                        else
                        {
                            // Each entry's wave group is read from PCMD_WaveGroup1ComboBox by the
                            // first five characters of the item, so the item text must be at least
                            // five characters long.
                            wkName = PCMD_WaveGroup1ComboBox.Items.GetItemAt((int)Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveGroup).ToString().Substring(0, 5);
                            switch (wkName)
                            {
                                case "INT: ":
                                    wkPara2 = 0;
                                    break;

                                case "SRX01":
                                    wkPara2 = 1;
                                    break;

                                case "SRX02":
                                    wkPara2 = 2;
                                    break;

                                case "SRX03":
                                    wkPara2 = 3;
                                    break;

                                case "SRX04":
                                    wkPara2 = 4;
                                    break;

                                case "SRX05":
                                    wkPara2 = 5;
                                    break;

                                case "SRX06":
                                    wkPara2 = 6;
                                    break;

                                case "SRX07":
                                    wkPara2 = 7;
                                    break;

                                case "SRX08":
                                    wkPara2 = 8;
                                    break;

                                case "SRX09":
                                    wkPara2 = 9;
                                    break;

                                case "SRX10":
                                    wkPara2 = 10;
                                    break;

                                case "SRX11":
                                    wkPara2 = 11;
                                    break;

                                case "SRX12":
                                    wkPara2 = 12;
                                    break;
                            }
                            Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 6] = (byte)wkPara2;
                        }
                        // The left and right wave numbers use the same fixed-0-then-three-nibbles
                        // layout as the PCM synth partial, at entry offsets 7 to 10 and 11 to 14.
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 7] = 0;   // Wave Bank   (not used) WMT[x]
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 8] = (byte)(Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveNumL / 0x100);    // WMT[x] Wave Number L
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 9] = (byte)((Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveNumL / 0x10) & 0x0F);   // WMT[x] Wave Number L
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 10] = (byte)(Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveNumL % 0x10);   // WMT[x] Wave Number L
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 11] = 0;   // WMT[x] Wave Bank   (not used) WMT[x]
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 12] = (byte)(Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveNumR / 0x100);    // WMT[x] Wave Number R
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 13] = (byte)((Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveNumR / 0x10) & 0x0F);   // WMT[x] Wave Number R
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 14] = (byte)(Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveNumR % 0x10);   // WMT[x] Wave Number R
                        // Wave gain and the FXM switch, color and depth follow at entry offsets 15
                        // to 18, and tempo sync at 19.
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 15] = Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveGain;   // WMT[x] Wave Gain

                        if (Sav_PCMD_Wave_WMT[Part, Partial, nn].FXMSw)
                        {
                            Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 16] = 1;   // WMT[x] FXMSw = On
                        }
                        else
                        {
                            Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 16] = 0;   // WMT[x] FXMSw = Off
                        }

                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 17] = Sav_PCMD_Wave_WMT[Part, Partial, nn].FXMColor;
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 18] = Sav_PCMD_Wave_WMT[Part, Partial, nn].FXMDepth;
                        if (Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveTempoSync)
                        {
                            Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 19] = 1;
                        }
                        else
                        {
                            Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 19] = 0;
                        }

                        // Wave coarse and fine tune use the +16 and +14 offsets. The velocity
                        // range limits at entry offsets 26 and 27 are sent one higher.
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 20] = (byte)(Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveCoarseTune + 16);
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 21] = (byte)(Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveFineTune + 14);

                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 22] =  Sav_PCMD_Wave_WMT[Part, Partial, nn].WavePan;
                        // Pan is copied as saved. The random-pan switch becomes 0 or 1, while the
                        // alternate-pan value is copied as a number, not as a flag.
                        if (Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveRandomPanSw)
                        {
                            Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 23] = 1;
                        }
                        else
                        {
                            Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 23] = 0;
                        }

                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 24] = Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveAlterPanSw;
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 25] = Sav_PCMD_Wave_WMT[Part, Partial, nn].WaveLvl;
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 26] = (byte)(Sav_PCMD_Wave_WMT[Part, Partial, nn].VeloRangeLower + 1);
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 27] = (byte)(Sav_PCMD_Wave_WMT[Part, Partial, nn].VeloRangeUpper + 1);
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 28] = Sav_PCMD_Wave_WMT[Part, Partial, nn].VeloFadeLower;
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + nn * 29 + 32 + 29] = Sav_PCMD_Wave_WMT[Part, Partial, nn].VeloFadeUpper;
                    }

                    // After the four entries, the rest of the block starts at +149 (29 × 4 + 33).
                    // The pitch envelope begins at +149, the TVF values at +162 and the TVA values
                    // at +182.
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33] = (byte)(Sav_PCMD_Pitch[Part, Partial].PitchEnvDepth + 52);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 1] = (byte)(Sav_PCMD_Pitch[Part, Partial].PitchEnvVSens + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 2] = (byte)(Sav_PCMD_Pitch[Part, Partial].PitchEnvT1VSens + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 3] = (byte)(Sav_PCMD_Pitch[Part, Partial].PitchEnvT4VSens + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 4] = Sav_PCMD_Pitch[Part, Partial].PitchEnvTime1;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 5] = Sav_PCMD_Pitch[Part, Partial].PitchEnvTime2;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 6] = Sav_PCMD_Pitch[Part, Partial].PitchEnvTime3;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 7] = Sav_PCMD_Pitch[Part, Partial].PitchEnvTime4;
                    // The five pitch-envelope levels are sent one higher, as in the PCM synth
                    // partial.
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 8] = (byte)(Sav_PCMD_Pitch[Part, Partial].PitchEnvLvl0 + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 9] = (byte)(Sav_PCMD_Pitch[Part, Partial].PitchEnvLvl1 + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 10] = (byte)(Sav_PCMD_Pitch[Part, Partial].PitchEnvLvl2 + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 11] = (byte)(Sav_PCMD_Pitch[Part, Partial].PitchEnvLvl3 + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 12] = (byte)(Sav_PCMD_Pitch[Part, Partial].PitchEnvLvl4 + 1);
                    // This TVF run omits the cutoff key follow and time key follow that the PCM
                    // synth partial writes, so its offsets do not line up with that block.
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 13] = Sav_PCMD_TVF[Part, Partial].FilterType;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 14] = Sav_PCMD_TVF[Part, Partial].CutoffFreq;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 15] = Sav_PCMD_TVF[Part, Partial].CutoffVCurve;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 16] = (byte)(Sav_PCMD_TVF[Part, Partial].CutoffVSens + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 17] = Sav_PCMD_TVF[Part, Partial].Resonance;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 18] = (byte)(Sav_PCMD_TVF[Part, Partial].ResonanceVSens + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 19] = (byte)(Sav_PCMD_TVF[Part, Partial].TVFEnvDepth + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 20] = Sav_PCMD_TVF[Part, Partial].TVFEnvVCurve;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 21] = (byte)(Sav_PCMD_TVF[Part, Partial].TVFEnvVSens + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 22] = (byte)(Sav_PCMD_TVF[Part, Partial].TVFEnvT1VSens + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 23] = (byte)(Sav_PCMD_TVF[Part, Partial].TVFEnvT4VSens + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 24] = Sav_PCMD_TVF[Part, Partial].TVFEnvTime1;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 25] = Sav_PCMD_TVF[Part, Partial].TVFEnvTime2;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 26] = Sav_PCMD_TVF[Part, Partial].TVFEnvTime3;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 27] = Sav_PCMD_TVF[Part, Partial].TVFEnvTime4;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 28] = Sav_PCMD_TVF[Part, Partial].TVFEnvLvl0;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 29] = Sav_PCMD_TVF[Part, Partial].TVFEnvLvl1;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 30] = Sav_PCMD_TVF[Part, Partial].TVFEnvLvl2;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 31] = Sav_PCMD_TVF[Part, Partial].TVFEnvLvl3;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 32] = Sav_PCMD_TVF[Part, Partial].TVFEnvLvl4;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 33] = Sav_PCMD_TVA[Part, Partial].LvlVCurve;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 34] = (byte)(Sav_PCMD_TVA[Part, Partial].LvlVSens + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 35] = (byte)(Sav_PCMD_TVA[Part, Partial].TVAEnvT1VSens + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 36] = (byte)(Sav_PCMD_TVA[Part, Partial].TVAEnvT4VSens + 1);
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 37] = Sav_PCMD_TVA[Part, Partial].TVAEnvTime1;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 38] = Sav_PCMD_TVA[Part, Partial].TVAEnvTime2;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 39] = Sav_PCMD_TVA[Part, Partial].TVAEnvTime3;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 40] = Sav_PCMD_TVA[Part, Partial].TVAEnvTime4;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 41] = Sav_PCMD_TVA[Part, Partial].TVAEnvLvl1;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 42] = Sav_PCMD_TVA[Part, Partial].TVAEnvLvl2;
                    Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 43] = Sav_PCMD_TVA[Part, Partial].TVAEnvLvl3;

                    // The one-shot flag is the last byte this case writes, at +193.
                    if (Sav_PCMD_PartialCommon[Part, Partial].OneShotMode)
                    {
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 44] = 1;
                    }
                    else
                    {
                        Rec_PCMD_Partial[Part, Partial, SysExDataStart + (29 * 4) + 33 + 44] = 0;
                    }
                    break;

                // Writes only the phrase number, as two nibbles at +16 and +17, and the MFX switch
                // at +49 of the second PCM drum kit block.
                case "PCMD2":
                    Rec_PCMD2[Part, SysExDataStart + 16] = (byte)(Sav_PCMD_Common[Part].PhraseNum / 0x10);
                    Rec_PCMD2[Part, SysExDataStart + 17] = (byte)(Sav_PCMD_Common[Part].PhraseNum % 0x10);

                    if (Sav_MFX_MFXCtrl[Part].Sw)
                    {
                        Rec_PCMD2[Part, SysExDataStart + 49] = 1;   // MFX Sw ON
                    }
                    else
                    {
                        Rec_PCMD2[Part, SysExDataStart + 49] = 0;   // MFX Sw OFF
                    }
                    break;

                // All five tone types share one MFX layout in Rec_MFX, so any of these Para values
                // fills the same row from Sav_MFX_MFXCtrl[Part].
                case "SNS_MFX":
                case "SNA_MFX":
                case "SND_MFX":
                case "PCMS_MFX":
                case "PCMD_MFX":
                    // システムエクスクルーシブデータの設定
                    Rec_MFX[Part, SysExDataStart + 0] = Sav_MFX_MFXCtrl[Part].Type;

                    // Byte +1 is not written. The chorus and reverb sends follow at +2 and +3.
                    Rec_MFX[Part, SysExDataStart + 2 + 0] = Sav_MFX_MFXCtrl[Part].ChorusSendLvl;
                    Rec_MFX[Part, SysExDataStart + 2 + 1] = Sav_MFX_MFXCtrl[Part].ReverbSendLvl;
                    // MFX control sources use the skip rule at 32, and each sensitivity is
                    // sent +1.
                    if (Sav_MFX_MFXCtrl[Part].CtrlSource1 >= 32)
                    {
                        // Source n goes to +3 + 2n, and its sensitivity, one higher than saved, to
                        // +4 + 2n. For example, source 2 lands at +7 and sensitivity 2 at +8.
                        Rec_MFX[Part, SysExDataStart + 4 + 1] = (byte)(Sav_MFX_MFXCtrl[Part].CtrlSource1 + 1);  // MFXCtrlSrc1
                    }
                    else
                    {
                        Rec_MFX[Part, SysExDataStart + 4 + 1] = Sav_MFX_MFXCtrl[Part].CtrlSource1;  // MFXCtrlSrc1
                    }
                    Rec_MFX[Part, SysExDataStart + 4 + 2] = (byte)(Sav_MFX_MFXCtrl[Part].CtrlSens1 + 1);
                    if (Sav_MFX_MFXCtrl[Part].CtrlSource2 >= 32)
                    {
                        Rec_MFX[Part, SysExDataStart + 6 + 1] = (byte)(Sav_MFX_MFXCtrl[Part].CtrlSource2 + 1);  // MFXCtrlSrc2
                    }
                    else
                    {
                        Rec_MFX[Part, SysExDataStart + 6 + 1] = Sav_MFX_MFXCtrl[Part].CtrlSource2;  // MFXCtrlSrc2
                    }
                    Rec_MFX[Part, SysExDataStart + 6 + 2] = (byte)(Sav_MFX_MFXCtrl[Part].CtrlSens2 + 1);
                    if (Sav_MFX_MFXCtrl[Part].CtrlSource3 >= 32)
                    {
                        Rec_MFX[Part, SysExDataStart + 8 + 1] = (byte)(Sav_MFX_MFXCtrl[Part].CtrlSource3 + 1);  // MFXCtrlSrc3
                    }
                    else
                    {
                        Rec_MFX[Part, SysExDataStart + 8 + 1] = Sav_MFX_MFXCtrl[Part].CtrlSource3;  // MFXCtrlSrc3
                    }
                    Rec_MFX[Part, SysExDataStart + 8 + 2] = (byte)(Sav_MFX_MFXCtrl[Part].CtrlSens3 + 1);
                    if (Sav_MFX_MFXCtrl[Part].CtrlSource4 >= 32)
                    {
                        Rec_MFX[Part, SysExDataStart + 10 + 1] = (byte)(Sav_MFX_MFXCtrl[Part].CtrlSource4 + 1);  // MFXCtrlSrc4
                    }
                    else
                    {
                        Rec_MFX[Part, SysExDataStart + 10 + 1] = Sav_MFX_MFXCtrl[Part].CtrlSource4;  // MFXCtrlSrc4
                    }
                    Rec_MFX[Part, SysExDataStart + 10 + 2] = (byte)(Sav_MFX_MFXCtrl[Part].CtrlSens4 + 1);

                    // The four control destinations are copied as saved into +13 to +16.
                    Rec_MFX[Part, SysExDataStart + 12 + 1] = Sav_MFX_MFXCtrl[Part].CtrlDest1;
                    Rec_MFX[Part, SysExDataStart + 12 + 2] = Sav_MFX_MFXCtrl[Part].CtrlDest2;
                    Rec_MFX[Part, SysExDataStart + 12 + 3] = Sav_MFX_MFXCtrl[Part].CtrlDest3;
                    Rec_MFX[Part, SysExDataStart + 12 + 4] = Sav_MFX_MFXCtrl[Part].CtrlDest4;

                    // １番目のデータは説明のため０入れておき、欠番を含むシステムエクスクルーシブデータからMFXパラメーターを取り出す
                    short[] wkMFX_Para_L = new short[28];
                    // Index 0 is a placeholder so that index n holds ParaNN. Only indexes 1 to 27
                    // are ever sent.
                    wkMFX_Para_L[00] = 0;
                    wkMFX_Para_L[01] = Sav_MFX_MFXCtrl[Part].Para01;
                    wkMFX_Para_L[02] = Sav_MFX_MFXCtrl[Part].Para02;
                    wkMFX_Para_L[03] = Sav_MFX_MFXCtrl[Part].Para03;
                    wkMFX_Para_L[04] = Sav_MFX_MFXCtrl[Part].Para04;
                    wkMFX_Para_L[05] = Sav_MFX_MFXCtrl[Part].Para05;
                    wkMFX_Para_L[06] = Sav_MFX_MFXCtrl[Part].Para06;
                    wkMFX_Para_L[07] = Sav_MFX_MFXCtrl[Part].Para07;
                    wkMFX_Para_L[08] = Sav_MFX_MFXCtrl[Part].Para08;
                    wkMFX_Para_L[09] = Sav_MFX_MFXCtrl[Part].Para09;
                    wkMFX_Para_L[10] = Sav_MFX_MFXCtrl[Part].Para10;
                    wkMFX_Para_L[11] = Sav_MFX_MFXCtrl[Part].Para11;
                    wkMFX_Para_L[12] = Sav_MFX_MFXCtrl[Part].Para12;
                    wkMFX_Para_L[13] = Sav_MFX_MFXCtrl[Part].Para13;
                    wkMFX_Para_L[14] = Sav_MFX_MFXCtrl[Part].Para14;
                    wkMFX_Para_L[15] = Sav_MFX_MFXCtrl[Part].Para15;
                    wkMFX_Para_L[16] = Sav_MFX_MFXCtrl[Part].Para16;
                    wkMFX_Para_L[17] = Sav_MFX_MFXCtrl[Part].Para17;
                    wkMFX_Para_L[18] = Sav_MFX_MFXCtrl[Part].Para18;
                    wkMFX_Para_L[19] = Sav_MFX_MFXCtrl[Part].Para19;
                    wkMFX_Para_L[20] = Sav_MFX_MFXCtrl[Part].Para20;
                    wkMFX_Para_L[21] = Sav_MFX_MFXCtrl[Part].Para21;
                    wkMFX_Para_L[22] = Sav_MFX_MFXCtrl[Part].Para22;
                    wkMFX_Para_L[23] = Sav_MFX_MFXCtrl[Part].Para23;
                    wkMFX_Para_L[24] = Sav_MFX_MFXCtrl[Part].Para24;
                    wkMFX_Para_L[25] = Sav_MFX_MFXCtrl[Part].Para25;
                    wkMFX_Para_L[26] = Sav_MFX_MFXCtrl[Part].Para26;
                    wkMFX_Para_L[27] = Sav_MFX_MFXCtrl[Part].Para27;

                    // ２番目以下のデータを欠番クリアし入れておく配列
                    short[] wkMFX_Para_H2L = new short[28];
                    // Only index 0 is set here. The copy loop below fills the other 27 entries
                    // before any are read.
                    wkMFX_Para_H2L[0] = 0;

                    // 欠番を含んだリストからMFXタイプ毎に必要な数のデータを取り出す
                    byte wkMFXType = Sav_MFX_MFXCtrl[Part].Type;
                    // For the listed MFX types, certain parameters are raised by one before they
                    // are moved and encoded, so each such saved value is one lower than its wire
                    // value. Types not listed get no adjustment. For example, type 0x0C raises
                    // Para04 and Para11.
                    switch (wkMFXType)
                    {
                        case 0x04:
                            wkMFX_Para_L[18] = (short)(wkMFX_Para_L[18] + 1);
                            break;

                        case 0x06:
                            wkMFX_Para_L[07] = (short)(wkMFX_Para_L[07] + 1);
                            break;

                        case 0x07:
                            wkMFX_Para_L[06] = (short)(wkMFX_Para_L[06] + 1);
                            break;

                        case 0x09:
                            wkMFX_Para_L[04] = (short)(wkMFX_Para_L[04] + 1);
                            break;

                        case 0x0c:
                            wkMFX_Para_L[04] = (short)(wkMFX_Para_L[04] + 1);
                            wkMFX_Para_L[11] = (short)(wkMFX_Para_L[11] + 1);
                            break;

                        case 0x0d:
                            wkMFX_Para_L[04] = (short)(wkMFX_Para_L[04] + 1);
                            break;

                        case 0x10:
                            wkMFX_Para_L[03] = (short)(wkMFX_Para_L[03] + 1);
                            break;

                        case 0x11:
                            wkMFX_Para_L[03] = (short)(wkMFX_Para_L[03] + 1);
                            break;

                        case 0x12:
                            wkMFX_Para_L[18] = (short)(wkMFX_Para_L[18] + 1);
                            break;

                        // Type 0x13 raises four parameters, Para02, Para03, Para06 and Para07, the
                        // most of any single type together with 0x14 and 0x15.
                        case 0x13:
                            wkMFX_Para_L[02] = (short)(wkMFX_Para_L[02] + 1);
                            wkMFX_Para_L[03] = (short)(wkMFX_Para_L[03] + 1);
                            wkMFX_Para_L[06] = (short)(wkMFX_Para_L[06] + 1);
                            wkMFX_Para_L[07] = (short)(wkMFX_Para_L[07] + 1);
                            break;

                        case 0x14:
                            wkMFX_Para_L[03] = (short)(wkMFX_Para_L[03] + 1);
                            wkMFX_Para_L[04] = (short)(wkMFX_Para_L[04] + 1);
                            wkMFX_Para_L[08] = (short)(wkMFX_Para_L[08] + 1);
                            wkMFX_Para_L[09] = (short)(wkMFX_Para_L[09] + 1);
                            break;

                        case 0x15:
                            wkMFX_Para_L[07] = (short)(wkMFX_Para_L[07] + 1);
                            wkMFX_Para_L[08] = (short)(wkMFX_Para_L[08] + 1);
                            wkMFX_Para_L[12] = (short)(wkMFX_Para_L[12] + 1);
                            wkMFX_Para_L[13] = (short)(wkMFX_Para_L[13] + 1);
                            break;

                        case 0x16:
                            wkMFX_Para_L[05] = (short)(wkMFX_Para_L[05] + 1);
                            break;

                        case 0x17:
                            wkMFX_Para_L[05] = (short)(wkMFX_Para_L[05] + 1);
                            break;

                        case 0x18:
                            wkMFX_Para_L[05] = (short)(wkMFX_Para_L[05] + 1);
                            wkMFX_Para_L[11] = (short)(wkMFX_Para_L[11] + 1);
                            break;

                        case 0x19:
                            wkMFX_Para_L[03] = (short)(wkMFX_Para_L[03] + 1);
                            break;

                        case 0x1a:
                            wkMFX_Para_L[03] = (short)(wkMFX_Para_L[03] + 1);
                            wkMFX_Para_L[07] = (short)(wkMFX_Para_L[07] + 1);
                            break;

                        case 0x1b:
                            wkMFX_Para_L[03] = (short)(wkMFX_Para_L[03] + 1);
                            break;

                        case 0x23:
                            wkMFX_Para_L[11] = (short)(wkMFX_Para_L[11] + 1);
                            break;

                        case 0x2d:
                            wkMFX_Para_L[05] = (short)(wkMFX_Para_L[05] + 1);
                            break;

                        case 0x2e:
                            wkMFX_Para_L[05] = (short)(wkMFX_Para_L[05] + 1);
                            break;

                        case 0x30:
                            wkMFX_Para_L[05] = (short)(wkMFX_Para_L[05] + 1);
                            break;

                        case 0x31:
                            wkMFX_Para_L[05] = (short)(wkMFX_Para_L[05] + 1);
                            break;

                        case 0x34:
                            wkMFX_Para_L[12] = (short)(wkMFX_Para_L[12] + 1);
                            break;

                        case 0x35:
                            wkMFX_Para_L[11] = (short)(wkMFX_Para_L[11] + 1);
                            break;

                        case 0x36:
                            wkMFX_Para_L[11] = (short)(wkMFX_Para_L[11] + 1);
                            break;

                        case 0x37:
                            wkMFX_Para_L[13] = (short)(wkMFX_Para_L[13] + 1);
                            break;

                        case 0x39:
                            wkMFX_Para_L[09] = (short)(wkMFX_Para_L[09] + 1);
                            break;

                        case 0x3a:
                            wkMFX_Para_L[10] = (short)(wkMFX_Para_L[10] + 1);
                            break;

                        case 0x3b:
                            wkMFX_Para_L[10] = (short)(wkMFX_Para_L[10] + 1);
                            break;

                        case 0x3c:
                            wkMFX_Para_L[12] = (short)(wkMFX_Para_L[12] + 1);
                            break;

                        case 0x3e:
                            wkMFX_Para_L[05] = (short)(wkMFX_Para_L[05] + 1);
                            break;

                        case 0x3f:
                            wkMFX_Para_L[05] = (short)(wkMFX_Para_L[05] + 1);
                            break;

                        case 0x41:
                            wkMFX_Para_L[03] = (short)(wkMFX_Para_L[03] + 1);
                            break;

                        case 0x42:
                            wkMFX_Para_L[03] = (short)(wkMFX_Para_L[03] + 1);
                            break;

                        case 0x43:
                            wkMFX_Para_L[03] = (short)(wkMFX_Para_L[03] + 1);
                            wkMFX_Para_L[09] = (short)(wkMFX_Para_L[09] + 1);
                            break;
                    }
                    // 必要なMFXパラメーター数に応じて欠番を繰り上げる情報を欠番クリア済みの配列へ戻しておく
                    for (nn = 0; nn < 28; nn++)
                    {
                        // Every adjusted value is copied first, so any position that a type's move
                        // list below does not reassign keeps its own value.
                        wkMFX_Para_H2L[nn] = wkMFX_Para_L[nn];
                    }

                    // 必要なMFXパラメーター数に応じて欠番を繰り上げる
                    switch (wkMFXType)
                    {
                        // For type 0x15, saved Para03 to Para06 move to wire positions 17 to 20,
                        // and Para07 to Para20 move down four to positions 3 to 16. The +1 applied
                        // above to Para07, Para08, Para12 and Para13 therefore ends up at
                        // positions 3, 4, 8 and 9.
                        case 0x15:
                            wkMFX_Para_H2L[17] = wkMFX_Para_L[03];
                            wkMFX_Para_H2L[18] = wkMFX_Para_L[04];
                            wkMFX_Para_H2L[19] = wkMFX_Para_L[05];
                            wkMFX_Para_H2L[20] = wkMFX_Para_L[06];
                            wkMFX_Para_H2L[03] = wkMFX_Para_L[07];
                            wkMFX_Para_H2L[04] = wkMFX_Para_L[08];
                            wkMFX_Para_H2L[05] = wkMFX_Para_L[09];
                            wkMFX_Para_H2L[06] = wkMFX_Para_L[10];
                            wkMFX_Para_H2L[07] = wkMFX_Para_L[11];
                            wkMFX_Para_H2L[08] = wkMFX_Para_L[12];
                            wkMFX_Para_H2L[09] = wkMFX_Para_L[13];
                            wkMFX_Para_H2L[10] = wkMFX_Para_L[14];
                            wkMFX_Para_H2L[11] = wkMFX_Para_L[15];
                            wkMFX_Para_H2L[12] = wkMFX_Para_L[16];
                            wkMFX_Para_H2L[13] = wkMFX_Para_L[17];
                            wkMFX_Para_H2L[14] = wkMFX_Para_L[18];
                            wkMFX_Para_H2L[15] = wkMFX_Para_L[19];
                            wkMFX_Para_H2L[16] = wkMFX_Para_L[20];
                            break;

                        // Types 0x35 and 0x38 share one move list: saved Para09 to Para13 go to
                        // positions 11 to 15, and Para14 and Para15 go to 9 and 10. Only 0x35 was
                        // adjusted above, so 0x38 is moved without any +1.
                        case 0x35:
                        case 0x38:
                            wkMFX_Para_H2L[11] = wkMFX_Para_L[09];
                            wkMFX_Para_H2L[12] = wkMFX_Para_L[10];
                            wkMFX_Para_H2L[13] = wkMFX_Para_L[11];
                            wkMFX_Para_H2L[14] = wkMFX_Para_L[12];
                            wkMFX_Para_H2L[15] = wkMFX_Para_L[13];
                            wkMFX_Para_H2L[09] = wkMFX_Para_L[14];
                            wkMFX_Para_H2L[10] = wkMFX_Para_L[15];
                            break;

                        // Type 0x36 moves six values, Para09 to Para14, to positions 11 to 16, and
                        // Para15 and Para16 to 9 and 10.
                        case 0x36:
                            wkMFX_Para_H2L[11] = wkMFX_Para_L[09];
                            wkMFX_Para_H2L[12] = wkMFX_Para_L[10];
                            wkMFX_Para_H2L[13] = wkMFX_Para_L[11];
                            wkMFX_Para_H2L[14] = wkMFX_Para_L[12];
                            wkMFX_Para_H2L[15] = wkMFX_Para_L[13];
                            wkMFX_Para_H2L[16] = wkMFX_Para_L[14];
                            wkMFX_Para_H2L[09] = wkMFX_Para_L[15];
                            wkMFX_Para_H2L[10] = wkMFX_Para_L[16];
                            break;

                        // Type 0x37 moves values out of order: 11, 13, 15 and 16 take Para09 to
                        // Para12, 12 takes Para13, and 9 and 10 take Para15 and Para16. Position
                        // 14 is not reassigned and keeps saved Para14.
                        case 0x37:
                            wkMFX_Para_H2L[11] = wkMFX_Para_L[09];
                            wkMFX_Para_H2L[13] = wkMFX_Para_L[10];
                            wkMFX_Para_H2L[15] = wkMFX_Para_L[11];
                            wkMFX_Para_H2L[16] = wkMFX_Para_L[12];
                            wkMFX_Para_H2L[12] = wkMFX_Para_L[13];
                            wkMFX_Para_H2L[09] = wkMFX_Para_L[15];
                            wkMFX_Para_H2L[10] = wkMFX_Para_L[16];
                            break;

                        // Type 0x39 sends saved Para04 to Para06 to positions 11 to 13 and shifts
                        // Para07 to Para13 down three, to positions 4 to 10.
                        case 0x39:
                            wkMFX_Para_H2L[11] = wkMFX_Para_L[04];
                            wkMFX_Para_H2L[12] = wkMFX_Para_L[05];
                            wkMFX_Para_H2L[13] = wkMFX_Para_L[06];
                            wkMFX_Para_H2L[04] = wkMFX_Para_L[07];
                            wkMFX_Para_H2L[05] = wkMFX_Para_L[08];
                            wkMFX_Para_H2L[06] = wkMFX_Para_L[09];
                            wkMFX_Para_H2L[07] = wkMFX_Para_L[10];
                            wkMFX_Para_H2L[08] = wkMFX_Para_L[11];
                            wkMFX_Para_H2L[09] = wkMFX_Para_L[12];
                            wkMFX_Para_H2L[10] = wkMFX_Para_L[13];
                            break;

                        // Type 0x3A sends Para04 to Para06 to positions 12 to 14 and shifts Para07
                        // to Para14 down three, to positions 4 to 11.
                        case 0x3a:
                            wkMFX_Para_H2L[12] = wkMFX_Para_L[04];
                            wkMFX_Para_H2L[13] = wkMFX_Para_L[05];
                            wkMFX_Para_H2L[14] = wkMFX_Para_L[06];
                            wkMFX_Para_H2L[04] = wkMFX_Para_L[07];
                            wkMFX_Para_H2L[05] = wkMFX_Para_L[08];
                            wkMFX_Para_H2L[06] = wkMFX_Para_L[09];
                            wkMFX_Para_H2L[07] = wkMFX_Para_L[10];
                            wkMFX_Para_H2L[08] = wkMFX_Para_L[11];
                            wkMFX_Para_H2L[09] = wkMFX_Para_L[12];
                            wkMFX_Para_H2L[10] = wkMFX_Para_L[13];
                            wkMFX_Para_H2L[11] = wkMFX_Para_L[14];
                            break;

                        // Type 0x3B sends Para04 to Para06 to positions 13 to 15 and shifts Para07
                        // to Para15 down three, to positions 4 to 12.
                        case 0x3b:
                            wkMFX_Para_H2L[13] = wkMFX_Para_L[04];
                            wkMFX_Para_H2L[14] = wkMFX_Para_L[05];
                            wkMFX_Para_H2L[15] = wkMFX_Para_L[06];
                            wkMFX_Para_H2L[04] = wkMFX_Para_L[07];
                            wkMFX_Para_H2L[05] = wkMFX_Para_L[08];
                            wkMFX_Para_H2L[06] = wkMFX_Para_L[09];
                            wkMFX_Para_H2L[07] = wkMFX_Para_L[10];
                            wkMFX_Para_H2L[08] = wkMFX_Para_L[11];
                            wkMFX_Para_H2L[09] = wkMFX_Para_L[12];
                            wkMFX_Para_H2L[10] = wkMFX_Para_L[13];
                            wkMFX_Para_H2L[11] = wkMFX_Para_L[14];
                            wkMFX_Para_H2L[12] = wkMFX_Para_L[15];
                            break;

                        // Type 0x3C follows no single run. Positions 13 to 15 take Para04 to
                        // Para06, 4 takes Para07, 10 and 11 take Para09 and Para10, 5 to 7 take
                        // Para11 to Para13, 9 takes Para14 and 12 takes Para15. Position 8 is not
                        // reassigned and keeps its own value.
                        case 0x3c:
                            wkMFX_Para_H2L[13] = wkMFX_Para_L[04];
                            wkMFX_Para_H2L[14] = wkMFX_Para_L[05];
                            wkMFX_Para_H2L[15] = wkMFX_Para_L[06];
                            wkMFX_Para_H2L[04] = wkMFX_Para_L[07];
                            wkMFX_Para_H2L[10] = wkMFX_Para_L[09];
                            wkMFX_Para_H2L[11] = wkMFX_Para_L[10];
                            wkMFX_Para_H2L[5] = wkMFX_Para_L[11];
                            wkMFX_Para_H2L[6] = wkMFX_Para_L[12];
                            wkMFX_Para_H2L[7] = wkMFX_Para_L[13];
                            wkMFX_Para_H2L[9] = wkMFX_Para_L[14];
                            wkMFX_Para_H2L[12] = wkMFX_Para_L[15];
                            break;

                        // Type 0x3D sends Para04 to Para06 to positions 13 to 15, Para07 to 4, and
                        // Para09 to Para15 to 5 to 11. The saved Para08 value is not placed in any
                        // position for this type.
                        case 0x3d:
                            wkMFX_Para_H2L[13] = wkMFX_Para_L[04];
                            wkMFX_Para_H2L[14] = wkMFX_Para_L[05];
                            wkMFX_Para_H2L[15] = wkMFX_Para_L[06];
                            wkMFX_Para_H2L[04] = wkMFX_Para_L[07];
                            wkMFX_Para_H2L[05] = wkMFX_Para_L[09];
                            wkMFX_Para_H2L[06] = wkMFX_Para_L[10];
                            wkMFX_Para_H2L[7] = wkMFX_Para_L[11];
                            wkMFX_Para_H2L[8] = wkMFX_Para_L[12];
                            wkMFX_Para_H2L[9] = wkMFX_Para_L[13];
                            wkMFX_Para_H2L[10] = wkMFX_Para_L[14];
                            wkMFX_Para_H2L[11] = wkMFX_Para_L[15];
                            break;
                    }
                    // 欠番クリアしてシステムエクスクルーシブデータに変換していく
                    for (nn = 0; nn < 27; nn++)
                    {
                        // Wire position p, from 1 to 27, takes bytes +17 + 4 × (p − 1) to +20 + 4
                        // × (p − 1), using the same +0x8000 nibble split as the chorus block. For
                        // example, a value of 100 becomes 0x8064, sent as 8, 0, 6, 4, and position
                        // 27 ends at +124.
                        Rec_MFX[Part, SysExDataStart + 16 + 1 + nn * 4] = (byte)((wkMFX_Para_H2L[nn + 1] + 0x8000) / 0x1000);
                        Rec_MFX[Part, SysExDataStart + 16 + 1 + nn * 4 + 1] = (byte)(((wkMFX_Para_H2L[nn + 1] + 0x8000) / 0x100) & 0x0F);
                        Rec_MFX[Part, SysExDataStart + 16 + 1 + nn * 4 + 2] = (byte)(((wkMFX_Para_H2L[nn + 1] + 0x8000) / 0x10) & 0x0F);
                        Rec_MFX[Part, SysExDataStart + 16 + 1 + nn * 4 + 3] = (byte)((wkMFX_Para_H2L[nn + 1] + 0x8000) % 0x0010);
                    }
                    break;

                // Fills six Comp+EQ units of row Part, 14 bytes each, starting at +14 × nn. Unit 0
                // uses +0 to +13 and unit 5 uses +70 to +83. SND and PCMD share this layout.
                case "SND_CompEQ":
                case "PCMD_CompEQ":
                    // システムエクスクルーシブデータの設定
                    for (nn = 0; nn < 6; nn++)
                    {
                        // Each unit holds a compressor switch and five compressor values, then an
                        // EQ switch and seven EQ values. Everything is copied unchanged apart from
                        // the two switches, which become 0 or 1.
                        if (Sav_CompEQ[Part, nn].Comp_Sw)
                        {
                            Rec_CompEQ[Part, SysExDataStart + nn * 14 + 0] = 1;   // COMP/EQ[x]/COMP/COMP_SW On
                        }
                        else
                        {
                            Rec_CompEQ[Part, SysExDataStart + nn * 14 + 0] = 0;   // COMP/EQ[x]/COMP/COMP_SW Off
                        }
                        Rec_CompEQ[Part, SysExDataStart + nn * 14 + 1] = Sav_CompEQ[Part, nn].AttackTime;   // COMP/EQ[x]/COMP/AttackTime
                        Rec_CompEQ[Part, SysExDataStart + nn * 14 + 2] = Sav_CompEQ[Part, nn].Release;       // COMP/EQ[x]/COMP/Release
                        Rec_CompEQ[Part, SysExDataStart + nn * 14 + 3] = Sav_CompEQ[Part, nn].Threshold;     // COMP/EQ[x]/COMP/Threshold
                        Rec_CompEQ[Part, SysExDataStart + nn * 14 + 4] = Sav_CompEQ[Part, nn].Ratio;         // COMP/EQ[x]/COMP/COMP/Ratio
                        Rec_CompEQ[Part, SysExDataStart + nn * 14 + 5] = Sav_CompEQ[Part, nn].OutputGain;    // COMP/EQ[x]/COMP/COMP/OutputGain

                        if (Sav_CompEQ[Part, nn].EQ_Sw)
                        {
                            Rec_CompEQ[Part, SysExDataStart + nn * 14 + 6] = 1;   // COMP/EQ[x]/EQ/EQ_SW On
                        }
                        else
                        {
                            Rec_CompEQ[Part, SysExDataStart + nn * 14 + 6] = 0;   // COMP/EQ[x]/EQ/EQ_SW Off
                        }
                        Rec_CompEQ[Part, SysExDataStart + nn * 14 + 7] = Sav_CompEQ[Part, nn].LowFreq;   // COMP/EQ[x]/EQ/LowFreq
                        Rec_CompEQ[Part, SysExDataStart + nn * 14 + 8] = Sav_CompEQ[Part, nn].LowGain;   // COMP/EQ[x]/EQ/LowGain
                        Rec_CompEQ[Part, SysExDataStart + nn * 14 + 9] = Sav_CompEQ[Part, nn].MidFreq;   // COMP/EQ[x]/EQ/MidFreq
                        Rec_CompEQ[Part, SysExDataStart + nn * 14 + 10] = Sav_CompEQ[Part, nn].MidGain;   // COMP/EQ[x]/EQ/MidGain
                        Rec_CompEQ[Part, SysExDataStart + nn * 14 + 11] = Sav_CompEQ[Part, nn].MidQ;   // COMP/EQ[x]/EQ/MidFreqQ
                        Rec_CompEQ[Part, SysExDataStart + nn * 14 + 12] = Sav_CompEQ[Part, nn].HighFreq;   // COMP/EQ[x]/EQ/HighFreq
                        Rec_CompEQ[Part, SysExDataStart + nn * 14 + 13] = Sav_CompEQ[Part, nn].HighGain;   // COMP/EQ[x]/EQ/HighGain
                    }
                    break;
            }
        }
    }
}
