using System.Collections.Generic;

/// <summary>The words a nickname may not hold, from the Forbidden_List table.</summary>
public class ForbidName
{
    List<string> Words = new List<string>();

    public void Init()
    {
        Words = DBC_Forbidden_List.Select().ConvertAll(row => row.FoName);
    }

    public bool IsForbid(string name)
    {
        return Words.Exists(word => !string.IsNullOrEmpty(word) && name.Contains(word));
    }
}
