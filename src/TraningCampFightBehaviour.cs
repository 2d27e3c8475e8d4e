/*
 * Drives the fight button for one training camp value. Setting the value forwards it to the binder
 * and makes the button interactable only while finishCount is below 3, so 2 enables it and 3
 * disables it. Clicks raise onClickFight with the value current at click time.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class TraningCampFightBehaviour : MonoBehaviour {

    [SerializeField] private Button fightButton;
    [SerializeField] private UITrainingCampBinder uiTrainingCampBinder;

    private MTrainingCamp.TrainingCampValue _trainingCampValue;
    public readonly OnClickFight onClickFight = new OnClickFight();

    public MTrainingCamp.TrainingCampValue trainingCampValue {
        get {
            return _trainingCampValue;
        }
        set {
            _trainingCampValue = value;
            uiTrainingCampBinder.trainingCampValue = value;
            fightButton.interactable = value.finishCount < 3;
        }
    }

    void Start() {
        fightButton.onClick.AddListener(() => {
            onClickFight.Invoke(trainingCampValue);
        });
    }



    public class OnClickFight : UnityEvent<MTrainingCamp.TrainingCampValue> {
    }
}
