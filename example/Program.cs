/*
 * Assembles start-menu and level objects in memory, attaches the game's scripts and drives them
 * through one session, printing label texts and slider values. StartMenu and Level only build
 * objects; Main sends Awake or Start to each group before calling its handlers, and the tests
 * reuse both builders and Labels.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Entries sharing a prefix share nodes: RetryMenu/Button/Text reuses the RetryMenu from
	/// RetryMenu/Text and adds Button and Text below it.
	/// </summary>
	public static string[] Labels = { "TapToPlay", "Slider/Fill Area/Text", "RetryMenu/Text", "RetryMenu/Button/Text", "NextLevelMenu/Text", "NextLevelMenu/Button/Text", "StartText" };

	public static (GameObject canvas, GameObject terms) StartMenu() {
		GameObject canvas = new("Canvas");
		foreach (string path in Labels) {
			Transform parent = canvas.transform;
			foreach (string name in path.Split('/')) {
				Transform child = parent.Find(name);
				// Find gives null for a missing name, which the bool operator treats as false, so
				// each segment is made once and later paths walk into it.
				if (!child) {
					child = new GameObject(name).transform;
					child.SetParent(parent);
				}
				parent = child;
			}
			parent.gameObject.AddComponent<Text>();
		}
		canvas.AddComponent<UISet>();
		GameObject loadingPan = new("LoadingPan");
		loadingPan.SetActive(false);
		canvas.AddComponent<StartScene>().LoadingPan = loadingPan;
		GameObject terms = new("TiaoKuan");
		terms.AddComponent<TiaoKuan>();
		return (canvas, terms);
	}

	public static (Transform player, Slider slider, GameObject level) Level() {
		Transform player = new GameObject("Player").transform;
		Transform endLine = new GameObject("EndLine").transform;
		endLine.position = new Vector3(0, 0, 100);
		GameObject level = new("Level");
		Slider slider = level.AddComponent<Slider>();
		ProgressLine line = level.AddComponent<ProgressLine>();
		// ProgressLine's fields are non-public, so they are set by reflection; a renamed field
		// makes GetField return null and SetValue throw.
		foreach (var (field, value) in new (string, object)[] { ("Player", player), ("EndLine", endLine), ("slider", slider) })
			typeof(ProgressLine).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(line, value);
		level.AddComponent<NextLevel>();
		RewardButton reward = level.AddComponent<RewardButton>();
		reward.button = level.AddComponent<Button>();
		reward.RewardMenu = new GameObject("RewardMenu");
		return (player, slider, level);
	}

	public static void Main() {
		var (canvas, terms) = StartMenu();
		canvas.SendMessage("Awake");
		terms.SendMessage("Start");
		foreach (string path in Labels)
			Console.WriteLine(path + ": " + canvas.transform.Find(path).GetComponent<Text>().text);
		TiaoKuan tiaoKuan = terms.GetComponent<TiaoKuan>();
		tiaoKuan.OpenYinSi();
		tiaoKuan.OpenYongHu();
		tiaoKuan.TongYi();
		StartScene start = canvas.GetComponent<StartScene>();
		start.Setbtn();
		start.StartGame();
		var (player, slider, level) = Level();
		level.SendMessage("Start");
		// Steps 25 to 125 by 25, ending past EndLine at z 100.
		for (int z = 25; z <= 125; z += 25) {
			player.position = new Vector3(0, 0, z);
			level.SendMessage("Update");
			Console.WriteLine("Progress: " + slider.value);
		}
		level.GetComponent<RewardButton>().button.onClick.Invoke();
		NextLevel nextLevel = level.GetComponent<NextLevel>();
		nextLevel.RetryGame();
		nextLevel.SkipBtn();
		nextLevel.Nextlevel();
		tiaoKuan.BuTongYi();
	}
}
