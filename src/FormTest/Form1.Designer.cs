namespace FormTest
{
	public partial class Form1
	{
		internal System.Windows.Forms.ComboBox cmbNumericFormat;
		internal System.Windows.Forms.Label lblFPU;
		internal System.Windows.Forms.CheckedListBox chkFPU;
		internal System.Windows.Forms.Button btnSummation;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.TextBox txtSumMax;
		internal System.Windows.Forms.TextBox txtSumExpression;
		internal System.Windows.Forms.TextBox txtSumResult;
		internal System.Windows.Forms.Button btnPlot;
		internal System.Windows.Forms.PictureBox PictureBox1;
		internal System.Windows.Forms.TextBox txtPlotExpression;
		internal System.Windows.Forms.Button btnDefine;
		internal System.Windows.Forms.ComboBox cmbDefine;
		internal System.Windows.Forms.ComboBox cmbExpression;
		internal System.Windows.Forms.Button btnEval;
		internal System.Windows.Forms.TextBox txtResult;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label lblElapsed;
		private System.ComponentModel.IContainer components;
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmbNumericFormat = new System.Windows.Forms.ComboBox();
			this.lblFPU = new System.Windows.Forms.Label();
			this.chkFPU = new System.Windows.Forms.CheckedListBox();
			this.btnSummation = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.txtSumMax = new System.Windows.Forms.TextBox();
			this.txtSumExpression = new System.Windows.Forms.TextBox();
			this.txtSumResult = new System.Windows.Forms.TextBox();
			this.btnPlot = new System.Windows.Forms.Button();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.txtPlotExpression = new System.Windows.Forms.TextBox();
			this.btnDefine = new System.Windows.Forms.Button();
			this.cmbDefine = new System.Windows.Forms.ComboBox();
			this.cmbExpression = new System.Windows.Forms.ComboBox();
			this.btnEval = new System.Windows.Forms.Button();
			this.txtResult = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lblElapsed = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbNumericFormat
			// 
			this.cmbNumericFormat.FormattingEnabled = true;
			this.cmbNumericFormat.Items.AddRange(new object[] {
            "Answer: {0}",
            "Currency: {0:C2}",
            "Fixed: {0:F}",
            "Percent: {0:P}",
            "Scientific: {0:E}",
            "Custom: {0:##.0000}"});
			this.cmbNumericFormat.Location = new System.Drawing.Point(14, 67);
			this.cmbNumericFormat.Name = "cmbNumericFormat";
			this.cmbNumericFormat.Size = new System.Drawing.Size(156, 21);
			this.cmbNumericFormat.TabIndex = 52;
			this.cmbNumericFormat.Text = "Answer (default format): {0}";
			this.cmbNumericFormat.SelectedIndexChanged += new System.EventHandler(this.cmbNumericFormat_SelectedIndexChanged);
			this.cmbNumericFormat.TextUpdate += new System.EventHandler(this.cmbNumericFormat_TextUpdate);
			this.cmbNumericFormat.TextChanged += new System.EventHandler(this.cmbNumericFormat_TextChanged);
			// 
			// lblFPU
			// 
			this.lblFPU.AutoSize = true;
			this.lblFPU.Location = new System.Drawing.Point(303, 117);
			this.lblFPU.Name = "lblFPU";
			this.lblFPU.Size = new System.Drawing.Size(110, 13);
			this.lblFPU.TabIndex = 50;
			this.lblFPU.Text = "FPU exception masks";
			// 
			// chkFPU
			// 
			this.chkFPU.CheckOnClick = true;
			this.chkFPU.FormattingEnabled = true;
			this.chkFPU.Items.AddRange(new object[] {
            "Invalid op",
            "Division by 0",
            "Overflow",
            "Underflow",
            "Precision loss"});
			this.chkFPU.Location = new System.Drawing.Point(306, 133);
			this.chkFPU.Name = "chkFPU";
			this.chkFPU.Size = new System.Drawing.Size(114, 79);
			this.chkFPU.TabIndex = 49;
			this.toolTip1.SetToolTip(this.chkFPU, "After toggling the FPU, try things like 1/0, Sqrt(-5), etc");
			this.chkFPU.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkFPU_ItemCheck);
			// 
			// btnSummation
			// 
			this.btnSummation.Location = new System.Drawing.Point(462, 204);
			this.btnSummation.Name = "btnSummation";
			this.btnSummation.Size = new System.Drawing.Size(75, 23);
			this.btnSummation.TabIndex = 47;
			this.btnSummation.Text = "Summation";
			this.btnSummation.UseVisualStyleBackColor = true;
			this.btnSummation.Click += new System.EventHandler(this.btnSummation_Click);
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(459, 128);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(103, 13);
			this.Label1.TabIndex = 46;
			this.Label1.Text = "Summation from 1 to";
			// 
			// txtSumMax
			// 
			this.txtSumMax.Location = new System.Drawing.Point(568, 125);
			this.txtSumMax.Name = "txtSumMax";
			this.txtSumMax.Size = new System.Drawing.Size(81, 20);
			this.txtSumMax.TabIndex = 45;
			this.txtSumMax.Text = "100000";
			// 
			// txtSumExpression
			// 
			this.txtSumExpression.Location = new System.Drawing.Point(462, 151);
			this.txtSumExpression.Name = "txtSumExpression";
			this.txtSumExpression.Size = new System.Drawing.Size(187, 20);
			this.txtSumExpression.TabIndex = 44;
			this.txtSumExpression.Text = "x^2+5*x-10";
			// 
			// txtSumResult
			// 
			this.txtSumResult.Location = new System.Drawing.Point(462, 177);
			this.txtSumResult.Name = "txtSumResult";
			this.txtSumResult.Size = new System.Drawing.Size(187, 20);
			this.txtSumResult.TabIndex = 43;
			// 
			// btnPlot
			// 
			this.btnPlot.Location = new System.Drawing.Point(14, 274);
			this.btnPlot.Name = "btnPlot";
			this.btnPlot.Size = new System.Drawing.Size(75, 23);
			this.btnPlot.TabIndex = 42;
			this.btnPlot.Text = "Plot";
			this.btnPlot.UseVisualStyleBackColor = true;
			this.btnPlot.Click += new System.EventHandler(this.btnPlot_Click);
			// 
			// PictureBox1
			// 
			this.PictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox1.Location = new System.Drawing.Point(14, 145);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(254, 123);
			this.PictureBox1.TabIndex = 41;
			this.PictureBox1.TabStop = false;
			// 
			// txtPlotExpression
			// 
			this.txtPlotExpression.Location = new System.Drawing.Point(14, 120);
			this.txtPlotExpression.Name = "txtPlotExpression";
			this.txtPlotExpression.Size = new System.Drawing.Size(254, 20);
			this.txtPlotExpression.TabIndex = 40;
			this.txtPlotExpression.Text = "-sin(x)/2";
			// 
			// btnDefine
			// 
			this.btnDefine.Location = new System.Drawing.Point(306, 39);
			this.btnDefine.Name = "btnDefine";
			this.btnDefine.Size = new System.Drawing.Size(75, 23);
			this.btnDefine.TabIndex = 39;
			this.btnDefine.Text = "Define";
			this.btnDefine.UseVisualStyleBackColor = true;
			this.btnDefine.Click += new System.EventHandler(this.btnDefine_Click);
			// 
			// cmbDefine
			// 
			this.cmbDefine.FormattingEnabled = true;
			this.cmbDefine.Items.AddRange(new object[] {
            "Var: x = 123",
            "Var: MyString As String = \"Hello\"",
            "Var: StringB = \"StringB is automatically defined as string because of quotes\"",
            "Var: MyInt As Long = 123",
            "Const: Pi = Atan(1) * 4",
            "Func: f(x) = x^2",
            "Func: g(x, y) = x * y",
            "Func: Twice(x As Double) As Double = x * 2",
            "Func: Twice(x As String) As String = x + x",
            "Func: Area(x) = x ^ 2",
            "Func: Area(x, y) = x * y",
            "Func: Volume(r, h=0) = IIf(h==0, pi*r^3*4/3, pi*r^2*h/3)",
            "Func: Factorial(x) = IIf(x>1, x*Factorial(x-1), 1)",
            "Func: Fib(n) = IIf(n < 2, n, Fib(n-1) + Fib(n - 2))",
            "Func: Test(x As String) As String = MyMsgBox(x) ; x + x",
            "Func: TriangleWave(x) = (8/pi^2)*Sum((-1)^((n-1)/2)/(n^2)*Sin(n*x), 1, 100, 2, n)",
            "Op: Precedence(\"*\") {x} ShiftLeft {y} := x * 2^y",
            "Op: !{x}  :=  x == 0",
            "Op: {x}%  :=  x / 100",
            "Syntax: This sentence ::= \"Something Else\"",
            "Syntax: {\'&b\'}{Number:\'[0-1]+\'} ::= BaseConvert(\'{Number}\', 2)",
            "Syntax: Reverse({first}) ::= \'{first}\'",
            "Syntax: Reverse({first}, {rest}) ::= Reverse({rest}) + \', {first}\'",
            "Syntax: MySum({x}) ::= {x}",
            "Syntax: MySum({x}, {y}) ::= ({x} + MySum({y}))",
            "Syntax: CountArgs({x})      ::= 1",
            "Syntax: CountArgs({x}, {y}) ::= ~Eval(1 + CountArgs({y}))",
            "Syntax: Average({args}) ::= MySum({args}) / CountArgs({args})",
            "Syntax: {a} & {b} ::= \"{a}s and {b}s are different\"",
            "Syntax: {a} & {a} ::= \"Two {a}s are better than one {a}\"",
            "Macro: Plus(x) = x + x"});
			this.cmbDefine.Location = new System.Drawing.Point(306, 12);
			this.cmbDefine.Name = "cmbDefine";
			this.cmbDefine.Size = new System.Drawing.Size(343, 21);
			this.cmbDefine.TabIndex = 38;
			this.cmbDefine.Text = "Var: MyVariable = 1234.5";
			// 
			// cmbExpression
			// 
			this.cmbExpression.FormattingEnabled = true;
			this.cmbExpression.Items.AddRange(new object[] {
            ".5 + 10",
            "5*(((10+3)!-1) MOD 7)^2",
            "((2.5+1)*(9-5.5/2)^1.5+COS(ATAN(1)*(3+1/3)))^2",
            "MyArea(3,4)",
            "MyArea(-3,4)",
            "IIF(1 > 2, 1/0, 3)",
            "IIF(1 > 2, \"True\", \"False\")",
            "IIF(1 > 2, MyMsgBox(\"Yes\"), MyMsgBox(\"No\"))",
            "MyIIF(1 > 2, 1/0, 3)",
            "MyIIF(1 > 2, \"True\", \"False\")",
            "MyIIF(1 > 2, MyMsgBox(\"Yes\"), MyMsgBox(\"No\"))",
            "Solve(x^2 + 1 = 26)",
            "Solve(x^2 + 1 = 26, -1000, 0)",
            "Sum(2*x + 5, 1, 10)",
            "\"Hello \" + \"world\"",
            "\"This\" > \"That\"",
            "'This' < 'That'",
            "Asc(\"D\")",
            "#hAE.B1 + #b1110.1001",
            "NonNativeFunc(2.5, 10.3, 6)",
            "MsgBox(\"Please send feedback at www.feedback.example\")",
            "MsgBox(\"Something\", 2)",
            "MsgBox(\"Great\",, \"New Title\")",
            "MyAverage(1,2,3,4,5,6)",
            "MyLeft(\"Hello There\", 7)",
            "MsgBox(\"First box\") ; MsgBox(\"Second Box\",, \"Title\") ; 123",
            "\"Hello \" * 3"});
			this.cmbExpression.Location = new System.Drawing.Point(14, 12);
			this.cmbExpression.Name = "cmbExpression";
			this.cmbExpression.Size = new System.Drawing.Size(254, 21);
			this.cmbExpression.TabIndex = 37;
			this.cmbExpression.Text = "3+4/5-8";
			// 
			// btnEval
			// 
			this.btnEval.Location = new System.Drawing.Point(193, 65);
			this.btnEval.Name = "btnEval";
			this.btnEval.Size = new System.Drawing.Size(75, 23);
			this.btnEval.TabIndex = 36;
			this.btnEval.Text = "Evaluate";
			this.btnEval.UseVisualStyleBackColor = true;
			this.btnEval.Click += new System.EventHandler(this.btnEval_Click);
			// 
			// txtResult
			// 
			this.txtResult.Location = new System.Drawing.Point(14, 39);
			this.txtResult.Name = "txtResult";
			this.txtResult.Size = new System.Drawing.Size(254, 20);
			this.txtResult.TabIndex = 35;
			// 
			// lblElapsed
			// 
			this.lblElapsed.AutoSize = true;
			this.lblElapsed.Location = new System.Drawing.Point(459, 242);
			this.lblElapsed.Name = "lblElapsed";
			this.lblElapsed.Size = new System.Drawing.Size(70, 13);
			this.lblElapsed.TabIndex = 53;
			this.lblElapsed.Text = "Elapsed time:";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(673, 321);
			this.Controls.Add(this.lblElapsed);
			this.Controls.Add(this.cmbNumericFormat);
			this.Controls.Add(this.lblFPU);
			this.Controls.Add(this.chkFPU);
			this.Controls.Add(this.btnSummation);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtSumMax);
			this.Controls.Add(this.txtSumExpression);
			this.Controls.Add(this.txtSumResult);
			this.Controls.Add(this.btnPlot);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.txtPlotExpression);
			this.Controls.Add(this.btnDefine);
			this.Controls.Add(this.cmbDefine);
			this.Controls.Add(this.cmbExpression);
			this.Controls.Add(this.btnEval);
			this.Controls.Add(this.txtResult);
			this.Name = "Form1";
			this.Text = "uCalc Fast Math Parser 3 demo for VC++";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		private void DisposeComponents()
		{
			System.IDisposable disposable = this.components;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
	}
}
