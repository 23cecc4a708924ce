/*
 * Picks an index with Random.Range, whose upper bound is excluded, then removes and returns that
 * value; an empty list throws.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public static class ListExt
{
    public static T PopRandomElement<T>(this List<T> self)
    {
        var element = self[Random.Range(0, self.Count)];
        self.Remove(element);
        return element;
    }
}
