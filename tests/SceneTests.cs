/*
 * Scene tests that start a named scene, drive it with timed steps and clicks, and check objects,
 * transforms, saved preferences and logged output at chosen moments. Most timing checks bracket
 * the expected moment with one check just before it and one just after.
 */
using System;
using UnityEngine;
using Xunit;

public class SceneTests : Play {

	[Fact]
	public void Splash_fades_the_logo_at_7_5_s_and_loads_the_game_scene_at_10_5_s () {
		Start ("Splash");
		// The checks at 7.4 s and 7.6 s bracket the logo fade: the fader state is 1 before 7.5 s
		// and 0 after it.
		Run ("wait 7.4");
		Assert.Equal (1, Find ("Logo").GetComponent<ScreenFader> ().state);
		Run ("wait 0.2");
		Assert.Equal (0, Find ("Logo").GetComponent<ScreenFader> ().state);
		// At 7.6 + 2.8 = 10.4 s the game scene is not yet logged, and at 10.6 s it is.
		Run ("wait 2.8");
		Assert.DoesNotContain ("[scene] CircleSwipe", Output);
		Run ("wait 0.2");
		Assert.Contains ("[scene] CircleSwipe", Output);
		Assert.NotNull (Find ("GUI Manager"));
	}

	[Fact]
	public void Menu_slides_in_at_3_s_with_the_saved_theme_best_and_bank () {
		// Theme index, best score and bank are saved before the scene starts, so the menu has to
		// read them back.
		PlayerPrefs.SetInt ("checkColor", 3);
		PlayerPrefs.SetInt ("BestScoreSave", 42);
		PlayerPrefs.SetInt ("CircleMoneySave", 300);
		Start ("CircleSwipe");
		Run ("wait 2.9");
		Assert.Null (Find ("Play"));
		// There is no Play button at 2.9 s and there is one at 3.5 s, which places the menu's
		// arrival around 3 s.
		Run ("wait 0.6");
		GUIManager gui = Find ("GUI Manager").GetComponent<GUIManager> ();
		Assert.NotNull (Find ("Play"));
		Assert.Equal (new Vector3 (0, -300, 0), Find ("Best Score").transform.position);
		Assert.Equal ("BEST SCORE: 42", TextOf ("Best Score"));
		Assert.Equal ("300", TextOf ("Coins Bank"));
		Assert.Equal (gui.circleSwipe_color[3], Find ("Title").GetComponent<UnityEngine.UI.Text> ().color);
		Assert.Contains ("[leaderboard] report 42", Output);
	}

	[Fact]
	public void Camera_size_follows_the_screen () {
		Start ("CircleSwipe");
		// 1920 / 1080 × 3.333 gives about 5.925, compared to four decimal places.
		Assert.Equal (1920f / 1080f * 3.333f, Find ("Main Camera").GetComponent<Camera> ().orthographicSize, 4);
	}

	[Fact]
	public void Circles_move_and_spheres_rise_and_pulse () {
		Menu ();
		Run ("click Play", "wait 1");
		Transform circle = Find ("Circle 1").transform;
		Transform sphere = Find ("s1").transform;
		Vector3 c = circle.position, s = sphere.position, scale = sphere.localScale;
		Run ("wait 0.2");
		Assert.NotEqual (c.y, circle.position.y);
		Assert.InRange (circle.position.y, -1.5f, 1.5f);
		// A rise of 0.4 in 0.2 s means the sphere climbs 2 units a second.
		Assert.Equal (s.y + 0.4f, sphere.position.y, 2);
		Assert.NotEqual (scale, sphere.localScale);
		Assert.InRange (sphere.localScale.x, 0.5f, 0.63f);
	}

	[Fact]
	public void A_sphere_in_a_circle_sets_off_effects_that_go_in_time () {
		Menu ();
		ScoreOne ();
		GameObject splash = Find ("Circle 1 Splash(Clone)") ?? Find ("Circle 2 Splash(Clone)");
		GameObject fx = Find ("Circle 1 FX(Clone)") ?? Find ("Circle 2 FX(Clone)");
		Assert.NotNull (splash);
		Assert.NotNull (fx);
		// The splash is gone by 0.5 s, while the effect lasts between 0.5 s and 1 s.
		Run ("wait 0.5");
		Assert.Null (Find (splash.name));
		Assert.NotNull (Find (fx.name));
		Run ("wait 0.5");
		Assert.Null (Find (fx.name));
	}

	[Fact]
	public void DOTween_samples_loop_their_tweens_and_play_their_sequence () {
		Start ("Basics");
		Run ("wait 1");
		Assert.Equal (new Vector3 (-4, 2, 0), Find ("Cube A").transform.position);
		Assert.Equal (new Vector3 (0, 2, 0), Find ("Cube B").transform.position);
		// Sampled again at 2.5 s, when both cubes are one unit lower and one unit further right
		// than at 1 s.
		Run ("wait 1.5");
		Assert.Equal (new Vector3 (-3, 1, 0), Find ("Cube A").transform.position);
		Assert.Equal (new Vector3 (1, 1, 0), Find ("Cube B").transform.position);

		Start ("Sequences");
		Run ("wait 2");
		Transform target = Find ("Target").transform;
		Assert.Equal (new Vector3 (4, 2, 0), target.position);
		Assert.Equal (135f, target.rotation.eulerAngles.y, 3);
		Assert.Equal (0.2f, target.localScale.y, 5);
		// By 9 s the target is back at the origin with full height.
		Run ("wait 7");
		Assert.Equal (Vector3.zero, target.position);
		Assert.Equal (1f, target.localScale.y, 5);
	}
}
