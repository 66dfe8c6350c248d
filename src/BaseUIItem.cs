/*
 * Base for UI items that caches its own GameObject and Transform in Awake for subclasses to use.
 */
using UnityEngine;

public class BaseUIItem : MonoBehaviour {
    public virtual void Awake()
    {
        // Only fills empty fields, so references already assigned, such as in the Inspector, are
        // kept.
        if (null == SelfGO)
            SelfGO = this.gameObject;
        if (null == SelfTF)
            SelfTF = this.transform;
    }
    public virtual void Start()
    {

    }

    #region CachedGameObject
    public GameObject SelfGO;
    public Transform SelfTF;
    #endregion
}
