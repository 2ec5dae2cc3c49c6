/*
 * Redraws the step LFO preview for one of four partials by turning sixteen scroll bar positions
 * into a white line trace on that partial's canvas. The Partial index picks the canvas and the row
 * of sixteen scroll bars. Each bar value is shifted down by 36 and subtracted from a fixed base
 * line, so larger values sit higher. A gray base line and a gray vertical axis go down first, then
 * the trace. A StepType flag, stored per selected part and partial in Sav_PCMS_StepLFO, picks
 * between flat steps joined by vertical risers and a chain of sloped lines ending in one flat
 * final step.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Integra_7Editor
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Partial is zero-based, from 0 to 3; for example, 1 selects PCMS_StepLFO2Canvas and the
        /// scroll bars whose names end in _2ScrollBar. Heights come from the live scroll bar
        /// values, not from Sav_PCMS_StepLFO, while the drawing style comes from Sav_PCMS_StepLFO.
        /// So the scroll bars must already hold the values to show when this runs. Any other
        /// Partial matches no case in the switches: no canvas is cleared, every step value stays 0
        /// and no shape is added.
        /// </summary>
        private void PCMS_StepLFOImageRendering(int Partial)
        {
            // Holds the sixteen step heights, already offset so that 0 means the base line. They
            // start at 0 so they are defined even when Partial matches no case in the switch
            // below. Positive values rise above the base line and negative values fall below it,
            // because the canvas y axis grows downward and heights are subtracted from the base
            // line y.
            double stepLFOStep01Value = 0;// stepLfoStep01
            double stepLFOStep02Value = 0;// stepLfoStep02
            double stepLFOStep03Value = 0;// stepLfoStep03
            double stepLFOStep04Value = 0;// stepLfoStep04
            double stepLFOStep05Value = 0;// stepLfoStep05
            double stepLFOStep06Value = 0;// stepLfoStep06
            double stepLFOStep07Value = 0;// stepLfoStep07
            double stepLFOStep08Value = 0;// stepLfoStep08
            double stepLFOStep09Value = 0;// stepLfoStep09
            double stepLFOStep10Value = 0;// stepLfoStep10
            double stepLFOStep11Value = 0;// stepLfoStep11
            double stepLFOStep12Value = 0;// stepLfoStep12
            double stepLFOStep13Value = 0;// stepLfoStep13
            double stepLFOStep14Value = 0;// stepLfoStep14
            double stepLFOStep15Value = 0;// stepLfoStep15
            double stepLFOStep16Value = 0;// stepLfoStep16

            // Sets the horizontal width of one step in pixels. Step n (1 to 16) starts at x = 4 +
            // 10*(n-1); step 1 starts at x 4 and step 16 at x 154. Changing it moves every trace
            // point but not the base line, whose end is set separately by stepLFOLineHeight.
            double stepLFOLineWidth = 10;
            // Used only as the x coordinate where the base line ends. It equals 4 + 10*16 + 8 =
            // 172, the x the final step is stretched to, so the trace and the base line end
            // together. If stepLFOLineWidth changes without this value, the two right ends no
            // longer meet.
            double stepLFOLineHeight = 172;
            // The base line y is 173 - 135 - 1 = 37. A step value v is drawn at y = 37 - v. So a
            // scroll value of 36 gives v 0 and lands on the base line, 46 gives y 27 and 26 gives
            // y 47. No clamping is applied: a height above 37 or below -37 falls outside the 0 to
            // 74 span of the vertical axis.
            double stepLFOBaseLine = (173 - 135) - 1;

            // Picks the canvas and scroll bar row for the partial, clears that canvas and loads
            // the sixteen heights. This clear is the only one in the method. It keeps repeated
            // calls from stacking old shapes under the new ones, and the adding switches further
            // down rely on it having run for the same Partial. There is no default case, so for
            // any other Partial the locals keep their initial 0.
            switch (Partial)
            {
                // Partial 0 pairs PCMS_StepLFO1Canvas with the scroll bars ending in _1ScrollBar;
                // each later case moves both numbers up by one, so the index and the names are off
                // by one.
                case 0:

                    this.PCMS_StepLFO1Canvas.Children.Clear();

                    // Each bar value minus 36 becomes a step height; bar 01 feeds the leftmost
                    // step and bar 16 the rightmost. For example, a bar at 40 gives 4, which is
                    // drawn at y 33, four pixels above the base line.
                    stepLFOStep01Value = this.PCMS_StepLFOStep01_1ScrollBar.Value - 36;
                    stepLFOStep02Value = this.PCMS_StepLFOStep02_1ScrollBar.Value - 36;
                    stepLFOStep03Value = this.PCMS_StepLFOStep03_1ScrollBar.Value - 36;
                    stepLFOStep04Value = this.PCMS_StepLFOStep04_1ScrollBar.Value - 36;
                    stepLFOStep05Value = this.PCMS_StepLFOStep05_1ScrollBar.Value - 36;
                    stepLFOStep06Value = this.PCMS_StepLFOStep06_1ScrollBar.Value - 36;
                    stepLFOStep07Value = this.PCMS_StepLFOStep07_1ScrollBar.Value - 36;
                    stepLFOStep08Value = this.PCMS_StepLFOStep08_1ScrollBar.Value - 36;
                    stepLFOStep09Value = this.PCMS_StepLFOStep09_1ScrollBar.Value - 36;
                    stepLFOStep10Value = this.PCMS_StepLFOStep10_1ScrollBar.Value - 36;
                    stepLFOStep11Value = this.PCMS_StepLFOStep11_1ScrollBar.Value - 36;
                    stepLFOStep12Value = this.PCMS_StepLFOStep12_1ScrollBar.Value - 36;
                    stepLFOStep13Value = this.PCMS_StepLFOStep13_1ScrollBar.Value - 36;
                    stepLFOStep14Value = this.PCMS_StepLFOStep14_1ScrollBar.Value - 36;
                    stepLFOStep15Value = this.PCMS_StepLFOStep15_1ScrollBar.Value - 36;
                    stepLFOStep16Value = this.PCMS_StepLFOStep16_1ScrollBar.Value - 36;

                    break;
                // Same mapping as case 0, for the second canvas and the _2 scroll bars.
                case 1:

                    this.PCMS_StepLFO2Canvas.Children.Clear();

                    // The offset of 36 is the same for all four partials, so a bar value of 36
                    // gives a flat line on the base line in every canvas.
                    stepLFOStep01Value = this.PCMS_StepLFOStep01_2ScrollBar.Value - 36;
                    stepLFOStep02Value = this.PCMS_StepLFOStep02_2ScrollBar.Value - 36;
                    stepLFOStep03Value = this.PCMS_StepLFOStep03_2ScrollBar.Value - 36;
                    stepLFOStep04Value = this.PCMS_StepLFOStep04_2ScrollBar.Value - 36;
                    stepLFOStep05Value = this.PCMS_StepLFOStep05_2ScrollBar.Value - 36;
                    stepLFOStep06Value = this.PCMS_StepLFOStep06_2ScrollBar.Value - 36;
                    stepLFOStep07Value = this.PCMS_StepLFOStep07_2ScrollBar.Value - 36;
                    stepLFOStep08Value = this.PCMS_StepLFOStep08_2ScrollBar.Value - 36;
                    stepLFOStep09Value = this.PCMS_StepLFOStep09_2ScrollBar.Value - 36;
                    stepLFOStep10Value = this.PCMS_StepLFOStep10_2ScrollBar.Value - 36;
                    stepLFOStep11Value = this.PCMS_StepLFOStep11_2ScrollBar.Value - 36;
                    stepLFOStep12Value = this.PCMS_StepLFOStep12_2ScrollBar.Value - 36;
                    stepLFOStep13Value = this.PCMS_StepLFOStep13_2ScrollBar.Value - 36;
                    stepLFOStep14Value = this.PCMS_StepLFOStep14_2ScrollBar.Value - 36;
                    stepLFOStep15Value = this.PCMS_StepLFOStep15_2ScrollBar.Value - 36;
                    stepLFOStep16Value = this.PCMS_StepLFOStep16_2ScrollBar.Value - 36;

                    break;
                case 2:

                    // Third partial: the canvas is cleared before its bars are read, matching the
                    // order in every other case.
                    this.PCMS_StepLFO3Canvas.Children.Clear();

                    // Scroll bar values are doubles and are used as they are, without rounding, so
                    // a fractional bar value gives a fractional pixel height.
                    stepLFOStep01Value = this.PCMS_StepLFOStep01_3ScrollBar.Value - 36;
                    stepLFOStep02Value = this.PCMS_StepLFOStep02_3ScrollBar.Value - 36;
                    stepLFOStep03Value = this.PCMS_StepLFOStep03_3ScrollBar.Value - 36;
                    stepLFOStep04Value = this.PCMS_StepLFOStep04_3ScrollBar.Value - 36;
                    stepLFOStep05Value = this.PCMS_StepLFOStep05_3ScrollBar.Value - 36;
                    stepLFOStep06Value = this.PCMS_StepLFOStep06_3ScrollBar.Value - 36;
                    stepLFOStep07Value = this.PCMS_StepLFOStep07_3ScrollBar.Value - 36;
                    stepLFOStep08Value = this.PCMS_StepLFOStep08_3ScrollBar.Value - 36;
                    stepLFOStep09Value = this.PCMS_StepLFOStep09_3ScrollBar.Value - 36;
                    stepLFOStep10Value = this.PCMS_StepLFOStep10_3ScrollBar.Value - 36;
                    stepLFOStep11Value = this.PCMS_StepLFOStep11_3ScrollBar.Value - 36;
                    stepLFOStep12Value = this.PCMS_StepLFOStep12_3ScrollBar.Value - 36;
                    stepLFOStep13Value = this.PCMS_StepLFOStep13_3ScrollBar.Value - 36;
                    stepLFOStep14Value = this.PCMS_StepLFOStep14_3ScrollBar.Value - 36;
                    stepLFOStep15Value = this.PCMS_StepLFOStep15_3ScrollBar.Value - 36;
                    stepLFOStep16Value = this.PCMS_StepLFOStep16_3ScrollBar.Value - 36;

                    break;
                case 3:

                    // Fourth partial: PCMS_StepLFO4Canvas and the _4 scroll bars.
                    this.PCMS_StepLFO4Canvas.Children.Clear();

                    // The _4ScrollBar row fills the same sixteen locals. The drawing code below
                    // reads those locals without knowing which partial they came from; only the
                    // final adding switches look at Partial again.
                    stepLFOStep01Value = this.PCMS_StepLFOStep01_4ScrollBar.Value - 36;
                    stepLFOStep02Value = this.PCMS_StepLFOStep02_4ScrollBar.Value - 36;
                    stepLFOStep03Value = this.PCMS_StepLFOStep03_4ScrollBar.Value - 36;
                    stepLFOStep04Value = this.PCMS_StepLFOStep04_4ScrollBar.Value - 36;
                    stepLFOStep05Value = this.PCMS_StepLFOStep05_4ScrollBar.Value - 36;
                    stepLFOStep06Value = this.PCMS_StepLFOStep06_4ScrollBar.Value - 36;
                    stepLFOStep07Value = this.PCMS_StepLFOStep07_4ScrollBar.Value - 36;
                    stepLFOStep08Value = this.PCMS_StepLFOStep08_4ScrollBar.Value - 36;
                    stepLFOStep09Value = this.PCMS_StepLFOStep09_4ScrollBar.Value - 36;
                    stepLFOStep10Value = this.PCMS_StepLFOStep10_4ScrollBar.Value - 36;
                    stepLFOStep11Value = this.PCMS_StepLFOStep11_4ScrollBar.Value - 36;
                    stepLFOStep12Value = this.PCMS_StepLFOStep12_4ScrollBar.Value - 36;
                    stepLFOStep13Value = this.PCMS_StepLFOStep13_4ScrollBar.Value - 36;
                    stepLFOStep14Value = this.PCMS_StepLFOStep14_4ScrollBar.Value - 36;
                    stepLFOStep15Value = this.PCMS_StepLFOStep15_4ScrollBar.Value - 36;
                    stepLFOStep16Value = this.PCMS_StepLFOStep16_4ScrollBar.Value - 36;

                    break;

            }
            //Base Line
            LineGeometry BaseLinegeometry = new LineGeometry();
            // The gray base line marks height 0 at y 37 and runs from x 0 to x 172. It spans the
            // axis at x 3 and all sixteen steps, including the stretched last one.
            BaseLinegeometry.StartPoint = new Point(0, stepLFOBaseLine);
            BaseLinegeometry.EndPoint = new Point(stepLFOLineHeight, stepLFOBaseLine);

            // Built once per call and added to one canvas only. WPF rejects adding an element that
            // is already a child of another panel, so this path must not go into two canvases in
            // the same call.
            Path BaseLinepath = new Path();

            // Gray at thickness 2 keeps the axes apart from the white trace drawn over them.
            BaseLinepath.Stroke = Brushes.Gray;
            BaseLinepath.StrokeThickness = 2;
            BaseLinepath.Data = BaseLinegeometry;
            //Base Line
            
            //Vertical Line
            LineGeometry VerticalLinegeometry = new LineGeometry();
            VerticalLinegeometry.StartPoint = new Point(3, 0);
            VerticalLinegeometry.EndPoint = new Point(3, 74);

            // Both axis paths are built before the style branch because both styles add them
            // first. As earlier children of the canvas, they render beneath the trace wherever the
            // lines cross.
            Path VerticalLinepath = new Path();

            VerticalLinepath.Stroke = Brushes.Gray;
            VerticalLinepath.StrokeThickness = 2;
            VerticalLinepath.Data = VerticalLinegeometry;
            //Vertical Line

            if (!(Sav_PCMS_StepLFO[(int)Sav_StudioSetPara.SelectedPart,Partial].StepType)) //NOR Line
            {
                //Vertical Line

                LineGeometry segment1geometry = new LineGeometry();

                // Step style, used when StepType is false. Each step is a flat line at its own
                // height, and a vertical riser at each step boundary joins it to the next step's
                // height. Sixteen steps need only fifteen risers, so the segment geometries stop
                // at 15 while the flat ones run to 16.
                LineGeometry segment2geometry = new LineGeometry();
                
                LineGeometry segment3geometry = new LineGeometry();
                
                LineGeometry segment4geometry = new LineGeometry();
                
                LineGeometry segment5geometry = new LineGeometry();
                
                LineGeometry segment6geometry = new LineGeometry();
                
                LineGeometry segment7geometry = new LineGeometry();
                
                LineGeometry segment8geometry = new LineGeometry();
               
                LineGeometry segment9geometry = new LineGeometry();
                
                LineGeometry segment10geometry = new LineGeometry();
               
                LineGeometry segment11geometry = new LineGeometry();
                
                LineGeometry segment12geometry = new LineGeometry();
                
                LineGeometry segment13geometry = new LineGeometry();
                
                LineGeometry segment14geometry = new LineGeometry();
               
                LineGeometry segment15geometry = new LineGeometry();

                // The flat tops, one per step: hsegmentNN holds step NN at height 37 - vNN.
                LineGeometry hsegment01geometry = new LineGeometry();
                LineGeometry hsegment02geometry = new LineGeometry();
                LineGeometry hsegment03geometry = new LineGeometry();
                LineGeometry hsegment04geometry = new LineGeometry();
                LineGeometry hsegment05geometry = new LineGeometry();
                LineGeometry hsegment06geometry = new LineGeometry();
                LineGeometry hsegment07geometry = new LineGeometry();
                LineGeometry hsegment08geometry = new LineGeometry();
                LineGeometry hsegment09geometry = new LineGeometry();
                LineGeometry hsegment10geometry = new LineGeometry();
                LineGeometry hsegment11geometry = new LineGeometry();
                LineGeometry hsegment12geometry = new LineGeometry();
                LineGeometry hsegment13geometry = new LineGeometry();
                LineGeometry hsegment14geometry = new LineGeometry();
                LineGeometry hsegment15geometry = new LineGeometry();
                LineGeometry hsegment16geometry = new LineGeometry();

                // Riser N stands at x = 4 + 10*N, the right edge of step N, and goes from step N's
                // height to step N+1's. For example, step 1 at v 5 and step 2 at v -3 give a line
                // at x 14 from y 32 down to y 40. Equal neighbouring heights give a zero-length
                // line.
                segment1geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 1)), stepLFOBaseLine - stepLFOStep01Value);
                segment1geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 1)), stepLFOBaseLine - stepLFOStep02Value);
                segment2geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 2)), stepLFOBaseLine - stepLFOStep02Value);
                segment2geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 2)), stepLFOBaseLine - stepLFOStep03Value);
                segment3geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 3)), stepLFOBaseLine - stepLFOStep03Value);
                segment3geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 3)), stepLFOBaseLine - stepLFOStep04Value);
                segment4geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 4)), stepLFOBaseLine - stepLFOStep04Value);
                segment4geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 4)), stepLFOBaseLine - stepLFOStep05Value);
                segment5geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 5)), stepLFOBaseLine - stepLFOStep05Value);
                segment5geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 5)), stepLFOBaseLine - stepLFOStep06Value);
                segment6geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 6)), stepLFOBaseLine - stepLFOStep06Value);
                segment6geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 6)), stepLFOBaseLine - stepLFOStep07Value);
                segment7geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 7)), stepLFOBaseLine - stepLFOStep07Value);
                segment7geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 7)), stepLFOBaseLine - stepLFOStep08Value);
                // Riser 8 at x 84 joins step 8 to step 9, halfway across the sixteen steps.
                segment8geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 8)), stepLFOBaseLine - stepLFOStep08Value);
                segment8geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 8)), stepLFOBaseLine - stepLFOStep09Value);
                segment9geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 9)), stepLFOBaseLine - stepLFOStep09Value);
                segment9geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 9)), stepLFOBaseLine - stepLFOStep10Value);
                segment10geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 10)), stepLFOBaseLine - stepLFOStep10Value);
                segment10geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 10)), stepLFOBaseLine - stepLFOStep11Value);
                segment11geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 11)), stepLFOBaseLine - stepLFOStep11Value);
                segment11geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 11)), stepLFOBaseLine - stepLFOStep12Value);
                segment12geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 12)), stepLFOBaseLine - stepLFOStep12Value);
                segment12geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 12)), stepLFOBaseLine - stepLFOStep13Value);
                segment13geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 13)), stepLFOBaseLine - stepLFOStep13Value);
                segment13geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 13)), stepLFOBaseLine - stepLFOStep14Value);
                segment14geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 14)), stepLFOBaseLine - stepLFOStep14Value);
                segment14geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 14)), stepLFOBaseLine - stepLFOStep15Value);
                // The last riser, at x 154, joins step 15 to step 16; step 16 has no riser after
                // it, so its flat line simply ends.
                segment15geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 15)), stepLFOBaseLine - stepLFOStep15Value);
                segment15geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 15)), stepLFOBaseLine - stepLFOStep16Value);
                // Flat step N runs from x 4 + 10*(N-1) to 4 + 10*N at y 37 - vN, so its ends meet
                // the risers on both sides. Step 1 starts at x 4, just right of the axis, and has
                // no riser on its left.
                hsegment01geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 0)), stepLFOBaseLine - stepLFOStep01Value);
                hsegment01geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 1)), stepLFOBaseLine - stepLFOStep01Value);
                hsegment02geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 1)), stepLFOBaseLine - stepLFOStep02Value);
                hsegment02geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 2)), stepLFOBaseLine - stepLFOStep02Value);
                hsegment03geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 2)), stepLFOBaseLine - stepLFOStep03Value);
                hsegment03geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 3)), stepLFOBaseLine - stepLFOStep03Value);
                hsegment04geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 3)), stepLFOBaseLine - stepLFOStep04Value);
                hsegment04geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 4)), stepLFOBaseLine - stepLFOStep04Value);
                hsegment05geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 4)), stepLFOBaseLine - stepLFOStep05Value);
                hsegment05geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 5)), stepLFOBaseLine - stepLFOStep05Value);
                hsegment06geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 5)), stepLFOBaseLine - stepLFOStep06Value);
                hsegment06geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 6)), stepLFOBaseLine - stepLFOStep06Value);
                hsegment07geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 6)), stepLFOBaseLine - stepLFOStep07Value);
                hsegment07geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 7)), stepLFOBaseLine - stepLFOStep07Value);
                hsegment08geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 7)), stepLFOBaseLine - stepLFOStep08Value);
                hsegment08geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 8)), stepLFOBaseLine - stepLFOStep08Value);
                // Step 9 runs from x 84 to 94, between risers 8 and 9.
                hsegment09geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 8)), stepLFOBaseLine - stepLFOStep09Value);
                hsegment09geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 9)), stepLFOBaseLine - stepLFOStep09Value);
                hsegment10geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 9)), stepLFOBaseLine - stepLFOStep10Value);
                hsegment10geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 10)), stepLFOBaseLine - stepLFOStep10Value);
                hsegment11geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 10)), stepLFOBaseLine - stepLFOStep11Value);
                hsegment11geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 11)), stepLFOBaseLine - stepLFOStep11Value);
                hsegment12geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 11)), stepLFOBaseLine - stepLFOStep12Value);
                hsegment12geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 12)), stepLFOBaseLine - stepLFOStep12Value);
                hsegment13geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 12)), stepLFOBaseLine - stepLFOStep13Value);
                hsegment13geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 13)), stepLFOBaseLine - stepLFOStep13Value);
                hsegment14geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 13)), stepLFOBaseLine - stepLFOStep14Value);
                hsegment14geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 14)), stepLFOBaseLine - stepLFOStep14Value);
                hsegment15geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 14)), stepLFOBaseLine - stepLFOStep15Value);
                hsegment15geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 15)), stepLFOBaseLine - stepLFOStep15Value);
                // Step 16 starts at x 154 and gets 8 extra pixels: 4 + 160 + 8 = 172, the same x
                // where the base line ends. That makes the last step 18 pixels wide instead of 10.
                hsegment16geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 15)), stepLFOBaseLine - stepLFOStep16Value);
                hsegment16geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 16)+8), stepLFOBaseLine - stepLFOStep16Value);

                // One Path per geometry, since a Path shows the single geometry in its Data; this
                // style uses thirty-one trace paths.
                Path segment01path = new Path();

                Path segment02path = new Path();

                Path segment03path = new Path();

                Path segment04path = new Path();

                Path segment05path = new Path();

                Path segment06path = new Path();

                Path segment07path = new Path();

                Path segment08path = new Path();

                Path segment09path = new Path();

                Path segment10path = new Path();

                Path segment11path = new Path();

                Path segment12path = new Path();

                Path segment13path = new Path();

                Path segment14path = new Path();

                Path segment15path = new Path();

                Path hsegment01path = new Path();

                Path hsegment02path = new Path();

                Path hsegment03path = new Path();

                Path hsegment04path = new Path();

                Path hsegment05path = new Path();

                Path hsegment06path = new Path();

                Path hsegment07path = new Path();

                Path hsegment08path = new Path();

                Path hsegment09path = new Path();

                Path hsegment10path = new Path();

                Path hsegment11path = new Path();

                Path hsegment12path = new Path();

                Path hsegment13path = new Path();

                Path hsegment14path = new Path();

                Path hsegment15path = new Path();

                Path hsegment16path = new Path();


                // Every trace line is white; together with thickness 2 below, this gives one
                // uniform look. Changing it means changing all thirty-one paths here and the
                // sixteen in the sloped branch.
                segment01path.Stroke = Brushes.White;

                segment02path.Stroke = Brushes.White;

                segment03path.Stroke = Brushes.White;

                segment04path.Stroke = Brushes.White;

                segment05path.Stroke = Brushes.White;

                segment06path.Stroke = Brushes.White;

                segment07path.Stroke = Brushes.White;

                segment08path.Stroke = Brushes.White;

                segment09path.Stroke = Brushes.White;

                segment10path.Stroke = Brushes.White;

                segment11path.Stroke = Brushes.White;

                segment12path.Stroke = Brushes.White;

                segment13path.Stroke = Brushes.White;

                segment14path.Stroke = Brushes.White;

                segment15path.Stroke = Brushes.White;

                hsegment01path.Stroke = Brushes.White;

                hsegment02path.Stroke = Brushes.White;

                hsegment03path.Stroke = Brushes.White;

                hsegment04path.Stroke = Brushes.White;

                hsegment05path.Stroke = Brushes.White;

                hsegment06path.Stroke = Brushes.White;

                hsegment07path.Stroke = Brushes.White;

                hsegment08path.Stroke = Brushes.White;

                hsegment09path.Stroke = Brushes.White;

                hsegment10path.Stroke = Brushes.White;

                hsegment11path.Stroke = Brushes.White;

                hsegment12path.Stroke = Brushes.White;

                hsegment13path.Stroke = Brushes.White;

                hsegment14path.Stroke = Brushes.White;

                hsegment15path.Stroke = Brushes.White;

                hsegment16path.Stroke = Brushes.White;

                // Thickness 2 matches the axes, so trace and axes differ only by colour.
                segment01path.StrokeThickness = 2;

                segment02path.StrokeThickness = 2;

                segment03path.StrokeThickness = 2;

                segment04path.StrokeThickness = 2;

                segment05path.StrokeThickness = 2;

                segment06path.StrokeThickness = 2;

                segment07path.StrokeThickness = 2;

                segment08path.StrokeThickness = 2;

                segment09path.StrokeThickness = 2;

                segment10path.StrokeThickness = 2;

                segment11path.StrokeThickness = 2;

                segment12path.StrokeThickness = 2;

                segment13path.StrokeThickness = 2;

                segment14path.StrokeThickness = 2;

                segment15path.StrokeThickness = 2;

                hsegment01path.StrokeThickness = 2;

                hsegment02path.StrokeThickness = 2;

                hsegment03path.StrokeThickness = 2;

                hsegment04path.StrokeThickness = 2;

                hsegment05path.StrokeThickness = 2;

                hsegment06path.StrokeThickness = 2;

                hsegment07path.StrokeThickness = 2;

                hsegment08path.StrokeThickness = 2;

                hsegment09path.StrokeThickness = 2;

                hsegment10path.StrokeThickness = 2;

                hsegment11path.StrokeThickness = 2;

                hsegment12path.StrokeThickness = 2;

                hsegment13path.StrokeThickness = 2;

                hsegment14path.StrokeThickness = 2;

                hsegment15path.StrokeThickness = 2;

                hsegment16path.StrokeThickness = 2;

                // Each path takes the geometry with the same number, for example segment01path
                // with segment1geometry. A mismatched pairing would draw a line in the wrong place
                // without any error.
                segment01path.Data = segment1geometry;

                segment02path.Data = segment2geometry;

                segment03path.Data = segment3geometry;

                segment04path.Data = segment4geometry;

                segment05path.Data = segment5geometry;

                segment06path.Data = segment6geometry;

                segment07path.Data = segment7geometry;

                segment08path.Data = segment8geometry;

                segment09path.Data = segment9geometry;

                segment10path.Data = segment10geometry;

                segment11path.Data = segment11geometry;

                segment12path.Data = segment12geometry;

                segment13path.Data = segment13geometry;

                segment14path.Data = segment14geometry;

                segment15path.Data = segment15geometry;

                // The flat step paths are paired the same way, hsegmentNNpath with
                // hsegmentNNgeometry.
                hsegment01path.Data = hsegment01geometry;

                hsegment02path.Data = hsegment02geometry;

                hsegment03path.Data = hsegment03geometry;

                hsegment04path.Data = hsegment04geometry;

                hsegment05path.Data = hsegment05geometry;

                hsegment06path.Data = hsegment06geometry;

                hsegment07path.Data = hsegment07geometry;

                hsegment08path.Data = hsegment08geometry;

                hsegment09path.Data = hsegment09geometry;

                hsegment10path.Data = hsegment10geometry;

                hsegment11path.Data = hsegment11geometry;

                hsegment12path.Data = hsegment12geometry;

                hsegment13path.Data = hsegment13geometry;

                hsegment14path.Data = hsegment14geometry;

                hsegment15path.Data = hsegment15geometry;

                hsegment16path.Data = hsegment16geometry;




                // Adds the shapes to the canvas the first switch cleared for the same Partial.
                // Adding order sets overlap: the base line and axis go first and the trace after.
                // So the white trace draws over the gray lines where they meet, for example on a
                // step at height 0.
                switch (Partial)
                {
                    // Any other Partial adds nothing, so the new paths are dropped; this matches
                    // the first switch, which cleared no canvas for such a value.
                    default:
                        break;
                    // Risers go in before the flat steps, so at each corner the flat step draws on
                    // top; 33 children in all: 2 axes, 15 risers and 16 steps.
                    case 0:
                        this.PCMS_StepLFO1Canvas.Children.Add(BaseLinepath);
                        this.PCMS_StepLFO1Canvas.Children.Add(VerticalLinepath);

                        this.PCMS_StepLFO1Canvas.Children.Add(segment01path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment02path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment03path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment04path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment05path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment06path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment07path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment08path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment09path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment10path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment11path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment12path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment13path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment14path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment15path);

                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment01path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment02path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment03path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment04path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment05path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment06path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment07path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment08path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment09path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment10path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment11path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment12path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment13path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment14path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment15path);
                        this.PCMS_StepLFO1Canvas.Children.Add(hsegment16path);
                        break;
                    // Second canvas: the same 33 children in the same order.
                    case 1:
                        this.PCMS_StepLFO2Canvas.Children.Add(BaseLinepath);
                        this.PCMS_StepLFO2Canvas.Children.Add(VerticalLinepath);

                        this.PCMS_StepLFO2Canvas.Children.Add(segment01path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment02path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment03path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment04path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment05path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment06path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment07path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment08path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment09path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment10path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment11path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment12path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment13path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment14path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment15path);

                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment01path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment02path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment03path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment04path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment05path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment06path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment07path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment08path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment09path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment10path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment11path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment12path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment13path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment14path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment15path);
                        this.PCMS_StepLFO2Canvas.Children.Add(hsegment16path);
                        break;
                    // Third canvas, same children and order.
                    case 2:
                        this.PCMS_StepLFO3Canvas.Children.Add(BaseLinepath);
                        this.PCMS_StepLFO3Canvas.Children.Add(VerticalLinepath);

                        this.PCMS_StepLFO3Canvas.Children.Add(segment01path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment02path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment03path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment04path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment05path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment06path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment07path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment08path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment09path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment10path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment11path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment12path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment13path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment14path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment15path);

                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment01path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment02path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment03path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment04path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment05path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment06path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment07path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment08path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment09path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment10path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment11path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment12path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment13path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment14path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment15path);
                        this.PCMS_StepLFO3Canvas.Children.Add(hsegment16path);
                        break;
                    // Fourth canvas, again the same 33 children in the same order.
                    case 3:
                        this.PCMS_StepLFO4Canvas.Children.Add(BaseLinepath);
                        this.PCMS_StepLFO4Canvas.Children.Add(VerticalLinepath);

                        this.PCMS_StepLFO4Canvas.Children.Add(segment01path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment02path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment03path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment04path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment05path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment06path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment07path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment08path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment09path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment10path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment11path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment12path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment13path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment14path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment15path);

                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment01path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment02path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment03path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment04path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment05path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment06path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment07path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment08path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment09path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment10path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment11path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment12path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment13path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment14path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment15path);
                        this.PCMS_StepLFO4Canvas.Children.Add(hsegment16path);
                        break;
                }


            }
            else //Tie Line
            {
                // Tie style, used when StepType is true. Instead of flat steps, a straight sloped
                // line runs from each step's start at its height to the next step's start at that
                // step's height, so heights blend instead of jumping. Fifteen such lines join the
                // sixteen step starts, and a last flat line carries step 16 to the right edge.
                LineGeometry segment01geometry = new LineGeometry();//1-2

                LineGeometry segment02geometry = new LineGeometry();//2-3

                LineGeometry segment03geometry = new LineGeometry();//3-4

                LineGeometry segment04geometry = new LineGeometry();//4-5

                LineGeometry segment05geometry = new LineGeometry();//5-6

                LineGeometry segment06geometry = new LineGeometry();//6-7

                LineGeometry segment07geometry = new LineGeometry();//7-8

                LineGeometry segment08geometry = new LineGeometry();//8-9

                LineGeometry segment09geometry = new LineGeometry();//9-10

                LineGeometry segment10geometry = new LineGeometry();//10-11

                LineGeometry segment11geometry = new LineGeometry();//11-12
                
                LineGeometry segment12geometry = new LineGeometry();//12-13

                LineGeometry segment13geometry = new LineGeometry();//13-14

                LineGeometry segment14geometry = new LineGeometry();//14-15

                LineGeometry segment15geometry = new LineGeometry();//15-16   

                // Holds the flat tail after step 16. It goes into segment16path below, so this
                // style has sixteen trace paths instead of thirty-one.
                LineGeometry hsegment16geometry = new LineGeometry();

                // Line N runs from (4 + 10*(N-1), 37 - vN) to (4 + 10*N, 37 - v(N+1)). For
                // example, v1 = 0 and v2 = 10 give a line from (4, 37) up to (14, 27). Each line
                // ends exactly where the next one starts, so the trace forms one unbroken chain.
                segment01geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 0)), stepLFOBaseLine - stepLFOStep01Value);
                segment01geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 1)), stepLFOBaseLine - stepLFOStep02Value);
                segment02geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 1)), stepLFOBaseLine - stepLFOStep02Value);
                segment02geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 2)), stepLFOBaseLine - stepLFOStep03Value);
                segment03geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 2)), stepLFOBaseLine - stepLFOStep03Value);
                segment03geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 3)), stepLFOBaseLine - stepLFOStep04Value);
                segment04geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 3)), stepLFOBaseLine - stepLFOStep04Value);
                segment04geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 4)), stepLFOBaseLine - stepLFOStep05Value);
                segment05geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 4)), stepLFOBaseLine - stepLFOStep05Value);
                segment05geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 5)), stepLFOBaseLine - stepLFOStep06Value);
                segment06geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 5)), stepLFOBaseLine - stepLFOStep06Value);
                segment06geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 6)), stepLFOBaseLine - stepLFOStep07Value);
                segment07geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 6)), stepLFOBaseLine - stepLFOStep07Value);
                segment07geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 7)), stepLFOBaseLine - stepLFOStep08Value);
                segment08geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 7)), stepLFOBaseLine - stepLFOStep08Value);
                segment08geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 8)), stepLFOBaseLine - stepLFOStep09Value);
                segment09geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 8)), stepLFOBaseLine - stepLFOStep09Value);
                segment09geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 9)), stepLFOBaseLine - stepLFOStep10Value);
                segment10geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 9)), stepLFOBaseLine - stepLFOStep10Value);
                segment10geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 10)), stepLFOBaseLine - stepLFOStep11Value);
                segment11geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 10)), stepLFOBaseLine - stepLFOStep11Value);
                segment11geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 11)), stepLFOBaseLine - stepLFOStep12Value);
                segment12geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 11)), stepLFOBaseLine - stepLFOStep12Value);
                segment12geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 12)), stepLFOBaseLine - stepLFOStep13Value);
                segment13geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 12)), stepLFOBaseLine - stepLFOStep13Value);
                segment13geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 13)), stepLFOBaseLine - stepLFOStep14Value);
                segment14geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 13)), stepLFOBaseLine - stepLFOStep14Value);
                segment14geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 14)), stepLFOBaseLine - stepLFOStep15Value);
                segment15geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 14)), stepLFOBaseLine - stepLFOStep15Value);
                segment15geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 15)), stepLFOBaseLine - stepLFOStep16Value);
                // The tail runs from x 154 to 172, holding step 16 flat for 18 pixels and ending
                // with the base line. Only step 16 gets a flat part; step 1 starts at x 4 and
                // slopes straight away.
                hsegment16geometry.StartPoint = new Point((4 + (stepLFOLineWidth * 15)), stepLFOBaseLine - stepLFOStep16Value);
                hsegment16geometry.EndPoint = new Point((4 + (stepLFOLineWidth * 16) + 8), stepLFOBaseLine - stepLFOStep16Value);

                // Sixteen Paths, one for each of the fifteen sloped lines and the tail.
                Path segment01path = new Path();

                Path segment02path = new Path();

                Path segment03path = new Path();

                Path segment04path = new Path();

                Path segment05path = new Path();

                Path segment06path = new Path();

                Path segment07path = new Path();

                Path segment08path = new Path();

                Path segment09path = new Path();

                Path segment10path = new Path();

                Path segment11path = new Path();

                Path segment12path = new Path();

                Path segment13path = new Path();

                Path segment14path = new Path();

                Path segment15path = new Path();

                Path segment16path = new Path();

                // Same white colour and thickness 2 as the step branch, so the two styles differ
                // only in shape.
                segment01path.Stroke = Brushes.White;

                segment02path.Stroke = Brushes.White;

                segment03path.Stroke = Brushes.White;

                segment04path.Stroke = Brushes.White;

                segment05path.Stroke = Brushes.White;

                segment06path.Stroke = Brushes.White;

                segment07path.Stroke = Brushes.White;

                segment08path.Stroke = Brushes.White;

                segment09path.Stroke = Brushes.White;

                segment10path.Stroke = Brushes.White;

                segment11path.Stroke = Brushes.White;

                segment12path.Stroke = Brushes.White;

                segment13path.Stroke = Brushes.White;

                segment14path.Stroke = Brushes.White;

                segment15path.Stroke = Brushes.White;

                segment16path.Stroke = Brushes.White;

                segment01path.StrokeThickness = 2;

                segment02path.StrokeThickness = 2;

                segment03path.StrokeThickness = 2;

                segment04path.StrokeThickness = 2;

                segment05path.StrokeThickness = 2;

                segment06path.StrokeThickness = 2;

                segment07path.StrokeThickness = 2;

                segment08path.StrokeThickness = 2;

                segment09path.StrokeThickness = 2;

                segment10path.StrokeThickness = 2;

                segment11path.StrokeThickness = 2;

                segment12path.StrokeThickness = 2;

                segment13path.StrokeThickness = 2;

                segment14path.StrokeThickness = 2;

                segment15path.StrokeThickness = 2;

                segment16path.StrokeThickness = 2;

                // Each segmentNNpath takes segmentNNgeometry; only segment16path takes the
                // differently named tail geometry.
                segment01path.Data = segment01geometry;

                segment02path.Data = segment02geometry;

                segment03path.Data = segment03geometry;

                segment04path.Data = segment04geometry;

                segment05path.Data = segment05geometry;

                segment06path.Data = segment06geometry;

                segment07path.Data = segment07geometry;

                segment08path.Data = segment08geometry;

                segment09path.Data = segment09geometry;

                segment10path.Data = segment10geometry;

                segment11path.Data = segment11geometry;

                segment12path.Data = segment12geometry;

                segment13path.Data = segment13geometry;

                segment14path.Data = segment14geometry;

                segment15path.Data = segment15geometry;

                segment16path.Data = hsegment16geometry;

                // Adds to the canvas cleared earlier for the same Partial: base line and axis
                // first, then the sixteen trace paths from left to right, 18 children in all.
                switch (Partial)
                {
                    // Any other Partial adds nothing here, matching the first switch, which
                    // cleared nothing for it.
                    default:
                        break;

                    case 0:
                        this.PCMS_StepLFO1Canvas.Children.Add(BaseLinepath);
                        this.PCMS_StepLFO1Canvas.Children.Add(VerticalLinepath);

                        this.PCMS_StepLFO1Canvas.Children.Add(segment01path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment02path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment03path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment04path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment05path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment06path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment07path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment08path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment09path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment10path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment11path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment12path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment13path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment14path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment15path);
                        this.PCMS_StepLFO1Canvas.Children.Add(segment16path);
                        break;
                    // Second canvas: the same 18 children in the same order.
                    case 1:
                        this.PCMS_StepLFO2Canvas.Children.Add(BaseLinepath);
                        this.PCMS_StepLFO2Canvas.Children.Add(VerticalLinepath);

                        this.PCMS_StepLFO2Canvas.Children.Add(segment01path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment02path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment03path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment04path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment05path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment06path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment07path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment08path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment09path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment10path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment11path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment12path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment13path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment14path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment15path);
                        this.PCMS_StepLFO2Canvas.Children.Add(segment16path);
                        break;

                    // Third canvas, same children and order.
                    case 2:
                        this.PCMS_StepLFO3Canvas.Children.Add(BaseLinepath);
                        this.PCMS_StepLFO3Canvas.Children.Add(VerticalLinepath);

                        this.PCMS_StepLFO3Canvas.Children.Add(segment01path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment02path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment03path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment04path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment05path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment06path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment07path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment08path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment09path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment10path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment11path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment12path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment13path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment14path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment15path);
                        this.PCMS_StepLFO3Canvas.Children.Add(segment16path);
                        break;
                    // Fourth canvas, again the same 18 children in the same order.
                    case 3:
                        this.PCMS_StepLFO4Canvas.Children.Add(BaseLinepath);
                        this.PCMS_StepLFO4Canvas.Children.Add(VerticalLinepath);

                        this.PCMS_StepLFO4Canvas.Children.Add(segment01path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment02path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment03path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment04path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment05path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment06path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment07path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment08path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment09path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment10path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment11path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment12path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment13path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment14path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment15path);
                        this.PCMS_StepLFO4Canvas.Children.Add(segment16path);
                        break;
                }

            }

        }
    }
}
