using UnityEngine;

/// <summary>
/// One quad of an RF_SpriteManager. v1 to v4 are its corners' offsets from the client: top left,
/// bottom left, bottom right and top right.
/// </summary>
public class Sprite {
	public Transform clientTransform;
	public int mv1, mv2, mv3, mv4;
	public Vector3 v1, v2, v3, v4;
	
	RF_SpriteManager manager;
	
	public Sprite(RF_SpriteManager manager, Transform client, int firstVertex, float width, float height){
		this.manager = manager;
		clientTransform = client;
		mv1 = firstVertex;
		mv2 = firstVertex + 1;
		mv3 = firstVertex + 2;
		mv4 = firstVertex + 3;
		v1 = new Vector3(-width * 0.5f, height * 0.5f, 0f);
		v2 = new Vector3(-width * 0.5f, -height * 0.5f, 0f);
		v3 = new Vector3(width * 0.5f, -height * 0.5f, 0f);
		v4 = new Vector3(width * 0.5f, height * 0.5f, 0f);
	}
	
	/// <summary>
	/// Writes the corners at the client's current position and rotation.
	/// </summary>
	public void Transform(){
		manager.vertices[mv1] = clientTransform.TransformPoint(v1);
		manager.vertices[mv2] = clientTransform.TransformPoint(v2);
		manager.vertices[mv3] = clientTransform.TransformPoint(v3);
		manager.vertices[mv4] = clientTransform.TransformPoint(v4);
	}
}
