/*
 * Once SheepAndWolf[1] passes world x 10, sends ReStartMove to every object, which loops their
 * movement.
 */
using UnityEngine;

public class MoveSW : MonoBehaviour {
	public GameObject[] SheepAndWolf;
	void Update()
	{
		if (SheepAndWolf [1].transform.position.x > 10f) {

			for (int i = 0; i < SheepAndWolf.Length; i++) {
				SheepAndWolf [i].SendMessage ("ReStartMove");
			}
		}
	}
}
