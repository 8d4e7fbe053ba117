// Stand-in helper for the SDK stand-ins (MAX, Firebase, Facebook, Unity IAP): runs their callbacks on the main thread on a later frame, written for this project.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A hidden object per SDK (e.g. "[MaxSdk]", kept with DontDestroyOnLoad) whose Update runs the callbacks
/// queued before the current frame, the way the real SDKs answer on the main thread some frames later.
/// </summary>
internal sealed class SdkCallbackQueue : MonoBehaviour
{
    static readonly Dictionary<string, SdkCallbackQueue> Queues = new Dictionary<string, SdkCallbackQueue>();

    readonly List<KeyValuePair<int, Action>> _queued = new List<KeyValuePair<int, Action>>();

    /// <summary>Runs the action on the main thread in a later frame than the current one.</summary>
    internal static void Later(string name, Action action)
    {
        var queue = For(name);
        lock (queue._queued)
        {
            queue._queued.Add(new KeyValuePair<int, Action>(Time.frameCount, action));
        }
    }

    /// <summary>The hidden object of this SDK; made again when the engine was reset since.</summary>
    internal static SdkCallbackQueue For(string name)
    {
        lock (Queues)
        {
            if (!Queues.TryGetValue(name, out var queue) || queue == null)
            {
                var go = new GameObject(name);
                UnityEngine.Object.DontDestroyOnLoad(go);
                queue = go.AddComponent<SdkCallbackQueue>();
                Queues[name] = queue;
            }

            return queue;
        }
    }

    void Update()
    {
        var due = new List<Action>();
        lock (_queued)
        {
            for (var i = 0; i < _queued.Count; i++)
            {
                if (_queued[i].Key < Time.frameCount)
                {
                    due.Add(_queued[i].Value);
                    _queued.RemoveAt(i--);
                }
            }
        }

        // Each callback is its own message, as in Unity: one that throws is logged and the others still run.
        foreach (var action in due)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
