// Stand-ins for the Unity engine's LayerMask and Gizmos.
using System.Collections.Generic;

namespace UnityEngine {
	public struct LayerMask {
		private static readonly Dictionary<string, int> layers = new Dictionary<string, int> {
			{ "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }
		};

		/// <summary>The built-in layers keep Unity's numbers; a project layer gets the next free one from 8 when first named.</summary>
		public static int NameToLayer(string layerName) {
			if (string.IsNullOrEmpty(layerName))
				return -1;
			int layer;
			if (!layers.TryGetValue(layerName, out layer)) {
				layer = 8 + layers.Count - 5;
				if (layer > 31)
					return -1;
				layers[layerName] = layer;
			}
			return layer;
		}
	}

	/// <summary>Editor drawing: nothing to draw.</summary>
	public static class Gizmos {
		public static void DrawWireSphere(Vector3 center, float radius) {
		}
	}
}
