/// <summary>The lobby start tutorial's steps; each BALLOON_ step shows one balloon text.</summary>
public enum eStartTutorialState
{
    NONE,
    BALLOON_01,
    BALLOON_02,
    BALLOON_03,
}
