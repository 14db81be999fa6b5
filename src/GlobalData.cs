/*
 * Keeps game-wide state in one object that survives scene loads: object setups, saved options, the
 * fish album, quest flags and screen metrics. Instance() finds or creates the component, and Awake
 * fills everything once. Awake loads scenes, measures the screen, copies quest flags out of the
 * quest objects into questList, then loads options and the album through fileIO. Quest setters
 * change only questList, and GetQuestData writes those flags back onto a quest object. The static
 * Convert helpers scale by halfCameraHeight, which Awake sets.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GlobalData : MonoBehaviour {
	/// <summary>
	/// Quest flags are stored by value inside the ArrayList, so every setter unboxes a copy,
	/// changes it and stores it back at the same index.
	/// </summary>
	private struct _Quest {
		public int id;
		public bool bEnable;
		public bool bNewQuest;
		public bool bComplete;
	};
	
	public ObjectSetup rodObject;
	public ObjectSetup lureObject;
	public ObjectSetup lineObject;
	public ObjectSetup itemObject;
	public ObjectSetup fishObject;
	public ObjectSetup questObject;
	

	public TextSetup questTextSetup;
	public TextSetup textSetup;
	
	
	public FileIO fileIO;
	public _Option option;
	public TutorialManager tutorial;
	
	public bool[] fishAlbum;
	
	
	public GameObject logo;
	public static bool freeVersion = true;

	public float aspectRatio = 0f;

    public float GetAspectRatio()
    {
        return this.aspectRatio;
    }

	//Singleton
	private static GlobalData s_Instance;
	
	private int guiStatus;
	private int gameStatus;
	private int preGameStatus;
	private int deviceModel;
	private int generation;
	private int language;
	private float halfCameraHeight;
	private int tutorialLevel;
	private AudioSource backMusic;
	private ArrayList questList;
	private PopupManager popupMan;
	
    public int GuiStatus
    {
		get{ return guiStatus;}
		set{ guiStatus = value; }
	}

    public int GameStatus
    {
		get{ return gameStatus;}
		// Each assignment moves the old value into preGameStatus, even when the new value is the
		// same, so PreGameStatus always holds the value from before the last write.
		set{ preGameStatus = gameStatus; gameStatus = value; }
	}

    public int PreGameStatus
    {
        get { return preGameStatus; }
    }
	public int DeviceModel
    {
        get { return deviceModel; }
    }

    public int Generation
    {
        get { return generation; }
	}

    public int Language
    {
        get { return language; }
	}

    public float HalfCameraHeight
    {
        get { return halfCameraHeight; }
    }

    public AudioSource BackMusic
    {
        set { backMusic = value; }
    }

    public int TutorialLevel
    {
        get { return tutorialLevel; }
        set { tutorialLevel = value; }
    }
	
	//Singleton instance create
	public static GlobalData Instance() {
		// The result is cached. The scene is searched only while nothing is cached, and a new
		// GameObject carrying the component is made when the scene has none.
		if (s_Instance == null){
			s_Instance = FindObjectOfType(typeof (GlobalData)) as GlobalData;
			//if there were no instance..
			if(s_Instance == null){
				GameObject obj = new GameObject("GlobalData");
				s_Instance = obj.AddComponent(typeof (GlobalData)) as GlobalData;
			}		
		}
		
		return s_Instance;	
	}
	
	//Not to be destroyed when scene changed
	void Awake () {
		// Starts additive loads of scene build indices 10 and 1. Both loads are asynchronous and
		// finish after Awake returns.
		Application.LoadLevelAdditiveAsync(10);
		Application.LoadLevelAdditiveAsync(1);
		
		DontDestroyOnLoad(gameObject);
		
		gameStatus = 1;
		
		deviceModel = 2;
		generation = 1;
		language = 0;	
		
		freeVersion = true;
	
		//device screen decision
		float screenRatio = (float)Screen.height / Screen.width;
		aspectRatio = screenRatio;
		if(screenRatio < 1.34f){
			deviceModel = 3;
			halfCameraHeight = 480.0f;
		}else{
			halfCameraHeight = 320.0f * screenRatio;
		}
		
		print("[GlobalData Awake()] halfCameraHeight = " + halfCameraHeight);
		
		
		questList = new ArrayList();
		// Quest ids are positions in questObject. Each object is read once for its Enabled,
		// NewQuest and Completed flags and is then destroyed.
		for(int i=0 ; i<questObject.ObjectCount ; ++i){
			GameObject go = questObject.GetObject(i);
			QuestData data = (QuestData)go.GetComponent(typeof(QuestData));
			
			_Quest quest = new _Quest();
			quest.id = i;
			quest.bEnable = data.Enabled;
			quest.bNewQuest = data.NewQuest;
			quest.bComplete = data.Completed;
			questList.Add(quest);
			
			Destroy(go);
		}
		
		//load options
		option = new _Option();
		// If the option file does not load, defaults apply: full volumes, reel x of 0, reel y one
		// fifth of the screen height below zero (−192 on a 960-pixel screen), and vibration on.
		bool bLoaded = fileIO.OptionLoad();
		if(bLoaded == false){
			option.musicVolume = 1.0f;
			option.soundVolume = 1.0f;
			option.reelPosX = 0.0f;
			option.reelPosY = -Screen.height * 0.2f;
			option.vibration = true;	//Default - ON
		}

		fishAlbum = new bool[56];
		fileIO.AlbumLoad();
		
		print("[GlobalData Awake()] LoadEnd");
	}
	
	// Use this for initialization
	void Start () {		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void DestroyLogo()
    {
		Destroy(logo);
	}
	
	public void SetQuestEnable(int id, bool enable){
		// Unboxing yields a copy, so the change takes effect only through the store back on the
		// following lines.
		_Quest quest = ((_Quest)questList[id]);
		quest.bEnable = enable;
		questList[id] = quest;
	}
	
	public void SetQuestNew(int id, bool bNew){
		_Quest quest = ((_Quest)questList[id]);
		quest.bNewQuest = bNew;
		questList[id] = quest;
	}
	
	/// <summary>
	/// Copies the stored flags for this id onto the QuestData of the object returned for that
	/// index, so the caller sees the current quest state rather than the values on the object.
	/// </summary>
	public GameObject GetQuestData(int id){
		GameObject questObj = questObject.GetObject(id);
		QuestData data = (QuestData)questObj.GetComponent(typeof(QuestData));
		_Quest quest = ((_Quest)questList[id]);
		
		data.Enabled = quest.bEnable;
		data.NewQuest = quest.bNewQuest;
		data.Completed = quest.bComplete;
		
		return questObj;
	}
	
	public void SetQuestComplete(int id){
		_Quest quest = ((_Quest)questList[id]);
		quest.bComplete = true;
		questList[id] = quest;
	}
	
	public bool IsQuestComplete(int id){
		return ((_Quest)questList[id]).bComplete;
	}
	
	public void SetBackMusicVolume(float vol){
		backMusic.volume = vol;
	}
	
	public List<FishData> GetAllFishData(){
		List<FishData> ret = new List<FishData>();
		
		for(int i=0 ; i<56 ; ++i){
			GameObject objFish = GlobalData.Instance().fishObject.GetObject(i);
			FishData fishData = objFish.GetComponent<FishData>();
			
			ret.Add(fishData);
			
			Object.Destroy(objFish);
		}
		
		return ret;
	}
	
	public int GetEnableFishAlbum(){
		int ret = 0;
		for(int i=0 ; i<56 ; ++i){
			if( fishAlbum[i] == true )
				ret++;
		}
		
		return ret;
	}
	
	/*
	 * Usage - The device resolution is changed as distance whenever device model is changed.
	 * 		   If target device is 3.5inch(iphone), you should convert this.
	 * 		   ex) planeDist = 26.0f * GlobalData.ConvertPointY(26.0f);
	 */
	public static float ConvertPointY(float y){
		// Example: 1024x768 gives halfCameraHeight 480, so the factor is 384 / 480 = 0.8 and 26
		// becomes 20.8.
		float factor = (Screen.height * 0.5f) / GlobalData.Instance().HalfCameraHeight;
		y *= factor;
		
		return y;
	}
	
	public static float ConvertRatioPointY(float y){
		// Scales against 480. With halfCameraHeight 568 the ratio is about 1.183, so 100 becomes
		// about 118.3.
		float ratio = GlobalData.Instance().HalfCameraHeight / 480.0f;
		// Unlike ConvertPointY, this ignores the real screen height. A halfCameraHeight of 480
		// leaves y unchanged.
		y *= ratio;
		
		return y;
	}
	
};
