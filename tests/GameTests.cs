using System;
using System.IO;
using Xunit;

//Typed lines through the start; the last printed line checked
public class GameTests
{
	[Theory]
	[InlineData("1 0 1", "^Player <12, 0> 0 Timer: 58.9")]
	[InlineData("1 1 61\n0 0 12", "^Player [^(]+ RestartButton <0, 0> 0( PickUp\\(Clone\\)[^(]+){9} Timer: 0 You Win!$")] //and no more hazards
	[InlineData("0.25 -0.25 1\n0 0 5.02", "^Player <3, -3> 0 PickUp\\(Clone\\) <-9, 9> 0 Timer")]
	[InlineData("0 0 6\n-1 -1 1\n0 0 12", "^Player <-12, -12> 0 RestartButton <0, 0> 0 Timer: 5[^(]+ Game Over$")] //and no more countdown or hazards
	[InlineData("0 0 6\n-1 -1 1\nrestart", "^Player <0, 0> 0 Timer: 60$")]
	[InlineData("1 0 1\nrestart", "^Player <12, 0>")] //the button is hidden
	[InlineData("0 0 7.02", "PickUp\\(Clone\\) <-8.8, -9.2> 45 ")] //seeded drift
	public void Plays(string input, string lastLine)
	{
		// Reseeded each run because the random state is static and the drift case expects fixed
		// spawn positions.
		UnityEngine.Random.InitState(1);
		var output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		typeof(Program).Assembly.EntryPoint.Invoke(null, [new string[0]]);
		// TrimEnd drops the final newline so the last element is the last printed line.
		Assert.Matches(lastLine, output.ToString().TrimEnd().Split('\n')[^1]);
	}
}
