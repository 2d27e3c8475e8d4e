/*
 * Base for battle environments. init loads the ordinary per-round fury bonus, notifyRound hands it
 * out, and the other hooks are empty overrides for place-specific effects. battleController
 * resolves the BattleTurnController singleton on each access.
 */
using UnityEngine;

public class EnvironmentController : MonoBehaviour
{
    [Header("Battle condition.")]
    public BattleCondition battleCondition;

    private float roundAddedFury;

    #region properties
    public BattleTurnController battleController
    {
        get
        {
            return BattleTurnController.getIns();
        }
    }
    #endregion

    #region methods
    public virtual void init()
    {
        roundAddedFury = BattleConstant.getFloat("Non Envi Bonus");
    }

    public virtual void StartFisrtTurn()
    {

    }

    public virtual void notifyTurn(ArmyType armyType)
    {

    }

    public virtual void notifyRound()
    {
        // The first round gets no fury; from round 2 on, each round adds the bonus to all.
        if (battleController.battleRoundCount > 1)
        {
            FuryController.getIns().addFuryToAll(roundAddedFury);
        }
    }

    public virtual void UpdateMe()
    {

    }
    #endregion

    #region Flow support
    public virtual void loadRequiredResources()
    {

    }
    public virtual void postLoadRequiredResources()
    {

    }
    #endregion
}
