/*
 * Decodes received parameter blocks into the editor's saved-state structures. ReceivedParaSet
 * takes a block name, a part index and a partial index. The name picks which Rec_ buffer is read
 * and which Sav_ structures are filled, and Part and Partial pick the row of the multi-dimensional
 * buffers and arrays. Every block is read from index 11 onward, with each field at a fixed offset
 * from there. Values are copied as received, rebased by subtracting a constant, combined from
 * several bytes weighted by 16, 256 or 4096, or mapped through lookup tables and combo box item
 * lists; the effect cases also refresh per-type Temp caches.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;

namespace Integra_7Editor
{
	public partial class MainWindow : Window, IDisposable
	{
		/// <summary>
		/// Para must equal one of the case labels exactly; any other string matches no case and the
		/// call changes nothing. The method only reads the chosen Rec_ buffer, so that buffer must
		/// already hold the block being decoded. Fields a block doesn't carry, and fields whose
		/// table or combo box lookup finds no match, keep whatever value they had before the call.
		/// Part and Partial are used directly as array indices with no range check, so an index
		/// outside an array's bounds throws IndexOutOfRangeException.
		/// </summary>
		private void ReceivedParaSet(string Para, int Part, int Partial)
		{
			// Offset of the first decoded field in every Rec_ buffer. Each field offset in this
			// method is added to it, so byte +5 of a block sits at index 16 of its buffer. Bytes
			// before index 11 are never read by this method.
			int HighBytePosition = 11;
			// Twelve-byte scratch buffer shared by the tone-name decodes of the SNA, SNS, SND,
			// PCMS, PCMD and PCMD_Partial cases. Each use overwrites all 12 bytes before decoding,
			// so nothing carries over from an earlier case or call. The studio set name uses its
			// own 16-byte array instead.
			byte[] TempToneNameArray = new byte[11 + 1];
			// Holds the wave-group label looked up in a combo box. It is reset to empty before
			// each lookup, so a bank byte that matches no case searches the combo box for the
			// empty string.
			string UTF8Text = "";
			// General scratch integer: in the SNA case the amount subtracted from an instrument
			// parameter, in the PCM cases first a combo box index and then an assembled wave
			// number.
			int Temp = 0;
			int IntVal;
			int[] IntArrayChorus, IntArrayReverb;
			int VarBytePosition, NibbleNum, i, j;
			// Copy of the 27 decoded MFX parameters taken before the type-specific reordering, so
			// that reassignments can read the values as received while the fields themselves are
			// being overwritten.
			short[] SNAMFXParaArray;

			// Each case decodes one kind of block, and no case falls into the next. The five MFX
			// labels share one body, as do the two CompEQ labels, because those tone kinds use the
			// same common buffer.
			switch (Para)
			{
				case "SystemCommon":
					// Master tune is stored as a table row index, not as the bytes themselves. The
					// loop looks for the row of SYS_MasterTuneTable whose three columns equal
					// bytes +1, +2 and +3 and stores that row's index. Only the first matching row
					// counts; if no row matches, MasterTune keeps its earlier value. Byte +0 of
					// the system block is not read.
					for (int k = 0; k < SYS_MasterTuneTable.GetLength(0); k++)
					{
						if (Rec_SystemCommon[HighBytePosition + 1] == SYS_MasterTuneTable[k, 0] && Rec_SystemCommon[HighBytePosition + 2] == SYS_MasterTuneTable[k, 1] && Rec_SystemCommon[HighBytePosition + 3] == SYS_MasterTuneTable[k, 2])
						{
							Sav_SystemPara.MasterTune = (short)k;
							break;
						}
					}

					// Stored as received minus 40 in byte arithmetic, so a received 64 becomes 24
					// and a received 40 becomes 0. A received value below 40 wraps in the byte
					// cast in the default unchecked context, e.g. 39 becomes 255.
					Sav_SystemPara.MasterKeyShift = (byte)(Rec_SystemCommon[HighBytePosition + 4] - 40);
					Sav_SystemPara.MasterLvl = (byte)(Rec_SystemCommon[HighBytePosition + 5]);
					// Bytes +6 to +16 and +18 to +31 of the system block are not read here; the
					// control channel at +17 is copied unchanged.
					Sav_SystemPara.StudioSetCtrlCh = (byte)(Rec_SystemCommon[HighBytePosition + 17]);

					// The four control-source bytes at +32 to +35 share one rule: a value above 32
					// is stored one lower, a value of 32 or less unchanged. So 40 becomes 39, 33
					// becomes 32 and 20 stays 20. The same rule recurs for the studio set tone
					// control sources, the PCM matrix sources and the MFX control sources.
					if (Rec_SystemCommon[HighBytePosition + 32] > 32)
					{
						Sav_SystemPara.SystemCtrlSrc1 = (byte)(Rec_SystemCommon[HighBytePosition + 32] - 1);
					}
					else
					{
						Sav_SystemPara.SystemCtrlSrc1 = (byte)(Rec_SystemCommon[HighBytePosition + 32]);
					}

					if (Rec_SystemCommon[HighBytePosition + 33] > 32)
					{
						Sav_SystemPara.SystemCtrlSrc2 = (byte)(Rec_SystemCommon[HighBytePosition + 33] - 1);
					}
					else
					{
						Sav_SystemPara.SystemCtrlSrc2 = (byte)(Rec_SystemCommon[HighBytePosition + 33]);
					}

					if (Rec_SystemCommon[HighBytePosition + 34] > 32)
					{
						Sav_SystemPara.SystemCtrlSrc3 = (byte)(Rec_SystemCommon[HighBytePosition + 34] - 1);
					}
					else
					{
						Sav_SystemPara.SystemCtrlSrc3 = (byte)(Rec_SystemCommon[HighBytePosition + 34]);
					}

					if (Rec_SystemCommon[HighBytePosition + 35] > 32)
					{
						Sav_SystemPara.SystemCtrlSrc4 = (byte)(Rec_SystemCommon[HighBytePosition + 35] - 1);
					}
					else
					{
						Sav_SystemPara.SystemCtrlSrc4 = (byte)(Rec_SystemCommon[HighBytePosition + 35]);
					}

					// Flags in this block are true only for a byte of exactly 1; 0 and any other
					// value, such as 2, give false.
					if (Rec_SystemCommon[HighBytePosition + 36] == 1)
					{
						Sav_SystemPara.CtrlSrcSel = true;
					}
					else
					{
						Sav_SystemPara.CtrlSrcSel = false;
					}

					if (Rec_SystemCommon[HighBytePosition + 37] == 1)
					{
						Sav_SystemPara.ClockSrc = true;
					}
					else
					{
						Sav_SystemPara.ClockSrc = false;
					}

					// Tempo arrives as two bytes weighted 16 and 1, from which 20 is subtracted:
					// bytes 7 and 8 give 7*16+8-20 = 100. A sum below 20 wraps in the byte cast,
					// e.g. a sum of 19 stores 255, and a sum above 275 would also wrap.
					Sav_SystemPara.SystemTempo = (byte)(Rec_SystemCommon[HighBytePosition + 38] * 16 + Rec_SystemCommon[HighBytePosition + 39] - 20);

					if (Rec_SystemCommon[HighBytePosition + 40] == 1)
					{
						Sav_SystemPara.TempoAssignSrc = true;
					}
					else
					{
						Sav_SystemPara.TempoAssignSrc = false;
					}

					if (Rec_SystemCommon[HighBytePosition + 41] == 1)
					{
						Sav_SystemPara.RxProgChange = true;
					}
					else
					{
						Sav_SystemPara.RxProgChange = false;
					}

					if (Rec_SystemCommon[HighBytePosition + 42] == 1)
					{
						Sav_SystemPara.RxBankSel = true;
					}
					else
					{
						Sav_SystemPara.RxBankSel = false;
					}

					// The last three flags occupy consecutive bytes +43, +44 and +45; the system
					// block decode ends at +45, and nothing past it is read.
					if (Rec_SystemCommon[HighBytePosition + 43] == 1)
					{
						Sav_SystemPara.SYS_51chCenterSPSw = true;
					}
					else
					{
						Sav_SystemPara.SYS_51chCenterSPSw = false;
					}

					if (Rec_SystemCommon[HighBytePosition + 44] == 1)
					{
						Sav_SystemPara.SYS_51chSubWooferSw = true;
					}
					else
					{
						Sav_SystemPara.SYS_51chSubWooferSw = false;
					}

					if (Rec_SystemCommon[HighBytePosition + 45] == 1)
					{
						Sav_SystemPara.SYS_2chOutMode = true;
					}
					else
					{
						Sav_SystemPara.SYS_2chOutMode = false;
					}
					break;
				case "StudioSetCommon":
					// The studio set name takes 16 bytes (+0 to +15), four more than the tone
					// names. Encoding.UTF8.GetString keeps every byte, so trailing padding such as
					// spaces or zero bytes stays in the string, and bytes that are not valid UTF-8
					// become replacement characters. Any trimming has to happen where the name is
					// shown or compared.
					byte[] Temp_NameStudioSetCommon = new byte[15 + 1];
					for (int ItemNum = 0; ItemNum < Temp_NameStudioSetCommon.Count(); ItemNum++)
					{
						Temp_NameStudioSetCommon[ItemNum] = Rec_StudioSetCommon[HighBytePosition + ItemNum];
					}
					Sav_StudioSetPara.StudioSetName = Encoding.UTF8.GetString(Temp_NameStudioSetCommon);

					// Bytes +24 to +39 hold one voice-reserve value per part in part order: part 0
					// reads +24 and part 15 reads +39. Only Sav_PartPara entries 0 to 15 are
					// written by this loop; bytes +16 to +23 are not read.
					for (int ItemNum = 0; ItemNum < 16; ItemNum++)
					{
						Sav_PartPara[ItemNum].LevelCh_VoiceReserve = Rec_StudioSetCommon[HighBytePosition + 24 + ItemNum];
					}

					// Tone control sources 1 to 4 at +57 to +60 use the above-32 rule of the
					// system control sources: 45 becomes 44, 32 stays 32. Bytes +40 to +56 are not
					// read.
					if (Rec_StudioSetCommon[HighBytePosition + 57] > 32)
					{
						Sav_StudioSetPara.ToneCtrlSrc1 = (byte)(Rec_StudioSetCommon[HighBytePosition + 57] - 1);
					}
					else
					{
						Sav_StudioSetPara.ToneCtrlSrc1 = Rec_StudioSetCommon[HighBytePosition + 57];
					}
					if (Rec_StudioSetCommon[HighBytePosition + 58] > 32)
					{
						Sav_StudioSetPara.ToneCtrlSrc2 = (byte)(Rec_StudioSetCommon[HighBytePosition + 58] - 1);
					}
					else
					{
						Sav_StudioSetPara.ToneCtrlSrc2 = Rec_StudioSetCommon[HighBytePosition + 58];
					}
					if (Rec_StudioSetCommon[HighBytePosition + 59] > 32)
					{
						Sav_StudioSetPara.ToneCtrlSrc3 = (byte)(Rec_StudioSetCommon[HighBytePosition + 59] - 1);
					}
					else
					{
						Sav_StudioSetPara.ToneCtrlSrc3 = Rec_StudioSetCommon[HighBytePosition + 59];
					}
					if (Rec_StudioSetCommon[HighBytePosition + 60] > 32)
					{
						Sav_StudioSetPara.ToneCtrlSrc4 = (byte)(Rec_StudioSetCommon[HighBytePosition + 60] - 1);
					}
					else
					{
						Sav_StudioSetPara.ToneCtrlSrc4 = Rec_StudioSetCommon[HighBytePosition + 60];
					}

					// Same two-byte tempo encoding as the system tempo, passed through IntVal:
					// bytes 7 and 8 give 100, and a sum below 20 wraps in the byte cast.
					IntVal = Rec_StudioSetCommon[HighBytePosition + 61] * 16 + Rec_StudioSetCommon[HighBytePosition + 62] - 20;
					Sav_StudioSetPara.StudioSetTempo = (byte)IntVal;

					// The solo part at +63 is copied unchanged; this method gives it no range
					// check or offset.
					Sav_StudioSetPara.PartSolo = Rec_StudioSetCommon[HighBytePosition + 63];

					// The reverb, chorus and master EQ switches at +64 to +66 come from this
					// common block and are written into each effect's own structure; the
					// StudioSetCommonChorus, StudioSetCommonReverb and StudioSetMasterEQ cases do
					// not set these switches, so they only change when this block is decoded.
					if (Rec_StudioSetCommon[HighBytePosition + 64] == 1)
					{
						Sav_ReverbPara.Sw = true;
					}
					else
					{
						Sav_ReverbPara.Sw = false;
					}

					if (Rec_StudioSetCommon[HighBytePosition + 65] == 1)
					{
						Sav_ChorusPara.Sw = true;
					}
					else
					{
						Sav_ChorusPara.Sw = false;
					}

					if (Rec_StudioSetCommon[HighBytePosition + 66] == 1)
					{
						Sav_MasterEQPara.MasterEQSw = true;
					}
					else
					{
						Sav_MasterEQPara.MasterEQSw = false;
					}

					// Byte +67 is not read. Byte +68 picks the CompEQ part, and +69 to +74 give
					// one output assignment per CompEQ unit, units 1 to 6 in order, all copied
					// without conversion.
					Sav_StudioSetPara.CompEQPart = Rec_StudioSetCommon[HighBytePosition + 68];

					Sav_CompEQOutput.CompEQ1OutputAssign = Rec_StudioSetCommon[HighBytePosition + 69];

					Sav_CompEQOutput.CompEQ2OutputAssign = Rec_StudioSetCommon[HighBytePosition + 70];

					Sav_CompEQOutput.CompEQ3OutputAssign = Rec_StudioSetCommon[HighBytePosition + 71];

					Sav_CompEQOutput.CompEQ4OutputAssign = Rec_StudioSetCommon[HighBytePosition + 72];

					Sav_CompEQOutput.CompEQ5OutputAssign = Rec_StudioSetCommon[HighBytePosition + 73];

					Sav_CompEQOutput.CompEQ6OutputAssign = Rec_StudioSetCommon[HighBytePosition + 74];

					// Entry 16 of Sav_PartPara, past the 16 voice-reserve entries filled above,
					// takes level, chorus send and reverb send from +76 to +78; byte +75 is not
					// read. The part-mute flag at +79 closes the block.
					Sav_PartPara[16].LevelCh_Level = Rec_StudioSetCommon[HighBytePosition + 76];

					Sav_PartPara[16].LevelCh_ChoSendLvl = Rec_StudioSetCommon[HighBytePosition + 77];

					Sav_PartPara[16].LevelCh_RevSendLvl = Rec_StudioSetCommon[HighBytePosition + 78];

					if (Rec_StudioSetCommon[HighBytePosition + 79] == 1)
					{
						Sav_StudioSetPara.PartMuteEX = true;
					}
					else
					{
						Sav_StudioSetPara.PartMuteEX = false;
					}
					break;
				case "StudioSetCommonChorus":
					// The chorus block starts with Type at +0, followed by level, output
					// assignment and output select. Type is used later as an index into
					// TempChorus, so it must lie within that array's bounds or the copy below
					// throws.
					Sav_ChorusPara.Type = Rec_StudioSetCommonChorus[HighBytePosition];
					Sav_ChorusPara.Lvl = Rec_StudioSetCommonChorus[HighBytePosition + 1];
					Sav_ChorusPara.OutputAssign = Rec_StudioSetCommonChorus[HighBytePosition + 2];
					Sav_ChorusPara.OutputSelect = Rec_StudioSetCommonChorus[HighBytePosition + 3];

					// Fourteen parameters of four bytes each start at +4, so parameter i covers
					// +4+4i to +7+4i and parameter 13 ends at +59.
					IntArrayChorus = new int[14];
					for (i = 0; i < 14; i++)
					{
						// Each value is ((b0 - 8) * 4096) + b1*256 + b2*16 + b3, a signed value
						// with its first byte biased by 8. Bytes 8, 0, 0, 5 give 5; bytes 7, 15,
						// 15, 15 give -4096 + 3840 + 240 + 15 = -1; bytes 0, 0, 0, 0 give -32768,
						// the lowest value a short holds.
						IntArrayChorus[i] = ((Rec_StudioSetCommonChorus[HighBytePosition + 4 + (4 * i)] - 8) * 4096) + (Rec_StudioSetCommonChorus[HighBytePosition + 4 + (4 * i) + 1] * 256) + (Rec_StudioSetCommonChorus[HighBytePosition + 4 + (4 * i) + 2] * 16) + Rec_StudioSetCommonChorus[HighBytePosition + 4 + (4 * i) + 3];
					}

					Sav_ChorusPara.Para01 = (short)(IntArrayChorus[0]);
					Sav_ChorusPara.Para02 = (short)(IntArrayChorus[1]);
					Sav_ChorusPara.Para03 = (short)(IntArrayChorus[2]);
					Sav_ChorusPara.Para04 = (short)(IntArrayChorus[3]);
					// For Type 1 with Para04 equal to 0 only, parameter 5 is stored one lower than
					// decoded (decoded 3 becomes 2); every other combination stores it as decoded.
					// Para04 is assigned on the line above, so the test sees the decoded value of
					// this block.
					if (Sav_ChorusPara.Type == 1 && Sav_ChorusPara.Para04 == 0)
					{
						Sav_ChorusPara.Para05 = (short)((IntArrayChorus[4]) - 1);
					}
					else
					{
						Sav_ChorusPara.Para05 = (short)(IntArrayChorus[4]);
					}
					Sav_ChorusPara.Para06 = (short)(IntArrayChorus[5]);
					Sav_ChorusPara.Para07 = (short)(IntArrayChorus[6]);
					Sav_ChorusPara.Para08 = (short)(IntArrayChorus[7]);
					Sav_ChorusPara.Para09 = (short)(IntArrayChorus[8]);
					Sav_ChorusPara.Para10 = (short)(IntArrayChorus[9]);
					Sav_ChorusPara.Para11 = (short)(IntArrayChorus[10]);
					Sav_ChorusPara.Para12 = (short)(IntArrayChorus[11]);
					Sav_ChorusPara.Para13 = (short)(IntArrayChorus[12]);
					Sav_ChorusPara.Para14 = (short)(IntArrayChorus[13]);

					// The same values are copied into the TempChorus entry for the received Type,
					// with the same Para05 adjustment, so after the call that entry matches
					// Sav_ChorusPara. Entries for other types are left as they were.
					TempChorus[Sav_ChorusPara.Type].Para01 = (short)(IntArrayChorus[0]);
					TempChorus[Sav_ChorusPara.Type].Para02 = (short)(IntArrayChorus[1]);
					TempChorus[Sav_ChorusPara.Type].Para03 = (short)(IntArrayChorus[2]);
					TempChorus[Sav_ChorusPara.Type].Para04 = (short)(IntArrayChorus[3]);
					if (Sav_ChorusPara.Type == 1 && Sav_ChorusPara.Para04 == 0)
					{
						TempChorus[Sav_ChorusPara.Type].Para05 = (short)((IntArrayChorus[4]) - 1);
					}
					else
					{
						TempChorus[Sav_ChorusPara.Type].Para05 = (short)(IntArrayChorus[4]);
					}
					TempChorus[Sav_ChorusPara.Type].Para06 = (short)(IntArrayChorus[5]);
					TempChorus[Sav_ChorusPara.Type].Para07 = (short)(IntArrayChorus[6]);
					TempChorus[Sav_ChorusPara.Type].Para08 = (short)(IntArrayChorus[7]);
					TempChorus[Sav_ChorusPara.Type].Para09 = (short)(IntArrayChorus[8]);
					TempChorus[Sav_ChorusPara.Type].Para10 = (short)(IntArrayChorus[9]);
					TempChorus[Sav_ChorusPara.Type].Para11 = (short)(IntArrayChorus[10]);
					TempChorus[Sav_ChorusPara.Type].Para12 = (short)(IntArrayChorus[11]);
					TempChorus[Sav_ChorusPara.Type].Para13 = (short)(IntArrayChorus[12]);
					TempChorus[Sav_ChorusPara.Type].Para14 = (short)(IntArrayChorus[13]);
					break;
				case "StudioSetCommonReverb":
					// Reverb Type, level and output assignment sit at +0 to +2. Unlike chorus
					// there is no output select byte, so the parameters start one byte earlier, at
					// +3.
					Sav_ReverbPara.Type = Rec_StudioSetCommonReverb[HighBytePosition];
					Sav_ReverbPara.Lvl = Rec_StudioSetCommonReverb[HighBytePosition + 1];
					Sav_ReverbPara.OutputAssign = Rec_StudioSetCommonReverb[HighBytePosition + 2];

					IntArrayReverb = new int[9];
					// Nine four-byte parameters from +3, decoded with the same biased formula as
					// the chorus parameters: parameter i covers +3+4i to +6+4i, so parameter 8
					// ends at +38.
					for (i = 0; i < 9; i++)
					{
						IntArrayReverb[i] = ((Rec_StudioSetCommonReverb[HighBytePosition + 3 + (4 * i)] - 8) * 4096) + (Rec_StudioSetCommonReverb[HighBytePosition + 3 + (4 * i) + 1] * 256) + (Rec_StudioSetCommonReverb[HighBytePosition + 3 + (4 * i) + 2] * 16) + Rec_StudioSetCommonReverb[HighBytePosition + 3 + (4 * i) + 3];
					}

					// For every type except 6, decoded parameter 0 is not stored and parameters 1
					// to 8 fill Para01 to Para08, one slot lower; Para02 is also stored one lower
					// than decoded (10 becomes 9). Type 6 keeps only decoded parameters 0 and 3,
					// as Para01 and Para02, and its Para03 to Para08 keep their earlier values.
					if (Sav_ReverbPara.Type != 6)
					{
						Sav_ReverbPara.Para01 = (short)(IntArrayReverb[1]);
						Sav_ReverbPara.Para02 = (short)((IntArrayReverb[2]) - 1);
						Sav_ReverbPara.Para03 = (short)(IntArrayReverb[3]);
						Sav_ReverbPara.Para04 = (short)(IntArrayReverb[4]);
						Sav_ReverbPara.Para05 = (short)(IntArrayReverb[5]);
						Sav_ReverbPara.Para06 = (short)(IntArrayReverb[6]);
						Sav_ReverbPara.Para07 = (short)(IntArrayReverb[7]);
						Sav_ReverbPara.Para08 = (short)(IntArrayReverb[8]);

						// The TempReverb entry for this Type is written with the same values just
						// stored, including the Para02 adjustment, so the per-type cache and
						// Sav_ReverbPara agree after the call.
						TempReverb[Sav_ReverbPara.Type].Para01 = (short)(IntArrayReverb[1]);
						TempReverb[Sav_ReverbPara.Type].Para02 = (short)((IntArrayReverb[2]) - 1);
						TempReverb[Sav_ReverbPara.Type].Para03 = (short)(IntArrayReverb[3]);
						TempReverb[Sav_ReverbPara.Type].Para04 = (short)(IntArrayReverb[4]);
						TempReverb[Sav_ReverbPara.Type].Para05 = (short)(IntArrayReverb[5]);
						TempReverb[Sav_ReverbPara.Type].Para06 = (short)(IntArrayReverb[6]);
						TempReverb[Sav_ReverbPara.Type].Para07 = (short)(IntArrayReverb[7]);
						TempReverb[Sav_ReverbPara.Type].Para08 = (short)(IntArrayReverb[8]);
					}
					else
					{
						Sav_ReverbPara.Para01 = (short)(IntArrayReverb[0]);
						Sav_ReverbPara.Para02 = (short)(IntArrayReverb[3]);

						// For type 6 the cache entry likewise receives only Para01 and Para02; its
						// other fields are left as they were.
						TempReverb[Sav_ReverbPara.Type].Para01 = (short)(IntArrayReverb[0]);
						TempReverb[Sav_ReverbPara.Type].Para02 = (short)(IntArrayReverb[3]);
					}
					break;
				case "StudioSetCommonMS":
					// Only the switch at +0 is converted (exactly 1 means true); every other byte
					// of this block is copied unchanged.
					if (Rec_StudioSetCommonMS[HighBytePosition] == 1)
					{
						Sav_MS_Common.MS_Sw = true;
					}
					else
					{
						Sav_MS_Common.MS_Sw = false;
					}

					Sav_MS_Common.RoomType = Rec_StudioSetCommonMS[HighBytePosition + 1];
					Sav_MS_Common.AmbienceLvl = Rec_StudioSetCommonMS[HighBytePosition + 2];
					Sav_MS_Common.RoomSize = Rec_StudioSetCommonMS[HighBytePosition + 3];
					Sav_MS_Common.AmbienceTime = Rec_StudioSetCommonMS[HighBytePosition + 4];
					Sav_MS_Common.AmbienceDensity = Rec_StudioSetCommonMS[HighBytePosition + 5];
					Sav_MS_Common.AmbienceHFDamp = Rec_StudioSetCommonMS[HighBytePosition + 6];

					// Bytes +7 to +10 fill entry 16 of Sav_MS_PartPara, the same four fields that
					// the StudioSetPart case fills for the entry given by Part. Byte +11 and +12
					// then go back into the common structure.
					Sav_MS_PartPara[16].PartL_R = Rec_StudioSetCommonMS[HighBytePosition + 7];
					Sav_MS_PartPara[16].PartF_B = Rec_StudioSetCommonMS[HighBytePosition + 8];
					Sav_MS_PartPara[16].PartWidth = Rec_StudioSetCommonMS[HighBytePosition + 9];
					Sav_MS_PartPara[16].PartAmbienceSendLvl = Rec_StudioSetCommonMS[HighBytePosition + 10];

					Sav_MS_Common.ExtPartCtrlCh = Rec_StudioSetCommonMS[HighBytePosition + 11];
					Sav_MS_Common.Depth = Rec_StudioSetCommonMS[HighBytePosition + 12];
					break;
				case "StudioSetMasterEQ":
					// Seven consecutive bytes from +0 fill the master EQ fields unchanged; the
					// master EQ switch itself is set by the StudioSetCommon case, not here.
					Sav_MasterEQPara.EQ_LowFreq = Rec_StudioSetMasterEQ[HighBytePosition];
					Sav_MasterEQPara.EQ_LowGain = Rec_StudioSetMasterEQ[HighBytePosition + 1];
					Sav_MasterEQPara.EQ_MidFreq = Rec_StudioSetMasterEQ[HighBytePosition + 2];
					Sav_MasterEQPara.EQ_MidGain = Rec_StudioSetMasterEQ[HighBytePosition + 3];
					Sav_MasterEQPara.EQ_MidQ = Rec_StudioSetMasterEQ[HighBytePosition + 4];
					Sav_MasterEQPara.EQ_HighFreq = Rec_StudioSetMasterEQ[HighBytePosition + 5];
					Sav_MasterEQPara.EQ_HighGain = Rec_StudioSetMasterEQ[HighBytePosition + 6];
					break;
				case "StudioSetMIDI":
					// Only byte +0 of each MIDI block is read, from the row of Rec_StudioSetMIDI
					// given by Part. Part 0 to 15 selects PhaseLock01 to PhaseLock16, so the flag
					// written matches the row read; any other Part value matches no case and
					// leaves every PhaseLock flag unchanged.
					switch (Part)
					{
						case 0:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock01 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock01 = false;
							}
							break;

						case 1:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock02 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock02 = false;
							}
							break;

						case 2:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock03 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock03 = false;
							}
							break;

						case 3:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock04 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock04 = false;
							}
							break;

						case 4:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock05 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock05 = false;
							}
							break;

						case 5:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock06 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock06 = false;
							}
							break;

						case 6:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock07 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock07 = false;
							}
							break;

						case 7:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock08 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock08 = false;
							}
							break;

						case 8:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock09 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock09 = false;
							}
							break;

						case 9:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock10 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock10 = false;
							}
							break;

						case 10:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock11 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock11 = false;
							}
							break;

						case 11:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock12 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock12 = false;
							}
							break;

						case 12:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock13 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock13 = false;
							}
							break;

						case 13:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock14 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock14 = false;
							}
							break;

						case 14:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock15 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock15 = false;
							}
							break;

						case 15:
							if (Rec_StudioSetMIDI[Part, HighBytePosition] == 1)
							{
								Sav_StudioSetPara.PhaseLock16 = true;
							}
							else
							{
								Sav_StudioSetPara.PhaseLock16 = false;
							}
							break;
					}
					break;
				case "StudioSetPart":
					// Fields come from the row of Rec_StudioSetPart given by Part and go to the
					// same index of Sav_PartPara and Sav_MS_PartPara. Bytes +2 to +5 are not read.
					Sav_PartPara[Part].LevelCh_RxCh = Rec_StudioSetPart[Part, HighBytePosition];

					if (Rec_StudioSetPart[Part, HighBytePosition + 1] == 1)
					{
						Sav_PartPara[Part].LevelCh_RxSw = true;
					}
					else
					{
						Sav_PartPara[Part].LevelCh_RxSw = false;
					}

					// Tone selection uses up to three bytes at +6, +7 and +8: the type helper
					// receives only +6, the bank helper +6 and +7, and the tone helper all three.
					// Each helper takes its inputs straight from the buffer, so none receives
					// another helper's result as input.
					Sav_PartPara[Part].Tone_Type = MIDItoToneType(Rec_StudioSetPart[Part, HighBytePosition + 6]);

					Sav_PartPara[Part].Tone_Bank = MIDItoToneBank(Rec_StudioSetPart[Part, HighBytePosition + 6], Rec_StudioSetPart[Part, HighBytePosition + 7]);

					Sav_PartPara[Part].Tone_Tone = MIDItoTone(Rec_StudioSetPart[Part, HighBytePosition + 6], Rec_StudioSetPart[Part, HighBytePosition + 7], Rec_StudioSetPart[Part, HighBytePosition + 8]);

					Sav_PartPara[Part].LevelCh_Level = Rec_StudioSetPart[Part, HighBytePosition + 9];

					Sav_PartPara[Part].LevelCh_Pan = Rec_StudioSetPart[Part, HighBytePosition + 10];

					// Several fields here are rebased by subtraction: coarse tune stores received
					// minus 16 (64 gives 48), fine tune minus 14 (64 gives 50), and octave shift
					// further down minus 61 (64 gives 3). A received value below the amount
					// subtracted wraps in the byte cast.
					Sav_PartPara[Part].Pitch_CoarseTune = (byte)(Rec_StudioSetPart[Part, HighBytePosition + 11] - 16);

					Sav_PartPara[Part].Pitch_FineTune = (byte)(Rec_StudioSetPart[Part, HighBytePosition + 12] - 14);

					Sav_PartPara[Part].LevelCh_MonoPoly = Rec_StudioSetPart[Part, HighBytePosition + 13];

					Sav_PartPara[Part].LevelCh_LegatoSw = Rec_StudioSetPart[Part, HighBytePosition + 14];

					Sav_PartPara[Part].Pitch_BendRange = Rec_StudioSetPart[Part, HighBytePosition + 15];

					Sav_PartPara[Part].Pitch_PortaSw = Rec_StudioSetPart[Part, HighBytePosition + 16];

					// Portamento time is two bytes weighted 16 and 1 with no offset: bytes 3 and
					// 12 give 60, and bytes 15 and 15 give 255, which still fits the byte field.
					Sav_PartPara[Part].Pitch_PortaTime = (byte)(Rec_StudioSetPart[Part, HighBytePosition + 17] * 16 + Rec_StudioSetPart[Part, HighBytePosition + 18]);

					Sav_PartPara[Part].Offset_Cutoff = Rec_StudioSetPart[Part, HighBytePosition + 19];

					Sav_PartPara[Part].Offset_Reso = Rec_StudioSetPart[Part, HighBytePosition + 20];

					Sav_PartPara[Part].Offset_Attack = Rec_StudioSetPart[Part, HighBytePosition + 21];

					Sav_PartPara[Part].Offset_Decay = Rec_StudioSetPart[Part, HighBytePosition + 22];

					Sav_PartPara[Part].Offset_Release = Rec_StudioSetPart[Part, HighBytePosition + 23];

					Sav_PartPara[Part].Offset_VibRate = Rec_StudioSetPart[Part, HighBytePosition + 24];

					Sav_PartPara[Part].Offset_VibDepth = Rec_StudioSetPart[Part, HighBytePosition + 25];

					Sav_PartPara[Part].Offset_VibDelay = Rec_StudioSetPart[Part, HighBytePosition + 26];

					Sav_PartPara[Part].Pitch_OctShift = (byte)(Rec_StudioSetPart[Part, HighBytePosition + 27] - 61);

					// The velocity sensitivity offset is stored one lower than received (64
					// becomes 63), while the key range and key fade bytes at +29 to +32 are copied
					// unchanged.
					Sav_PartPara[Part].Keyboard_VeloSensOffset = (byte)(Rec_StudioSetPart[Part, HighBytePosition + 28] - 1);

					Sav_PartPara[Part].Keyboard_KeyRangeLower = Rec_StudioSetPart[Part, HighBytePosition + 29];

					Sav_PartPara[Part].Keyboard_KeyRangeUpper = Rec_StudioSetPart[Part, HighBytePosition + 30];

					Sav_PartPara[Part].Keyboard_KeyFadeLower = Rec_StudioSetPart[Part, HighBytePosition + 31];

					Sav_PartPara[Part].Keyboard_KeyFadeUpper = Rec_StudioSetPart[Part, HighBytePosition + 32];

					// Velocity range limits are stored one lower than received (1 becomes 0, 127
					// becomes 126); the velocity fade widths at +35 and +36 are copied unchanged.
					Sav_PartPara[Part].Keyboard_VeloRangeLower = (byte)(Rec_StudioSetPart[Part, HighBytePosition + 33] - 1);

					Sav_PartPara[Part].Keyboard_VeloRangeUpper = (byte)(Rec_StudioSetPart[Part, HighBytePosition + 34] - 1);

					Sav_PartPara[Part].Keyboard_VeloFadeLower = Rec_StudioSetPart[Part, HighBytePosition + 35];

					Sav_PartPara[Part].Keyboard_VeloFadeUpper = Rec_StudioSetPart[Part, HighBytePosition + 36];

					// The mute flag at +37 goes to the PartMute field numbered Part + 1. A Part
					// outside 0 to 15 writes no mute flag, but the rest of this case still runs.
					// Byte +38 is not read.
					switch (Part)
					{
						case 0:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute01 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute01 = false;
							}
							break;
						case 1:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute02 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute02 = false;
							}
							break;
						case 2:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute03 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute03 = false;
							}
							break;
						case 3:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute04 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute04 = false;
							}
							break;
						case 4:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute05 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute05 = false;
							}
							break;
						case 5:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute06 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute06 = false;
							}
							break;
						case 6:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute07 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute07 = false;
							}
							break;
						case 7:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute08 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute08 = false;
							}
							break;
						case 8:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute09 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute09 = false;
							}
							break;
						case 9:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute10 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute10 = false;
							}
							break;
						case 10:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute11 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute11 = false;
							}
							break;
						case 11:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute12 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute12 = false;
							}
							break;
						case 12:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute13 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute13 = false;
							}
							break;
						case 13:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute14 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute14 = false;
							}
							break;
						case 14:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute15 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute15 = false;
							}
							break;
						case 15:
							if (Rec_StudioSetPart[Part, HighBytePosition + 37] == 1)
							{
								Sav_StudioSetPara.PartMute16 = true;
							}
							else
							{
								Sav_StudioSetPara.PartMute16 = false;
							}
							break;
					}

					// The sends and output assignment at +39 to +41 are copied unchanged; byte +42
					// is not read.
					Sav_PartPara[Part].LevelCh_ChoSendLvl = Rec_StudioSetPart[Part, HighBytePosition + 39];

					Sav_PartPara[Part].LevelCh_RevSendLvl = Rec_StudioSetPart[Part, HighBytePosition + 40];

					Sav_PartPara[Part].LevelCh_OutputAssign = Rec_StudioSetPart[Part, HighBytePosition + 41];

					// The scale block starts at +43 with type and key, followed by twelve per-note
					// tunings at +45 to +56 in the order of the field names, C first and B last,
					// all copied unchanged.
					Sav_PartPara[Part].Scale_Type = Rec_StudioSetPart[Part, HighBytePosition + 43];

					Sav_PartPara[Part].Scale_Key = Rec_StudioSetPart[Part, HighBytePosition + 44];

					Sav_PartPara[Part].Scale_TuneC = Rec_StudioSetPart[Part, HighBytePosition + 45];

					Sav_PartPara[Part].Scale_TuneCSharp = Rec_StudioSetPart[Part, HighBytePosition + 46];

					Sav_PartPara[Part].Scale_TuneD = Rec_StudioSetPart[Part, HighBytePosition + 47];

					Sav_PartPara[Part].Scale_TuneEFlat = Rec_StudioSetPart[Part, HighBytePosition + 48];

					Sav_PartPara[Part].Scale_TuneE = Rec_StudioSetPart[Part, HighBytePosition + 49];

					Sav_PartPara[Part].Scale_TuneF = Rec_StudioSetPart[Part, HighBytePosition + 50];

					Sav_PartPara[Part].Scale_TuneFSharp = Rec_StudioSetPart[Part, HighBytePosition + 51];

					Sav_PartPara[Part].Scale_TuneG = Rec_StudioSetPart[Part, HighBytePosition + 52];

					Sav_PartPara[Part].Scale_TuneGSharp = Rec_StudioSetPart[Part, HighBytePosition + 53];

					Sav_PartPara[Part].Scale_TuneA = Rec_StudioSetPart[Part, HighBytePosition + 54];

					Sav_PartPara[Part].Scale_TuneBFlat = Rec_StudioSetPart[Part, HighBytePosition + 55];

					Sav_PartPara[Part].Scale_TuneB = Rec_StudioSetPart[Part, HighBytePosition + 56];

					// Receive switches at +57 to +66 are ten consecutive flags, each true only for
					// a byte of exactly 1.
					if (Rec_StudioSetPart[Part, HighBytePosition + 57] == 1)
					{
						Sav_PartPara[Part].MIDI_RxProgChange = true;
					}
					else
					{
						Sav_PartPara[Part].MIDI_RxProgChange = false;
					}

					if (Rec_StudioSetPart[Part, HighBytePosition + 58] == 1)
					{
						Sav_PartPara[Part].MIDI_RxBankSel = true;
					}
					else
					{
						Sav_PartPara[Part].MIDI_RxBankSel = false;
					}

					if (Rec_StudioSetPart[Part, HighBytePosition + 59] == 1)
					{
						Sav_PartPara[Part].MIDI_RxPitchBend = true;
					}
					else
					{
						Sav_PartPara[Part].MIDI_RxPitchBend = false;
					}

					if (Rec_StudioSetPart[Part, HighBytePosition + 60] == 1)
					{
						Sav_PartPara[Part].MIDI_RxPolyKeyPress = true;
					}
					else
					{
						Sav_PartPara[Part].MIDI_RxPolyKeyPress = false;
					}

					if (Rec_StudioSetPart[Part, HighBytePosition + 61] == 1)
					{
						Sav_PartPara[Part].MIDI_RxChPress = true;
					}
					else
					{
						Sav_PartPara[Part].MIDI_RxChPress = false;
					}

					if (Rec_StudioSetPart[Part, HighBytePosition + 62] == 1)
					{
						Sav_PartPara[Part].MIDI_RxModulation = true;
					}
					else
					{
						Sav_PartPara[Part].MIDI_RxModulation = false;
					}

					if (Rec_StudioSetPart[Part, HighBytePosition + 63] == 1)
					{
						Sav_PartPara[Part].MIDI_RxVolume = true;
					}
					else
					{
						Sav_PartPara[Part].MIDI_RxVolume = false;
					}

					if (Rec_StudioSetPart[Part, HighBytePosition + 64] == 1)
					{
						Sav_PartPara[Part].MIDI_RxPan = true;
					}
					else
					{
						Sav_PartPara[Part].MIDI_RxPan = false;
					}

					if (Rec_StudioSetPart[Part, HighBytePosition + 65] == 1)
					{
						Sav_PartPara[Part].MIDI_RxExpression = true;
					}
					else
					{
						Sav_PartPara[Part].MIDI_RxExpression = false;
					}

					if (Rec_StudioSetPart[Part, HighBytePosition + 66] == 1)
					{
						Sav_PartPara[Part].MIDI_RxHold_1 = true;
					}
					else
					{
						Sav_PartPara[Part].MIDI_RxHold_1 = false;
					}

					// The velocity curve at +67 is copied unchanged. The position fields come from
					// every other byte, +68, +70 and +72, then the send level at +73; bytes +69
					// and +71 are not read.
					Sav_PartPara[Part].MIDI_VeloCurve = Rec_StudioSetPart[Part, HighBytePosition + 67];

					Sav_MS_PartPara[Part].PartL_R = Rec_StudioSetPart[Part, HighBytePosition + 68];

					Sav_MS_PartPara[Part].PartF_B = Rec_StudioSetPart[Part, HighBytePosition + 70];

					Sav_MS_PartPara[Part].PartWidth = Rec_StudioSetPart[Part, HighBytePosition + 72];

					Sav_MS_PartPara[Part].PartAmbienceSendLvl = Rec_StudioSetPart[Part, HighBytePosition + 73];
					break;
				case "StudioSetPartEQ":
					// The part EQ block is eight consecutive bytes: a switch at +0, true only for
					// 1, then seven EQ values copied unchanged into the Part entry of
					// Sav_PartPara.
					if (Rec_StudioSetPartEQ[Part, HighBytePosition] == 1)
					{
						Sav_PartPara[Part].EQ_Sw = true;
					}
					else
					{
						Sav_PartPara[Part].EQ_Sw = false;
					}

					Sav_PartPara[Part].EQ_LowFreq = Rec_StudioSetPartEQ[Part, HighBytePosition + 1];

					Sav_PartPara[Part].EQ_LowGain = Rec_StudioSetPartEQ[Part, HighBytePosition + 2];

					Sav_PartPara[Part].EQ_MidFreq = Rec_StudioSetPartEQ[Part, HighBytePosition + 3];

					Sav_PartPara[Part].EQ_MidGain = Rec_StudioSetPartEQ[Part, HighBytePosition + 4];

					Sav_PartPara[Part].EQ_MidQ = Rec_StudioSetPartEQ[Part, HighBytePosition + 5];

					Sav_PartPara[Part].EQ_HighFreq = Rec_StudioSetPartEQ[Part, HighBytePosition + 6];

					Sav_PartPara[Part].EQ_HighGain = Rec_StudioSetPartEQ[Part, HighBytePosition + 7];

					break;
				case "SNA":
					// The tone name fills all 12 bytes of the shared scratch array from +0 to +11
					// and is decoded as UTF-8 without trimming; bytes +12 to +15 are not read
					// before the level at +16.
					for (int ItemNum = 0; ItemNum < TempToneNameArray.Count(); ItemNum++)
					{
						TempToneNameArray[ItemNum] = Rec_SNA[Part, HighBytePosition + ItemNum];
					}
					Sav_SNA_Common[Part].ToneName = Encoding.UTF8.GetString(TempToneNameArray);

					Sav_SNA_Common[Part].ToneLvl = Rec_SNA[Part, HighBytePosition + 16];

					if (Rec_SNA[Part, HighBytePosition + 17] == 1)
					{
						Sav_SNA_Common[Part].MonoPoly = true;
					}
					else
					{
						Sav_SNA_Common[Part].MonoPoly = false;
					}

					// The offsets and vibrato values at +18 to +25 are copied unchanged.
					Sav_SNA_Common[Part].PortaTimeOffset = Rec_SNA[Part, HighBytePosition + 18];

					Sav_SNA_Common[Part].CutoffOffset = Rec_SNA[Part, HighBytePosition + 19];

					Sav_SNA_Common[Part].ResonanceOffset = Rec_SNA[Part, HighBytePosition + 20];

					Sav_SNA_Common[Part].AttackOffset = Rec_SNA[Part, HighBytePosition + 21];

					Sav_SNA_Common[Part].ReleaseOffset = Rec_SNA[Part, HighBytePosition + 22];

					Sav_SNA_Common[Part].VibratoRate = Rec_SNA[Part, HighBytePosition + 23];

					Sav_SNA_Common[Part].VibratoDepth = Rec_SNA[Part, HighBytePosition + 24];

					Sav_SNA_Common[Part].VibratoDelay = Rec_SNA[Part, HighBytePosition + 25];

					// Octave shift is received minus 61, the same rebase used in the part and PCM
					// cases: 64 gives 3.
					Sav_SNA_Common[Part].OctShift = (byte)(Rec_SNA[Part, HighBytePosition + 26] - 61);

					// Tone category is the index of the first SN_ToneCategoryTable entry equal to
					// byte +27, not the byte itself; if entry 5 holds the received value,
					// ToneCategory becomes 5. When no entry matches, ToneCategory keeps its
					// earlier value.
					for (int ItemNum = 0; ItemNum < SN_ToneCategoryTable.Count(); ItemNum++)
					{
						if (SN_ToneCategoryTable[ItemNum] == Rec_SNA[Part, HighBytePosition + 27])
						{
							Sav_SNA_Common[Part].ToneCategory = (byte)ItemNum;
							break;
						}
					}

					// Phrase number is two bytes weighted 16 and 1 at +28 and +29: bytes 1 and 4
					// give 20. Phrase octave shift at +30 subtracts 61 like the tone octave shift.
					Sav_SNA_Common[Part].PhraseNum = (byte)(Rec_SNA[Part, HighBytePosition + 28] * 16 + Rec_SNA[Part, HighBytePosition + 29]);

					Sav_SNA_Common[Part].PhraseOctShift = (byte)(Rec_SNA[Part, HighBytePosition + 30] - 61);

					// The MFX switch for a part is carried in the tone's common block, here at
					// +31. The other tone kinds read it at their own offsets, and all of them
					// write the same Sav_MFX_MFXCtrl[Part].Sw, so the last common block decoded
					// for a part decides it.
					if (Rec_SNA[Part, HighBytePosition + 31] == 1)
					{
						Sav_MFX_MFXCtrl[Part].Sw = true;
					}
					else
					{
						Sav_MFX_MFXCtrl[Part].Sw = false;
					}

					// Instrument lookup: each of the six SNA_InstTable tables is searched for a
					// row whose two columns equal bytes +32 and +33. On a match the table index
					// chooses InstBank, the row index becomes Inst, and j records the table for
					// the parameter decode below. j starts at 0, so when nothing matches, table 0
					// is used together with the earlier Inst value.
					j = 0;
					for (i = 0; i < 6; i++)
					{
						for (VarBytePosition = 0; VarBytePosition < SNA_InstTable[i].GetLength(0); VarBytePosition++)
						{
							if (SNA_InstTable[i][VarBytePosition, 0] == Rec_SNA[Part, HighBytePosition + 32] && SNA_InstTable[i][VarBytePosition, 1] == Rec_SNA[Part, HighBytePosition + 33])
							{
								// Table 0 maps to bank 0 directly; tables 1 to 5 map to the
								// position of a fixed label in SNA_BankComboBox.Items. IndexOf
								// returns -1 for a label that isn't listed, and the byte cast
								// turns that into 255 in the default unchecked context, so these
								// labels must match the combo box items exactly.
								switch (i)
								{
									case 0:
										Sav_SNA_Inst[Part].InstBank = 0;
										break;
									case 1:
										Sav_SNA_Inst[Part].InstBank = (byte)SNA_BankComboBox.Items.IndexOf("ExSN1: Ethnic");
										break;
									case 2:
										Sav_SNA_Inst[Part].InstBank = (byte)SNA_BankComboBox.Items.IndexOf("ExSN2: Wood Winds");
										break;
									case 3:
										Sav_SNA_Inst[Part].InstBank = (byte)SNA_BankComboBox.Items.IndexOf("ExSN3: Session");
										break;
									case 4:
										Sav_SNA_Inst[Part].InstBank = (byte)SNA_BankComboBox.Items.IndexOf("ExSN4: A.Guitar");
										break;
									case 5:
										Sav_SNA_Inst[Part].InstBank = (byte)SNA_BankComboBox.Items.IndexOf("ExSN5: Brass");
										break;
								}
								j = i;

								Sav_SNA_Inst[Part].Inst = (byte)VarBytePosition;

								// This break leaves only the inner row loop; the outer loop still
								// goes through the remaining tables, so a matching row in a later
								// table would replace the bank, Inst and j set here.
								break;
							}
						}
					}

					// NibbleNum is the row count of the parameter layout for the found table and
					// instrument. Each layout row holds a byte offset in column 0 and an amount to
					// subtract in column 1, and row n decodes Para(n+1). Para01 is always decoded;
					// ParaNN only when the layout has more than NN-1 rows, so fields past the
					// layout's length keep their earlier values.
					NibbleNum = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst].GetLength(0);

					VarBytePosition = 0;
					Temp = 0;

					// For example, a layout row of {40, 64} reads byte +40 of the block and stores
					// it minus 64, so a received 70 gives 6; a received value below the subtracted
					// amount wraps in the byte cast.
					VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][0, 0];
					Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][0, 1];
					Sav_SNA_Inst[Part].Para01 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);

					if (NibbleNum > 1)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][1, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][1, 1];
						Sav_SNA_Inst[Part].Para02 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 2)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][2, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][2, 1];
						// For table 0 with instrument rows 73 and 74 only, parameter 3 is stored
						// one lower than its decoded value unless that value is 0: decoded 4 gives
						// 3, decoded 0 stays 0. Every other instrument stores parameter 3 as
						// decoded.
						if ((j == 0 && Sav_SNA_Inst[Part].Inst == 73) || (j == 0 && Sav_SNA_Inst[Part].Inst == 74))
						{
							if ((Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp) != 0)
							{
								Sav_SNA_Inst[Part].Para03 = (byte)((Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp) - 1);
							}
							else
							{
								Sav_SNA_Inst[Part].Para03 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
							}
						}
						else
						{
							Sav_SNA_Inst[Part].Para03 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
						}
					}

					// The checks from here to Para22 repeat the same pattern for layout rows 3 to
					// 21. Para22 is the last field written, so a layout with more than 22 rows
					// would have its extra rows left unread.
					if (NibbleNum > 3)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][3, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][3, 1];
						Sav_SNA_Inst[Part].Para04 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 4)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][4, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][4, 1];
						Sav_SNA_Inst[Part].Para05 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 5)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][5, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][5, 1];
						Sav_SNA_Inst[Part].Para06 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 6)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][6, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][6, 1];
						Sav_SNA_Inst[Part].Para07 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 7)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][7, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][7, 1];
						Sav_SNA_Inst[Part].Para08 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 8)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][8, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][8, 1];
						Sav_SNA_Inst[Part].Para09 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 9)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][9, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][9, 1];
						Sav_SNA_Inst[Part].Para10 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 10)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][10, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][10, 1];
						Sav_SNA_Inst[Part].Para11 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 11)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][11, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][11, 1];
						Sav_SNA_Inst[Part].Para12 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 12)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][12, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][12, 1];
						Sav_SNA_Inst[Part].Para13 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 13)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][13, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][13, 1];
						Sav_SNA_Inst[Part].Para14 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 14)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][14, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][14, 1];
						Sav_SNA_Inst[Part].Para15 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 15)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][15, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][15, 1];
						Sav_SNA_Inst[Part].Para16 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 16)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][16, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][16, 1];
						Sav_SNA_Inst[Part].Para17 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 17)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][17, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][17, 1];
						Sav_SNA_Inst[Part].Para18 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 18)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][18, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][18, 1];
						Sav_SNA_Inst[Part].Para19 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 19)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][19, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][19, 1];
						Sav_SNA_Inst[Part].Para20 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 20)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][20, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][20, 1];
						Sav_SNA_Inst[Part].Para21 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}

					if (NibbleNum > 21)
					{
						VarBytePosition = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][21, 0];
						Temp = SNAInstParaTable[j][Sav_SNA_Inst[Part].Inst][21, 1];
						Sav_SNA_Inst[Part].Para22 = (byte)(Rec_SNA[Part, HighBytePosition + VarBytePosition] - Temp);
					}
					break;
				case "SNS":
					// Same 12-byte name decode as SNA, but here the level follows directly at +12
					// with no gap.
					for (int ItemNum = 0; ItemNum < TempToneNameArray.Count(); ItemNum++)
					{
						TempToneNameArray[ItemNum] = Rec_SNS[Part, HighBytePosition + ItemNum];
					}
					Sav_SNS_Common[Part].ToneName = Encoding.UTF8.GetString(TempToneNameArray);

					Sav_SNS_Common[Part].ToneLvl = Rec_SNS[Part, HighBytePosition + 12];

					// Bytes +13 to +17 are not read; the portamento switch and time follow at +18
					// and +19, the switch true only for exactly 1.
					if (Rec_SNS[Part, HighBytePosition + 18] == 1)
					{
						Sav_SNS_Common[Part].PortaSw = true;
					}
					else
					{
						Sav_SNS_Common[Part].PortaSw = false;
					}

					Sav_SNS_Common[Part].PortaTime = Rec_SNS[Part, HighBytePosition + 19];

					if (Rec_SNS[Part, HighBytePosition + 20] == 1)
					{
						Sav_SNS_Common[Part].MonoPoly = true;
					}
					else
					{
						Sav_SNS_Common[Part].MonoPoly = false;
					}

					// Octave shift subtracts 61 (64 gives 3); the two pitch bend ranges at +22 and
					// +23 are copied unchanged.
					Sav_SNS_Common[Part].OctShift = (byte)(Rec_SNS[Part, HighBytePosition + 21] - 61);

					Sav_SNS_Common[Part].PitchBendRangeUp = Rec_SNS[Part, HighBytePosition + 22];

					Sav_SNS_Common[Part].PitchBendRangeDown = Rec_SNS[Part, HighBytePosition + 23];

					// The three partial switches sit on every other byte, +25, +27 and +29, one
					// for each Sav_SNS_OSC partial 0 to 2; the bytes between them are not read.
					// These switches come from the common block, even though the rest of each
					// partial's data arrives through the SNS_Partial case.
					if (Rec_SNS[Part, HighBytePosition + 25] == 1)
					{
						Sav_SNS_OSC[Part, 0].PartialSw = true;
					}
					else
					{
						Sav_SNS_OSC[Part, 0].PartialSw = false;
					}
					if (Rec_SNS[Part, HighBytePosition + 27] == 1)
					{
						Sav_SNS_OSC[Part, 1].PartialSw = true;
					}
					else
					{
						Sav_SNS_OSC[Part, 1].PartialSw = false;
					}
					if (Rec_SNS[Part, HighBytePosition + 29] == 1)
					{
						Sav_SNS_OSC[Part, 2].PartialSw = true;
					}
					else
					{
						Sav_SNS_OSC[Part, 2].PartialSw = false;
					}

					// RingSw is true only when byte +31 equals 2; 0, 1 and any other value give
					// false, unlike the other flags in this case, which test for 1.
					if (Rec_SNS[Part, HighBytePosition + 31] == 2)
					{
						Sav_SNS_Common[Part].RingSw = true;
					}
					else
					{
						Sav_SNS_Common[Part].RingSw = false;
					}

					if (Rec_SNS[Part, HighBytePosition + 32] == 1)
					{
						Sav_MFX_MFXCtrl[Part].Sw = true;
					}
					else
					{
						Sav_MFX_MFXCtrl[Part].Sw = false;
					}

					// The flags at +46, +49 and +50 follow the exact-1 rule; bytes +33 to +45,
					// +47, +48 and +51 are not read.
					if (Rec_SNS[Part, HighBytePosition + 46] == 1)
					{
						Sav_SNS_Common[Part].UnisonSw = true;
					}
					else
					{
						Sav_SNS_Common[Part].UnisonSw = false;
					}

					if (Rec_SNS[Part, HighBytePosition + 49] == 1)
					{
						Sav_SNS_Common[Part].PortaMode = true;
					}
					else
					{
						Sav_SNS_Common[Part].PortaMode = false;
					}

					if (Rec_SNS[Part, HighBytePosition + 50] == 1)
					{
						Sav_SNS_Common[Part].LegatoSw = true;
					}
					else
					{
						Sav_SNS_Common[Part].LegatoSw = false;
					}

					Sav_SNS_Common[Part].AnalogFeel = Rec_SNS[Part, HighBytePosition + 52];

					Sav_SNS_Common[Part].WaveShape = Rec_SNS[Part, HighBytePosition + 53];

					// Category lookup uses the same table and first-match rule as SNA, reading
					// byte +54; no match leaves ToneCategory unchanged.
					for (int ItemNum = 0; ItemNum < SN_ToneCategoryTable.Count(); ItemNum++)
					{
						if (SN_ToneCategoryTable[ItemNum] == Rec_SNS[Part, HighBytePosition + 54])
						{
							Sav_SNS_Common[Part].ToneCategory = (byte)ItemNum;
							break;
						}
					}

					// Phrase number is two bytes weighted 16 and 1 at +57 and +58 (bytes 2 and 3
					// give 35), phrase octave shift at +59 subtracts 61, and unison size at +60 is
					// copied unchanged.
					Sav_SNS_Common[Part].PhraseNum = (byte)(Rec_SNS[Part, HighBytePosition + 57] * 16 + Rec_SNS[Part, HighBytePosition + 58]);

					Sav_SNS_Common[Part].PhraseOctShift = (byte)(Rec_SNS[Part, HighBytePosition + 59] - 61);

					Sav_SNS_Common[Part].UnisonSize = Rec_SNS[Part, HighBytePosition + 60];

					break;
				case "SNS_Partial":
					// Partial data comes from Rec_SNS_Partial at [Part, Partial] and is spread
					// over the OSC, Pitch, Filter, AMP, LFO and ModLFO arrays at the same [Part,
					// Partial] index; every field here is per-partial.
					Sav_SNS_OSC[Part, Partial].Wave = Rec_SNS_Partial[Part, Partial, HighBytePosition];

					Sav_SNS_OSC[Part, Partial].WaveVariation = Rec_SNS_Partial[Part, Partial, HighBytePosition + 1];

					// Oscillator pitch is received minus 40 and detune received minus 14, so 64
					// gives 24 and 50. Byte +2 is not read.
					Sav_SNS_Pitch[Part, Partial].OSCPitch = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 3] - 40);

					Sav_SNS_Pitch[Part, Partial].OSCDetune = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 4] - 14);

					Sav_SNS_OSC[Part, Partial].PWMDepth = Rec_SNS_Partial[Part, Partial, HighBytePosition + 5];

					Sav_SNS_OSC[Part, Partial].PulseWidth = Rec_SNS_Partial[Part, Partial, HighBytePosition + 6];

					Sav_SNS_Pitch[Part, Partial].PitchEnvAtkTime = Rec_SNS_Partial[Part, Partial, HighBytePosition + 7];

					Sav_SNS_Pitch[Part, Partial].PitchEnvDecayTime = Rec_SNS_Partial[Part, Partial, HighBytePosition + 8];

					// Depth and sensitivity values in this block are stored one lower than
					// received (64 becomes 63); key-follow values at +13 and +60 subtract 54
					// instead (64 becomes 10).
					Sav_SNS_Pitch[Part, Partial].PitchEnvDepth = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 9] - 1);

					// Filter mode is the index of the first SNS_FilterModeTable entry equal to
					// byte +10, not the byte itself; if no entry matches, FilterMode keeps its
					// earlier value.
					for (int ItemNum = 0; ItemNum < SNS_FilterModeTable.Count(); ItemNum++)
					{
						if (SNS_FilterModeTable[ItemNum] == Rec_SNS_Partial[Part, Partial, HighBytePosition + 10])
						{
							Sav_SNS_Filter[Part, Partial].FilterMode = (byte)ItemNum;
							break;
						}
					}

					if (Rec_SNS_Partial[Part, Partial, HighBytePosition + 11] == 1)
					{
						Sav_SNS_Filter[Part, Partial].FilterSlope = true;
					}
					else
					{
						Sav_SNS_Filter[Part, Partial].FilterSlope = false;
					}

					Sav_SNS_Filter[Part, Partial].FilterCutoff = Rec_SNS_Partial[Part, Partial, HighBytePosition + 12];

					Sav_SNS_Filter[Part, Partial].FilterCutoffKF = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 13] - 54);

					Sav_SNS_Filter[Part, Partial].FilterEnvV_Sens = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 14] - 1);

					Sav_SNS_Filter[Part, Partial].FilterResonance = Rec_SNS_Partial[Part, Partial, HighBytePosition + 15];

					Sav_SNS_Filter[Part, Partial].FilterEnvAttack = Rec_SNS_Partial[Part, Partial, HighBytePosition + 16];

					Sav_SNS_Filter[Part, Partial].FilterEnvDecay = Rec_SNS_Partial[Part, Partial, HighBytePosition + 17];

					Sav_SNS_Filter[Part, Partial].FilterEnvSustain = Rec_SNS_Partial[Part, Partial, HighBytePosition + 18];

					Sav_SNS_Filter[Part, Partial].FilterEnvRelease = Rec_SNS_Partial[Part, Partial, HighBytePosition + 19];

					Sav_SNS_Filter[Part, Partial].FilterEnvDepth = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 20] - 1);

					// Amp level and envelope values are copied unchanged; only the velocity
					// sensitivity at +22 is stored one lower.
					Sav_SNS_AMP[Part, Partial].AMPLvl = Rec_SNS_Partial[Part, Partial, HighBytePosition + 21];

					Sav_SNS_AMP[Part, Partial].AMPLvlV_Sens = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 22] - 1);

					Sav_SNS_AMP[Part, Partial].AMPEnvAttack = Rec_SNS_Partial[Part, Partial, HighBytePosition + 23];

					Sav_SNS_AMP[Part, Partial].AMPEnvDecay = Rec_SNS_Partial[Part, Partial, HighBytePosition + 24];

					Sav_SNS_AMP[Part, Partial].AMPEnvSustain = Rec_SNS_Partial[Part, Partial, HighBytePosition + 25];

					Sav_SNS_AMP[Part, Partial].AMPEnvRelease = Rec_SNS_Partial[Part, Partial, HighBytePosition + 26];

					Sav_SNS_AMP[Part, Partial].AMPPan = Rec_SNS_Partial[Part, Partial, HighBytePosition + 27];

					// The first LFO group runs from +28 to +37: shape and rate copied, tempo sync
					// and key trigger as exact-1 flags, and the four depths at +34 to +37 stored
					// one lower.
					Sav_SNS_LFO[Part, Partial].LFOShape = Rec_SNS_Partial[Part, Partial, HighBytePosition + 28];

					Sav_SNS_LFO[Part, Partial].LFORate = Rec_SNS_Partial[Part, Partial, HighBytePosition + 29];

					if (Rec_SNS_Partial[Part, Partial, HighBytePosition + 30] == 1)
					{
						Sav_SNS_LFO[Part, Partial].LFOTempoSyncSw = true;
					}
					else
					{
						Sav_SNS_LFO[Part, Partial].LFOTempoSyncSw = false;
					}

					Sav_SNS_LFO[Part, Partial].LFOTempoSyncNote = Rec_SNS_Partial[Part, Partial, HighBytePosition + 31];

					Sav_SNS_LFO[Part, Partial].LFOFadeTime = Rec_SNS_Partial[Part, Partial, HighBytePosition + 32];

					if (Rec_SNS_Partial[Part, Partial, HighBytePosition + 33] == 1)
					{
						Sav_SNS_LFO[Part, Partial].LFOKeyTrigger = true;
					}
					else
					{
						Sav_SNS_LFO[Part, Partial].LFOKeyTrigger = false;
					}

					Sav_SNS_LFO[Part, Partial].LFOPitchDepth = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 34] - 1);

					Sav_SNS_LFO[Part, Partial].LFOFilterDepth = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 35] - 1);

					Sav_SNS_LFO[Part, Partial].LFOAMPDepth = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 36] - 1);

					Sav_SNS_LFO[Part, Partial].LFOPanDepth = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 37] - 1);

					// The modulation LFO group starts at +38; pulse width shift at +42 sits inside
					// it and goes to the OSC array, and byte +43 is not read before the four
					// depths at +44 to +47.
					Sav_SNS_ModLFO_AT[Part, Partial].ModLFOShape = Rec_SNS_Partial[Part, Partial, HighBytePosition + 38];

					Sav_SNS_ModLFO_AT[Part, Partial].ModLFORate = Rec_SNS_Partial[Part, Partial, HighBytePosition + 39];

					if (Rec_SNS_Partial[Part, Partial, HighBytePosition + 40] == 1)
					{
						Sav_SNS_ModLFO_AT[Part, Partial].ModLFOTempoSyncSw = true;
					}
					else
					{
						Sav_SNS_ModLFO_AT[Part, Partial].ModLFOTempoSyncSw = false;
					}

					Sav_SNS_ModLFO_AT[Part, Partial].ModLFOTempoSyncNote = Rec_SNS_Partial[Part, Partial, HighBytePosition + 41];

					Sav_SNS_OSC[Part, Partial].PulseWidthShift = Rec_SNS_Partial[Part, Partial, HighBytePosition + 42];

					Sav_SNS_ModLFO_AT[Part, Partial].ModLFOPitchDepth = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 44] - 1);

					Sav_SNS_ModLFO_AT[Part, Partial].ModLFOFilterDepth = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 45] - 1);

					Sav_SNS_ModLFO_AT[Part, Partial].ModLFOAMPDepth = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 46] - 1);

					Sav_SNS_ModLFO_AT[Part, Partial].ModLFOPanDepth = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 47] - 1);

					Sav_SNS_ModLFO_AT[Part, Partial].CutoffATSens = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 48] - 1);

					Sav_SNS_ModLFO_AT[Part, Partial].LevelATSens = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 49] - 1);

					// Wave gain is at +52; bytes +50, +51 and +53 are not read.
					Sav_SNS_OSC[Part, Partial].WaveGain = Rec_SNS_Partial[Part, Partial, HighBytePosition + 52];

					// Wave number uses three bytes weighted 256, 16 and 1 and then subtracts 1:
					// bytes 0, 1, 0 give 15, and bytes 0, 0, 0 give -1, which the short field
					// holds as -1.
					Sav_SNS_OSC[Part, Partial].WaveNum = (short)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 54] * 256 + Rec_SNS_Partial[Part, Partial, HighBytePosition + 55] * 16 + Rec_SNS_Partial[Part, Partial, HighBytePosition + 56] - 1);

					Sav_SNS_Filter[Part, Partial].HPFCutoff = Rec_SNS_Partial[Part, Partial, HighBytePosition + 57];

					Sav_SNS_OSC[Part, Partial].SuperSawDetune = Rec_SNS_Partial[Part, Partial, HighBytePosition + 58];

					// Rate control is stored one lower than received; amp level key follow
					// subtracts 54 like the filter key follow, so 64 becomes 10.
					Sav_SNS_ModLFO_AT[Part, Partial].ModLFORateCtrl = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 59] - 1);

					Sav_SNS_AMP[Part, Partial].AMPLvlKeyFollow = (byte)(Rec_SNS_Partial[Part, Partial, HighBytePosition + 60] - 54);
					break;
				case "SNS_MISC":
					// Byte +0 of this block is not read. The interval sensitivities, loop mode and
					// loop sync note at +1 to +5 are copied unchanged, and only the chromatic
					// portamento flag at +6 is converted.
					Sav_SNS_MISC[Part].AtkTimeIntervalSens = Rec_SNS_MISC[Part, HighBytePosition + 1];

					Sav_SNS_MISC[Part].ReleaseTimeIntervalSens = Rec_SNS_MISC[Part, HighBytePosition + 2];

					Sav_SNS_MISC[Part].PortaTimeIntervalSens = Rec_SNS_MISC[Part, HighBytePosition + 3];

					Sav_SNS_MISC[Part].EnvLoopMode = Rec_SNS_MISC[Part, HighBytePosition + 4];

					Sav_SNS_MISC[Part].EnvLoopSyncNote = Rec_SNS_MISC[Part, HighBytePosition + 5];

					if (Rec_SNS_MISC[Part, HighBytePosition + 6] == 1)
					{
						Sav_SNS_MISC[Part].ChromaticPorta = true;
					}
					else
					{
						Sav_SNS_MISC[Part].ChromaticPorta = false;
					}
					break;
				case "SND":
					// Same 12-byte name decode as the other tone kinds, with the drum kit level
					// and ambience level following at +16 and +17.
					for (int ItemNum = 0; ItemNum < TempToneNameArray.Count(); ItemNum++)
					{
						TempToneNameArray[ItemNum] = Rec_SND[Part, HighBytePosition + ItemNum];
					}
					Sav_SND_Common[Part].ToneName = Encoding.UTF8.GetString(TempToneNameArray);

					Sav_SND_Common[Part].DrumKitLvl = Rec_SND[Part, HighBytePosition + 16];

					Sav_SND_Common[Part].AmbienceLvl = Rec_SND[Part, HighBytePosition + 17];

					// The phrase number here is a single byte at +18, copied unchanged, unlike the
					// two-byte phrase numbers of the SNA, SNS, PCMS and PCMD cases.
					Sav_SND_Common[Part].PhraseNum = Rec_SND[Part, HighBytePosition + 18];

					if (Rec_SND[Part, HighBytePosition + 19] == 1)
					{
						Sav_MFX_MFXCtrl[Part].Sw = true;
					}
					else
					{
						Sav_MFX_MFXCtrl[Part].Sw = false;
					}
					break;
				case "SND_Partial":
					// The instrument number is three bytes at +1 to +3 weighted 256, 16 and 1;
					// byte +0 is not read. Values above 168 belong to the second bank: 168 stays
					// bank 0 instrument 168, 169 becomes bank 1 instrument 0, and 200 becomes bank
					// 1 instrument 31. A value of 425 or more would wrap in the byte cast.
					IntVal = Rec_SND_Partial[Part, Partial, HighBytePosition + 1] * 256 + Rec_SND_Partial[Part, Partial, HighBytePosition + 2] * 16 + Rec_SND_Partial[Part, Partial, HighBytePosition + 3];
					if (IntVal > 168)
					{
						Sav_SND_Inst[Part, Partial].InstBank = 1;
						Sav_SND_Inst[Part, Partial].Inst = (byte)(IntVal - 169);
					}
					else
					{
						Sav_SND_Inst[Part, Partial].InstBank = 0;
						Sav_SND_Inst[Part, Partial].Inst = (byte)(IntVal);
					}

					Sav_SND_Inst[Part, Partial].Lvl = Rec_SND_Partial[Part, Partial, HighBytePosition + 4];

					Sav_SND_Inst[Part, Partial].Pan = Rec_SND_Partial[Part, Partial, HighBytePosition + 5];

					Sav_SND_Inst[Part, Partial].ChorusSendLvl = Rec_SND_Partial[Part, Partial, HighBytePosition + 6];

					Sav_SND_Inst[Part, Partial].ReverbSendLvl = Rec_SND_Partial[Part, Partial, HighBytePosition + 7];

					// Tune is two bytes weighted 16 and 1 minus 8: bytes 4 and 0 give 56. Bytes +8
					// and +9 are not read.
					Sav_SND_Inst[Part, Partial].Tune = (byte)(Rec_SND_Partial[Part, Partial, HighBytePosition + 10] * 16 + Rec_SND_Partial[Part, Partial, HighBytePosition + 11] - 8);

					Sav_SND_Inst[Part, Partial].Attack = Rec_SND_Partial[Part, Partial, HighBytePosition + 12];

					// Decay is stored one lower than received and brilliance minus 49, so a
					// received 64 gives 63 and 15; the remaining bytes up to the output assignment
					// at +18 are copied unchanged.
					Sav_SND_Inst[Part, Partial].Decay = (byte)(Rec_SND_Partial[Part, Partial, HighBytePosition + 13] - 1);

					Sav_SND_Inst[Part, Partial].Brilliance = (byte)(Rec_SND_Partial[Part, Partial, HighBytePosition + 14] - 49);

					Sav_SND_Inst[Part, Partial].Variation = Rec_SND_Partial[Part, Partial, HighBytePosition + 15];

					Sav_SND_Inst[Part, Partial].DynamicRange = Rec_SND_Partial[Part, Partial, HighBytePosition + 16];

					Sav_SND_Inst[Part, Partial].StereoWidth = Rec_SND_Partial[Part, Partial, HighBytePosition + 17];

					Sav_SND_Inst[Part, Partial].OutputAssign = Rec_SND_Partial[Part, Partial, HighBytePosition + 18];
					break;
				case "PCMS":
					// Same 12-byte name decode as the other tone kinds; bytes +12 and +13 are not
					// read before the level at +14 and pan at +15.
					for (int ItemNum = 0; ItemNum < TempToneNameArray.Count(); ItemNum++)
					{
						TempToneNameArray[ItemNum] = Rec_PCMS[Part, HighBytePosition + ItemNum];
					}
					Sav_PCMS_Common[Part].ToneName = Encoding.UTF8.GetString(TempToneNameArray);

					Sav_PCMS_Common[Part].ToneLvl = Rec_PCMS[Part, HighBytePosition + 14];

					Sav_PCMS_Common[Part].TonePan = Rec_PCMS[Part, HighBytePosition + 15];

					if (Rec_PCMS[Part, HighBytePosition + 16] == 1)
					{
						Sav_PCMS_Common[Part].TonePriority = true;
					}
					else
					{
						Sav_PCMS_Common[Part].TonePriority = false;
					}

					// Coarse tune subtracts 16, fine tune 14 and octave shift 61, the same rebases
					// used in the StudioSetPart case: 64 gives 48, 50 and 3.
					Sav_PCMS_Common[Part].ToneCoarseTune = (byte)(Rec_PCMS[Part, HighBytePosition + 17] - 16);

					Sav_PCMS_Common[Part].ToneFineTune = (byte)(Rec_PCMS[Part, HighBytePosition + 18] - 14);

					Sav_PCMS_Common[Part].OctShift = (byte)(Rec_PCMS[Part, HighBytePosition + 19] - 61);

					Sav_PCMS_Common[Part].StretchTuneDepth = Rec_PCMS[Part, HighBytePosition + 20];

					Sav_PCMS_Common[Part].AnalogFeel = Rec_PCMS[Part, HighBytePosition + 21];

					// The mono/poly, legato and portamento bytes at +22 to +28 are seven
					// consecutive flags, each true only for exactly 1.
					if (Rec_PCMS[Part, HighBytePosition + 22] == 1)
					{
						Sav_PCMS_Common[Part].MonoPoly = true;
					}
					else
					{
						Sav_PCMS_Common[Part].MonoPoly = false;
					}

					if (Rec_PCMS[Part, HighBytePosition + 23] == 1)
					{
						Sav_PCMS_Common[Part].LegatoSw = true;
					}
					else
					{
						Sav_PCMS_Common[Part].LegatoSw = false;
					}

					if (Rec_PCMS[Part, HighBytePosition + 24] == 1)
					{
						Sav_PCMS_Common[Part].LegatoRetrigger = true;
					}
					else
					{
						Sav_PCMS_Common[Part].LegatoRetrigger = false;
					}

					if (Rec_PCMS[Part, HighBytePosition + 25] == 1)
					{
						Sav_PCMS_Common[Part].PortaSw = true;
					}
					else
					{
						Sav_PCMS_Common[Part].PortaSw = false;
					}

					if (Rec_PCMS[Part, HighBytePosition + 26] == 1)
					{
						Sav_PCMS_Common[Part].PortaMode = true;
					}
					else
					{
						Sav_PCMS_Common[Part].PortaMode = false;
					}

					if (Rec_PCMS[Part, HighBytePosition + 27] == 1)
					{
						Sav_PCMS_Common[Part].PortaType = true;
					}
					else
					{
						Sav_PCMS_Common[Part].PortaType = false;
					}

					if (Rec_PCMS[Part, HighBytePosition + 28] == 1)
					{
						Sav_PCMS_Common[Part].PortaStart = true;
					}
					else
					{
						Sav_PCMS_Common[Part].PortaStart = false;
					}

					Sav_PCMS_Common[Part].PortaTime = Rec_PCMS[Part, HighBytePosition + 29];

					// Bytes +30 to +33 are not read. The five offsets at +34 to +38 are stored one
					// lower than received, so 64 becomes 63 and 0 wraps to 255 in the byte cast.
					Sav_PCMS_Common[Part].CutoffOffset = (byte)(Rec_PCMS[Part, HighBytePosition + 34] - 1);

					Sav_PCMS_Common[Part].ResonanceOffset = (byte)(Rec_PCMS[Part, HighBytePosition + 35] - 1);

					Sav_PCMS_Common[Part].AttackTimeOffset = (byte)(Rec_PCMS[Part, HighBytePosition + 36] - 1);

					Sav_PCMS_Common[Part].ReleaseTimeOffset = (byte)(Rec_PCMS[Part, HighBytePosition + 37] - 1);

					Sav_PCMS_Common[Part].VelocitySensOffset = (byte)(Rec_PCMS[Part, HighBytePosition + 38] - 1);

					// Byte +39 is not read; the partial-mix switch at +40 is an exact-1 flag, and
					// the bend ranges at +41 and +42 are copied unchanged.
					if (Rec_PCMS[Part, HighBytePosition + 40] == 1)
					{
						Sav_PCMS_Common[Part].PMT_CtrlSw = true;
					}
					else
					{
						Sav_PCMS_Common[Part].PMT_CtrlSw = false;
					}

					Sav_PCMS_Common[Part].Pitch_BendRangeUp = Rec_PCMS[Part, HighBytePosition + 41];

					Sav_PCMS_Common[Part].Pitch_BendRangeDown = Rec_PCMS[Part, HighBytePosition + 42];

					// Four matrix controls of nine bytes each from +43: a source using the
					// above-32 rule, then four destination and sensitivity pairs with each
					// sensitivity stored one lower. Control i starts at +43+9i, so control 3
					// covers +70 to +78.
					for (i = 0; i < 4; i++)
					{
						if (Rec_PCMS[Part, HighBytePosition + (i * 9) + 43] > 32)
						{
							Sav_PCMS_MatrixCtrl[Part, i].Source = (byte)(Rec_PCMS[Part, HighBytePosition + (i * 9) + 43] - 1);
						}
						else
						{
							Sav_PCMS_MatrixCtrl[Part, i].Source = (byte)(Rec_PCMS[Part, HighBytePosition + (i * 9) + 43]);
						}
						Sav_PCMS_MatrixCtrl[Part, i].Dest1 = Rec_PCMS[Part, HighBytePosition + (i * 9) + 44];
						Sav_PCMS_MatrixCtrl[Part, i].Sens1 = (byte)(Rec_PCMS[Part, HighBytePosition + (i * 9) + 45] - 1);
						Sav_PCMS_MatrixCtrl[Part, i].Dest2 = Rec_PCMS[Part, HighBytePosition + (i * 9) + 46];
						Sav_PCMS_MatrixCtrl[Part, i].Sens2 = (byte)(Rec_PCMS[Part, HighBytePosition + (i * 9) + 47] - 1);
						Sav_PCMS_MatrixCtrl[Part, i].Dest3 = Rec_PCMS[Part, HighBytePosition + (i * 9) + 48];
						Sav_PCMS_MatrixCtrl[Part, i].Sens3 = (byte)(Rec_PCMS[Part, HighBytePosition + (i * 9) + 49] - 1);
						Sav_PCMS_MatrixCtrl[Part, i].Dest4 = Rec_PCMS[Part, HighBytePosition + (i * 9) + 50];
						Sav_PCMS_MatrixCtrl[Part, i].Sens4 = (byte)(Rec_PCMS[Part, HighBytePosition + (i * 9) + 51] - 1);
					}
					break;
				case "PCMS_PMT":
					// Structure types and boosters occupy +0 to +3 and are copied unchanged; byte
					// +4 is not read.
					Sav_PCMS_Common[Part].PMT_StructureType12 = Rec_PCMS_PMT[Part, HighBytePosition];

					Sav_PCMS_Common[Part].PMT_Booster12 = Rec_PCMS_PMT[Part, HighBytePosition + 1];

					Sav_PCMS_Common[Part].PMT_StructureType34 = Rec_PCMS_PMT[Part, HighBytePosition + 2];

					Sav_PCMS_Common[Part].PMT_Booster34 = Rec_PCMS_PMT[Part, HighBytePosition + 3];

					for (i = 0; i < 4; i++)
					{
						// Partial i's entry starts at +5+9i, so partial 3 covers +32 to +40. Its
						// switch goes to Sav_PCMS_Wave, while the key and velocity ranges go to
						// Sav_PCMS_PMT.
						if (Rec_PCMS_PMT[Part, HighBytePosition + (i * 9) + 5] == 1)
						{
							Sav_PCMS_Wave[Part, i].PartialSw = true;
						}
						else
						{
							Sav_PCMS_Wave[Part, i].PartialSw = false;
						}

						Sav_PCMS_PMT[Part, i].KeyRangeLower = Rec_PCMS_PMT[Part, HighBytePosition + (i * 9) + 6];

						Sav_PCMS_PMT[Part, i].KeyRangeUpper = Rec_PCMS_PMT[Part, HighBytePosition + (i * 9) + 7];

						Sav_PCMS_PMT[Part, i].KeyFadeLower = Rec_PCMS_PMT[Part, HighBytePosition + (i * 9) + 8];

						Sav_PCMS_PMT[Part, i].KeyFadeUpper = Rec_PCMS_PMT[Part, HighBytePosition + (i * 9) + 9];

						// Velocity range limits are stored one lower than received, while the
						// velocity fade widths are copied unchanged, the same handling as the
						// StudioSetPart key-range fields.
						Sav_PCMS_PMT[Part, i].VeloRangeLower = (byte)(Rec_PCMS_PMT[Part, HighBytePosition + (i * 9) + 10] - 1);

						Sav_PCMS_PMT[Part, i].VeloRangeUpper = (byte)(Rec_PCMS_PMT[Part, HighBytePosition + (i * 9) + 11] - 1);

						Sav_PCMS_PMT[Part, i].VeloFadeLower = Rec_PCMS_PMT[Part, HighBytePosition + (i * 9) + 12];

						Sav_PCMS_PMT[Part, i].VeloFadeUpper = Rec_PCMS_PMT[Part, HighBytePosition + (i * 9) + 13];
					}
					break;
				case "PCMS_Partial":
					// Reads Rec_PCMS_Partial at [Part, Partial] and spreads the fields over the
					// TVA, Pitch, Wave, OutputCtrl, TVF, LFO and StepLFO arrays at the same
					// indices; offsets run up to +153.
					Sav_PCMS_TVA[Part, Partial].PartialLvl = Rec_PCMS_Partial[Part, Partial, HighBytePosition];

					// Partial coarse tune subtracts 16 and fine tune 14, as in the tone common
					// block.
					Sav_PCMS_Pitch[Part, Partial].PartialCoarseTune = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 1] - 16);

					Sav_PCMS_Pitch[Part, Partial].PartialFineTune = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 2] - 14);

					Sav_PCMS_Pitch[Part, Partial].RandomPitchDepth = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 3];

					Sav_PCMS_TVA[Part, Partial].PartialPan = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 4];

					// Pan key follow subtracts 54 (64 becomes 10); alternate pan depth is stored
					// one lower.
					Sav_PCMS_TVA[Part, Partial].PanKF = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 5] - 54);

					Sav_PCMS_TVA[Part, Partial].RandomPanDepth = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 6];

					Sav_PCMS_TVA[Part, Partial].AlternatePanDepth = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 7] - 1);

					if (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 8] == 1)
					{
						Sav_PCMS_OutputCtrl[Part, Partial].EnvMode = true;
					}
					else
					{
						Sav_PCMS_OutputCtrl[Part, Partial].EnvMode = false;
					}

					Sav_PCMS_Wave[Part, Partial].PartialDelayMode = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 9];

					// Partial delay time is two bytes weighted 16 and 1: bytes 2 and 8 give 40.
					Sav_PCMS_Wave[Part, Partial].PartialDelayTime = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 10] * 16 + Rec_PCMS_Partial[Part, Partial, HighBytePosition + 11]);

					// Output level is at +12; bytes +13 and +14 are not read before the sends at
					// +15 and +16, and byte +17 is not read before the receive flags.
					Sav_PCMS_OutputCtrl[Part, Partial].OutputLvl = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 12];

					Sav_PCMS_OutputCtrl[Part, Partial].ChorusSendLvl = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 15];

					Sav_PCMS_OutputCtrl[Part, Partial].ReverbSendLvl = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 16];

					if (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 18] == 1)
					{
						Sav_PCMS_OutputCtrl[Part, Partial].RxBender = true;
					}
					else
					{
						Sav_PCMS_OutputCtrl[Part, Partial].RxBender = false;
					}

					if (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 19] == 1)
					{
						Sav_PCMS_OutputCtrl[Part, Partial].RxExpression = true;
					}
					else
					{
						Sav_PCMS_OutputCtrl[Part, Partial].RxExpression = false;
					}

					if (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 20] == 1)
					{
						Sav_PCMS_OutputCtrl[Part, Partial].RxHold1 = true;
					}
					else
					{
						Sav_PCMS_OutputCtrl[Part, Partial].RxHold1 = false;
					}

					// Byte +21 is not read; the flag at +22 follows the exact-1 rule.
					if (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 22] == 1)
					{
						Sav_PCMS_OutputCtrl[Part, Partial].RedamperSw = true;
					}
					else
					{
						Sav_PCMS_OutputCtrl[Part, Partial].RedamperSw = false;
					}

					// Byte 23 + 4 x control + (switch - 1) of this partial's block is that control's switch for
					// this partial.
					for (i = 0; i < 4; i++)
					{
						// Partial chooses which field group receives the values, so Partial 0 to 3
						// fills the fields ending Partial1 to Partial4 of each of the four matrix
						// controls; any other Partial writes no matrix switch. For Partial 2 and
						// control 1, bytes +27 to +30 go to Sw1Partial3 to Sw4Partial3.
						switch (Partial)
						{
							case 0:
								Sav_PCMS_MatrixCtrl[Part, i].Sw1Partial1 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 23 + i * 4];
								Sav_PCMS_MatrixCtrl[Part, i].Sw2Partial1 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 24 + i * 4];
								Sav_PCMS_MatrixCtrl[Part, i].Sw3Partial1 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 25 + i * 4];
								Sav_PCMS_MatrixCtrl[Part, i].Sw4Partial1 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 26 + i * 4];
								break;
							case 1:
								Sav_PCMS_MatrixCtrl[Part, i].Sw1Partial2 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 23 + i * 4];
								Sav_PCMS_MatrixCtrl[Part, i].Sw2Partial2 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 24 + i * 4];
								Sav_PCMS_MatrixCtrl[Part, i].Sw3Partial2 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 25 + i * 4];
								Sav_PCMS_MatrixCtrl[Part, i].Sw4Partial2 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 26 + i * 4];
								break;
							case 2:
								Sav_PCMS_MatrixCtrl[Part, i].Sw1Partial3 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 23 + i * 4];
								Sav_PCMS_MatrixCtrl[Part, i].Sw2Partial3 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 24 + i * 4];
								Sav_PCMS_MatrixCtrl[Part, i].Sw3Partial3 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 25 + i * 4];
								Sav_PCMS_MatrixCtrl[Part, i].Sw4Partial3 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 26 + i * 4];
								break;
							case 3:
								Sav_PCMS_MatrixCtrl[Part, i].Sw1Partial4 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 23 + i * 4];
								Sav_PCMS_MatrixCtrl[Part, i].Sw2Partial4 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 24 + i * 4];
								Sav_PCMS_MatrixCtrl[Part, i].Sw3Partial4 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 25 + i * 4];
								Sav_PCMS_MatrixCtrl[Part, i].Sw4Partial4 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 26 + i * 4];
								break;
						}
					}

					// A group byte of 0 at +39 keeps the received wave numbers under group 0. Any
					// other value looks up the bank byte at +43 instead; bytes +40 to +42, +44 and
					// +48 are not read in either branch.
					Temp = 0;
					//Wave Selection
					if (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 39] == 0)
					{
						Sav_PCMS_Wave[Part, Partial].WaveGroup = 0;
						// Wave numbers are three bytes weighted 256, 16 and 1 with no offset, left
						// from +45 to +47 and right from +49 to +51: bytes 1, 2, 3 give 291.
						Temp = (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 45] * 256 + Rec_PCMS_Partial[Part, Partial, HighBytePosition + 46] * 16 + Rec_PCMS_Partial[Part, Partial, HighBytePosition + 47]);
						Sav_PCMS_Wave[Part, Partial].WaveNumL = (short)Temp;
						Temp = (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 49] * 256 + Rec_PCMS_Partial[Part, Partial, HighBytePosition + 50] * 16 + Rec_PCMS_Partial[Part, Partial, HighBytePosition + 51]);
						Sav_PCMS_Wave[Part, Partial].WaveNumR = (short)Temp;
					}
					else
					{
						UTF8Text = "";
						// Bank byte values 1 to 12 select a label; any other value leaves UTF8Text
						// empty, and the combo box is then searched for the empty string.
						switch (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 43])
						{
							case 1:
								UTF8Text = "SRX01: Dynamic Drum Kits";
								break;
							case 2:
								UTF8Text = "SRX02: Concert Piano";
								break;
							case 3:
								UTF8Text = "SRX03: Studio SRX";
								break;
							case 4:
								UTF8Text = "SRX04: Symphonique Strings";
								break;
							case 5:
								UTF8Text = "SRX05: Supreme Dance";
								break;
							case 6:
								UTF8Text = "SRX06: Complete Orchestra";
								break;
							case 7:
								UTF8Text = "SRX07: Ultimate Keys";
								break;
							case 8:
								UTF8Text = "SRX08: Platinum Trax";
								break;
							case 9:
								UTF8Text = "SRX09: World Collection";
								break;
							case 10:
								UTF8Text = "SRX10: Big Brass Ensemble";
								break;
							case 11:
								UTF8Text = "SRX11: Complete Piano";
								break;
							case 12:
								UTF8Text = "SRX12: Classic EPs";
								break;
						}
						// The group stored is the label's position in
						// PCMS_WaveGroup1ComboBox.Items, not the received bank byte, so changing
						// the order of that combo box changes the stored group. When the label is
						// not listed, group 0 with left wave 1 and right wave 0 is stored and the
						// received wave numbers are not used.
						Temp = PCMS_WaveGroup1ComboBox.Items.IndexOf(UTF8Text);
						if (Temp != -1)
						{
							Sav_PCMS_Wave[Part, Partial].WaveGroup = (byte)(Temp);
							Temp = (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 45] * 256 + Rec_PCMS_Partial[Part, Partial, HighBytePosition + 46] * 16 + Rec_PCMS_Partial[Part, Partial, HighBytePosition + 47]);
							Sav_PCMS_Wave[Part, Partial].WaveNumL = (short)Temp;
							Temp = (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 49] * 256 + Rec_PCMS_Partial[Part, Partial, HighBytePosition + 50] * 16 + Rec_PCMS_Partial[Part, Partial, HighBytePosition + 51]);
							Sav_PCMS_Wave[Part, Partial].WaveNumR = (short)Temp;
						}
						else
						{
							Sav_PCMS_Wave[Part, Partial].WaveGroup = 0;
							Sav_PCMS_Wave[Part, Partial].WaveNumL = 1;
							Sav_PCMS_Wave[Part, Partial].WaveNumR = 0;
						}
					}

					// Wave gain, FXM settings and tempo sync follow at +52 to +56; the two
					// switches are exact-1 flags and the rest are copied unchanged.
					Sav_PCMS_Wave[Part, Partial].WaveGain = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 52];

					if (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 53] == 1)
					{
						Sav_PCMS_Wave[Part, Partial].FXMSw = true;
					}
					else
					{
						Sav_PCMS_Wave[Part, Partial].FXMSw = false;
					}

					Sav_PCMS_Wave[Part, Partial].FXMColor = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 54];

					Sav_PCMS_Wave[Part, Partial].FXMDepth = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 55];

					if (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 56] == 1)
					{
						Sav_PCMS_Wave[Part, Partial].WaveTempoSync = true;
					}
					else
					{
						Sav_PCMS_Wave[Part, Partial].WaveTempoSync = false;
					}

					// Pitch key follow subtracts 44 and pitch envelope depth 52, so a received 64
					// gives 20 and 12.
					Sav_PCMS_Pitch[Part, Partial].PitchKF = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 57] - 44);

					Sav_PCMS_Pitch[Part, Partial].PitchEnvDepth = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 58] - 52);

					Sav_PCMS_Pitch[Part, Partial].PitchEnvVSens = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 59] - 1);

					Sav_PCMS_Pitch[Part, Partial].PitchEnvT1VSens = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 60] - 1);

					Sav_PCMS_Pitch[Part, Partial].PitchEnvT4VSens = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 61] - 1);

					// The envelope time key follow subtracts 54; the four envelope times are
					// copied unchanged, and the five pitch envelope levels after them are stored
					// one lower.
					Sav_PCMS_Pitch[Part, Partial].PitchEnvTimeKF = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 62] - 54);

					Sav_PCMS_Pitch[Part, Partial].PitchEnvTime1 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 63];

					Sav_PCMS_Pitch[Part, Partial].PitchEnvTime2 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 64];

					Sav_PCMS_Pitch[Part, Partial].PitchEnvTime3 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 65];

					Sav_PCMS_Pitch[Part, Partial].PitchEnvTime4 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 66];

					Sav_PCMS_Pitch[Part, Partial].PitchEnvLvl0 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 67] - 1);

					Sav_PCMS_Pitch[Part, Partial].PitchEnvLvl1 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 68] - 1);

					Sav_PCMS_Pitch[Part, Partial].PitchEnvLvl2 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 69] - 1);

					Sav_PCMS_Pitch[Part, Partial].PitchEnvLvl3 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 70] - 1);

					Sav_PCMS_Pitch[Part, Partial].PitchEnvLvl4 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 71] - 1);

					// Filter type and cutoff are copied unchanged, cutoff key follow subtracts 44,
					// and the sensitivities and envelope depth are stored one lower.
					Sav_PCMS_TVF[Part, Partial].FilterType = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 72];

					Sav_PCMS_TVF[Part, Partial].CutoffFreq = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 73];

					Sav_PCMS_TVF[Part, Partial].CutoffKF = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 74] - 44);

					Sav_PCMS_TVF[Part, Partial].CutoffVCurve = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 75];

					Sav_PCMS_TVF[Part, Partial].CutoffVSens = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 76] - 1);

					Sav_PCMS_TVF[Part, Partial].Resonance = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 77];

					Sav_PCMS_TVF[Part, Partial].ResonanceVSens = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 78] - 1);

					Sav_PCMS_TVF[Part, Partial].TVFEnvDepth = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 79] - 1);

					Sav_PCMS_TVF[Part, Partial].TVFEnvVCurve = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 80];

					Sav_PCMS_TVF[Part, Partial].TVFEnvVSens = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 81] - 1);

					Sav_PCMS_TVF[Part, Partial].TVFEnvT1VSens = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 82] - 1);

					Sav_PCMS_TVF[Part, Partial].TVFEnvT4VSens = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 83] - 1);

					Sav_PCMS_TVF[Part, Partial].TVFEnvTimeKF = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 84] - 54);

					Sav_PCMS_TVF[Part, Partial].TVFEnvTime1 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 85];

					Sav_PCMS_TVF[Part, Partial].TVFEnvTime2 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 86];

					Sav_PCMS_TVF[Part, Partial].TVFEnvTime3 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 87];

					Sav_PCMS_TVF[Part, Partial].TVFEnvTime4 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 88];

					// The five filter envelope levels at +89 to +93 are copied unchanged, unlike
					// the pitch envelope levels, which are stored one lower.
					Sav_PCMS_TVF[Part, Partial].TVFEnvLvl0 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 89];

					Sav_PCMS_TVF[Part, Partial].TVFEnvLvl1 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 90];

					Sav_PCMS_TVF[Part, Partial].TVFEnvLvl2 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 91];

					Sav_PCMS_TVF[Part, Partial].TVFEnvLvl3 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 92];

					Sav_PCMS_TVF[Part, Partial].TVFEnvLvl4 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 93];

					// Bias level subtracts 54. The amp envelope that follows has times 1 to 4 and
					// only levels 1 to 3, ending at +108.
					Sav_PCMS_TVA[Part, Partial].BiasLvl = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 94] - 54);

					Sav_PCMS_TVA[Part, Partial].BiasPosition = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 95];

					Sav_PCMS_TVA[Part, Partial].BiasDirection = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 96];

					Sav_PCMS_TVA[Part, Partial].LvlVCurve = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 97];

					Sav_PCMS_TVA[Part, Partial].LvlVSens = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 98] - 1);

					Sav_PCMS_TVA[Part, Partial].TVAEnvT1VSens = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 99] - 1);

					Sav_PCMS_TVA[Part, Partial].TVAEnvT4VSens = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 100] - 1);

					Sav_PCMS_TVA[Part, Partial].TVAEnvTimeKF = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 101] - 54);

					Sav_PCMS_TVA[Part, Partial].TVAEnvTime1 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 102];

					Sav_PCMS_TVA[Part, Partial].TVAEnvTime2 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 103];

					Sav_PCMS_TVA[Part, Partial].TVAEnvTime3 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 104];

					Sav_PCMS_TVA[Part, Partial].TVAEnvTime4 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 105];

					Sav_PCMS_TVA[Part, Partial].TVAEnvLvl1 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 106];

					Sav_PCMS_TVA[Part, Partial].TVAEnvLvl2 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 107];

					Sav_PCMS_TVA[Part, Partial].TVAEnvLvl3 = Rec_PCMS_Partial[Part, Partial, HighBytePosition + 108];

					// Two LFOs of 14 bytes each from +109: LFO i starts at +109+14i, so LFO 1 runs
					// from +123 to +136 and the step LFO type follows at +137. Rate is two bytes
					// weighted 16 and 1, delay time key follow subtracts 54, and the four depths
					// are stored one lower.
					for (i = 0; i < 2; i++)
					{
						Sav_PCMS_LFO[Part, Partial, i].Waveform = Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 109];

						Sav_PCMS_LFO[Part, Partial, i].Rate = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 110] * 16 + Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 111]);

						Sav_PCMS_LFO[Part, Partial, i].Offset = Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 112];

						Sav_PCMS_LFO[Part, Partial, i].RateDetune = Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 113];

						Sav_PCMS_LFO[Part, Partial, i].DelayTime = Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 114];

						Sav_PCMS_LFO[Part, Partial, i].DelayTimeKF = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 115] - 54);

						Sav_PCMS_LFO[Part, Partial, i].FadeMode = Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 116];

						Sav_PCMS_LFO[Part, Partial, i].FadeTime = Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 117];

						if (Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 118] == 1)
						{
							Sav_PCMS_LFO[Part, Partial, i].KeyTrigger = true;
						}
						else
						{
							Sav_PCMS_LFO[Part, Partial, i].KeyTrigger = false;
						}

						Sav_PCMS_LFO[Part, Partial, i].PitchDepth = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 119] - 1);

						Sav_PCMS_LFO[Part, Partial, i].TVFDepth = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 120] - 1);

						Sav_PCMS_LFO[Part, Partial, i].TVADepth = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 121] - 1);

						Sav_PCMS_LFO[Part, Partial, i].PanDepth = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + (i * 14) + 122] - 1);
					}

					// The step type is an exact-1 flag; the sixteen step values at +138 to +153
					// are each stored as received minus 28, so 64 gives 36 and 28 gives 0.
					if (Rec_PCMS_Partial[Part, Partial, HighBytePosition + 137] == 1)
					{
						Sav_PCMS_StepLFO[Part, Partial].StepType = true;
					}
					else
					{
						Sav_PCMS_StepLFO[Part, Partial].StepType = false;
					}

					Sav_PCMS_StepLFO[Part, Partial].Step01 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 138] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step02 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 139] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step03 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 140] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step04 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 141] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step05 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 142] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step06 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 143] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step07 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 144] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step08 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 145] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step09 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 146] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step10 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 147] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step11 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 148] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step12 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 149] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step13 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 150] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step14 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 151] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step15 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 152] - 28);

					Sav_PCMS_StepLFO[Part, Partial].Step16 = (byte)(Rec_PCMS_Partial[Part, Partial, HighBytePosition + 153] - 28);

					break;
				case "PCMS2":
					// Walks the whole category table: a matching entry stores its index and stops
					// the loop. Before any match, each non-matching entry sets ToneCategory to 14
					// when byte +16 is 24, so a received 24 missing from the table ends as 14,
					// while one found at index k ends as k. Any other unmatched value leaves
					// ToneCategory as it was.
					for (int ItemNum = 0; ItemNum < SN_ToneCategoryTable.Count(); ItemNum++)
					{
						if (SN_ToneCategoryTable[ItemNum] == Rec_PCMS2[Part, HighBytePosition + 16])
						{
							Sav_PCMS_Common[Part].ToneCategory = (byte)ItemNum;
							break;
						}
						else
						{
							if (Rec_PCMS2[Part, HighBytePosition + 16] == 24)
							{
								Sav_PCMS_Common[Part].ToneCategory = 14;
							}
						}
					}

					// Phrase octave shift subtracts 61, and the phrase number is two bytes at +58
					// and +59 weighted 16 and 1. The MFX switch at +51 is read after them although
					// it sits earlier in the block.
					Sav_PCMS_Common[Part].PhraseOctShift = (byte)(Rec_PCMS2[Part, HighBytePosition + 19] - 61);

					Sav_PCMS_Common[Part].PhraseNum = (byte)(Rec_PCMS2[Part, HighBytePosition + 58] * 16 + Rec_PCMS2[Part, HighBytePosition + 59]);

					if (Rec_PCMS2[Part, HighBytePosition + 51] == 1)
					{
						Sav_MFX_MFXCtrl[Part].Sw = true;
					}
					else
					{
						Sav_MFX_MFXCtrl[Part].Sw = false;
					}
					break;
				case "PCMD":
					// Same 12-byte name decode as the other tone kinds; drum kit level follows at
					// +12.
					for (int ItemNum = 0; ItemNum < TempToneNameArray.Count(); ItemNum++)
					{
						TempToneNameArray[ItemNum] = Rec_PCMD[Part, HighBytePosition + ItemNum];
					}
					Sav_PCMD_Common[Part].ToneName = Encoding.UTF8.GetString(TempToneNameArray);

					Sav_PCMD_Common[Part].DrumKitLvl = Rec_PCMD[Part, HighBytePosition + 12];
					break;
				case "PCMD_Partial":
					// Each drum partial has its own 12-byte name, stored in PartialName for the
					// [Part, Partial] entry.
					for (int ItemNum = 0; ItemNum < TempToneNameArray.Count(); ItemNum++)
					{
						TempToneNameArray[ItemNum] = Rec_PCMD_Partial[Part, Partial, HighBytePosition + ItemNum];
					}
					Sav_PCMD_PartialCommon[Part, Partial].PartialName = Encoding.UTF8.GetString(TempToneNameArray);

					if (Rec_PCMD_Partial[Part, Partial, HighBytePosition + 12] == 1)
					{
						Sav_PCMD_PartialCommon[Part, Partial].AssignType = true;
					}
					else
					{
						Sav_PCMD_PartialCommon[Part, Partial].AssignType = false;
					}

					Sav_PCMD_PartialCommon[Part, Partial].MuteGroup = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 13];

					Sav_PCMD_TVA[Part, Partial].PartialLvl = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 14];

					// Coarse tune is copied unchanged here, while fine tune subtracts 14 as in the
					// other cases.
					Sav_PCMD_Pitch[Part, Partial].PartialCoarseTune = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 15];

					Sav_PCMD_Pitch[Part, Partial].PartialFineTune = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 16] - 14);

					Sav_PCMD_Pitch[Part, Partial].RandomPitchDepth = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 17];

					Sav_PCMD_TVA[Part, Partial].PartialPan = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 18];

					Sav_PCMD_TVA[Part, Partial].RandomPanDepth = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 19];

					// Alternate pan depth is stored one lower; the envelope mode flag at +21
					// follows the exact-1 rule.
					Sav_PCMD_TVA[Part, Partial].AlternatePanDepth = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 20] - 1);

					if (Rec_PCMD_Partial[Part, Partial, HighBytePosition + 21] == 1)
					{
						Sav_PCMD_PartialCommon[Part, Partial].PartialEnvMode = true;
					}
					else
					{
						Sav_PCMD_PartialCommon[Part, Partial].PartialEnvMode = false;
					}

					// Output level is at +22; bytes +23 and +24 are not read before the sends,
					// output assignment and bend range at +25 to +28.
					Sav_PCMD_PartialCommon[Part, Partial].PartialOutputLvl = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 22];

					Sav_PCMD_PartialCommon[Part, Partial].PartialChorusSendLvl = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 25];

					Sav_PCMD_PartialCommon[Part, Partial].PartialReverbSendLvl = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 26];

					Sav_PCMD_PartialCommon[Part, Partial].PartialOutputAssign = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 27];

					Sav_PCMD_PartialCommon[Part, Partial].PartialPBRange = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 28];

					if (Rec_PCMD_Partial[Part, Partial, HighBytePosition + 29] == 1)
					{
						Sav_PCMD_PartialCommon[Part, Partial].RxExpression = true;
					}
					else
					{
						Sav_PCMD_PartialCommon[Part, Partial].RxExpression = false;
					}

					if (Rec_PCMD_Partial[Part, Partial, HighBytePosition + 30] == 1)
					{
						Sav_PCMD_PartialCommon[Part, Partial].RxHold1 = true;
					}
					else
					{
						Sav_PCMD_PartialCommon[Part, Partial].RxHold1 = false;
					}

					// Byte +31 is not read; the velocity control for the wave mix at +32 is copied
					// unchanged.
					Sav_PCMD_PartialCommon[Part, Partial].WMT_VeloCtrl = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 32];

					// Four wave-mix entries of 29 bytes each from +33: entry i starts at +33+29i,
					// so entry 3 runs from +120 to +148 and the pitch envelope continues at +149.
					// Within an entry: switch at +0, group byte +1, bank byte +5, left wave +7 to
					// +9, right wave +11 to +13, then gain, FXM, tuning, pan, level and velocity
					// range and fade up to +28.
					for (i = 0; i < 4; i++)
					{

						if (Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 33] == 1)
						{
							Sav_PCMD_Wave_WMT[Part, Partial, i].WaveSw = true;
						}
						else
						{
							Sav_PCMD_Wave_WMT[Part, Partial, i].WaveSw = false;
						}

						Temp = 0;
						//Wave Selection
						if (Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 34] == 0)
						{
							Sav_PCMD_Wave_WMT[Part, Partial, i].WaveGroup = 0;
							Temp = (Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 40] * 256 + Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 41] * 16 + Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 42]);
							Sav_PCMD_Wave_WMT[Part, Partial, i].WaveNumL = (short)Temp;
							Temp = (Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 44] * 256 + Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 45] * 16 + Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 46]);
							Sav_PCMD_Wave_WMT[Part, Partial, i].WaveNumR = (short)Temp;
						}
						else
						{
							UTF8Text = "";
							switch (Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 38])
							{
								case 1:
									UTF8Text = "SRX01: Dynamic Drum Kits";
									break;
								case 2:
									UTF8Text = "SRX02: Concert Piano";
									break;
								case 3:
									UTF8Text = "SRX03: Studio SRX";
									break;
								case 4:
									UTF8Text = "SRX04: Symphonique Strings";
									break;
								case 5:
									UTF8Text = "SRX05: Supreme Dance";
									break;
								case 6:
									UTF8Text = "SRX06: Complete Orchestra";
									break;
								case 7:
									UTF8Text = "SRX07: Ultimate Keys";
									break;
								case 8:
									UTF8Text = "SRX08: Platinum Trax";
									break;
								case 9:
									UTF8Text = "SRX09: World Collection";
									break;
								case 10:
									UTF8Text = "SRX10: Big Brass Ensemble";
									break;
								case 11:
									UTF8Text = "SRX11: Complete Piano";
									break;
								case 12:
									UTF8Text = "SRX12: Classic EPs";
									break;
							}
							Temp = PCMD_WaveGroup1ComboBox.Items.IndexOf(UTF8Text);
							if (Temp != -1)
							{
								Sav_PCMD_Wave_WMT[Part,Partial, i].WaveGroup = (byte)(Temp);
								Temp = (Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 40] * 256 + Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 41] * 16 + Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 42]);
								Sav_PCMD_Wave_WMT[Part, Partial, i].WaveNumL = (short)Temp;
								Temp = (Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 44] * 256 + Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 45] * 16 + Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 46]);
								Sav_PCMD_Wave_WMT[Part, Partial, i].WaveNumR = (short)Temp;
							}
							else
							{
								Sav_PCMD_Wave_WMT[Part, Partial, i].WaveGroup = 0;
								Sav_PCMD_Wave_WMT[Part, Partial, i].WaveNumL = 1;
								Sav_PCMD_Wave_WMT[Part, Partial, i].WaveNumR = 0;
							}
						}

						Sav_PCMD_Wave_WMT[Part, Partial, i].WaveGain = Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 47];

						if (Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 48] == 1)
						{
							Sav_PCMD_Wave_WMT[Part, Partial, i].FXMSw = true;
						}
						else
						{
							Sav_PCMD_Wave_WMT[Part, Partial, i].FXMSw = false;
						}

						Sav_PCMD_Wave_WMT[Part, Partial, i].FXMColor = Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 49];

						Sav_PCMD_Wave_WMT[Part, Partial, i].FXMDepth = Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 50];

						if (Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 51] == 1)
						{
							Sav_PCMD_Wave_WMT[Part, Partial, i].WaveTempoSync = true;
						}
						else
						{
							Sav_PCMD_Wave_WMT[Part, Partial, i].WaveTempoSync = false;
						}

						// Wave coarse tune subtracts 16 and fine tune 14, unlike the partial
						// coarse tune above, which is copied unchanged.
						Sav_PCMD_Wave_WMT[Part, Partial, i].WaveCoarseTune = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 52] - 16);

						Sav_PCMD_Wave_WMT[Part, Partial, i].WaveFineTune = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 53] - 14);

						Sav_PCMD_Wave_WMT[Part, Partial, i].WavePan = Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 54];

						if (Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 55] == 1)
						{
							Sav_PCMD_Wave_WMT[Part, Partial, i].WaveRandomPanSw = true;
						}
						else
						{
							Sav_PCMD_Wave_WMT[Part, Partial, i].WaveRandomPanSw = false;
						}

						// The alternate pan byte is copied unchanged, while the random pan switch
						// just above is converted to a flag.
						Sav_PCMD_Wave_WMT[Part, Partial, i].WaveAlterPanSw = Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 56];

						Sav_PCMD_Wave_WMT[Part, Partial, i].WaveLvl = Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 57];

						// Velocity range limits are stored one lower; fade widths are copied
						// unchanged.
						Sav_PCMD_Wave_WMT[Part, Partial, i].VeloRangeLower = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 58] - 1);

						Sav_PCMD_Wave_WMT[Part, Partial, i].VeloRangeUpper = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 59] - 1);

						Sav_PCMD_Wave_WMT[Part, Partial, i].VeloFadeLower = Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 60];

						Sav_PCMD_Wave_WMT[Part, Partial, i].VeloFadeUpper = Rec_PCMD_Partial[Part, Partial, HighBytePosition + (i * 29) + 61];
					}

					// Pitch envelope depth subtracts 52, the sensitivities are stored one lower,
					// and the five envelope levels from +157 are stored one lower.
					Sav_PCMD_Pitch[Part, Partial].PitchEnvDepth = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 149] - 52);

					Sav_PCMD_Pitch[Part, Partial].PitchEnvVSens = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 150] - 1);

					Sav_PCMD_Pitch[Part, Partial].PitchEnvT1VSens = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 151] - 1);

					Sav_PCMD_Pitch[Part, Partial].PitchEnvT4VSens = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 152] - 1);

					Sav_PCMD_Pitch[Part, Partial].PitchEnvTime1 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 153];

					Sav_PCMD_Pitch[Part, Partial].PitchEnvTime2 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 154];

					Sav_PCMD_Pitch[Part, Partial].PitchEnvTime3 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 155];

					Sav_PCMD_Pitch[Part, Partial].PitchEnvTime4 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 156];

					Sav_PCMD_Pitch[Part, Partial].PitchEnvLvl0 = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 157] - 1);

					Sav_PCMD_Pitch[Part, Partial].PitchEnvLvl1 = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 158] - 1);

					Sav_PCMD_Pitch[Part, Partial].PitchEnvLvl2 = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 159] - 1);

					Sav_PCMD_Pitch[Part, Partial].PitchEnvLvl3 = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 160] - 1);

					Sav_PCMD_Pitch[Part, Partial].PitchEnvLvl4 = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 161] - 1);

					// Filter type, cutoff, curves and envelope times are copied unchanged;
					// sensitivities and envelope depth are stored one lower; the filter envelope
					// levels at +177 to +181 are copied unchanged.
					Sav_PCMD_TVF[Part, Partial].FilterType = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 162];

					Sav_PCMD_TVF[Part, Partial].CutoffFreq = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 163];

					Sav_PCMD_TVF[Part, Partial].CutoffVCurve = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 164];

					Sav_PCMD_TVF[Part, Partial].CutoffVSens = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 165] - 1);

					Sav_PCMD_TVF[Part, Partial].Resonance = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 166];

					Sav_PCMD_TVF[Part, Partial].ResonanceVSens = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 167] - 1);

					Sav_PCMD_TVF[Part, Partial].TVFEnvDepth = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 168] - 1);

					Sav_PCMD_TVF[Part, Partial].TVFEnvVCurve = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 169];

					Sav_PCMD_TVF[Part, Partial].TVFEnvVSens = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 170] - 1);

					Sav_PCMD_TVF[Part, Partial].TVFEnvT1VSens = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 171] - 1);

					Sav_PCMD_TVF[Part, Partial].TVFEnvT4VSens = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 172] - 1);

					Sav_PCMD_TVF[Part, Partial].TVFEnvTime1 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 173];

					Sav_PCMD_TVF[Part, Partial].TVFEnvTime2 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 174];

					Sav_PCMD_TVF[Part, Partial].TVFEnvTime3 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 175];

					Sav_PCMD_TVF[Part, Partial].TVFEnvTime4 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 176];

					Sav_PCMD_TVF[Part, Partial].TVFEnvLvl0 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 177];

					Sav_PCMD_TVF[Part, Partial].TVFEnvLvl1 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 178];

					Sav_PCMD_TVF[Part, Partial].TVFEnvLvl2 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 179];

					Sav_PCMD_TVF[Part, Partial].TVFEnvLvl3 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 180];

					Sav_PCMD_TVF[Part, Partial].TVFEnvLvl4 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 181];

					// Amp velocity curve is copied, sensitivities are stored one lower, and the
					// envelope times and levels 1 to 3 at +186 to +192 are copied unchanged.
					Sav_PCMD_TVA[Part, Partial].LvlVCurve = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 182];

					Sav_PCMD_TVA[Part, Partial].LvlVSens = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 183] - 1);

					Sav_PCMD_TVA[Part, Partial].TVAEnvT1VSens = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 184] - 1);

					Sav_PCMD_TVA[Part, Partial].TVAEnvT4VSens = (byte)(Rec_PCMD_Partial[Part, Partial, HighBytePosition + 185] - 1);

					Sav_PCMD_TVA[Part, Partial].TVAEnvTime1 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 186];

					Sav_PCMD_TVA[Part, Partial].TVAEnvTime2 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 187];

					Sav_PCMD_TVA[Part, Partial].TVAEnvTime3 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 188];

					Sav_PCMD_TVA[Part, Partial].TVAEnvTime4 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 189];

					Sav_PCMD_TVA[Part, Partial].TVAEnvLvl1 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 190];

					Sav_PCMD_TVA[Part, Partial].TVAEnvLvl2 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 191];

					Sav_PCMD_TVA[Part, Partial].TVAEnvLvl3 = Rec_PCMD_Partial[Part, Partial, HighBytePosition + 192];

					// The one-shot flag at +193 is the last byte decoded for a drum partial.
					if (Rec_PCMD_Partial[Part, Partial, HighBytePosition + 193] == 1)
					{
						Sav_PCMD_PartialCommon[Part, Partial].OneShotMode = true;
					}
					else
					{
						Sav_PCMD_PartialCommon[Part, Partial].OneShotMode = false;
					}
					break;
				case "PCMD2":
					// Phrase number is two bytes at +16 and +17 weighted 16 and 1: bytes 2 and 3
					// give 35. The MFX switch sits at +49 in this block.
					Sav_PCMD_Common[Part].PhraseNum = (byte)(Rec_PCMD2[Part, HighBytePosition + 16]*16+Rec_PCMD2[Part, HighBytePosition + 17]);
					if (Rec_PCMD2[Part, HighBytePosition + 49] == 1)
					{
						Sav_MFX_MFXCtrl[Part].Sw = true;
					}
					else
					{
						Sav_MFX_MFXCtrl[Part].Sw = false;
					}
					break;
				case "SNA_MFX":
				case "SNS_MFX":
				case "SND_MFX":
				case "PCMS_MFX":
				case "PCMD_MFX":
					// All five tone kinds share Rec_MFX and Sav_MFX_MFXCtrl at [Part], so
					// whichever MFX block is decoded last for a part decides its values. Type at
					// +0 also indexes TempMFX_MFXCtrl, so it must lie within that array's second
					// dimension. Bytes +1 and +4 are not read.
					Sav_MFX_MFXCtrl[Part].Type = Rec_MFX[Part, HighBytePosition];

					Sav_MFX_MFXCtrl[Part].ChorusSendLvl = Rec_MFX[Part, HighBytePosition + 2];
					Sav_MFX_MFXCtrl[Part].ReverbSendLvl = Rec_MFX[Part, HighBytePosition + 3];

					// Each control source uses the above-32 rule and each sensitivity is stored
					// one lower, so source 40 becomes 39 and sensitivity 64 becomes 63.
					if (Rec_MFX[Part, HighBytePosition + 5] > 32)
					{
						Sav_MFX_MFXCtrl[Part].CtrlSource1 = (byte)(Rec_MFX[Part, HighBytePosition + 5] - 1);
					}
					else
					{
						Sav_MFX_MFXCtrl[Part].CtrlSource1 = Rec_MFX[Part, HighBytePosition + 5];
					}
					Sav_MFX_MFXCtrl[Part].CtrlSens1 = (byte)(Rec_MFX[Part, HighBytePosition + 6] - 1);

					if (Rec_MFX[Part, HighBytePosition + 7] > 32)
					{
						Sav_MFX_MFXCtrl[Part].CtrlSource2 = (byte)(Rec_MFX[Part, HighBytePosition + 7] - 1);
					}
					else
					{
						Sav_MFX_MFXCtrl[Part].CtrlSource2 = Rec_MFX[Part, HighBytePosition + 7];
					}
					Sav_MFX_MFXCtrl[Part].CtrlSens2 = (byte)(Rec_MFX[Part, HighBytePosition + 8] - 1);

					if (Rec_MFX[Part, HighBytePosition + 9] > 32)
					{
						Sav_MFX_MFXCtrl[Part].CtrlSource3 = (byte)(Rec_MFX[Part, HighBytePosition + 9] - 1);
					}
					else
					{
						Sav_MFX_MFXCtrl[Part].CtrlSource3 = Rec_MFX[Part, HighBytePosition + 9];
					}
					Sav_MFX_MFXCtrl[Part].CtrlSens3 = (byte)(Rec_MFX[Part, HighBytePosition + 10] - 1);

					if (Rec_MFX[Part, HighBytePosition + 11] > 32)
					{
						Sav_MFX_MFXCtrl[Part].CtrlSource4 = (byte)(Rec_MFX[Part, HighBytePosition + 11] - 1);
					}
					else
					{
						Sav_MFX_MFXCtrl[Part].CtrlSource4 = Rec_MFX[Part, HighBytePosition + 11];
					}
					Sav_MFX_MFXCtrl[Part].CtrlSens4 = (byte)(Rec_MFX[Part, HighBytePosition + 12] - 1);

					// The four destinations at +13 to +16 are copied unchanged and then cached in
					// the TempMFX_MFXCtrl entry for this part and type.
					Sav_MFX_MFXCtrl[Part].CtrlDest1 = Rec_MFX[Part, HighBytePosition + 13];
					Sav_MFX_MFXCtrl[Part].CtrlDest2 = Rec_MFX[Part, HighBytePosition + 14];
					Sav_MFX_MFXCtrl[Part].CtrlDest3 = Rec_MFX[Part, HighBytePosition + 15];
					Sav_MFX_MFXCtrl[Part].CtrlDest4 = Rec_MFX[Part, HighBytePosition + 16];

					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].CtrlDest1 = Sav_MFX_MFXCtrl[Part].CtrlDest1;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].CtrlDest2 = Sav_MFX_MFXCtrl[Part].CtrlDest2;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].CtrlDest3 = Sav_MFX_MFXCtrl[Part].CtrlDest3;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].CtrlDest4 = Sav_MFX_MFXCtrl[Part].CtrlDest4;

					// 27 parameters of four bytes each from +17, with the same biased decode as
					// chorus and reverb parameters: ParaNN covers +17+4(NN-1) to +20+4(NN-1), so
					// Para27 ends at +124.
					Sav_MFX_MFXCtrl[Part].Para01 = (short)(((Rec_MFX[Part, HighBytePosition + 17] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 3]);
					Sav_MFX_MFXCtrl[Part].Para02 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 4] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 4 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 4 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 4 + 3]);
					Sav_MFX_MFXCtrl[Part].Para03 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 8] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 8 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 8 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 8 + 3]);
					Sav_MFX_MFXCtrl[Part].Para04 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 12] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 12 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 12 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 12 + 3]);
					Sav_MFX_MFXCtrl[Part].Para05 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 16] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 16 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 16 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 16 + 3]);
					Sav_MFX_MFXCtrl[Part].Para06 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 20] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 20 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 20 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 20 + 3]);
					Sav_MFX_MFXCtrl[Part].Para07 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 24] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 24 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 24 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 24 + 3]);
					Sav_MFX_MFXCtrl[Part].Para08 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 28] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 28 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 28 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 28 + 3]);
					Sav_MFX_MFXCtrl[Part].Para09 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 32] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 32 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 32 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 32 + 3]);
					Sav_MFX_MFXCtrl[Part].Para10 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 36] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 36 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 36 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 36 + 3]);
					Sav_MFX_MFXCtrl[Part].Para11 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 40] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 40 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 40 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 40 + 3]);
					Sav_MFX_MFXCtrl[Part].Para12 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 44] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 44 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 44 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 44 + 3]);
					Sav_MFX_MFXCtrl[Part].Para13 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 48] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 48 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 48 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 48 + 3]);
					Sav_MFX_MFXCtrl[Part].Para14 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 52] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 52 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 52 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 52 + 3]);
					Sav_MFX_MFXCtrl[Part].Para15 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 56] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 56 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 56 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 56 + 3]);
					Sav_MFX_MFXCtrl[Part].Para16 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 60] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 60 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 60 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 60 + 3]);
					Sav_MFX_MFXCtrl[Part].Para17 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 64] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 64 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 64 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 64 + 3]);
					Sav_MFX_MFXCtrl[Part].Para18 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 68] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 68 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 68 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 68 + 3]);
					Sav_MFX_MFXCtrl[Part].Para19 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 72] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 72 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 72 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 72 + 3]);
					Sav_MFX_MFXCtrl[Part].Para20 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 76] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 76 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 76 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 76 + 3]);
					Sav_MFX_MFXCtrl[Part].Para21 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 80] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 80 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 80 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 80 + 3]);
					Sav_MFX_MFXCtrl[Part].Para22 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 84] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 84 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 84 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 84 + 3]);
					Sav_MFX_MFXCtrl[Part].Para23 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 88] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 88 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 88 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 88 + 3]);
					Sav_MFX_MFXCtrl[Part].Para24 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 92] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 92 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 92 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 92 + 3]);
					Sav_MFX_MFXCtrl[Part].Para25 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 96] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 96 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 96 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 96 + 3]);
					Sav_MFX_MFXCtrl[Part].Para26 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 100] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 100 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 100 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 100 + 3]);
					Sav_MFX_MFXCtrl[Part].Para27 = (short)(((Rec_MFX[Part, HighBytePosition + 17 + 104] - 8) * 4096) + (Rec_MFX[Part, HighBytePosition + 17 + 104 + 1] * 256) + (Rec_MFX[Part, HighBytePosition + 17 + 104 + 2] * 16) + Rec_MFX[Part, HighBytePosition + 17 + 104 + 3]);

					//Temp mix and match
					SNAMFXParaArray = new short[28];
					// Element 0 is set to 0 so that element n lines up with the decoded ParaNN.
					// The reorderings below assign from this copy rather than from the fields: for
					// type 21, Para03 is overwritten with decoded Para17 before Para07 takes
					// decoded Para03, which only gets the right value because the original is
					// still held here.
					SNAMFXParaArray[0] = 0;
					SNAMFXParaArray[1] = Sav_MFX_MFXCtrl[Part].Para01;
					SNAMFXParaArray[2] = Sav_MFX_MFXCtrl[Part].Para02;
					SNAMFXParaArray[3] = Sav_MFX_MFXCtrl[Part].Para03;
					SNAMFXParaArray[4] = Sav_MFX_MFXCtrl[Part].Para04;
					SNAMFXParaArray[5] = Sav_MFX_MFXCtrl[Part].Para05;
					SNAMFXParaArray[6] = Sav_MFX_MFXCtrl[Part].Para06;
					SNAMFXParaArray[7] = Sav_MFX_MFXCtrl[Part].Para07;
					SNAMFXParaArray[8] = Sav_MFX_MFXCtrl[Part].Para08;
					SNAMFXParaArray[9] = Sav_MFX_MFXCtrl[Part].Para09;
					SNAMFXParaArray[10] = Sav_MFX_MFXCtrl[Part].Para10;
					SNAMFXParaArray[11] = Sav_MFX_MFXCtrl[Part].Para11;
					SNAMFXParaArray[12] = Sav_MFX_MFXCtrl[Part].Para12;
					SNAMFXParaArray[13] = Sav_MFX_MFXCtrl[Part].Para13;
					SNAMFXParaArray[14] = Sav_MFX_MFXCtrl[Part].Para14;
					SNAMFXParaArray[15] = Sav_MFX_MFXCtrl[Part].Para15;
					SNAMFXParaArray[16] = Sav_MFX_MFXCtrl[Part].Para16;
					SNAMFXParaArray[17] = Sav_MFX_MFXCtrl[Part].Para17;
					SNAMFXParaArray[18] = Sav_MFX_MFXCtrl[Part].Para18;
					SNAMFXParaArray[19] = Sav_MFX_MFXCtrl[Part].Para19;
					SNAMFXParaArray[20] = Sav_MFX_MFXCtrl[Part].Para20;
					SNAMFXParaArray[21] = Sav_MFX_MFXCtrl[Part].Para21;
					SNAMFXParaArray[22] = Sav_MFX_MFXCtrl[Part].Para22;
					SNAMFXParaArray[23] = Sav_MFX_MFXCtrl[Part].Para23;
					SNAMFXParaArray[24] = Sav_MFX_MFXCtrl[Part].Para24;
					SNAMFXParaArray[25] = Sav_MFX_MFXCtrl[Part].Para25;
					SNAMFXParaArray[26] = Sav_MFX_MFXCtrl[Part].Para26;
					SNAMFXParaArray[27] = Sav_MFX_MFXCtrl[Part].Para27;

					// For types 21 and 53 to 61, decoded parameters move to other Para fields.
					// Fields a type's list doesn't assign keep their decoded values, e.g. type 55
					// leaves Para14, and types 60 and 61 leave Para08, as decoded. Every other
					// type keeps the decoded order.
					switch (Sav_MFX_MFXCtrl[Part].Type)
					{
						// Decoded Para17 to Para20 move up to Para03 to Para06, and decoded Para03
						// to Para16 move down to Para07 to Para20.
						case 21:
							Sav_MFX_MFXCtrl[Part].Para03 = SNAMFXParaArray[17];
							Sav_MFX_MFXCtrl[Part].Para04 = SNAMFXParaArray[18];
							Sav_MFX_MFXCtrl[Part].Para05 = SNAMFXParaArray[19];
							Sav_MFX_MFXCtrl[Part].Para06 = SNAMFXParaArray[20];
							Sav_MFX_MFXCtrl[Part].Para07 = SNAMFXParaArray[3];
							Sav_MFX_MFXCtrl[Part].Para08 = SNAMFXParaArray[4];
							Sav_MFX_MFXCtrl[Part].Para09 = SNAMFXParaArray[5];
							Sav_MFX_MFXCtrl[Part].Para10 = SNAMFXParaArray[6];
							Sav_MFX_MFXCtrl[Part].Para11 = SNAMFXParaArray[7];
							Sav_MFX_MFXCtrl[Part].Para12 = SNAMFXParaArray[8];
							Sav_MFX_MFXCtrl[Part].Para13 = SNAMFXParaArray[9];
							Sav_MFX_MFXCtrl[Part].Para14 = SNAMFXParaArray[10];
							Sav_MFX_MFXCtrl[Part].Para15 = SNAMFXParaArray[11];
							Sav_MFX_MFXCtrl[Part].Para16 = SNAMFXParaArray[12];
							Sav_MFX_MFXCtrl[Part].Para17 = SNAMFXParaArray[13];
							Sav_MFX_MFXCtrl[Part].Para18 = SNAMFXParaArray[14];
							Sav_MFX_MFXCtrl[Part].Para19 = SNAMFXParaArray[15];
							Sav_MFX_MFXCtrl[Part].Para20 = SNAMFXParaArray[16];
							break;
						// Decoded Para11 to Para15 become Para09 to Para13, and decoded Para09 and
						// Para10 become Para14 and Para15.
						case 53:
							Sav_MFX_MFXCtrl[Part].Para09 = SNAMFXParaArray[11];
							Sav_MFX_MFXCtrl[Part].Para10 = SNAMFXParaArray[12];
							Sav_MFX_MFXCtrl[Part].Para11 = SNAMFXParaArray[13];
							Sav_MFX_MFXCtrl[Part].Para12 = SNAMFXParaArray[14];
							Sav_MFX_MFXCtrl[Part].Para13 = SNAMFXParaArray[15];
							Sav_MFX_MFXCtrl[Part].Para14 = SNAMFXParaArray[9];
							Sav_MFX_MFXCtrl[Part].Para15 = SNAMFXParaArray[10];
							break;
						// Decoded Para11 to Para16 become Para09 to Para14, and decoded Para09 and
						// Para10 become Para15 and Para16.
						case 54:
							Sav_MFX_MFXCtrl[Part].Para09 = SNAMFXParaArray[11];
							Sav_MFX_MFXCtrl[Part].Para10 = SNAMFXParaArray[12];
							Sav_MFX_MFXCtrl[Part].Para11 = SNAMFXParaArray[13];
							Sav_MFX_MFXCtrl[Part].Para12 = SNAMFXParaArray[14];
							Sav_MFX_MFXCtrl[Part].Para13 = SNAMFXParaArray[15];
							Sav_MFX_MFXCtrl[Part].Para14 = SNAMFXParaArray[16];
							Sav_MFX_MFXCtrl[Part].Para15 = SNAMFXParaArray[9];
							Sav_MFX_MFXCtrl[Part].Para16 = SNAMFXParaArray[10];
							break;
						// Para09 to Para12 take decoded Para11, Para13, Para15 and Para16, Para13
						// takes decoded Para12, and Para15 and Para16 take decoded Para09 and
						// Para10.
						case 55:
							Sav_MFX_MFXCtrl[Part].Para09 = SNAMFXParaArray[11];
							Sav_MFX_MFXCtrl[Part].Para10 = SNAMFXParaArray[13];
							Sav_MFX_MFXCtrl[Part].Para11 = SNAMFXParaArray[15];
							Sav_MFX_MFXCtrl[Part].Para12 = SNAMFXParaArray[16];
							Sav_MFX_MFXCtrl[Part].Para13 = SNAMFXParaArray[12];
							Sav_MFX_MFXCtrl[Part].Para15 = SNAMFXParaArray[9];
							Sav_MFX_MFXCtrl[Part].Para16 = SNAMFXParaArray[10];
							break;
						// Same mapping as type 53: decoded Para11 to Para15 become Para09 to
						// Para13, decoded Para09 and Para10 become Para14 and Para15.
						case 56:
							Sav_MFX_MFXCtrl[Part].Para09 = SNAMFXParaArray[11];
							Sav_MFX_MFXCtrl[Part].Para10 = SNAMFXParaArray[12];
							Sav_MFX_MFXCtrl[Part].Para11 = SNAMFXParaArray[13];
							Sav_MFX_MFXCtrl[Part].Para12 = SNAMFXParaArray[14];
							Sav_MFX_MFXCtrl[Part].Para13 = SNAMFXParaArray[15];
							Sav_MFX_MFXCtrl[Part].Para14 = SNAMFXParaArray[9];
							Sav_MFX_MFXCtrl[Part].Para15 = SNAMFXParaArray[10];
							break;
						// Decoded Para11 to Para13 become Para04 to Para06, and decoded Para04 to
						// Para10 become Para07 to Para13.
						case 57:
							Sav_MFX_MFXCtrl[Part].Para04 = SNAMFXParaArray[11];
							Sav_MFX_MFXCtrl[Part].Para05 = SNAMFXParaArray[12];
							Sav_MFX_MFXCtrl[Part].Para06 = SNAMFXParaArray[13];
							Sav_MFX_MFXCtrl[Part].Para07 = SNAMFXParaArray[4];
							Sav_MFX_MFXCtrl[Part].Para08 = SNAMFXParaArray[5];
							Sav_MFX_MFXCtrl[Part].Para09 = SNAMFXParaArray[6];
							Sav_MFX_MFXCtrl[Part].Para10 = SNAMFXParaArray[7];
							Sav_MFX_MFXCtrl[Part].Para11 = SNAMFXParaArray[8];
							Sav_MFX_MFXCtrl[Part].Para12 = SNAMFXParaArray[9];
							Sav_MFX_MFXCtrl[Part].Para13 = SNAMFXParaArray[10];
							break;
						// Decoded Para12 to Para14 become Para04 to Para06, and decoded Para04 to
						// Para11 become Para07 to Para14.
						case 58:
							Sav_MFX_MFXCtrl[Part].Para04 = SNAMFXParaArray[12];
							Sav_MFX_MFXCtrl[Part].Para05 = SNAMFXParaArray[13];
							Sav_MFX_MFXCtrl[Part].Para06 = SNAMFXParaArray[14];
							Sav_MFX_MFXCtrl[Part].Para07 = SNAMFXParaArray[4];
							Sav_MFX_MFXCtrl[Part].Para08 = SNAMFXParaArray[5];
							Sav_MFX_MFXCtrl[Part].Para09 = SNAMFXParaArray[6];
							Sav_MFX_MFXCtrl[Part].Para10 = SNAMFXParaArray[7];
							Sav_MFX_MFXCtrl[Part].Para11 = SNAMFXParaArray[8];
							Sav_MFX_MFXCtrl[Part].Para12 = SNAMFXParaArray[9];
							Sav_MFX_MFXCtrl[Part].Para13 = SNAMFXParaArray[10];
							Sav_MFX_MFXCtrl[Part].Para14 = SNAMFXParaArray[11];
							break;
						// Decoded Para13 to Para15 become Para04 to Para06, and decoded Para04 to
						// Para12 become Para07 to Para15.
						case 59:
							Sav_MFX_MFXCtrl[Part].Para04 = SNAMFXParaArray[13];
							Sav_MFX_MFXCtrl[Part].Para05 = SNAMFXParaArray[14];
							Sav_MFX_MFXCtrl[Part].Para06 = SNAMFXParaArray[15];
							Sav_MFX_MFXCtrl[Part].Para07 = SNAMFXParaArray[4];
							Sav_MFX_MFXCtrl[Part].Para08 = SNAMFXParaArray[5];
							Sav_MFX_MFXCtrl[Part].Para09 = SNAMFXParaArray[6];
							Sav_MFX_MFXCtrl[Part].Para10 = SNAMFXParaArray[7];
							Sav_MFX_MFXCtrl[Part].Para11 = SNAMFXParaArray[8];
							Sav_MFX_MFXCtrl[Part].Para12 = SNAMFXParaArray[9];
							Sav_MFX_MFXCtrl[Part].Para13 = SNAMFXParaArray[10];
							Sav_MFX_MFXCtrl[Part].Para14 = SNAMFXParaArray[11];
							Sav_MFX_MFXCtrl[Part].Para15 = SNAMFXParaArray[12];
							break;
						// Decoded Para13 to Para15 become Para04 to Para06 and decoded Para04
						// becomes Para07; Para09 and Para10 take decoded Para10 and Para11, Para11
						// to Para13 take decoded Para05 to Para07, Para14 takes decoded Para09 and
						// Para15 decoded Para12.
						case 60:
							Sav_MFX_MFXCtrl[Part].Para04 = SNAMFXParaArray[13];
							Sav_MFX_MFXCtrl[Part].Para05 = SNAMFXParaArray[14];
							Sav_MFX_MFXCtrl[Part].Para06 = SNAMFXParaArray[15];
							Sav_MFX_MFXCtrl[Part].Para07 = SNAMFXParaArray[4];
							Sav_MFX_MFXCtrl[Part].Para09 = SNAMFXParaArray[10];
							Sav_MFX_MFXCtrl[Part].Para10 = SNAMFXParaArray[11];
							Sav_MFX_MFXCtrl[Part].Para11 = SNAMFXParaArray[5];
							Sav_MFX_MFXCtrl[Part].Para12 = SNAMFXParaArray[6];
							Sav_MFX_MFXCtrl[Part].Para13 = SNAMFXParaArray[7];
							Sav_MFX_MFXCtrl[Part].Para14 = SNAMFXParaArray[9];
							Sav_MFX_MFXCtrl[Part].Para15 = SNAMFXParaArray[12];
							break;
						// Para04 to Para07 follow type 60; then decoded Para05 to Para11 become
						// Para09 to Para15.
						case 61:
							Sav_MFX_MFXCtrl[Part].Para04 = SNAMFXParaArray[13];
							Sav_MFX_MFXCtrl[Part].Para05 = SNAMFXParaArray[14];
							Sav_MFX_MFXCtrl[Part].Para06 = SNAMFXParaArray[15];
							Sav_MFX_MFXCtrl[Part].Para07 = SNAMFXParaArray[4];
							Sav_MFX_MFXCtrl[Part].Para09 = SNAMFXParaArray[5];
							Sav_MFX_MFXCtrl[Part].Para10 = SNAMFXParaArray[6];
							Sav_MFX_MFXCtrl[Part].Para11 = SNAMFXParaArray[7];
							Sav_MFX_MFXCtrl[Part].Para12 = SNAMFXParaArray[8];
							Sav_MFX_MFXCtrl[Part].Para13 = SNAMFXParaArray[9];
							Sav_MFX_MFXCtrl[Part].Para14 = SNAMFXParaArray[10];
							Sav_MFX_MFXCtrl[Part].Para15 = SNAMFXParaArray[11];
							break;
					}

					// These one-step decrements run after the reordering, so they act on the
					// reordered positions: for type 21, Para07 -= 1 lowers the value decoded as
					// Para03, giving 4 for a decoded 5. Types not listed keep every parameter as
					// decoded. In the default unchecked context a field holding -32768 would wrap
					// to 32767.
					switch (Sav_MFX_MFXCtrl[Part].Type)
					{
						case 4:
							Sav_MFX_MFXCtrl[Part].Para18 -= 1;
							break;
						case 6:
							Sav_MFX_MFXCtrl[Part].Para07 -= 1;
							break;
						case 7:
							Sav_MFX_MFXCtrl[Part].Para06 -= 1;
							break;
						case 9:
							Sav_MFX_MFXCtrl[Part].Para04 -= 1;
							break;
						case 12:
							Sav_MFX_MFXCtrl[Part].Para04 -= 1;
							Sav_MFX_MFXCtrl[Part].Para11 -= 1;
							break;
						case 13:
							Sav_MFX_MFXCtrl[Part].Para04 -= 1;
							break;
						case 16:
							Sav_MFX_MFXCtrl[Part].Para03 -= 1;
							break;
						case 17:
							Sav_MFX_MFXCtrl[Part].Para03 -= 1;
							break;
						case 18:
							Sav_MFX_MFXCtrl[Part].Para18 -= 1;
							break;
						case 19:
							Sav_MFX_MFXCtrl[Part].Para02 -= 1;
							Sav_MFX_MFXCtrl[Part].Para03 -= 1;
							Sav_MFX_MFXCtrl[Part].Para06 -= 1;
							Sav_MFX_MFXCtrl[Part].Para07 -= 1;
							break;
						case 20:
							Sav_MFX_MFXCtrl[Part].Para03 -= 1;
							Sav_MFX_MFXCtrl[Part].Para04 -= 1;
							Sav_MFX_MFXCtrl[Part].Para08 -= 1;
							Sav_MFX_MFXCtrl[Part].Para09 -= 1;
							break;
						case 21:
							Sav_MFX_MFXCtrl[Part].Para07 -= 1;
							Sav_MFX_MFXCtrl[Part].Para08 -= 1;
							Sav_MFX_MFXCtrl[Part].Para12 -= 1;
							Sav_MFX_MFXCtrl[Part].Para13 -= 1;
							break;
						case 22:
							Sav_MFX_MFXCtrl[Part].Para05 -= 1;
							break;
						case 23:
							Sav_MFX_MFXCtrl[Part].Para05 -= 1;
							break;
						case 24:
							Sav_MFX_MFXCtrl[Part].Para05 -= 1;
							Sav_MFX_MFXCtrl[Part].Para11 -= 1;
							break;
						case 25:
							Sav_MFX_MFXCtrl[Part].Para03 -= 1;
							break;
						case 26:
							Sav_MFX_MFXCtrl[Part].Para03 -= 1;
							Sav_MFX_MFXCtrl[Part].Para07 -= 1;
							break;
						case 27:
							Sav_MFX_MFXCtrl[Part].Para03 -= 1;
							break;
						case 35:
							Sav_MFX_MFXCtrl[Part].Para11 -= 1;
							break;
						case 45:
							Sav_MFX_MFXCtrl[Part].Para05 -= 1;
							break;
						case 46:
							Sav_MFX_MFXCtrl[Part].Para05 -= 1;
							break;
						case 48:
							Sav_MFX_MFXCtrl[Part].Para05 -= 1;
							break;
						case 49:
							Sav_MFX_MFXCtrl[Part].Para05 -= 1;
							break;
						case 52:
							Sav_MFX_MFXCtrl[Part].Para12 -= 1;
							break;
						case 53:
							Sav_MFX_MFXCtrl[Part].Para11 -= 1;
							break;
						case 54:
							Sav_MFX_MFXCtrl[Part].Para11 -= 1;
							break;
						case 55:
							Sav_MFX_MFXCtrl[Part].Para13 -= 1;
							break;
						case 57:
							Sav_MFX_MFXCtrl[Part].Para09 -= 1;
							break;
						case 58:
							Sav_MFX_MFXCtrl[Part].Para10 -= 1;
							break;
						case 59:
							Sav_MFX_MFXCtrl[Part].Para10 -= 1;
							break;
						case 60:
							Sav_MFX_MFXCtrl[Part].Para12 -= 1;
							break;
						case 62:
							Sav_MFX_MFXCtrl[Part].Para05 -= 1;
							break;
						case 63:
							Sav_MFX_MFXCtrl[Part].Para05 -= 1;
							break;
						case 65:
							Sav_MFX_MFXCtrl[Part].Para03 -= 1;
							break;
						case 66:
							Sav_MFX_MFXCtrl[Part].Para03 -= 1;
							break;
						case 67:
							Sav_MFX_MFXCtrl[Part].Para03 -= 1;
							Sav_MFX_MFXCtrl[Part].Para09 -= 1;
							break;
					}

					// All 27 final values, after reordering and decrements, are cached in the
					// TempMFX_MFXCtrl entry for this part and type, next to the destinations
					// cached above; entries for other types are left as they were.
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para01 = Sav_MFX_MFXCtrl[Part].Para01;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para02 = Sav_MFX_MFXCtrl[Part].Para02;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para03 = Sav_MFX_MFXCtrl[Part].Para03;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para04 = Sav_MFX_MFXCtrl[Part].Para04;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para05 = Sav_MFX_MFXCtrl[Part].Para05;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para06 = Sav_MFX_MFXCtrl[Part].Para06;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para07 = Sav_MFX_MFXCtrl[Part].Para07;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para08 = Sav_MFX_MFXCtrl[Part].Para08;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para09 = Sav_MFX_MFXCtrl[Part].Para09;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para10 = Sav_MFX_MFXCtrl[Part].Para10;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para11 = Sav_MFX_MFXCtrl[Part].Para11;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para12 = Sav_MFX_MFXCtrl[Part].Para12;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para13 = Sav_MFX_MFXCtrl[Part].Para13;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para14 = Sav_MFX_MFXCtrl[Part].Para14;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para15 = Sav_MFX_MFXCtrl[Part].Para15;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para16 = Sav_MFX_MFXCtrl[Part].Para16;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para17 = Sav_MFX_MFXCtrl[Part].Para17;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para18 = Sav_MFX_MFXCtrl[Part].Para18;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para19 = Sav_MFX_MFXCtrl[Part].Para19;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para20 = Sav_MFX_MFXCtrl[Part].Para20;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para21 = Sav_MFX_MFXCtrl[Part].Para21;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para22 = Sav_MFX_MFXCtrl[Part].Para22;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para23 = Sav_MFX_MFXCtrl[Part].Para23;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para24 = Sav_MFX_MFXCtrl[Part].Para24;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para25 = Sav_MFX_MFXCtrl[Part].Para25;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para26 = Sav_MFX_MFXCtrl[Part].Para26;
					TempMFX_MFXCtrl[Part, Sav_MFX_MFXCtrl[Part].Type].Para27 = Sav_MFX_MFXCtrl[Part].Para27;
					break;
				case "SND_CompEQ":
				case "PCMD_CompEQ":
					// Both labels read Rec_CompEQ at [Part]. Six units of 14 bytes each: unit n
					// starts at +14n, so unit 5 covers +70 to +83. Within a unit, bytes 0 and 6
					// are switches true only for exactly 1, and the other twelve bytes are copied
					// unchanged.
					for (int ItemNum = 0; ItemNum < 6; ItemNum++)
					{
						if (Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14)] == 1)
						{
							Sav_CompEQ[Part, ItemNum].Comp_Sw = true;
						}
						else
						{
							Sav_CompEQ[Part, ItemNum].Comp_Sw = false;
						}
						Sav_CompEQ[Part, ItemNum].AttackTime = Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14) + 1];
						Sav_CompEQ[Part, ItemNum].Release = Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14) + 2];
						Sav_CompEQ[Part, ItemNum].Threshold = Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14) + 3];
						Sav_CompEQ[Part, ItemNum].Ratio = Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14) + 4];
						Sav_CompEQ[Part, ItemNum].OutputGain = Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14) + 5];
						if (Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14) + 6] == 1)
						{
							Sav_CompEQ[Part, ItemNum].EQ_Sw = true;
						}
						else
						{
							Sav_CompEQ[Part, ItemNum].EQ_Sw = false;
						}
						Sav_CompEQ[Part, ItemNum].LowFreq = Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14) + 7];
						Sav_CompEQ[Part, ItemNum].LowGain = Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14) + 8];
						Sav_CompEQ[Part, ItemNum].MidFreq = Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14) + 9];
						Sav_CompEQ[Part, ItemNum].MidGain = Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14) + 10];
						Sav_CompEQ[Part, ItemNum].MidQ = Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14) + 11];
						Sav_CompEQ[Part, ItemNum].HighFreq = Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14) + 12];
						Sav_CompEQ[Part, ItemNum].HighGain = Rec_CompEQ[Part, HighBytePosition + (ItemNum * 14) + 13];
					}
					break;
			}
		}
	}
}
