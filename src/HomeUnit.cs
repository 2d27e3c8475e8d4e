/*
 * Moves a unit sprite toward a target for two seconds and starts its animation after a short
 * random delay. move(start, end) places the unit at start and arms the move. Update then eases the
 * unit toward the target each frame, and after two seconds it snaps to the target and this
 * component is scheduled for removal. Awake disables the animator, and Update enables it once the
 * per-move random delay has passed.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;

public class HomeUnit : MonoBehaviour
{
    private Transform myTransform;

    private SpriteRenderer spriteRenderer;

    private Animator animator;

    public bool isMoveFinished;

    public bool isStartMove;

    private Vector3 end;

    private long startTime;

    private float remainTime;

    private float rand;

    private float t;

    private void Awake()
    {
        this.myTransform = this.transform;
        // Requires a child named "Main" that carries a SpriteRenderer; sorting order and flipping
        // act on that child.
        this.spriteRenderer = this.myTransform.Find("Main").GetComponent<SpriteRenderer>();
        this.animator = this.myTransform.GetComponent<Animator>();
        this.animator.enabled = false;
    }

    void Update()
    {
        if (this.isStartMove && this.isMoveFinished == false)
        {
            this.move();
        }

        if (this.animator.enabled == false)
        {
            this.playAnim();
        }
    }

    public void move(Vector3 start, Vector3 end)
    {
        this.end = end;
        this.isStartMove = true;
        this.startTime = GameUtils.getCurrentTimeJava();
        this.myTransform.position = start;
        this.isMoveFinished = false;
        // Delay before the animator starts, from 0 to 0.8 seconds; t counts elapsed time against
        // it. Before any move both are 0, so the animator starts on the first Update.
        rand = UnityEngine.Random.Range(0f,0.8f);
        t = 0;
    }

    private void move()
    {
        this.remainTime = 2000L - (GameUtils.getCurrentTimeJava() - startTime);
        if (remainTime > 0)
        {
            // Exponential easing: each frame covers deltaTime×3.5 of the remaining gap, about 5.8%
            // at 60 fps, so the unit slows near the target and the snap below closes what is left.
            this.myTransform.position = Vector3.Lerp(this.myTransform.position, this.end, Time.deltaTime * 3.5f);
        } else
        {
            this.myTransform.position = this.end;
            this.isMoveFinished = true;
            GameObject.Destroy(this, 3);
        }
    }

    /// <summary>
    /// Slides from where it stands to a position given in its parent's local space.
    /// </summary>
    public void setStandPosition(Vector3 localPosition, bool isDefenseSide)
    {
        this.move(this.transform.position, this.transform.parent.TransformPoint(localPosition));
    }

    public void setSortingOrder(int order)
    {
        this.spriteRenderer.sortingOrder = order;
    }

    public void flipX()
    {
        this.spriteRenderer.flipX = !this.spriteRenderer.flipX;
    }

    private void playAnim()
    {
        if (t < rand)
        {
            t += Time.deltaTime;
        }
        else
        {
            this.animator.enabled = true;
        }
    }

}
