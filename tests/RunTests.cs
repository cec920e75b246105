/*
 * Drives the swipe game through the host and checks its menu, scoring, coins, game over, restart,
 * ads, sound setting and button presses by object names, texts, saved values and the captured log.
 * Each test calls Menu, which starts the scene and waits 3.5 s for the menu, then sends host lines
 * such as click, key, swipe, wait, press and release. Sounds and ads are checked by finding or
 * counting their log tags in Output, since the stubs print them. Values saved before Menu stand
 * for an earlier run, because Play's constructor empties the saved file before the test body runs.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RunTests : Play {

	/// <summary>
	/// Regex.Escape makes the brackets in tags such as "[sound] gameover" match literally, and the
	/// matches are counted without overlap.
	/// </summary>
	static int Count (string text, string part) { return Regex.Matches (text, Regex.Escape (part)).Count; }

	[Fact]
	public void Play_hides_the_menu_resets_the_counters_brings_spheres_and_takes_swipes_after_1_25_s () {
		Menu ();
		// Set to 9 before Play, so the "0" asserted below shows that Play resets the counter.
		GUIManager.countValue = 9;
		// 1.2 s is just under the 1.25 s after which the detector is enabled, and the later wait
		// of 0.1 s crosses that mark.
		Run ("click Play", "wait 1.2");
		Assert.Equal ("0", TextOf ("Count"));
		Assert.Equal ("+0", TextOf ("Coins Count Num"));
		Assert.Null (Find ("Shop"));
		Assert.NotNull (Find ("s1"));
		Assert.False (Find ("Main Camera").GetComponent<SwipeDetector> ().enabled);
		Run ("wait 0.1");
		Assert.True (Find ("Main Camera").GetComponent<SwipeDetector> ().enabled);
	}

	[Fact]
	public void Arrow_keys_and_touch_swipes_send_the_oldest_sphere_right_or_left () {
		Menu ();
		// After 1.6 s at least two spheres exist, and each swipe takes the oldest unsent one:
		// "right" gives s1 a moveSide of 1 and "left" gives s2 a moveSide of 2.
		Run ("click Play", "wait 1.6", "key right", "swipe left");
		Assert.Equal (1, Find ("s1").GetComponent<Sphere> ().moveSide);
		Assert.Equal (2, Find ("s2").GetComponent<Sphere> ().moveSide);
	}

	[Fact]
	public void A_sphere_in_its_own_circle_scores_speeds_up_pulses_and_sounds () {
		Menu ();
		Run ("click Play", "wait 1.3");
		string way = Aim (1, true);
		Transform circle = Find (way == "right" ? "Circle 1" : "Circle 2").transform;
		Run ("swipe " + way);
		// Polls for up to 30 frames, because the sent sphere needs frames to reach the circle
		// before the point counts.
		for (int i = 0; i < 30 && TextOf ("Count") == "0"; i++) Engine.Frame ();
		Assert.Equal ("1", TextOf ("Count"));
		// Right after the hit the circle is at full scale and timeScale is 1.01 after one point;
		// 1.5 s later the circle has settled at 0.96.
		Assert.Equal (1f, circle.localScale.x);
		Assert.Equal (1.01f, Time.timeScale, 4);
		Assert.Contains (way == "right" ? "[sound] circle1" : "[sound] circle2", Output);
		Run ("wait 1.5");
		Assert.Equal (0.96f, circle.localScale.x, 4);
	}

	[Fact]
	public void Every_fifth_point_earns_a_coin () {
		GUIManager gui = Menu ();
		Run ("click Play");
		// CheckPoint is called directly: four points still show "+0", and the fifth brings the
		// first coin to both the counter and the bank.
		for (int i = 0; i < 4; i++) gui.CheckPoint ();
		Assert.Equal ("+0", TextOf ("Coins Count Num"));
		gui.CheckPoint ();
		Assert.Equal (1, GUIManager.circleMoneyValue);
		Assert.Equal ("+1", TextOf ("Coins Count Num"));
		Assert.Equal ("1", TextOf ("Coins Bank"));
	}

	[Fact]
	public void Game_over_after_a_point_shows_a_new_record_saves_it_and_clears_the_spheres () {
		// A saved bank of 7 must be the same after game over, so the run itself saves no coins.
		PlayerPrefs.SetInt ("CircleMoneySave", 7);
		Menu ();
		ScoreOne ();
		Run ("wait 1");
		// Sphere 2 is sent to the other circle, which ends the run after one point; 1 is above the
		// empty saved best, hence NEW RECORD.
		Run ("key " + Aim (2, false), "wait 0.3");
		Assert.Equal ("NEW RECORD", TextOf ("Best"));
		Assert.Equal (1, PlayerPrefs.GetInt ("BestScoreSave"));
		Assert.Equal (7, PlayerPrefs.GetInt ("CircleMoneySave"));
		// RestartTap is absent right after game over and appears 0.5 s later, once no object
		// tagged Sphere is left.
		Assert.Null (Find ("RestartTap"));
		Run ("wait 0.5");
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Sphere"));
		Assert.NotNull (Find ("RestartTap"));
		Assert.NotNull (Find ("GetCoins"));
		Assert.Equal (1, Count (Output, "[sound] gameover"));
	}

	// A kick zone and the top end a run too; a second GameOver in the same run is silent.
	[Theory]
	[InlineData ("kick")]
	[InlineData ("top")]
	public void Game_over_sounds_once_a_run_and_shows_the_best (string how) {
		// A saved best of 5 is above the 0 points these runs reach, so Best shows "BEST 5" rather
		// than NEW RECORD.
		PlayerPrefs.SetInt ("BestScoreSave", 5);
		GUIManager gui = Menu ();
		if (how == "kick") QuickGameOver ();
		else Run ("click Play", "wait 7");
		Assert.Equal ("BEST 5", TextOf ("Best"));
		// A second GameOver in the same run leaves the count at 1; after a restart it sounds
		// again, bringing the count to 2.
		gui.GameOver ();
		Assert.Equal (1, Count (Output, "[sound] gameover"));
		Run ("click RestartTap", "wait 1");
		gui.GameOver ();
		Assert.Equal (2, Count (Output, "[sound] gameover"));
	}

	[Fact]
	public void Get_coins_plays_the_rewarded_video_and_saves_20_coins () {
		PlayerPrefs.SetInt ("CircleMoneySave", 5);
		Menu ();
		QuickGameOver ();
		Run ("click GetCoins");
		Assert.Contains ("[ad] rewardedVideo", Output);
		// 5 saved coins plus the reward of 20 give 25 in the bank and in the saved value.
		Assert.Equal ("25", TextOf ("Coins Bank"));
		Assert.Equal (25, PlayerPrefs.GetInt ("CircleMoneySave"));
		Assert.Null (Find ("GetCoins"));
	}

	[Fact]
	public void Restart_brings_the_menu_back_resets_the_circles_and_shows_an_ad_every_third_time () {
		// With the counter starting at 1, the first restart makes it 2 with no ad, and the second
		// makes it 3 with the interstitial.
		PlayerPrefs.SetInt ("counterShowsSave", 1);
		Menu ();
		QuickGameOver ();
		Run ("click RestartTap", "wait 1.2");
		Assert.NotNull (Find ("Shop"));
		Assert.NotNull (Find ("Play"));
		Assert.Null (Find ("Best"));
		Assert.Equal (0.96f, Find ("Circle 1").transform.localScale.x, 4);
		Assert.Equal (2, PlayerPrefs.GetInt ("counterShowsSave"));
		Assert.DoesNotContain ("[ad] interstitial", Output);
		QuickGameOver ();
		Run ("click RestartTap");
		Assert.Equal (3, PlayerPrefs.GetInt ("counterShowsSave"));
		Assert.Contains ("[ad] interstitial", Output);
	}

	[Fact]
	public void Restart_with_colour_0_picks_one_of_the_owned_themes () {
		// Theme 4 is owned through its saved flag, so 12 restarts must pick only 1 and 4 and both
		// of them; the seeded Random makes the picks repeat.
		PlayerPrefs.SetInt ("saveColor_4", 1);
		GUIManager gui = Menu ();
		HashSet<int> picked = new HashSet<int> ();
		for (int i = 0; i < 12; i++) {
			gui.Restart ();
			picked.Add (GUIManager.colorID);
		}
		Assert.Equal (new HashSet<int> { 1, 4 }, picked);
	}

	[Fact]
	public void Sound_off_silences_the_game_and_stays_off_after_a_new_start () {
		Menu ();
		// Audio = 1 is saved for off; the new Start that follows only keeps what was saved, so the
		// silence below proves the setting persists.
		Run ("click Sound");
		Assert.Equal (1, PlayerPrefs.GetInt ("Audio"));
		Start ("CircleSwipe");
		Run ("wait 3.5");
		ScoreOne ();
		Run ("wait 1");
		Run ("key " + Aim (2, false), "wait 1");
		Assert.Equal ("1", TextOf ("Count"));
		Assert.NotNull (Find ("RestartTap"));
		Assert.DoesNotContain ("[sound]", Output);
		Run ("click RestartTap", "wait 1", "click Sound");
		Assert.Contains ("[sound] click", Output);
		Assert.Equal (0, PlayerPrefs.GetInt ("Audio"));
	}

	[Fact]
	public void Pressing_a_button_scales_it_and_releasing_it_scales_it_back () {
		Menu ();
		Run ("press Play");
		// Vector3 == allows 1e-5, so the float products of a 0.9 or 1.3 scale compare equal to
		// these literals.
		Assert.Equal (new Vector3 (0.9f, 0.9f, 0.9f), Find ("Play").transform.localScale);
		Run ("release Play", "press Shop");
		Assert.Equal (Vector3.one, Find ("Play").transform.localScale);
		Assert.Equal (new Vector3 (1.3f, 1.3f, 1.3f), Find ("Shop").transform.localScale);
		Run ("release Shop");
		Assert.Equal (Vector3.one, Find ("Shop").transform.localScale);
	}
}
