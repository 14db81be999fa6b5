/*
 * Three public flags, each also reached through a property that reads and writes it unchecked.
 */
using UnityEngine;

public class QuestData : MonoBehaviour {
	public bool bEnable;
	public bool bNewQuest;
	public bool bComplete;
	
	public bool Enabled{
		get{ return bEnable; }
		set{ bEnable = value; }
	}
	
	public bool NewQuest{
		get{ return bNewQuest; }
		set{ bNewQuest = value; }
	}
	
	public bool Completed{
		get{ return bComplete; }
		set{ bComplete = value; }
	}
}
