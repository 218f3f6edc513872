using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part. Builds the scene in code, as a Unity scene would hold it, then
/// runs frames on the keys and mouse read from standard input, a line at a time.
/// </summary>
public class Game
{
	public Player player;
	public AICannon cannon;
	public AITank aiTank;
	public GameMainLogic logic;
	public GameObject holder;
	public int frames;

	static T Add<T>(GameObject gameObject) where T : Component, new() => gameObject.AddComponent<T>();

	static GameObject Make(string name, Vector3 localPosition, Transform parent = null, float box = 0)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.parent = parent;
		gameObject.transform.localPosition = localPosition;
		if (box > 0)
			Add<BoxCollider>(gameObject).size = new Vector3(2, box, 3);
		return gameObject;
	}

	/// <summary>
	/// A tank with its gun tower at its own height and the bullets at the gun's mouth.
	/// </summary>
	static T MakeTank<T>(string name, Vector3 position) where T : Tank, new()
	{
		GameObject body = Make(name, position, null, 2);
		T tank = Add<T>(body);
		tank.gunTower = Make("GunTower", Vector3.zero, body.transform);
		Add<Attack>(body).bullets = Add<ParticleSystem>(Make("Bullets", new Vector3(0, 0, 1.6f), tank.gunTower.transform));
		Add<UnderAttack>(body).bulletHitSound = Add<AudioSource>(body);
		Add<Health>(body);
		tank.tankExposeSound = Add<AudioSource>(body);
		tank.deadParticleEffect = Add<ParticleSystem>(body);
		return tank;
	}

	public static Game Build()
	{
		Engine.Clear();
		Game game = new Game();
		Add<BoxCollider>(Make("Terrain", Vector3.zero)).size = new Vector3(200, 10, 200);
		GameObject cameraBox = Make("CameraBox", new Vector3(0, 5.5f, 0));
		Add<Camera>(Make("Main Camera", new Vector3(0, 0.7f, 2), cameraBox.transform));

		Player player = game.player = MakeTank<Player>("Player", new Vector3(0, 5.5f, 0));
		player.cameraBox = cameraBox;
		player.joysticks = Make("Joysticks", Vector3.zero, player.transform);
		player.tankEngineSound = Add<AudioSource>(player.gameObject);
		player.tankEngineSound.volume = player.tankEngineSound.pitch = 0.5f;
		player.tankEngineSound.Play();
		player.cameraRotationRateX = player.cameraRotationRateY = 1;
		player.cameraRotationMaxX = 30;
		player.cameraRotationMinX = 30;
		player.rotateSpeed = 90;
		player.moveSpeed = 20;

		game.cannon = MakeTank<AICannon>("AICannon", new Vector3(0, 5.5f, 25));
		Add<AICannonFSM>(game.cannon.gameObject).startState = BaseFSManager.StateMark.Hide;
		GameObject states = Make("States", Vector3.zero, game.cannon.transform);
		Add<AICannon_Hide>(states);
		Add<AICannon_Idle>(states);
		Add<AICannon_Attack>(states);
		Add<AICannon_Dead>(states);

		game.aiTank = MakeTank<AITank>("AITank", new Vector3(15, 5.5f, 10));
		Add<AITankFSM>(game.aiTank.gameObject);

		Add<WinTrigger>(Make("WinTrigger", new Vector3(0, 6, 45), null, 1)).GetComponent<BoxCollider>().isTrigger = true;
		game.logic = Add<GameMainLogic>(Make("GameMainLogic", Vector3.zero));
		Add<DataAdapter>(game.logic.gameObject);
		game.holder = Make("Templates", Vector3.zero);
		Add<TemplateManager>(game.holder);
		Make("Template", Vector3.zero, game.holder.transform);
		return game;
	}

	/// <summary>
	/// Runs one input line: "frames [W] [A] [S] [D] [P] [fire] [mouse:x,y] [drop] [flip]".
	/// </summary>
	public string Play(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int count;
		float mouseX = 0, mouseY = 0;
		if (words.Length == 0 || !int.TryParse(words[0], out count) || count < 0)
			return "can't read: " + line;
		foreach (string word in words[1..])
		{
			string[] mouse = word.StartsWith("mouse:") ? word.Substring(6).Split(',') : null;
			bool known = word is "W" or "A" or "S" or "D" or "P" or "fire" or "drop" or "flip";
			if (!known && (mouse == null || mouse.Length != 2 || !float.TryParse(mouse[0], NumberStyles.Float, CultureInfo.InvariantCulture, out mouseX)
				|| !float.TryParse(mouse[1], NumberStyles.Float, CultureInfo.InvariantCulture, out mouseY)))
				return "can't read: " + line;
		}

		Input.held.Clear();
		foreach (string key in new[] { "W", "A", "S", "D" })
		{
			if (Array.IndexOf(words, key) > 0)
				Input.held.Add(Enum.Parse<KeyCode>(key));
		}
		Input.mouseButtons[0] = Array.IndexOf(words, "fire") > 0;
		Input.axes["Mouse X"] = mouseX;
		Input.axes["Mouse Y"] = mouseY;
		Transform tank = player.transform;
		if (Array.IndexOf(words, "drop") > 0)
			tank.position = new Vector3(tank.position.x, 0, tank.position.z);
		if (Array.IndexOf(words, "flip") > 0)
		{
			tank.position = new Vector3(tank.position.x, 5.5f, tank.position.z);
			tank.rotation = Quaternion.Euler(new Vector3(0, tank.eulerAngles.y, 180));
		}

		for (int i = 0; i < count; i++, frames++)
		{
			Input.pressed.Clear();
			if (i == 0 && Array.IndexOf(words, "P") > 0)
				Input.pressed.Add(KeyCode.P);
			Engine.Frame(0.05f);
		}
		return Status();
	}

	public string Status()
	{
		Vector3 p = player.transform.position, tower = player.gunTower.transform.localEulerAngles, view = player.cameraBox.transform.eulerAngles;
		return string.Format(CultureInfo.InvariantCulture,
			"frame {0} pos ({1:F1}, {2:F1}, {3:F1}) heading {4:F0} tower {5:F0}/{6:F0} camera {7:F0}/{8:F0} engine {9:F2}/{10:F2} cursor {11} health {12} cannon {13} {14} aitank {15} score {16} {17}",
			frames, p.x, p.y, p.z, player.transform.eulerAngles.y, tower.x, tower.y, view.x, view.y, player.tankEngineSound.volume, player.tankEngineSound.pitch,
			Screen.lockCursor ? "locked" : "free", player.GetComponent<Health>().health, cannon.GetComponent<BaseFSManager>().currentStateMark,
			cannon.GetComponent<Health>().health, aiTank.GetComponent<Health>().health, logic.score, logic.result);
	}

	public static void Main()
	{
		Game game = Build();
		Console.WriteLine("Type: frames [W] [A] [S] [D] [P] [fire] [mouse:x,y] [drop] [flip]");
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(game.Play(line));
	}
}
