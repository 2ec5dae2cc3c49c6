/*
 * Rebuilds the chorus and reverb parameter panels of the main window whenever an effect type is
 * chosen. Each setter hides every label and combo box, empties every list, then shows, captions
 * and fills only the slots that the chosen type uses, using option text from the shared tables
 * (StrRate holds 20 note-based rate names) or generated in loops. A static flag is raised before
 * this rebuild and lowered before the stored values from TempChorus or TempReverb are written into
 * SelectedIndex. Items must exist before SelectedIndex is set, so lists are always filled first
 * and loaded second. For chorus, the loaded value of a Hz/msec-or-NOTE switch then decides which
 * of two alternative boxes stays visible.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        // エフェクト関連
        #region "Effect"
        // エフェクトコンボボックスの表示
        // Chorus
        // 0:Off, 1:Chorus, 2:Delay L/C/R
        // Reverb
        // 0:Off
        static string[] StrRate = new string[] { "0.05Hz", "0.10Hz", "0.15Hz", "0.20Hz", "0.25Hz", "0.30Hz", "0.40Hz", "0.50Hz",
        "0.75Hz", "1.0Hz", "1.5Hz", "2.0Hz", "3.0Hz", "4.0Hz", "5.0Hz", "6.0Hz",
        "7.0Hz", "8.0Hz", "9.0Hz", "10Hz"};
        /// <summary>
        /// 57 pre-delay captions for index 0 through 56. They step by 0.5 ms from 0 to 11 ms, then
        /// by 1 ms to 40 ms, then by 2 ms to 50 ms, so an index is a list position and not a time:
        /// index 20 is "10ms" and index 56 is "50ms".
        /// </summary>
        static string[] StrPreDelay = new string[] { "0 ms", "0.5 ms", "1 ms", "1.5 ms", "2 ms", "2.5 ms", "3 ms", "3.5 ms",
        "4 ms", "4.5 ms", "5 ms", "5.5 ms", "6 ms", "6.5 ms", "7 ms", "7.5 ms",
        "8 ms", "8.5 ms", "9 ms", "9.5 ms", "10ms", "10.5ms", "11ms", "12ms",
        "13ms", "14ms", "15ms", "16ms", "17ms", "18ms", "19ms", "20ms",
        "21ms", "22ms", "23ms", "24ms", "25ms", "26ms", "27ms", "28ms",
        "29ms", "30ms", "31ms", "32ms", "33ms", "34ms", "35ms", "36ms",
        "37ms", "38ms", "39ms", "40ms", "42ms", "44ms", "46ms", "48ms",
        "50ms"};
        /// <summary>
        /// 17 frequency captions, index 0 = "200Hz" up to index 16 = "8.0kHz". The chorus cutoff
        /// list uses them as they are, and the delay HF Damp list uses them with an extra BYPASS
        /// entry after them.
        /// </summary>
        static string[] StrEQ_MidFreq = new string[] { "200Hz", "250Hz", "315Hz", "400Hz", "500Hz", "630Hz", "800Hz", "1.0kHz",
        "1.25kHz", "1.6kHz", "2.0kHz", "2.5kHz", "3.15kHz", "4.0kHz", "5.0kHz", "6.3kHz",
        "8.0kHz"};

        // コンボボックスの設定
        // Chorus
        #region "Chorus"

        // コンボボックスの初期化中はtrue、イベントを無効にする
        static bool ChorusSetFlag = false;

        // コンボボックスの内容を設定する
        private void ChorusSetting(int ChorusNum)
        {
            // コンボボックスの初期化中はtrue、イベントを無効にする
            ChorusSetFlag = true;

            // いったん全部見えなくして中身を空にする
            ChorusPara01TextBlock.Visibility = Visibility.Hidden;
            // All fourteen label/box pairs are reset whatever the new type is. Delay L/C/R uses
            // all fourteen, so without this, slots shown for a type with more parameters would
            // stay on screen after switching to a type with fewer.
            ChorusPara02TextBlock.Visibility = Visibility.Hidden;
            ChorusPara03TextBlock.Visibility = Visibility.Hidden;
            ChorusPara04TextBlock.Visibility = Visibility.Hidden;
            ChorusPara05TextBlock.Visibility = Visibility.Hidden;
            ChorusPara06TextBlock.Visibility = Visibility.Hidden;
            ChorusPara07TextBlock.Visibility = Visibility.Hidden;
            ChorusPara08TextBlock.Visibility = Visibility.Hidden;
            ChorusPara09TextBlock.Visibility = Visibility.Hidden;
            ChorusPara10TextBlock.Visibility = Visibility.Hidden;
            ChorusPara11TextBlock.Visibility = Visibility.Hidden;
            ChorusPara12TextBlock.Visibility = Visibility.Hidden;
            ChorusPara13TextBlock.Visibility = Visibility.Hidden;
            ChorusPara14TextBlock.Visibility = Visibility.Hidden;

            // Lists are emptied before refilling. Without this, each call would append to the
            // previous type's items, and the stored indices would point at the wrong options.
            // Clearing a list that has a selection can change that selection, which happens here
            // while ChorusSetFlag is still true.
            ChorusPara01ComboBox.Items.Clear();
            ChorusPara02ComboBox.Items.Clear();
            ChorusPara03ComboBox.Items.Clear();
            ChorusPara04ComboBox.Items.Clear();
            ChorusPara05ComboBox.Items.Clear();
            ChorusPara06ComboBox.Items.Clear();
            ChorusPara07ComboBox.Items.Clear();
            ChorusPara08ComboBox.Items.Clear();
            ChorusPara09ComboBox.Items.Clear();
            ChorusPara10ComboBox.Items.Clear();
            ChorusPara11ComboBox.Items.Clear();
            ChorusPara12ComboBox.Items.Clear();
            ChorusPara13ComboBox.Items.Clear();
            ChorusPara14ComboBox.Items.Clear();

            // Combo boxes are hidden along with their labels, so the Off case and any unhandled
            // number leave the whole chorus panel blank.
            ChorusPara01ComboBox.Visibility = Visibility.Hidden;
            ChorusPara02ComboBox.Visibility = Visibility.Hidden;
            ChorusPara03ComboBox.Visibility = Visibility.Hidden;
            ChorusPara04ComboBox.Visibility = Visibility.Hidden;
            ChorusPara05ComboBox.Visibility = Visibility.Hidden;
            ChorusPara06ComboBox.Visibility = Visibility.Hidden;
            ChorusPara07ComboBox.Visibility = Visibility.Hidden;
            ChorusPara08ComboBox.Visibility = Visibility.Hidden;
            ChorusPara09ComboBox.Visibility = Visibility.Hidden;
            ChorusPara10ComboBox.Visibility = Visibility.Hidden;
            ChorusPara11ComboBox.Visibility = Visibility.Hidden;
            ChorusPara12ComboBox.Visibility = Visibility.Hidden;
            ChorusPara13ComboBox.Visibility = Visibility.Hidden;
            ChorusPara14ComboBox.Visibility = Visibility.Hidden;

            // ChorusNum is both the type code and the index into TempChorus, so each type reads
            // its own stored set. A value outside 0 to 3 matches no case: every slot stays hidden
            // and empty, and ChorusSetFlag is left true.
            switch (ChorusNum)
            {
                // Nothing is shown or loaded for Off. The flag is lowered here because this case
                // skips the fill-and-load steps that lower it in the other cases.
                case 0: // Off
                    ChorusSetFlag = false;
                    break;

                // Chorus uses nine slots. Slots 5 and 6 are alternative ways of entering the same
                // rate, and the Hz/NOTE switch in slot 4 later hides one of them.
                case 1: // Chorus

                    ChorusPara01TextBlock.Visibility = Visibility.Visible;
                    ChorusPara01ComboBox.Visibility = Visibility.Visible;
                    ChorusPara02TextBlock.Visibility = Visibility.Visible;
                    ChorusPara02ComboBox.Visibility = Visibility.Visible;
                    ChorusPara03TextBlock.Visibility = Visibility.Visible;
                    ChorusPara03ComboBox.Visibility = Visibility.Visible;
                    ChorusPara04TextBlock.Visibility = Visibility.Visible;
                    ChorusPara04ComboBox.Visibility = Visibility.Visible;
                    ChorusPara05TextBlock.Visibility = Visibility.Visible;
                    ChorusPara05ComboBox.Visibility = Visibility.Visible;
                    ChorusPara06TextBlock.Visibility = Visibility.Visible;
                    ChorusPara06ComboBox.Visibility = Visibility.Visible;
                    ChorusPara07TextBlock.Visibility = Visibility.Visible;
                    ChorusPara07ComboBox.Visibility = Visibility.Visible;
                    ChorusPara08TextBlock.Visibility = Visibility.Visible;
                    ChorusPara08ComboBox.Visibility = Visibility.Visible;
                    ChorusPara09TextBlock.Visibility = Visibility.Visible;
                    ChorusPara09ComboBox.Visibility = Visibility.Visible;

                    // 書き換え
                    ChorusPara01TextBlock.Text = "Filter Type";
                    // Slots 5 and 6 deliberately share the caption "Rate" because only one of the
                    // two is visible after loading.
                    ChorusPara02TextBlock.Text = "Cutoff Freq";
                    ChorusPara03TextBlock.Text = "Pre Delay";
                    ChorusPara04TextBlock.Text = "Rate (num/note sw)";
                    ChorusPara05TextBlock.Text = "Rate";
                    ChorusPara06TextBlock.Text = "Rate";
                    ChorusPara07TextBlock.Text = "Depth";
                    ChorusPara08TextBlock.Text = "Phase";
                    ChorusPara09TextBlock.Text = "Feedback";

                    // Filter type index 0 = OFF, 1 = LPF, 2 = HPF. Only these three positions are
                    // valid stored values.
                    ChorusPara01ComboBox.Items.Add(("OFF"));
                    ChorusPara01ComboBox.Items.Add(("LPF"));
                    ChorusPara01ComboBox.Items.Add(("HPF"));
                    // The cutoff list mirrors StrEQ_MidFreq one to one, so a stored value of 7
                    // selects "1.0kHz".
                    for (int i = 0; i < StrEQ_MidFreq.Count(); i++)
                    { ChorusPara02ComboBox.Items.Add(StrEQ_MidFreq[i]); }
                    // Pre-delay uses the uneven 57-entry table, so a stored value of 30 selects
                    // "15ms" and not 15 ms of half-steps.
                    for (int i = 0; i < StrPreDelay.Count(); i++)
                    { ChorusPara03ComboBox.Items.Add(StrPreDelay[i]); }
                    // Switch index 0 = Hz and 1 = NOTE. The visibility choice after loading tests
                    // index 0.
                    ChorusPara04ComboBox.Items.Add(("Hz"));
                    ChorusPara04ComboBox.Items.Add(("NOTE"));
                    // Builds 200 entries from 0.05 Hz to 10.00 Hz in 0.05 Hz steps. List position
                    // k shows 0.05*(k+1): a stored value of 0 shows "0.05 Hz", 19 shows "1.00 Hz"
                    // and 199 shows "10.00 Hz". ToString("F2") without a provider uses the current
                    // culture, so the decimal separator follows the user's settings.
                    for (int i = 1; i <= 200; i++)
                    { ChorusPara05ComboBox.Items.Add(((0.05f * i).ToString("F2") + (" Hz"))); }
                    // The note-based rate list takes all 20 StrRate captions, so valid stored
                    // values are 0 to 19.
                    for (int i = 0; i < StrRate.Count(); i++)
                    { ChorusPara06ComboBox.Items.Add(StrRate[i]); }
                    // Phase has 91 entries from 0 to 180 degrees in 2-degree steps. Position k
                    // shows k*2, so a stored value of 45 shows "90 deg". Slot 8 is filled before
                    // slot 7, but the order does not matter because each list is independent.
                    for (int i = 0; i <= 90; i++)
                    { ChorusPara08ComboBox.Items.Add((i * 2).ToString() + (" deg")); }
                    // Depth and feedback get the raw integers 0 to 127, so the list position
                    // equals the shown number.
                    for (int i = 0; i <= 127; i++)
                    {
                        ChorusPara07ComboBox.Items.Add(i);
                        ChorusPara09ComboBox.Items.Add(i);
                    }

                    // The flag is lowered before loading, so the selection changes caused by the
                    // loads below happen with ChorusSetFlag false. Each stored parameter is cast
                    // to int and used directly as a list position, so the stored value must match
                    // the order of the items just added, not the displayed quantity.
                    ChorusSetFlag = false;

                    // データ読み込み
                    ChorusPara01ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para01;
                    ChorusPara02ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para02;
                    ChorusPara03ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para03;
                    ChorusPara04ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para04;
                    ChorusPara05ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para05;
                    ChorusPara06ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para06;
                    ChorusPara07ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para07;
                    ChorusPara08ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para08;
                    ChorusPara09ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para09;

                    // This test reads the combo's index after loading rather than TempChorus, so
                    // the visible box follows what the combo actually holds. Index 0 (Hz) shows
                    // the numeric rate box. Any other index, including -1 when nothing is
                    // selected, falls to the else branch and shows the note-rate box instead.
                    if (ChorusPara04ComboBox.SelectedIndex == 0)
                    {
                        // ChorusPara04ComboBox(Rate) == Hz
                        // Rate
                        ChorusPara05TextBlock.Visibility = Visibility.Visible;
                        ChorusPara05ComboBox.Visibility = Visibility.Visible;
                        // Rate(Note)
                        ChorusPara06TextBlock.Visibility = Visibility.Hidden;
                        ChorusPara06ComboBox.Visibility = Visibility.Hidden;
                    }
                    else // ChorusPara04ComboBox(Rate) != Hz
                    {
                        // Rate
                        ChorusPara05TextBlock.Visibility = Visibility.Hidden;
                        // With NOTE chosen, the Hz list keeps its loaded index but is hidden, so
                        // both rate values stay set even though one is shown.
                        ChorusPara05ComboBox.Visibility = Visibility.Hidden;
                        // Rate(Note)
                        ChorusPara06TextBlock.Visibility = Visibility.Visible;
                        ChorusPara06ComboBox.Visibility = Visibility.Visible;
                    }

                    break;

                // Delay L/C/R fills all fourteen slots: three channels each with a msec/NOTE
                // switch, a millisecond box and a note box (slots 1–3, 4–6, 7–9), followed by
                // center feedback, HF damp and three output levels.
                case 2: // Delay L/C/R

                    // いったん全部表示
                    ChorusPara01TextBlock.Visibility = Visibility.Visible;
                    // Everything is made visible first. The per-channel checks after loading then
                    // hide one box of each msec/note pair.
                    ChorusPara01ComboBox.Visibility = Visibility.Visible;
                    ChorusPara02TextBlock.Visibility = Visibility.Visible;
                    ChorusPara02ComboBox.Visibility = Visibility.Visible;
                    ChorusPara03TextBlock.Visibility = Visibility.Visible;
                    ChorusPara03ComboBox.Visibility = Visibility.Visible;
                    ChorusPara04TextBlock.Visibility = Visibility.Visible;
                    ChorusPara04ComboBox.Visibility = Visibility.Visible;
                    ChorusPara05TextBlock.Visibility = Visibility.Visible;
                    ChorusPara05ComboBox.Visibility = Visibility.Visible;
                    ChorusPara06TextBlock.Visibility = Visibility.Visible;
                    ChorusPara06ComboBox.Visibility = Visibility.Visible;
                    ChorusPara07TextBlock.Visibility = Visibility.Visible;
                    ChorusPara07ComboBox.Visibility = Visibility.Visible;
                    ChorusPara08TextBlock.Visibility = Visibility.Visible;
                    ChorusPara08ComboBox.Visibility = Visibility.Visible;
                    ChorusPara09TextBlock.Visibility = Visibility.Visible;
                    ChorusPara09ComboBox.Visibility = Visibility.Visible;
                    ChorusPara10TextBlock.Visibility = Visibility.Visible;
                    ChorusPara10ComboBox.Visibility = Visibility.Visible;
                    ChorusPara11TextBlock.Visibility = Visibility.Visible;
                    ChorusPara11ComboBox.Visibility = Visibility.Visible;
                    ChorusPara12TextBlock.Visibility = Visibility.Visible;
                    ChorusPara12ComboBox.Visibility = Visibility.Visible;
                    ChorusPara13TextBlock.Visibility = Visibility.Visible;
                    ChorusPara13ComboBox.Visibility = Visibility.Visible;
                    ChorusPara14TextBlock.Visibility = Visibility.Visible;
                    ChorusPara14ComboBox.Visibility = Visibility.Visible;

                    // 書き換え
                    ChorusPara01TextBlock.Text = "Delay Left (num/note sw)";
                    // Slots 2 and 3, 5 and 6, and 8 and 9 each share a caption because each pair
                    // shows only one box at a time.
                    ChorusPara02TextBlock.Text = "Delay Left";
                    ChorusPara03TextBlock.Text = "Delay Left";
                    ChorusPara04TextBlock.Text = "Delay Right (num/note sw)";
                    ChorusPara05TextBlock.Text = "Delay Right";
                    ChorusPara06TextBlock.Text = "Delay Right";
                    ChorusPara07TextBlock.Text = "Delay Center (num/note sw)";
                    ChorusPara08TextBlock.Text = "Delay Center";
                    ChorusPara09TextBlock.Text = "Delay Center";
                    ChorusPara10TextBlock.Text = "Center Feedback";
                    ChorusPara11TextBlock.Text = "HF Damp";
                    ChorusPara12TextBlock.Text = "Left Level";
                    ChorusPara13TextBlock.Text = "Right Level";
                    ChorusPara14TextBlock.Text = "Center Level";

                    // Switch index 0 = msec and 1 = NOTE. The same two-item layout is repeated for
                    // the right and center channels.
                    ChorusPara01ComboBox.Items.Add(("msec"));
                    ChorusPara01ComboBox.Items.Add(("NOTE"));
                    // 1001 entries from 0 to 1000 msec, so the list position equals the delay in
                    // milliseconds, and valid stored values are 0 to 1000.
                    for (int i = 0; i <= 1000; i++)
                    { ChorusPara02ComboBox.Items.Add(i.ToString() + (" msec")); }
                    // The left note delay reuses the 20 StrRate captions, like the right and
                    // center note boxes.
                    for (int i = 0; i < StrRate.Count(); i++)
                    { ChorusPara03ComboBox.Items.Add(StrRate[i]); }
                    ChorusPara04ComboBox.Items.Add(("msec"));
                    ChorusPara04ComboBox.Items.Add(("NOTE"));
                    for (int i = 0; i <= 1000; i++)
                    { ChorusPara05ComboBox.Items.Add(i.ToString() + (" msec")); }
                    for (int i = 0; i < StrRate.Count(); i++)
                    { ChorusPara06ComboBox.Items.Add(StrRate[i]); }
                    ChorusPara07ComboBox.Items.Add(("msec"));
                    ChorusPara07ComboBox.Items.Add(("NOTE"));
                    for (int i = 0; i <= 1000; i++)
                    { ChorusPara08ComboBox.Items.Add(i.ToString() + (" msec")); }
                    for (int i = 0; i < StrRate.Count(); i++)
                    { ChorusPara09ComboBox.Items.Add(StrRate[i]); }
                    // Center feedback has 99 entries from -98 % to +98 % in steps of 2. Position k
                    // shows (k-49)*2: a stored value of 0 shows "-98 %", 49 shows "0 %" and 98
                    // shows "+98 %". Only positive values get a "+"; zero and negative values are
                    // written by the else branch without one.
                    for (int i = -49; i <= 49; i++)
                    {
                        if (i > 0) { ChorusPara10ComboBox.Items.Add(("+") + ((i * 2).ToString()) + (" %")); }
                        else { ChorusPara10ComboBox.Items.Add((i * 2).ToString() + (" %")); }
                    }
                    // HF damp lists the 17 frequencies at positions 0 to 16 and appends BYPASS at
                    // position 17, so a stored value of 17 selects bypass.
                    for (int i = 0; i < StrEQ_MidFreq.Count(); i++)
                    { ChorusPara11ComboBox.Items.Add(StrEQ_MidFreq[i]); }
                    ChorusPara11ComboBox.Items.Add(("BYPASS"));
                    // Left, right and center levels use raw 0 to 127, with the position equal to
                    // the value.
                    for (int i = 0; i <= 127; i++)
                    {
                        ChorusPara12ComboBox.Items.Add(i);
                        ChorusPara13ComboBox.Items.Add(i);
                        ChorusPara14ComboBox.Items.Add(i);
                    }

                    // The flag is lowered here and all fourteen stored values are loaded. Each one
                    // indexes into the lists built just above.
                    ChorusSetFlag = false;

                    // データ読込
                    ChorusPara01ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para01;
                    ChorusPara02ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para02;
                    ChorusPara03ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para03;
                    ChorusPara04ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para04;
                    ChorusPara05ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para05;
                    ChorusPara06ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para06;
                    ChorusPara07ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para07;
                    ChorusPara08ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para08;
                    ChorusPara09ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para09;
                    ChorusPara10ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para10;
                    ChorusPara11ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para11;
                    ChorusPara12ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para12;
                    ChorusPara13ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para13;
                    ChorusPara14ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para14;

                    // 左
                    if (ChorusPara01ComboBox.SelectedIndex == 0)
                    {
                        // ChorusPara01(Delay L(Note Sw)) == msec
                        // Delay L
                        ChorusPara02TextBlock.Visibility = Visibility.Visible;
                        // Each of the three channels follows the same rule as the chorus rate.
                        // When its switch (slot 1, 4 or 7) is at index 0 (msec), the millisecond
                        // box is shown and the note box is hidden. Any other index, including -1,
                        // hides the millisecond box and shows the note box.
                        ChorusPara02ComboBox.Visibility = Visibility.Visible;

                        // Delay L(Note)
                        ChorusPara03TextBlock.Visibility = Visibility.Hidden;
                        ChorusPara03ComboBox.Visibility = Visibility.Hidden;
                    }
                    else // ChorusPara01(Delay L(Note Sw)) != msec
                    {
                        // Delay L
                        ChorusPara02TextBlock.Visibility = Visibility.Hidden;
                        // In NOTE mode the millisecond value stays loaded but hidden, so both
                        // delay forms keep their stored positions.
                        ChorusPara02ComboBox.Visibility = Visibility.Hidden;
                        // Delay L(Note)
                        ChorusPara03TextBlock.Visibility = Visibility.Visible;
                        ChorusPara03ComboBox.Visibility = Visibility.Visible;
                    }

                    // 右
                    if (ChorusPara04ComboBox.SelectedIndex == 0)
                    {
                        // ChorusPara04(Delay R) == msec
                        // Delay R
                        ChorusPara05TextBlock.Visibility = Visibility.Visible;
                        // For the right channel, switch slot 4 controls the millisecond box in
                        // slot 5 and the note box in slot 6.
                        ChorusPara05ComboBox.Visibility = Visibility.Visible;
                        // Delay R(Note)
                        ChorusPara06TextBlock.Visibility = Visibility.Hidden;
                        ChorusPara06ComboBox.Visibility = Visibility.Hidden;
                    }
                    else // ChorusPara04ComboBox(Delay R) != msec
                    {
                        // Delay R
                        ChorusPara05TextBlock.Visibility = Visibility.Hidden;
                        ChorusPara05ComboBox.Visibility = Visibility.Hidden;
                        // Delay R(Note)
                        ChorusPara06TextBlock.Visibility = Visibility.Visible;
                        ChorusPara06ComboBox.Visibility = Visibility.Visible;
                    }

                    // 中央
                    if (ChorusPara07ComboBox.SelectedIndex == 0)
                    {
                        // ChorusPara07(Delay C) == msec
                        // Delay C
                        ChorusPara08TextBlock.Visibility = Visibility.Visible;
                        // For the center channel, switch slot 7 controls the millisecond box in
                        // slot 8 and the note box in slot 9.
                        ChorusPara08ComboBox.Visibility = Visibility.Visible;
                        // Delay C(Note)
                        ChorusPara09TextBlock.Visibility = Visibility.Hidden;
                        ChorusPara09ComboBox.Visibility = Visibility.Hidden;
                    }
                    else // ChorusPara07ComboBox(Delay C(Note Sw)) != msec
                    {
                        // Delay C
                        ChorusPara08TextBlock.Visibility = Visibility.Hidden;
                        ChorusPara08ComboBox.Visibility = Visibility.Hidden;
                        // Delay C(Note)
                        ChorusPara09TextBlock.Visibility = Visibility.Visible;
                        ChorusPara09ComboBox.Visibility = Visibility.Visible;
                    }

                    // Every per-channel choice depends on the switch values loaded just above, so
                    // those loads must stay before these checks.
                    break;

                // Type 3 uses seven slots, all with plain integer lists, and needs no
                // switch-dependent visibility afterwards.
                case 3:

                    // いったん全部表示
                    ChorusPara01TextBlock.Visibility = Visibility.Visible;
                    ChorusPara01ComboBox.Visibility = Visibility.Visible;
                    ChorusPara02TextBlock.Visibility = Visibility.Visible;
                    ChorusPara02ComboBox.Visibility = Visibility.Visible;
                    ChorusPara03TextBlock.Visibility = Visibility.Visible;
                    ChorusPara03ComboBox.Visibility = Visibility.Visible;
                    ChorusPara04TextBlock.Visibility = Visibility.Visible;
                    ChorusPara04ComboBox.Visibility = Visibility.Visible;
                    ChorusPara05TextBlock.Visibility = Visibility.Visible;
                    ChorusPara05ComboBox.Visibility = Visibility.Visible;
                    ChorusPara06TextBlock.Visibility = Visibility.Visible;
                    ChorusPara06ComboBox.Visibility = Visibility.Visible;
                    ChorusPara07TextBlock.Visibility = Visibility.Visible;
                    ChorusPara07ComboBox.Visibility = Visibility.Visible;

                    // 書き換え
                    ChorusPara01TextBlock.Text = "Pre-LPF";
                    ChorusPara02TextBlock.Text = "Level";
                    ChorusPara03TextBlock.Text = "Feedback";
                    ChorusPara04TextBlock.Text = "Delay";
                    ChorusPara05TextBlock.Text = "Rate";
                    ChorusPara06TextBlock.Text = "Depth";
                    ChorusPara07TextBlock.Text = "Send Level to Reverb";

                    // 値
                    for (int i = 0; i <= 127; i++)
                    {
                        // In the shared 0–127 loop, slot 1 (Pre-LPF) receives only 0 to 7, giving
                        // it eight entries, while slots 2 to 7 receive all 128.
                        if (i <= 7) { ChorusPara01ComboBox.Items.Add(i); }
                        ChorusPara02ComboBox.Items.Add(i);
                        ChorusPara03ComboBox.Items.Add(i);
                        ChorusPara04ComboBox.Items.Add(i);
                        ChorusPara05ComboBox.Items.Add(i);
                        ChorusPara06ComboBox.Items.Add(i);
                        ChorusPara07ComboBox.Items.Add(i);
                    }

                    // The flag is lowered before loading, as in the other chorus types.
                    ChorusSetFlag = false;

                    // データ読込
                    ChorusPara01ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para01;
                    ChorusPara02ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para02;
                    ChorusPara03ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para03;
                    ChorusPara04ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para04;
                    ChorusPara05ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para05;
                    ChorusPara06ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para06;
                    ChorusPara07ComboBox.SelectedIndex = (int)TempChorus[ChorusNum].Para07;
                    // Only seven stored values are loaded here. Slots 8 to 14 stay hidden and
                    // empty from the reset at the top.
                    break;
            }
        }
        #endregion

        // Reverb
        #region "Reverb"
        static bool ReverbSetFlag = false;  // コンボボックスの初期化中はtrue、イベントを無効にする

        // コンボボックスの内容を設定する
        private void ReverbSetting(int ReverbNum)
        {
            // コンボボックスの初期化中はtrue、イベントを無効にする
            ReverbSetFlag = true;

            // いったん全部見えなくして中身を空にする
            ReverbPara01TextBlock.Visibility = Visibility.Hidden;
            // Resets all eight reverb label/box pairs so that a switch from a type with eight
            // parameters to type 6, which uses two, leaves nothing stale on screen.
            ReverbPara02TextBlock.Visibility = Visibility.Hidden;
            ReverbPara03TextBlock.Visibility = Visibility.Hidden;
            ReverbPara04TextBlock.Visibility = Visibility.Hidden;
            ReverbPara05TextBlock.Visibility = Visibility.Hidden;
            ReverbPara06TextBlock.Visibility = Visibility.Hidden;
            ReverbPara07TextBlock.Visibility = Visibility.Hidden;
            ReverbPara08TextBlock.Visibility = Visibility.Hidden;

            // Lists are cleared before refilling for the same reason as in ChorusSetting: the
            // stored indices must point into the current type's items. Any selection change this
            // causes happens while ReverbSetFlag is true.
            ReverbPara01ComboBox.Items.Clear();
            ReverbPara02ComboBox.Items.Clear();
            ReverbPara03ComboBox.Items.Clear();
            ReverbPara04ComboBox.Items.Clear();
            ReverbPara05ComboBox.Items.Clear();
            ReverbPara06ComboBox.Items.Clear();
            ReverbPara07ComboBox.Items.Clear();
            ReverbPara08ComboBox.Items.Clear();

            ReverbPara01ComboBox.Visibility = Visibility.Hidden;
            ReverbPara02ComboBox.Visibility = Visibility.Hidden;
            ReverbPara03ComboBox.Visibility = Visibility.Hidden;
            ReverbPara04ComboBox.Visibility = Visibility.Hidden;
            ReverbPara05ComboBox.Visibility = Visibility.Hidden;
            ReverbPara06ComboBox.Visibility = Visibility.Hidden;
            ReverbPara07ComboBox.Visibility = Visibility.Hidden;
            ReverbPara08ComboBox.Visibility = Visibility.Hidden;

            // ReverbNum is both the type code and the index into TempReverb. A value above 6 or
            // below 0 matches no case: the panel stays hidden and ReverbSetFlag is left true.
            switch (ReverbNum)
            {
                // For Off, nothing is shown or loaded, and the flag is lowered here because this
                // case skips the fill step.
                case 0: // Off
                    ReverbSetFlag = false;
                    break;

                // Types 1 to 5 share one eight-parameter layout and the same lists. They differ
                // only in which TempReverb entry supplies the selected positions.
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    ReverbPara01TextBlock.Visibility = Visibility.Visible;
                    ReverbPara01ComboBox.Visibility = Visibility.Visible;
                    ReverbPara02TextBlock.Visibility = Visibility.Visible;
                    ReverbPara02ComboBox.Visibility = Visibility.Visible;
                    ReverbPara03TextBlock.Visibility = Visibility.Visible;
                    ReverbPara03ComboBox.Visibility = Visibility.Visible;
                    ReverbPara04TextBlock.Visibility = Visibility.Visible;
                    ReverbPara04ComboBox.Visibility = Visibility.Visible;
                    ReverbPara05TextBlock.Visibility = Visibility.Visible;
                    ReverbPara05ComboBox.Visibility = Visibility.Visible;
                    ReverbPara06TextBlock.Visibility = Visibility.Visible;
                    ReverbPara06ComboBox.Visibility = Visibility.Visible;
                    ReverbPara07TextBlock.Visibility = Visibility.Visible;
                    ReverbPara07ComboBox.Visibility = Visibility.Visible;
                    ReverbPara08TextBlock.Visibility = Visibility.Visible;
                    ReverbPara08ComboBox.Visibility = Visibility.Visible;

                    // Captions are rewritten on every call because type 6 reuses slots 1 and 2
                    // with other names.
                    ReverbPara01TextBlock.Text = "Pre Delay";
                    ReverbPara02TextBlock.Text = "Time";
                    ReverbPara03TextBlock.Text = "Density";
                    ReverbPara04TextBlock.Text = "Diffusion";
                    ReverbPara05TextBlock.Text = "LF Damp";
                    ReverbPara06TextBlock.Text = "HF Damp";
                    ReverbPara07TextBlock.Text = "Spread";
                    ReverbPara08TextBlock.Text = "Tone";

                    // One loop over 0 to 127 builds every list. Pre delay ("0 ms" to "100 ms") and
                    // LF/HF damp get 101 entries from the i <= 100 branch. Time gets 100 entries
                    // because it also skips i = 0. Density, diffusion, spread and tone get all 128
                    // raw values.
                    for (int i = 0; i <= 127; i++)
                    {
                        if (i <= 100)
                        {
                            ReverbPara01ComboBox.Items.Add((i.ToString()) + (" ms"));
                            ReverbPara05ComboBox.Items.Add(i);
                            ReverbPara06ComboBox.Items.Add(i);
                            if (i > 0)
                            {
                                // Time position k shows (k+1)*0.1 s: a stored value of 0 shows
                                // "0.1 s", 9 shows "1.0 s" and 99 shows "10.0 s". Rounding to "F1"
                                // hides float error such as 3*0.1f being slightly above 0.3. The
                                // current culture sets the decimal separator.
                                var x = i * 0.1f;
                                ReverbPara02ComboBox.Items.Add(x.ToString("F1") + (" s"));
                            }
                        }

                        ReverbPara03ComboBox.Items.Add(i);
                        ReverbPara04ComboBox.Items.Add(i);
                        ReverbPara07ComboBox.Items.Add(i);
                        ReverbPara08ComboBox.Items.Add(i);
                    }
                    // The flag is lowered only after all eight lists are complete and before the
                    // stored positions are loaded.
                    ReverbSetFlag = false;

                    // データ読込
                    ReverbPara01ComboBox.SelectedIndex = (int)TempReverb[ReverbNum].Para01;
                    // Time is offset by one entry, so a stored position here maps to one tenth of
                    // a second more than its number times 0.1. Pre delay and the damp lists, by
                    // contrast, match their position directly.
                    ReverbPara02ComboBox.SelectedIndex = (int)TempReverb[ReverbNum].Para02;
                    ReverbPara03ComboBox.SelectedIndex = (int)TempReverb[ReverbNum].Para03;
                    ReverbPara04ComboBox.SelectedIndex = (int)TempReverb[ReverbNum].Para04;
                    ReverbPara05ComboBox.SelectedIndex = (int)TempReverb[ReverbNum].Para05;
                    ReverbPara06ComboBox.SelectedIndex = (int)TempReverb[ReverbNum].Para06;
                    ReverbPara07ComboBox.SelectedIndex = (int)TempReverb[ReverbNum].Para07;
                    ReverbPara08ComboBox.SelectedIndex = (int)TempReverb[ReverbNum].Para08;
                    break;

                // Type 6 uses only two slots: Character, with positions 0 to 5, and Time, with raw
                // values 0 to 127. The other six slots stay hidden and empty.
                case 6:

                    ReverbPara01TextBlock.Visibility = Visibility.Visible;
                    ReverbPara01ComboBox.Visibility = Visibility.Visible;
                    ReverbPara02TextBlock.Visibility = Visibility.Visible;
                    ReverbPara02ComboBox.Visibility = Visibility.Visible;

                    ReverbPara01TextBlock.Text = "Character";
                    ReverbPara02TextBlock.Text = "Time";

                    for (int i = 0; i <= 127; i++)
                    {
                        if (i <= 5)
                        {
                            // Character receives only i from 0 to 5 inside the shared loop, so it
                            // ends with six entries, while Time gets all 128.
                            ReverbPara01ComboBox.Items.Add(i);
                        }
                        ReverbPara02ComboBox.Items.Add(i);
                    }
                    // The flag is lowered here, and only two stored values are loaded for this
                    // type.
                    ReverbSetFlag = false;

                    // データ読込
                    ReverbPara01ComboBox.SelectedIndex = (int)TempReverb[ReverbNum].Para01;
                    ReverbPara02ComboBox.SelectedIndex = (int)TempReverb[ReverbNum].Para02;

                    // TempReverb[6] is read only through Para01 and Para02. Any further fields in
                    // that entry are not shown in this layout.
                    break;
            }
        }
        #endregion
        #endregion
    }
}
