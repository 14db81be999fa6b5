/*
 * Sets up the loading screen. It shows a random tip, from the Korean set when Language is 1 and
 * the English set otherwise. On device model 3 it shifts the loading object 17 units along x, and
 * in the free version it shows an ad.
 */
using UnityEngine;

public class LoadingControl : MonoBehaviour {
	public TextAsset[] tipText;
	public TextAsset[] tipTextEn;
	public Transform loadingObject;
	public SpriteText spTip;
	
	// Use this for initialization
	void Start () {
		if(GlobalData.Instance().Language == 1){
			spTip.Text = ExtRandom<TextAsset>.Choice(tipText).text;
		}else{
			spTip.Text = ExtRandom<TextAsset>.Choice(tipTextEn).text;
		}
		
		
		if(GlobalData.Instance().DeviceModel == 3)
        {
			loadingObject.Translate(17.0f, 0.0f, 0.0f);
		}
		
		if(GlobalData.freeVersion)
        {
			AddMobManager.instance.ShowAd();
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}
