using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A reward or casualty count of the end battle dialog: counts up to its value, with the bonus
/// shown beside it.
/// </summary>
public class ResultController : MonoBehaviour
{
    private const float COUNT_TIME = 1f;

    public Text text_Value;
    public Text text_Bonus;

    private int maxValue;
    private float time;

    public void setMaxValue(int value)
    {
        maxValue = value;
        time = 0;
        text_Value.text = "0";
    }

    public void setBonusValue(int bonus)
    {
        text_Bonus.gameObject.SetActive(bonus > 0);
        text_Bonus.text = "+" + GameUtils.formatNumber(bonus);
    }

    void Update()
    {
        if (time < COUNT_TIME)
        {
            time += Time.deltaTime;
            text_Value.text = GameUtils.formatNumber(Mathf.FloorToInt(maxValue * Mathf.Min(time / COUNT_TIME, 1f)));
        }
    }
}
