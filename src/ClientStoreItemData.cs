/// <summary>One entry of a store list.</summary>
public class ClientStoreItemData
{
    public DBC_Store_List AttributeStore { get; set; }
}
