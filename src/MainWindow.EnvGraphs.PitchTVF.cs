/*
 * Draws preview pictures of a pitch envelope and a TVF envelope onto WPF canvases, using the
 * current values of their scrollbars. Each method takes a selector, reads the matching set of nine
 * scrollbars (four times and five levels) and clears the matching canvas. It then scales those
 * values into pixels, builds new shapes and adds them to that canvas. The pitch picture plots
 * levels above and below a centre line, while the TVF picture plots levels upward from a bottom
 * baseline as a filled polygon. Both use the same horizontal layout: a 4-pixel left margin, each
 * time divided by 3, and a fixed 14-pixel flat run at level 3 before the last segment. Nothing is
 * kept between calls, so each call rebuilds its picture from scratch.
 */
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Net;
using System.Windows.Controls;
using System.Windows.Media.Effects;

using Clipboard = System.Windows.Clipboard;
using System.Windows.Media.TextFormatting;
using System.Windows.Shapes;

using Path = System.Windows.Shapes.Path;
using Point = System.Windows.Point;

namespace Integra_7Editor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Redraws one pitch envelope picture. Partial 0 to 3 selects the PCMS canvas and
        /// scrollbars numbered 1 to 4, and 9 selects the single PCMD set. The result is five white
        /// segments joining the six breakpoints, a gray zero line, and gray vertical guides from
        /// that line to each breakpoint.
        /// </summary>
        void PCM_PitchEnvImageRendering(int Partial)
        {
            // エンベロープの画像
            double P_time1 = 0, P_time2 = 0, P_time3 = 0, P_time4 = 0, P_level0 = 0, P_level1 = 0, P_level2 = 0, P_level3 = 0, P_level4 = 0;
            // Width in pixels of the flat run held at level 3, between the end of time 3 and the
            // start of time 4. No scrollbar controls it, so this run always has the same width.
            double W = 14;
            // Y pixel of the zero-pitch line. Levels are subtracted from it because WPF y grows
            // downward. A level of +50 lands at y 1 and a level of -50 lands at y 101.
            double OriginY = 51;
            // Used only as the right end of the gray zero line. The envelope itself can end short
            // of this point or run past it, depending on the four times.
            double MaxX = 187;

            // Any Partial other than 0, 1, 2, 3 or 9 matches no case. Then no canvas is cleared,
            // all values stay 0, and the shapes built below are never added, so the call has no
            // visible effect.
            switch (Partial)
            {
                case 0:
                    // Clearing first stops shapes from earlier calls piling up, because every call
                    // adds a whole new set of children.
                    PCMS_PitchEnv1Canvas.Children.Clear();
                    // Times are scaled by one third into pixel widths. For example, a scrollbar
                    // value of 90 gives 30 pixels and 127 gives about 42.3 pixels.
                    P_time1 = PCMS_PitchEnvTime1_1ScrollBar.Value / 3;
                    P_time2 = PCMS_PitchEnvTime2_1ScrollBar.Value / 3;
                    P_time3 = PCMS_PitchEnvTime3_1ScrollBar.Value / 3;
                    P_time4 = PCMS_PitchEnvTime4_1ScrollBar.Value / 3;
                    // Levels are centred on 63 and scaled so that 63 steps equal 50 pixels. For
                    // example, 0 gives -50, 63 gives 0, 126 gives +50 and 127 gives about +50.8,
                    // which is about y 0.2 on screen.
                    P_level0 = (PCMS_PitchEnvLvl0_1ScrollBar.Value - 63) * 50 / 63;
                    P_level1 = (PCMS_PitchEnvLvl1_1ScrollBar.Value - 63) * 50 / 63;
                    P_level2 = (PCMS_PitchEnvLvl2_1ScrollBar.Value - 63) * 50 / 63;
                    P_level3 = (PCMS_PitchEnvLvl3_1ScrollBar.Value - 63) * 50 / 63;
                    P_level4 = (PCMS_PitchEnvLvl4_1ScrollBar.Value - 63) * 50 / 63;
                    break;
                case 1:
                    PCMS_PitchEnv2Canvas.Children.Clear();
                    P_time1 = PCMS_PitchEnvTime1_2ScrollBar.Value / 3;
                    P_time2 = PCMS_PitchEnvTime2_2ScrollBar.Value / 3;
                    P_time3 = PCMS_PitchEnvTime3_2ScrollBar.Value / 3;
                    P_time4 = PCMS_PitchEnvTime4_2ScrollBar.Value / 3;
                    P_level0 = (PCMS_PitchEnvLvl0_2ScrollBar.Value - 63) * 50 / 63;
                    P_level1 = (PCMS_PitchEnvLvl1_2ScrollBar.Value - 63) * 50 / 63;
                    P_level2 = (PCMS_PitchEnvLvl2_2ScrollBar.Value - 63) * 50 / 63;
                    P_level3 = (PCMS_PitchEnvLvl3_2ScrollBar.Value - 63) * 50 / 63;
                    P_level4 = (PCMS_PitchEnvLvl4_2ScrollBar.Value - 63) * 50 / 63;
                    break;
                case 2:
                    PCMS_PitchEnv3Canvas.Children.Clear();
                    P_time1 = PCMS_PitchEnvTime1_3ScrollBar.Value / 3;
                    P_time2 = PCMS_PitchEnvTime2_3ScrollBar.Value / 3;
                    P_time3 = PCMS_PitchEnvTime3_3ScrollBar.Value / 3;
                    P_time4 = PCMS_PitchEnvTime4_3ScrollBar.Value / 3;
                    P_level0 = (PCMS_PitchEnvLvl0_3ScrollBar.Value - 63) * 50 / 63;
                    P_level1 = (PCMS_PitchEnvLvl1_3ScrollBar.Value - 63) * 50 / 63;
                    P_level2 = (PCMS_PitchEnvLvl2_3ScrollBar.Value - 63) * 50 / 63;
                    P_level3 = (PCMS_PitchEnvLvl3_3ScrollBar.Value - 63) * 50 / 63;
                    P_level4 = (PCMS_PitchEnvLvl4_3ScrollBar.Value - 63) * 50 / 63;
                    break;
                case 3:
                    PCMS_PitchEnv4Canvas.Children.Clear();
                    P_time1 = PCMS_PitchEnvTime1_4ScrollBar.Value / 3;
                    P_time2 = PCMS_PitchEnvTime2_4ScrollBar.Value / 3;
                    P_time3 = PCMS_PitchEnvTime3_4ScrollBar.Value / 3;
                    P_time4 = PCMS_PitchEnvTime4_4ScrollBar.Value / 3;
                    P_level0 = (PCMS_PitchEnvLvl0_4ScrollBar.Value - 63) * 50 / 63;
                    P_level1 = (PCMS_PitchEnvLvl1_4ScrollBar.Value - 63) * 50 / 63;
                    P_level2 = (PCMS_PitchEnvLvl2_4ScrollBar.Value - 63) * 50 / 63;
                    P_level3 = (PCMS_PitchEnvLvl3_4ScrollBar.Value - 63) * 50 / 63;
                    P_level4 = (PCMS_PitchEnvLvl4_4ScrollBar.Value - 63) * 50 / 63;
                    break;
                case 9:
                    PCMD_PitchEnvCanvas.Children.Clear();
                    P_time1 = PCMD_PitchEnvTime1ScrollBar.Value / 3;
                    P_time2 = PCMD_PitchEnvTime2ScrollBar.Value / 3;
                    P_time3 = PCMD_PitchEnvTime3ScrollBar.Value / 3;
                    P_time4 = PCMD_PitchEnvTime4ScrollBar.Value / 3;
                    P_level0 = (PCMD_PitchEnvLvl0ScrollBar.Value - 63) * 50 / 63;
                    P_level1 = (PCMD_PitchEnvLvl1ScrollBar.Value - 63) * 50 / 63;
                    P_level2 = (PCMD_PitchEnvLvl2ScrollBar.Value - 63) * 50 / 63;
                    P_level3 = (PCMD_PitchEnvLvl3ScrollBar.Value - 63) * 50 / 63;
                    P_level4 = (PCMD_PitchEnvLvl4ScrollBar.Value - 63) * 50 / 63;
                    break;
            }

            //0値ライン部線の定義
            LineGeometry GeometryP0 = new LineGeometry();
            // The gray zero line runs the full width from x 0 to MaxX at OriginY. It is wider than
            // the envelope's 4-pixel left margin.
            GeometryP0.StartPoint = new Point(0, OriginY);
            GeometryP0.EndPoint = new Point(MaxX, OriginY);
            Path PathP0 = new Path();
            PathP0.Stroke = Brushes.Gray;
            PathP0.StrokeThickness = 2;
            PathP0.Data = GeometryP0;

            //Pitch Envラインの定義
            LineGeometry GeometryP = new LineGeometry();
            LineGeometry GeometryP1 = new LineGeometry();
            LineGeometry GeometryP2 = new LineGeometry();
            LineGeometry GeometryP3 = new LineGeometry();
            LineGeometry GeometryP4 = new LineGeometry();

            // Each guide runs from the zero line to its breakpoint's level. A negative level
            // therefore draws the guide downward, below the line.
            LineGeometry GeometryP5 = new LineGeometry();
            LineGeometry GeometryP6 = new LineGeometry();
            LineGeometry GeometryP7 = new LineGeometry();
            LineGeometry GeometryP8 = new LineGeometry();
            LineGeometry GeometryP9 = new LineGeometry();
            LineGeometry GeometryP10 = new LineGeometry();

            // X positions are running sums of the scaled times plus the 4-pixel margin. For
            // example, with times of 30, 20 and 10 pixels, the breakpoints sit at x 4, 34, 54 and
            // 64, the flat run ends at 78, and time 4 adds to that.
            GeometryP.StartPoint = new Point(0 + 4, OriginY - P_level0);
            GeometryP.EndPoint = new Point(0 + P_time1 + 4, OriginY - P_level1);
            GeometryP1.StartPoint = new Point(0 + P_time1 + 4, OriginY - P_level1);
            GeometryP1.EndPoint = new Point(0 + P_time1 + P_time2 + 4, OriginY - P_level2);
            GeometryP2.StartPoint = new Point(0 + P_time1 + P_time2 + 4, OriginY - P_level2);
            GeometryP2.EndPoint = new Point(0 + P_time1 + P_time2 + P_time3 + 4, OriginY - P_level3);
            GeometryP3.StartPoint = new Point(0 + P_time1 + P_time2 + P_time3 + 4, OriginY - P_level3);
            // This segment keeps the same y at both ends, so it is the horizontal flat run W
            // pixels wide at level 3.
            GeometryP3.EndPoint = new Point(0 + P_time1 + P_time2 + P_time3 + W + 4, OriginY - P_level3);
            GeometryP4.StartPoint = new Point(0 + P_time1 + P_time2 + P_time3 + W + 4, OriginY - P_level3);
            // The last segment starts after the flat run, not at the end of time 3. For example,
            // if all four scrollbars are 127, it ends at about 4 + 169.3 + 14 = 187.3, just past
            // MaxX.
            GeometryP4.EndPoint = new Point(0 + P_time1 + P_time2 + P_time3 + W + P_time4 + 4, OriginY - P_level4);
            // The first guide sits at the left margin and shows the starting level (level 0),
            // which has no time before it.
            GeometryP5.StartPoint = new Point(0 + 4, OriginY);
            GeometryP5.EndPoint = new Point(0 + 4, OriginY - P_level0);
            GeometryP6.StartPoint = new Point(0 + P_time1 + 4, OriginY);
            GeometryP6.EndPoint = new Point(0 + P_time1 + 4, OriginY - P_level1);
            GeometryP7.StartPoint = new Point(0 + P_time1 + P_time2 + 4, OriginY);
            GeometryP7.EndPoint = new Point(0 + P_time1 + P_time2 + 4, OriginY - P_level2);
            GeometryP8.StartPoint = new Point(0 + P_time1 + P_time2 + P_time3 + 4, OriginY);
            GeometryP8.EndPoint = new Point(0 + P_time1 + P_time2 + P_time3 + 4, OriginY - P_level3);
            // Guides P8 and P9 both reach level 3, one at each end of the flat run, so they frame
            // it.
            GeometryP9.StartPoint = new Point(0 + P_time1 + P_time2 + P_time3 + W + 4, OriginY);
            GeometryP9.EndPoint = new Point(0 + P_time1 + P_time2 + P_time3 + W + 4, OriginY - P_level3);
            GeometryP10.StartPoint = new Point(0 + P_time1 + P_time2 + P_time3 + W + P_time4 + 4, OriginY);
            GeometryP10.EndPoint = new Point(0 + P_time1 + P_time2 + P_time3 + W + P_time4 + 4, OriginY - P_level4);

            // Each geometry gets its own Path, because a Path shows exactly one Data geometry with
            // its own stroke settings.
            Path PathP = new Path();
            Path PathP1 = new Path();
            Path PathP2 = new Path();
            Path PathP3 = new Path();
            Path PathP4 = new Path();
            Path PathP5 = new Path();
            Path PathP6 = new Path();
            Path PathP7 = new Path();
            Path PathP8 = new Path();
            Path PathP9 = new Path();
            Path PathP10 = new Path();
            // The envelope segments are white and 2 pixels thick, while the guides below are gray
            // and 1 pixel thick, so the envelope stands out over the grid.
            PathP.Stroke = Brushes.White;
            PathP1.Stroke = Brushes.White;
            PathP2.Stroke = Brushes.White;
            PathP3.Stroke = Brushes.White;
            PathP4.Stroke = Brushes.White;
            PathP5.Stroke = Brushes.Gray;
            PathP6.Stroke = Brushes.Gray;
            PathP7.Stroke = Brushes.Gray;
            PathP8.Stroke = Brushes.Gray;
            PathP9.Stroke = Brushes.Gray;
            PathP10.Stroke = Brushes.Gray;
            PathP.StrokeThickness = 2;
            PathP1.StrokeThickness = 2;
            PathP2.StrokeThickness = 2;
            PathP3.StrokeThickness = 2;
            PathP4.StrokeThickness = 2;
            PathP5.StrokeThickness = 1;
            PathP6.StrokeThickness = 1;
            PathP7.StrokeThickness = 1;
            PathP8.StrokeThickness = 1;
            PathP9.StrokeThickness = 1;
            PathP10.StrokeThickness = 1;
            PathP.Data = GeometryP;
            PathP1.Data = GeometryP1;
            PathP2.Data = GeometryP2;
            PathP3.Data = GeometryP3;
            PathP4.Data = GeometryP4;
            PathP5.Data = GeometryP5;
            PathP6.Data = GeometryP6;
            PathP7.Data = GeometryP7;
            PathP8.Data = GeometryP8;
            PathP9.Data = GeometryP9;
            PathP10.Data = GeometryP10;

            // The same Partial switch picks the canvas again. It must stay in step with the first
            // switch, or the values read from one set of scrollbars would be drawn on another
            // canvas.
            switch (Partial)
            {
                case 0:
                    // Gray shapes go in first and white segments last. A Canvas draws later
                    // children over earlier ones when none set a ZIndex, so the envelope appears
                    // on top of the zero line and the guides.
                    PCMS_PitchEnv1Canvas.Children.Add(PathP0);
                    PCMS_PitchEnv1Canvas.Children.Add(PathP5);
                    PCMS_PitchEnv1Canvas.Children.Add(PathP6);
                    PCMS_PitchEnv1Canvas.Children.Add(PathP7);
                    PCMS_PitchEnv1Canvas.Children.Add(PathP8);
                    PCMS_PitchEnv1Canvas.Children.Add(PathP9);
                    PCMS_PitchEnv1Canvas.Children.Add(PathP10);
                    PCMS_PitchEnv1Canvas.Children.Add(PathP);
                    PCMS_PitchEnv1Canvas.Children.Add(PathP1);
                    PCMS_PitchEnv1Canvas.Children.Add(PathP2);
                    PCMS_PitchEnv1Canvas.Children.Add(PathP3);
                    PCMS_PitchEnv1Canvas.Children.Add(PathP4);
                    break;
                case 1:
                    PCMS_PitchEnv2Canvas.Children.Add(PathP0);
                    PCMS_PitchEnv2Canvas.Children.Add(PathP5);
                    PCMS_PitchEnv2Canvas.Children.Add(PathP6);
                    PCMS_PitchEnv2Canvas.Children.Add(PathP7);
                    PCMS_PitchEnv2Canvas.Children.Add(PathP8);
                    PCMS_PitchEnv2Canvas.Children.Add(PathP9);
                    PCMS_PitchEnv2Canvas.Children.Add(PathP10);
                    PCMS_PitchEnv2Canvas.Children.Add(PathP);
                    PCMS_PitchEnv2Canvas.Children.Add(PathP1);
                    PCMS_PitchEnv2Canvas.Children.Add(PathP2);
                    PCMS_PitchEnv2Canvas.Children.Add(PathP3);
                    PCMS_PitchEnv2Canvas.Children.Add(PathP4);
                    break;
                case 2:
                    PCMS_PitchEnv3Canvas.Children.Add(PathP0);
                    PCMS_PitchEnv3Canvas.Children.Add(PathP5);
                    PCMS_PitchEnv3Canvas.Children.Add(PathP6);
                    PCMS_PitchEnv3Canvas.Children.Add(PathP7);
                    PCMS_PitchEnv3Canvas.Children.Add(PathP8);
                    PCMS_PitchEnv3Canvas.Children.Add(PathP9);
                    PCMS_PitchEnv3Canvas.Children.Add(PathP10);
                    PCMS_PitchEnv3Canvas.Children.Add(PathP);
                    PCMS_PitchEnv3Canvas.Children.Add(PathP1);
                    PCMS_PitchEnv3Canvas.Children.Add(PathP2);
                    PCMS_PitchEnv3Canvas.Children.Add(PathP3);
                    PCMS_PitchEnv3Canvas.Children.Add(PathP4);
                    break;
                case 3:
                    PCMS_PitchEnv4Canvas.Children.Add(PathP0);
                    PCMS_PitchEnv4Canvas.Children.Add(PathP5);
                    PCMS_PitchEnv4Canvas.Children.Add(PathP6);
                    PCMS_PitchEnv4Canvas.Children.Add(PathP7);
                    PCMS_PitchEnv4Canvas.Children.Add(PathP8);
                    PCMS_PitchEnv4Canvas.Children.Add(PathP9);
                    PCMS_PitchEnv4Canvas.Children.Add(PathP10);
                    PCMS_PitchEnv4Canvas.Children.Add(PathP);
                    PCMS_PitchEnv4Canvas.Children.Add(PathP1);
                    PCMS_PitchEnv4Canvas.Children.Add(PathP2);
                    PCMS_PitchEnv4Canvas.Children.Add(PathP3);
                    PCMS_PitchEnv4Canvas.Children.Add(PathP4);
                    break;
                case 9:
                    PCMD_PitchEnvCanvas.Children.Add(PathP0);
                    PCMD_PitchEnvCanvas.Children.Add(PathP5);
                    PCMD_PitchEnvCanvas.Children.Add(PathP6);
                    PCMD_PitchEnvCanvas.Children.Add(PathP7);
                    PCMD_PitchEnvCanvas.Children.Add(PathP8);
                    PCMD_PitchEnvCanvas.Children.Add(PathP9);
                    PCMD_PitchEnvCanvas.Children.Add(PathP10);
                    PCMD_PitchEnvCanvas.Children.Add(PathP);
                    PCMD_PitchEnvCanvas.Children.Add(PathP1);
                    PCMD_PitchEnvCanvas.Children.Add(PathP2);
                    PCMD_PitchEnvCanvas.Children.Add(PathP3);
                    PCMD_PitchEnvCanvas.Children.Add(PathP4);
                    break;
            }

        }


        /// <summary>
        /// Redraws one TVF envelope picture, using the same Partial selection and canvas rules as
        /// the pitch method. The shape is drawn as a filled polygon between the envelope and the
        /// bottom baseline, with thin white verticals at the inner breakpoints.
        /// </summary>
        void PCM_TVFEnvImageRendering(int Partial)
        {
            // エンベロープの画像
            double P_time1 = 0, P_time2 = 0, P_time3 = 0, P_time4 = 0, P_level0 = 0, P_level1 = 0, P_level2 = 0, P_level3 = 0, P_level4 = 0;
            // Same fixed 14-pixel flat run at level 3 as in the pitch picture, so both pictures
            // share the same horizontal layout for equal times.
            double W = 14;
            // Here OriginY is the bottom baseline, not a centre line, because these levels are
            // never negative. A level of 0 sits on the baseline at y 82.
            double OriginY = 82;

            // As in the pitch method, a Partial value outside 0 to 3 and 9 leaves every canvas
            // unchanged.
            switch (Partial)
            {
                case 0:
                    // Clearing first removes the polygon and lines from the last call before new
                    // ones are added.
                    PCMS_TVFEnv1Canvas.Children.Clear();
                    P_time1 = PCMS_TVFEnvTime1_1ScrollBar.Value / 3;
                    P_time2 = PCMS_TVFEnvTime2_1ScrollBar.Value / 3;
                    P_time3 = PCMS_TVFEnvTime3_1ScrollBar.Value / 3;
                    P_time4 = PCMS_TVFEnvTime4_1ScrollBar.Value / 3;
                    // Levels scale from 0 to 127 onto 0 to 82 pixels, so the full range fills the
                    // height above the baseline. For example, 127 gives 82 (y 0, the top) and 64
                    // gives about 41.3 (y about 40.7).
                    P_level0 = PCMS_TVFEnvLvl0_1ScrollBar.Value * 82 / 127;
                    P_level1 = PCMS_TVFEnvLvl1_1ScrollBar.Value * 82 / 127;
                    P_level2 = PCMS_TVFEnvLvl2_1ScrollBar.Value * 82 / 127;
                    P_level3 = PCMS_TVFEnvLvl3_1ScrollBar.Value * 82 / 127;
                    P_level4 = PCMS_TVFEnvLvl4_1ScrollBar.Value * 82 / 127;
                    break;
                case 1:
                    PCMS_TVFEnv2Canvas.Children.Clear();
                    P_time1 = PCMS_TVFEnvTime1_2ScrollBar.Value / 3;
                    P_time2 = PCMS_TVFEnvTime2_2ScrollBar.Value / 3;
                    P_time3 = PCMS_TVFEnvTime3_2ScrollBar.Value / 3;
                    P_time4 = PCMS_TVFEnvTime4_2ScrollBar.Value / 3;
                    P_level0 = PCMS_TVFEnvLvl0_2ScrollBar.Value * 82 / 127;
                    P_level1 = PCMS_TVFEnvLvl1_2ScrollBar.Value * 82 / 127;
                    P_level2 = PCMS_TVFEnvLvl2_2ScrollBar.Value * 82 / 127;
                    P_level3 = PCMS_TVFEnvLvl3_2ScrollBar.Value * 82 / 127;
                    P_level4 = PCMS_TVFEnvLvl4_2ScrollBar.Value * 82 / 127;
                    break;
                case 2:
                    PCMS_TVFEnv3Canvas.Children.Clear();
                    P_time1 = PCMS_TVFEnvTime1_3ScrollBar.Value / 3;
                    P_time2 = PCMS_TVFEnvTime2_3ScrollBar.Value / 3;
                    P_time3 = PCMS_TVFEnvTime3_3ScrollBar.Value / 3;
                    P_time4 = PCMS_TVFEnvTime4_3ScrollBar.Value / 3;
                    P_level0 = PCMS_TVFEnvLvl0_3ScrollBar.Value * 82 / 127;
                    P_level1 = PCMS_TVFEnvLvl1_3ScrollBar.Value * 82 / 127;
                    P_level2 = PCMS_TVFEnvLvl2_3ScrollBar.Value * 82 / 127;
                    P_level3 = PCMS_TVFEnvLvl3_3ScrollBar.Value * 82 / 127;
                    P_level4 = PCMS_TVFEnvLvl4_3ScrollBar.Value * 82 / 127;
                    break;
                case 3:
                    PCMS_TVFEnv4Canvas.Children.Clear();
                    P_time1 = PCMS_TVFEnvTime1_4ScrollBar.Value / 3;
                    P_time2 = PCMS_TVFEnvTime2_4ScrollBar.Value / 3;
                    P_time3 = PCMS_TVFEnvTime3_4ScrollBar.Value / 3;
                    P_time4 = PCMS_TVFEnvTime4_4ScrollBar.Value / 3;
                    P_level0 = PCMS_TVFEnvLvl0_4ScrollBar.Value * 82 / 127;
                    P_level1 = PCMS_TVFEnvLvl1_4ScrollBar.Value * 82 / 127;
                    P_level2 = PCMS_TVFEnvLvl2_4ScrollBar.Value * 82 / 127;
                    P_level3 = PCMS_TVFEnvLvl3_4ScrollBar.Value * 82 / 127;
                    P_level4 = PCMS_TVFEnvLvl4_4ScrollBar.Value * 82 / 127;
                    break;
                case 9:
                    PCMD_TVFEnvCanvas.Children.Clear();
                    P_time1 = PCMD_TVFEnvTime1ScrollBar.Value / 3;
                    P_time2 = PCMD_TVFEnvTime2ScrollBar.Value / 3;
                    P_time3 = PCMD_TVFEnvTime3ScrollBar.Value / 3;
                    P_time4 = PCMD_TVFEnvTime4ScrollBar.Value / 3;
                    P_level0 = PCMD_TVFEnvLvl0ScrollBar.Value * 82 / 127;
                    P_level1 = PCMD_TVFEnvLvl1ScrollBar.Value * 82 / 127;
                    P_level2 = PCMD_TVFEnvLvl2ScrollBar.Value * 82 / 127;
                    P_level3 = PCMD_TVFEnvLvl3ScrollBar.Value * 82 / 127;
                    P_level4 = PCMD_TVFEnvLvl4ScrollBar.Value * 82 / 127;
                    break;
            }

            //エンベロープ本体の定義。ポリゴンで定義する。
            Polygon TVFEnvPolygon = new Polygon();
            // The polygon's own outline draws the envelope line, so no separate segment shapes are
            // needed here, unlike in the pitch method.
            TVFEnvPolygon.Stroke = Brushes.White;
            TVFEnvPolygon.StrokeThickness = 2;
            TVFEnvPolygon.HorizontalAlignment = HorizontalAlignment.Center;
            TVFEnvPolygon.VerticalAlignment = VerticalAlignment.Center;

            // The fill fades from gray to white. With the brush's default start and end points,
            // the gradient runs diagonally across the polygon's bounding box, from its top-left to
            // its bottom-right.
            LinearGradientBrush lgBrushPoly = new LinearGradientBrush();
            lgBrushPoly.GradientStops.Add(
                new GradientStop(System.Windows.Media.Colors.Gray, 0.0));
            lgBrushPoly.GradientStops.Add(
                new GradientStop(System.Windows.Media.Colors.White, 1.0));
            TVFEnvPolygon.Fill = lgBrushPoly;

            // Creates a collection of points used to draw the polygon.
            PointCollection polygonPoints = new PointCollection();
            // The points go clockwise on screen: up from the baseline at the left margin to level
            // 0, then along each breakpoint, then down to the baseline at the end. Polygon closes
            // the shape itself along the baseline back to the first point.
            polygonPoints.Add(new Point(0 + 4, OriginY));
            polygonPoints.Add(new Point(0 + 4, OriginY - P_level0));
            polygonPoints.Add(new Point(0 + P_time1 + 4, OriginY - P_level1));
            polygonPoints.Add(new Point(0 + P_time1 + P_time2 + 4, OriginY - P_level2));
            polygonPoints.Add(new Point(0 + P_time1 + P_time2 + P_time3 + 4, OriginY - P_level3));
            // This point repeats level 3 W pixels further right, which makes the flat run part of
            // the outline.
            polygonPoints.Add(new Point(0 + P_time1 + P_time2 + P_time3 + W + 4, OriginY - P_level3));
            polygonPoints.Add(new Point(0 + P_time1 + P_time2 + P_time3 + W + P_time4 + 4, OriginY - P_level4));
            // Dropping back to the baseline at the last x makes the right edge vertical, so the
            // fill reaches down to the baseline across the whole width.
            polygonPoints.Add(new Point(0 + P_time1 + P_time2 + P_time3 + W + P_time4 + 4, OriginY));

            // Points must be set before the polygon is added, because it draws from this
            // collection. An empty collection would draw nothing.
            TVFEnvPolygon.Points = polygonPoints;

            //縦線部分の定義
            LineGeometry GeometryP1 = new LineGeometry();
            // Only the four inner breakpoints get verticals. The polygon's left and right edges
            // already draw lines at the first and last x.
            LineGeometry GeometryP2 = new LineGeometry();
            LineGeometry GeometryP3 = new LineGeometry();
            LineGeometry GeometryP4 = new LineGeometry();

            // Each vertical rises from the baseline to its breakpoint's level. If that level is 0,
            // start and end are the same point and the line has no length.
            GeometryP1.StartPoint = new Point(0 + P_time1 + 4, OriginY);
            GeometryP1.EndPoint = new Point(0 + P_time1 + 4, OriginY - P_level1);
            GeometryP2.StartPoint = new Point(0 + P_time1 + P_time2 + 4, OriginY);
            GeometryP2.EndPoint = new Point(0 + P_time1 + P_time2 + 4, OriginY - P_level2);
            GeometryP3.StartPoint = new Point(0 + P_time1 + P_time2 + P_time3 + 4, OriginY);
            GeometryP3.EndPoint = new Point(0 + P_time1 + P_time2 + P_time3 + 4, OriginY - P_level3);
            // GeometryP3 and GeometryP4 both reach level 3 and frame the flat run W pixels apart,
            // like the matching pair in the pitch picture.
            GeometryP4.StartPoint = new Point(0 + P_time1 + P_time2 + P_time3 + W + 4, OriginY);
            GeometryP4.EndPoint = new Point(0 + P_time1 + P_time2 + P_time3 + W + 4, OriginY - P_level3);

            //縦線部分の描画
            Path PathP1 = new Path();
            Path PathP2 = new Path();
            Path PathP3 = new Path();
            Path PathP4 = new Path();
            PathP1.Stroke = Brushes.White;
            PathP2.Stroke = Brushes.White;
            PathP3.Stroke = Brushes.White;
            PathP4.Stroke = Brushes.White;
            // The verticals are 1 pixel thick, half the polygon outline's 2 pixels, so they read
            // as guides and not as part of the envelope.
            PathP1.StrokeThickness = 1;
            PathP2.StrokeThickness = 1;
            PathP3.StrokeThickness = 1;
            PathP4.StrokeThickness = 1;
            PathP1.Data = GeometryP1;
            PathP2.Data = GeometryP2;
            PathP3.Data = GeometryP3;
            PathP4.Data = GeometryP4;

            // The polygon is added before the lines. Its filled area would otherwise be drawn over
            // the vertical guides and hide them.
            switch (Partial)
            {
                case 0:
                    PCMS_TVFEnv1Canvas.Children.Add(TVFEnvPolygon);
                    PCMS_TVFEnv1Canvas.Children.Add(PathP1);
                    PCMS_TVFEnv1Canvas.Children.Add(PathP2);
                    PCMS_TVFEnv1Canvas.Children.Add(PathP3);
                    PCMS_TVFEnv1Canvas.Children.Add(PathP4);
                    break;
                case 1:
                    PCMS_TVFEnv2Canvas.Children.Add(TVFEnvPolygon);
                    PCMS_TVFEnv2Canvas.Children.Add(PathP1);
                    PCMS_TVFEnv2Canvas.Children.Add(PathP2);
                    PCMS_TVFEnv2Canvas.Children.Add(PathP3);
                    PCMS_TVFEnv2Canvas.Children.Add(PathP4);
                    break;
                case 2:
                    PCMS_TVFEnv3Canvas.Children.Add(TVFEnvPolygon);
                    PCMS_TVFEnv3Canvas.Children.Add(PathP1);
                    PCMS_TVFEnv3Canvas.Children.Add(PathP2);
                    PCMS_TVFEnv3Canvas.Children.Add(PathP3);
                    PCMS_TVFEnv3Canvas.Children.Add(PathP4);
                    break;
                case 3:
                    PCMS_TVFEnv4Canvas.Children.Add(TVFEnvPolygon);
                    PCMS_TVFEnv4Canvas.Children.Add(PathP1);
                    PCMS_TVFEnv4Canvas.Children.Add(PathP2);
                    PCMS_TVFEnv4Canvas.Children.Add(PathP3);
                    PCMS_TVFEnv4Canvas.Children.Add(PathP4);
                    break;
                case 9:
                    PCMD_TVFEnvCanvas.Children.Add(TVFEnvPolygon);
                    PCMD_TVFEnvCanvas.Children.Add(PathP1);
                    PCMD_TVFEnvCanvas.Children.Add(PathP2);
                    PCMD_TVFEnvCanvas.Children.Add(PathP3);
                    PCMD_TVFEnvCanvas.Children.Add(PathP4);
                    break;
            }

        }





    }
}
