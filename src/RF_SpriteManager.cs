using UnityEngine;
using System.Collections;

/// <summary>
/// Batches sprites, each a quad, into one Mesh. A sprite's vertices are mv1 to mv4 in the arrays here;
/// its two triangles run mv1, mv4, mv3 and mv1, mv3, mv2.
/// </summary>
public class RF_SpriteManager : MonoBehaviour {
	public ArrayList activeBlocks = new ArrayList();
	public ArrayList activeBillboards = new ArrayList();
	
	public Vector3[] vertices = new Vector3[0];
	public Vector2[] UVs = new Vector2[0];
	public Color[] colors = new Color[0];
	public int[] triIndices = new int[0];
	public Mesh mesh;
	
	public bool vertCountChanged = false;
	public bool uvsChanged = false;
	public bool colorsChanged = false;
	public bool updateBounds = false;
	public bool autoUpdateBounds = false;
	
	void Awake () {
		mesh = new Mesh();
	}
	
	/// <summary>
	/// Adds a quad of width by height around the client, with the whole texture and white. Blocks are
	/// moved by their own Transform(); billboards are turned to the camera by the subclass.
	/// </summary>
	public Sprite AddSprite(GameObject client, float width, float height, bool billboarded){
		int v = vertices.Length;
		int t = triIndices.Length;
		System.Array.Resize(ref vertices, v + 4);
		System.Array.Resize(ref UVs, v + 4);
		System.Array.Resize(ref colors, v + 4);
		System.Array.Resize(ref triIndices, t + 6);
		
		Sprite sprite = new Sprite(this, client.transform, v, width, height);
		UVs[v] = new Vector2(0f, 1f);
		UVs[v+1] = new Vector2(0f, 0f);
		UVs[v+2] = new Vector2(1f, 0f);
		UVs[v+3] = new Vector2(1f, 1f);
		for(int i=v ; i<v+4 ; ++i){
			colors[i] = Color.white;
		}
		
		triIndices[t] = v;
		triIndices[t+1] = v + 3;
		triIndices[t+2] = v + 2;
		triIndices[t+3] = v;
		triIndices[t+4] = v + 2;
		triIndices[t+5] = v + 1;
		vertCountChanged = true;
		
		if(billboarded)
			activeBillboards.Add(sprite);
		else
			activeBlocks.Add(sprite);
		
		return sprite;
	}
}
