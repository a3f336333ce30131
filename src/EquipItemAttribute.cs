/// <summary>
/// A store item the player takes into the stage (Global.AttributeInfo.EquipStoreItems); item 3 is
/// the fence (RoomManager.Init).
/// </summary>
public class EquipItemAttribute
{
	public DBC_Attribute_StoreItem Attribute;

	public EquipItemAttribute()
	{
	}

	public EquipItemAttribute(DBC_Attribute_StoreItem attribute)
	{
		Attribute = attribute;
	}
}
