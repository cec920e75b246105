/*
 * Tests for the menu and game-over buttons that reach outside play: leaderboard, links, the info
 * window, the store purchase, the back-key dialog and the iOS message popup. Each is checked
 * through logged output, found objects or saved preferences.
 */
using UnityEngine;
using Xunit;

public class ServiceTests : Play {

	[Fact]
	public void Rating_buttons_report_the_best_and_show_the_leaderboard () {
		PlayerPrefs.SetInt ("BestScoreSave", 1000000);
		Menu ();
		Run ("click Rating");
		// The best score is not reported at once but within 0.2 s.
		Assert.DoesNotContain ("[leaderboard] best", Output);
		Run ("wait 0.2");
		Assert.Contains ("[leaderboard] best 1000000", Output);
		QuickGameOver ();
		Run ("click RatingGo", "wait 0.2");
		// The menu and game-over rating buttons report once each, which gives two matches.
		Assert.Equal (2, System.Text.RegularExpressions.Regex.Matches (Output, "leaderboard\\] best").Count);
	}

	[Fact]
	public void Star_and_like_open_their_urls () {
		Menu ();
		Run ("click Star");
		Assert.Contains ("[url] https://example.com/googleplay", Output);
		QuickGameOver ();
		Run ("click Like");
		Assert.Contains ("[url] https://example.com/like", Output);
	}

	[Fact]
	public void The_info_window_opens_and_closes () {
		Menu ();
		Run ("click Info", "wait 0.5");
		Assert.Equal (Vector3.zero, Find ("Info Window").transform.position);
		Assert.NotNull (Find ("Info Fader"));
		Run ("click InfoClose", "wait 1.5");
		Assert.Null (Find ("Info Window"));
		Assert.Null (Find ("Info Fader"));
		Assert.Null (Find ("InfoClose"));
	}

	[Fact]
	public void No_ads_shows_the_loading_screen_and_the_store_refuses_8_s_later () {
		Menu ();
		QuickGameOver ();
		// The checks at 7.8 s and 8.1 s bracket the store reply at about 8 s, and the loading
		// screen stays until that reply.
		Run ("click NoAds", "wait 7.8");
		Assert.NotNull (Find ("Loading"));
		Assert.DoesNotContain ("[store]", Output);
		Run ("wait 0.3");
		Assert.Contains ("[store] no_ads refused", Output);
		Assert.Null (Find ("Loading"));
		Assert.Equal (0, PlayerPrefs.GetInt ("noAdsSave"));
	}

	[Fact]
	public void A_paid_no_ads_purchase_stops_the_interstitials () {
		PlayerPrefs.SetInt ("counterShowsSave", 2);
		Menu ();
		QuickGameOver ();
		// Set before the click so that the store answers with a purchase instead of a refusal.
		IAPBootstrap.storePays = true;
		Run ("click NoAds", "wait 8.1");
		Assert.Contains ("[store] no_ads bought", Output);
		Assert.Null (Find ("Loading"));
		Run ("click RestartTap");
		// The show counter still goes from 2 to 3 on restart, yet no ad is logged after the
		// purchase.
		Assert.Equal (3, PlayerPrefs.GetInt ("counterShowsSave"));
		Assert.DoesNotContain ("[ad]", Output);
	}

	[Fact]
	public void The_back_key_asks_before_it_quits () {
		Menu ();
		Run ("key escape");
		Assert.Contains ("[dialog] Circle Swipe: Do you want to exit?", Output);
		Run ("answer no", "wait 1");
		// Answering no keeps the game running, and only yes sets the quit flag.
		Assert.False (Engine.quit);
		Run ("key escape", "answer yes");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void An_iOS_message_reports_yes_and_goes () {
		Menu ();
		MNIOSMessage popup = MNIOSMessage.Create ("Title", "Hello");
		// Because this starts at NO, the assertion below holds only if OnComplete runs and passes
		// YES.
		MNDialogResult result = MNDialogResult.NO;
		popup.OnComplete += r => result = r;
		Assert.Contains ("[dialog] Title: Hello", Output);
		Assert.NotNull (Find ("IOSPopUp"));
		Run ("answer no");
		Assert.Equal (MNDialogResult.YES, result);
		Assert.Null (Find ("IOSPopUp"));
	}
}
