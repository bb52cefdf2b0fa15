/*
 * Checks the game's scripts against the stubs by matching what they print and store. Each test
 * gets a fresh instance whose constructor clears PlayerPrefs and sends Console output to its own
 * writer, so the log holds only that test's lines; the SDK singleton and its watched and symbol
 * settings stay shared between tests.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class JobTests {
	StringWriter log = new();
	SDKManager sdk = SDKManager.GetInstance();

	public JobTests() {
		PlayerPrefs.DeleteAll();
		Console.SetOut(log);
	}

	[Fact]
	public void TermsStayShownUntilAccepted() {
		sdk.symbol = "VIVO";
		GameObject terms = Program.StartMenu().terms;
		terms.SendMessage("Start");
		TiaoKuan tiaoKuan = terms.GetComponent<TiaoKuan>();
		tiaoKuan.OpenYinSi();
		tiaoKuan.OpenYongHu();
		tiaoKuan.BuTongYi();
		Assert.True(terms.activeSelf);
		tiaoKuan.TongYi();
		Assert.False(terms.activeSelf);
		terms = Program.StartMenu().terms;
		terms.SendMessage("Start");
		Assert.False(terms.activeSelf);
		// (?s) lets .* cross lines; the log must end with exactly two LoadVideoReward requests
		// after Quit.
		Assert.Matches("(?s)^OpenURL .*privacy_game.*user_agreement_game.*Quit\n(Ad LoadVideoReward 4001 \n){2}$", log.ToString());
	}

	[Fact]
	public void StartMenuWritesLabelsLoadsSavedLevelAndShowsAds() {
		GameObject canvas = Program.StartMenu().canvas;
		canvas.SendMessage("Awake");
		Assert.All(Program.Labels, path => Assert.NotNull(canvas.transform.Find(path).GetComponent<Text>().text));
		StartScene start = canvas.GetComponent<StartScene>();
		start.StartGame();
		Assert.True(start.LoadingPan.activeSelf);
		PlayerPrefs.SetInt("Level No.", 4);
		start.StartGame();
		start.Setbtn();
		Assert.Equal("LoadScene 1\nLoadScene 4\nAd VideoScreen 1001 点击设置\n", log.ToString());
		canvas.transform.Find("RetryMenu/Text").gameObject.name = "Moved";
		// SendMessage invokes by reflection, which wraps the script's exception in
		// TargetInvocationException, hence ThrowsAny.
		Assert.ThrowsAny<Exception>(() => canvas.SendMessage("Awake"));
	}

	[Fact]
	public void LevelShowsProgressAndItsButtonsWaitForWatchedVideos() {
		SceneManager.LoadScene(2);
		var (player, slider, level) = Program.Level();
		player.position = new Vector3(0, 0, 60);
		level.SendMessage("Start");
		foreach (int z in new[] { 90, 120 }) {
			player.position = new Vector3(0, 0, z);
			level.SendMessage("Update");
			// Starting at 60 with EndLine at 100, both 90 and 120 must read 0.75.
			Assert.Equal(0.75f, slider.value);
		}
		RewardButton reward = level.GetComponent<RewardButton>();
		Assert.False(reward.RewardMenu.activeSelf);
		reward.button.onClick.Invoke();
		Assert.True(reward.RewardMenu.activeSelf);
		NextLevel nextLevel = level.GetComponent<NextLevel>();
		// While unwatched, RetryGame and SkipBtn only request a video: the pattern expects these
		// two and the watched retry as three VideoReward lines before LoadScene 2.
		sdk.watched = false;
		nextLevel.RetryGame();
		nextLevel.SkipBtn();
		sdk.watched = true;
		nextLevel.RetryGame();
		nextLevel.SkipBtn();
		Assert.Equal(3, PlayerPrefs.GetInt("Level No."));
		PlayerPrefs.DeleteAll();
		nextLevel.Nextlevel();
		Assert.Equal(3, PlayerPrefs.GetInt("Level No."));
		Assert.Matches("^LoadScene 2\nAd VideoScreen 1001 获取奖励\n(Ad VideoReward .*\n){3}LoadScene 2\n.*\nLoadScene 3\nAd VideoScreen 1001 下一关\nLoadScene 3\n$", log.ToString());
	}
}
