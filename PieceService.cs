using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class PieceService
{
    public static Color IndexToUiColor(int colorIndex)
    {
        var colors = Contexts.sharedInstance.config.theme.PieceUiColors;
        // Modulo wraps indices past the palette length. With 4 colours, index 6 gives colour 2. A
        // negative index or an empty palette throws.
        return colors[colorIndex % colors.Length];
    }

    public static Color IndexToColor(int colorIndex)
    {
        var colors = Contexts.sharedInstance.config.theme.PieceColors;
        return colors[colorIndex % colors.Length];
    }

    public static Color IndexToEmissionColor(int colorIndex)
    {
        var colors = Contexts.sharedInstance.config.theme.PieceEmissionColors;
        return colors[colorIndex % colors.Length];
    }

    /// <summary>
    /// Returns up to count distinct palette indices, with at most one kept from each similar group
    /// until few enough remain. With 6 colours and count 3, every index is returned only if the
    /// trimming leaves exactly 3. With fewer colours than count, all of them are returned.
    /// </summary>
    public static int[] GetRandomColors(int count)
    {
        var theme = Contexts.sharedInstance.config.theme;
        // add and remove the same distinct or similar colors - similar colors can be the same
        // i.e. 1 and 5 are red, color 3 is yellow, 2 is orange
        // [1, 3, 5] could become [1, 2, 3] or [2, 3, 5]
        var set = new HashSet<int>();
        for (int i = 0; i < theme.PieceColors.Length; i++)
        {
            set.Add(i);
        }
        var similarColorShuffled = new List<NestedIntArray>(theme.SimilarColors);
        similarColorShuffled.Shuffle();
        foreach(var colors in similarColorShuffled)
        {
            // Stop trimming once no more than count indices are left, so the result is never
            // shorter than needed.
            if (set.Count <= count)
            {
                break;
            }

            if (colors.Length < 2)
            {
                // must be at least 2 similar colors, or it means it's not similar at all
                continue;
            }

            // One random member of each group survives. Removing an index that is already gone
            // does nothing, so overlapping groups are harmless.
            var randomColorIndexToKeep = RandomService.App.Int(0, colors.Length);
            for (int i = 0; i < colors.Length; i++)
            {
                if (set.Count <= count)
                {
                    break;
                }

                if (i == randomColorIndexToKeep)
                {
                    continue;
                }

                set.Remove(colors[i]);
            }
        }
        var shuffled = set.ToList();
        shuffled.Shuffle();
        // Take trims the result when more than count indices are still left.
        return shuffled.Take(count).ToArray();
    }
}
