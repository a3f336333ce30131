// Stand-in for the Unity engine's Camera: a plain orthographic mapping around the camera's
// position (its rotation is not applied): the view spans orthographicSize above and below the
// centre and aspect times that to each side; z is the distance in front of the camera.
namespace UnityEngine {
	public class Camera : Behaviour {
		public float orthographicSize { get; set; } = 5f;
		/// <summary>The layers the camera draws, one bit a layer; all by default.</summary>
		public int cullingMask { get; set; } = -1;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera main {
			get {
				foreach (GameObject go in EngineLoop.objects.ToArray()) {
					if (go.destroyed || go.tag != "MainCamera" || !go.activeInHierarchy)
						continue;
					Camera cam = go.GetComponent<Camera>();
					if (cam != null && cam.enabled)
						return cam;
				}
				return null;
			}
		}

		/// <summary>Every enabled camera on an active object.</summary>
		internal static Camera[] all {
			get {
				System.Collections.Generic.List<Camera> list = new System.Collections.Generic.List<Camera>();
				foreach (GameObject go in EngineLoop.objects.ToArray()) {
					if (go.destroyed || !go.activeInHierarchy)
						continue;
					Camera cam = go.GetComponent<Camera>();
					if (cam != null && cam.enabled)
						list.Add(cam);
				}
				return list.ToArray();
			}
		}

		/// <summary>(0,0) is the bottom left of the view, (1,1) the top right.</summary>
		public Vector3 WorldToViewportPoint(Vector3 position) {
			Vector3 d = position - transform.position;
			return new Vector3(0.5f + d.x / (2f * orthographicSize * aspect), 0.5f + d.y / (2f * orthographicSize), d.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - 0.5f) * 2f * orthographicSize * aspect, c.y + (position.y - 0.5f) * 2f * orthographicSize, c.z + position.z);
		}

		/// <summary>In pixels, (0,0) at the bottom left of the screen.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 v = WorldToViewportPoint(position);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}
	}
}
