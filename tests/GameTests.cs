/*
 * Each test builds a fresh scene, either one scripted object through Scene or the whole level
 * through Play, then sets the scripts' statics and the Input sets. It advances frames with
 * Engine.Step or calls handlers by name with SendMessage, and checks fields, statics, PlayerPrefs
 * and the Application record. Scripts share statics such as ScoreManager.nilai, tembak1.mulai and
 * LivesCounter.kesempatan across tests, so several tests set the ones they read first.
 */
using UnityEngine;
using Xunit;

// One class, so the tests, which share the scripts' statics, never run in parallel.
public class GameTests {

	// A new scene holding one object with the script under test.
	static T Scene<T>() where T : Component {
		// Clearing GameObject.all drops earlier tests' objects from FindObjectsOfType and
		// Engine.Step, but static fields keep their values.
		Engine.NewScene();
		return Level.Add<T>("Tested", 0, 0);
	}

	static Level Play() {
		var level = new Level();
		// This one frame runs every script's Main and Start once and one Update, so the level is
		// in its opening state.
		Engine.Step();
		return level;
	}

	/// <summary>
	/// Only components on active objects still in play are counted, so inactive prefabs and
	/// destroyed objects are left out.
	/// </summary>
	static int Count<T>() => Object.FindObjectsOfType(typeof(T)).Length;

	/// <summary>
	/// The message is sent with no Step, so the script's Main and Start have not run; each call
	/// also empties the scene through Scene.
	/// </summary>
	static GameObject Click<T>(string message) where T : Component {
		GameObject button = Scene<Renderer>().gameObject;
		button.AddComponent<T>();
		button.SendMessage(message);
		return button;
	}

	[Fact]
	public void ScoreDisplayShowsTheStaticScore() {
		var score = Scene<ScoreManager>();
		score.teta = score.gameObject.AddComponent<TextMesh>();
		ScoreManager.nilai = 7;
		Engine.Step();
		Assert.Equal("score : 7", score.teta.text);
	}

	[Fact]
	public void AimTurnsTheLauncherToTheCursorOnlyWhileReady() {
		Level level = Play();
		SpriteRenderer sprite = level.Launcher.gameObject.GetComponent<folowtarget>().AimSprite;
		Input.pressed.Add("mouse 0");
		// Step clears pressed after this frame, so the next Aim checks that the heading holds
		// while the button stays down. Mouse dx 100 points along world +x, heading 90, since
		// Turned maps forward (0,0,1) to (1,0,0) at 90.
		level.Aim(100, 0);
		Assert.Equal(90, level.Aim(100, 0), 3);
		Assert.True(sprite.enabled);
		Assert.Equal(0, level.Aim(0, 100), 3);
		Input.released.Add("mouse 0");
		level.Aim(0, 100);
		Assert.False(sprite.enabled);
		// Once mulai is 0 the launcher is not ready, and the heading stays at the 0 left by the
		// last aim.
		tembak1.mulai = 0;
		Input.pressed.Add("mouse 0");
		level.Aim(100, 0);
		Assert.Equal(0, level.Aim(100, 0), 3);
	}

	[Fact]
	public void FireSpawnsOneProjectileOnlyWhenReady() {
		Level level = Play();
		var animator = level.Launcher.gameObject.GetComponent<Animator>();
		// A Fire1 release with no mouse press fires on the first ready frame; the shot appears at
		// the launcher's z of -4.
		Input.released.Add("Fire1");
		Engine.Step();
		Assert.Equal(-4, ((jalan)Object.FindObjectsOfType(typeof(jalan))[0]).transform.position.z);
		Assert.True(animator.GetBool("tembak"));
		Engine.Step();
		Assert.Equal(0, tembak1.mulai);
		Assert.False(animator.GetBool("tembak") || animator.GetBool("siap"));
		// gajalan sets mulai to 4, and Fire1 then spawns nothing, so the count stays at the one
		// earlier shot.
		level.StartPanel.SendMessage("gajalan");
		Input.released.Add("Fire1");
		Engine.Step();
		Assert.Equal(1, Count<jalan>());
	}

	[Fact]
	public void FlightMovesAlongTheHeadingSlowsAndEndsAsAMiss() {
		var shot = Scene<jalan>();
		shot.speed = 1;
		shot.transform.eulerAngles = new Vector3(0, 90, 0);
		// One frame at speed 1 moves deltaTime 0.02 along heading 90, which is +x.
		Engine.Step();
		Assert.Equal("(0.02, 0.00, 0.00)", shot.transform.position.ToString());
		// The 100-frame bound ends the loop should the shot never stop; a miss leaves mulai at 3.
		for (int frame = 0; frame < 100 && shot; frame++) Engine.Step();
		Assert.False(shot);
		Assert.Equal(3, tembak1.mulai);
	}

