/*
 * Drives Program.Main with canned console input and arguments and compares its full printed
 * output, covering solution steps shown on request in a level and unasked in a tutorial.
 */
using System;
using System.IO;
using Xunit;

public class ProgramTests
{
	/// <summary>
	/// Console streams stay redirected after it returns, so each call replaces both before Main
	/// runs.
	/// </summary>
	static string Run(string input, params string[] args)
	{
		Console.SetIn(new StringReader(input));
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Main(args);
		return output.ToString();
	}

	[Fact]
	public void AskedSolutionFollowsThePlayerAndIsCleared()
	{
		Assert.Equal("Level\nNext step at (1, 0.04, 0)\nNext step at (1, 0.04, 0)\nNext step at (2, 0.04, 1)\nNo step shown\n", Run("3 0 0\n\n1 7 0\n2 0 1\n", "--show", "1 0 0;2 0 1"));
		Assert.False(PlayerPreferences.IsShowSolution());
		Assert.Equal("Level\nNo step shown\nNo step shown\n", Run("1 0 0\n", "1 0 0"));
	}

	[Fact]
	public void TutorialShowsSolutionAndHintsUnasked()
	{
		Assert.Equal("Tutorial\nNext step at (1, 0.04, 0): Go\nright\nNext step at (2, 0.04, 0)\n", Run("1 0 0\n", "1 0 0;2 0 0", "Go<br>right"));
	}
}
