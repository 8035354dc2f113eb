using UnityEngine;

/// <summary>
/// Has no behaviour yet; it only acts as a component on the labels.
/// </summary>
public class ToturialLabels : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
