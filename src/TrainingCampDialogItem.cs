/*
 * A selectable list entry for one training camp value. Setting trainingCampValue stores it and
 * forwards it to the assigned UITrainingCampBinder. Clicking the button raises onClickItem with
 * the value held at click time, and setSelected toggles the selection image.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class TrainingCampDialogItem : MonoBehaviour {

    /// <summary>
    /// Lets Unity load data serialized under the name uiTrainingCampBinder into this field.
    /// </summary>
    [FormerlySerializedAs("uiTrainingCampBinder")]
    [SerializeField] private UITrainingCampBinder _uiTrainingCampBinder;
    [SerializeField] private EnableDisableImage enableDisableImage;
    [SerializeField] private Button itemButton;

    private MTrainingCamp.TrainingCampValue _trainingCampValue;
    public readonly OnClickItem onClickItem = new OnClickItem();

    public UITrainingCampBinder uiTrainingCampBinder {
        get {
            return _uiTrainingCampBinder;
        }
    }

    void Start() {
        itemButton.onClick.AddListener(() => {
            onClickItem.Invoke(trainingCampValue);
        });
    }

    public MTrainingCamp.TrainingCampValue trainingCampValue {
        get {
            return _trainingCampValue;
        }
        set {
            _trainingCampValue = value;
            uiTrainingCampBinder.trainingCampValue = trainingCampValue;
        }
    }

    public void setSelected(bool isSelect) {
        enableDisableImage.isSelected = isSelect;
    }

    public class OnClickItem : UnityEvent<MTrainingCamp.TrainingCampValue> {

    }
}
