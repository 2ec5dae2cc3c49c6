/*
 * Draws a map on MS_Canvas with one 24-pixel square and a two-character label for each of the 17
 * entries of Sav_MS_PartPara, placed from their PartL_R and PartF_B values. The part whose index
 * is in Sav_StudioSetPara.SelectedPart is drawn instead as a lighter marker, and its position
 * comes from MS_PartL_RScrollBar and MS_PartF_BScrollBar rather than the saved array. Every call
 * builds all shapes from scratch, then clears the canvas and adds them in a fixed order, so the
 * marker ends up on top. As with any WPF element work, it has to run on the window's UI thread,
 * after the scrollbars and saved values hold what should be shown.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// All input comes from MainWindow state: the two scrollbars, SelectedPart and
        /// Sav_MS_PartPara, whose indexes 0 to 16 are read directly, so an array with fewer than 17
        /// entries throws IndexOutOfRangeException. Children.Clear runs only after every shape is
        /// built, so an exception in any building step leaves the previous drawing on the canvas
        /// unchanged.
        /// </summary>
        private void MotionalSurroundImageRendering()
        {
            // Fill for the selected marker. A LinearGradientBrush with no StartPoint or EndPoint
            // set runs diagonally from the top-left (Gray) to the bottom-right (White) of the
            // shape's bounds, so the selected square reads lighter than the others.
            var backgroundBrush = new LinearGradientBrush();
            backgroundBrush.GradientStops.Add(new GradientStop(Colors.Gray, 0.0));
            backgroundBrush.GradientStops.Add(new GradientStop(Colors.White, 1.0));

            // One brush instance serves as the Fill of all 17 unselected squares; it runs Black to
            // Gray over the same diagonal, giving them a darker look than the selected marker.
            var 選択画像Brush = new LinearGradientBrush();
            選択画像Brush.GradientStops.Add(new GradientStop(Colors.Black, 0.0));
            選択画像Brush.GradientStops.Add(new GradientStop(Colors.Gray, 1.0));

            // The selected marker gets a white outline while unselected squares get gray, so the
            // two states differ in border as well as fill.
            Path selectPath = new Path
            {
                Stroke = Brushes.White,
                Fill = backgroundBrush,
                StrokeThickness = 1,
            };

            // Position comes from the live scrollbar values, not from Sav_MS_PartPara, so the
            // marker follows the scrollbars even when the saved values differ. Each unit is 3
            // pixels and the 24x24 square is shifted by 12 so its centre sits on the point; Y is
            // measured down from 382, so a larger F_B value moves the square up. Example: L_R 64
            // and F_B 64 give centre (192, 190) and Rect (180, 178, 24, 24).
            RectangleGeometry selectRect = new RectangleGeometry
            {
                Rect = new Rect((MS_PartL_RScrollBar.Value * 3) - 12, 382 - ((MS_PartF_BScrollBar.Value * 3) + 12), 24, 24),
            };

            selectPath.Data = selectRect;

            // One geometry and one Path per entry of Sav_MS_PartPara, 01 to 16 plus EX at index
            // 16; all are built even though the selected one is later left off the canvas.
            RectangleGeometry part_01_rect = new RectangleGeometry();
            RectangleGeometry part_02_rect = new RectangleGeometry();
            RectangleGeometry part_03_rect = new RectangleGeometry();
            RectangleGeometry part_04_rect = new RectangleGeometry();
            RectangleGeometry part_05_rect = new RectangleGeometry();
            RectangleGeometry part_06_rect = new RectangleGeometry();
            RectangleGeometry part_07_rect = new RectangleGeometry();
            RectangleGeometry part_08_rect = new RectangleGeometry();
            RectangleGeometry part_09_rect = new RectangleGeometry();
            RectangleGeometry part_10_rect = new RectangleGeometry();
            RectangleGeometry part_11_rect = new RectangleGeometry();
            RectangleGeometry part_12_rect = new RectangleGeometry();
            RectangleGeometry part_13_rect = new RectangleGeometry();
            RectangleGeometry part_14_rect = new RectangleGeometry();
            RectangleGeometry part_15_rect = new RectangleGeometry();
            RectangleGeometry part_16_rect = new RectangleGeometry();
            RectangleGeometry part_EX_rect = new RectangleGeometry();

            Path part_01_path = new Path();
            Path part_02_path = new Path();
            Path part_03_path = new Path();
            Path part_04_path = new Path();
            Path part_05_path = new Path();
            Path part_06_path = new Path();
            Path part_07_path = new Path();
            Path part_08_path = new Path();
            Path part_09_path = new Path();
            Path part_10_path = new Path();
            Path part_11_path = new Path();
            Path part_12_path = new Path();
            Path part_13_path = new Path();
            Path part_14_path = new Path();
            Path part_15_path = new Path();
            Path part_16_path = new Path();
            Path part_EX_path = new Path();

            // Unselected squares share identical styling: gray 1-pixel outline and the dark
            // gradient fill.
            part_01_path.Stroke = Brushes.Gray;
            part_02_path.Stroke = Brushes.Gray;
            part_03_path.Stroke = Brushes.Gray;
            part_04_path.Stroke = Brushes.Gray;
            part_05_path.Stroke = Brushes.Gray;
            part_06_path.Stroke = Brushes.Gray;
            part_07_path.Stroke = Brushes.Gray;
            part_08_path.Stroke = Brushes.Gray;
            part_09_path.Stroke = Brushes.Gray;
            part_10_path.Stroke = Brushes.Gray;
            part_11_path.Stroke = Brushes.Gray;
            part_12_path.Stroke = Brushes.Gray;
            part_13_path.Stroke = Brushes.Gray;
            part_14_path.Stroke = Brushes.Gray;
            part_15_path.Stroke = Brushes.Gray;
            part_16_path.Stroke = Brushes.Gray;
            part_EX_path.Stroke = Brushes.Gray;

            part_01_path.Fill = 選択画像Brush;
            part_02_path.Fill = 選択画像Brush;
            part_03_path.Fill = 選択画像Brush;
            part_04_path.Fill = 選択画像Brush;
            part_05_path.Fill = 選択画像Brush;
            part_06_path.Fill = 選択画像Brush;
            part_07_path.Fill = 選択画像Brush;
            part_08_path.Fill = 選択画像Brush;
            part_09_path.Fill = 選択画像Brush;
            part_10_path.Fill = 選択画像Brush;
            part_11_path.Fill = 選択画像Brush;
            part_12_path.Fill = 選択画像Brush;
            part_13_path.Fill = 選択画像Brush;
            part_14_path.Fill = 選択画像Brush;
            part_15_path.Fill = 選択画像Brush;
            part_16_path.Fill = 選択画像Brush;
            part_EX_path.Fill = 選択画像Brush;

            part_01_path.StrokeThickness = 1;
            part_02_path.StrokeThickness = 1;
            part_03_path.StrokeThickness = 1;
            part_04_path.StrokeThickness = 1;
            part_05_path.StrokeThickness = 1;
            part_06_path.StrokeThickness = 1;
            part_07_path.StrokeThickness = 1;
            part_08_path.StrokeThickness = 1;
            part_09_path.StrokeThickness = 1;
            part_10_path.StrokeThickness = 1;
            part_11_path.StrokeThickness = 1;
            part_12_path.StrokeThickness = 1;
            part_13_path.StrokeThickness = 1;
            part_14_path.StrokeThickness = 1;
            part_15_path.StrokeThickness = 1;
            part_16_path.StrokeThickness = 1;
            part_EX_path.StrokeThickness = 1;

            // Same mapping as the selected marker but read from the saved parameters: X =
            // PartL_R*3 - 12, Y = 382 - (PartF_B*3 + 12). Example: PartL_R 0 and PartF_B 0 give
            // Rect (-12, 370, 24, 24), a square centred on (0, 382) that extends 12 pixels left of
            // the canvas origin.
            part_01_rect.Rect = new Rect((Sav_MS_PartPara[0].PartL_R * 3)-12, 382-((Sav_MS_PartPara[0].PartF_B * 3) + 12), 24, 24);
            part_02_rect.Rect = new Rect((Sav_MS_PartPara[1].PartL_R * 3)-12, 382-((Sav_MS_PartPara[1].PartF_B * 3) + 12), 24, 24);
            part_03_rect.Rect = new Rect((Sav_MS_PartPara[2].PartL_R * 3)-12, 382-((Sav_MS_PartPara[2].PartF_B * 3) + 12), 24, 24);
            part_04_rect.Rect = new Rect((Sav_MS_PartPara[3].PartL_R * 3)-12, 382-((Sav_MS_PartPara[3].PartF_B * 3) + 12), 24, 24);
            part_05_rect.Rect = new Rect((Sav_MS_PartPara[4].PartL_R * 3)-12, 382-((Sav_MS_PartPara[4].PartF_B * 3) + 12), 24, 24);
            part_06_rect.Rect = new Rect((Sav_MS_PartPara[5].PartL_R * 3)-12, 382-((Sav_MS_PartPara[5].PartF_B * 3) + 12), 24, 24);
            part_07_rect.Rect = new Rect((Sav_MS_PartPara[6].PartL_R * 3)-12, 382-((Sav_MS_PartPara[6].PartF_B * 3) + 12), 24, 24);
            part_08_rect.Rect = new Rect((Sav_MS_PartPara[7].PartL_R * 3)-12, 382-((Sav_MS_PartPara[7].PartF_B * 3) + 12), 24, 24);
            part_09_rect.Rect = new Rect((Sav_MS_PartPara[8].PartL_R * 3)-12, 382-((Sav_MS_PartPara[8].PartF_B * 3) + 12), 24, 24);
            part_10_rect.Rect = new Rect((Sav_MS_PartPara[9].PartL_R * 3)-12, 382-((Sav_MS_PartPara[9].PartF_B * 3) + 12), 24, 24);
            part_11_rect.Rect = new Rect((Sav_MS_PartPara[10].PartL_R * 3)-12, 382-((Sav_MS_PartPara[10].PartF_B * 3) + 12), 24, 24);
            part_12_rect.Rect = new Rect((Sav_MS_PartPara[11].PartL_R * 3)-12, 382-((Sav_MS_PartPara[11].PartF_B * 3) + 12), 24, 24);
            part_13_rect.Rect = new Rect((Sav_MS_PartPara[12].PartL_R * 3)-12, 382-((Sav_MS_PartPara[12].PartF_B * 3) + 12), 24, 24);
            part_14_rect.Rect = new Rect((Sav_MS_PartPara[13].PartL_R * 3)-12, 382-((Sav_MS_PartPara[13].PartF_B * 3) + 12), 24, 24);
            part_15_rect.Rect = new Rect((Sav_MS_PartPara[14].PartL_R * 3)-12, 382-((Sav_MS_PartPara[14].PartF_B * 3) + 12), 24, 24);
            part_16_rect.Rect = new Rect((Sav_MS_PartPara[15].PartL_R * 3)-12, 382-((Sav_MS_PartPara[15].PartF_B * 3) + 12), 24, 24);
            // Index 16 holds the EX entry; indexes 0 to 15 are part numbers 01 to 16 minus one.
            part_EX_rect.Rect = new Rect((Sav_MS_PartPara[16].PartL_R * 3)-12, 382-((Sav_MS_PartPara[16].PartF_B * 3) + 12), 24, 24);

            // Each RectangleGeometry is attached to exactly one Path, so no geometry is shared
            // between squares.
            part_01_path.Data = part_01_rect;
            part_02_path.Data = part_02_rect;
            part_03_path.Data = part_03_rect;
            part_04_path.Data = part_04_rect;
            part_05_path.Data = part_05_rect;
            part_06_path.Data = part_06_rect;
            part_07_path.Data = part_07_rect;
            part_08_path.Data = part_08_rect;
            part_09_path.Data = part_09_rect;
            part_10_path.Data = part_10_rect;
            part_11_path.Data = part_11_rect;
            part_12_path.Data = part_12_rect;
            part_13_path.Data = part_13_rect;
            part_14_path.Data = part_14_rect;
            part_15_path.Data = part_15_rect;
            part_16_path.Data = part_16_rect;
            part_EX_path.Data = part_EX_rect;

            // Label text for the selected marker, derived from SelectedPart by the same
            // index-to-text rule as the fixed labels below.
            string ノンブル = "";
            // Index 16 is the EX part, which shows letters instead of a number.
            if (Sav_StudioSetPara.SelectedPart == 16)
            {
                ノンブル = "EX";
            }
            else
            {
                // Other indexes show as the one-based number padded to two digits: SelectedPart 0
                // gives "01", 9 gives "10", 15 gives "16". Values outside 0 to 15 also take this
                // branch, so the text follows whatever number is stored.
                ノンブル = (Sav_StudioSetPara.SelectedPart + 1).ToString("D2");
            }

            // Text is laid out in Verdana at size 14 with a fixed en-us culture, so label shapes
            // do not vary with the user's locale; the pixelsPerDip argument is the window's
            // current DPI scale.
            FormattedText 数字パス = new FormattedText(ノンブル, CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            // BuildGeometry turns the text into outline geometry so it can be drawn by a Path. The
            // origin is the text's top-left corner, 3 pixels right of and 2 pixels below the
            // square's top-left corner (L_R*3 - 9 against - 12, F_B offset + 10 against + 12),
            // which keeps two characters inside the 24-pixel square. A 1-pixel black stroke over
            // the black fill makes the glyphs slightly bolder than fill alone.
            Path ノンブルPath = new Path
            {
                Stroke = Brushes.Black,
                Fill = Brushes.Black,
                StrokeThickness = 1,
                Data = 数字パス.BuildGeometry(new Point((MS_PartL_RScrollBar.Value * 3) - 9, 382 - ((MS_PartF_BScrollBar.Value * 3) + 10)))
            };

            // Fixed label per part in the same font, size and culture as the selected marker's
            // label; these literal texts must stay in step with the rule used for ノンブル so a part
            // shows the same label whether selected or not.
            FormattedText part_01_noumble = new FormattedText("01", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_02_noumble = new FormattedText("02", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_03_noumble = new FormattedText("03", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_04_noumble = new FormattedText("04", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_05_noumble = new FormattedText("05", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_06_noumble = new FormattedText("06", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_07_noumble = new FormattedText("07", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_08_noumble = new FormattedText("08", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_09_noumble = new FormattedText("09", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_10_noumble = new FormattedText("10", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_11_noumble = new FormattedText("11", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_12_noumble = new FormattedText("12", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_13_noumble = new FormattedText("13", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_14_noumble = new FormattedText("14", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_15_noumble = new FormattedText("15", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_16_noumble = new FormattedText("16", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);
            FormattedText part_EX_noumble = new FormattedText("EX", CultureInfo.GetCultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Verdana"), 14, Brushes.Black, VisualTreeHelper.GetDpi(this).DpiScaleX);

            // Paths that carry each label's geometry; like the squares, all 17 are built and the
            // selected one is dropped when adding to the canvas.
            Path part_01_noumblePath = new Path();
            Path part_02_noumblePath = new Path();
            Path part_03_noumblePath = new Path();
            Path part_04_noumblePath = new Path();
            Path part_05_noumblePath = new Path();
            Path part_06_noumblePath = new Path();
            Path part_07_noumblePath = new Path();
            Path part_08_noumblePath = new Path();
            Path part_09_noumblePath = new Path();
            Path part_10_noumblePath = new Path();
            Path part_11_noumblePath = new Path();
            Path part_12_noumblePath = new Path();
            Path part_13_noumblePath = new Path();
            Path part_14_noumblePath = new Path();
            Path part_15_noumblePath = new Path();
            Path part_16_noumblePath = new Path();
            Path part_EX_noumblePath = new Path();

            // Black stroke and fill, matching the selected marker's label.
            part_01_noumblePath.Stroke = Brushes.Black;
            part_02_noumblePath.Stroke = Brushes.Black;
            part_03_noumblePath.Stroke = Brushes.Black;
            part_04_noumblePath.Stroke = Brushes.Black;
            part_05_noumblePath.Stroke = Brushes.Black;
            part_06_noumblePath.Stroke = Brushes.Black;
            part_07_noumblePath.Stroke = Brushes.Black;
            part_08_noumblePath.Stroke = Brushes.Black;
            part_09_noumblePath.Stroke = Brushes.Black;
            part_10_noumblePath.Stroke = Brushes.Black;
            part_11_noumblePath.Stroke = Brushes.Black;
            part_12_noumblePath.Stroke = Brushes.Black;
            part_13_noumblePath.Stroke = Brushes.Black;
            part_14_noumblePath.Stroke = Brushes.Black;
            part_15_noumblePath.Stroke = Brushes.Black;
            part_16_noumblePath.Stroke = Brushes.Black;
            part_EX_noumblePath.Stroke = Brushes.Black;

            part_01_noumblePath.Fill = Brushes.Black;
            part_02_noumblePath.Fill = Brushes.Black;
            part_03_noumblePath.Fill = Brushes.Black;
            part_04_noumblePath.Fill = Brushes.Black;
            part_05_noumblePath.Fill = Brushes.Black;
            part_06_noumblePath.Fill = Brushes.Black;
            part_07_noumblePath.Fill = Brushes.Black;
            part_08_noumblePath.Fill = Brushes.Black;
            part_09_noumblePath.Fill = Brushes.Black;
            part_10_noumblePath.Fill = Brushes.Black;
            part_11_noumblePath.Fill = Brushes.Black;
            part_12_noumblePath.Fill = Brushes.Black;
            part_13_noumblePath.Fill = Brushes.Black;
            part_14_noumblePath.Fill = Brushes.Black;
            part_15_noumblePath.Fill = Brushes.Black;
            part_16_noumblePath.Fill = Brushes.Black;
            part_EX_noumblePath.Fill = Brushes.Black;

            part_01_noumblePath.StrokeThickness = 1;
            part_02_noumblePath.StrokeThickness = 1;
            part_03_noumblePath.StrokeThickness = 1;
            part_04_noumblePath.StrokeThickness = 1;
            part_05_noumblePath.StrokeThickness = 1;
            part_06_noumblePath.StrokeThickness = 1;
            part_07_noumblePath.StrokeThickness = 1;
            part_08_noumblePath.StrokeThickness = 1;
            part_09_noumblePath.StrokeThickness = 1;
            part_10_noumblePath.StrokeThickness = 1;
            part_11_noumblePath.StrokeThickness = 1;
            part_12_noumblePath.StrokeThickness = 1;
            part_13_noumblePath.StrokeThickness = 1;
            part_14_noumblePath.StrokeThickness = 1;
            part_15_noumblePath.StrokeThickness = 1;
            part_16_noumblePath.StrokeThickness = 1;
            part_EX_noumblePath.StrokeThickness = 1;

            // Label origins use the same 3-pixel scale as the squares with offsets -9 and +10, so
            // each label moves with its square. Example: PartL_R 10 and PartF_B 20 give square
            // Rect (18, 310, 24, 24) and label origin (21, 312).
            part_01_noumblePath.Data = part_01_noumble.BuildGeometry(new Point((Sav_MS_PartPara[0].PartL_R * 3)-9, 382-((Sav_MS_PartPara[0].PartF_B * 3) + 10)));
            part_02_noumblePath.Data = part_02_noumble.BuildGeometry(new Point((Sav_MS_PartPara[1].PartL_R * 3)-9, 382-((Sav_MS_PartPara[1].PartF_B * 3) + 10)));
            part_03_noumblePath.Data = part_03_noumble.BuildGeometry(new Point((Sav_MS_PartPara[2].PartL_R * 3)-9, 382-((Sav_MS_PartPara[2].PartF_B * 3) + 10)));
            part_04_noumblePath.Data = part_04_noumble.BuildGeometry(new Point((Sav_MS_PartPara[3].PartL_R * 3)-9, 382-((Sav_MS_PartPara[3].PartF_B * 3) + 10)));
            part_05_noumblePath.Data = part_05_noumble.BuildGeometry(new Point((Sav_MS_PartPara[4].PartL_R * 3)-9, 382-((Sav_MS_PartPara[4].PartF_B * 3) + 10)));
            part_06_noumblePath.Data = part_06_noumble.BuildGeometry(new Point((Sav_MS_PartPara[5].PartL_R * 3)-9, 382-((Sav_MS_PartPara[5].PartF_B * 3) + 10)));
            part_07_noumblePath.Data = part_07_noumble.BuildGeometry(new Point((Sav_MS_PartPara[6].PartL_R * 3)-9, 382-((Sav_MS_PartPara[6].PartF_B * 3) + 10)));
            part_08_noumblePath.Data = part_08_noumble.BuildGeometry(new Point((Sav_MS_PartPara[7].PartL_R * 3)-9, 382-((Sav_MS_PartPara[7].PartF_B * 3) + 10)));
            part_09_noumblePath.Data = part_09_noumble.BuildGeometry(new Point((Sav_MS_PartPara[8].PartL_R * 3)-9, 382-((Sav_MS_PartPara[8].PartF_B * 3) + 10)));
            part_10_noumblePath.Data = part_10_noumble.BuildGeometry(new Point((Sav_MS_PartPara[9].PartL_R * 3)-9, 382-((Sav_MS_PartPara[9].PartF_B * 3) + 10)));
            part_11_noumblePath.Data = part_11_noumble.BuildGeometry(new Point((Sav_MS_PartPara[10].PartL_R * 3)-9, 382-((Sav_MS_PartPara[10].PartF_B * 3) + 10)));
            part_12_noumblePath.Data = part_12_noumble.BuildGeometry(new Point((Sav_MS_PartPara[11].PartL_R * 3)-9, 382-((Sav_MS_PartPara[11].PartF_B * 3) + 10)));
            part_13_noumblePath.Data = part_13_noumble.BuildGeometry(new Point((Sav_MS_PartPara[12].PartL_R * 3)-9, 382-((Sav_MS_PartPara[12].PartF_B * 3) + 10)));
            part_14_noumblePath.Data = part_14_noumble.BuildGeometry(new Point((Sav_MS_PartPara[13].PartL_R * 3)-9, 382-((Sav_MS_PartPara[13].PartF_B * 3) + 10)));
            part_15_noumblePath.Data = part_15_noumble.BuildGeometry(new Point((Sav_MS_PartPara[14].PartL_R * 3)-9, 382-((Sav_MS_PartPara[14].PartF_B * 3) + 10)));
            part_16_noumblePath.Data = part_16_noumble.BuildGeometry(new Point((Sav_MS_PartPara[15].PartL_R * 3)-9, 382-((Sav_MS_PartPara[15].PartF_B * 3) + 10)));
            part_EX_noumblePath.Data = part_EX_noumble.BuildGeometry(new Point((Sav_MS_PartPara[16].PartL_R * 3)-9, 382-((Sav_MS_PartPara[16].PartF_B * 3) + 10)));

            // Removes everything drawn by the previous call, so repeated calls do not stack
            // shapes; only objects built in this call remain.
            MS_Canvas.Children.Clear();

            // Canvas children later in the collection draw over earlier ones. Parts are added from
            // EX down to 01, so where squares overlap a lower part number is on top, and each
            // label follows its own square so it covers that square but can be covered by the next
            // part's square. Each check skips the unselected copy of the selected part, so that
            // part is not drawn twice.
            if (Sav_StudioSetPara.SelectedPart != 16)
            {
                MS_Canvas.Children.Add(part_EX_path);
                MS_Canvas.Children.Add(part_EX_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 15)
            {
                MS_Canvas.Children.Add(part_16_path);
                MS_Canvas.Children.Add(part_16_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 14)
            {
                MS_Canvas.Children.Add(part_15_path);
                MS_Canvas.Children.Add(part_15_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 13)
            {
                MS_Canvas.Children.Add(part_14_path);
                MS_Canvas.Children.Add(part_14_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 12)
            {
                MS_Canvas.Children.Add(part_13_path);
                MS_Canvas.Children.Add(part_13_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 11)
            {
                MS_Canvas.Children.Add(part_12_path);
                MS_Canvas.Children.Add(part_12_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 10)
            {
                MS_Canvas.Children.Add(part_11_path);
                MS_Canvas.Children.Add(part_11_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 9)
            {
                MS_Canvas.Children.Add(part_10_path);
                MS_Canvas.Children.Add(part_10_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 8)
            {
                MS_Canvas.Children.Add(part_09_path);
                MS_Canvas.Children.Add(part_09_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 7)
            {
                MS_Canvas.Children.Add(part_08_path);
                MS_Canvas.Children.Add(part_08_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 6)
            {
                MS_Canvas.Children.Add(part_07_path);
                MS_Canvas.Children.Add(part_07_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 5)
            {
                MS_Canvas.Children.Add(part_06_path);
                MS_Canvas.Children.Add(part_06_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 4)
            {
                MS_Canvas.Children.Add(part_05_path);
                MS_Canvas.Children.Add(part_05_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 3)
            {
                MS_Canvas.Children.Add(part_04_path);
                MS_Canvas.Children.Add(part_04_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 2)
            {
                MS_Canvas.Children.Add(part_03_path);
                MS_Canvas.Children.Add(part_03_noumblePath);
            }
            if (Sav_StudioSetPara.SelectedPart != 1)
            {
                MS_Canvas.Children.Add(part_02_path);
                MS_Canvas.Children.Add(part_02_noumblePath);
            }
            // If SelectedPart is outside 0 to 16, no check skips anything and all 17 unselected
            // squares are drawn, together with the marker added below.
            if (Sav_StudioSetPara.SelectedPart != 0)
            {
                MS_Canvas.Children.Add(part_01_path);
                MS_Canvas.Children.Add(part_01_noumblePath);
            }

            // The selected marker and its label are added last, so they draw over every other part
            // wherever they overlap.
            MS_Canvas.Children.Add(selectPath);
            // Added after selectPath so the text sits on top of the marker's light fill.
            MS_Canvas.Children.Add(ノンブルPath);
        }
    }
}
