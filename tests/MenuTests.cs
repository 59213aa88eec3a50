/*
 * Drives the menu, settings and feedback pages through Game.Run. Some runs start in the MenuPage
 * scene, and the feedback runs route the Player's HTTP through the Server process. WithServer
 * starts that server, hands its port to the Player as an HTTP proxy and, once the Player exits,
 * returns whatever feedback the server stored. Validation and password checks read the notes,
 * windows and `[http]` lines the Player prints.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class MenuTests
{
	// The settings page as a user reaches it: menu, settings, about.
	const string Settings = "tap 150 242\nwait 0.2\ntap 150 442\nwait 0.5\n";
	/// <summary>
	/// Adds the tap that opens the feedback form after the settings page.
	/// </summary>
	const string Feedback = Settings + "tap 150 542\nwait 0.3\n";

	// Runs the game's server stand-in on a free port while the Player runs through it.
	static string WithServer(string commands, out string stored)
	{
		// The stored-feedback file sits in its own fresh folder, so each run starts with nothing
		// kept.
		string file = Path.Combine(Game.NewDataFolder(), "feedback.txt");
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
		// Arguments are the password the server accepts, the port 0 and the file it writes
		// feedback to.
		foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "Server.dll"), "secret", "0", file })
			start.ArgumentList.Add(arg);
		using (Process server = Process.Start(start))
		{
			// The server's first output line is read for its port, taken as the text after the
			// colon.
			string port = server.StandardOutput.ReadLine().Split(':')[1];
			// The Player runs in the MenuPage scene with the server as its proxy, so requests to
			// the named hosts reach this server.
			try { return Game.Run(commands, "MenuPage", null, "http://127.0.0.1:" + port); }
			finally
			{
				server.Kill();
				// The server is killed before the file is read; stored is empty when nothing was
				// posted.
				stored = File.Exists(file) ? File.ReadAllText(file) : "";
			}
		}
	}

	[Fact]
	public void TheMenuKeepsSoundAndVibrationOpensMoreAppsHelpAndAboutAndGoesBack()
	{
		string output = Game.Run("wait 1\ntap 424 122\nwait 0.5\ntap 150 242\nwait 0.3\ntap 150 242\nwait 0.3\ntap 150 342\nwait 0.3\nprefs\n"
			+ "tap 47 72\nwait 0.3\n#\ntap 150 342\ntap 150 442\nwait 0.3\nshow\ndrag 200 500 200 300 10\nwait 0.3\nshow\ntap 47 72\nwait 0.3\n"
			+ "tap 150 242\nwait 0.3\ntap 150 442\nwait 0.5\n");
		Assert.Contains("[level] MenuPage", output);
		// After the prefs dump both settings read 0, and no sound or vibration may be output from
		// that point on.
		Assert.Contains("Sound = 0\nVibration = 0\n", output);
		string quiet = output.Substring(output.IndexOf("Vibration = 0"));
		Assert.DoesNotContain("[sound]", quiet);
		Assert.DoesNotContain("[vibrate]", quiet);
		Assert.Contains("[url] https://play.google.com/store/apps/dev?id=0000000000000000000", output);
		Assert.Contains("ScrollView (0, 0) (5,140,475,530)", output);
		Assert.Contains("ScrollView (0, 400) (5,140,475,530)", output);
		Assert.EndsWith("[level] SettingPage\n", output);
		// A separate run checks that the back tap on a freshly started menu returns to the lighter
		// screen.
		Assert.EndsWith("[level] ToolWindow\n[billing] init: no purchases\n", Game.Run("tap 47 72\nwait 0.3\n", "MenuPage"));
	}

	[Fact]
	public void TheSettingsPageShowsAboutProductAboutCompanySoundCreditsAndGoesBack()
	{
		string output = Game.Run(Settings + "tap 150 442\nwait 0.2\ntap 240 665\ntap 47 72\nwait 0.2\ntap 150 242\nwait 0.2\ntap 298 389\ntap 47 72\nwait 0.2\n"
			+ "tap 150 342\nwait 0.2\ndrag 200 500 200 300 10\nwait 0.2\nshow\ntap 47 72\nwait 0.2\ntap 47 72\nwait 0.3\n", "MenuPage");
		Assert.Contains("[url] http://www.studio.example", output);
		Assert.Contains("[url] mailto:info@studio.example?subject=Test%20Subject&body=Test%20Body", output);
		Assert.Contains("ScrollView (0, 40) (5,165,475,550)", output);
		Assert.Contains("Label ToolSkin/44 \"1. Blast : BOMB", output);
		Assert.EndsWith("[level] MenuPage\n", output);
	}

	[Fact]
	public void AGoodFeedbackFormReachesTheServerWhichKeepsIt()
	{
		string stored;
		// {0} is the vertical position of the subject row tapped, {1} the email typed; the form is
		// sent and its result note confirmed.
		string form = "tap 94 414\ntype hello there\ntap 87 327\nwait 0.2\ntap 200 {0}\nwait 0.2\ntap 94 264\ntype {1}\nwait 0.1\nshow\ntap 272 642\nwait 0.5\nshow\ntap 250 469\nwait 0.3\n";
		// The form is filled twice, with different subjects and emails, reopening feedback between
		// the two posts.
		string output = WithServer(Feedback + string.Format(form, 530, "me@mail.com") + "tap 150 542\nwait 0.3\n" + string.Format(form, 446, "first_last+lighter@my-mail.com"), out stored);
		Assert.Contains("[http] POST http://scms1.example/engine/unity_android/Feedback.php\n[http] answer \"1\"", output);
		Assert.Contains("Label Customskin/15 \"Your Feedback has been Received\"", output);
		Assert.Contains("TextField \"first_last+lighter@my-mail.com\"", output);
		Assert.EndsWith("[level] SettingPage\n", output);
		// The server keeps one line per post with tab-separated fields, in the order posted.
		Assert.Equal("sub=Post an Enquiry\temail=me@mail.com\tcname=India\tdesc=hello there\nsub=Report a Problem\temail=first_last+lighter@my-mail.com\tcname=India\tdesc=hello there\n", stored);
	}

	[Fact]
	public void WithNoServerTheNoteSaysPleaseTryAfterSomeTime()
	{
		// Without WithServer no proxy is set, so the post fails and the Player shows its retry
		// note.
		string output = Game.Run(Feedback + "tap 94 264\ntype me@mail.com\ntap 94 414\ntype hello\ntap 272 642\nwait 0.5\nshow\n", "MenuPage");
		Assert.Contains("[http] error", output);
		Assert.Contains("\"Please Try After Some Time\"", output);
	}

	[Theory]
	[InlineData("", "hello", "please enter email id.")]
	[InlineData("me@mail", "hello", "please enter valid email id.")]
	[InlineData("me@mail.com", "", "Please write your feedback.")]
	public void EachMissingOrBadFieldGivesItsNote(string email, string text, string note)
	{
		// Only non-empty fields are typed, so each row leaves out or spoils exactly one field.
		string typing = (email == "" ? "" : "tap 94 264\ntype " + email + "\n") + (text == "" ? "" : "tap 94 414\ntype " + text + "\n");
		string output = Game.Run(Feedback + typing + "tap 272 642\nwait 0.3\nshow\n", "MenuPage");
		Assert.Contains("Window \"Note\"", output);
		Assert.Contains("Label Customskin/15 \"" + note + "\"", output);
		// A rejected form must never reach the network.
		Assert.DoesNotContain("[http]", output);
	}

	[Theory]
	[InlineData("me@mail.com", true)]
	[InlineData("first.last@sub.domain.org", true)]
	[InlineData("me@mail", false)]
	[InlineData("me..you@mail.com", false)]
	[InlineData("@mail.com", false)]
	public void IsValidEmail(string email, bool valid)
	{
		Assert.Equal(valid, SettingPage.IsValidEmail(email));
	}

	[Theory]
	[InlineData("secret", true)]
	[InlineData("guess", false)]
	public void The123MessageAsksForThePasswordWhichTheServerChecks(string password, bool opens)
	{
		string stored;
		// Typing 123 as the feedback text opens a password field; the typed password is checked by
		// a GET to the server.
		string output = WithServer(Feedback + "tap 94 414\ntype 123\ntap 272 642\nwait 0.3\nshow\ntype " + password + "\ntap 232 190\nwait 0.5\nobjects\n"
			+ "tap 242 449\nwait 0.3\nshow\nkey escape\nwait 0.3\nobjects\n", out stored);
		Assert.Contains("PasswordField \"\" focused", output);
		Assert.Contains("[http] GET http://scms1.example/engine/unity_android/TestPwd.php?pwd=" + password, output);
		Assert.Equal(opens, output.Contains("SettingPage(disabled) TestingModule\n"));
		Assert.Equal(opens, output.Contains("Label \"Ads fetching from adserver.example\""));
		Assert.Equal(!opens, output.Contains("\"Wrong Password\""));
		// The back key must always leave the settings page active and the testing module disabled,
		// whether or not it opened.
		Assert.EndsWith("SettingPage TestingModule(disabled)\n", output);
	}
}
