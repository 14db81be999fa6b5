/*
 * Holds fish ids for five distance bands and lists the ids whose FishData level matches a
 * requested level. Each check gets the fish object from the global fish setup, reads its level and
 * destroys it. GetFishes checks one band, while GetAllFishes merges all five in band order.
 */
using UnityEngine;
using System.Collections;

public class MapFishData : MonoBehaviour {
	public int[] dist_1;
	public int[] dist_2;
	public int[] dist_3;
	public int[] dist_4;
	public int[] dist_5;
	
	public int[] Dist_1{
		get{ return dist_1; }
	}
	public int[] Dist_2{
		get{ return dist_2; }
	}
	public int[] Dist_3{
		get{ return dist_3; }
	}
	public int[] Dist_4{
		get{ return dist_4; }
	}
	public int[] Dist_5{
		get{ return dist_5; }
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Returns boxed ints in band order. For example, with dist_1 {3,5} and dist_2 {5,7}, and fish
	/// 5 and 7 at the level, the result is [5,7]; the 5 in dist_2 is skipped without a lookup.
	/// </summary>
	public ArrayList GetAllFishes(int level){
		int i = 0, j = 0;
		ArrayList ret = new ArrayList();
		
		// Entries of dist_1 are not compared with earlier results, so an id listed twice in dist_1
		// is added twice if its level matches.
		for(i=0 ; i<dist_1.Length ; ++i){
            GameObject objectFish = GlobalData.Instance().fishObject.GetObject(dist_1[i]);
			
            if(objectFish.GetComponent<FishData>().level == level)
                ret.Add(dist_1[i]);
			
			Destroy(objectFish);
		}
		for(i=0 ; i<dist_2.Length ; ++i){
			
			// Only ids already accepted are skipped. An id that failed the level test in an
			// earlier band is fetched and tested again.
			bool bFind = false;
			for(j=0 ; j<ret.Count ; ++j){
				if(dist_2[i] == (int)ret[j]){
					bFind = true;
					break;
				}
			}
			
			if(bFind)
				continue;
				
            GameObject objectFish = GlobalData.Instance().fishObject.GetObject(dist_2[i]);
            if(objectFish.GetComponent<FishData>().level == level)
                ret.Add(dist_2[i]);
			
			Destroy(objectFish);
		}
		for(i=0 ; i<dist_3.Length ; ++i){
			
			bool bFind = false;
			for(j=0 ; j<ret.Count ; ++j){
				if(dist_3[i] == (int)ret[j]){
					bFind = true;
					break;
				}
			}
			
			if(bFind)
				continue;
				
            GameObject objectFish = GlobalData.Instance().fishObject.GetObject(dist_3[i]);
            if(objectFish.GetComponent<FishData>().level == level)
                ret.Add(dist_3[i]);
			
			Destroy(objectFish);
		}
		for(i=0 ; i<dist_4.Length ; ++i){
			
			bool bFind = false;
			for(j=0 ; j<ret.Count ; ++j){
				if(dist_4[i] == (int)ret[j]){
					bFind = true;
					break;
				}
			}
			
			if(bFind)
				continue;
				
            GameObject objectFish = GlobalData.Instance().fishObject.GetObject(dist_4[i]);
            if(objectFish.GetComponent<FishData>().level == level)
                ret.Add(dist_4[i]);
			
			Destroy(objectFish);
		}
		for(i=0 ; i<dist_5.Length ; ++i){
			
			bool bFind = false;
			for(j=0 ; j<ret.Count ; ++j){
				if(dist_5[i] == (int)ret[j]){
					bFind = true;
					break;
				}
			}
			
			if(bFind)
				continue;
				
            GameObject objectFish = GlobalData.Instance().fishObject.GetObject(dist_5[i]);
            if(objectFish.GetComponent<FishData>().level == level)
                ret.Add(dist_5[i]);
			
			Destroy(objectFish);
		}
		
		return ret;
	}
	
	//distance index (0 ~ 4)
	public ArrayList GetFishes(int level, int distIndex){
		ArrayList ret = new ArrayList();
		
		int[] selDist;
        // Values 0 to 3 pick dist_1 to dist_4. Any other value, including a negative one, picks
        // dist_5.
        if(distIndex == 0)
            selDist = dist_1;
        else if(distIndex == 1)
            selDist = dist_2;
        else if(distIndex == 2)
            selDist = dist_3;
        else if(distIndex == 3)
            selDist = dist_4;
        else
            selDist = dist_5;
		
		for(int j=0 ; j<selDist.Length ; ++j){
            GameObject objectFish = GlobalData.Instance().fishObject.GetObject(selDist[j]);
            if(objectFish.GetComponent<FishData>().level == level)
                ret.Add(selDist[j]);
			
			Destroy(objectFish);
		}
		
		return ret;
	}
}
