using UnityEngine;

public class LevelCounter : MonoBehaviour
{
    /// <summary>
    /// Persists between scenes along with this object.
    /// </summary>
    public int level = 1;

    /// <summary>
    /// Only works if this object sits at the scene root.
    /// </summary>
    void Awake()
    {
        // Don't destroy this object when switching scenes
        DontDestroyOnLoad(gameObject);
    }
}
