/*
 * Drives the shared window through Window.Evaluate to check the functions it provides: argument
 * checks, branches left unevaluated, overload choice, message boxes and loops over an expression.
 * Each message box is checked as a title|text entry.
 */
using System.Windows.Forms;
using Xunit;

namespace FormTest.Tests
{
	public class CallbackTests
	{
		[Fact]
		public void MyArea()
		{
			Assert.Equal("12", Window.Evaluate("MyArea(3,4)"));
			string raised = Window.Evaluate("MyArea(-3,4)");
			Assert.Contains("negative", raised);
			// A raised error opens one box titled Error, whose text is the result string followed
			// by Symbol and Location lines.
			Assert.Equal(new[] { "Error|" + raised + "\nSymbol: MyArea\nLocation: 0" }, Window.Boxes);
		}

		[Fact]
		public void MyLeft()
		{
			Assert.Equal("Hello T", Window.Evaluate("MyLeft(\"Hello There\", 7)"));
			Assert.Equal("Hi", Window.Evaluate("MyLeft(\"Hi\", 7)"));
		}

		[Fact]
		public void MyAverage()
		{
			Assert.Equal("3.5", Window.Evaluate("MyAverage(1,2,3,4,5,6)"));
			Assert.Equal("Wrong number of arguments", Window.Evaluate("MyAverage()"));
		}

		[Fact]
		public void MyIIfRunsOnlyTheChosenBranchOfTheOverloadThatFits()
		{
			// 1/0 sits in the branch not taken, so getting 3 rather than Division by zero shows it
			// is never evaluated.
			Assert.Equal("3", Window.Evaluate("MyIIF(1 > 2, 1/0, 3)"));
			Assert.Equal("False", Window.Evaluate("MyIIF(1 > 2, \"True\", \"False\")"));
			Assert.Equal("True", Window.Evaluate("MyIIF(1 < 2, \"True\", \"False\")"));
			Assert.Equal("Type mismatch", Window.Evaluate("MyIIF(1 > 2, \"True\", 3)"));
		}

		[Fact]
		public void MessageBoxes()
		{
			try
			{
				// The timer answers Retry, whose DialogResult value is 4. The finally block
				// restores OK so later calls return 1.
				Window.Answer = DialogResult.Retry;
				Assert.Equal("4", Window.Evaluate("MsgBox(\"Something\", 2)"));
				Assert.Equal(new[] { "uCalc|Something" }, Window.Boxes);
			}
			finally
			{
				Window.Answer = DialogResult.OK;
			}
			Assert.Equal("1", Window.Evaluate("MsgBox(\"Great\",, \"New Title\")"));
			Assert.Equal(new[] { "New Title|Great" }, Window.Boxes);
			Assert.Equal("123", Window.Evaluate("MsgBox(\"First box\") ; MsgBox(\"Second Box\",, \"Title\") ; 123"));
			Assert.Equal(new[] { "uCalc|First box", "Title|Second Box" }, Window.Boxes);
			// Only the chosen branch's box opens, and it returns the OK value 1.
			Assert.Equal("1", Window.Evaluate("MyIIF(1 > 2, MyMsgBox(\"Yes\"), MyMsgBox(\"No\"))"));
			Assert.Equal(new[] { "uCalc|No" }, Window.Boxes);
		}

		[Fact]
		public void Sum()
		{
			// Here x runs from 1 to 10, so 2*55 + 10*5 = 160. With step 3, the sum is 1+4+7+10 =
			// 22.
			Assert.Equal("160", Window.Evaluate("Sum(2*x + 5, 1, 10)"));
			Assert.Equal("22", Window.Evaluate("Sum(x, 1, 10, 3)"));
			Assert.Equal("6", Window.Evaluate("Sum(n, 1, 3, 1, n)"));
			// k exists only inside Sum, so using it afterwards fails.
			Assert.Equal("Undefined identifier", Window.Evaluate("Sum(k, 1, 3, 1, k) + k"));
		}

		[Fact]
		public void ErrorInsideACallbackAbandonsTheWholeEvaluation()
		{
			// The second pass, with x = 2, divides by zero, so one error box opens and no partial
			// sum comes back.
			Assert.Equal("Division by zero", Window.Evaluate("Sum(1/(x-2), 1, 3)"));
			Assert.Single(Window.Boxes);
		}

		[Fact]
		public void Solve()
		{
			// x^2 = 25 has roots 5 and -5. The range -1000 to 0 keeps only -5, and without a range
			// either root may come back.
			Assert.Equal("-5", Window.Evaluate("Solve(x^2 + 1 = 26, -1000, 0)"));
			Assert.Contains(Window.Evaluate("Solve(x^2 + 1 = 26)"), new[] { "5", "-5" });
			Assert.Equal("2", Window.Evaluate("Solve(y^3 - 8, 0, 10, y)"));
			Assert.StartsWith("Solve:", Window.Evaluate("Solve(x^2 + 1)"));
		}
	}
}
