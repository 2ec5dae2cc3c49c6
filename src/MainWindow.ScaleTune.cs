using System;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        /// <summary>
        /// Scale tune of the preset scale types, indexed [Scale_Type][Scale_Key, note C to B]. Each
        /// value is a Part_Scale_Tune combo box index: the offset from equal temperament in cents
        /// plus 64. Row 0 (CUSTOM) is never read; the part's own values are shown instead.
        /// </summary>
        private byte[][,] ScaleTune = ScaleTuneTableCreate();

        /// <summary>
        /// Builds ScaleTune from each temperament's offsets, in cents, of the twelve degrees above
        /// the key, so every key of a type is the same scale transposed.
        /// </summary>
        private static byte[][,] ScaleTuneTableCreate()
        {
            double pure = 1200 * Math.Log(1.5, 2);                  // 純正5度
            double syntonic = 1200 * Math.Log(81.0 / 80, 2);        // シントニック・コンマ
            double pythagorean = 1200 * Math.Log(531441.0 / 524288, 2);
            double mean = pure - syntonic / 4;                      // 中全音律の5度

            double[] justMaj = Ratios(1, 16.0 / 15, 9.0 / 8, 6.0 / 5, 5.0 / 4, 4.0 / 3, 45.0 / 32, 3.0 / 2, 8.0 / 5, 5.0 / 3, 9.0 / 5, 15.0 / 8);
            // 短調は平行長調（3半音上）の純正律を移したもの
            double[] justMin = new double[12];
            for (int d = 0; d < 12; d++) justMin[d] = justMaj[(d + 9) % 12] - justMaj[9];

            double[][] degrees = new double[][] {
                new double[12],                                                         // CUSTOM
                new double[12],                                                         // EQUAL
                justMaj,                                                                // JUST-MAJ
                justMin,                                                                // JUST-MIN
                Fifths(-5, pure, pure, pure, pure, pure, pure, pure, pure, pure, pure, pure),   // PYTHAGORE
                // KIRNBERGE: C-G-D-A-E は1/4シントニック・コンマ狭く、閉じる F#-C# はスキスマ狭い
                Fifths(-5, pure, pure, pure, pure, pure, mean, mean, mean, mean, pure, pure),
                Fifths(-3, mean, mean, mean, mean, mean, mean, mean, mean, mean, mean, mean),    // MEANTONE
                // WERCKMEIS: C-G-D-A と B-F# は1/4ピタゴラス・コンマ狭い
                Fifths(-5, pure, pure, pure, pure, pure, pure - pythagorean / 4, pure - pythagorean / 4, pure - pythagorean / 4, pure, pure, pure - pythagorean / 4),
                Quarter(4, 11),                                                         // ARABIC
            };

            byte[][,] table = new byte[degrees.Length][,];
            for (int type = 0; type < degrees.Length; type++)
            {
                table[type] = new byte[12, 12];
                for (int key = 0; key < 12; key++)
                    for (int d = 0; d < 12; d++)
                        table[type][key, (key + d) % 12] = (byte)(64 + Math.Round(degrees[type][d]));
            }
            return table;
        }

        /// <summary>Offsets of just ratios from the equal-tempered degrees.</summary>
        private static double[] Ratios(params double[] ratios)
        {
            double[] cents = new double[12];
            for (int d = 0; d < 12; d++) cents[d] = 1200 * Math.Log(ratios[d], 2) - 100 * d;
            return cents;
        }

        /// <summary>
        /// Offsets of a chain of twelve notes a fifth apart that starts <paramref name="first"/>
        /// fifths below the key; sizes[i] is the fifth from note i to note i + 1.
        /// </summary>
        private static double[] Fifths(int first, params double[] sizes)
        {
            double[] cents = new double[12];
            double pos = 0, keyPos = 0;
            for (int i = 0; i < 12; i++)
            {
                int step = first + i;
                if (step == 0) keyPos = pos;
                cents[((step * 7) % 12 + 12) % 12] = pos - 700 * step;
                if (i < 11) pos += sizes[i];
            }
            for (int d = 0; d < 12; d++) cents[d] -= keyPos;
            return cents;
        }

        /// <summary>A quarter tone (50 cents) below the given degrees, equal elsewhere.</summary>
        private static double[] Quarter(params int[] lowered)
        {
            double[] cents = new double[12];
            foreach (int d in lowered) cents[d] = -50;
            return cents;
        }
    }
}
