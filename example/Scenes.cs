// The host's part, as Unity would load it from scenes: builds in code, with a few made-up prefabs, the
// objects that the launch scene, the map screen and the fishing scene hold, with the real scripts on them.
using UnityEngine;

/// <summary>
/// Each builder sets the references that the scripts' Awake and Start read, so call it while no
/// frame is playing, after Engine.Reset or Engine.LoadScene; otherwise Engine.Added wakes a
/// component as soon as AddComponent returns, before its fields are set here.
/// </summary>
public static class Scenes {
	// A made-up prefab: an object kept out of the scene, with the given parts.
	public static GameObject Prefab(string name, params System.Type[] parts) {
		GameObject go = new GameObject(name);
		foreach (System.Type part in parts)
			go.AddComponent(part);
		// Engine.Prefab takes the object and its children out of the scene list, so Frame never
		// sends it messages; only copies made by ObjectSetup.GetObject join the scene.
		return Engine.Prefab(go);
	}

	public static Transform Place(string name, Vector3 position, Transform parent = null) {
		Transform t = new GameObject(name).transform;
		t.position = position;
		t.parent = parent;
		return t;
	}

	static ObjectSetup Setup(Transform holder, GameObject[] prefabs) {
		// The Setup object is a child of the holder; its SelectedIndex starts at 0, so GetObject()
		// returns a copy of the first prefab until something changes it.
		ObjectSetup setup = Place("Setup", Vector3.zero, holder).gameObject.AddComponent<ObjectSetup>();
		setup.prefabs = prefabs;
		return setup;
	}

	// GlobalData with its FileIO and setups: 3 quests, 56 fish, 3 lines and 2 lures.
	public static GlobalData Launch() {
		GameObject go = new GameObject("GlobalData");
		GlobalData data = go.AddComponent<GlobalData>();
		data.fileIO = go.AddComponent<FileIO>();
		GameObject[] quests = new GameObject[3];
		for (int i = 0; i < quests.Length; i++) {
			quests[i] = Prefab("Quest" + i, typeof(QuestData));
			QuestData quest = quests[i].GetComponent<QuestData>();
			// Quest0 is enabled and complete, Quest1 is enabled and new, and Quest2 is disabled.
			quest.bEnable = i < 2;
			quest.bNewQuest = i == 1;
			quest.bComplete = i == 0;
		}
		data.questObject = Setup(go.transform, quests);
		// The count 56 matches the characters of album.txt that FileIO reads.
		GameObject[] fish = new GameObject[56];
		for (int i = 0; i < fish.Length; i++) {
			fish[i] = Prefab("Fish" + i, typeof(FishData));
			// Levels cycle from 0 to 4: Fish7 gets 7 % 5 = 2.
			fish[i].GetComponent<FishData>().level = i % 5;
		}
		data.fishObject = Setup(go.transform, fish);
		GameObject[] lines = new GameObject[3];
		for (int i = 0; i < lines.Length; i++) {
			lines[i] = Prefab("Line" + i, typeof(LineData));
			LineData line = lines[i].GetComponent<LineData>();
			line.id = i;
			line.linename = "Line " + i;
			// Line0 to Line2 get lengths 100, 150 and 200 and tensions 10, 15 and 20.
			line.length = 100 + 50 * i;
			line.tension = 10 + 5 * i;
			// Each line gets its own array, so changing one line's upgrades leaves the others as
			// they are.
			line.tensionUpgrade = new int[] { 20, 30, 40, 50, 60, 70 };
		}
		data.lineObject = Setup(go.transform, lines);
		GameObject[] lures = new GameObject[2];
		for (int i = 0; i < lures.Length; i++) {
			// Prefab adds the parts in the order given, so Rigidbody is on the object before
			// LureData.
			lures[i] = Prefab("Lure" + i, typeof(Rigidbody), typeof(LureData));
			lures[i].GetComponent<LureData>().lurename = "Lure " + i;
		}
		data.lureObject = Setup(go.transform, lures);
		return data;
	}

	// MapSelectCamera with its Camera, MapSelectManager and a MapPointer each for maps 0 and 1.
	public static MapPointer[] MapScreen() {
		GameObject camera = new GameObject("MapCamera");
		camera.AddComponent<Camera>();
		MapSelectCamera cam = camera.AddComponent<MapSelectCamera>();
		camera.transform.position = new Vector3(0f, 0f, -10f);
		cam.startPos = Place("StartPos", new Vector3(0f, 6f, -20f));
		cam.mapPos = new Transform[5];
		for (int i = 0; i < cam.mapPos.Length; i++)
			cam.mapPos[i] = Place("MapPos" + i, new Vector3(i * 4f - 2f, 0f, -5f));
		MapSelectManager manager = new GameObject("MapSelectManager").AddComponent<MapSelectManager>();
		manager.cam = cam;
		MapPointer[] pointers = new MapPointer[2];
		for (int i = 0; i < pointers.Length; i++) {
			GameObject go = new GameObject("MapPointer" + i);
			// The stub Animation finds its states by name, so the clips that the pointer looks up
			// must be added here.
			go.AddComponent<Animation>().AddClip("idle");
			go.GetComponent<Animation>().AddClip("select");
			pointers[i] = go.AddComponent<MapPointer>();
			pointers[i].mapSelectMan = manager;
			pointers[i].cam = cam;
			pointers[i].mapIndex = i;
			// Each pointer's children sit at the x of its own mapPos entry: -2 for map 0 and 2 for
			// map 1.
			Place("Base", new Vector3(i * 4f - 2f, -0.5f, 0f), go.transform);
			Place("BaseBig", new Vector3(i * 4f - 2f, -0.5f, 0f), go.transform);
			Place("Pointer", new Vector3(i * 4f - 2f, 0f, 0f), go.transform);
		}
		return pointers;
	}

	// GameState, BoatManager with 4 boats, LineManager, and LureShot with its LineRender.
	public static LureShot FishingScene() {
		// The gameState field starts at state_Ready, the enum's first value.
		new GameObject("GameState").AddComponent<GameState>();
		BoatManager boats = new GameObject("BoatManager").AddComponent<BoatManager>();
		boats.boatPos = Place("BoatPos", new Vector3(0f, -1f, 3f));
		GameObject[] boatPrefabs = new GameObject[4];
		for (int i = 0; i < boatPrefabs.Length; i++)
			boatPrefabs[i] = Prefab("Boat" + i);
		boats.boatSetup = Setup(boats.transform, boatPrefabs);
		new GameObject("LineManager").AddComponent<LineManager>();
		LineRender line = Place("Line", new Vector3(0f, 0.5f, 1f)).gameObject.AddComponent<LineRender>();
		GameObject lure = new GameObject("LureShot");
		lure.AddComponent<Rigidbody>();
		LureShot shot = lure.AddComponent<LureShot>();
		shot.linePoint = Place("LinePoint", Vector3.zero, lure.transform);
		shot.lineRender = line;
		// LineRender and LureShot now hold the same LinePoint transform, the lure's child at its
		// origin.
		line.target = shot.linePoint;
		return shot;
	}
}
