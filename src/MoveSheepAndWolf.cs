/*
 * Moves the object diagonally, with x moving twice as fast as y, until local x reaches 30;
 * ReStartMove puts it back at StartPos.
 */
using UnityEngine;

public class MoveSheepAndWolf : MonoBehaviour {
	public float moveSpeed;
	public Vector3 StartPos;

	void Update()
	{
		if (this.transform.localPosition.x < 30f) {
			this.transform.Translate (moveSpeed * 2 * Time.deltaTime, moveSpeed * Time.deltaTime, 0);
		}
	}
	void ReStartMove()
	{
		this.transform.localPosition = StartPos;
	}
}
