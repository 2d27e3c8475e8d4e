/*
 * Positions a hero model relative to a land point and gives it an animator controller chosen by
 * hero id. Awake caches the LandAnchor and Parent children and logs an error for each one that is
 * missing. setPosition moves the hero and records the id. The first Update then loads the
 * controller for that id, so setPosition must run before the hero's first frame.
 */
using UnityEngine;
using UnityEngine.Events;


public class HomeHero : MonoBehaviour
{
    private Transform myTransform;
    private Transform main;
    private Transform landAnchor;
    private bool isResetAnimator;
    private Animator animator;
    public int heroId;

    #region MonoBehavior

    private void Awake()
    {
        myTransform = transform;
        landAnchor = myTransform.Find("LandAnchor");
        main = myTransform.Find("Parent");
        if (landAnchor == null)
        {
            logRequiredComponent("landAnchor");
        }
        if (main == null)
        {
            logRequiredComponent("Parent");
        }

        animator = myTransform.GetComponent<Animator>();
    }

    private void logRequiredComponent(string component)
    {
        Debug.LogErrorFormat("Please check component {0} for {1}", component, this.name);
    }

    // Update is called once per frame
    void Update()
    {
        if (!isResetAnimator)
        {
            resetAnimator();
            isResetAnimator = true;
        }
    }
    #endregion


    public void setPosition(Vector3 pos,int heroId)
    {
        // Example: with the anchor at local (2, 4) and pos (10, 5, 3), top is −2 + 5 + 1.24 =
        // 4.24, left is −1 + 10 = 9, and z is 2. Parent is shifted to local x 2.
        var top = -landAnchor.localPosition.y / 2 + pos.y + 1.24f;
        var left = -landAnchor.localPosition.x / 2 + pos.x;
        main.localPosition = new Vector3(landAnchor.localPosition.x, 0, 0);
        myTransform.position = new Vector3(left, top, pos.z - 1);
        this.heroId = heroId;
    }
    private void resetAnimator()
    {
        animator.applyRootMotion = true;
        animator.runtimeAnimatorController = null;
        // The path is built from heroId, so heroId 3 loads Prefabs/Hero/Hero3/Anims/Hero3. If that
        // asset is not a RuntimeAnimatorController, the as cast yields null.
        animator.runtimeAnimatorController = Resources.Load("Prefabs/Hero/Hero"+heroId+"/Anims/Hero"+heroId) as RuntimeAnimatorController;
        myTransform.gameObject.SetActive(true);
        animator.enabled = true;
    }
}
