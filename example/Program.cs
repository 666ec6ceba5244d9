// The start: plays the engine's part for one level. It builds the level from the real scripts on the
// Unity stand-in, as a scene would, and plays one round through the frame step and SendMessage.
using Math = System.Math;
using Console = System.Console;
using UnityEngine;

public class Level {
	public GameObject Hat, StartPanel;
	public GameObject[] Walls;
	public Camera MainCamera;
	public tembak1 Launcher;
	public TextMesh ScoreText;
	public nilaiakhir FinalScore;

	public static T Add<T>(string name, float x, float z) where T : Component {
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, 0, z);
		return gameObject.AddComponent<T>();
	}

	public static GameObject Tagged(string tag, float x, float z) {
		GameObject wall = Add<Collider>(tag, x, z).gameObject;
		wall.tag = tag;
		return wall;
	}

	public Level() {
		Engine.NewScene();
		MainCamera = Add<Camera>("Main Camera", 0, 0);
		MainCamera.transform.position = new Vector3(0, 10, 0);
		Launcher = Add<tembak1>("Launcher", 0, -4);
		Launcher.Launcher = Launcher.gameObject;
		Launcher.Launcher.AddComponent<Animator>();
		folowtarget aim = Launcher.Launcher.AddComponent<folowtarget>();
		aim.MainCamera = MainCamera;
		aim.AimSprite = Add<SpriteRenderer>("Aim", 0, -4);

		// The prefabs, kept out of play: the projectile and its hit effect.
		Launcher.projectile = Add<Rigidbody>("Projectile", 0, 0);
		jalan flight = Launcher.projectile.gameObject.AddComponent<jalan>();
		flight.speed = 6;
		flight.projectile = Add<Rigidbody>("Hit effect", 0, 0);
		flight.projectile.gameObject.AddComponent<hancurkandiri>();
		flight.projectile.gameObject.AddComponent<AudioSource>();
		Launcher.projectile.gameObject.active = flight.projectile.gameObject.active = false;

		Hat = Tagged("Hat", 0, 2);
		Walls = new[] { Tagged("tembokatas", 0, 4.5f), Tagged("tembokbawah", 0, -4.5f), Tagged("tembokkiri", -2.7f, 0), Tagged("tembokkanan", 2.7f, 0) };
		ScoreManager score = Add<ScoreManager>("Score", 0, 4);
		ScoreText = score.teta = score.gameObject.AddComponent<TextMesh>();
		Launcher.LifeIndicator = new GameObject("Life indicator");
		StartPanel = Add<tidakgerak>("Start panel", 0, 0).gameObject;
		FinalScore = Add<nilaiakhir>("abis", 0, 5);
		Launcher.abis = FinalScore.gameObject;
		FinalScore.nilaimu = Add<TextMesh>("Your score", 0, 5);
		FinalScore.nilaitinggi = Add<TextMesh>("Highscore", 0, 5);
		Launcher.Sound = Launcher.abis.AddComponent<AudioSource>();
		Launcher.Sound.mute = true;
		NextLevelTrigger next = Add<NextLevelTrigger>("Next level", 0, 0);
		next.batas = 5;
		next.NextLevel = "level2";
	}

	// A frame with the mouse (dx, dy) pixels from the launcher; returns the launcher's heading.
	public float Aim(float dx, float dy) {
		Vector3 screen = MainCamera.WorldToScreenPoint(Launcher.transform.position);
		Input.mousePosition = new Vector3(screen.x + dx, screen.y + dy, 0);
		Engine.Step();
		return Launcher.transform.eulerAngles.y;
	}

	// Drags the mouse to aim, then releases Fire1 to shoot.
	public jalan Shoot(float dx, float dy) {
		Input.pressed.Add("mouse 0");
		Aim(dx, dy);
		Aim(dx, dy);
		Input.released.Add("mouse 0");
		Input.released.Add("Fire1");
		Engine.Step();
		return (jalan)Object.FindObjectsOfType(typeof(jalan))[0];
	}

	// Acts as the physics engine while the shot flies: a trigger contact when it passes a wall or reaches the hat.
	public void Fly(jalan shot) {
		while (shot) {
			Vector3 from = shot.transform.position;
			Engine.Step();
			Vector3 at = shot.transform.position;
			foreach (GameObject wall in Walls) {
				// How far along the wall's axis a point is, as a share of the way to the wall.
				Vector3 w = wall.transform.position;
				System.Func<Vector3, float> share = p => w.x != 0 ? p.x / w.x : p.z / w.z;
				if (shot && share(from) < 1 && share(at) >= 1) {
					shot.gameObject.SendMessage("OnTriggerEnter", wall.GetComponent<Collider>());
					Console.WriteLine("bounce off " + wall.tag + ", heading " + shot.transform.eulerAngles.y);
				}
			}
			Vector3 hat = Hat.transform.position;
			if (shot && Math.Abs(at.x - hat.x) < 0.5f && Math.Abs(at.z - hat.z) < 0.5f)
				shot.gameObject.SendMessage("OnTriggerEnter", Hat.GetComponent<Collider>());
		}
	}

	public static void Main() {
		Level level = new Level();
		Engine.Step();
		Console.WriteLine("first frame: " + level.ScoreText.text + ", spare lives " + LivesCounter.kesempatan);
		level.StartPanel.SendMessage("jalan");
		Console.WriteLine("start panel tapped, ready: " + (tembak1.mulai == 1));
		// A shot at the hat, then two that run out of speed between the side walls.
		foreach (float dx in new float[] { 0, 300, -300 }) {
			jalan shot = level.Shoot(dx, dx == 0 ? 300 : 0);
			Console.WriteLine("aimed, heading " + level.Launcher.transform.eulerAngles.y + "; fired");
			level.Fly(shot);
			Engine.Step();
			Engine.Step();
			Console.WriteLine(level.ScoreText.text + ", hat at " + level.Hat.transform.position + ", spare lives "
				+ LivesCounter.kesempatan + ", life indicator " + (level.Launcher.LifeIndicator ? "shown" : "gone"));
			foreach (Object effect in Object.FindObjectsOfType(typeof(hancurkandiri))) {
				((Component)effect).gameObject.SendMessage("bunyi");
				((Component)effect).gameObject.SendMessage("hancur");
				Console.WriteLine("hit effect played and removed");
			}
		}
		for (int frame = 0; frame < 60; frame++) Engine.Step();
		Console.WriteLine("game over panel at z " + level.Launcher.abis.transform.position.z.ToString("F2") + ", score "
			+ level.FinalScore.nilaimu.text + ", highscore " + level.FinalScore.nilaitinggi.text);
		Console.WriteLine("level loaded: " + (Application.loadedLevelName ?? "none"));
	}
}
