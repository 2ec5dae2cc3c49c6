using System.Linq;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// SN-A instrument lists (rows 0 INT, 1 to 5 ExSN1 to ExSN5) and SN-D instrument lists
        /// (row 6 ExSN6, row 7 INT).
        /// </summary>
        private static string[][] SNToneTable;

        /// <summary>
        /// The two bytes of each SN-A instrument, rows as SNToneTable 0 to 5. Column 0 is the MSB
        /// (bits 7..5 bank type, 4..0 bank number), column 1 the LSB.
        /// </summary>
        private static byte[][,] SNA_InstTable;

        /// <summary>
        /// Category code sent and received for each category list position.
        /// </summary>
        private static byte[] SN_ToneCategoryTable;

        /// <summary>
        /// The three data bytes (nibbles) sent after the leading 0 for each master tune step.
        /// </summary>
        private static byte[,] SYS_MasterTuneTable;

        /// <summary>
        /// Values of Sav_PartPara.Tone_Type.
        /// </summary>
        private enum ToneTypeList : byte
        {
            NormalPCM = 3
        }

        /// <summary>
        /// Builds the lists that the code reads and nothing else fills. The device's tone,
        /// instrument and wave names are not known here, so every entry carries only its number.
        /// </summary>
        private void DataTableCreate()
        {
            // Preset tones, rows as PresetNumBank in the search window. A bank whose LSB is fixed
            // holds one page of 128; SRX05 pages over LSB 4 to 6 and SRX06 to 09 over four LSBs;
            // the banks that add an open page number to the LSB (SN-A, SN-S and PCM-S preset,
            // ExPCM synth) get four pages; GM2 follows GM2BankProg.
            int[] PresetSize = { 512, 512, 128, 512, 128, 256, 128, 128, 128, 128, 128, 128, 128, 128, 128, 128, 128,
                                 128, 128, 384, 128, 512, 128, 512, 128, 512, 128, 512, 128, 128, 128, 128, 512, 128 };
            // Drum kit rows. The code puts drum kits in category 33, every other tone in 0.
            int[] DrumRow = { 2, 4, 6, 12, 14, 17, 20, 22, 24, 26, 28, 33, 36, 38 };
            // User lists: 0 studio sets, 1 SN-A, 2 SN-S, 3 SN-D, 4 PCM-S, 5 PCM-D, as many entries as
            // the receive code reads. Their categories are CategoryNumTable rows 34 to 38.
            int[] UserSize = { 64, 256, 512, 64, 256, 32 };

            PresetToneTable = new string[34][];
            UserToneTable = new string[6][];
            CategoryNumTable = new int[39][];
            for (int i = 0; i < 39; i++)
            {
                int Size = i < 34 ? PresetSize[i] : UserSize[i - 33];
                CategoryNumTable[i] = Enumerable.Repeat(DrumRow.Contains(i) ? 33 : 0, Size).ToArray();
                if (i < 34)
                {
                    PresetToneTable[i] = Enumerable.Range(1, Size).Select(n => n.ToString("D4") + ": ").ToArray();
                }
            }
            for (int i = 0; i < 6; i++)
            {
                UserToneTable[i] = Enumerable.Range(1, UserSize[i]).Select(n => n.ToString(i == 0 ? "D2" : "D4") + ": ").ToArray();
            }

            // 34 categories, 33 being the drum kits. The list position is the device's category
            // number, as the PCM-S category handler sends it.
            CategoryStrTable = Enumerable.Range(0, 34).Select(n => n.ToString("D2")).ToArray();
            SN_ToneCategoryTable = Enumerable.Range(0, 34).Select(n => (byte)n).ToArray();

            // One row per SYS_MasterTuneComboBox step (415.3 to 466.2 Hz in 0.1 Hz, 510 steps),
            // the device's master tune value for the step's pitch split into three nibbles: 24 to
            // 2024 for -100.0 to +100.0 cents in 0.1 cent, 1024 at 440.0 Hz (step 247). 466.2 Hz
            // is +100.0 cents (466.16 Hz) to 0.1 Hz, so its 2025 is held at 2024.
            SYS_MasterTuneTable = new byte[510, 3];
            for (int i = 0; i < 510; i++)
            {
                int Tune = System.Math.Min(2024, (int)System.Math.Round(1024 + 12000 * System.Math.Log((4153 + i) / 4400.0, 2)));
                SYS_MasterTuneTable[i, 0] = (byte)(Tune / 256);
                SYS_MasterTuneTable[i, 1] = (byte)(Tune / 16 & 15);
                SYS_MasterTuneTable[i, 2] = (byte)(Tune % 16);
            }

            // GM2 tones: column 0 the LSB, column 1 the one-based program. MIDItoTone scans up to
            // row 254, so the synth list holds two pages.
            GM2BankProg = new int[256, 2];
            for (int i = 0; i < 256; i++)
            {
                GM2BankProg[i, 0] = i / 128;
                GM2BankProg[i, 1] = i % 128 + 1;
            }
            for (int i = 0; i < 128; i++)
            {
                GM2BankDrumProg[i] = i + 1;
            }

            // Instruments: SN-A banks as many as SNA_InstSetting has cases, INT SN-D 169 (0 to 168,
            // the numbers that SND_Partial keeps in bank 0), ExSN6 one page.
            int[] InstSize = { 77, 10, 15, 8, 6, 11, 128, 169 };
            SNToneTable = new string[8][];
            for (int i = 0; i < 8; i++)
            {
                SNToneTable[i] = Enumerable.Range(1, InstSize[i]).Select(n => n.ToString("D3")).ToArray();
            }

            // Number of parameters (SNA_Para01 onward) of each SN-A instrument in SNA_InstSetting.
            int[][] InstParaNum =
            {
                new[] { 6, 6, 6, 6, 6, 6, 6, 5, 6, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 3, 3, 3, 3, 3, 22, 1, 1, 2, 1, 4, 4, 4, 4, 5, 5,
                        5, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 4, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 6, 6, 6, 6, 6, 6, 6, 6, 6, 3, 3, 3, 3, 3, 2, 3 },
                new[] { 3, 3, 3, 3, 4, 4, 6, 2, 2, 3 },
                new[] { 6, 6, 6, 6, 6, 6, 6, 3, 3, 3, 3, 3, 3, 3, 3 },
                new[] { 4, 4, 5, 5, 5, 2, 2, 2 },
                new[] { 2, 4, 5, 4, 4, 4 },
                new[] { 3, 3, 3, 4, 3, 3, 3, 3, 3, 3, 3 }
            };
            SNA_InstTable = new byte[6][,];
            SNAInstParaTable = new byte[6][][,];
            for (int i = 0; i < 6; i++)
            {
                SNA_InstTable[i] = new byte[InstSize[i], 2];
                SNAInstParaTable[i] = new byte[InstSize[i]][,];
                for (int j = 0; j < InstSize[i]; j++)
                {
                    // INT is bank type 0, ExSN1 to ExSN5 bank type 1 with bank numbers 0 to 4.
                    SNA_InstTable[i][j, 0] = (byte)(i == 0 ? 0 : 0x20 + i - 1);
                    SNA_InstTable[i][j, 1] = (byte)j;
                    // Column 0 the address after the instrument bytes (32, 33), column 1 the value
                    // added to the list position (0: the list starts at the lowest value).
                    SNAInstParaTable[i][j] = new byte[InstParaNum[i][j], 2];
                    for (int k = 0; k < InstParaNum[i][j]; k++)
                    {
                        SNAInstParaTable[i][j][k, 0] = (byte)(34 + k);
                    }
                }
            }
            // The short signed lists have 0 at 64, like the -64 to +63 lists: -2..+2 starts at 62,
            // -5..+5 at 59 and -12..+12 at 52.
            for (int j = 0; j < 9; j++)
            {
                SNAInstParaTable[0][j][2, 1] = 62;
                SNAInstParaTable[0][j][j == 7 ? 4 : 5, 1] = 59;
            }
            SNAInstParaTable[0][72][2, 1] = 52;
            SNAInstParaTable[0][73][1, 1] = 52;
            SNAInstParaTable[0][74][1, 1] = 52;
            SNAInstParaTable[1][9][2, 1] = 52;

            // SN-D variations: list kind 0 has no variation, kind 1 seven and kind 2 eight. Every
            // instrument (INT, then ExSN6 from 169) gets stereo width and the eight-entry list.
            SND_VariationStr = new[] { 1, 7, 8 }.Select(n => Enumerable.Range(0, n).Select(v => v.ToString()).ToArray()).ToArray();
            SND_VariationTable = new byte[169 + 128, 2];
            for (int i = 0; i < 169 + 128; i++)
            {
                SND_VariationTable[i, 0] = 1;
                SND_VariationTable[i, 1] = 2;
            }

            // SN-S filter modes are sent as their list position.
            SNS_FilterModeTable = Enumerable.Range(0, 8).Select(n => (byte)n).ToArray();

            // PCM waves, rows INT and SRX01 to SRX12, numbered from 0. INT holds the PCM drum
            // default wave 721; the SRX groups one page.
            WaveTable = new string[13][];
            for (int i = 0; i < 13; i++)
            {
                WaveTable[i] = Enumerable.Range(0, i == 0 ? 722 : 128).Select(n => n.ToString("D4")).ToArray();
            }
        }
    }
}
