/*
 * Holds shared tuning values for the battle presentation as static fields and constants: unit tint
 * colors, delays and durations, camera review speeds and limits, unit move speeds and projectile
 * ranges.
 */
using UnityEngine;

public class BattleClientDefine {

	/// <summary>
	/// Color32 converts to Color by dividing each channel by 255, so this tint is about 0.79 gray
	/// at an alpha of about 0.78.
	/// </summary>
	public static Color UNIT_SPELL_DISABLE_COLOR = new Color32(201, 201, 201, 200);
    public static Color UNIT_DEFAULT_COLOR = new Color32(255, 255, 255, 255);
    public static Color UNIT_GET_DAMAGE_COLOR = new Color32(197, 101, 101, 255);
    public const float SHOW_ROUND_TIME = 1f;

    public const float SHOW_END_BATTLE_DIALOG_DELAY = 0.5f;
    public const float CLOUD_COVER_TIME = 0.5f;
    public const float CLOUD_CLEAR_TIME = 0.3f;

    /*Camera review*/
    public const float CAMERA_REVIEW_LEFT_TO_RIGHT_SPEED = 17f;
    /// <summary>
    /// Both review legs use the same speed of 17, and a forced review runs faster at 20.
    /// </summary>
    public const float CAMERA_REVIEW_RIGHT_TO_CENTER_SPEED = 17;
    public const float CAMERA_REVIEW_FORCE_SPEED = 20;
    /// <summary>
    /// The review bound spans -4 to 4, symmetric around zero.
    /// </summary>
    public const float CAMERA_REVIEW_BOUND_RIGHT_LIMIT = 4f;
    public const float CAMERA_REVIEW_BOUND_LEFT_LIMIT = -4f;
    /// <summary>
    /// All review tweens use linear easing, so the camera moves at a constant speed through each
    /// leg.
    /// </summary>
    public const iTween.EaseType CAMERA_REVIEW_LEFT_TO_RIGHT_EASE_TYPE = iTween.EaseType.linear;
    public const iTween.EaseType CAMERA_REVIEW_RIGHT_TO_CENTER_EASE_TYPE = iTween.EaseType.linear;
    public const iTween.EaseType CAMERA_REVIEW_FORCE_EASE_TYPE = iTween.EaseType.linear;
    /*End camera review*/

    /*Camera remote view*/
    public const float CAMERA_REVIEW_LEFT_RIGHT_PADDING = 5f;

    /*Camera focus*/
    public const float CAMERA_FOCUS_ATK_UNITS_SPEED = 30;

    /*Infantry*/
    public const float INFANTRY_ATK_MOVE_SPEED = 6.5f;
    public const float INFANTRY_ATK_FRONT = 2f;
    public const float INFANTRY_HERO_FURY_SHOW_TIME_SCALE = 0.8f;

    /*Skirmisher*/
    public const float SKIRMISHER_SHOW_TIME_SCALE = 0.9f;

    /*Cavalry*/
    public const float CAVALRY_ATK_MOVE_SPEED = 2;
    /// <summary>
    /// The step count is an int, unlike the float rate and times around it.
    /// </summary>
    public const float CAVALRY_TIME_INCREASE_SPEED = 0.3f;
    public const float CAVALRY_INCREASE_SPEED_RATE = 0.54f;
    public const int CAVALRY_INCREASE_SPEED_TIME = 5;
    public const float CAVALRY_PASS_OVER_COOLDOWN = 0.3f;

    /*Supporter*/
    public const float SUPPORTER_BULLET_SPEED = 20f;
    public const iTween.EaseType SUPPORTER_BULLET_EASE_TYPE = iTween.EaseType.linear;

    /*Tower*/
    public const float TOWER_6300_DELAY_RANDOM_MIN = 0f;
    /// <summary>
    /// MIN/MAX pairs here and below bound a value between two ends; this delay range runs from 0 to
    /// 2.
    /// </summary>
    public const float TOWER_6300_DELAY_RANDOM_MAX = 2f;
    public const float TOWER_6400_DELAY = 0.3f;
    public const float TOWER_6400_DELAY_FX = 0.2f;

    /*Gate*/
    public const float GATE_DIE_SLOW_MOTION_TIME_SCALE = 1f;

    /*Skirmisher*/

    public const float SKIRMISHER_PROJECTILE_MIN_X_PERCENT = 0.5f;
    /// <summary>
    /// The X values are fractions named as percent; this projectile's Y range runs from 5 to 5.5.
    /// </summary>
    public const float SKIRMISHER_PROJECTILE_MAX_X_PERCENT = 0.55f;
    public const float SKIRMISHER_PROJECTILE_MIN_Y = 5f;
    public const float SKIRMISHER_PROJECTILE_MAX_Y = 5.5f;
    public const float SKIRMISHER_PROJECTILE_SPEED = 35f;
    // cung tay - tam cao
    public const iTween.EaseType SKIRMISHER_EASETYPE = iTween.EaseType.linear;
    // cung cao - tam cao
    public const float SUP_201_PROJECTILE_MIN_X_PERCENT = 0.2f;
    /// <summary>
    /// This range is much wider in Y (4 to 18) than the skirmisher's, and lower in X (0.2 to 0.4).
    /// </summary>
    public const float SUP_201_PROJECTILE_MAX_X_PERCENT = 0.4f;
    public const float SUP_201_PROJECTILE_MIN_Y = 4f;
    public const float SUP_201_PROJECTILE_MAX_Y = 18f;


    /*unit get damage*/
    public const float UNIT_GET_DAMAGE_Shake_TIME = 0.2f;
    /// <summary>
    /// Gates shake with a smaller rotation (1 against 4) but for longer (0.3 against 0.2).
    /// </summary>
    public const float UNIT_GET_DAMAGE_Shake_ROTATE = 4f;
    public const float UNIT_GET_DAMAGE_Shake_GATE_ROTATE = 1f;
    public const float UNIT_GET_DAMAGE_Shake_GATE_TIME = 0.3f;



    /// <summary>
    /// Meteor start heights span 7.01 to 9.01.
    /// </summary>
    public const float METEOR_START_MIN_Y = 7.01f;
    public const float METEOR_START_MAX_Y = 9.01f;



    /// <summary>
    /// The 301 and 302 entries share the Y range 20 to 30.
    /// </summary>
    public const float SKI_302_PROJECTILE_MIN_X_PERCENT = 0.3f;
    public const float SKI_302_PROJECTILE_MAX_X_PERCENT = 0.5f;
    public const float SKI_302_PROJECTILE_MIN_Y = 20f;
    public const float SKI_302_PROJECTILE_MAX_Y = 30f;

    public const float SKI_301_PROJECTILE_MIN_X_PERCENT = 0.5f;
    public const float SKI_301_PROJECTILE_MIN_Y = 20f;
    public const float SKI_301_PROJECTILE_MAX_Y = 30f;


    public const float DEFINE_DELTA_TIME = 0.032f;

    /// <summary>
    /// All four hit timings equal 17 but are separate constants, so each one has to be changed on
    /// its own.
    /// </summary>
    public const float TIME_HIT_DAMAGE_TARGET = 17;
    public const float TIME_DELAY_HIT_DAMAGE_FURY_102 = 17;

    public const float HIT_TIME_FIRE_SUPPORTER = 17f;
    public const float HIT_TIME_FIRE_SKIRMISHER = 17f;

}
