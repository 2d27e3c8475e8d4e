/*
 * Thin wrappers that send Unity's standard first-interaction and tutorial start, step and complete
 * events.
 */
using UnityEngine.Analytics.Experimental;

public class UAStandardTutorialTracking{
	public enum TutorialStepEnum{
		Introduce,
		BuildWarship601,
		BlackFortress110,
		BlackFortress120,
		Reinforcement
	}

	public UAStandardTutorialTracking(){
	}

	public void FirstInteraction(){
		AnalyticsEvent.FirstInteraction ();
	}

	public void TutorialStart(){
		AnalyticsEvent.TutorialStart ();
	}

	/// <summary>
	/// Sends the member's integer position, so reordering or inserting enum members changes the
	/// reported step numbers.
	/// </summary>
	public void TutorialStep(TutorialStepEnum step){
		AnalyticsEvent.TutorialStep ((int)step);
	}

	public void TutorialComplete(){
		AnalyticsEvent.TutorialComplete ();
	}
}
