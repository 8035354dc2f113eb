using UnityEngine; // 유니티의 엔진에 들어있는 기능들(GameObejct, Transform, SpriteRenderer등)을 우리 스크립트에서 사용하도록 해주는 코드
using System.Collections; // InumaratorWork앞에 IEnnumarator를 사용해서 일정시간 업데이트 여부를 결정하도록 도와주는 코드
using System.Collections.Generic;

public class CircleTest : MonoBehaviour {

	public GameObject[] Childs;

	void Start() {
        StartCoroutine("ReadyTime");
	}

	void Update ()
	{

	}

	/// <summary>
	/// Shows each child in turn 0.1 s apart, then hides them all and this object; with no children
	/// it hides at once.
	/// </summary>
	IEnumerator ReadyTime() {
		for (int i = 0; i < Childs.Length; i++) {
			Childs [i].active = true;
			yield return new WaitForSeconds (0.1f);
		}
		for (int i = 0; i < Childs.Length; i++) {
			Childs [i].active = false;
		}
		gameObject.active = false;
	}
}
