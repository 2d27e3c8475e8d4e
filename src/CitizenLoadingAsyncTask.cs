/*
 * Picks one random citizen or animal prefab and starts loading it when constructed. A later
 * updateMe call that finds it loaded instantiates it once under the given parent. It then places,
 * orients and layers the sprite and starts it running between the two x limits.
 */
using UnityEngine;
using System;

public class CitizenLoadingAsyncTask : BaseAsyncTask
{
	/// <summary>
	/// Horizontal bounds handed to RunBackForward; the walker is given these before move() starts.
	/// </summary>
	private float xLeft;
	private float xRight;
	private float yAnchor;

	private PrefabDefine prefabDefine;
	private Transform parent;
	private float x;
	private float y;
	/// <summary>
	/// Sprite sorting order, so citizens created with different z values overlap in a fixed order.
	/// </summary>
	private int z;
	private string[] str_Human = new string[] {
		"Dog",
		"HumanA",
		"HumanB",
		"HumanC",
		"HumanD",
		"HumanE",
		"HumanF",
		"HumanG",
		"PigBlack",
		"PigPink"
	};
	public CitizenLoadingAsyncTask(string id, Transform parent, float x, float y, int z, float xLeft, float xRight) : base(id)
	{
		this.xLeft = xLeft;
		this.xRight = xRight;
		
		this.parent = parent;
		this.x = x;
		this.y = y;
		this.z = z;
		// The integer Random.Range excludes its upper bound, so the index runs 0..9 and any of the
		// ten names can be picked.
		var prefabName = string.Format("Prefabs/Human/{0}", this.str_Human[UnityEngine.Random.Range(0, this.str_Human.Length)]);
		this.prefabDefine = PrefabControllerV2.instance.loadPrefab(prefabName, true);
	}

	public override void updateMe()
	{
		if (this.prefabDefine.prefab != null && !isFinished)
		{
			isFinished = true;
			this.showCitizen();
		}
	}

	private void showCitizen()
	{ 
		GameObject go = GameObject.Instantiate(prefabDefine.prefab) as GameObject;
		new SetParentJob(go.transform, parent).exe ();
		RunBackForward run = go.transform.GetComponent<RunBackForward>();
		// z is forced to 0 here; depth comes only from sortingOrder.
		run.myTransform.position = new Vector3(this.x, this.y, 0);
		// Range(0, 5) returns 0..4, so roughly one citizen in five starts flipped.
		run.spriteRenderer.flipX = (UnityEngine.Random.Range(0, 5) == 0) ? true : false;
		run.spriteRenderer.sortingOrder = this.z;
		run.flipX = run.spriteRenderer.flipX;
		run.xLeft = this.xLeft;
		run.xRight = this.xRight;
		run.move();
	}
}
