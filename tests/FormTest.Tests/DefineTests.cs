/*
 * Defines variables, constants, functions, operators, syntax rules and macros through the window's
 * Define button, then evaluates expressions that use them. Definitions persist in the one shared
 * window, so later lines rely on earlier ones; Volume(1, 3), for example, relies on the
 * definitions just before it.
 */
using Xunit;

namespace FormTest.Tests
{
	public class DefineTests
	{
		/// <summary>
		/// Window.Define clears Boxes first, so finding it empty after each call shows that
		/// definition raised no error box. The expression is evaluated only after every definition.
		/// </summary>
		static string DefineAndEvaluate(string expression, params string[] definitions)
		{
			foreach (string definition in definitions)
			{
				Window.Define(definition);
				Assert.Empty(Window.Boxes);
			}
			return Window.Evaluate(expression);
		}

		[Fact]
		public void Variables()
		{
			// 1234.5 * 2 = 2469.
			Assert.Equal("2469", DefineAndEvaluate("MyVariable*2", "Var: MyVariable = 1234.5"));
			Assert.Equal("Hello!", DefineAndEvaluate("MyString + '!'", "Var: MyString As String = \"Hello\""));
			Assert.Equal("quoted", DefineAndEvaluate("StringC", "Var: StringC = \"quoted\""));
			Assert.Equal("0", DefineAndEvaluate("MyInt", "Var: MyInt As Long"));
			// A string value for a Double variable raises exactly one box.
			Window.Define("Var: Wrong As Double = \"text\"");
			Assert.Single(Window.Boxes);
		}

		[Fact]
		public void ConstantsAndFunctions()
		{
			// Volume(1) takes the h==0 branch, giving 4/3 * pi = 4.18879... Volume(1, 3) gives pi
			// * 1 * 3 / 3 = pi.
			Assert.Equal("4.18879020478639", DefineAndEvaluate("Volume(1)", "Const: Pi = Atan(1) * 4", "Func: Volume(r, h=0) = IIf(h==0, pi*r^3*4/3, pi*r^2*h/3)"));
			Assert.Equal("3.14159265358979", Window.Evaluate("Volume(1, 3)"));
			Assert.Equal("120", DefineAndEvaluate("Factorial(5)", "Func: Factorial(x) = IIf(x>1, x*Factorial(x-1), 1)"));
			// Overloads are picked by argument type: 4 doubles to 8, and "ab" repeats to abab.
			Assert.Equal("8", DefineAndEvaluate("Twice(4)", "Func: Twice(x As Double) As Double = x * 2", "Func: Twice(x As String) As String = x + x"));
			Assert.Equal("abab", Window.Evaluate("Twice(\"ab\")"));
			// Overloads are picked by argument count: Area(3) = 9 and Area(2, 5) = 10.
			Assert.Equal("19", DefineAndEvaluate("Area(3) + Area(2, 5)", "Func: Area(x) = x ^ 2", "Func: Area(x, y) = x * y"));
			Assert.Equal("0.63665568200258", DefineAndEvaluate("TriangleWave(1)", "Func: TriangleWave(x) = (8/pi^2)*Sum((-1)^((n-1)/2)/(n^2)*Sin(n*x), 1, 100, 2, n)"));
		}

		[Fact]
		public void Operators()
		{
			Assert.Equal("12", DefineAndEvaluate("3 ShiftLeft 2", "Op: Precedence(\"*\") {x} ShiftLeft {y} := x * 2^y"));
			// ShiftLeft has the precedence of *, so this is 1 + 12 = 13, not 4 ShiftLeft 2 = 16.
			Assert.Equal("13", Window.Evaluate("1 + 3 ShiftLeft 2"));
			Assert.Equal("1", DefineAndEvaluate("!0", "Op: !{x}  :=  x == 0"));
			Assert.Equal("0.5", DefineAndEvaluate("50%", "Op: {x}%  :=  x / 100"));
			// 13! = 6227020800, minus 1.
			Assert.Equal("6227020799", Window.Evaluate("(10+3)!-1"));
		}

		[Fact]
		public void SyntaxRulesAndMacros()
		{
			Assert.Equal("c, b, a", DefineAndEvaluate("Reverse(a, b, c)", "Syntax: Reverse({first}) ::= '{first}'", "Syntax: Reverse({first}, {rest}) ::= Reverse({rest}) + ', {first}'"));
			Assert.Equal("apples and oranges are different", DefineAndEvaluate("apple & orange", "Syntax: {a} & {b} ::= \"{a}s and {b}s are different\"", "Syntax: {a} & {a} ::= \"Two {a}s are better than one {a}\""));
			Assert.Equal("Two apples are better than one apple", Window.Evaluate("apple & apple"));
			Assert.Equal("Something Else", DefineAndEvaluate("This sentence", "Syntax: This sentence ::= \"Something Else\""));
			Assert.Equal("6", DefineAndEvaluate("Plus(3)", "Macro: Plus(x) = x + x"));
			// A macro substitutes text, so this becomes 1+2 + 1+2 * 2 = 8, not 6 * 2 = 12.
			Assert.Equal("8", Window.Evaluate("Plus(1+2) * 2"));
			// Binary 1011 is 8+2+1 = 11.
			Assert.Equal("11", DefineAndEvaluate("&b1011", "Syntax: {'&b'}{Number:'[0-1]+'} ::= BaseConvert('{Number}', 2)"));
			Assert.Equal("12", Window.Evaluate("&b1011 + 1"));
			Assert.Equal("3", DefineAndEvaluate("CountArgs(a, b, c)", "Syntax: MySum({x}) ::= {x}", "Syntax: MySum({x}, {y}) ::= ({x} + MySum({y}))", "Syntax: CountArgs({x})      ::= 1", "Syntax: CountArgs({x}, {y}) ::= ~Eval(1 + CountArgs({y}))"));
			// MySum gives 12 and CountArgs gives 4, so 12 / 4 = 3.
			Assert.Equal("3", DefineAndEvaluate("Average(1, 2, 3, 6)", "Syntax: Average({args}) ::= MySum({args}) / CountArgs({args})"));
		}

		[Theory]
		[InlineData("Func: f(x) = x^", "Syntax error")]
		[InlineData("Kind: whatever", "Syntax error")]
		public void DefinitionThatDoesNotParseDefinesNothing(string definition, string message)
		{
			// The failed definition opens one box starting with the message, and f stays
			// undefined.
			Window.Define(definition);
			Assert.Single(Window.Boxes);
			Assert.StartsWith("Error|" + message, Window.Boxes[0]);
			Assert.Equal("Undefined identifier", Window.Evaluate("f(2)"));
		}
	}
}
