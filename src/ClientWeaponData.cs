/// <summary>
/// Pairs a weapon's attribute record with its server detail; both start null and bNewWeapon false
/// until assigned.
/// </summary>
public class ClientWeaponData
{   
    public ClientWeaponData()
    {      
        AttributeWeapon = null;
        ServerWeaponDetail = null;
        bNewWeapon = false;
    }

    public int Index { get; set; }   
    public bool bNewWeapon { get; set; }  
    public DBC_Attribute_Weapon AttributeWeapon { get; set; }    
    public Protocol.WeaponDetail ServerWeaponDetail { get; set; }            
}
