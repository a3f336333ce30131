/// <summary>How GameFrameManager.ChangeFrame gets to a frame: SCENE_LOAD loads its scene, SCENE_NONE stays.</summary>
public enum eScene {
	SCENE_NONE,
	SCENE_LOAD
}
