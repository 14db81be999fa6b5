using UnityEngine;

/// <summary>
/// Linked sprite manager.
/// An sprite manager that can have linked sprites that follow their host client.
/// Linked sprites are added to a client using the addLinkedSprite method
/// </summary>
public class LinkedSpriteManager : RF_SpriteManager {
	

	// Use this for initialization
	void Start () {
	}
	

	/// <summary>
	/// Transforms the sprites.
	/// </summary>
	void TransformSprites()
	{
		// Blocks transform themselves. Billboards are rebuilt here with each corner offset rotated
		// by the camera, so they always face it.
		for (int i = 0; i < activeBlocks.Count; i++)
			((Sprite)activeBlocks[i]).Transform();
	
		if (activeBillboards.Count > 0)
		{
			Transform CT = Camera.main.transform;
	
			// global positions:
			Vector3 rPos;
			Sprite s;
	
			for (int i = 0; i < activeBillboards.Count; i++)
			{
				s = ((Sprite)activeBillboards[i]);
				rPos = s.clientTransform.position;
				vertices[s.mv1] = rPos + CT.TransformDirection(s.v1);
				vertices[s.mv2] = rPos + CT.TransformDirection(s.v2);
				vertices[s.mv3] = rPos + CT.TransformDirection(s.v3);
				vertices[s.mv4] = rPos + CT.TransformDirection(s.v4);
			}
		}
	}
	

	void LateUpdate()
	{	
		TransformSprites();
	
		// Vertices go to the mesh every frame before the others. Triangles must be assigned only
		// after the vertex count they index exists.
		mesh.vertices = vertices;
	
		// A count change resends UVs, colors and triangles together and clears both pending flags.
		if (vertCountChanged)
		{
			mesh.uv = UVs;
			mesh.colors = colors;
			mesh.triangles = triIndices;
			vertCountChanged = false;
	
			uvsChanged = false;
			colorsChanged = false;
		}
		else
		{
			if (uvsChanged)
			{
				mesh.uv = UVs;
				uvsChanged = false;
			}	
	
			if (colorsChanged)
			{
				colorsChanged = false;
				mesh.colors = colors;
			}
	
			// Bounds are recalculated only on request or with autoUpdateBounds.
			if (updateBounds || autoUpdateBounds)
			{
				mesh.RecalculateBounds();
				updateBounds = false;
			}
		}
	}
}
