/*
 * Handles the end-of-level buttons. Each action asks the SDK manager to show an ad. Retry then
 * reloads the current scene, while next and skip load the following build index and save it under
 * "Level No." for the start screen to resume from.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextLevel : MonoBehaviour {

	private int levelNo;
	// Use this for initialization
	void Start () {
		// Cached once here. The next level is this build index plus 1, so index 3 leads to 4.
		levelNo = SceneManager.GetActiveScene().buildIndex;
	}
	public void RetryGame() {
        // The scene reloads only when the callback reports that the rewarded video completed.
        SDKManager.GetInstance().AdShowRequest_Unity((int)(SDKManager.ShowType.VideoReward), 3001, "重新开始", delegate (bool IsComplete) {
            if (IsComplete) {
                SceneManager.LoadScene(levelNo);
            }
        });
        
	}
	public void Nextlevel() {
        // A null callback means the next level loads without waiting for the ad.
        SDKManager.GetInstance().AdShowRequest_Unity((int)SDKManager.ShowType.VideoScreen, 1001, "下一关", null);
        int next = levelNo + 1;
		SceneManager.LoadScene(next);
		PlayerPrefs.SetInt("Level No.",next);
		
		}
    public void SkipBtn() {
        SDKManager.GetInstance().AdShowRequest_Unity((int)(SDKManager.ShowType.VideoReward), 3001, "重新开始", delegate (bool IsComplete) {
            if (IsComplete) {
                int next = levelNo + 1;
                SceneManager.LoadScene(next);
                PlayerPrefs.SetInt("Level No.", next);
            }
        });

    }
}
