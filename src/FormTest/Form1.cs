/*
 * A demo window shares one uCalc parser among every button handler and callback. Form1_Load
 * registers C# methods with that parser: each delegate is appended to uCalc.Addresses and the
 * entry just added is passed to a define call, while syntax rules rewrite forms such as Sum(...)
 * and Solve(...) into calls to those methods. The buttons then evaluate, define, sum or plot
 * expressions through the same instance. Each callback wraps its handle in uCalc.Callback, reads
 * arguments by 1-based index and answers with Return, ReturnStr or an error message. The static
 * NumericFormat, set by the format combo box, is read by the output callback whenever a value is
 * formatted.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using uCalcNameSpace;

namespace FormTest
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Definitions made at load or through btnDefine stay in this instance, so later
		/// evaluations can use them.
		/// </summary>
		public static readonly uCalc uc = new uCalc();
		/// <summary>
		/// Composite format used by MyNumericFormat with the value as argument 0; a text naming a
		/// higher index, such as "{1}", makes string.Format throw FormatException.
		/// </summary>
		public static string NumericFormat = "{0}";
		public Form1()
		{
			InitializeComponent();
		}
		private void btnEval_Click(object sender, EventArgs e)
		{
			txtResult.Text = uc.EvalStr(cmbExpression.Text);
		}

		/// <summary>
		/// Each Item starts null and is filled through its ref argument; the handles are locals and
		/// are dropped once loading ends.
		/// </summary>
		unsafe private void Form1_Load(object sender, EventArgs e)
		{
			uCalc.Item errorHandler = null, output = null, myArea = null, myLeft = null, myMsgBox = null, msgBoxSyntax = null;
			uCalc.Item myAverage = null, iifNumeric = null, iifString = null, sum = null, sumSyntax = null;
			uCalc.Item solve = null, solveSyntax = null, solveEquationSyntax = null;

			myPen = new Pen(Color.Black);
			// Drawing through a Graphics from CreateGraphics is not kept when the picture box
			// repaints.
			g = PictureBox1.CreateGraphics();

			chkFPU.SetItemCheckState(3, CheckState.Checked);
			chkFPU.SetItemCheckState(4, CheckState.Checked);

			uCalc.Addresses.Add(MyErrorHandler);
			// Count - 1 selects the delegate added on the line above, and every registration below
			// repeats this pairing.
			uc.AddErrorHandler(ref errorHandler, uCalc.Addresses[uCalc.Addresses.Count - 1]);

			uCalc.Addresses.Add(MyNumericFormat);
			uc.SetOutput(ref output, uCalc.Addresses[uCalc.Addresses.Count - 1], "Double");

			uCalc.Addresses.Add(MyArea);
			uc.DefineFunction(ref myArea, "MyArea(Length, Width)", uCalc.Addresses[uCalc.Addresses.Count - 1]);

			uCalc.Addresses.Add(MyLeft);
			uc.DefineFunction(ref myLeft, "MyLeft(Text As String, Count) As String", uCalc.Addresses[uCalc.Addresses.Count - 1]);

			uCalc.Addresses.Add(MyMsgBox);
			uc.DefineFunction(ref myMsgBox, "MyMsgBox(Prompt As String, Buttons = 0, Title As String = 'uCalc')", uCalc.Addresses[uCalc.Addresses.Count - 1]);
			// This rewrite sends the sample MsgBox(...) calls to MyMsgBox, which fills in Buttons
			// 0 and Title 'uCalc' when they are left out.
			uc.DefineSyntax(ref msgBoxSyntax, "MsgBox ::= MyMsgBox");

			uCalc.Addresses.Add(MyAverage);
			uc.DefineFunction(ref myAverage, "MyAverage(x ...)", uCalc.Addresses[uCalc.Addresses.Count - 1]);

			uCalc.Addresses.Add(MyIIF_Numeric);
			// ByExpr arguments reach the callback as parsed expressions, so only the chosen branch
			// is evaluated: MyIIF(1 > 2, 1/0, 3) evaluates only 3.
			uc.DefineFunction(ref iifNumeric, "MyIIf(cond, ByExpr TruePart, ByExpr FalsePart)", uCalc.Addresses[uCalc.Addresses.Count - 1]);

			uCalc.Addresses.Add(MyIIF_String);
			uc.DefineFunction(ref iifString, "MyIIf(cond, ByExpr TruePart As String, ByExpr FalsePart As String) As String", uCalc.Addresses[uCalc.Addresses.Count - 1]);

			uCalc.Addresses.Add(ucSum);
			uc.DefineFunction(ref sum, "Sum_(ByExpr Expr, Start, Finish, Step, ByHandle Var)", uCalc.Addresses[uCalc.Addresses.Count - 1]);
			// With the defaults filled in, Sum(2*x + 5, 1, 10) becomes Local(x, Sum_(2*x + 5, 1,
			// 10, 1, x)), which adds 2*55 + 10*5 = 160.
			uc.DefineSyntax(ref sumSyntax, "Sum({Expr}, {Start}, {Finish} [, {Step=1} [, {Var=x}]])" +
				            "::= Local({Var}, Sum_({Expr}, {Start}, {Finish}, {Step}, {Var}))");

			uCalc.Addresses.Add(ucSolve);
			uc.DefineFunction(ref solve, "Solve_(ByExpr Expr, a, b, ByHandle Var)", uCalc.Addresses[uCalc.Addresses.Count - 1]);
			uc.DefineSyntax(ref solveSyntax, "Solve({Expr} [, {a=-100000000} [, {b=100000000} [, {Var=x}]]]) " +
							"::= Local({Var}, Solve_({Expr}, {a}, {b}, {Var}))");
			// Solve(x^2 + 1 = 26) is rewritten to Solve(x^2 + 1-(26)), so the root finder looks
			// for a zero of the difference; the etc part carries any further arguments across with
			// their comma.
			uc.DefineSyntax(ref solveEquationSyntax, "Solve({Left} = {Right} [, {etc}]) ::= Solve({Left}-({Right}) {etc: , {etc}})");
		}

		private void btnDefine_Click(object sender, EventArgs e)
		{
			uCalc.Item h = null;
			uc.Define(ref h, cmbDefine.Text);
		}

		private void btnSummation_Click(object sender, EventArgs e)
		{
			double loopIndex, sum = 0d;
			Stopwatch stopwatch = null;
			uCalc.ParsedExpr ex = null;
			uCalc.Item x = null;
			double max = Convert.ToDouble(txtSumMax.Text);
			
			stopwatch = Stopwatch.StartNew();

			uc.DefineVariable(ref x, "x");
			// Parsing happens once and the loop only sets x and evaluates; the stopwatch, started
			// earlier, also times DefineVariable and Parse.
			uc.Parse(ref ex, txtSumExpression.Text);
			for(loopIndex = 1; loopIndex <= max; loopIndex++)
			{
				x.SetVariableValue(loopIndex);
				// With x^2+5*x-10 and a maximum of 3, the terms are -4, 4 and 14, giving 14.
				sum = sum + ex.Evaluate();
			}

			stopwatch.Stop();

			txtSumResult.Text = sum.ToString();
			// Milliseconds divided by 1000.0 show seconds, so 250 ms is shown as 0.25.
			lblElapsed.Text = "Elapsed Time:  " + Convert.ToString(stopwatch.ElapsedMilliseconds / 1000.0);

			ex.Release();
			x.Release();
		}

		private void CartesianLineTo(double x, double y)
		{
			// The first sample of each plot puts the pen on its own point, so no line joins the
			// previous curve or the corner; the test depends on the loop starting exactly at -10.
			if (x == -10)
			{
				OldX = 0;
				OldY = (float)(PictureBox1.Size.Height * (2 - y) / 4.0);
			}

			// The x range -10..10 maps across the full width, and y from 2 at the top to -2 at the
			// bottom; with a height of 123, y = 0 lands at 61.5 and values beyond ±2 fall outside
			// the box.
			float newX = (float)(PictureBox1.Size.Width * (x + 10) / 20.0);
			float newY = (float)(PictureBox1.Size.Height * (2 - y) / 4.0);
			g.DrawLine(myPen, OldX, OldY, newX, newY);

			OldX = newX;
			OldY = newY;
		}

		/// <summary>
		/// OldX and OldY hold the pen position from the previous call to CartesianLineTo.
		/// </summary>
		public static float OldX;

		public static float OldY;

		public static Graphics g;

		public static Pen myPen;

		private void btnPlot_Click(object sender, EventArgs e)
		{
			uCalc.ParsedExpr ex = null;
			uCalc.Item x = null;

			g.Clear(Color.White);

			uc.DefineVariable(ref x, "x");
			uc.Parse(ref ex, txtPlotExpression.Text);

			// Because 0.125 is exact in binary, the steps reach 10 exactly: there are 161 samples,
			// and the first is exactly -10, as CartesianLineTo's test requires.
			for(double loopIndex = -10; loopIndex <= 10; loopIndex += 0.125)
			{
				x.SetVariableValue(loopIndex);
				CartesianLineTo(loopIndex, ex.Evaluate());
			}

			ex.Release();
			x.Release();
		}

		private void chkFPU_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// Cases follow the item order in chkFPU; reordering the items needs matching changes
			// here. A click or the space bar checks the selected item; while Form1_Load sets the
			// starting checks nothing is selected, so they toggle no mask.
			switch (chkFPU.SelectedIndex)
			{
				case 0:
					uc.FPEnvToggleExceptionMask(FPEnvExceptionEnum.FPENV_INVALID);
					break;
				case 1:
					uc.FPEnvToggleExceptionMask(FPEnvExceptionEnum.FPENV_DIV0_BY_ZERO);
					break;
				case 2:
					uc.FPEnvToggleExceptionMask(FPEnvExceptionEnum.FPENV_OVERFLOW);
					break;
				case 3:
					uc.FPEnvToggleExceptionMask(FPEnvExceptionEnum.FPENV_UNDERFLOW);
					break;
				case 4:
					uc.FPEnvToggleExceptionMask(FPEnvExceptionEnum.FPENV_INEXACT);
					break;
			}
		}

		/// <summary>
		/// All three format handlers copy the same text, so both typing and picking an item take
		/// effect at the next evaluation.
		/// </summary>
		private void cmbNumericFormat_TextUpdate(object sender, EventArgs e)
		{
			NumericFormat = cmbNumericFormat.Text;
		}

		private void cmbNumericFormat_TextChanged(object sender, EventArgs e)
		{
			NumericFormat = cmbNumericFormat.Text;
		}

		private void cmbNumericFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			NumericFormat = cmbNumericFormat.Text;
		}

		unsafe private void MyErrorHandler(void* ExprPartHandle)
		{
			MessageBox.Show(uc.ErrorMessage(uc.ErrorNumber()) + "\nSymbol: " + uc.ErrorSymbol() + "\nLocation: " + uc.ErrorLocation(), "Error");
		}

		unsafe private void MyNumericFormat(void* ExprPartHandle)
		{
			uCalc.Callback cb = new uCalc.Callback(ExprPartHandle);
			// Arg(1) is the double being output, and the text returned here is what appears as the
			// result.
			cb.ReturnStr(string.Format(NumericFormat, cb.Arg(1)));
		}

		unsafe private void MyArea(void* ExprPartHandle)
		{
			uCalc.Callback cb = new uCalc.Callback(ExprPartHandle);
			// A negative side raises the message instead of returning, so MyArea(-3,4) reaches
			// MyErrorHandler.
			if (cb.Arg(1) < 0 || cb.Arg(2) < 0)
				cb.ErrorRaiseMessage("MyArea: the sides of a rectangle cannot be negative");
			else
				cb.Return(cb.Arg(1) * cb.Arg(2));
		}

		unsafe private void MyLeft(void* ExprPartHandle)
		{
			uCalc.Callback cb = new uCalc.Callback(ExprPartHandle);
			string text = cb.ArgStr(1);
			// The cast drops the fraction, and Math.Min caps the count at the text length: "Hello
			// There" with 7 gives "Hello T", and with 20 gives the whole string.
			cb.ReturnStr(text.Substring(0, Math.Min((int)cb.Arg(2), text.Length)));
		}

		unsafe private void MyMsgBox(void* ExprPartHandle)
		{
			uCalc.Callback cb = new uCalc.Callback(ExprPartHandle);
			// Arg(2) becomes the button set (2 is AbortRetryIgnore), and the button clicked comes
			// back as a number (OK is 1).
			cb.Return((double)MessageBox.Show(cb.ArgStr(1), cb.ArgStr(3), (MessageBoxButtons)cb.Arg(2)));
		}

		unsafe private void MyAverage(void* ExprPartHandle)
		{
			uCalc.Callback cb = new uCalc.Callback(ExprPartHandle);
			double total = 0;
			// For MyAverage(1,2,3,4,5,6) the total is 21 and the result is 21 / 6 = 3.5.
			for (int i = 1; i <= cb.ArgCount(); i++)
				total += cb.Arg(i);
			cb.Return(total / cb.ArgCount());
		}

		unsafe private void MyIIF_Numeric(void* ExprPartHandle)
		{
			uCalc.Callback cb = new uCalc.Callback(ExprPartHandle);
			uCalc.ParsedExpr branch = null;
			// A nonzero first argument selects argument 2, and zero selects argument 3.
			cb.ArgExpr(ref branch, cb.Arg(1) != 0 ? 2 : 3);
			cb.Return(branch.Evaluate());
		}

		unsafe private void MyIIF_String(void* ExprPartHandle)
		{
			uCalc.Callback cb = new uCalc.Callback(ExprPartHandle);
			uCalc.ParsedExpr branch = null;
			cb.ArgExpr(ref branch, cb.Arg(1) != 0 ? 2 : 3);
			cb.ReturnStr(branch.EvaluateStr());
		}

		unsafe private void ucSum(void* ExprPartHandle)
		{
			uCalc.Callback cb = new uCalc.Callback(ExprPartHandle);
			uCalc.ParsedExpr expr = null;
			uCalc.Item var = null;
			double total = 0;
			cb.ArgExpr(ref expr, 1);
			// Argument 5 is passed ByHandle, so var is the variable object itself; setting it
			// changes what expr sees.
			cb.ArgObj(ref var, 5);
			// The bounds and step are read from the arguments again on every pass.
			for (double loopIndex = cb.Arg(2); loopIndex <= cb.Arg(3); loopIndex += cb.Arg(4))
			{
				var.SetVariableValue(loopIndex);
				total += expr.Evaluate();
			}
			cb.Return(total);
		}

		unsafe private void ucSolve(void* ExprPartHandle)
		{
			uCalc.Callback cb = new uCalc.Callback(ExprPartHandle);
			uCalc.ParsedExpr expr = null;
			uCalc.Item var = null;
			double a = cb.Arg(2), b = cb.Arg(3);
			cb.ArgExpr(ref expr, 1);
			cb.ArgObj(ref var, 4);
			// A zero value counts as not positive, so an exact root is grouped with the negative
			// side.
			Func<double, bool> positive = value => { var.SetVariableValue(value); return expr.Evaluate() > 0; };
			// Where both ends have the same sign, the interval is cut into ever more parts until
			// one of them has a change of sign, which bisection then narrows down.
			for (int parts = 1; parts <= 1 << 16; parts *= 2)
			{
				for (int i = 0; i < parts; i++)
				{
					// For x^2+1-26 on ±100000000, both ends are positive; with two parts, the left
					// half [-100000000, 0] is positive at -100000000 and -25 at 0, so bisection
					// ends near -5.
					double lo = a + (b - a) * i / parts, hi = a + (b - a) * (i + 1) / parts;
					bool loPositive = positive(lo);
					if (loPositive == positive(hi))
						continue;
					// Bisection stops once the midpoint can no longer fall strictly between lo and
					// hi, which happens when they are adjacent doubles.
					for (double mid = (lo + hi) / 2; mid > lo && mid < hi; mid = (lo + hi) / 2)
					{
						if (positive(mid) == loPositive)
							lo = mid;
						else
							hi = mid;
					}
					// Either way, the end returned is the one where the expression is not
					// positive.
					cb.Return(loPositive ? hi : lo);
					return;
				}
			}
			// This is reached only when no sub-interval in any round showed a change of sign.
			cb.ErrorRaiseMessage("Solve: no change of sign found between " + a + " and " + b);
		}
	}
}