	[Fact]
	public void WallsTurnTheHeading() {
		var shot = Scene<jalan>();
		shot.transform.eulerAngles = new Vector3(0, 30, 0);
		// Starting at 30: the top wall gives 180 - 30 = 150, the bottom brings it back to 30, the
		// right gives 360 - 30 = 330, and the left 30 again.
		float[] headings = { 150, 30, 330, 30 };
		string[] walls = { "tembokatas", "tembokbawah", "tembokkanan", "tembokkiri" };
		for (int i = 0; i < walls.Length; i++) {
			// Only the tag matters here, since the contact is sent directly, so every wall sits at
			// the origin.
			shot.gameObject.SendMessage("OnTriggerEnter", Level.Tagged(walls[i], 0, 0).GetComponent<Collider>());
			Assert.Equal(headings[i], shot.transform.eulerAngles.y, 3);
		}
	}

	[Fact]
	public void HittingTheHatScoresRearmsAndMovesTheHat() {
		Level level = Play();
		// dy 300 aims straight up +z at the hat at z 2.
		level.Fly(level.Shoot(0, 300));
		Vector3 hat = level.Hat.transform.position;
		Assert.True(ScoreManager.nilai == 1 && tembak1.mulai == 1);
		Assert.InRange(hat.x, -2.3f, 2.3f);
		Assert.Contains(hat.z, new float[] { -3, -2, -1, 0, 1, 2, 3 });
		Assert.Equal(1, Count<hancurkandiri>());
	}

	[Fact]
	public void AMissSpendsASpareLifeThenEndsTheGame() {
		Level level = Play();
		// Play's start panel has already set kesempatan to 1, so this miss spends it and rearms.
		tembak1.mulai = 3;
		Engine.Step();
		Assert.True(tembak1.mulai == 1 && LivesCounter.kesempatan == 0);
		Engine.Step();
		Assert.False(level.Launcher.LifeIndicator);
		tembak1.mulai = 3;
		Engine.Step();
		Assert.True(level.Launcher.abis.active && !level.Launcher.Sound.mute);
		// The panel has left the z 5 where Level placed it but has not reached 0.
		Assert.InRange(level.Launcher.abis.transform.position.z, 0.01f, 4.99f);
	}

	[Fact]
	public void StartAndPausePanels() {
		// Nonzero values show that the panel's first frame resets them to 0 and 1.
		ScoreManager.nilai = 5;
		LivesCounter.kesempatan = 0;
		var panel = Scene<tidakgerak>();
		Engine.Step();
		Assert.True(ScoreManager.nilai == 0 && LivesCounter.kesempatan == 1);
		panel.gameObject.SendMessage("gajalan");
		Assert.Equal(4, tembak1.mulai);
		panel.gameObject.SendMessage("jalan");
		Assert.True(tembak1.mulai == 1 && panel.audio.isPlaying);
		tembak1.mulai = 4;
		panel.gameObject.SendMessage("OnAdvance");
		Assert.True(tembak1.mulai == 1 && !panel);

		var pause = Scene<tidakgerak1>();
		pause.gameObject.SendMessage("gajalan");
		Assert.Equal(4, tembak1.mulai);
		pause.gameObject.SendMessage("jalan");
		Assert.True(tembak1.mulai == 1 && !pause);
	}

	[Fact]
	public void NextLevelLoadsOnlyAboveBatas() {
		var trigger = Scene<NextLevelTrigger>();
		trigger.batas = 10;
		trigger.NextLevel = "level2";
		Application.loadedLevelName = null;
		// Equal to batas loads nothing; 11 is the first value above it.
		ScoreManager.nilai = 10;
		Engine.Step();
		Assert.Null(Application.loadedLevelName);
		ScoreManager.nilai = 11;
		Engine.Step();
		Assert.Equal("level2", Application.loadedLevelName);
	}

	[Fact]
	public void FinalScoreSavesOnlyAHigherScore() {
		var final = Scene<nilaiakhir>();
		final.nilaimu = final.gameObject.AddComponent<TextMesh>();
		final.nilaitinggi = final.gameObject.AddComponent<TextMesh>();
		// The score of 4 beats the stored 3 and is saved; the later 2 is only displayed.
		PlayerPrefs.SetInt("highscore", 3);
		ScoreManager.nilai = 4;
		Engine.Step();
		ScoreManager.nilai = 2;
		Engine.Step();
		Assert.Equal(4, PlayerPrefs.GetInt("highscore"));
		Assert.Equal("2 4", final.nilaimu.text + " " + final.nilaitinggi.text);
	}

