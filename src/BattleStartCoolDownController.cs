/*
 * Counts down a pre-battle timer once per second and, when it hits zero, hides itself and starts
 * the first turn if the battle is still in its UseSpell step. startCooldown resets the count and
 * schedules tick; forceStop ends the countdown without starting a turn.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleStartCoolDownController : MonoBehaviour {
    private const string RED_TEXT = "Battle start in [Time] <color=red>{0}s</color>";
    private const string NOR_TEXT = "Battle start in [Time] {0}s";

    [Header("GameDesign. Set value này nhé.")]
    public Text timeText;

    private float currentCooldown;

    private BattleTurnController battleController {
        get {
            return BattleTurnController.getIns();
        }
    }

    private IBattleAdapter battleDataAdapter {
        get {
            return battleController.battleDataAdapter;
        }
    }

    [Header("Thời gian từ lúc bắt đầu pre-start battle. Default: 30s")]
    private float cooldown = 30;
    private float startY = -1;

    public void reset() {
        currentCooldown = cooldown;
        updateText();
    }

    public void startCooldown() {
        reset();
        // The first tick comes one second after the call, so the starting value stays on screen
        // for a full second before dropping.
        InvokeRepeating("tick", 1f, 1f);

        // -1 marks the y as unset, so only the first start records the position.
        if ( startY == -1 ) {
            startY = transform.position.y;
        }
    }

    public void tick() {
        this.currentCooldown--;

        if ( currentCooldown <= 0) {
            CancelInvoke();

            this.gameObject.SetActive(false);

            if ( battleController.battleStep == BattleStep.UseSpell ) {
                battleController.startFirstTurn();
            }
            
        }
        else {
            updateText();
        }
    }

    public void updateText() {
        // From 15 down the number turns red; for example 16 shows plain and 15 shows red.
        if ( currentCooldown <= 15 ) {
            timeText.text = string.Format(RED_TEXT, currentCooldown);
        }
        else {
            timeText.text = string.Format(NOR_TEXT, currentCooldown);
        }
        
    }

    public void forceStop() {
        CancelInvoke("tick");
        this.gameObject.SetActive(false);
    }
}
