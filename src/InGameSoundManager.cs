using UnityEngine; // 유니티의 엔진에 들어있는 기능들(GameObejct, Transform, SpriteRenderer등)을 우리 스크립트에서 사용하도록 해주는 코드
using System.Collections; // InumaratorWork앞에 IEnnumarator를 사용해서 일정시간 업데이트 여부를 결정하도록 도와주는 코드

public class InGameSoundManager : MonoBehaviour {

	public static InGameSoundManager Instance = null;
	public AudioClip[] PlayerSound;
	public float SoundVolume = 0.6f;

	/// <summary>
	/// A later instance destroys its whole GameObject, so the first one keeps Instance.
	/// </summary>
	void Awake(){ // Singletone Code
		if (Instance == null) {
			Instance = this;
		} else if (Instance != this) {
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// Volume follows the mute flag as read at Start.
	/// </summary>
	void Start() {
		if (SoundManager.Instance.MuteEffectSound == true) {
			Instance.SoundVolume = 0;
		} else {
			Instance.SoundVolume = 0.6f;
		}
	}

	/// <summary>
	/// PlayerSound needs at least three clips: 0 jump, 1 clear, 2 die.
	/// </summary>
	public void JumpSound(AudioSource Source) {
		Source.PlayOneShot (PlayerSound[0], SoundVolume);
	}

	public void ClearSound(AudioSource Source) {
		Source.PlayOneShot (PlayerSound[1], SoundVolume);
	}

	public void DieSound(AudioSource Source) {
		Source.PlayOneShot (PlayerSound[2], SoundVolume);
	}


}
