/*
 * Handles WPF control events for the SNA instrument panel and the SNS common panel of the selected
 * part. Each handler first stores the new value in a per-part save array indexed by
 * Sav_StudioSetPara.SelectedPart, then sends it to the device. The instrument selector builds its
 * own System Exclusive message in the shared SysexType2 buffer. The twenty-two SNA parameter combo
 * boxes each work out the bank's instrument type and pass a 0-based parameter number to
 * SendSNAInstMIDIData. SNA handlers do nothing while SNA_SetFlag is true, but SNS handlers have no
 * such guard. Scroll bars copy their value into a text block and move by whole steps on the mouse
 * wheel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Integra_7Editor
{
    //イベント
    public partial class MainWindow : Window
    {
        /// <summary>
        /// SNAパート パートインストゥルメントが変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_InstComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // While SNA_SetFlag is true the whole handler is skipped, so a selection change made
            // then is neither stored in Sav_SNA_Inst nor sent.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                // The first five characters of the bank combo box's selected value choose which
                // SNA_InstTable applies: "INT: " gives 0, and "ExSN1" to "ExSN5" give 1 to 5. Any
                // other prefix leaves Inst_Type at 0, the same as the "INT: " case. Substring(0,
                // 5) needs the selected value's text to be at least five characters long.
                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    // This key keeps the colon and trailing space so that it is exactly five
                    // characters, the same width as the "ExSNn" keys that Substring(0, 5) is
                    // compared against.
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    // String switch cases compare ordinally and are case-sensitive, so only this
                    // exact spelling maps to table 1.
                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                // The instrument index is stored before anything is sent. Every SNA parameter
                // handler reads this stored value back and passes it to SendSNAInstMIDIData, so
                // later parameter messages use the instrument chosen here. Under the byte cast, a
                // SelectedIndex of -1 becomes 255.
                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst = (byte)SNA_InstComboBox.SelectedIndex;//記録
                // SNA_InstSetting is passed the five-character bank prefix that the switch used,
                // not Inst_Type, together with the new instrument index.
                SNA_InstSetting(SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5), SNA_InstComboBox.SelectedIndex);//パート設定に反映

                //データセットとMIDI送信
                SysexType2[7] = (byte)(25 + Sav_StudioSetPara.SelectedPart / 4);//Address MSB
                // Each address MSB holds four parts, each taking 32 bytes from offset 2,
                // so LSB = 2 + 32 * (part mod 4). For part 5 that is
                // MSB 25 + 1 = 26 and LSB 2 + 32 * 1 = 34. The byte cast wraps if the sum passes
                // 255.
                SysexType2[8] = (byte)(2 + 32 * (Sav_StudioSetPara.SelectedPart - 4 * (Sav_StudioSetPara.SelectedPart / 4)));//Address LSB
                // Size MSB stays 0, so only 32 bytes are declared. The size must fit in a
                // single LSB byte.
                SysexType2[9] = 0;//Size MSB
                // This handler writes only bytes 7 to 12 of the shared SysexType2 buffer; all
                // other bytes keep whatever they already hold. For part index 15 the address
                // becomes MSB 25 + 3 = 28 and LSB 2 + 32 * 3 = 98.
                SysexType2[10] = 32;//Size LSB
                // Data1 and Data2 are columns 0 and 1 of the SNA_InstTable row chosen by Inst_Type
                // and the instrument combo box index. That index must be within the row count of
                // the chosen table.
                SysexType2[11] = SNA_InstTable[Inst_Type][SNA_InstComboBox.SelectedIndex, 0];//Data1（MSB [7..5:BankNumType 4..0:bank0~4]）
                SysexType2[12] = SNA_InstTable[Inst_Type][SNA_InstComboBox.SelectedIndex, 1];//Data2（LSB）

                // SendLongMessage receives the whole buffer. No byte after position 12 is written
                // in this handler.
                SendLongMessage(SysexType2);//MIDI送信
            }
        }

        /// <summary>
        /// SNAパート パートパラ1が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para01ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same guard as the instrument handler: while SNA_SetFlag is true, Para01 is neither
            // stored nor sent.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                // The bank prefix is read again on every parameter change rather than kept from
                // the instrument handler, so the Inst_Type passed on always matches the bank
                // currently shown in SNA_BankComboBox.
                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                // What is stored is the combo box's 0-based selection index as a byte, not the
                // displayed text.
                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para01 = (byte)SNA_Para01ComboBox.SelectedIndex;//記録
                // The first argument is the 0-based parameter number, one less than the digits in
                // the control's name: Para01 sends 0 and Para22 sends 21. The instrument argument
                // comes from Sav_SNA_Inst[part].Inst, last set by the instrument handler, not from
                // SNA_InstComboBox directly.
                SendSNAInstMIDIData(0, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para01,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ2が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para02ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag like the other SNA handlers.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                // Works out Inst_Type the same way as the Para01 handler; an unmatched prefix
                // gives 0.
                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para02 = (byte)SNA_Para02ComboBox.SelectedIndex;//記録
                // Para02 is parameter number 1. For part 5 on the internal bank with stored
                // instrument 3, the call is SendSNAInstMIDIData(1, value, 5, 0, 3).
                SendSNAInstMIDIData(1, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para02,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ3が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para03ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Nothing is stored or sent while SNA_SetFlag is true.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                // A bank value starting with, for example, "ABCDE" matches no case, so Inst_Type
                // stays 0.
                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para03 = (byte)SNA_Para03ComboBox.SelectedIndex;//記録
                // Para03 is parameter number 2. The value argument is read back from Sav_SNA_Inst,
                // so the stored byte and the sent byte are the same.
                SendSNAInstMIDIData(2, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para03,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ4が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para04ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same SNA_SetFlag guard as the other SNA parameter handlers.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                // A SelectedIndex of -1 is stored as 255 by the byte cast, and that 255 is what
                // gets sent.
                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para04 = (byte)SNA_Para04ComboBox.SelectedIndex;//記録
                // Para04 is parameter number 3.
                SendSNAInstMIDIData(3, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para04,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ5が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para05ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // No change is recorded while SNA_SetFlag is true.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para05 = (byte)SNA_Para05ComboBox.SelectedIndex;//記録
                // Para05 is parameter number 4. Inst_Type from the switch and the stored
                // instrument index together pick the instrument context for the send.
                SendSNAInstMIDIData(4, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para05,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ6が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para06ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para06 = (byte)SNA_Para06ComboBox.SelectedIndex;//記録
                // Para06 is parameter number 5.
                SendSNAInstMIDIData(5, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para06,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ7が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para07ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para07 = (byte)SNA_Para07ComboBox.SelectedIndex;//記録
                // Para07 is parameter number 6.
                SendSNAInstMIDIData(6, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para07,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ8が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para08ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para08 = (byte)SNA_Para08ComboBox.SelectedIndex;//記録
                // Para08 is parameter number 7.
                SendSNAInstMIDIData(7, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para08,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ9が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para09ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para09 = (byte)SNA_Para09ComboBox.SelectedIndex;//記録
                // Para09 is parameter number 8.
                SendSNAInstMIDIData(8, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para09,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ10が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para10ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para10 = (byte)SNA_Para10ComboBox.SelectedIndex;//記録
                // Para10 is parameter number 9. From here on the parameter number is the two-digit
                // suffix minus one.
                SendSNAInstMIDIData(9, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para10,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ11が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para11ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para11 = (byte)SNA_Para11ComboBox.SelectedIndex;//記録
                // Para11 is parameter number 10.
                SendSNAInstMIDIData(10, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para11,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ12が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para12ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para12 = (byte)SNA_Para12ComboBox.SelectedIndex;//記録
                // Para12 is parameter number 11.
                SendSNAInstMIDIData(11, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para12,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ13が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para13ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para13 = (byte)SNA_Para13ComboBox.SelectedIndex;//記録
                // Para13 is parameter number 12.
                SendSNAInstMIDIData(12, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para13,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ14が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para14ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para14 = (byte)SNA_Para14ComboBox.SelectedIndex;//記録
                // Para14 is parameter number 13.
                SendSNAInstMIDIData(13, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para14,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ15が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para15ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para15 = (byte)SNA_Para15ComboBox.SelectedIndex;//記録
                // Para15 is parameter number 14.
                SendSNAInstMIDIData(14, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para15,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ16が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para16ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para16 = (byte)SNA_Para16ComboBox.SelectedIndex;//記録
                // Para16 is parameter number 15.
                SendSNAInstMIDIData(15, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para16,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ17が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para17ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para17 = (byte)SNA_Para17ComboBox.SelectedIndex;//記録
                // Para17 is parameter number 16.
                SendSNAInstMIDIData(16, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para17,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ18が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para18ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para18 = (byte)SNA_Para18ComboBox.SelectedIndex;//記録
                // Para18 is parameter number 17.
                SendSNAInstMIDIData(17, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para18,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ19が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para19ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para19 = (byte)SNA_Para19ComboBox.SelectedIndex;//記録
                // Para19 is parameter number 18.
                SendSNAInstMIDIData(18, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para19,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ20が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para20ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para20 = (byte)SNA_Para20ComboBox.SelectedIndex;//記録
                // Para20 is parameter number 19.
                SendSNAInstMIDIData(19, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para20,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ21が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para21ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para21 = (byte)SNA_Para21ComboBox.SelectedIndex;//記録
                // Para21 is parameter number 20.
                SendSNAInstMIDIData(20, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para21,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNAパート パートパラ22が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNA_Para22ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded by SNA_SetFlag.
            if (SNA_SetFlag == false)
            {
                //インストタイプ決める
                int Inst_Type = 0;

                switch (SNA_BankComboBox.SelectedValue.ToString().Substring(0, 5))
                {
                    case "INT: ":
                        Inst_Type = 0;
                        break;

                    case "ExSN1":
                        Inst_Type = 1;
                        break;

                    case "ExSN2":
                        Inst_Type = 2;
                        break;

                    case "ExSN3":
                        Inst_Type = 3;
                        break;

                    case "ExSN4":
                        Inst_Type = 4;
                        break;

                    case "ExSN5":
                        Inst_Type = 5;
                        break;
                }

                Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para22 = (byte)SNA_Para22ComboBox.SelectedIndex;//記録
                // Para22 is parameter number 21, the highest number any SNA parameter handler
                // sends.
                SendSNAInstMIDIData(21, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Para22,//MIDI送信
                                    Sav_StudioSetPara.SelectedPart, Inst_Type, Sav_SNA_Inst[(int)Sav_StudioSetPara.SelectedPart].Inst);
            }
        }

        /// <summary>
        /// SNSパート トーンカテゴリーコンボボックスの上でマウスが動いたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_ToneCategoryComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Moving the pointer over the combo box gives it keyboard focus without a click. No
            // value is changed or sent here.
            SNS_ToneCategoryComboBox.Focus();
        }

        /// <summary>
        /// SNSパート フレーズ番号コンボボックスの上でマウスが動いたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PhraseNumComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Gives focus on hover, the same as the tone category combo box.
            SNS_PhraseNumComboBox.Focus();
        }

        /// <summary>
        /// SNSパート フレーズオクターブシフトコンボボックスの上でマウスが動いたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PhraseOctShiftComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Gives focus on hover only; the octave shift value is unchanged.
            SNS_PhraseOctShiftComboBox.Focus();
        }

        /// <summary>
        /// SNSパート ユニゾンサイズコンボボックスの上でマウスが動いたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_UnisonSizeComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Gives focus on hover only.
            SNS_UnisonSizeComboBox.Focus();
        }

        /// <summary>
        /// SNSパート トーン名テキストボックスをクリックした時IMEを強制的にオフにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_ToneNameTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // The IME is switched off only when it reports On; an IME that is already off is left
            // alone.
            if (InputMethod.Current.ImeState == InputMethodState.On)
            {
                InputMethod.Current.ImeState = InputMethodState.Off;
            }
        }

        /// <summary>
        /// SNSパート トーン名テキストボックス テキストが編集された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_ToneNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The IME is forced off again on every text change, so if it was turned back on after
            // focus arrived, it is switched off at the next edit.
            if (InputMethod.Current.ImeState == InputMethodState.On)
            {
                InputMethod.Current.ImeState = InputMethodState.Off;
            }

            // The whole text box content is stored on every change, not just the edited character.
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].ToneName = SNS_ToneNameTextBox.Text;//記録
            // SendNameMIDIData receives the "SNS" tag, the full current text, the part and a final
            // 0, so each edit sends the complete name again.
            SendNameMIDIData("SNS", SNS_ToneNameTextBox.Text, Sav_StudioSetPara.SelectedPart, 0);
        }

        /// <summary>
        /// SNSパート トーンカテゴリーが変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_ToneCategoryComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Unlike the SNA handlers there is no SNA_SetFlag guard, so any selection change,
            // including one made from code, is stored and sent. A SelectedIndex of -1 is stored as
            // 255, but SendMIDIData receives -1 because it is passed the int index directly.
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].ToneCategory = (byte)SNS_ToneCategoryComboBox.SelectedIndex;//記録
            // SendMIDIData identifies the parameter by the string key, here "SNS_ToneCategory",
            // with the combo box index as the value.
            SendMIDIData("SNS_ToneCategory", SNS_ToneCategoryComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// SNSパート フレーズ番号が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PhraseNumComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stores the phrase number index the same way as the tone category, with no guard.
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].PhraseNum = (byte)SNS_PhraseNumComboBox.SelectedIndex;//記録
            // Sends the raw int index, so the stored byte and the sent value differ only when the
            // index is outside 0 to 255.
            SendMIDIData("SNS_PhraseNum", SNS_PhraseNumComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// SNSパート フレーズオクターブシフトが変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_PhraseOctShiftComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The stored value is the octave shift combo box's index, not a signed shift amount.
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].PhraseOctShift = (byte)SNS_PhraseOctShiftComboBox.SelectedIndex;//記録
            // Sends the combo box index unchanged under the "SNS_PhraseOctShift" key.
            SendMIDIData("SNS_PhraseOctShift", SNS_PhraseOctShiftComboBox.SelectedIndex, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// SNSパート トーンレベルが変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_ToneLvlScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The int cast truncates toward zero, so a Value of 99.6 is shown as 99.
            SNS_ToneLvlTextBlock.Text = ((int)SNS_ToneLvlScrollBar.Value).ToString();
            // The byte cast also truncates, so the shown and stored values agree. The scroll bar's
            // range has to stay within 0 to 255 for the byte to hold the value.
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].ToneLvl = (byte)SNS_ToneLvlScrollBar.Value;//記録
            // Sends the stored byte rather than the scroll bar's double, so the sent value matches
            // what the text block shows.
            SendMIDIData("SNS_ToneLvl", Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].ToneLvl, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// SNSパート トーンレベルの上でマウスホイールが動いたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_ToneLvlScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Integer division turns one wheel notch (Delta 120) into a step of 1. Value is
            // decreased, so rolling the wheel away from the user lowers the level, while a Delta
            // of -240 raises it by 2. Deltas smaller than 120 in size give 0 and change nothing.
            // ScrollBar keeps Value within Minimum and Maximum, and ValueChanged, which does the
            // send, fires only when Value really changes.
            SNS_ToneLvlScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// SNSパート リングオフスイッチが変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_RingSwOffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Checked fires only when this button becomes checked, so selecting On does not run
            // this handler. Off is stored as false.
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].RingSw = false;//記録
            // The Off state is sent as 0.
            SendMIDIData("SNS_RingSw", 0, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// SNSパート リングオンスイッチが変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_RingSwOnRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // The stored true is sent as 2, not 1; no other value for this key is sent from this
            // code.
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].RingSw = true;//記録
            SendMIDIData("SNS_RingSw", 2, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// SNSパート ウェーブシェイプが変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_WaveShapeScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Shows the wave shape value truncated to an int, like the tone level display.
            SNS_WaveShapeTextBlock.Text = ((int)SNS_WaveShapeScrollBar.Value).ToString();
            // The byte cast truncates the double the same way as the text block, so both show the
            // same number.
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].WaveShape = (byte)SNS_WaveShapeScrollBar.Value;//記録
            // Sends the stored byte under the "SNS_WaveShape" key.
            SendMIDIData("SNS_WaveShape", Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].WaveShape, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// SNSパート ウェーブシェイプの上でマウスホイールが動いたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_WaveShapeScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Same wheel stepping as the tone level: one notch away from the user lowers the value
            // by 1, and deltas under 120 do nothing.
            SNS_WaveShapeScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// SNSパート アナログフィールが変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_AnalogFeelScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Shows the analog feel value truncated to an int.
            SNS_AnalogFeelTextBlock.Text = ((int)SNS_AnalogFeelScrollBar.Value).ToString();
            // Stores the truncated byte; the scroll bar range needs to fit in 0 to 255.
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].AnalogFeel = (byte)SNS_AnalogFeelScrollBar.Value;//記録
            // Sends the stored byte, so the display, the record and the message carry the same
            // value.
            SendMIDIData("SNS_AnalogFeel", Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].AnalogFeel, Sav_StudioSetPara.SelectedPart);
        }

        /// <summary>
        /// SNSパート アナログフィールの上でマウスホイールが動いたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_AnalogFeelScrollBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Whole-notch wheel steps, with the direction reversed as for the other scroll bars.
            SNS_AnalogFeelScrollBar.Value -= e.Delta / 120;
        }

        /// <summary>
        /// SNSパート ユニゾンスイッチが変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SNS_UnisonSwOffRadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Runs only when the Off button becomes checked; unison off is stored as false.
            Sav_SNS_Common[(int)Sav_StudioSetPara.SelectedPart].UnisonSw = false;//記録
            // Unison off is sent as 0 under the "SNS_UnisonSw" key.
            SendMIDIData("SNS_UnisonSw", 0, Sav_StudioSetPara.SelectedPart);
        }
    }
}
