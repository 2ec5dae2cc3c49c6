/*
 * Handles the Checked events of on/off radio buttons for the bender, expression, hold-1 and
 * redamper receive switches of the partials in the selected studio-set part. Each handler writes a
 * bool into the shared Sav_PCMS_OutputCtrl array, indexed by Sav_StudioSetPara.SelectedPart and a
 * zero-based partial index from 0 to 3. It then passes the same parameter to SendPCMSParaMIDIData
 * as 1 or 0. When PartialSelectFlag is set and the handler's own partial select box is ticked, it
 * checks the matching radio button of every other ticked partial. That raises those buttons'
 * Checked events, so the handlers here chain from one partial to the next. SelectedPart is read at
 * the moment each handler fires, so every write in a chain lands on the part shown at that time.
 */
using System.IO.Ports;
using System.Timers;
using System.Windows;
using System.Xaml;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Windows.Controls;

namespace Integra_7Editor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Turns bender receive on for partial 3, which is index 2 in the second dimension of
        /// Sav_PCMS_OutputCtrl. The first index is whichever part is selected when the event fires.
        /// </summary>
        private void PCMS_RxBenderOn3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            //PCMS RX.BENDER「On」選択時  
            Sav_PCMS_OutputCtrl[ Sav_StudioSetPara.SelectedPart, 2].RxBender = true;                    
            // 1 is sent for on and 0 for off. The last argument repeats the zero-based partial
            // index, so the message goes to the same partial whose entry was just stored.
            SendPCMSParaMIDIData("PCMS_RxBender", 1, Sav_StudioSetPara.SelectedPart, 2);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                // Linking starts only from a partial whose own select box is ticked. IsChecked is
                // a nullable bool, so a box left null counts as unticked. With box 3 clear, only
                // partial 3 changes, even while PartialSelectFlag is set.
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        // Setting IsChecked to true raises the button's Checked event only when
                        // the button was not already checked. A partial that already shows On gets
                        // no further event from here.
                        PCMS_RxBenderOn1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxBenderOn2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxBenderOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns bender receive off for partial 4 (index 3). It uses the same store, send and link
        /// steps as the On handler, but with false, value 0 and the Off buttons of the other
        /// partials.
        /// </summary>
        private void PCMS_RxBenderOff4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 3].RxBender = false;
            SendPCMSParaMIDIData("PCMS_RxBender", 0, Sav_StudioSetPara.SelectedPart, 3);     

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                // The three inner checks are independent, so any mix of ticked boxes among 1 to 3
                // is followed. A partial whose box is clear keeps its own setting.
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxBenderOff1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxBenderOff2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxBenderOff3RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns bender receive on for partial 4 (index 3). It links only to the On buttons of the
        /// ticked partials 1 to 3, never to their Off buttons, so every partial in the selection
        /// ends in the same state.
        /// </summary>
        private void PCMS_RxBenderOn4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 3].RxBender = true;
            SendPCMSParaMIDIData("PCMS_RxBender", 1, Sav_StudioSetPara.SelectedPart, 3);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                // The source partial's own box must be ticked. Otherwise changing an unselected
                // partial would pull the selected ones along with it.
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxBenderOn1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxBenderOn2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxBenderOn3RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns expression receive off for partial 1 (index 0). The expression handlers cover all
        /// four partials in Off/On pairs, so any one of them can start a linked change and the
        /// others complete it.
        /// </summary>
        private void PCMS_RxExpressionOff1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 0].RxExpression = false;
            // The only things that tell one handler's send apart from another's are the name
            // string, the 0 or 1 value and the part/partial pair.
            SendPCMSParaMIDIData("PCMS_RxExpression", 0, Sav_StudioSetPara.SelectedPart, 0);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                // Partial 1's handlers skip box 1 in the inner checks and test boxes 2, 3 and 4,
                // because the source partial has already been stored and sent above.
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxExpressionOff2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxExpressionOff3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxExpressionOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Worked example: PartialSelectFlag is set, boxes 1 and 3 are ticked, and On1 is chosen.
        /// Entry [part,0].RxExpression becomes true and the value 1 is sent for index 0. Box 2 is
        /// clear, so it is skipped. Box 3 is ticked, so On3 is checked and its handler stores and
        /// sends index 2. That handler then sets On1, which is already checked, so no event is
        /// raised and the chain stops. Box 4 is clear. In all, two messages are sent.
        /// </summary>
        private void PCMS_RxExpressionOn1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 0].RxExpression = true;
            SendPCMSParaMIDIData("PCMS_RxExpression", 1, Sav_StudioSetPara.SelectedPart, 0);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                // Without this check, choosing a radio button on a partial outside the selection
                // would still change every ticked partial.
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        // Checking this button runs the partial-2 handler before this method
                        // continues to boxes 3 and 4. The order of the sends therefore follows the
                        // order of these checks.
                        PCMS_RxExpressionOn2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxExpressionOn3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxExpressionOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns expression receive off for partial 2 (index 1). Its linking skips box 2 and tests
        /// boxes 1, 3 and 4.
        /// </summary>
        private void PCMS_RxExpressionOff2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 1].RxExpression = false;
            SendPCMSParaMIDIData("PCMS_RxExpression", 0, Sav_StudioSetPara.SelectedPart, 1);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                // A chain that comes back to partial 2 from another partial meets a button that is
                // already checked, so the event is not raised again and the recursion ends.
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxExpressionOff1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxExpressionOff3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxExpressionOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns expression receive on for partial 2 (index 1). Apart from the state, the value and
        /// the buttons it links to, it mirrors the Off handler.
        /// </summary>
        private void PCMS_RxExpressionOn2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 1].RxExpression = true;
            SendPCMSParaMIDIData("PCMS_RxExpression", 1, Sav_StudioSetPara.SelectedPart, 1);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                // The link steps run only after this partial's own store and send have finished,
                // so partial 2 is updated even if a linked handler throws.
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxExpressionOn1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxExpressionOn3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxExpressionOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns expression receive off for partial 3 (index 2).
        /// </summary>
        private void PCMS_RxExpressionOff3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 2].RxExpression = false;
            SendPCMSParaMIDIData("PCMS_RxExpression", 0, Sav_StudioSetPara.SelectedPart, 2);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                // The linked partials are 1, 2 and 4. Each is set only if its own box is ticked.
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxExpressionOff1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxExpressionOff2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxExpressionOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns expression receive on for partial 3 (index 2). It stores true, sends 1, then links
        /// to the On buttons of the other ticked partials.
        /// </summary>
        private void PCMS_RxExpressionOn3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 2].RxExpression = true;
            SendPCMSParaMIDIData("PCMS_RxExpression", 1, Sav_StudioSetPara.SelectedPart, 2);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxExpressionOn1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxExpressionOn2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxExpressionOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns expression receive off for partial 4 (index 3).
        /// </summary>
        private void PCMS_RxExpressionOff4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 3].RxExpression = false;
            SendPCMSParaMIDIData("PCMS_RxExpression", 0, Sav_StudioSetPara.SelectedPart, 3);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                // With all four boxes ticked, this sets Off1, Off2 and Off3 in that order. That
                // gives three more stores and sends, and no repeats, because each later handler
                // finds the buttons it targets already checked.
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxExpressionOff1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxExpressionOff2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxExpressionOff3RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns expression receive on for partial 4 (index 3).
        /// </summary>
        private void PCMS_RxExpressionOn4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 3].RxExpression = true;
            SendPCMSParaMIDIData("PCMS_RxExpression", 1, Sav_StudioSetPara.SelectedPart, 3);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxExpressionOn1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxExpressionOn2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxExpressionOn3RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns hold-1 receive off for partial 1 (index 0). The name passed to
        /// SendPCMSParaMIDIData is "PCMS_RxHold-1" with a hyphen, while the array field is RxHold1.
        /// Both spellings are kept as they stand.
        /// </summary>
        private void PCMS_RxHold1Off1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 0].RxHold1 = false;
            SendPCMSParaMIDIData("PCMS_RxHold-1", 0, Sav_StudioSetPara.SelectedPart, 0);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                // The link rule is the same as for expression: the source box must be ticked, and
                // then only the ticked partials among 2, 3 and 4 follow.
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxHold1Off2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxHold1Off3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxHold1Off4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns hold-1 receive on for partial 1 (index 0).
        /// </summary>
        private void PCMS_RxHold1On1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 0].RxHold1 = true;
            SendPCMSParaMIDIData("PCMS_RxHold-1", 1, Sav_StudioSetPara.SelectedPart, 0);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxHold1On2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxHold1On3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxHold1On4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns hold-1 receive off for partial 2 (index 1).
        /// </summary>
        private void PCMS_RxHold1Off2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 1].RxHold1 = false;
            SendPCMSParaMIDIData("PCMS_RxHold-1", 0, Sav_StudioSetPara.SelectedPart, 1);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxHold1Off1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxHold1Off3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxHold1Off4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns hold-1 receive on for partial 2 (index 1). It links to the On buttons of partials
        /// 1, 3 and 4.
        /// </summary>
        private void PCMS_RxHold1On2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 1].RxHold1 = true;
            SendPCMSParaMIDIData("PCMS_RxHold-1", 1, Sav_StudioSetPara.SelectedPart, 1);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxHold1On1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxHold1On3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxHold1On4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns hold-1 receive off for partial 3 (index 2).
        /// </summary>
        private void PCMS_RxHold1Off3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 2].RxHold1 = false;
            SendPCMSParaMIDIData("PCMS_RxHold-1", 0, Sav_StudioSetPara.SelectedPart, 2);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxHold1Off1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxHold1Off2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxHold1Off4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns hold-1 receive on for partial 3 (index 2).
        /// </summary>
        private void PCMS_RxHold1On3RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 2].RxHold1 = true;
            SendPCMSParaMIDIData("PCMS_RxHold-1", 1, Sav_StudioSetPara.SelectedPart, 2);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox3.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxHold1On1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxHold1On2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RxHold1On4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns hold-1 receive off for partial 4 (index 3).
        /// </summary>
        private void PCMS_RxHold1Off4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 3].RxHold1 = false;
            SendPCMSParaMIDIData("PCMS_RxHold-1", 0, Sav_StudioSetPara.SelectedPart, 3);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxHold1Off1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxHold1Off2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxHold1Off3RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns hold-1 receive on for partial 4 (index 3). Like the others, it writes the array
        /// entry before sending, then links.
        /// </summary>
        private void PCMS_RxHold1On4RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 3].RxHold1 = true;
            SendPCMSParaMIDIData("PCMS_RxHold-1", 1, Sav_StudioSetPara.SelectedPart, 3);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox4.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RxHold1On1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RxHold1On2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RxHold1On3RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns the redamper switch off for partial 1 (index 0). It follows the same store, send
        /// and link pattern, using the RedamperSw field and the "PCMS_RedamperSw" name.
        /// </summary>
        private void PCMS_RedamperSwOff1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 0].RedamperSw = false;
            SendPCMSParaMIDIData("PCMS_RedamperSw", 0, Sav_StudioSetPara.SelectedPart, 0);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                // Only partials 2, 3 and 4 with ticked boxes follow this change. The Off buttons
                // they receive raise their own Checked events where the button was not already
                // checked.
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RedamperSwOff2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RedamperSwOff3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RedamperSwOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns the redamper switch on for partial 1 (index 0). It sends 1 and links to the
        /// redamper On buttons of the ticked partials.
        /// </summary>
        private void PCMS_RedamperSwOn1RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 0].RedamperSw = true;
            SendPCMSParaMIDIData("PCMS_RedamperSw", 1, Sav_StudioSetPara.SelectedPart, 0);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                if (PCMS_PartialSelBox1.IsChecked == true)
                {
                    if (PCMS_PartialSelBox2.IsChecked == true)
                    {
                        PCMS_RedamperSwOn2RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RedamperSwOn3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        PCMS_RedamperSwOn4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Turns the redamper switch off for partial 2 (index 1).
        /// </summary>
        private void PCMS_RedamperSwOff2RadioBtn_Checked(object sender, RoutedEventArgs e)
        {
            Sav_PCMS_OutputCtrl[Sav_StudioSetPara.SelectedPart, 1].RedamperSw = false;
            SendPCMSParaMIDIData("PCMS_RedamperSw", 0, Sav_StudioSetPara.SelectedPart, 1);

            //パート制御専用ボタン
            if (PartialSelectFlag == true)
            {
                // Linking from partial 2 tests boxes 1, 3 and 4. A partial whose box is clear, or
                // null, keeps its current redamper setting.
                if (PCMS_PartialSelBox2.IsChecked == true)
                {
                    if (PCMS_PartialSelBox1.IsChecked == true)
                    {
                        PCMS_RedamperSwOff1RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox3.IsChecked == true)
                    {
                        PCMS_RedamperSwOff3RadioBtn.IsChecked = true;
                    }
                    if (PCMS_PartialSelBox4.IsChecked == true)
                    {
                        // Checking Off4 raises its Checked event only if Off4 was not already
                        // checked. Whatever handler it triggers, that is where this chain step
                        // ends.
                        PCMS_RedamperSwOff4RadioBtn.IsChecked = true;
                    }
                }
            }
        }
    }
}
