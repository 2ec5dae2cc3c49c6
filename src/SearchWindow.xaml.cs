/*
 * A WPF dialog that narrows the synthesizer's tones in four columns (category, type, bank, tone)
 * and applies each tone the moment it is picked, working entirely through MainWindow's static
 * members. Choosing a category or type rebuilds the bank list. That list holds fixed entries plus
 * entries for the expansions named in the first four MainWindow.VSlot strings, and its first entry
 * is then selected. That selection rebuilds the tone list by scanning MainWindow.CategoryNumTable
 * for tones whose category number equals the selected category index. Each tone row carries a
 * fixed-width prefix that ToneListBox_SelectionChanged parses back to call MainWindow.ProgChange
 * and show MSB, LSB and PC. FirstLoadFlag and SetupFlag stop the cascade from reacting to
 * selection changes the code makes itself. OK and Cancel both hide the window, and only cancelling
 * sets CatSearchCancelFlag.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace Integra_7Editor
{
    /// <summary>
    /// SearchWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SearchWindow : Window
    {
        /// <summary>
        /// Reference to the MainWindow passed to the constructor. The methods of this class reach
        /// MainWindow only through static members such as VSlot, CategoryNumTable and
        /// CatSearchPartNum, not through this field.
        /// </summary>
        private MainWindow EditorWindow1;
        /// <summary>
        /// Starts true so the first CategoryListBox SelectionChanged does not reset the type list;
        /// that handler clears it on every call. TypeListBox_SelectionChanged raises it again
        /// around its own forced move to category 33, so that move does not snap the type back to
        /// ALL and replace the bank list it is building.
        /// </summary>
        private bool FirstLoadFlag = true;
        /// <summary>
        /// True while the code itself is clearing or refilling BankListBox or ToneListBox. The bank
        /// and tone handlers return at once while it is set. Clearing a list that has a selection
        /// raises SelectionChanged with nothing selected, and without this flag those handlers
        /// would call ToString on a null selection.
        /// </summary>
        private bool SetupFlag;

        /// <summary>
        /// Only stores the owner and builds the XAML controls; the lists are filled later, in
        /// Search_Window_Loaded and the SelectionChanged chain it starts.
        /// </summary>
        public SearchWindow(MainWindow EditorWindow)
        {
            EditorWindow1 = EditorWindow;

            InitializeComponent();
        }

        /// <summary>
        /// Shows which of the four column headings (category 0, type 1, bank 2, tone 3) has
        /// keyboard focus by making it ultra bold and underlined. Called from the four GotFocus
        /// handlers and from Search_Window_Loaded. A FocusNum outside 0–3 leaves all four headings
        /// plain.
        /// </summary>
        private void FocusChange(int FocusNum)
        {
            // All four headings are reset first, so whichever one was highlighted before is
            // cleared and exactly one heading ends up marked for any FocusNum from 0 to 3.
            CategoryText.FontWeight = FontWeights.Normal;
            CategoryText.TextDecorations = null;
            TypeText.FontWeight = FontWeights.Normal;
            TypeText.TextDecorations = null;
            BankText.FontWeight = FontWeights.Normal;
            BankText.TextDecorations = null;
            ToneText.FontWeight = FontWeights.Normal;
            ToneText.TextDecorations = null;

            switch (FocusNum)
            {
                case 0:
                    CategoryText.FontWeight = FontWeights.UltraBold;
                    CategoryText.TextDecorations = System.Windows.TextDecorations.Underline;
                    break;
                case 1:
                    TypeText.FontWeight = FontWeights.UltraBold;
                    TypeText.TextDecorations = System.Windows.TextDecorations.Underline;
                    break;
                case 2:
                    BankText.FontWeight = FontWeights.UltraBold;
                    BankText.TextDecorations = System.Windows.TextDecorations.Underline;
                    break;
                case 3:
                    ToneText.FontWeight = FontWeights.UltraBold;
                    ToneText.TextDecorations = System.Windows.TextDecorations.Underline;
                    break;
            }
        }

        /// <summary>
        /// Prepares the dialog when it loads. No tone is chosen yet, so OK starts disabled. The
        /// title names the target part and the type list is set to its first entry, ALL. Keyboard
        /// focus goes to the category list, and a simulated Down key makes that list react just as
        /// it would to the user.
        /// </summary>
        private void Search_Window_Loaded(object sender, RoutedEventArgs e)
        {
            OKBtn.IsEnabled = false;
            
            // D2 pads the part number to two digits, so a CatSearchPartNum of 3 gives the title
            // "Category Search Window (Part 03)".
            SearchWindowTitle.Text = "Category Search Window (Part " + MainWindow.CatSearchPartNum.ToString("D2") + ")";

            // If this changes the index, TypeListBox_SelectionChanged runs, fills the bank list
            // and, through its own BankListBox.SelectedIndex = 0, the tone list too. Setting an
            // index the list already has raises no event.
            TypeListBox.SelectedIndex = 0;

            CategoryListBox.Focus();
            // The key event is built on the primary keyboard device with timestamp 0 and pushed
            // through InputManager as a KeyDown, so the focused category list handles it like a
            // real Down press and moves its selection. If that is the first category selection
            // change, FirstLoadFlag makes CategoryListBox_SelectionChanged skip resetting the type
            // list.
            KeyEventArgs e2 = new KeyEventArgs(Keyboard.PrimaryDevice, Keyboard.PrimaryDevice.ActiveSource, 0, Key.Down);
            e2.RoutedEvent = Keyboard.KeyDownEvent;
            InputManager.Current.ProcessInput(e2);
            // Highlights the category heading to match the focus just given to CategoryListBox.
            FocusChange(0);
        }

        /// <summary>
        /// Lets the window be dragged by its title bar grid. DragMove requires the left mouse
        /// button to be down, which holds inside a MouseLeftButtonDown handler.
        /// </summary>
        private void CategorySearchWindowBarGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        /// <summary>
        /// Reacts to a new category by rebuilding the bank and tone lists, except on the first
        /// change after the window is created or while TypeListBox_SelectionChanged has raised
        /// FirstLoadFlag.
        /// </summary>
        private void CategoryListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!FirstLoadFlag)
            {
                // Moving the type to 1 and straight back to 0 forces TypeListBox_SelectionChanged
                // to run for index 0 even when the type was already 0. The bank list is then
                // rebuilt for the new category, since several drum kit banks are listed only for
                // category 33, and the tones are filtered by the new category. As a result, every
                // category change resets the type to ALL.
                TypeListBox.SelectedIndex = 1;
                TypeListBox.SelectedIndex = 0;
            }

            // Cleared on every call, so after the first category change only a change made while
            // TypeListBox_SelectionChanged has raised the flag skips the reset.
            FirstLoadFlag = false;
        }

        /// <summary>
        /// Rebuilds BankListBox for the selected type and the current category, then selects its
        /// first entry, which fills the tone list. Every text added here is matched as a string by
        /// BankListBox_SelectionChanged under the same type index. A text with no matching case
        /// there would leave the tone list empty. ALL, User and Preset are always added first, so
        /// index 0 is always ALL.
        /// </summary>
        private void TypeListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any tone chosen before belongs to the old bank list, so OK stays disabled until
            // ToneListBox_SelectionChanged enables it for a new pick.
            OKBtn.IsEnabled = false;
            // Raised before Clear, because clearing a list with a selected item fires
            // BankListBox_SelectionChanged, which must return early rather than read a null
            // SelectedValue.
            SetupFlag = true;
            BankListBox.Items.Clear();

            BankListBox.Items.Add("ALL");
            BankListBox.Items.Add("User");
            BankListBox.Items.Add("Preset");

            switch (TypeListBox.SelectedIndex)
            {
                case 0:
                    // Adds the ExSN group entry once, at the first of the four slots whose text
                    // starts with ExSN; break keeps it from being added again when several slots
                    // hold ExSN banks. Each slot string must be at least four characters here and
                    // five for the Substring(0, 5) calls further on, or Substring throws
                    // ArgumentOutOfRangeException.
                    for (int i = 0; i < 4; i++)
                    {
                        if (MainWindow.VSlot[i].Substring(0, 4) == "ExSN")
                        {
                            BankListBox.Items.Add("ExSN");
                            break;
                        }
                    }

                    // The SRX group entry follows the same rule: it is added once if any of the
                    // four slots starts with SRX, which every slot from SRX01 to SRX12 does.
                    for (int i = 0; i < 4; i++)
                    {
                        if (MainWindow.VSlot[i].Substring(0, 3) == "SRX")
                        {
                            BankListBox.Items.Add("SRX");
                            break;
                        }
                    }

                    // The user and preset SN-Acoustic, SN-Synthesizer and PCM-Synthesizer entries
                    // are always listed under the ALL type; each has its own case in
                    // BankListBox_SelectionChanged's type 0 branch.
                    BankListBox.Items.Add("User SN-Acoustic");
                    BankListBox.Items.Add("User SN-Synthesizer");
                    // Drum kit banks are offered only when category index 33 is selected; for any
                    // other category the ALL type's list leaves out every drum kit entry. Cases 3
                    // and 5 further on force the category to 33.
                    if (CategoryListBox.SelectedIndex == 33) BankListBox.Items.Add("User SN-Drum Kit");
                    BankListBox.Items.Add("User PCM-Synthesizer");
                    if (CategoryListBox.SelectedIndex == 33) BankListBox.Items.Add("User PCM-Drum Kit");

                    BankListBox.Items.Add("Preset SN-Acoustic");
                    BankListBox.Items.Add("Preset SN-Synthesizer");
                    if (CategoryListBox.SelectedIndex == 33) BankListBox.Items.Add("Preset SN-Drum Kit");
                    BankListBox.Items.Add("Preset PCM-Synthesizer");
                    if (CategoryListBox.SelectedIndex == 33) BankListBox.Items.Add("Preset PCM-Drum Kit");
                    // GM2 is listed for every category and selects preset bank 5. GM2 Drum Kit is
                    // listed only for category 33 and selects bank 6.
                    BankListBox.Items.Add("GM2");
                    if (CategoryListBox.SelectedIndex == 33) BankListBox.Items.Add("GM2 Drum Kit");

                    // Second pass over the slots, adding one entry per expansion in slot order.
                    // There is no break, so two slots holding the same expansion would each add
                    // its entry. Expansions that have both synth and drum tones always get their
                    // (Synth) entry and get the (Drum) entry only for category 33.
                    for (int i = 0; i < 4; i++)
                    {
                        // Only the first five characters of the slot string are compared, so
                        // whatever follows them does not matter. A slot whose first five
                        // characters match no case adds nothing.
                        switch (MainWindow.VSlot[i].Substring(0, 5))
                        {
                            case "ExSN1":
                                BankListBox.Items.Add("ExSN1 Ethnic");
                                break;
                            case "ExSN2":
                                BankListBox.Items.Add("ExSN2 Wood Winds");
                                break;
                            case "ExSN3":
                                BankListBox.Items.Add("ExSN3 Session");
                                break;
                            case "ExSN4":
                                BankListBox.Items.Add("ExSN4 A.Guitar");
                                break;
                            case "ExSN5":
                                BankListBox.Items.Add("ExSN5 Brass");
                                break;
                            case "ExSN6":
                                BankListBox.Items.Add("ExSN6 SFX");
                                break;
                            // SRX01 is one of the expansions with two preset bank entries, 13 for
                            // its PCMS tones and 14 for its PCMD tones, so it can show both a
                            // (Synth) and a (Drum) entry.
                            case "SRX01":
                                BankListBox.Items.Add("SRX01 Dynamic Drum Kits(Synth)");
                                if (CategoryListBox.SelectedIndex == 33) BankListBox.Items.Add("SRX01 Dynamic Drum Kits(Drum)");
                                break;
                            case "SRX02":
                                BankListBox.Items.Add("SRX02 Concert Piano");
                                break;
                            case "SRX03":
                                BankListBox.Items.Add("SRX03 Studio SRX(Synth)");
                                if (CategoryListBox.SelectedIndex == 33) BankListBox.Items.Add("SRX03 Studio SRX(Drum)");
                                break;
                            case "SRX04":
                                BankListBox.Items.Add("SRX04 Symphonique Strings");
                                break;
                            case "SRX05":
                                BankListBox.Items.Add("SRX05 Supreme Dance(Synth)");
                                if (CategoryListBox.SelectedIndex == 33) BankListBox.Items.Add("SRX05 Supreme Dance(Drum)");
                                break;
                            case "SRX06":
                                BankListBox.Items.Add("SRX06 Complete Orchestra(Synth)");
                                if (CategoryListBox.SelectedIndex == 33) BankListBox.Items.Add("SRX06 Complete Orchestra(Drum)");
                                break;
                            case "SRX07":
                                BankListBox.Items.Add("SRX07 Ultimate Keys(Synth)");
                                if (CategoryListBox.SelectedIndex == 33) BankListBox.Items.Add("SRX07 Ultimate Keys(Drum)");
                                break;
                            case "SRX08":
                                BankListBox.Items.Add("SRX08 Platinum Trax(Synth)");
                                if (CategoryListBox.SelectedIndex == 33) BankListBox.Items.Add("SRX08 Platinum Trax(Drum)");
                                break;
                            case "SRX09":
                                BankListBox.Items.Add("SRX09 World Collection(Synth)");
                                if (CategoryListBox.SelectedIndex == 33) BankListBox.Items.Add("SRX09 World Collection(Drum)");
                                break;
                            case "SRX10":
                                BankListBox.Items.Add("SRX10 Big Brass Ensemble");
                                break;
                            case "SRX11":
                                BankListBox.Items.Add("SRX11 Complete Piano");
                                break;
                            case "SRX12":
                                BankListBox.Items.Add("SRX12 Classic EPs");
                                break;
                            // ExPCM likewise has two entries, preset banks 32 and 33.
                            case "ExPCM":
                                BankListBox.Items.Add("ExPCM HQ GM2 + HQ PCM(Synth)");
                                if (CategoryListBox.SelectedIndex == 33) BankListBox.Items.Add("ExPCM HQ GM2 + HQ PCM(Drum)");
                                break;
                        }
                    }

                    break;

                // The type 1 list holds the ExSN group entry and ExSN1–ExSN5. ExSN6 is not offered
                // here; it appears under type 3, and its PresetNumBank prefix is SN-D.
                case 1:
                    for (int i = 0; i < 4; i++)
                    {
                        if (MainWindow.VSlot[i].Substring(0, 4) == "ExSN")
                        {
                            BankListBox.Items.Add("ExSN");
                            break;
                        }
                    }

                    // A slot holding ExSN6 or any SRX or ExPCM bank falls through this switch and
                    // adds nothing for this type.
                    for (int i = 0; i < 4; i++)
                    {
                        switch (MainWindow.VSlot[i].Substring(0, 5))
                        {
                            case "ExSN1":
                                BankListBox.Items.Add("ExSN1 Ethnic");
                                break;
                            case "ExSN2":
                                BankListBox.Items.Add("ExSN2 Wood Winds");
                                break;
                            case "ExSN3":
                                BankListBox.Items.Add("ExSN3 Session");
                                break;
                            case "ExSN4":
                                BankListBox.Items.Add("ExSN4 A.Guitar");
                                break;
                            case "ExSN5":
                                BankListBox.Items.Add("ExSN5 Brass");
                                break;
                        }
                    }

                    break;

                // Type 2 gets no expansion banks, only the ALL, User and Preset entries added
                // before the switch.
                case 2:

                    break;

                // Types 3 and 5 force the category to 33. FirstLoadFlag is raised around the
                // change so CategoryListBox_SelectionChanged skips its type reset; otherwise the
                // handler would move the type back to 0 and replace the bank list being built
                // here. The flag is cleared again here as well, for the case where the index was
                // already 33 and no event fired.
                case 3:
                    FirstLoadFlag = true;
                    CategoryListBox.SelectedIndex = 33;
                    FirstLoadFlag = false;
                    // Scrolls the forced category into view in case the category list is scrolled
                    // elsewhere. Items[33] needs the category list to hold at least 34 entries.
                    CategoryListBox.ScrollIntoView(CategoryListBox.Items[33]);

                    // Without a break, every slot holding ExSN6 adds its own entry.
                    for (int i = 0; i < 4; i++)
                    {
                        if (MainWindow.VSlot[i].Substring(0, 5) == "ExSN6") BankListBox.Items.Add("ExSN6 SFX");
                    }

                    break;

                // Type 4 lists GM2 (preset bank 5), the SRX group entry if any slot holds an SRX
                // bank, and the (Synth) entry of each SRX and ExPCM expansion found, for any
                // category. The SRX group search in BankListBox_SelectionChanged stops at index
                // 31, so ExPCM tones appear only under their own entry or ALL.
                case 4:

                    BankListBox.Items.Add("GM2");

                    for (int i = 0; i < 4; i++)
                    {
                        if(MainWindow.VSlot[i].Substring(0, 3) == "SRX")
                        {
                            BankListBox.Items.Add("SRX");
                            break;
                        }
                    }

                    // Only synth entries are added under this type, even for expansions that also
                    // have drum tones.
                    for (int i = 0; i < 4; i++)
                    {
                        switch (MainWindow.VSlot[i].Substring(0, 5))
                        {
                            case "SRX01":
                                BankListBox.Items.Add("SRX01 Dynamic Drum Kits(Synth)");
                                break;
                            case "SRX02":
                                BankListBox.Items.Add("SRX02 Concert Piano");
                                break;
                            case "SRX03":
                                BankListBox.Items.Add("SRX03 Studio SRX(Synth)");
                                break;
                            case "SRX04":
                                BankListBox.Items.Add("SRX04 Symphonique Strings");
                                break;
                            case "SRX05":
                                BankListBox.Items.Add("SRX05 Supreme Dance(Synth)");
                                break;
                            case "SRX06":
                                BankListBox.Items.Add("SRX06 Complete Orchestra(Synth)");
                                break;
                            case "SRX07":
                                BankListBox.Items.Add("SRX07 Ultimate Keys(Synth)");
                                break;
                            case "SRX08":
                                BankListBox.Items.Add("SRX08 Platinum Trax(Synth)");
                                break;
                            case "SRX09":
                                BankListBox.Items.Add("SRX09 World Collection(Synth)");
                                break;
                            case "SRX10":
                                BankListBox.Items.Add("SRX10 Big Brass Ensemble");
                                break;
                            case "SRX11":
                                BankListBox.Items.Add("SRX11 Complete Piano");
                                break;
                            case "SRX12":
                                BankListBox.Items.Add("SRX12 Classic EPs");
                                break;
                            case "ExPCM":
                                BankListBox.Items.Add("ExPCM HQ GM2 + HQ PCM(Synth)");
                                break;
                        }
                    }

                    break;

                // Type 5 forces category 33 the same way as type 3, then lists GM2 Drum Kit, SRX
                // Drum Kit if any slot holds an SRX bank, and the (Drum) entries. SRX02, SRX04 and
                // SRX10–SRX12 get no drum entry here, and PresetNumBank has no PCMD prefix for
                // them either.
                case 5:
                    FirstLoadFlag = true;
                    CategoryListBox.SelectedIndex = 33;
                    FirstLoadFlag = false;
                    CategoryListBox.ScrollIntoView(CategoryListBox.Items[33]);

                    // GM2 Drum Kit selects preset bank 6, the PCMD half of GM2.
                    BankListBox.Items.Add("GM2 Drum Kit");

                    for (int i = 0; i < 4; ++i)
                    {
                        if (MainWindow.VSlot[i].Substring(0, 3) == "SRX")
                        {
                            BankListBox.Items.Add("SRX Drum Kit");
                            break;
                        }
                    }

                    // Only expansions with a PCMD entry in PresetNumBank have a case here; any
                    // other slot adds nothing.
                    for (int i = 0; i < 4; i++)
                    {
                        switch (MainWindow.VSlot[i].Substring(0, 5))
                        {
                            case "SRX01":
                                BankListBox.Items.Add("SRX01 Dynamic Drum Kits(Drum)");
                                break;
                            case "SRX03":
                                BankListBox.Items.Add("SRX03 Studio SRX(Drum)");
                                break;
                            case "SRX05":
                                BankListBox.Items.Add("SRX05 Supreme Dance(Drum)");
                                break;
                            case "SRX06":
                                BankListBox.Items.Add("SRX06 Complete Orchestra(Drum)");
                                break;
                            case "SRX07":
                                BankListBox.Items.Add("SRX07 Ultimate Keys(Drum)");
                                break;
                            case "SRX08":
                                BankListBox.Items.Add("SRX08 Platinum Trax(Drum)");
                                break;
                            case "SRX09":
                                BankListBox.Items.Add("SRX09 World Collection(Drum)");
                                break;
                            case "ExPCM":
                                BankListBox.Items.Add("ExPCM HQ GM2 + HQ PCM(Drum)");
                                break;
                        }
                    }

                    break;
            }

            // SetupFlag is cleared before selecting ALL, so this selection does reach
            // BankListBox_SelectionChanged and fills the tone list. Clear left the index at -1, so
            // moving it to 0 always raises SelectionChanged.
            SetupFlag = false;
            BankListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Refills ToneListBox with every tone whose category number equals the selected category
        /// index, taken from the banks that the current type and bank allow. CategoryNumTable
        /// entries 0–33 line up with PresetNumBank and MainWindow.PresetToneTable, and entries
        /// 34–38 with UserNumBank[j - 34] and MainWindow.UserToneTable[j - 33]. Within one bank,
        /// position i of CategoryNumTable holds the category of the tone whose text is at position
        /// i of the tone table. Each row is a fixed-width prefix followed by that tone text.
        /// </summary>
        private void BankListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!SetupFlag)
            {
                // Any tone picked before belongs to the old list, so OK waits for a new pick in
                // the refilled one.
                OKBtn.IsEnabled = false;

                // Clearing the tone list raises ToneListBox_SelectionChanged with no selected
                // item; SetupFlag makes it return instead of parsing a null item. The flag drops
                // again right after, because the Add calls that follow leave the selection empty.
                SetupFlag = true;
                ToneListBox.Items.Clear();
                SetupFlag = false;

                // Each prefix is 16 characters: a four-character type code, " | ", the bank name
                // padded to six characters, then " | ". ToneListBox_SelectionChanged depends on
                // that layout. It reads the type at 0–3, the bank at 7–12 and the tone number from
                // 16, so any new prefix must keep the same widths.
                string[] UserNumBank = { "SN-A | User   | ", "SN-S | User   | ", "SN-D | User   | ", "PCMS | User   | ", "PCMD | User   | " };
                // Indexed like CategoryNumTable and PresetToneTable entries 0–33. Entries 0–6 are
                // the built-in Preset and GM2 banks, 7–12 are ExSN1–ExSN6, 13–31 are the SRX banks
                // and 32–33 are ExPCM. An expansion with drum tones has a PCMS entry followed by a
                // PCMD entry.
                string[] PresetNumBank = { "SN-A | Preset | ", "SN-S | Preset | ", "SN-D | Preset | ", "PCMS | Preset | ", "PCMD | Preset | ", "PCMS | GM2    | ", "PCMD | GM2    | ", "SN-A | ExSN1  | ", "SN-A | ExSN2  | ", "SN-A | ExSN3  | ", "SN-A | ExSN4  | ", "SN-A | ExSN5  | ", "SN-D | ExSN6  | ", "PCMS | SRX01  | ", "PCMD | SRX01  | ", "PCMS | SRX02  | ", "PCMS | SRX03  | ", "PCMD | SRX03  | ", "PCMS | SRX04  | ", "PCMS | SRX05  | ", "PCMD | SRX05  | ", "PCMS | SRX06  | ", "PCMD | SRX06  | ", "PCMS | SRX07  | ", "PCMD | SRX07  | ", "PCMS | SRX08  | ", "PCMD | SRX08  | ", "PCMS | SRX09  | ", "PCMD | SRX09  | ", "PCMS | SRX10  | ", "PCMS | SRX11  | ", "PCMS | SRX12  | ", "PCMS | ExPCM  | ", "PCMD | ExPCM  | " };

                // The PresetNumBank indexes from 13 to 33 whose prefix is PCMS, that is, the synth
                // halves of SRX and ExPCM banks. The PCM synthesizer type uses it as a membership
                // filter.
                int[] sn = { 13, 15, 16, 18, 19, 21, 23, 25, 27, 29, 30, 31, 32 };
                // The PresetNumBank indexes from 13 to 33 whose prefix is PCMD, used the same way
                // by the drum kit type. Together with sn it covers each index from 13 to 33
                // exactly once: 13 plus 8 entries for 21 indexes.
                int[] pcmd = { 14, 17, 20, 22, 24, 26, 28, 33 };

                // One flag per preset bank index 0–33 saying whether its tones may be listed. User
                // banks 34–38 have no flag and are always searched.
                bool[] bank = Enumerable.Repeat(false, 34).ToArray();

                // Indexes 0–6, the built-in Preset and GM2 banks, are always available; only
                // expansion banks depend on the slots.
                for (int i = 0; i < 7; ++i)
                {
                    bank[i] = true;
                }

                // Sets the flag of each expansion found in the first four slots. SRX01, SRX03,
                // SRX05–SRX09 and ExPCM set two flags, their PCMS and PCMD entries, so both halves
                // become searchable together. A slot matching no case sets nothing.
                for (int i = 0; i < 4; ++i)
                {
                    switch (MainWindow.VSlot[i].Substring(0, 5))
                    {
                        case "ExSN1":
                            bank[7] = true; break;
                        case "ExSN2":
                            bank[8] = true; break;
                        case "ExSN3":
                            bank[9] = true; break;
                        case "ExSN4":
                            bank[10] = true; break;
                        case "ExSN5":
                            bank[11] = true; break;
                        case "ExSN6":
                            bank[12] = true; break;
                        case "SRX01":
                            bank[13] = true;
                            bank[14] = true; break;
                        case "SRX02":
                            bank[15] = true; break;
                        case "SRX03":
                            bank[16] = true;
                            bank[17] = true; break;
                        case "SRX04":
                            bank[18] = true; break;
                        case "SRX05":
                            bank[19] = true;
                            bank[20] = true; break;
                        case "SRX06":
                            bank[21] = true;
                            bank[22] = true; break;
                        case "SRX07":
                            bank[23] = true;
                            bank[24] = true; break;
                        case "SRX08":
                            bank[25] = true;
                            bank[26] = true; break;
                        case "SRX09":
                            bank[27] = true;
                            bank[28] = true; break;
                        case "SRX10":
                            bank[29] = true; break;
                        case "SRX11":
                            bank[30] = true; break;
                        case "SRX12":
                            bank[31] = true; break;
                        case "ExPCM":
                            bank[32] = true;
                            bank[33] = true; break;
                    }
                }
                // Holds the preset bank index for the single-bank cases. Each case assigns it
                // before use, so no value carries over from one case to another.
                int Item_Count = 0;

                // First dispatch on the type index, then on the bank text. Type 5 is handled by
                // the second switch further on, not here. A bank text with no case under the
                // current type adds nothing and leaves the tone list empty.
                switch (TypeListBox.SelectedIndex)
                {
                    case 0: //ALL
                        // The selected bank string is compared directly, so these case labels must
                        // match the texts added in TypeListBox_SelectionChanged character for
                        // character, and a bank must be selected when this runs.
                        switch (BankListBox.SelectedValue.ToString())
                        {
                            // ALL under the ALL type lists user tones first, from user banks
                            // 34–38, then each available preset bank 0–33 in index order. Example:
                            // with category index 5 selected, a tone at position i of bank 35
                            // whose CategoryNumTable[35][i] is 5 is added as "SN-S | User   | "
                            // followed by UserToneTable[2][i].
                            case "ALL":
                                for (int j = 34; j < 39; j++)
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[j].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[j][i] == CategoryListBox.SelectedIndex)
                                        {
                                            // j - 34 picks the prefix and j - 33 the user tone
                                            // table, so bank 34 uses UserNumBank[0] with
                                            // UserToneTable[1] and bank 38 uses UserNumBank[4]
                                            // with UserToneTable[5]. UserToneTable[0] is never
                                            // read in this method.
                                            ToneListBox.Items.Add(UserNumBank[j - 34] + MainWindow.UserToneTable[j - 33][i]);
                                        }
                                    }
                                }

                                // Preset banks whose flag is false are skipped, so expansions not
                                // in any slot contribute nothing to ALL.
                                for (int j = 0; j < 34; j++)
                                {
                                    if (bank[j])
                                    {
                                        for (int i = 0; i < MainWindow.CategoryNumTable[j].Count(); i++)
                                        {
                                            if (MainWindow.CategoryNumTable[j][i] == CategoryListBox.SelectedIndex)
                                            {
                                                ToneListBox.Items.Add(PresetNumBank[j] + MainWindow.PresetToneTable[j][i]);
                                            }
                                        }
                                    }
                                }
                                break;
                            case "User":
                                // The User entry searches all five user banks regardless of
                                // category, including the drum kit ones.
                                for (int j = 34; j < 39; j++)
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[j].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[j][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(UserNumBank[j - 34] + MainWindow.UserToneTable[j - 33][i]);
                                        }
                                    }
                                }
                                break;
                            // Preset here means the seven built-in banks 0–6, GM2 and GM2 drum
                            // kits included; their flags are always true.
                            case "Preset":
                                for (int j = 0; j < 7; j++)
                                {
                                    if (bank[j])
                                    {
                                        for (int i = 0; i < MainWindow.CategoryNumTable[j].Count(); i++)
                                        {
                                            if (MainWindow.CategoryNumTable[j][i] == CategoryListBox.SelectedIndex)
                                            {
                                                ToneListBox.Items.Add(PresetNumBank[j] +
                                                    MainWindow.PresetToneTable[j][i]);
                                            }
                                        }
                                    }
                                }
                                break;
                            // The ExSN entry under the ALL type covers indexes 7–12, all six ExSN
                            // banks including the SN-D one.
                            case "ExSN":
                                for (int j = 7; j < 13; j++)
                                {
                                    if (bank[j])
                                    {
                                        for (int i = 0; i < MainWindow.CategoryNumTable[j].Count(); i++)
                                        {
                                            if (MainWindow.CategoryNumTable[j][i] == CategoryListBox.SelectedIndex)
                                            {
                                                ToneListBox.Items.Add(PresetNumBank[j] +
                                                    MainWindow.PresetToneTable[j][i]);
                                            }
                                        }
                                    }
                                }
                                break;
                            // The SRX entry covers indexes 13–31, both PCMS and PCMD halves of
                            // each installed SRX bank, but not ExPCM at 32–33.
                            case "SRX":
                                for (int j = 13; j < 32; j++)
                                {
                                    if (bank[j])
                                    {
                                        for (int i = 0; i < MainWindow.CategoryNumTable[j].Count(); i++)
                                        {
                                            if (MainWindow.CategoryNumTable[j][i] == CategoryListBox.SelectedIndex)
                                            {
                                                ToneListBox.Items.Add(PresetNumBank[j] +
                                                    MainWindow.PresetToneTable[j][i]);
                                            }
                                        }
                                    }
                                }
                                break;
                            // Each single user bank reads CategoryNumTable[34 + n] together with
                            // UserToneTable[n + 1] and UserNumBank[n]; for User SN-Acoustic, n is
                            // 0.
                            case "User SN-Acoustic":
                                for (int i = 0; i < MainWindow.CategoryNumTable[34].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[34][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[0] + MainWindow.UserToneTable[1][i]);
                                    }
                                }
                                break;
                            case "User SN-Synthesizer":
                                for (int i = 0; i < MainWindow.CategoryNumTable[35].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[35][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[1] + MainWindow.UserToneTable[2][i]);
                                    }
                                }
                                break;
                            // The bank list offers this entry only for category 33, but the search
                            // here simply uses whatever category is selected.
                            case "User SN-Drum Kit":
                                for (int i = 0; i < MainWindow.CategoryNumTable[36].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[36][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[2] + MainWindow.UserToneTable[3][i]);
                                    }
                                }
                                break;
                            case "User PCM-Synthesizer":
                                for (int i = 0; i < MainWindow.CategoryNumTable[37].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[37][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[3] + MainWindow.UserToneTable[4][i]);
                                    }
                                }
                                break;
                            case "User PCM-Drum Kit":
                                for (int i = 0; i < MainWindow.CategoryNumTable[38].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[38][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[4] + MainWindow.UserToneTable[5][i]);
                                    }
                                }
                                break;
                            // The single built-in banks 0–6 are read without checking their flags;
                            // those flags are always true.
                            case "Preset SN-Acoustic":
                                Item_Count = 0;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                            case "Preset SN-Synthesizer":
                                Item_Count = 1;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                            case "Preset SN-Drum Kit":
                                Item_Count = 2;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                            case "Preset PCM-Synthesizer":
                                Item_Count = 3;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                            case "Preset PCM-Drum Kit":
                                Item_Count = 4;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                            // GM2 is index 5, prefix "PCMS | GM2    | ". GM2 Drum Kit is index 6,
                            // its PCMD counterpart.
                            case "GM2":
                                Item_Count = 5;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                            case "GM2 Drum Kit":
                                Item_Count = 6;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                            // Expansion entries check their flag first, so an entry whose
                            // expansion is in none of the four slots lists nothing. ExSN1 is index
                            // 7 with prefix "SN-A | ExSN1  | ".
                            case "ExSN1 Ethnic":
                                Item_Count = 7;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "ExSN2 Wood Winds":
                                Item_Count = 8;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "ExSN3 Session":
                                Item_Count = 9;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "ExSN4 A.Guitar":
                                Item_Count = 10;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "ExSN5 Brass":
                                Item_Count = 11;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            // ExSN6 is index 12 and carries an SN-D prefix, so its rows are parsed
                            // as type 2 when selected.
                            case "ExSN6 SFX":
                                Item_Count = 12;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            // SRX01's synth half is index 13, and its drum half follows at 14. The
                            // same flag-setting case enables both.
                            case "SRX01 Dynamic Drum Kits(Synth)":
                                Item_Count = 13;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX01 Dynamic Drum Kits(Drum)":
                                Item_Count = 14;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            // SRX02 has only a PCMS entry, index 15.
                            case "SRX02 Concert Piano":
                                Item_Count = 15;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            // SRX03 uses 16 for synth tones and 17 for drum tones.
                            case "SRX03 Studio SRX(Synth)":
                                Item_Count = 16;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX03 Studio SRX(Drum)":
                                Item_Count = 17;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            // SRX04 has only a PCMS entry, index 18.
                            case "SRX04 Symphonique Strings":
                                Item_Count = 18;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            // SRX05 uses 19 for synth tones and 20 for drum tones.
                            case "SRX05 Supreme Dance(Synth)":
                                Item_Count = 19;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX05 Supreme Dance(Drum)":
                                Item_Count = 20;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            // SRX06 uses 21 and 22, SRX07 23 and 24, SRX08 25 and 26, SRX09 27 and
                            // 28, each synth half first.
                            case "SRX06 Complete Orchestra(Synth)":
                                Item_Count = 21;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX06 Complete Orchestra(Drum)":
                                Item_Count = 22;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX07 Ultimate Keys(Synth)":
                                Item_Count = 23;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX07 Ultimate Keys(Drum)":
                                Item_Count = 24;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX08 Platinum Trax(Synth)":
                                Item_Count = 25;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }

                                break;
                            case "SRX08 Platinum Trax(Drum)":
                                Item_Count = 26;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX09 World Collection(Synth)":
                                Item_Count = 27;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX09 World Collection(Drum)":
                                Item_Count = 28;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            // SRX10, SRX11 and SRX12 have only PCMS entries, at 29, 30 and 31.
                            case "SRX10 Big Brass Ensemble":
                                Item_Count = 29;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX11 Complete Piano":
                                Item_Count = 30;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX12 Classic EPs":
                                Item_Count = 31;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            // ExPCM's synth half is index 32 and its drum half is 33, the last
                            // preset index.
                            case "ExPCM HQ GM2 + HQ PCM(Synth)":
                                Item_Count = 32;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "ExPCM HQ GM2 + HQ PCM(Drum)":
                                Item_Count = 33;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                        }
                        break;

                    // The acoustic type searches user bank 34, built-in preset bank 0 and
                    // ExSN1–ExSN5 at 7–11. ExSN6 at 12, an SN-D bank, is not included.
                    case 1: //Acoustic
                        switch (BankListBox.SelectedValue.ToString())
                        {
                            // ALL for this type lists user SN-A tones, then preset SN-A, then each
                            // installed ExSN1–ExSN5 bank in index order.
                            case "ALL":
                                for (int i = 0; i < MainWindow.CategoryNumTable[34].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[34][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[0] + MainWindow.UserToneTable[1][i]);
                                    }
                                }

                                Item_Count = 0;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }

                                for (int j = 7; j < 12; j++)
                                {
                                    if (bank[j])
                                    {
                                        for (int i = 0; i < MainWindow.CategoryNumTable[j].Count(); i++)
                                        {
                                            if (MainWindow.CategoryNumTable[j][i] == CategoryListBox.SelectedIndex)
                                            {
                                                ToneListBox.Items.Add(PresetNumBank[j] +
                                                    MainWindow.PresetToneTable[j][i]);
                                            }
                                        }
                                    }
                                }
                                break;
                            case "User":
                                for (int i = 0; i < MainWindow.CategoryNumTable[34].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[34][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[0] + MainWindow.UserToneTable[1][i]);
                                    }
                                }
                                break;
                            case "Preset":
                                Item_Count = 0;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                            // Under this type the ExSN entry stops at index 11, while the ALL
                            // type's ExSN entry goes on to 12.
                            case "ExSN":
                                for (int j = 7; j < 12; j++)
                                {
                                    if (bank[j])
                                    {
                                        for (int i = 0; i < MainWindow.CategoryNumTable[j].Count(); i++)
                                        {
                                            if (MainWindow.CategoryNumTable[j][i] == CategoryListBox.SelectedIndex)
                                            {
                                                ToneListBox.Items.Add(PresetNumBank[j] +
                                                    MainWindow.PresetToneTable[j][i]);
                                            }
                                        }
                                    }
                                }
                                break;
                            case "ExSN1 Ethnic":
                                Item_Count = 7;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "ExSN2 Wood Winds":
                                Item_Count = 8;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "ExSN3 Session":
                                Item_Count = 9;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "ExSN4 A.Guitar":
                                Item_Count = 10;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "ExSN5 Brass":
                                Item_Count = 11;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                        }
                        break;

                    // The synthesizer type searches only user bank 35 and preset bank 1, matching
                    // the three entries TypeListBox_SelectionChanged offers for it.
                    case 2: //Synthesizer
                        switch (BankListBox.SelectedValue.ToString())
                        {
                            case "ALL":
                                for (int i = 0; i < MainWindow.CategoryNumTable[35].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[35][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[1] + MainWindow.UserToneTable[2][i]);
                                    }
                                }

                                Item_Count = 1;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                            case "User":
                                for (int i = 0; i < MainWindow.CategoryNumTable[35].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[35][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[1] + MainWindow.UserToneTable[2][i]);
                                    }
                                }
                                break;
                            case "Preset":
                                Item_Count = 1;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                        }
                        break;

                    // The SN drum kit type searches user bank 36, preset bank 2 and, when a slot
                    // holds it, ExSN6 at 12.
                    case 3: //SN-Drum Kit
                        switch (BankListBox.SelectedValue.ToString())
                        {
                            case "ALL":
                                for (int i = 0; i < MainWindow.CategoryNumTable[36].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[36][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[2] + MainWindow.UserToneTable[3][i]);
                                    }
                                }
                                Item_Count = 2;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                // ExSN6 joins ALL only when its flag is set by a slot.
                                Item_Count = 12;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "User":
                                for (int i = 0; i < MainWindow.CategoryNumTable[36].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[36][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[2] + MainWindow.UserToneTable[3][i]);
                                    }
                                }
                                break;
                            case "Preset":
                                Item_Count = 2;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                            case "ExSN6 SFX":
                                Item_Count = 12;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                        }
                        break;

                    // The PCM synthesizer type searches user bank 37, preset PCMS bank 3, GM2 bank
                    // 5 and the PCMS halves of installed SRX and ExPCM banks.
                    case 4: //PCM-Synthesizer
                        switch (BankListBox.SelectedValue.ToString())
                        {
                            case "ALL":
                                for (int i = 0; i < MainWindow.CategoryNumTable[37].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[37][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[3] + MainWindow.UserToneTable[4][i]);
                                    }
                                }
                                Item_Count = 3;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                Item_Count = 5;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }

                                // Walks indexes 13–33 and keeps only those listed in sn; the inner
                                // loop is a membership test. Example: j = 14 is not in sn, so
                                // SRX01's drum half is skipped. j = 13 is in sn, and if bank[13]
                                // is true its matching tones are added.
                                for (int j = 13; j < 34; j++)
                                {
                                    for (int i = 0; i < sn.Count(); i++)
                                    {
                                        if (j == sn[i])
                                        {
                                            if (bank[j])
                                            {
                                                for(int k = 0; k < MainWindow.CategoryNumTable[j].Count(); k++)
                                                {
                                                    if (MainWindow.CategoryNumTable[j][k] == CategoryListBox.SelectedIndex)
                                                    {
                                                        ToneListBox.Items.Add(PresetNumBank[j] +
                                                            MainWindow.PresetToneTable[j][k]);
                                                    }
                                                }
                                            }
                                            // sn holds each index once, so no later position could
                                            // match; breaking ends the membership test for this j.
                                            break;
                                        }
                                    }
                                }
                                break;
                            case "User":
                                for (int i = 0; i < MainWindow.CategoryNumTable[37].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[37][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[3] + MainWindow.UserToneTable[4][i]);
                                    }
                                }
                                break;
                            case "Preset":
                                Item_Count = 3;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                            case "GM2":
                                Item_Count = 5;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                            // The same filter, but the loop stops at 31, so ExPCM's synth half at
                            // 32 is left to the ALL and ExPCM entries.
                            case "SRX":
                                for (int j = 13; j < 32; j++)
                                {
                                    for (int i = 0; i < sn.Count(); i++)
                                    {
                                        if (j == sn[i])
                                        {
                                            if (bank[j])
                                            {
                                                for (int k = 0; k < MainWindow.CategoryNumTable[j].Count(); k++)
                                                {
                                                    if (MainWindow.CategoryNumTable[j][k] == CategoryListBox.SelectedIndex)
                                                    {
                                                        ToneListBox.Items.Add(PresetNumBank[j] +
                                                            MainWindow.PresetToneTable[j][k]);
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    }
                                }
                                break;
                            // Each single synth entry reads the expansion's PCMS index, for
                            // example 13 for SRX01 rather than 14.
                            case "SRX01 Dynamic Drum Kits(Synth)":
                                Item_Count = 13;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX02 Concert Piano":
                                Item_Count = 15;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX03 Studio SRX(Synth)":
                                Item_Count = 16;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX04 Symphonique Strings":
                                Item_Count = 18;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX05 Supreme Dance(Synth)":
                                Item_Count = 19;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX06 Complete Orchestra(Synth)":
                                Item_Count = 21;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX07 Ultimate Keys(Synth)":
                                Item_Count = 23;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX08 Platinum Trax(Synth)":
                                Item_Count = 25;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }

                                break;
                            case "SRX09 World Collection(Synth)":
                                Item_Count = 27;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX10 Big Brass Ensemble":
                                Item_Count = 29;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX11 Complete Piano":
                                Item_Count = 30;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX12 Classic EPs":
                                Item_Count = 31;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "ExPCM HQ GM2 + HQ PCM(Synth)":
                                Item_Count = 32;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                        }
                        break;

                    // Type 5 does nothing in this switch; the switch that follows tests the type
                    // again and handles it.
                    case 5: //Drum Kit
                        break;
                }

                // The second dispatch only acts for the drum kit type; for types 0–4 it matches
                // nothing and the method ends.
                switch (TypeListBox.SelectedIndex)
                {
                    case 5: //Drum Kit
                        switch (BankListBox.SelectedValue.ToString())
                        {
                            // ALL for the drum kit type lists user bank 38, preset PCMD bank 4,
                            // GM2 drum bank 6 and the installed expansion drum halves listed in
                            // pcmd from 13 to 33, ExPCM's 33 included.
                            case "ALL":
                                for (int i = 0; i < MainWindow.CategoryNumTable[38].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[38][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[4] + MainWindow.UserToneTable[5][i]);
                                    }
                                }

                                Item_Count = 4;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }

                                Item_Count = 6;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }

                                // The pcmd membership test works like the sn one for the
                                // synthesizer type. j = 13 is skipped and j = 14 is kept if
                                // bank[14] is true.
                                for (int j = 13; j < 34; j++)
                                {
                                    for (int i = 0; i < pcmd.Count(); i++)
                                    {
                                        if (j == pcmd[i])
                                        {
                                            if (bank[j])
                                            {
                                                for (int k = 0; k < MainWindow.CategoryNumTable[j].Count(); k++)
                                                {
                                                    if (MainWindow.CategoryNumTable[j][k] ==
                                                        CategoryListBox.SelectedIndex)
                                                    {
                                                        ToneListBox.Items.Add(PresetNumBank[j] +
                                                            MainWindow.PresetToneTable[j][k]);
                                                    }
                                                }
                                            }

                                            break;
                                        }
                                    }
                                }
                                break;
                            case "User":
                                for (int i = 0; i < MainWindow.CategoryNumTable[38].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[38][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(UserNumBank[4] + MainWindow.UserToneTable[5][i]);
                                    }
                                }
                                break;
                            case "Preset":
                                Item_Count = 4;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }
                                break;
                            case "GM2 Drum Kit":
                                Item_Count = 6;
                                for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                {
                                    if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                    {
                                        ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                            MainWindow.PresetToneTable[Item_Count][i]);
                                    }
                                }

                                break;
                            // The loop stops at 31, so ExPCM's drum half at 33 is left out and
                            // appears only under its own entry or ALL.
                            case "SRX Drum Kit":
                                for (int j = 13; j < 32; j++)
                                {
                                    for (int i = 0; i < pcmd.Count(); i++)
                                    {
                                        if (j == pcmd[i])
                                        {
                                            if (bank[j])
                                            {
                                                for (int k = 0; k < MainWindow.CategoryNumTable[j].Count(); k++)
                                                {
                                                    if (MainWindow.CategoryNumTable[j][k] ==
                                                        CategoryListBox.SelectedIndex)
                                                    {
                                                        ToneListBox.Items.Add(PresetNumBank[j] +
                                                            MainWindow.PresetToneTable[j][k]);
                                                    }
                                                }
                                            }

                                            break;
                                        }
                                    }
                                }
                                break;
                            // Each single drum entry reads the expansion's PCMD index, for example
                            // 14 for SRX01.
                            case "SRX01 Dynamic Drum Kits(Drum)":
                                Item_Count = 14;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX03 Studio SRX(Drum)":
                                Item_Count = 17;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX05 Supreme Dance(Drum)":
                                Item_Count = 20;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX06 Complete Orchestra(Drum)":
                                Item_Count = 22;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX07 Ultimate Keys(Drum)":
                                Item_Count = 24;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX08 Platinum Trax(Drum)":
                                Item_Count = 26;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "SRX09 World Collection(Drum)":
                                Item_Count = 28;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                            case "ExPCM HQ GM2 + HQ PCM(Drum)":
                                Item_Count = 33;
                                if (bank[Item_Count])
                                {
                                    for (int i = 0; i < MainWindow.CategoryNumTable[Item_Count].Count(); i++)
                                    {
                                        if (MainWindow.CategoryNumTable[Item_Count][i] == CategoryListBox.SelectedIndex)
                                        {
                                            ToneListBox.Items.Add(PresetNumBank[Item_Count] +
                                                MainWindow.PresetToneTable[Item_Count][i]);
                                        }
                                    }
                                }
                                break;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// OK hides the window without setting CatSearchCancelFlag; the tone was already applied
        /// through MainWindow.ProgChange when it was selected. Hide, unlike Close, keeps the window
        /// object so it can be shown again.
        /// </summary>
        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Differs from OK only in setting CatSearchCancelFlag before hiding. Nothing here undoes a
        /// ProgChange call already made when a tone was selected.
        /// </summary>
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.CatSearchCancelFlag = true;
            Hide();
        }

        /// <summary>
        /// Applies the selected tone at once. It parses the row built in
        /// BankListBox_SelectionChanged back into a type number, a bank name and a zero-based tone
        /// index. These go to MainWindow.ProgChange along with the zero-based part index, and the
        /// MSB, LSB and PC that MainWindow derives for them are shown. Returns early while
        /// SetupFlag is set, which covers the clear where SelectedItem is null.
        /// </summary>
        private void ToneListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!SetupFlag)
            {
                // A tone is now chosen, which also lets Return confirm in Search_Window_KeyDown.
                OKBtn.IsEnabled = true;

                // Set on every tone selection made outside setup, and never cleared in this class.
                MainWindow.CatSearchPGMChangedFlag = true;

                int tempType = 0;
                string tempBank = "";
                int tempToneNum = 0;
                // Converts the part number shown in the title to the index passed to ProgChange by
                // subtracting one, so part 1 becomes 0.
                int tempPartNum = MainWindow.CatSearchPartNum - 1;

                // The first four characters are the prefix's type code, mapped in the order of
                // UserNumBank and the first five PresetNumBank entries: SN-A 0, SN-S 1, SN-D 2,
                // PCMS 3, PCMD 4.
                switch (ToneListBox.SelectedItem.ToString().Substring(0, 4))
                {
                    case "SN-A": tempType = 0; break;
                    case "SN-S": tempType = 1; break;
                    case "SN-D": tempType = 2; break;
                    case "PCMS": tempType = 3; break;
                    case "PCMD": tempType = 4; break;
                }

                // Characters 7–12 are the six-character bank field, so the case labels keep its
                // padding; "User  " is User followed by two spaces. Expansion fields become the
                // longer "code: title" names that ProgChange, ConvertMSB and ConvertLSB receive. A
                // field matching no case leaves tempBank empty.
                switch (ToneListBox.SelectedItem.ToString().Substring(7, 6))
                {
                    case "User  ": tempBank = "User"; break;
                    case "Preset": tempBank = "Preset"; break;
                    case "GM2   ": tempBank = "GM2"; break;
                    case "SRX01 ": tempBank = "SRX01: Dynamic Drum Kits"; break;
                    case "SRX02 ": tempBank = "SRX02: Concert Piano"; break;
                    case "SRX03 ": tempBank = "SRX03: Studio SRX"; break;
                    case "SRX04 ": tempBank = "SRX04: Symphonique Strings"; break;
                    case "SRX05 ": tempBank = "SRX05: Supreme Dance"; break;
                    case "SRX06 ": tempBank = "SRX06: Complete Orchestra"; break;
                    case "SRX07 ": tempBank = "SRX07: Ultimate Keys"; break;
                    case "SRX08 ": tempBank = "SRX08: Platinum Trax"; break;
                    case "SRX09 ": tempBank = "SRX09: World Collection"; break;
                    case "SRX10 ": tempBank = "SRX10: Big Brass Ensemble"; break;
                    case "SRX11 ": tempBank = "SRX11: Complete Piano"; break;
                    case "SRX12 ": tempBank = "SRX12: Classic EPs"; break;
                    case "ExSN1 ": tempBank = "ExSN1: Ethnic"; break;
                    case "ExSN2 ": tempBank = "ExSN2: Wood Winds"; break;
                    case "ExSN3 ": tempBank = "ExSN3: Session"; break;
                    case "ExSN4 ": tempBank = "ExSN4: A.Guitar"; break;
                    case "ExSN5 ": tempBank = "ExSN5: Brass"; break;
                    case "ExSN6 ": tempBank = "ExSN6: SFX"; break;
                    case "ExPCM ": tempBank = "ExPCM: HQ GM2+HQ PCM"; break;
                }

                // The tone text's first four characters, at offset 16 after the prefix, must parse
                // as an integer, and one is subtracted to make the index zero-based. A row whose
                // tone text begins 0005 gives tempToneNum 4. int.Parse throws FormatException for
                // characters that are not a number.
                tempToneNum = int.Parse(ToneListBox.SelectedItem.ToString().Substring(16, 4)) - 1;

                MainWindow.ProgChange(tempType, tempBank, tempToneNum, tempPartNum);

                // The MSB comes from type and bank, and the LSB from that MSB, the bank and the
                // tone index. Both values are only displayed here.
                int tempMSB = MainWindow.ConvertMSB(tempType, tempBank);
                int tempLSB = MainWindow.ConvertLSB(tempMSB, tempBank, tempToneNum);
                int tempPC;
                // GM2 tones take their program number from MainWindow lookup tables instead of
                // from the index. PCMS tones (type 3) read column 1 of GM2BankProg, and GM2 drum
                // kits read GM2BankDrumProg.
                if (tempBank == "GM2")
                {
                    if (tempType == 3)
                    {
                        tempPC = MainWindow.GM2BankProg[tempToneNum, 1];
                    }
                    else
                    {
                        tempPC = MainWindow.GM2BankDrumProg[tempToneNum];
                    }
                }
                else
                {
                    // Other banks wrap the zero-based index every 128 and show it one-based, so
                    // the result is always 1–128. Index 199 gives 199 % 128 = 71, plus one, PC 72.
                    tempPC = (tempToneNum % 128) + 1;
                }

                ProgChangeInfoText.Text = "MSB=" + tempMSB + " LSB=" + tempLSB + " PC=" + tempPC;
            }
        }

        /// <summary>
        /// Return confirms only while OK is enabled, that is, after a tone has been picked from the
        /// current tone list; otherwise it does nothing. Escape always cancels, the same way
        /// CancelBtn_Click does.
        /// </summary>
        private void Search_Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (OKBtn.IsEnabled)
                {
                    Hide();
                }
            }

            if (e.Key == Key.Escape)
            {
                MainWindow.CatSearchCancelFlag = true;
                Hide();
            }
        }

        /// <summary>
        /// Makes Left and Right move between the four columns. Right becomes a synthetic Tab, so
        /// focus moves to the next control in tab order, and is marked handled so the focused list
        /// does not also act on Right. Left moves focus to the previous element and is not marked
        /// handled.
        /// </summary>
        private void Search_Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Right)
            {
                // Built like the Down key in Search_Window_Loaded but with Tab, so WPF's own tab
                // navigation decides which control comes next.
                KeyEventArgs e2 = new KeyEventArgs(Keyboard.PrimaryDevice, Keyboard.PrimaryDevice.ActiveSource, 0, Key.Tab);
                e2.RoutedEvent = Keyboard.KeyDownEvent;
                InputManager.Current.ProcessInput(e2);
                e.Handled = true;
            }

            if (e.Key == Key.Left)
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                // FocusedElement may be null or an element that is not a UIElement; the as cast
                // and null check skip the move in both cases.
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                    keyboardFocus.MoveFocus(tRequest);
            }
        }

        /// <summary>
        /// Each GotFocus handler highlights its own column heading. GotFocus is a bubbling routed
        /// event, so it also fires when focus lands on an item inside the list.
        /// </summary>
        private void CategoryListBox_GotFocus(object sender, RoutedEventArgs e)
        {
            FocusChange(0);
        }

        private void TypeListBox_GotFocus(object sender, RoutedEventArgs e)
        {
            FocusChange(1);
        }

        private void BankListBox_GotFocus(object sender, RoutedEventArgs e)
        {
            FocusChange(2);
        }

        private void ToneListBox_GotFocus(object sender, RoutedEventArgs e)
        {
            FocusChange(3);
        }

        /// <summary>
        /// Down on the last tone is marked handled, so the ListBox's own Down handling does not run
        /// there; on any other tone Down behaves normally. An empty list gives Count - 1 = -1,
        /// which equals a SelectedIndex of -1, so Down is swallowed there too.
        /// </summary>
        private void ToneListBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Down)
            {
                if(ToneListBox.SelectedIndex == (ToneListBox.Items.Count - 1))
                {
                    e.Handled = true;
                }
            }
        }
    }
}
