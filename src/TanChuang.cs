/*
 * Handles the buttons on the wheel's result dialog. Each one writes the wheel's multiplier into
 * GamePref.Get转盘Num, restarts the four-hour cooldown and returns to main, where Start adds the
 * reward to the balance. OnMyClickX2 does this only after a successful rewarded ad and doubles the
 * amount.
 */
using DD;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class TanChuang : MonoBehaviour {
	static System.Action<bool> hs;
	void Start() {
		
	}

	void Update() {
		
	}

	internal static bool isDian = false;

	public void OnMyClick() { 
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		isDian = true;
		// ZhuanPanRotate.multiplier is the wheel result; the main menu adds Get转盘Num to the
		// balance later.
		GamePref.sInstance.Get转盘Num = ZhuanPanRotate.multiplier;
		GamePref.sInstance.ForeverTime = System.DateTime.Now.AddHours(4);
		GamePref.sInstance.IsZhuanPanTimeEnd = false;
		SceneManager.LoadScene("main");
	}

	public void OnMyClickX2() {
		if (GamePref.sInstance.IsMusicPlay) {
			GamePool.SpawnButtonClick_按钮点击(this);
		}
		DDAd.sInstance.RewardAdShow((aSuccess) => {
			// A failed or skipped ad leaves the reward and the cooldown untouched and stays in
			// this scene.
			if (!aSuccess)
				return;
			GamePref.sInstance.Get转盘Num = ZhuanPanRotate.multiplier * 2;
			GamePref.sInstance.IsZhuanPanTimeEnd = false;
			GamePref.sInstance.ForeverTime = System.DateTime.Now.AddHours(4);
			isDian = true;
			SceneManager.LoadScene("main");
		});
	}
}
