// Does Unity's part for one level.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
	public static void Main(string[] args)
	{
		// At least one argument is required; a leading "--show" is consumed here, so afterwards
		// args[0] is always the solution string and any further arguments are tutorial texts.
		bool show = args[0] == "--show";
		PlayerPreferences.SetShowSolution(show);
		args = args[(show ? 1 : 0)..];

		GameObject indicator = new GameObject();
		Animator animator = indicator.AddComponent<Animator>();
		Text hint = new GameObject().AddComponent<Text>();
		Text label = new GameObject().AddComponent<Text>();
		LevelSolutionManager manager = new GameObject().AddComponent<LevelSolutionManager>();
		// Steps are separated by semicolons and added in order, e.g. "0 0 0;1 2 0" adds two steps.
		foreach (string step in args[0].Split(';'))
		{
			manager.AddStepToSolution(Parse(step));
		}
		// The private fields are filled before Start is invoked, so Start runs with these objects
		// in place.
		Set("solutionNextStepIndicator", indicator);
		Set("tutorialCanvas", hint.gameObject);
		Set("tutorialText", hint);
		Set("tutorialIndicatorText", label);
		Set("tutorialTextList", args.Skip(1).ToList());
		typeof(LevelSolutionManager).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, null);

		Console.WriteLine(label.gameObject.activeSelf ? "Tutorial" : "Level");
		PrintState();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			if (line == "")
			{
				continue;
			}
			// Position lines count only when showSolution is set, but state is printed after every
			// non-blank line.
			if (manager.showSolution)
			{
				manager.CheckIfStepFinished(Parse(line));
			}
			PrintState();
		}

		void PrintState()
		{
			// A step counts as shown only when the indicator is active and its Animator's "Active"
			// flag is set.
			bool shown = indicator.activeSelf && animator.GetBool("Active");
			Console.WriteLine(!shown ? "No step shown" : "Next step at " + indicator.transform.position + (hint.gameObject.activeSelf ? ": " + hint.text : ""));
		}

		void Set(string name, object value)
		{
			// An unknown field name makes GetField return null, so this line throws.
			typeof(LevelSolutionManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, value);
		}
	}

	static Vector3 Parse(string step)
	{
		// A step needs three space-separated numbers, e.g. "1 2.5 0"; fewer throws.
		float[] v = Array.ConvertAll(step.Split(' '), float.Parse);
		return new Vector3(v[0], v[1], v[2]);
	}
}
