using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Start button of the scout panel: asks the adapter whether the battle may start and sends
/// the start. The button stays disabled until the adapter answers (it enables it again on a refusal)
/// or the fight is over: between fights it takes a start again, for the next fight's scout stage.
/// </summary>
public class PreStartBattleHandler : MonoBehaviour
{
    private static PreStartBattleHandler ins;

    /// <summary>
    /// The scene's instance; without one, it is made from its prefab.
    /// </summary>
    public static PreStartBattleHandler getIns()
    {
        if (ins == null)
        {
            ins = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/battle/UI/PreStartBattle")).GetComponent<PreStartBattleHandler>();
        }
        return ins;
    }

    public Button button;

    private void Awake()
    {
        ins = this;
    }

    private void Start()
    {
        this.button.onClick.AddListener(this.sendStartBattle);
    }

    private void Update()
    {
        if (BattleTurnController.getIns() != null && BattleTurnController.getIns().battleDataAdapter == null)
        {
            this.interactableButtonStart(true);
        }
    }

    public void interactableButtonStart(bool interactable)
    {
        this.button.interactable = interactable;
    }

    public void sendStartBattle()
    {
        BattleTurnController battleController = BattleTurnController.getIns();
        IBattleAdapter adapter = battleController.battleDataAdapter;
        if (adapter != null && adapter.checkSendStartBattle())
        {
            this.interactableButtonStart(false);
            adapter.sendStartBattle(new StartBattleAction(battleController));
        }
    }
}