	[Fact]
	public void StageUnlocksOnlyAboveSyarat() {
		var button = Scene<tombolarh>();
		button.syarat = 10;
		button.projectile = new GameObject("Stage") { active = false };
		button.projectile.AddComponent<Collider>();
		button.LockedPrefab = new GameObject("Locked") { active = false };
		button.LockedPrefab.AddComponent<TextMesh>();
		// Both prefabs are inactive, so each Count sees only the clone a click spawned.
		PlayerPrefs.SetInt("highscore", 11);
		button.gameObject.SendMessage("OnMouseUp");
		PlayerPrefs.SetInt("highscore", 10);
		button.gameObject.SendMessage("OnMouseUp");
		Assert.True(Count<Collider>() == 1 && Count<TextMesh>() == 1);
	}

	[Fact]
	public void ObstaclesGoOnlyAboveTheirThreshold() {
		var obstacles = Scene<HighscoreObstacles>();
		obstacles.Obstacle1 = new GameObject("Obstacle1");
		obstacles.Obstacle2 = new GameObject("Obstacle2");
		PlayerPrefs.SetInt("highscore", 15);
		Engine.Step();
		Engine.Step();
		Assert.True(!obstacles.Obstacle1 && obstacles.Obstacle2);
	}

	[Fact]
	public void MenuButtons() {
		GameObject menu = Click<b_menuto>("OnMouseDown");
		Assert.Equal(Color.black, menu.GetComponent<Renderer>().material.color);
		menu.GetComponent<b_menuto>().menujuke = "stage";
		menu.SendMessage("OnMouseUp");
		Assert.Equal(Color.white, menu.GetComponent<Renderer>().material.color);
		Assert.Equal("stage", Application.loadedLevelName);
		Click<HowToButton>("lesgo");
		Assert.Equal("how", Application.loadedLevelName);
		Click<pergi>("LoadMenu");
		Assert.Equal("menu", Application.loadedLevelName);
		// These statics persist from other tests, so they are reset to values none of these
		// buttons would write.
		Application.loadedLevel = -1;
		Application.quitRequested = false;
		Application.openedURL = null;
		Click<restar>("OnMouseDown");
		Click<b_quit>("OnMouseUp");
		Click<urltombol>("OnMouseUp");
		Assert.True(Application.loadedLevel == 0 && Application.quitRequested && Application.openedURL != null);

		var pager = Scene<Renderer>().gameObject.AddComponent<geser>();
		pager.CameraObject = Level.Add<Camera>("Main Camera", 1, 2).gameObject;
		pager.gser = 5;
		// The camera starts at (1, 0, 2) and ends with x at 5, not 1 + 5, so gser is set, not
		// added.
		pager.gameObject.SendMessage("OnMouseUp");
		Assert.Equal("(5.00, 0.00, 2.00)", pager.CameraObject.transform.position.ToString());
	}

	[Fact]
	public void LaunchButtonSetsLempar() {
		var button = Scene<LaunchButton>();
		button.Launcher = Level.Add<Animator>("Launcher", 0, 0).gameObject;
		// Stepping first runs the button's Main and Start before the click.
		Engine.Step();
		button.gameObject.SendMessage("OnMouseDown");
		Assert.True(button.Launcher.GetComponent<Animator>().GetBool("lempar"));
	}

	[Fact]
	public void SortingDerivesHeightFromDepth() {
		var sorted = Scene<sorting>();
		sorted.transform.position = new Vector3(0, 0, 10);
		Engine.Step();
		Assert.Equal(1, sorted.transform.position.y, 4);
	}

	[Fact]
	public void RemovalAndSounds() {
		Click<DeleteOnClick>("OnMouseDown");
		Assert.Equal(0, Count<Renderer>());
		var entering = Level.Add<Collider>("Entering", 0, 0);
		// The trap destroys the object that enters it, not itself.
		Level.Add<hancur>("Trap", 0, 0).gameObject.SendMessage("OnTriggerEnter", entering);
		Assert.False(entering.gameObject);
		GameObject effect = Level.Add<hancurkandiri>("Effect", 0, 0).gameObject;
		foreach (GameObject sounding in new[] { effect, Level.Add<SoundPlayer>("Player", 0, 0).gameObject }) {
			var audio = sounding.AddComponent<AudioSource>();
			sounding.SendMessage("bunyi");
			Assert.True(audio.isPlaying);
		}
		effect.SendMessage("hancur");
		Assert.False(effect);
	}

	[Fact]
	public void OlderShooterPushesTheProjectileAlongItsFacing() {
		var shooter = Scene<tembak>();
		shooter.transform.eulerAngles = new Vector3(0, 90, 0);
		shooter.projectile = Level.Add<Rigidbody>("Projectile", 0, 0);
		shooter.projectile.gameObject.active = false;
		// This shooter fires on the Fire1 press, not the release. The inactive prefab is skipped,
		// so the single Rigidbody is the clone, pushed 20 units along heading 90 (+x).
		Input.pressed.Add("Fire1");
		Engine.Step();
		Object[] spawned = Object.FindObjectsOfType(typeof(Rigidbody));
		Assert.Single(spawned);
		Assert.Equal(20, ((Rigidbody)spawned[0]).velocity.x, 3);
	}
}
