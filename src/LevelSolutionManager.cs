/*
 * Guides the player through a stored list of positions by moving an animated marker to each one in
 * turn, with optional tutorial text for each step. Start decides whether to show the guide, and
 * each reported move advances the marker only when it matches the current position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelSolutionManager : MonoBehaviour
{
	public static LevelSolutionManager Instance;
	public bool isRecording;
	[HideInInspector]
	public bool showSolution;

	[SerializeField] GameObject solutionNextStepIndicator;
	[SerializeField] GameObject tutorialCanvas;
	[SerializeField] Text tutorialText;
	[SerializeField] Text tutorialIndicatorText;

	int currentStep;
	Vector3 currentStepPosition;
	Animator solutionNextStepIndicatorAnimator;

	[SerializeField] List<Vector3> levelSolution = new List<Vector3>();
	[SerializeField] List<string> tutorialTextList = new List<string>();

	private void Start()
	{
		Instance = this;

		// Any tutorial text forces the guide on. The stored preference is cleared afterwards, so
		// it applies to one level load.
		showSolution = PlayerPreferences.IsShowSolution() || ShowSolutionAsTutorial();
		if(tutorialIndicatorText != null)
		{
			tutorialIndicatorText.gameObject.SetActive(ShowSolutionAsTutorial());
		}

		solutionNextStepIndicator.SetActive(showSolution);
		if(showSolution)
		{
			solutionNextStepIndicatorAnimator = solutionNextStepIndicator.GetComponent<Animator>();
			StartCoroutine(ActivateNextStepIndicatorAtPosition(levelSolution[currentStep], 0));
			PlayerPreferences.SetShowSolution(false);
		}
	}

	public void AddStepToSolution(Vector3 newStep)
	{
		levelSolution.Add(newStep);
	}

	public void CheckIfStepFinished(Vector3 stepDone)
	{
		currentStepPosition = levelSolution[currentStep];
		// Only x and z are compared, so a step counts whatever its height.
		if (stepDone.x == currentStepPosition.x && stepDone.z == currentStepPosition.z)
		{
			solutionNextStepIndicatorAnimator.SetBool("Active", false);
			tutorialCanvas.SetActive(false);
			// After the last step, currentStep stays where it is and the marker remains hidden.
			if (currentStep < levelSolution.Count - 1)
			{
				currentStep++;
				StartCoroutine(ActivateNextStepIndicatorAtPosition(levelSolution[currentStep], 0.5f));
			}
		}
	}

	IEnumerator ActivateNextStepIndicatorAtPosition(Vector3 position, float delay)
	{
		// The delay shrinks as game speed rises: 0.5 seconds at a multiplier of 2 waits 0.25
		// seconds.
		yield return new WaitForSeconds(delay/GameManager.GameSpeedMultiplier);

		solutionNextStepIndicator.transform.position = position + Vector3.up * 0.04f;
		solutionNextStepIndicatorAnimator.SetBool("Active", true);

		// Tutorial texts match steps by index, and steps beyond the list hide the canvas.
		bool showTutorialText = currentStep < tutorialTextList.Count;
		tutorialCanvas.SetActive(showTutorialText);
		if (showTutorialText)
		{
			tutorialText.text = tutorialTextList[currentStep].Replace("<br>", System.Environment.NewLine);
		}
	}

	bool ShowSolutionAsTutorial()
	{
		return tutorialTextList.Count != 0;
	}
}
