using ClientCommon;

/// <summary>The character tutorial: which step of it runs, NONE when it does not.</summary>
public class GameCharacterTutorial
{
    static GameCharacterTutorial _instance = new GameCharacterTutorial();
    public static GameCharacterTutorial Get { get { return _instance; } }

    /// <summary>The steps under the name the lobby uses for them.</summary>
    public static class TutorialStateType
    {
        public const eCharTutorialState CheckCharacterSelect = eCharTutorialState.CheckCharacterSelect;
    }

    public eCharTutorialState TutorialState { get; set; }

    public void Reset()
    {
        TutorialState = eCharTutorialState.NONE;
    }

    public void StartTutorial()
    {
        TutorialState = eCharTutorialState.CheckCharacterSelect;
    }

    /// <summary>The character was upgraded: the tutorial ends and the lobby's pop-up queue goes on.</summary>
    public void EndTutorial()
    {
        if (!IsTutorial())
            return;
        Reset();
        PopupManager.Get.PopupEventEnd();
    }

    public bool IsTutorial()
    {
        return TutorialState != eCharTutorialState.NONE;
    }
}
