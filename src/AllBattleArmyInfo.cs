/*
 * Forwards health, fury, turn-change and cleanup calls to every BattleArmyInfoController in infos,
 * and shows or hides the whole panel by toggling its own GameObject.
 */
using UnityEngine;

public class AllBattleArmyInfo : MonoBehaviour
{
    public BattleArmyInfoController[] infos;

    /// <summary>
    /// One loop index is shared by every forwarding method.
    /// </summary>
    private int i;

    public AllBattleArmyInfo()
    {

    }

    public void enable()
    {
        gameObject.SetActive(true);
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void updateHealth()
    {
        for (i = 0; i < infos.Length; ++i)
        {
            infos[i].updateHealth();
        }
    }

    public void updateFury()
    {
        for (i = 0; i < infos.Length; ++i)
        {
            infos[i].updateFury();
        }
    }

    /// <summary>
    /// Each controller receives the same TurnObject, in array order.
    /// </summary>
    public void changeTurn(TurnObject turnObject)
    {
        for (i = 0; i < infos.Length; ++i)
        {
            infos[i].changeTurn(turnObject);
        }
    }

    public void cleanUI()
    {
        for (i = 0; i < infos.Length; ++i)
        {
            infos[i].cleanUI();
        }
    }
}
