using UnityEngine;

// simplistic singleton pattern for non-Monobehaviour classes (which means you shouldn't use it for those,
// since Monobehaviours are already a singleton pattern)
//
// MUST use with where T : new(), otherwise compile will fail
internal class Singleton<T> where T : new()
{
    /// <summary>
    /// Each Singleton&lt;T&gt; type has its own static field, so one instance per T.
    /// </summary>
    static T _inst;
    public Singleton() {}
    public static T Instance
    {
        get
        {
            if (null == _inst) _inst = new T();
            return _inst;
        }
    }
}
