// Stand-in for the Unity engine (not Unity itself): the components and assets that src/ uses, with only
// the members that it calls, each doing the plain work behind it. Nothing is drawn or played.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	// Mass 1: each fixed step adds its forces and gravity to the velocity and moves by it.
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;
		Vector3 force;

		public Vector3 position {
			get => transform.position;
			set => transform.position = value;
		}

		public void AddForce(Vector3 f) => force = force + f;

		internal void Step() {
			if (useGravity)
				force = force + new Vector3(0f, -9.81f, 0f);
			velocity = velocity + force * Time.deltaTime;
			position = position + velocity * Time.deltaTime;
			force = Vector3.zero;
		}
	}

	public class Camera : Component {
		public float fieldOfView = 60f;

		public static Camera main => Object.FindObjectOfType(typeof(Camera)) as Camera;

		// A plain perspective projection from the camera's position; z is the depth in front of it.
		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float focal = Screen.height * 0.5f / (float)Math.Tan(fieldOfView * Math.PI / 360.0);
			return new Vector3(Screen.width * 0.5f + local.x * focal / local.z, Screen.height * 0.5f + local.y * focal / local.z, local.z);
		}
	}

	public class AnimationState {
		public string name;
		public float speed = 1f;
	}

	public class Animation : Component, IEnumerable {
		List<AnimationState> states = new List<AnimationState>();
		string playing;

		// The clips come from the scene in Unity; here the host adds them by name.
		public void AddClip(string name) => states.Add(new AnimationState { name = name });
		public AnimationState this[string name] => states.Find(s => s.name == name);
		public IEnumerator GetEnumerator() => states.GetEnumerator();
		public void Play(string name) => playing = name;
		public bool IsPlaying(string name) => playing == name;
	}

	public class LineRenderer : Component {
		public Material material;
		public Color startColor, endColor;
		public float startWidth, endWidth;
		Vector3[] positions = new Vector3[0];

		public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetVertexCount(int count) => Array.Resize(ref positions, count);
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
		public Vector3 GetPosition(int index) => positions[index];
		public int positionCount => positions.Length;
	}

	public struct Bounds {
		public Vector3 min, max;
	}

	public class Mesh : Object {
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];
		public int[] triangles = new int[0];
		public Bounds bounds;

		public void RecalculateBounds() {
			bounds.min = bounds.max = vertices.Length > 0 ? vertices[0] : Vector3.zero;
			foreach (Vector3 v in vertices) {
				bounds.min = new Vector3(Math.Min(bounds.min.x, v.x), Math.Min(bounds.min.y, v.y), Math.Min(bounds.min.z, v.z));
				bounds.max = new Vector3(Math.Max(bounds.max.x, v.x), Math.Max(bounds.max.y, v.y), Math.Max(bounds.max.z, v.z));
			}
		}
	}

	public class Material : Object {
	}

	public class MeshRenderer : Component {
		public Material material;
	}

	public class TextAsset : Object {
		public TextAsset(string text) { this.text = text; }
		public string text { get; }
	}

	public class AudioSource : Component {
		public float volume = 1f;
	}
}
