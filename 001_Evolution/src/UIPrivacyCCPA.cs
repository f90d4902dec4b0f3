using Evolution.GameMenus;
using UnityEngine;

public class UIPrivacyCCPA : UIBaseWindow
{
	public GameObject ccpaButton;

	private void Start()
	{
		this.RefreshCCPAButton();
	}

	/// <summary>
	/// Does nothing without a ModalWindowManager.
	/// </summary>
	public void OnCCPAButtonClick()
	{
		if (MonoBehaviourSingleton<ModalWindowManager>.Instance != null)
		{
			MonoBehaviourSingleton<ModalWindowManager>.Instance.ShowModalWindow("CCPA_Widget", true);
			// The tutorial step advances only if this window is active and a tutorial room exists.
			if (base.gameObject.activeInHierarchy && TutorialDungeonRoom.Instance != null)
			{
				TutorialDungeonRoom.Instance.tutorialController.StepCompleted(TutorialController.TutorialSteps.OpenCCPAMenu);
			}
		}
	}

	private void RefreshCCPAButton()
	{
		// The button is only ever turned on here, never off.
		if (MonoBehaviourSingleton<ModalWindowManager>.Instance != null && this.ccpaButton != null)
		{
			this.ccpaButton.SetActive(true);
		}
	}

	public void OnPrivacyButtonPress()
	{
		Application.OpenURL("https://publisher.example/privacypolicy/");
	}

	public void OnTermsButtonPress()
	{
		Application.OpenURL("https://publisher.example/terms/");
	}
}
