/*
 * Checks an expression evaluator and its form through a shared Window fixture. Evaluate returns
 * the result or error text, Run executes a lambda against the form and returns its value, and
 * Boxes records each message box as "title|text". The tests change shared form settings such as
 * the numeric format, the floating-point masks and the drawing surface, and each one puts them
 * back in a finally block so that later tests see the defaults.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace FormTest.Tests
{
	public class EvaluateTests
	{
		[Theory]
		[InlineData("3+4/5-8", "-4.2")]
		[InlineData("5*(((10+3)!-1) MOD 7)^2", "180")]
		[InlineData("((2.5+1)*(9-5.5/2)^1.5+COS(ATAN(1)*(3+1/3)))^2", "2896.75112771108")]
		[InlineData("\"Hello \" + \"world\"", "Hello world")]
		[InlineData("\"This\" > \"That\"", "1")]
		[InlineData("Asc(\"D\")", "68")]
		[InlineData("#hAE.B1 + #b1110.1001", "189.25390625")]
		[InlineData("IIF(1 > 2, 1/0, 3)", "3")]
		[InlineData("IIF(1 > 2, \"True\", \"False\")", "False")]
		public void Evaluate(string expression, string result)
		{
			Assert.Equal(result, Window.Evaluate(expression));
			// A successful evaluation shows no message box.
			Assert.Empty(Window.Boxes);
		}

		[Theory]
		[InlineData("-2^2", "-4")]
		[InlineData("2^3^2", "512")]
		[InlineData("2*3+4*5 = 26", "1")]
		[InlineData("2+3 > 4 ; 'a' < 'b'", "1")]
		[InlineData("-1e3 + .5 + 2.5e3", "1500.5")]
		public void PrecedenceAndLiterals(string expression, string result)
		{
			Assert.Equal(result, Window.Evaluate(expression));
		}

		[Fact]
		public void NumericFormat()
		{
			try
			{
				Window.Run(f => f.cmbNumericFormat.Text = "Fixed: {0:F}");
				Assert.Equal("Fixed: -4.20", Window.Evaluate("3+4/5-8"));
				Window.Run(f => f.cmbNumericFormat.Text = "Percent: {0:P}");
				Assert.Equal(string.Format("Percent: {0:P}", .5), Window.Evaluate(".5"));
				Assert.Equal("Hello world", Window.Evaluate("\"Hello \" + \"world\""));
			}
			finally
			{
				// Restores the plain "{0}" format so later tests get unformatted numbers.
				Window.Run(f => f.cmbNumericFormat.Text = "{0}");
			}
		}

		[Theory]
		[InlineData("NonNativeFunc(2.5, 10.3, 6)", "Undefined identifier", "NonNativeFunc", 0)]
		[InlineData("\"Hello \" * 3", "Type mismatch", "*", 9)]
		[InlineData("(1 + 2", "Syntax error", "", 6)]
		[InlineData("\"Hello \" + 3", "Type mismatch", "+", 9)]
		public void ErrorsReachTheHandlerAndTheResultBox(string expression, string message, string symbol, int location)
		{
			Assert.Equal(message, Window.Evaluate(expression));
			// Location is the zero-based offset of the offending symbol: the '*' sits at index 9,
			// and an unclosed parenthesis is reported at the end of the input, offset 6.
			Assert.Equal(new[] { "Error|" + message + "\nSymbol: " + symbol + "\nLocation: " + location }, Window.Boxes);
		}

		[Fact]
		public void FpuMasks()
		{
			Assert.Equal("Division by zero", Window.Evaluate("1/0"));
			Assert.Equal("Invalid operation", Window.Evaluate("Sqrt(-5)"));
			Assert.Equal("Overflow", Window.Evaluate("10^400"));
			// With the default masks a precision loss is not reported, so 1/3*3 gives exactly 1.
			Assert.Equal("1", Window.Evaluate("1/3*3"));
			try
			{
				// A click selects the item, then checks it; a second click on it unchecks it again.
				Window.Run(f => { f.chkFPU.SelectedIndex = 0; f.chkFPU.SetItemChecked(0, true); f.chkFPU.SetItemChecked(0, false); return 0; });
				Assert.Equal("Invalid operation", Window.Evaluate("Sqrt(-5)"));
				// With items 0 and 1 checked, the operations return IEEE values instead of raising
				// errors.
				Window.Run(f => { f.chkFPU.SetItemChecked(0, true); f.chkFPU.SelectedIndex = 1; f.chkFPU.SetItemChecked(1, true); return 0; });
				Assert.Equal("Infinity", Window.Evaluate("1/0"));
				Assert.Equal("NaN", Window.Evaluate("Sqrt(-5)"));
				Assert.Equal("NaN", Window.Evaluate("0/0"));
				Assert.Empty(Window.Boxes);
				// Item 4 starts checked, so unchecking it makes the inexact 1/3 raise an error.
				Window.Run(f => { f.chkFPU.SelectedIndex = 4; f.chkFPU.SetItemChecked(4, false); return 0; });
				Assert.Equal("Precision loss", Window.Evaluate("1/3"));
			}
			finally
			{
				// Puts every FPU item back to its default state.
				Window.Run(f => { f.chkFPU.SelectedIndex = 0; f.chkFPU.SetItemChecked(0, false); f.chkFPU.SelectedIndex = 1; f.chkFPU.SetItemChecked(1, false); f.chkFPU.SelectedIndex = 4; f.chkFPU.SetItemChecked(4, true); return 0; });
			}
			Assert.Equal("Division by zero", Window.Evaluate("1/0"));
		}

		[Fact]
		public void Plot()
		{
			Size size = Window.Run(f => f.PictureBox1.Size);
			var picture = new Bitmap(size.Width, size.Height);
			// Plotting draws on Form1.g, so it is pointed at an off-screen bitmap and restored
			// afterwards.
			Graphics screen = Form1.g;
			try
			{
				Form1.g = Graphics.FromImage(picture);
				Form1.g.Clear(Color.Red);
				Window.Run(f => { f.txtPlotExpression.Text = "-sin(x)/2"; f.btnPlot.PerformClick(); return 0; });
			}
			finally
			{
				Form1.g = screen;
			}
			// Each column's dark pixels lie on the curve y = -sin(x)/2, the rest is cleared white.
			for (int column = 10; column < size.Width - 10; column += 25)
			{
				// Columns map x onto [-10, 10] and rows map y onto [2, -2], so y = -sin(x)/2 lands
				// at row H*(2+sin x/2)/4.
				double x = column * 20.0 / size.Width - 10, row = size.Height * (2 + Math.Sin(x) / 2) / 4;
				var dark = Enumerable.Range(0, size.Height).Where(r => picture.GetPixel(column, r).GetBrightness() < 0.5).ToList();
				Assert.NotEmpty(dark);
				Assert.All(dark, r => Assert.InRange(r, row - 3, row + 3));
				// The pixel on the far side of the curve must have been cleared from red to white.
				Assert.Equal(Color.White.ToArgb(), picture.GetPixel(column, row > size.Height / 2 ? 5 : size.Height - 5).ToArgb());
			}
		}

		[Fact]
		public void Summation()
		{
			Window.Run(f => { f.txtSumExpression.Text = "x^2+5*x-10"; f.txtSumMax.Text = "100000"; f.btnSummation.PerformClick(); return 0; });
			// x runs from 1 to 100000: 333338333350000 + 25000250000 - 1000000 = 333363332600000.
			Assert.Equal("333363332600000", Window.Run(f => f.txtSumResult.Text));
			Assert.StartsWith("Elapsed Time:  ", Window.Run(f => f.Controls["lblElapsed"].Text));
		}

		[Fact]
		public void ParsedExpressionWithAnErrorReportsOnce()
		{
			Window.Boxes.Clear();
			Window.Run(f => { f.txtSumExpression.Text = "x^"; f.txtSumMax.Text = "100"; f.btnSummation.PerformClick(); return 0; });
			Assert.Equal("NaN", Window.Run(f => f.txtSumResult.Text));
			// The bad expression produces one box, not one for each of the 100 terms.
			Assert.Single(Window.Boxes);
		}
	}
}
