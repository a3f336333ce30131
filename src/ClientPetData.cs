/// <summary>A pet of the design table; ServerPetData is set when the player owns it.</summary>
public class ClientPetData
{
    public DBC_Attribute_Pet AttributePet { get; set; }
    public Protocol.PetData ServerPetData { get; set; }
    /// <summary>Set when the pet's list cell must be redrawn.</summary>
    public bool bRefresh { get; set; }
}
