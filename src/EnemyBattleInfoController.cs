/*
 * Shows the opponent's name and level for certain battle types. Each value is read on demand
 * through a chain of properties, from BattleTurnController.getIns() to its battleDataAdapter to
 * the opponent fields, so nothing is cached and the battle controller must exist whenever check or
 * setData runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyBattleInfoController : MonoBehaviour {
    private BattleTurnController controller
    {
        get
        {
            return BattleTurnController.getIns();
        }
    }
    private IBattleAdapter battleAdapter {
        get
        {
            return controller.battleDataAdapter;
        }
    }
    private string oponentName
    {
        get
        {
            return battleAdapter.oponentNickName;
        }
    }
    private int oponentLevel
    {
        get
        {
            return battleAdapter.oponentLevel;
        }
    }
    public Text _name;
    public Text _level;

    private static EnemyBattleInfoController ins;

    void Start () {
        // ins is assigned in Start, so getIns returns null until this component's Start has run.
        ins = this;
    }
    
    public static EnemyBattleInfoController getIns()
    {
        return ins;
    }

    public void check()
    {
        // Only the listed battle types fill and show the panel; any other type hides it and leaves
        // the labels as they were.
        if (controller.battleType == BattleType.Invasion || 
            controller.battleType == BattleType.ExpeditionPortal || 
            controller.battleType == BattleType.DarkPortal || 
            controller.battleType == BattleType.Ruins || 
            controller.battleType == BattleType.PyramidEvent ||
            controller.battleType == BattleType.Invasion
            )
        {
            setData();
            this.gameObject.SetActive(true);
        } else
        {
            this.gameObject.SetActive(false);
        }
    }
    
    public void setData()
    {
        // Once the battle step is InGame, every pending Invoke on this component is cancelled and
        // the labels keep their last values.
        if (controller.battleStep == BattleStep.InGame)
        {
            this.CancelInvoke();
            return;
        }
        _level.text = oponentLevel.ToString();
        _name.text = oponentName;
    }
}
