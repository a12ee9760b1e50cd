// Stand-in for the Unity components and types the scripts call besides the scene objects:
// box colliders and raycasts, sound, light, animation, coroutine waits and message options. Not Unity.
using System;

namespace UnityEngine {
	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
		public Vector3 point;
	}

	public static class Physics {
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (GameObject g in Engine.Active()) {
				Collider c = g.GetComponent<Collider>();
				if (c == null) continue;
				Vector3 p = g.transform.position;
				// Boxes are tested axis-aligned around the object's position, ignoring its
				// rotation, unlike Unity's BoxCollider, which turns with its object.
				float[] o = { origin.x - p.x, origin.y - p.y, origin.z - p.z }, d = { direction.x, direction.y, direction.z }, h = { c.size.x / 2, c.size.y / 2, c.size.z / 2 };
				float enter = float.MinValue, exit = float.MaxValue;
				for (int i = 0; i < 3; i++) {
					if (d[i] == 0) {
						if (Math.Abs(o[i]) > h[i]) exit = -1;
						continue;
					}
					float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter >= 0 && enter <= exit && enter <= maxDistance && enter < hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = enter, point = origin + direction * enter };
			}
			return hitInfo.collider != null;
		}
	}

	public class Animator : Component {
		public System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public float volume = 1, pitch = 1;
		public bool mute;
		/// <summary>
		/// isPlaying is always false in this stub, and PlayOneShot only prints the clip name,
		/// unlike Unity, which plays the sound.
		/// </summary>
		public bool isPlaying { get; }

		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class Light : Component {
		public float intensity;
	}

	public class MeshRenderer : Component {
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class ExecuteInEditMode : Attribute {
	}
}
