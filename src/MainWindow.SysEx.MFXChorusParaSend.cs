/*
 * Builds and sends single-parameter SysEx messages for a part's MFX and for the chorus, through
 * the shared byte buffers SysexType1 and SysexType4, which each call overwrites. Each method
 * writes an address into bytes 7 to 10 and the value from byte 11 on, then passes exactly one of
 * the two buffers to SendLongMessage. SysexType1 carries a one-byte value. SysexType4 spreads the
 * value over four bytes of four bits each and is sent only for names starting with MFX_Para or
 * Cho_Para. Bytes a call does not write keep whatever an earlier call left there.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Sends one MFX parameter of the given part. Part / 4 picks the byte-7 block, and Part mod
        /// 4 picks a slot 0x20 apart in byte 8. The part's Tone_Type adds a base offset to byte 8.
        /// Both buffers are filled on every call even though only one is sent.
        /// </summary>
        private void SendMFXParaMIDIData(string Para, Int32 Data, Int32 Part)
        {
            // Tone_Type 0 to 4 map to byte-8 offsets 0x02, 0x01, 0x03, 0x00 and 0x10; any other
            // value leaves the offset at 0.
            Byte btone_type = 0;
            switch (Sav_PartPara[Part].Tone_Type)
            {
                case 0:
                    btone_type = (byte)(0x02);
                    break;
                case 1:
                    btone_type = (byte)(0x01);
                    break;
                case 2:
                    btone_type = (byte)(0x03);
                    break;
                case 3:
                    btone_type = (byte)(0);
                    break;
                case 4:
                    btone_type = (byte)(0x10);
                    break;
            }

            // Example: Part 5 gives byte 7 = 0x19 + 1 = 0x1A. With Tone_Type 0, byte 8 = 0x02 +
            // 0x20 * (5 - 4) = 0x22.
            SysexType1[7] = (byte)(0x19 + (Part / 4));
            SysexType1[8] = (byte)(btone_type + (0x20 * (Part - (4 * (Part / 4)))));
            SysexType1[9] = (byte)(0x02);

            // Default one-byte value; the source and sensitivity cases below add to it in place,
            // so it must be written before the switch.
            SysexType1[11] = (byte)Data;

            SysexType4[7] = (byte)(0x19 + (Part / 4));
            SysexType4[8] = (byte)(btone_type + (0x20 * (Part - (4 * (Part / 4)))));
            SysexType4[9] = (byte)(0x02);

            // The value is split into four 4-bit pieces, high to low, with 0x08 added to the top
            // piece. For Data 300: 300 / 4096 = 0 gives 0x08, 300 / 256 = 1, (300 / 16) & 0x0f = 2
            // and 300 % 16 = 12, and 1 * 256 + 2 * 16 + 12 = 300. The top piece is not masked, so
            // Data of 4096 or more raises it above 0x08.
            SysexType4[11] = (byte)(0x08 + (Data / 4096));
            SysexType4[12] = (byte)((Data / 256) & 0x0f);
            SysexType4[13] = (byte)((Data / 16) & 0x0f);
            SysexType4[14] = (byte)(Data % 16);

            // Each case sets the last address byte: byte 10 of SysexType1, or byte 10 of
            // SysexType4 for MFX_ParaNN. A name that matches no case leaves byte 10 as the
            // previous call set it and is still sent.
            switch (Para)
            {
                // The switch sits at a different address from the other MFX fields. Byte 9 becomes
                // 0x00 and byte 10 depends on the tone type. Tone type 0x00 instead uses byte 9 =
                // 0x30. Tone type 0x10 rebuilds byte 8 on a base of 0x12 in place of its 0x10
                // offset, so Part 1 gives 0x12 + 0x20 = 0x32.
                case "MFX_Switch":
                    SysexType1[9] = (byte)(0x00);
                    switch (btone_type)
                    {
                        case 0x02:
                            SysexType1[10] = (byte)0x1F;
                            break;
                        case 0x01:
                            SysexType1[10] = (byte)0x20;
                            break;
                        case 0x03:
                            SysexType1[10] = (byte)0x13;
                            break;
                        case 0x00:
                            SysexType1[9] = (byte)0x30;
                            SysexType1[10] = (byte)0x33;
                            break;
                        case 0x10:
                            SysexType1[8] = (byte)(0x12 + (0x20 * (Part - (4 * (Part / 4)))));
                            SysexType1[10] = (byte)0x31;
                            break;
                    }
                    break;
                case "MFX_Type":
                    SysexType1[10] = (byte)(0x00);
                    break;
                case "MFX_ChorusSendLvl":
                    SysexType1[10] = (byte)(0x02);
                    break;
                case "MFX_ReverbSendLvl":
                    SysexType1[10] = (byte)(0x03);
                    break;
                // All four source cases share one rule: values from 0x20 upward are sent one
                // higher. So Data 0x1F goes out as 0x1F and Data 0x20 as 0x21, and 0x20 itself is
                // never sent.
                case "MFX_CtrlSource1":
                    SysexType1[10] = (byte)(0x05);
                    if (Data >= 0x20)
                    {
                        SysexType1[11] += (byte)(0x01);
                    }
                    break;
                case "MFX_CtrlSource2":
                    SysexType1[10] = (byte)(0x07);
                    if (Data >= 0x20)
                    {
                        SysexType1[11] += (byte)(0x01);
                    }
                    break;
                case "MFX_CtrlSource3":
                    SysexType1[10] = (byte)(0x09);
                    if (Data >= 0x20)
                    {
                        SysexType1[11] += (byte)(0x01);
                    }
                    break;
                case "MFX_CtrlSource4":
                    SysexType1[10] = (byte)(0x0b);
                    if (Data >= 0x20)
                    {
                        SysexType1[11] += (byte)(0x01);
                    }
                    break;
                // All four sensitivity cases always send Data + 1, so Data 0 goes out as 1.
                case "MFX_CtrlSens1":
                    SysexType1[10] = (byte)(0x06);
                    SysexType1[11] += (byte)(0x01);
                    break;
                case "MFX_CtrlSens2":
                    SysexType1[10] = (byte)(0x08);
                    SysexType1[11] += (byte)(0x01);
                    break;
                case "MFX_CtrlSens3":
                    SysexType1[10] = (byte)(0x0a);
                    SysexType1[11] += (byte)(0x01);
                    break;
                case "MFX_CtrlSens4":
                    SysexType1[10] = (byte)(0x0c);
                    SysexType1[11] += (byte)(0x01);
                    break;
                case "MFX_CtrlDest1":
                    SysexType1[10] = (byte)(0x0d);
                    break;
                case "MFX_CtrlDest2":
                    SysexType1[10] = (byte)(0x0e);
                    break;
                case "MFX_CtrlDest3":
                    SysexType1[10] = (byte)(0x0f);
                    break;
                case "MFX_CtrlDest4":
                    SysexType1[10] = (byte)(0x10);
                    break;
                // The name ends in a two-digit number NN, read by Substring(8, 2). Each parameter
                // takes four bytes, so the default address is 0x11 + (NN - 1) * 4. Example: NN 3
                // gives 0x11 + 8 = 0x19, and NN 27 gives 0x11 + 104 = 0x79.
                case "MFX_Para01":
                case "MFX_Para02":
                case "MFX_Para03":
                case "MFX_Para04":
                case "MFX_Para05":
                case "MFX_Para06":
                case "MFX_Para07":
                case "MFX_Para08":
                case "MFX_Para09":
                case "MFX_Para10":
                case "MFX_Para11":
                case "MFX_Para12":
                case "MFX_Para13":
                case "MFX_Para14":
                case "MFX_Para15":
                case "MFX_Para16":
                case "MFX_Para17":
                case "MFX_Para18":
                case "MFX_Para19":
                case "MFX_Para20":
                case "MFX_Para21":
                case "MFX_Para22":
                case "MFX_Para23":
                case "MFX_Para24":
                case "MFX_Para25":
                case "MFX_Para26":
                case "MFX_Para27":
                    SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 1) * 4));

                    // For the MFX types listed below, some NN ranges are moved to other four-byte
                    // slots by changing the multiplier of 4, which is NN - 1 by default. The type
                    // is read for Sav_StudioSetPara.SelectedPart, not for the Part argument. Types
                    // not listed, and NN outside each listed range, keep the default address.
                    switch (Sav_MFX_MFXCtrl[Sav_StudioSetPara.SelectedPart].Type)
                    {
                        case 21:
                            // Type 21: NN 3 to 6 take multiplier NN + 13, so NN 3 gives 0x11 + 16
                            // * 4 = 0x51. NN 7 to 20 take NN - 5, so NN 7 gives 0x11 + 2 * 4 =
                            // 0x19.
                            if ((byte.Parse(Para.Substring(8, 2)) >= 3) && (byte.Parse(Para.Substring(8, 2)) <= 6))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 14 - 1) * 4));
                            }
                            else if ((byte.Parse(Para.Substring(8, 2)) >= 7) && (byte.Parse(Para.Substring(8, 2)) <= 20))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 4 - 1) * 4));
                            }
                            break;
                        // Type 53, like type 56: NN 9 to 13 take multiplier NN + 1, so NN 9 gives
                        // 0x11 + 40 = 0x39. NN 14 and 15 take NN - 6, which gives multipliers 8
                        // and 9.
                        case 53:
                            if ((byte.Parse(Para.Substring(8, 2)) >= 9) && (byte.Parse(Para.Substring(8, 2)) <= 13))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 2 - 1) * 4));
                            }
                            else if ((byte.Parse(Para.Substring(8, 2)) >= 14) && (byte.Parse(Para.Substring(8, 2)) <= 15))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 5 - 1) * 4));
                            }
                            break;
                        // Type 54: NN 9 to 14 take multiplier NN + 1. NN 15 and 16 take NN - 7,
                        // which again gives multipliers 8 and 9.
                        case 54:
                            if ((byte.Parse(Para.Substring(8, 2)) >= 9) && (byte.Parse(Para.Substring(8, 2)) <= 14))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 2 - 1) * 4));
                            }
                            else if ((byte.Parse(Para.Substring(8, 2)) >= 15) && (byte.Parse(Para.Substring(8, 2)) <= 16))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 6 - 1) * 4));
                            }
                            break;
                        case 55:
                            // Type 55 maps each NN from 9 to 16 on its own. The multipliers are: 9
                            // to 10, 10 to 12, 11 to 14, 12 to 15, 13 to 11, 14 to 13, 15 to 8 and
                            // 16 to 9. Example: NN 13 gives 0x11 + 11 * 4 = 0x3D.
                            switch (byte.Parse(Para.Substring(8, 2)))
                            {
                                case 9:
                                    SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 2 - 1) * 4));
                                    break;
                                case 10:
                                    SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 2 + 1 - 1) * 4));
                                    break;
                                case 11:
                                    SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 2 + 2 - 1) * 4));
                                    break;
                                case 12:
                                    SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 2 + 2 - 1) * 4));
                                    break;
                                case 13:
                                    SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 2 - 3 - 1) * 4));
                                    break;
                                case 14:
                                    SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 2 - 2 - 1) * 4));
                                    break;
                                case 15:
                                case 16:
                                    SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 6 - 1) * 4));
                                    break;
                            }
                            break;
                        case 56:
                            if ((byte.Parse(Para.Substring(8, 2)) >= 9) && (byte.Parse(Para.Substring(8, 2)) <= 13))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 2 - 1) * 4));
                            }
                            else if ((byte.Parse(Para.Substring(8, 2)) >= 14) && (byte.Parse(Para.Substring(8, 2)) <= 15))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 5 - 1) * 4));
                            }
                            break;
                        case 57:
                            // Type 57: NN 4 to 6 take multiplier NN + 6 (NN 4 gives 10, address
                            // 0x39). NN 7 to 13 take NN - 4 (NN 7 gives 3, address 0x1D).
                            if ((byte.Parse(Para.Substring(8, 2)) >= 4) && (byte.Parse(Para.Substring(8, 2)) <= 6))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 7 - 1) * 4));
                            }
                            else if ((byte.Parse(Para.Substring(8, 2)) >= 7) && (byte.Parse(Para.Substring(8, 2)) <= 13))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 3 - 1) * 4));
                            }
                            break;
                        case 58:
                            // Type 58: same split as type 57, but NN 4 to 6 take NN + 7 and the
                            // lower range runs up to NN 14.
                            if ((byte.Parse(Para.Substring(8, 2)) >= 4) && (byte.Parse(Para.Substring(8, 2)) <= 6))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 8 - 1) * 4));
                            }
                            else if ((byte.Parse(Para.Substring(8, 2)) >= 7) && (byte.Parse(Para.Substring(8, 2)) <= 14))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 3 - 1) * 4));
                            }
                            break;
                        case 59:
                            // Type 59, like type 61: NN 4 to 6 take multiplier NN + 8, and NN 7 to
                            // 15 take NN - 4.
                            if ((byte.Parse(Para.Substring(8, 2)) >= 4) && (byte.Parse(Para.Substring(8, 2)) <= 6))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 9 - 1) * 4));
                            }
                            else if ((byte.Parse(Para.Substring(8, 2)) >= 7) && (byte.Parse(Para.Substring(8, 2)) <= 15))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 3 - 1) * 4));
                            }
                            break;
                        case 60:
                            if ((byte.Parse(Para.Substring(8, 2)) >= 4) && (byte.Parse(Para.Substring(8, 2)) <= 6))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 9 - 1) * 4));
                            }
                            else if ((byte.Parse(Para.Substring(8, 2)) >= 7) && (byte.Parse(Para.Substring(8, 2)) <= 15))
                            {
                                // Type 60 maps NN 7 to 15 one by one. The multipliers are: 7 to 3,
                                // 8 to 7, 9 to 9, 10 to 10, 11 to 4, 12 to 5, 13 to 6, 14 to 8 and
                                // 15 to 11. Example: NN 11 gives 0x11 + 16 = 0x21.
                                switch (byte.Parse(Para.Substring(8, 2)))
                                {
                                    case 7:
                                        SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 3 - 1) * 4));
                                        break;
                                    case 8:
                                        SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 3 + 3 - 1) * 4));
                                        break;
                                    case 9:
                                        SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 3 + 4 - 1) * 4));
                                        break;
                                    case 10:
                                        SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 3 + 4 - 1) * 4));
                                        break;
                                    case 11:
                                        SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 3 - 3 - 1) * 4));
                                        break;
                                    case 12:
                                        SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 3 - 3 - 1) * 4));
                                        break;
                                    case 13:
                                        SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 3 - 3 - 1) * 4));
                                        break;
                                    case 14:
                                        SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 3 - 2 - 1) * 4));
                                        break;
                                    case 15:
                                        SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 3 - 1) * 4));
                                        break;
                                }
                            }
                            break;
                        case 61:
                            if ((byte.Parse(Para.Substring(8, 2)) >= 4) && (byte.Parse(Para.Substring(8, 2)) <= 6))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) + 9 - 1) * 4));
                            }
                            else if ((byte.Parse(Para.Substring(8, 2)) >= 7) && (byte.Parse(Para.Substring(8, 2)) <= 15))
                            {
                                SysexType4[10] = (byte)(0x11 + ((byte.Parse(Para.Substring(8, 2)) - 3 - 1) * 4));
                            }
                            break;
                    }

                    break;
            }

            // Substring(0, 8) needs Para to be at least eight characters long, or it throws
            // ArgumentOutOfRangeException; every name in the switch above, the shortest being
            // MFX_Type, meets that.
            if (Para.Substring(0, 8) == "MFX_Para")
            {
                SendLongMessage(SysexType4);
            }
            else
            {
                SendLongMessage(SysexType1);
            }
        }

        /// <summary>
        /// Sends one chorus parameter. The base address is 0x18 0x00 0x04 with no part number, and
        /// values use the same one-byte or four-piece split as the MFX method. Only ChorusSw moves
        /// elsewhere, to byte 9 = 0x00 and byte 10 = 0x41.
        /// </summary>
        private void SendChorusParaMIDIData(string Para, Int32 Data)
        {
            SysexType1[7] = (byte)(0x18);
            SysexType1[8] = (byte)(0x00);
            SysexType1[9] = (byte)(0x04);

            SysexType1[11] = (byte)Data;

            SysexType4[7] = (byte)(0x18);
            SysexType4[8] = (byte)(0x00);
            SysexType4[9] = (byte)(0x04);

            SysexType4[11] = (byte)(0x08 + (Data / 4096));
            SysexType4[12] = (byte)((Data / 256) & 0x0f);
            SysexType4[13] = (byte)((Data / 16) & 0x0f);
            SysexType4[14] = (byte)(Data % 16);

            switch (Para)
            {
                case "ChorusSw":
                    SysexType1[9] = (byte)(0x0);
                    SysexType1[10] = (byte)0x41;
                    break;
                case "ChorusType":
                    SysexType1[10] = (byte)(0x00);
                    break;
                case "ChorusLvl":
                    SysexType1[10] = (byte)(0x01);
                    break;
                case "ChorusOutputAssign":
                    SysexType1[10] = (byte)(0x02);
                    break;
                case "ChorusOutputSelect":
                    SysexType1[10] = (byte)(0x03);
                    break;
                case "Cho_Para01":
                case "Cho_Para02":
                case "Cho_Para03":
                case "Cho_Para04":
                case "Cho_Para05":
                case "Cho_Para06":
                case "Cho_Para07":
                case "Cho_Para08":
                case "Cho_Para09":
                case "Cho_Para10":
                case "Cho_Para11":
                case "Cho_Para12":
                case "Cho_Para13":
                case "Cho_Para14":
                    // Substring(8, 2) reads NN from names like Cho_Para07. The parameters sit four
                    // bytes apart from 0x04: NN 1 gives 0x04 and NN 14 gives 0x04 + 13 * 4 = 0x38.
                    SysexType4[10] = (byte)(0x04 + ((byte.Parse(Para.Substring(8, 2)) - 1) * 4));
                    break;
            }

            // ChorusSw is exactly eight characters long, so every name in the switch passes
            // Substring(0, 8) without throwing.
            if (Para.Substring(0, 8) == "Cho_Para")
            {
                SendLongMessage(SysexType4);
            }
            else
            {
                SendLongMessage(SysexType1);
            }
        }
    }
}
