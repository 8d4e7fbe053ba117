/*
 * Interface that looks up a Unity Object by its name string.
 */
using UnityEngine;

public interface IAssetCache { Object Load(string name); }
