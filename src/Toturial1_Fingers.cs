using UnityEngine;

/// <summary>
/// Moves the finger pointer for tutorial stages; these methods are reached only by message name.
/// </summary>
public class Toturial1_Fingers : MonoBehaviour {

	public GameObject Fingers;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Stage1 ()
		{
		// 기본 위치 0,0,0
		Fingers.transform.localPosition = Vector3.zero;
		}

	void Stage3 ()
		{
			// Local offsets are relative to the parent of Fingers, so they change meaning if that
			// parent is moved.
			Fingers.transform.localPosition = new Vector3 (0.5f, 0.07f, 1f);
		}

	void Stage5 ()
		{
		Fingers.transform.localPosition = new Vector3 (0.45f, 0.15f, 1f);
		}
}
