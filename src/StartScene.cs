/*
 * Starts play from the saved level, defaulting to build index 1, and shows a loading panel during
 * the async load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartScene : MonoBehaviour {
	public GameObject LoadingPan;

	public void StartGame() {
		int level = PlayerPrefs.GetInt("Level No.",1);
		LoadingPan.SetActive(true);
		SceneManager.LoadSceneAsync (level);
	}

    public void Setbtn() {
        SDKManager.GetInstance().AdShowRequest_Unity((int)SDKManager.ShowType.VideoScreen, 1001, "点击设置", null);
    }
}
