/// <summary>A character of the design table; ServerCharData is set when the player owns it.</summary>
public class ClientCharacterData
{
    public DBC_Attribute_Char AttributeChar { get; set; }
    public Protocol.CharacterData ServerCharData { get; set; }
}
