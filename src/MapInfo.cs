using UnityEngine;

public class MapInfo : MonoBehaviour
{
    /// <summary>
    /// Names only, set in the inspector; either may be left empty.
    /// </summary>
    public string Fence_Hit_Effect; // 울타리 피격 이펙트
    public string Fence_Hit_Sound;  // 울타리 피격 사운드
}
