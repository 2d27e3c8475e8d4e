/*
 * Creates the battle background for a place and, separately, the particle object for a weather
 * condition, both parented under backgroundParent. spawnEnvironment instantiates the place prefab,
 * initialises its EnvironmentController and then applies the condition. Later calls return the
 * same controller until cleanEnv destroys it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EnvironmentSpawnController : MonoBehaviour
{
    [Header("GameDesign. Cần set thằng parent này.")]
    public Transform backgroundParent;

    [Header("Danh sách define tất cả các env.")]
    public List<Env> envs;
    public List<EnvCondition> conditions;

    [Header("Cho biết nó đã tạo thằng nào chưa?")]
    public EnvironmentController environmentController;
    public Env battlePlace;
    public EnvCondition condition;
    private GameObject conditionGameObject;

    public EnvironmentController spawnEnvironment(BattlePlace place, BattleCondition battleCondition)
    {
        // Only the first call after creation or after cleanEnv builds anything; later calls ignore
        // their arguments.
        if (environmentController == null)
        {
            for (int i = 0; i < envs.Count; i++)
            {
                if (envs[i].place == place)
                {
                    battlePlace = envs[i];
                    break;
                }
            }
            // Falls back to the first entry when no place matches, which needs envs to be
            // non-empty. cleanEnv does not clear battlePlace, so after a clean an unmatched place
            // reuses the previous entry.
            if (battlePlace == null)
            {
                battlePlace = envs[0];
            }
            var prefab = Resources.Load<GameObject>(battlePlace.backgroundPath);
            var spawned = GameObject.Instantiate(prefab);

            new SetParentJob(spawned.transform, backgroundParent).exe();
            this.environmentController = spawned.GetComponent<EnvironmentController>();
            // init runs before spawnCondition sets battleCondition, so init sees the value
            // serialized on the prefab. Condition-dependent work in the subclasses happens later,
            // in StartFisrtTurn and notifyRound.
            this.environmentController.init();

            spawnCondition(battleCondition);

            return this.environmentController;
        }
        else
        {
            return this.environmentController;
        }
    }

    /// <summary>
    /// Must run after the environment controller exists, because the chosen condition is written
    /// into it.
    /// </summary>
    public void spawnCondition(BattleCondition condition)
    {
        for (int i = 0; i < conditions.Count; i++)
        {
            if (conditions[i].condition == condition)
            {
                this.condition = conditions[i];
                break;
            }
        }

        // None never spawns particles, but it is still written to the controller below. A missing
        // particle prefab only logs an error, and the condition is still applied.
        if (this.condition != null && this.condition.condition != BattleCondition.None)
        {
            var conditionPrefab = Resources.Load<GameObject>(this.condition.particlePath);
            if (conditionPrefab == null)
            {
                Debug.LogError("Evn Controller - prefab == null for " + this.condition.particlePath);
            }
            else
            {
                conditionGameObject = GameObject.Instantiate(conditionPrefab);
                new SetParentJob(conditionGameObject.transform, backgroundParent).exe();
            }
        }
        // With no match now and none earlier, the controller keeps its serialized condition.
        if (this.condition != null)
        {
            environmentController.battleCondition = this.condition.condition;
        }
    }

    /// <summary>
    /// Unity defers Destroy to the end of the frame, but the references are cleared now so the next
    /// spawnEnvironment call rebuilds.
    /// </summary>
    public void cleanEnv()
    {
        if (environmentController != null)
        {
            Destroy(environmentController.gameObject);
            environmentController = null;
        }
        if (conditionGameObject != null)
        {
            Destroy(conditionGameObject);
            conditionGameObject = null;
        }
    }

    [Serializable]
    public class Env
    {
        public BattlePlace place;
        public string backgroundPath;
    }
    [Serializable]
    public class EnvCondition
    {
        public BattleCondition condition;
        public string particlePath;
    }
}
