// Plays the engine's part: loads the scenes the scripts ask for, wires them as their scene files would,
// runs their frames and reads a user's commands, one a line (see README).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Player {
	public static string scene;
	/// <summary>
	/// Each scene name maps to the behaviours built on loading it; a name not listed here throws in
	/// Load.
	/// </summary>
	private static Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]> {
		{ "Start", new[] { typeof(StartUI), typeof(TopScoreUI), typeof(HelpUI) } },
		{ "Garage", new[] { typeof(GarageUI), typeof(TipUI), typeof(SceneSelectUI), typeof(UIMatchAD) } },
		{ "Game", new[] { typeof(GameManger), typeof(WaitUI), typeof(UILabelLanguages) } },
		{ "Example", new[] { typeof(Example) } },
	};
	/// <summary>
	/// Each behaviour gets Awake and Start once only, however many frames it is shown in.
	/// </summary>
	private static HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();

	public static void Main(string[] args)
	{
		Application.platform = args.Contains("android") ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		// The first argument that is not "android" names the scene; with none, "Start" is loaded.
		Application.LoadLevel(args.FirstOrDefault(a => a != "android") ?? "Start");
		LoadAsked();
		Print();
		// The state is printed after every command; the loop ends when input runs out.
		for(string line; (line = Console.ReadLine()) != null; Print())
			Command(line.Trim());
	}

	// A button's field name (or an OnGUI button's text), "escape", or "wait N" for N seconds of frames.
	public static void Command(string line)
	{
		if(line.StartsWith("wait "))
		{
			// The wait is cut to whole frames: "wait 2.5" at 0.125 s a frame runs 20 frames. Text
			// that is not a number throws.
			for(int i = (int)(float.Parse(line.Substring(5)) / Time.deltaTime); i > 0; i--) Frame();
		}
		else
		{
			// Only the first shown listener with that name is clicked, and the click runs before
			// the frame.
			UIEventListener button = Shown<UIEventListener>().FirstOrDefault(b => b.name == line);
			if(button != null) button.onClick?.Invoke(button.gameObject);
			// The key and the GUI click last for exactly one frame, then are cleared.
			Input.keyDown = line == "escape" ? KeyCode.Escape : KeyCode.None;
			GUI.clicked = line;
			Frame();
			Input.keyDown = KeyCode.None;
			GUI.clicked = null;
		}
		LoadAsked();
	}

	public static void LoadAsked()
	{
		// A script may ask for another scene while one loads, so loading repeats until the scene
		// built is the one last asked for.
		while(Application.loadedLevelName != scene)
		{
			Load(Application.loadedLevelName);
			Frame();
		}
	}

	// Leaves the scene, but for what DontDestroyOnLoad keeps, and builds the new one.
	private static void Load(string name)
	{
		// ToList takes a copy, because Destroy removes objects from GameObject.all during the
		// loop.
		foreach(GameObject go in GameObject.all.Where(go => !go.kept).ToList()) Object.Destroy(go);
		scene = name;
		foreach(Type type in scenes[name])
		{
			GameObject go = new GameObject(type.Name);
			// The UILabel is added to the same object before UILabelLanguages is wired.
			if(type == typeof(UILabelLanguages)) go.AddComponent<UILabel>();
			Wire(go.AddComponent(type));
		}
		// The cars are made only after Wire has filled playerCars with its five children.
		GarageUI garage = Shown<GarageUI>().FirstOrDefault();
		if(garage != null) MakeCars(garage.carContainer.playerCars);
	}

	// Fills a behaviour's public fields with child objects named after the fields (five for an array).
	private static void Wire(Component owner)
	{
		foreach(FieldInfo field in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
			if(!typeof(Object).IsAssignableFrom(type)) continue;
			// An array field gets five children named field plus index, for example playerCars0 to
			// playerCars4.
			Array items = Array.CreateInstance(type, field.FieldType.IsArray ? 5 : 1);
			for(int i = 0; i < items.Length; i++)
			{
				GameObject go = new GameObject(field.FieldType.IsArray ? field.Name + i : field.Name);
				go.transform.parent = owner.transform;
				items.SetValue(type == typeof(GameObject) ? go : go.AddComponent(type), i);
				// Component children are wired in turn, so their own public fields get children
				// too.
				if(type != typeof(GameObject)) Wire((Component)items.GetValue(i));
			}
			field.SetValue(owner, field.FieldType.IsArray ? items : items.GetValue(0));
		}
	}

	// The garage's car prefabs: Falcon open, Ghost not shown, the others for sale.
	private static void MakeCars(Car[] cars)
	{
		// There are five names, matching the five cars Wire makes; more cars would index past the
		// array.
		string[] names = { "Falcon", "Cobra", "Viper", "Ghost", "Thunder" };
		for(int i = 0; i < cars.Length; i++)
		{
			Car car = cars[i];
			car.gameObject.AddComponent<Rigidbody>();
			car.gameObject.AddComponent<Collider>();
			car.gameObject.SetActive(false);
			car.name = names[i];
			car.defulOpen = i == 0;
			car.show = i != 3;
			// For i = 4 (Thunder): price 2000, moveSpeed 270, accel 80, shiftSpeed 6, maxN2O 80.
			car.price = 500 * i;
			car.moveSpeed = 150 + 30 * i; car.accel = 40 + 10 * i; car.shiftSpeed = 2 + i; car.maxN2O = 20 + 15 * i;
		}
	}

	public static void Frame()
	{
		// All Awakes run before any Start and all Starts before the Updates; each pass takes a
		// fresh list, so inactive objects are skipped until they are shown.
		foreach(MonoBehaviour b in Shown<MonoBehaviour>()) if(awoken.Add(b)) b.Invoke("Awake", 0);
		foreach(MonoBehaviour b in Shown<MonoBehaviour>()) if(started.Add(b)) b.Invoke("Start", 0);
		foreach(MonoBehaviour b in Shown<MonoBehaviour>())
		{
			b.Invoke("Update", 0);
			b.Invoke("OnGUI", 0);
		}
		// Time moves on after the updates, so the updates in a frame all see the same time.
		Time.time += Time.deltaTime;
	}

	public static T[] Shown<T>()
	{
		// Only objects active in their hierarchy count, in the order they were created.
		return GameObject.all.Where(go => go.activeInHierarchy).SelectMany(go => go.GetComponents<T>()).ToArray();
	}

	private static void Print()
	{
		Console.WriteLine("[" + scene + "] banner " + ADManger.ADHight + ", buttons: " + string.Join(" ", Shown<UIEventListener>().Select(b => b.name).Distinct()));
		foreach(UILabel label in Shown<UILabel>()) Console.WriteLine("  " + label.name + ": " + label.text);
		foreach(UISlider slider in Shown<UISlider>()) Console.WriteLine("  " + slider.name + ": " + slider.value.ToString("0.00"));
	}
}
