/*
 * Lobs a projectile from this object to a target building along a three-point arc built once in
 * Start. Attack resets and flies the projectile; onMoveComplete, the tween's completion callback,
 * plays a sound and hit animation, shakes the building and schedules the next Attack two seconds
 * later.
 */
using System.Collections.Generic;
using UnityEngine;

public class Boom_S1 : MonoBehaviour
{
	public Animator anim;
	public GameObject attackedBuilding;

	public Transform tile;
	private Vector3 startPoint;
	private Vector3 endPoint;
	public SoundType soundType;
	private List<Vector3> movePointList = new List<Vector3>();

	private void Start()
	{
		anim = gameObject.GetComponent<Animator>();
		startPoint = gameObject.transform.position;
		// attackedBuilding must be assigned before Start runs.
		endPoint = attackedBuilding.transform.position;
		createMovingPoints(ref movePointList, startPoint, endPoint);
		Invoke("Attack", 0.5f);
	}
	
	private void Attack()
	{
		// The previous flight left the projectile at the end point.
		tile.position = startPoint;
		tile.gameObject.SetActive(true);
		moveBullet();
	}
    public void AttackedBuilding()
    {
        iTween.ShakeRotation(attackedBuilding, iTween.Hash("z", 0.5f));
        CancelInvoke("Attack");
        // Cancelling first keeps a single pending shot.
        Invoke("Attack", 2f);
    }
	public void onMoveComplete()
	{
		SoundEffectController.spawn0(soundType, false);
		anim.Play("hitbig");
		AttackedBuilding();
	}

	private void createMovingPoints(ref List<Vector3> movingPoints, Vector3 fromPoint, Vector3 toPoint)
	{
		movingPoints.Clear();
		movingPoints.Add(fromPoint);
		// For example, from (0,0,0) to (10,0,0) with fraction 0.5 and lift 5, the apex is (5,5,0).
		float apexFraction = Random.Range(0.5f, 0.55f);
		Vector3 item = fromPoint + (toPoint - fromPoint) * apexFraction;
		item.y += Random.Range(5f, 5.5f);
		movingPoints.Add(item);
		movingPoints.Add(toPoint);
	}

	private void moveBullet()
	{
		iTween.MoveTo(tile.gameObject, iTween.Hash("path", movePointList.ToArray(), "speed", 35f, "easetype", iTween.EaseType.linear, "oncomplete", "onMoveComplete"));
	}

	public void release()
	{
		tile.gameObject.SetActive(false);
	}
}
