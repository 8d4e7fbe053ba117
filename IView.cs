/*
 * View that is linked to a game entity through Link and exposes a name and a GameObject.
 */
using UnityEngine;

public interface IView {
    string name { get; set; }
    GameObject gameObject { get; }
		
    void Link(Contexts contexts, GameEntity entity);
}
