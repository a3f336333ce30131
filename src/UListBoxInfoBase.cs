/// <summary>Base of the list boxes; the owning panel calls Update every frame.</summary>
[System.Serializable]
public class UListBoxInfoBase
{
    public virtual void Update()
    {
    }

    public virtual void ChangeItemPosition(int nIndex, int nCount)
    {
    }
}
