/*
 * Chooses this mesh's material. en_kr forces freeMat; otherwise freeVersion picks freeMat or
 * paidMat. Without a MeshRenderer nothing changes.
 */
using UnityEngine;

public class LocalTexture : MonoBehaviour {
	public Material freeMat;
	public Material paidMat;
	public bool en_kr;

	// Use this for initialization
	void Start () {	
		MeshRenderer renderer = GetComponent<MeshRenderer>();		
		if(en_kr)
        {
			if(renderer != null)
				renderer.material = freeMat;
			
			return;
		}
		
		if(GlobalData.freeVersion)
        {
			if(renderer != null)
				renderer.material = freeMat;
		}
		else
        {
			if(renderer != null)
				renderer.material = paidMat;
		}
	}
}
