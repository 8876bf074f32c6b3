/*
 * Wraps the int overload of UnityEngine.Random.Range, whose max bound is exclusive.
 */
using UnityEngine;

public static class RandomUtil
{
    public static int RangeInt(int min, int max)
    {
        return UnityEngine.Random.Range(min, max);
    }
}
