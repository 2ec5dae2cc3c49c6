/*
 * Draws small WPF diagrams of synthesizer settings onto the main window's canvases: key-range and
 * velocity-range shapes with fade slopes, and pitch, filter and amp envelope outlines for partials
 * 0 to 2. Each method turns numbers into coordinates, builds a gradient-filled Polygon plus thin
 * Path lines, and then uses a switch on an index to pick the target canvas. The range methods
 * receive their values as arguments, while the envelope methods read the matching scroll bars
 * themselves. Nothing is kept between calls: each call clears the chosen canvas and adds new
 * shapes, so the picture always reflects the latest values. An index with no matching case builds
 * the shapes but draws nothing.
 */
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Timers;
using Microsoft.Win32;
using System.Windows.Input;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {

        #region Image controls
        /// <summary>
        /// Part cursor image rendering for 16 key-ranges using Points.
        /// </summary>
        /// <param name="Part">TONE column. 0-15</param>
        /// <param name="FadeLower">FADE LOWER value.</param>
        /// <param name="RangeLower">KEY RANGE LOWER value.</param>
        /// <param name="RangeUpper">KEY RANGE UPPER value.</param>
        /// <param name="FadeUpper">FADE UPPER value</param>
        private void KeyRangeImageRendering(int Part, int FadeLower, int RangeLower, int RangeUpper, int FadeUpper)
        {
            //Image control
            Polygon pol = new Polygon();
            // The outline is a 1-pixel white stroke around the trapezoid, so the fade slopes stay
            // visible against the fill.
            pol.Stroke = Brushes.White;
            pol.StrokeThickness = 1;
            pol.HorizontalAlignment = HorizontalAlignment.Center;
            pol.VerticalAlignment = VerticalAlignment.Center;

            //Gradient Brush
            LinearGradientBrush gBrush = new LinearGradientBrush();
            // A LinearGradientBrush with no start or end point set runs diagonally from the
            // top-left to the bottom-right of the polygon's bounding box, so the fill fades from
            // gray to white across the shape.
            gBrush.GradientStops.Add(new GradientStop(Colors.Gray, 0.0));
            gBrush.GradientStops.Add(new GradientStop(Colors.White, 1.0));
            pol.Fill = gBrush;

            //Key range点描画
            FadeLower = RangeLower - FadeLower;
            // FadeLower now holds the note where the lower fade begins, RangeLower minus the fade
            // width. It is clamped to 0 so the slope stays inside the canvas: RangeLower 10 with a
            // fade of 20 gives -10, which is drawn from 0.
            if (FadeLower < 0) FadeLower = 0;
            // FadeUpper is turned into the note where the upper fade ends and capped at 127, the
            // top MIDI note: RangeUpper 120 plus a fade of 20 gives 140, which is drawn at 127.
            FadeUpper = RangeUpper + FadeUpper;
            if (FadeUpper > 127) FadeUpper = 127;

            // X is the note number at one unit per note. The flat top at y=2 spans the key range,
            // and the slopes run down to y=20 at the fade ends. For example, fade 10, range 40–60
            // and fade 5 give the points (30,20), (40,2), (60,2) and (65,20). With zero fades the
            // sides are vertical.
            PointCollection myPointCollection = new PointCollection();
            myPointCollection.Add(new Point(FadeLower, 20));
            myPointCollection.Add(new Point(RangeLower, 2));
            myPointCollection.Add(new Point(RangeUpper, 2));
            myPointCollection.Add(new Point(FadeUpper, 20));
            pol.Points = myPointCollection;

            // Part picks the canvas: 0–15 for the sixteen part rows, 100–103 for the four PCMS
            // key-range canvases and 99 for the keyboard view. Any other value leaves every canvas
            // unchanged.
            switch (Part)
            {
                case 0:
                    // Clearing before adding leaves exactly one polygon on the canvas, so repeated
                    // calls replace the old drawing instead of stacking shapes.
                    PartView_KeyRange01Canvas.Children.Clear();
                    PartView_KeyRange01Canvas.Children.Add(pol);
                    break;
                case 1:
                    PartView_KeyRange02Canvas.Children.Clear();
                    PartView_KeyRange02Canvas.Children.Add(pol);
                    break;
                case 2:
                    PartView_KeyRange03Canvas.Children.Clear();
                    PartView_KeyRange03Canvas.Children.Add(pol);
                    break;
                case 3:
                    PartView_KeyRange04Canvas.Children.Clear();
                    PartView_KeyRange04Canvas.Children.Add(pol);
                    break;
                case 4:
                    PartView_KeyRange05Canvas.Children.Clear();
                    PartView_KeyRange05Canvas.Children.Add(pol);
                    break;
                case 5:
                    PartView_KeyRange06Canvas.Children.Clear();
                    PartView_KeyRange06Canvas.Children.Add(pol);
                    break;
                case 6:
                    PartView_KeyRange07Canvas.Children.Clear();
                    PartView_KeyRange07Canvas.Children.Add(pol);
                    break;
                case 7:
                    PartView_KeyRange08Canvas.Children.Clear();
                    PartView_KeyRange08Canvas.Children.Add(pol);
                    break;
                case 8:
                    PartView_KeyRange09Canvas.Children.Clear();
                    PartView_KeyRange09Canvas.Children.Add(pol);
                    break;
                case 9:
                    PartView_KeyRange10Canvas.Children.Clear();
                    PartView_KeyRange10Canvas.Children.Add(pol);
                    break;
                case 10:
                    PartView_KeyRange11Canvas.Children.Clear();
                    PartView_KeyRange11Canvas.Children.Add(pol);
                    break;
                case 11:
                    PartView_KeyRange12Canvas.Children.Clear();
                    PartView_KeyRange12Canvas.Children.Add(pol);
                    break;
                case 12:
                    PartView_KeyRange13Canvas.Children.Clear();
                    PartView_KeyRange13Canvas.Children.Add(pol);
                    break;
                case 13:
                    PartView_KeyRange14Canvas.Children.Clear();
                    PartView_KeyRange14Canvas.Children.Add(pol);
                    break;
                case 14:
                    PartView_KeyRange15Canvas.Children.Clear();
                    PartView_KeyRange15Canvas.Children.Add(pol);
                    break;
                case 15:
                    PartView_KeyRange16Canvas.Children.Clear();
                    PartView_KeyRange16Canvas.Children.Add(pol);
                    break;
                // The PCMS cases use the same clear-then-add pattern as the part rows. Their
                // indices start at 100 so they cannot collide with part numbers 0–15.
                case 100:
                    PCMS_KeyRange1Canvas.Children.Clear();
                    PCMS_KeyRange1Canvas.Children.Add(pol);
                    break;
                case 101:
                    PCMS_KeyRange2Canvas.Children.Clear();
                    PCMS_KeyRange2Canvas.Children.Add(pol);
                    break;
                case 102:
                    PCMS_KeyRange3Canvas.Children.Clear();
                    PCMS_KeyRange3Canvas.Children.Add(pol);
                    break;
                case 103:
                    PCMS_KeyRange4Canvas.Children.Clear();
                    PCMS_KeyRange4Canvas.Children.Add(pol);
                    break;
                // Case 99 is listed after the PCMS cases, but switch order has no effect on which
                // case matches.
                case 99:
                    Part_Keyboard_RangeCanvas.Children.Clear();
                    Part_Keyboard_RangeCanvas.Children.Add(pol);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Part cursor image rendering for Velocity range.
        /// </summary>
        /// <param name="Partial">TONE column. 10-13 is PCM SYNTH , 20-23 is PCM Drumkit , 99 is keyboard</param>
        /// <param name="FadeLower">FADE LOWER value.</param>
        /// <param name="RangeLower">VELOCITY RANGE LOWER value.</param>
        /// <param name="RangeUpper">VELOCITY RANGE UPPER value.</param>
        /// <param name="FadeUpper">FADE UPPER value</param>
        private void VeloRangeImageRendering(int Partial, int FadeLower, int RangeLower, int RangeUpper, int FadeUpper)
        {
            //Image control
            Polygon pol = new Polygon();
            // The styling matches KeyRangeImageRendering so the velocity and key-range shapes look
            // alike.
            pol.Stroke = Brushes.White;
            pol.StrokeThickness = 1;
            pol.HorizontalAlignment = HorizontalAlignment.Center;
            pol.VerticalAlignment = VerticalAlignment.Center;

            //Gradient Brush
            LinearGradientBrush gBrush = new LinearGradientBrush();
            gBrush.GradientStops.Add(new GradientStop(Colors.Gray, 0.0));
            gBrush.GradientStops.Add(new GradientStop(Colors.White, 1.0));
            pol.Fill = gBrush;

            //Key range点描画
            FadeLower = RangeLower - FadeLower;
            // The clamping mirrors the key-range method: the lower fade start stops at 0 and the
            // upper fade end stops at 127, both on the 0–127 velocity scale.
            if (FadeLower < 0) FadeLower = 0;
            FadeUpper = RangeUpper + FadeUpper;
            if (FadeUpper > 127) FadeUpper = 127;

                // Velocity runs vertically, with y = 128 − value, so higher velocities sit nearer
                // the top. The shape is 15 wide: vertical sides at x=1 and x=15 span the range,
                // and the tips at x=8 reach the fade ends. For range 30–100 with fades of 10, the
                // bottom tip is at y=108, the sides run from 98 to 28 and the top tip is at 18.
                PointCollection myPointCollection = new PointCollection();
                myPointCollection.Add(new Point(8, 128 - FadeLower));
                myPointCollection.Add(new Point(1, 128 - RangeLower));
                myPointCollection.Add(new Point(1, 128 - RangeUpper));
                myPointCollection.Add(new Point(8, 128 - FadeUpper));
                myPointCollection.Add(new Point(15, 128 - RangeUpper));
                myPointCollection.Add(new Point(15, 128 - RangeLower));
                pol.Points = myPointCollection;

                // Partial 10–13 selects the PCMS canvases, 20–23 the PCMD canvases and 99 the
                // keyboard velocity canvas. Unlisted values draw nothing.
                switch (Partial)
            {
                case 10:
                    PCMS_VeloRange1Canvas.Children.Clear();
                    PCMS_VeloRange1Canvas.Children.Add(pol);
                    break;
                case 11:
                    PCMS_VeloRange2Canvas.Children.Clear();
                    PCMS_VeloRange2Canvas.Children.Add(pol);
                    break;
                case 12:
                    PCMS_VeloRange3Canvas.Children.Clear();
                    PCMS_VeloRange3Canvas.Children.Add(pol);
                    break;
                case 13:
                    PCMS_VeloRange4Canvas.Children.Clear();
                    PCMS_VeloRange4Canvas.Children.Add(pol);
                    break;

                // The PCMD cases use the same clear-then-add pattern as the PCMS cases above.
                case 20:
                    PCMD_VeloRange1Canvas.Children.Clear();
                    PCMD_VeloRange1Canvas.Children.Add(pol);
                    break;
                case 21:
                    PCMD_VeloRange2Canvas.Children.Clear();
                    PCMD_VeloRange2Canvas.Children.Add(pol);
                    break;
                case 22:
                    PCMD_VeloRange3Canvas.Children.Clear();
                    PCMD_VeloRange3Canvas.Children.Add(pol);
                    break;
                case 23:
                    PCMD_VeloRange4Canvas.Children.Clear();
                    PCMD_VeloRange4Canvas.Children.Add(pol);
                    break;

                case 99:
                    Part_Keyboard_VeloRangeCanvas.Children.Clear();
                    Part_Keyboard_VeloRangeCanvas.Children.Add(pol);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// SNS TONE pitch env.1 image rendering
        /// </summary>
        /// <param name="Partial">TONE column</param>
        private void SNS_PitchEnvImageRendering(int Partial)
        {
            //エンベロウ I
            double Env01_1 = 0;
            // Env01_1 holds the attack time and Env01_2 the decay time. Env01_3 holds the depth as
            // a signed offset from 63. Env01_6 holds the oscillator pitch offset and Env01_8 the y
            // of the shifted baseline. Env01_7 holds the line width.
            double Env01_2 = 0; //WIDTH_2
            double Env01_3 = 0; //HEIGHT
            double Env01_4 = 0; //Offset
            double Env01_6 = 0; //Height of Graphic
            double Env01_7 = 0; //Width of Graphic
            double Env01_8 = 0; //Curve Line offset

            // Each case clears only its own canvas and reads its partial's scroll bars. The pitch
            // offset is (Pitch − 24) + (Detune − 50) / 25. For example, Pitch 36 and Detune 75
            // give 12 + 1 = 13. Any other Partial leaves every value 0 and clears nothing.
            switch (Partial)
            {
                case 0:
                    SNS_PitchEnv1Canvas.Children.Clear();
                    Env01_1 = SNS_PitchEnvAtkTime1ScrollBar.Value;
                    Env01_2 = SNS_PitchEnvDecayTime1ScrollBar.Value;
                    Env01_3 = SNS_PitchEnvDepth1ScrollBar.Value - 63;
                    Env01_6 = ((SNS_OSCPitch1ScrollBar.Value - 24) + (SNS_OSCDetune1ScrollBar.Value - 50) / 25);
                    Env01_7 = 140;
                    break;
                case 1:
                    SNS_PitchEnv2Canvas.Children.Clear();
                    Env01_1 = SNS_PitchEnvAtkTime2ScrollBar.Value;
                    Env01_2 = SNS_PitchEnvDecayTime2ScrollBar.Value;
                    Env01_3 = SNS_PitchEnvDepth2ScrollBar.Value - 63;
                    Env01_6 = ((SNS_OSCPitch2ScrollBar.Value - 24) + (SNS_OSCDetune2ScrollBar.Value - 50) / 25);
                    Env01_7 = 140;
                    break;
                case 2:
                    SNS_PitchEnv3Canvas.Children.Clear();
                    Env01_1 = SNS_PitchEnvAtkTime3ScrollBar.Value;
                    Env01_2 = SNS_PitchEnvDecayTime3ScrollBar.Value;
                    Env01_3 = SNS_PitchEnvDepth3ScrollBar.Value - 63;
                    Env01_6 = ((SNS_OSCPitch3ScrollBar.Value - 24) + (SNS_OSCDetune3ScrollBar.Value - 50) / 25);
                    Env01_7 = 140;
                    break;
            }
            // Halving the times and taking two thirds of the depth fits the envelope into the
            // canvas. Depth is signed, so a value below 63 makes the peak point downward.
            Env01_1 = Env01_1 / 2;              //Env1 widh 64 max.
            Env01_2 = Env01_2 / 2;              //Env1 widh 64 max.
            Env01_3 = Env01_3 * 2 / 3;          //Env1 height 21 max.
            // The fixed zero line is at y=70. Env01_8 moves the envelope's own baseline up by the
            // pitch offset, so an offset of 13 puts it at y=57 and a negative offset moves it
            // below the zero line.
            Env01_4 = 70;                       //Env1 0 vline
            Env01_8 = Env01_4 - Env01_6;        //Env1 0 vline2

            //Image control
            Polygon pol = new Polygon();
            pol.Stroke = Brushes.White;
            pol.StrokeThickness = 2;
            pol.HorizontalAlignment = HorizontalAlignment.Center;
            pol.VerticalAlignment = VerticalAlignment.Center;

            //Gradient Brush
            LinearGradientBrush gBrush = new LinearGradientBrush();
            gBrush.GradientStops.Add(new GradientStop(Colors.Gray, 0.0));
            gBrush.GradientStops.Add(new GradientStop(Colors.White, 1.0));
            pol.Fill = gBrush;

            //Env1 点描画
            PointCollection myPointCollection = new PointCollection();
            // The triangle starts at x=4 on the shifted baseline, peaks after the attack width and
            // returns to the baseline after the decay width. For example, attack 40, decay 60,
            // depth 90 and offset 13 give (4,57), (24,39) and (54,57).
            myPointCollection.Add(new Point(4, Env01_8));                       //start
            myPointCollection.Add(new Point(4 + Env01_1, Env01_8 - Env01_3));   //attack
            myPointCollection.Add(new Point(4 + Env01_1 + Env01_2, Env01_8));   //curve
            pol.Points = myPointCollection;

            //0 hline
            LineGeometry myLineGeometry = new LineGeometry();
            LineGeometry myLineGeometry2 = new LineGeometry();
            LineGeometry myLineGeometry3 = new LineGeometry();
            myLineGeometry.StartPoint = new Point(0, Env01_4);
            myLineGeometry.EndPoint = new Point(Env01_7, Env01_4);
            myLineGeometry2.StartPoint = new Point(0, Env01_8);
            myLineGeometry2.EndPoint = new Point(Env01_7, Env01_8);
            myLineGeometry3.StartPoint = new Point(4 + Env01_1, Env01_8);
            myLineGeometry3.EndPoint = new Point(4 + Env01_1, Env01_8 - Env01_3);

            // The zero line is drawn gray and 2 pixels wide, the shifted baseline gray and 1 pixel
            // wide, and the attack marker white and 1 pixel wide.
            Path myPath = new Path();
            Path myPath2 = new Path();
            Path myPath3 = new Path();
            myPath.Stroke = Brushes.Gray;
            myPath2.Stroke = Brushes.Gray;
            myPath3.Stroke = Brushes.White;
            myPath.StrokeThickness = 2;
            myPath2.StrokeThickness = 1;
            myPath3.StrokeThickness = 1;
            myPath.Data = myLineGeometry;
            myPath2.Data = myLineGeometry2;
            myPath3.Data = myLineGeometry3;

            //最終描画
            switch (Partial)
            {
                // Later children are drawn over earlier ones, so the two gray lines sit behind the
                // polygon and the attack marker lies on top of it. The canvas was cleared in the
                // first switch, so only these four shapes remain.
                case 0:
                    SNS_PitchEnv1Canvas.Children.Add(myPath);
                    SNS_PitchEnv1Canvas.Children.Add(myPath2);
                    SNS_PitchEnv1Canvas.Children.Add(pol);
                    SNS_PitchEnv1Canvas.Children.Add(myPath3);
                    break;
                case 1:
                    SNS_PitchEnv2Canvas.Children.Add(myPath);
                    SNS_PitchEnv2Canvas.Children.Add(myPath2);
                    SNS_PitchEnv2Canvas.Children.Add(pol);
                    SNS_PitchEnv2Canvas.Children.Add(myPath3);
                    break;
                case 2:
                    SNS_PitchEnv3Canvas.Children.Add(myPath);
                    SNS_PitchEnv3Canvas.Children.Add(myPath2);
                    SNS_PitchEnv3Canvas.Children.Add(pol);
                    SNS_PitchEnv3Canvas.Children.Add(myPath3);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// SNS TONE filter env.1 image rendering
        /// </summary>
        /// <param name="Partial">TONE column</param>
        private void SNS_FilterEnvImageRendering(int Partial)
        {
            //エンベロウ I
            double Env01_1 = 0;
            // Env01_6 is the baseline y at 97 and Env01_7 the baseline length at 162. Env01_9 is
            // the fixed 24-pixel sustain width. The other values are filled in per partial below,
            // so the starting 21 in Env01_3 only remains when Partial is not 0–2.
            double Env01_2 = 0;  //WIDTH_2
            double Env01_3 = 21; //HEIGHT
            double Env01_4 = 0;  //Offset
            double Env01_6 = 97; //Height of Graphic
            double Env01_7 = 162; //Width of graphic
            double Env01_8 = 0;  //Height on curve
            double Env01_9 = 24; //Sus
            double Env01_10 = 0; //Height on sus

            // Env01_10 is the signed depth (depth − 63). The sustain height Env01_8 is that depth
            // scaled by sustain / 126. The peak height Env01_3 is the signed depth times 1.5. For
            // depth 127 and sustain 63, this gives Env01_10 = 64, a sustain height of 32 and a
            // peak of 96.
            switch (Partial)
            {
                case 0:
                    SNS_FilterEnv1Canvas.Children.Clear();
                    Env01_1 = SNS_FilterEnvAttack1ScrollBar.Value;
                    Env01_2 = SNS_FilterEnvDecay1ScrollBar.Value;
                    Env01_10 = SNS_FilterEnvDepth1ScrollBar.Value - 63;
                    // Env01_10 is a double, so the division by 126 keeps its fraction instead of
                    // truncating.
                    Env01_8 = Env01_10 / 126 * SNS_FilterEnvSustain1ScrollBar.Value;
                    Env01_4 = SNS_FilterEnvRelease1ScrollBar.Value;
                    Env01_3 = (SNS_FilterEnvDepth1ScrollBar.Value - 63) * 3 / 2;
                    break;
                case 1:
                    SNS_FilterEnv2Canvas.Children.Clear();
                    Env01_1 = SNS_FilterEnvAttack2ScrollBar.Value;
                    Env01_2 = SNS_FilterEnvDecay2ScrollBar.Value;
                    Env01_10 = SNS_FilterEnvDepth2ScrollBar.Value - 63;
                    Env01_8 = Env01_10 / 126 * SNS_FilterEnvSustain2ScrollBar.Value;
                    Env01_4 = SNS_FilterEnvRelease2ScrollBar.Value;
                    Env01_3 = (SNS_FilterEnvDepth2ScrollBar.Value - 63) * 3 / 2;
                    break;
                case 2:
                    SNS_FilterEnv3Canvas.Children.Clear();
                    Env01_1 = SNS_FilterEnvAttack3ScrollBar.Value;
                    Env01_2 = SNS_FilterEnvDecay3ScrollBar.Value;
                    Env01_10 = SNS_FilterEnvDepth3ScrollBar.Value - 63;
                    Env01_8 = Env01_10 / 126 * SNS_FilterEnvSustain3ScrollBar.Value;
                    Env01_4 = SNS_FilterEnvRelease3ScrollBar.Value;
                    Env01_3 = (SNS_FilterEnvDepth3ScrollBar.Value - 63) * 3 / 2;
                    break;
            }

            // Dividing the attack, decay and release times by 3 makes each segment at most about
            // 42 pixels wide for a 127 value.
            Env01_1 = Env01_1 / 3;              //Env1 widh 32 max.
            Env01_2 = Env01_2 / 3;              //Env1 widh 32 max.
            Env01_4 = Env01_4 / 3;              //Env1 widh 32 max.

            //Image control
            Polygon pol = new Polygon();
            pol.Stroke = Brushes.White;
            pol.StrokeThickness = 2;
            pol.HorizontalAlignment = HorizontalAlignment.Center;
            pol.VerticalAlignment = VerticalAlignment.Center;

            //Gradient Brush
            LinearGradientBrush gBrush = new LinearGradientBrush();
            gBrush.GradientStops.Add(new GradientStop(Colors.Gray, 0.0));
            gBrush.GradientStops.Add(new GradientStop(Colors.White, 1.0));
            pol.Fill = gBrush;

            //Env1 点描画
            PointCollection myPointCollection = new PointCollection();
            // The five points trace attack, decay, a fixed-width sustain and release back to the
            // baseline at y=97. For example, attack 30, decay 60, sustain 63, release 90 and depth
            // 127 give (4,97), (14,1), (34,65), (58,65) and (88,97). A depth below 63 flips the
            // shape below the baseline.
            myPointCollection.Add(new Point(4, Env01_6));                                                               //start
            myPointCollection.Add(new Point(4 + Env01_1, Env01_6 - Env01_3));                                           //attack
            myPointCollection.Add(new Point(4 + Env01_1 + Env01_2, Env01_6 - Env01_8));                                 //decay
            myPointCollection.Add(new Point(4 + Env01_1 + Env01_2 + Env01_9, Env01_6 - Env01_8));                       //sustain
            myPointCollection.Add(new Point(4 + Env01_1 + Env01_2 + Env01_9 + Env01_4, Env01_6));                       //release
            pol.Points = myPointCollection;

            //0 hline
            LineGeometry myLineGeometry = new LineGeometry();
            // The gray baseline spans the full 162-pixel width at y=97, so it marks zero depth
            // under the envelope.
            myLineGeometry.StartPoint = new Point(0, Env01_6);
            myLineGeometry.EndPoint = new Point(Env01_7, Env01_6);

            Path myPath = new Path();
            myPath.Stroke = Brushes.Gray;
            myPath.StrokeThickness = 2;
            myPath.Data = myLineGeometry;

            //0 vline
            LineGeometry myLineGeometry2 = new LineGeometry();
            LineGeometry myLineGeometry3 = new LineGeometry();
            LineGeometry myLineGeometry4 = new LineGeometry();
            // The white markers drop from the curve to the baseline at the end of the attack, the
            // end of the decay and the end of the sustain. They share their x values with the
            // polygon points, so both must change together.
            myLineGeometry2.StartPoint = new Point(4 + Env01_1, Env01_6);
            myLineGeometry2.EndPoint = new Point(4 + Env01_1, Env01_6 - Env01_3);
            myLineGeometry3.StartPoint = new Point(4 + Env01_1 + Env01_2, Env01_6);
            myLineGeometry3.EndPoint = new Point(4 + Env01_1 + Env01_2, Env01_6 - Env01_8);
            myLineGeometry4.StartPoint = new Point(4 + Env01_1 + Env01_2 + Env01_9, Env01_6);
            myLineGeometry4.EndPoint = new Point(4 + Env01_1 + Env01_2 + Env01_9, Env01_6 - Env01_8);
            Path myPath2 = new Path();
            Path myPath3 = new Path();
            Path myPath4 = new Path();
            myPath2.Stroke = Brushes.White;
            myPath3.Stroke = Brushes.White;
            myPath4.Stroke = Brushes.White;
            myPath2.StrokeThickness = 1;
            myPath3.StrokeThickness = 1;
            myPath4.StrokeThickness = 1;
            myPath2.Data = myLineGeometry2;
            myPath3.Data = myLineGeometry3;
            myPath4.Data = myLineGeometry4;

            //最終描画
            switch (Partial)
            {
                case 0:
                    // The baseline is added first so the polygon covers it, and the three markers
                    // are added last so they stay visible over the fill.
                    SNS_FilterEnv1Canvas.Children.Add(myPath);
                    SNS_FilterEnv1Canvas.Children.Add(pol);
                    SNS_FilterEnv1Canvas.Children.Add(myPath2);
                    SNS_FilterEnv1Canvas.Children.Add(myPath3);
                    SNS_FilterEnv1Canvas.Children.Add(myPath4);
                    break;
                case 1:
                    SNS_FilterEnv2Canvas.Children.Add(myPath);
                    SNS_FilterEnv2Canvas.Children.Add(pol);
                    SNS_FilterEnv2Canvas.Children.Add(myPath2);
                    SNS_FilterEnv2Canvas.Children.Add(myPath3);
                    SNS_FilterEnv2Canvas.Children.Add(myPath4);
                    break;
                case 2:
                    SNS_FilterEnv3Canvas.Children.Add(myPath);
                    SNS_FilterEnv3Canvas.Children.Add(pol);
                    SNS_FilterEnv3Canvas.Children.Add(myPath2);
                    SNS_FilterEnv3Canvas.Children.Add(myPath3);
                    SNS_FilterEnv3Canvas.Children.Add(myPath4);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// SNS TONE AMP env.1 image rendering
        /// </summary>
        /// <param name="Partial">TONE column</param>
        private void SNS_AMPEnvImageRendering(int Partial)
        {
            //エンベロウ I
            double Env01_1 = 0;
            // Env01_6 is the baseline y at 100. The peak height Env01_3, sustain height Env01_8
            // and release width Env01_4 are replaced per partial below. Env01_9 fixes the sustain
            // width at 24 pixels.
            double Env01_2 = 0;  //WIDTH_2
            double Env01_3 = 100; //HEIGHT
            double Env01_4 = 24;  //Offset
            double Env01_6 = 100; //Height of Graphic
            double Env01_8 = 0;  //Height on curve
            double Env01_9 = 24; //Sus_width

            // The peak height is level × 100 / 127, so level 127 reaches y=0, the top of the
            // drawing. The sustain height is also scaled by level: level 127 with sustain 127
            // gives 100, and level 64 with sustain 127 gives about 50.4.
            switch (Partial)
            {
                case 0:
                    SNS_AMPEnv1Canvas.Children.Clear();
                    Env01_1 = SNS_AMPEnvAttack1ScrollBar.Value;
                    Env01_2 = SNS_AMPEnvDecay1ScrollBar.Value;
                    Env01_8 = (SNS_AMPLvl1ScrollBar.Value / 127) * SNS_AMPEnvSustain1ScrollBar.Value * 100 / 127;
                    Env01_4 = SNS_AMPEnvRelease1ScrollBar.Value;
                    Env01_3 = SNS_AMPLvl1ScrollBar.Value * 100 / 127;
                    break;
                case 1:
                    SNS_AMPEnv2Canvas.Children.Clear();
                    Env01_1 = SNS_AMPEnvAttack2ScrollBar.Value;
                    Env01_2 = SNS_AMPEnvDecay2ScrollBar.Value;
                    Env01_8 = (SNS_AMPLvl2ScrollBar.Value / 127) * SNS_AMPEnvSustain2ScrollBar.Value * 100 / 127;
                    Env01_4 = SNS_AMPEnvRelease2ScrollBar.Value;
                    Env01_3 = SNS_AMPLvl2ScrollBar.Value * 100 / 127;
                    break;
                case 2:
                    SNS_AMPEnv3Canvas.Children.Clear();
                    Env01_1 = SNS_AMPEnvAttack3ScrollBar.Value;
                    Env01_2 = SNS_AMPEnvDecay3ScrollBar.Value;
                    Env01_8 = (SNS_AMPLvl3ScrollBar.Value / 127) * SNS_AMPEnvSustain3ScrollBar.Value * 100 / 127;
                    Env01_4 = SNS_AMPEnvRelease3ScrollBar.Value;
                    Env01_3 = SNS_AMPLvl3ScrollBar.Value * 100 / 127;
                    break;
            }

            // As in the filter envelope, the times are divided by 3 so a full attack, decay and
            // release fit beside the fixed sustain width.
            Env01_1 = Env01_1 / 3;              //Env1 widh 32 max.
            Env01_2 = Env01_2 / 3;              //Env1 widh 32 max.
            Env01_4 = Env01_4 / 3;              //Env1 widh 32 max.

            //Image control
            Polygon pol = new Polygon();
            pol.Stroke = Brushes.White;
            pol.StrokeThickness = 2;
            pol.HorizontalAlignment = HorizontalAlignment.Center;
            pol.VerticalAlignment = VerticalAlignment.Center;

            //Gradient Brush
            LinearGradientBrush gBrush = new LinearGradientBrush();
            gBrush.GradientStops.Add(new GradientStop(Colors.Gray, 0.0));
            gBrush.GradientStops.Add(new GradientStop(Colors.White, 1.0));
            pol.Fill = gBrush;

            //Env1 点描画
            PointCollection myPointCollection = new PointCollection();
            // The ADSR outline uses the same point order as the filter envelope but starts at
            // y=100 and always rises, because level and sustain are never negative. An attack of 0
            // gives a vertical rise at x=4.
            myPointCollection.Add(new Point(4, Env01_6));                                                               //start
            myPointCollection.Add(new Point(4 + Env01_1, Env01_6 - Env01_3));                                           //attack
            myPointCollection.Add(new Point(4 + Env01_1 + Env01_2, Env01_6 - Env01_8));                                 //decay
            myPointCollection.Add(new Point(4 + Env01_1 + Env01_2 + Env01_9, Env01_6 - Env01_8));                       //sustain
            myPointCollection.Add(new Point(4 + Env01_1 + Env01_2 + Env01_9 + Env01_4, Env01_6));                       //release
            pol.Points = myPointCollection;

            //0 vline
            LineGeometry myLineGeometry2 = new LineGeometry();
            LineGeometry myLineGeometry3 = new LineGeometry();
            LineGeometry myLineGeometry4 = new LineGeometry();
            myLineGeometry2.StartPoint = new Point(4 + Env01_1, Env01_6);
            myLineGeometry2.EndPoint = new Point(4 + Env01_1, Env01_6 - Env01_3);
            myLineGeometry3.StartPoint = new Point(4 + Env01_1 + Env01_2, Env01_6);
            myLineGeometry3.EndPoint = new Point(4 + Env01_1 + Env01_2, Env01_6 - Env01_8);
            myLineGeometry4.StartPoint = new Point(4 + Env01_1 + Env01_2 + Env01_9, Env01_6);
            myLineGeometry4.EndPoint = new Point(4 + Env01_1 + Env01_2 + Env01_9, Env01_6 - Env01_8);
            Path myPath2 = new Path();
            Path myPath3 = new Path();
            Path myPath4 = new Path();
            myPath2.Stroke = Brushes.White;
            myPath3.Stroke = Brushes.White;
            myPath4.Stroke = Brushes.White;
            myPath2.StrokeThickness = 1;
            myPath3.StrokeThickness = 1;
            myPath4.StrokeThickness = 1;
            myPath2.Data = myLineGeometry2;
            myPath3.Data = myLineGeometry3;
            myPath4.Data = myLineGeometry4;

            //最終描画
            switch (Partial)
            {
                // The polygon is added before the markers so the markers draw over its fill. The
                // canvas was cleared in the first switch, so only these shapes remain.
                case 0:
                    SNS_AMPEnv1Canvas.Children.Add(pol);
                    SNS_AMPEnv1Canvas.Children.Add(myPath2);
                    SNS_AMPEnv1Canvas.Children.Add(myPath3);
                    SNS_AMPEnv1Canvas.Children.Add(myPath4);
                    break;
                case 1:
                    SNS_AMPEnv2Canvas.Children.Add(pol);
                    SNS_AMPEnv2Canvas.Children.Add(myPath2);
                    SNS_AMPEnv2Canvas.Children.Add(myPath3);
                    SNS_AMPEnv2Canvas.Children.Add(myPath4);
                    break;
                case 2:
                    SNS_AMPEnv3Canvas.Children.Add(pol);
                    SNS_AMPEnv3Canvas.Children.Add(myPath2);
                    SNS_AMPEnv3Canvas.Children.Add(myPath3);
                    SNS_AMPEnv3Canvas.Children.Add(myPath4);
                    break;
                default:
                    break;
            }
        }

        #endregion Image controls

    }
}
