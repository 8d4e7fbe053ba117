using System.Collections.Generic;

public static class ListExtension
{
    /// <summary>
    /// Fisher-Yates, in place. IList is more specific than LINQ's IEnumerable Shuffle, which
    /// returns a shuffled copy, so calls on lists bind here.
    /// </summary>
    public static void Shuffle<T>(this IList<T> list)
    {
        for (int i = list.Count - 1; i > 0; i--)
        {
            int j = RandomService.App.Int(i + 1);
            (list[i], list[j]) = (list[j], list[i]);
        }
    }

    public static T Random<T>(this IList<T> list)
    {
        return RandomService.View.Element(list);
    }
}
