/*
 * Base behaviour that deactivates its game object during Awake when StartsHidden is set.
 */
using UnityEngine;

public abstract class SceneRootBehaviour : MonoBehaviour {
    public bool StartsHidden;

    protected virtual void Awake () {
        if(StartsHidden) {
            gameObject.SetActive(false);
        }
    }
}
