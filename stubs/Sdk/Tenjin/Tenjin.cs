// Stand-in for the Tenjin SDK: Tenjin.getInstance, written for this project.
using System;
using System.Collections.Generic;

public static class Tenjin
{
    static readonly Dictionary<string, BaseTenjin> Instances = new Dictionary<string, BaseTenjin>();

    static Tenjin()
    {
        UnityEngine.Engine.Resetting += Instances.Clear;
    }

    /// <summary>One instance per API key, made on first ask.</summary>
    public static BaseTenjin getInstance(string apiKey)
    {
        var key = apiKey ?? string.Empty;
        if (!Instances.TryGetValue(key, out var instance))
        {
            Console.WriteLine("[Tenjin] getInstance");
            instance = new BaseTenjin();
            Instances[key] = instance;
        }

        return instance;
    }
}
