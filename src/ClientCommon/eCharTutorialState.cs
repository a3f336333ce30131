namespace ClientCommon
{
    /// <summary>The character tutorial's steps.</summary>
    public enum eCharTutorialState
    {
        NONE,
        CheckCharacterSelect,
        RUNE_DLG_OPEN,
    }
}
