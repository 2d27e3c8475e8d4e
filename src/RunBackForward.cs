using UnityEngine;

/// <summary>
/// Walks an object (cloud, bird, citizen) back and forth between xLeft and xRight, mirroring its
/// sprite at each end; flipX means it walks left.
/// </summary>
public class RunBackForward : MonoBehaviour
{
	public float speed = 1f;
	public Transform myTransform;
	public SpriteRenderer spriteRenderer;
	public bool flipX;
	public float xLeft;
	public float xRight;
	private bool isMoving;

	void Awake()
	{
		myTransform = transform;
	}

	/// <summary> Citizens walk the width of the given bounds. </summary>
	public void setBound(Transform left, Transform right, Transform top, Transform bottom)
	{
		xLeft = left.position.x;
		xRight = right.position.x;
	}

	public void startMove()
	{
		move();
	}

	public void move()
	{
		isMoving = true;
	}

	void Update()
	{
		if (!isMoving) {
			return;
		}
		Vector3 pos = myTransform.position;
		pos.x += (flipX ? -speed : speed) * Time.deltaTime;
		if (pos.x <= xLeft) {
			pos.x = xLeft;
			flipX = false;
		} else if (pos.x >= xRight) {
			pos.x = xRight;
			flipX = true;
		}
		spriteRenderer.flipX = flipX;
		myTransform.position = pos;
	}
}
