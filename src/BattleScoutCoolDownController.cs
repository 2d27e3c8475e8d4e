/*
 * Runs a once-a-second countdown shown in a UI Text. When it reaches zero, it hides its own
 * GameObject, reports the player back through the battle data adapter and closes the battle scene.
 * startCooldown reads the length from BattleConstant, resets the counter and schedules tick. tick
 * decrements and redraws. forceStop cancels the schedule and hides the object without notifying
 * anything.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleScoutCoolDownController : MonoBehaviour {
    [Header("Thời gian từ lúc bắt đầu pre-start battle. Default: 30s")]
    private float cooldown;
    
    private const string RED_TEXT = "Battle scout in [Time] <color=red>{0}s</color>";
    private const string NOR_TEXT = "Battle scout in [Time] {0}s";
    
    
    [Header("GameDesign. Set value này nhé.")]
    public Text timeText;

    private float currentCooldown;
    
    private float startY = -1.0F;
    
    
    BattleTurnController battleController {
        get {
            return BattleTurnController.getIns();
        }
    }

    public void reset() {
        currentCooldown = cooldown;
        updateText();
    }

    public void startCooldown() {		
        cooldown = BattleConstant.getFloat("Battle Scout Cool Down Controller");
        reset();
        // The first tick fires one second after start, so a setting of 30 shows 30 at once and
        // times out on the thirtieth tick.
        InvokeRepeating("tick", 1, 1);
        // -1 marks the position as not yet stored, so only the first start records the world y.
        if (this.startY == -1.0F) {
            this.startY = this.transform.position.y;
        }
    }

	public void tick() {
		currentCooldown--;
		if (currentCooldown <= 0) {
			CancelInvoke();
			gameObject.SetActive(false);
            
            //Gửi event request bỏ lượt cho server
            battleController.battleDataAdapter.onPlayerBack();
            
            //Hide battlescene
            battleController.closeBattleScene();
        } else {
            updateText();
        }
    }

	public void updateText() {
        // At 16 the plain text shows; from 15 down the number turns red.
        if (currentCooldown <= 15) {
            timeText.text = string.Format(RED_TEXT, currentCooldown);
		} else {
            timeText.text = string.Format(NOR_TEXT, currentCooldown);
        }
    }
    
    public void forceStop() {
        CancelInvoke("tick");
        gameObject.SetActive(false);
    }
}
