/*
 * Draws one partial's amplitude envelope as a filled shape on one of five canvases, chosen by the
 * Partial number. It reads four time and three level scroll bars, scales them to pixels and clears
 * the target canvas. It then builds a gray-to-white polygon tracing the envelope and four thin
 * vertical guide lines. A second switch on the same number adds these shapes, so both switches
 * must pick the same canvas.
 */
#pragma warning disable

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.IO;
using System.IO.Ports;
using System.Windows.Automation;

namespace Integra_7Editor
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
		/// <summary>
		/// Partial 0 to 3 select the four partial canvases and 9 the single drum canvas. Any other
		/// value matches no case, so offsets and levels stay 0, nothing is cleared and the shapes
		/// built below are never shown.
		/// </summary>
		private void PCM_TVAEnvImageRendering(int Partial)
		{
			double offsetX1 = 0;
			double offsetX2 = 0;
			double offsetX3 = 0;
			double offsetX4 = 0;
			double Lvl1 = 0;
			double Lvl2 = 0;
			double Lvl3 = 0;
			// This is the baseline: level 0 sits at y = 82, and level 127 maps to 82 pixels up,
			// reaching y = 0.
			const double offsetY = 82;  // Y座標のオフセット
			// The sustain has no time control of its own, so it is drawn as a fixed 14-pixel flat
			// run at the sustain level.
			const double sustainLength = 14; // サスティンレベル継続時間（目安）

			switch (Partial)
			{
				case 0:
					// Clearing first keeps repeated redraws from stacking old shapes under the new
					// ones.
					PCMS_TVAEnv1Canvas.Children.Clear();
					// Times shrink to a third in pixels, so 90 becomes 30 px wide. Levels scale by
					// 82/127, so 64 becomes about 41.3 px of height.
					offsetX1 = PCMS_TVAEnvTime1_1ScrollBar.Value / 3;  // A値
					offsetX2 = PCMS_TVAEnvTime2_1ScrollBar.Value / 3;  // D値
					offsetX3 = PCMS_TVAEnvTime3_1ScrollBar.Value / 3;  // S値
					offsetX4 = PCMS_TVAEnvTime4_1ScrollBar.Value / 3;  // R値
					Lvl1 = PCMS_TVAEnvLvl1_1ScrollBar.Value * 82 / 127;  // A値
					Lvl2 = PCMS_TVAEnvLvl2_1ScrollBar.Value * 82 / 127;  // D値
					Lvl3 = PCMS_TVAEnvLvl3_1ScrollBar.Value * 82 / 127;  // S値
					break;
				case 1:
					PCMS_TVAEnv2Canvas.Children.Clear();
					offsetX1 = PCMS_TVAEnvTime1_2ScrollBar.Value / 3;  // A値
					offsetX2 = PCMS_TVAEnvTime2_2ScrollBar.Value / 3;  // D値
					offsetX3 = PCMS_TVAEnvTime3_2ScrollBar.Value/3;  // S値
					offsetX4 = PCMS_TVAEnvTime4_2ScrollBar.Value/3;  // R値
					Lvl1 = PCMS_TVAEnvLvl1_2ScrollBar.Value * 82 / 127;  // A値
					Lvl2 = PCMS_TVAEnvLvl2_2ScrollBar.Value * 82 / 127;  // D値
					Lvl3 = PCMS_TVAEnvLvl3_2ScrollBar.Value * 82 / 127;  // S値
					break;
				case 2:
					PCMS_TVAEnv3Canvas.Children.Clear();
					offsetX1 = PCMS_TVAEnvTime1_3ScrollBar.Value / 3;  // A値
					offsetX2 = PCMS_TVAEnvTime2_3ScrollBar.Value / 3;  // D値
					offsetX3 = PCMS_TVAEnvTime3_3ScrollBar.Value / 3;  // S値
					offsetX4 = PCMS_TVAEnvTime4_3ScrollBar.Value / 3;  // R値
					Lvl1 = PCMS_TVAEnvLvl1_3ScrollBar.Value * 82 / 127;  // A値
					Lvl2 = PCMS_TVAEnvLvl2_3ScrollBar.Value * 82 / 127;  // D値
					Lvl3 = PCMS_TVAEnvLvl3_3ScrollBar.Value * 82 / 127;  // S値
					break;
				case 3:
					PCMS_TVAEnv4Canvas.Children.Clear();
					offsetX1 = PCMS_TVAEnvTime1_4ScrollBar.Value / 3;  // A値
					offsetX2 = PCMS_TVAEnvTime2_4ScrollBar.Value / 3;  // D値
					offsetX3 = PCMS_TVAEnvTime3_4ScrollBar.Value / 3;  // S値
					offsetX4 = PCMS_TVAEnvTime4_4ScrollBar.Value / 3;  // R値
					Lvl1 = PCMS_TVAEnvLvl1_4ScrollBar.Value * 82 / 127;  // A値
					Lvl2 = PCMS_TVAEnvLvl2_4ScrollBar.Value * 82 / 127;  // D値
					Lvl3 = PCMS_TVAEnvLvl3_4ScrollBar.Value * 82 / 127;  // S値
					break;
				case 9:
					PCMD_TVAEnvCanvas.Children.Clear();
				offsetX1 = PCMD_TVAEnvTime1ScrollBar.Value / 3;  // A値
				offsetX2 = PCMD_TVAEnvTime2ScrollBar.Value / 3;  // D値
				offsetX3 = PCMD_TVAEnvTime3ScrollBar.Value / 3;  // S値
				offsetX4 = PCMD_TVAEnvTime4ScrollBar.Value / 3;  // R値
				Lvl1 = PCMD_TVAEnvLvl1ScrollBar.Value * 82 / 127;  // A値
				Lvl2 = PCMD_TVAEnvLvl2ScrollBar.Value * 82 / 127;  // D値
				Lvl3 = PCMD_TVAEnvLvl3ScrollBar.Value * 82 / 127;  // S値
				break;
			}

			// Polygon(塗りつぶし面)の作成
			Polygon polygon = new Polygon
			{
				Stroke = Brushes.White,
				StrokeThickness = 2,
				HorizontalAlignment = HorizontalAlignment.Center,
				VerticalAlignment = VerticalAlignment.Center
			};

			// Polygonのグラデーション
			LinearGradientBrush gradientBrush = new LinearGradientBrush();
			// With no explicit start and end points, the brush runs diagonally from gray at the
			// top-left to white at the bottom-right of the polygon's bounds.
			gradientBrush.GradientStops.Add(new GradientStop(Colors.Gray, 0.0));
			gradientBrush.GradientStops.Add(new GradientStop(Colors.White, 1.0));
			polygon.Fill = gradientBrush;

			// Polygonの頂点座標を設定
			PointCollection points = new PointCollection();
			// Every x position builds on a 4 px left margin. With times 30, 60, 90 and 120, the
			// offsets are 10, 20, 30 and 40, and the vertices fall at x = 4, 14, 34, 64, 78 and
			// 118. The polygon closes from the last point back to the start along the baseline,
			// which bounds the filled area.
			points.Add(new Point(4, offsetY)); // スタート点
			points.Add(new Point(4 + offsetX1, offsetY - Lvl1)); // A値
			points.Add(new Point(4 + offsetX1 + offsetX2, offsetY - Lvl2)); // D値
			points.Add(new Point(4 + offsetX1 + offsetX2 + offsetX3, offsetY - Lvl3)); // S値
			// This point has the same height as the previous one, so the sustain shows as a flat
			// top.
			points.Add(new Point(4 + offsetX1 + offsetX2 + offsetX3 + sustainLength, offsetY - Lvl3)); // S値
			points.Add(new Point(4 + offsetX1 + offsetX2 + offsetX3 + sustainLength + offsetX4, offsetY)); // R値
			polygon.Points = points;

			// 縦線の作成
			LineGeometry line1 = new LineGeometry();
			// Each guide line drops from an envelope vertex straight down to the baseline. The
			// fourth line marks the end of the fixed sustain run. The release end needs no line
			// because it already lies on the baseline.
			line1.StartPoint = new Point(4 + offsetX1, offsetY);
			line1.EndPoint = new Point(4 + offsetX1, offsetY - Lvl1);

			LineGeometry line2 = new LineGeometry();
			line2.StartPoint = new Point(4 + offsetX1 + offsetX2, offsetY);
			line2.EndPoint = new Point(4 + offsetX1 + offsetX2, offsetY - Lvl2);

			LineGeometry line3 = new LineGeometry();
			line3.StartPoint = new Point(4 + offsetX1 + offsetX2 + offsetX3, offsetY);
			line3.EndPoint = new Point(4 + offsetX1 + offsetX2 + offsetX3, offsetY - Lvl3);

			LineGeometry line4 = new LineGeometry();
			line4.StartPoint = new Point(4 + offsetX1 + offsetX2 + offsetX3 + sustainLength, offsetY);
			line4.EndPoint = new Point(4 + offsetX1 + offsetX2 + offsetX3 + sustainLength, offsetY - Lvl3);

			// New Path objects are created on every call, because a WPF element can belong to only
			// one parent panel.
			System.Windows.Shapes.Path path1 = new System.Windows.Shapes.Path();
			System.Windows.Shapes.Path path2 = new System.Windows.Shapes.Path();
			System.Windows.Shapes.Path path3 = new System.Windows.Shapes.Path();
			System.Windows.Shapes.Path path4 = new System.Windows.Shapes.Path();

			path1.Stroke = Brushes.White;
			path2.Stroke = Brushes.White;
			path3.Stroke = Brushes.White;
			path4.Stroke = Brushes.White;

			path1.StrokeThickness = 1;
			path2.StrokeThickness = 1;
			path3.StrokeThickness = 1;
			path4.StrokeThickness = 1;

			path1.Data = line1;
			path2.Data = line2;
			path3.Data = line3;
			path4.Data = line4;

			switch (Partial)
			{
				// The polygon is added before the paths, so the guide lines are drawn on top of
				// the fill.
				case 0:
					// Canvasに描画
					PCMS_TVAEnv1Canvas.Children.Add(polygon);
					PCMS_TVAEnv1Canvas.Children.Add(path1);
					PCMS_TVAEnv1Canvas.Children.Add(path2);
					PCMS_TVAEnv1Canvas.Children.Add(path3);
					PCMS_TVAEnv1Canvas.Children.Add(path4);
					break;
				case 1:
					// Canvasに描画
					PCMS_TVAEnv2Canvas.Children.Add(polygon);
					PCMS_TVAEnv2Canvas.Children.Add(path1);
					PCMS_TVAEnv2Canvas.Children.Add(path2);
					PCMS_TVAEnv2Canvas.Children.Add(path3);
					PCMS_TVAEnv2Canvas.Children.Add(path4);
					break;
				case 2:
					// Canvasに描画
					PCMS_TVAEnv3Canvas.Children.Add(polygon);
					PCMS_TVAEnv3Canvas.Children.Add(path1);
					PCMS_TVAEnv3Canvas.Children.Add(path2);
					PCMS_TVAEnv3Canvas.Children.Add(path3);
					PCMS_TVAEnv3Canvas.Children.Add(path4);
					break;
				case 3:
					// Canvasに描画
					PCMS_TVAEnv4Canvas.Children.Add(polygon);
					PCMS_TVAEnv4Canvas.Children.Add(path1);
					PCMS_TVAEnv4Canvas.Children.Add(path2);
					PCMS_TVAEnv4Canvas.Children.Add(path3);
					PCMS_TVAEnv4Canvas.Children.Add(path4);
					break;
				case 9:
					// Canvasに描画
					PCMD_TVAEnvCanvas.Children.Add(polygon);
					PCMD_TVAEnvCanvas.Children.Add(path1);
					PCMD_TVAEnvCanvas.Children.Add(path2);
					PCMD_TVAEnvCanvas.Children.Add(path3);
					PCMD_TVAEnvCanvas.Children.Add(path4);
					break;
			}
		}
	}
}
