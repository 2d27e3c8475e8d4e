/*
 * Counts a float down from the infantry turn time each frame and shows it rounded up to whole
 * seconds; startCountDown resets and shows the counter, and stopCountDown stops and hides it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Seconds left of the infantry turn ("Infantry ATK Turn Time"), shown while infantry attacks.
/// </summary>
public class CountDownInfantry : MonoBehaviour
{
    public Text timeText;

    private float remainTime;
    private bool isCounting;

    public void startCountDown()
    {
        this.remainTime = BattleConstant.getFloat(BattleConstant.Infantry_ATK_Turn_Time);
        this.isCounting = true;
        this.gameObject.SetActive(true);
        this.updateText();
    }

    public void stopCountDown()
    {
        this.isCounting = false;
        this.gameObject.SetActive(false);
    }

    private void Update()
    {
        if (this.isCounting)
        {
            // Clamped at 0, so the text ends on 0 and stays there; rounding up shows 2.3 s left as
            // 3.
            this.remainTime = Mathf.Max(0, this.remainTime - Time.deltaTime);
            this.updateText();
        }
    }

    private void updateText()
    {
        this.timeText.text = Mathf.CeilToInt(this.remainTime).ToString();
    }
}
