/*
 * Wraps a seeded System.Random in virtual helpers, so equal seeds give equal sequences; three
 * static fields can hold separate instances.
 */
using System;
using System.Collections.Generic;

public class RandomService
{
	public static RandomService Game, App, View;

	private readonly Random _random;

	public RandomService(int seed)
	{
		_random = new Random(seed);
	}

	public virtual bool Bool(float chance)
	{
		// NextDouble lies in [0, 1), so Bool(0.25) is true about a quarter of the time; 0 is never
		// true, 1 always.
		return Float() < chance;
	}

	public virtual int Int()
	{
		return _random.Next();
	}

	public virtual int Int(int maxValue)
	{
		return _random.Next(maxValue);
	}

	public virtual int Int(int minValue, int maxValue)
	{
		return _random.Next(minValue, maxValue);
	}

	public virtual float Float()
	{
		return (float) _random.NextDouble();
	}

	public virtual float Float(float minValue, float maxValue)
	{
		// Float(2, 5) with a draw of 0.5 gives 3.5; maxValue is excluded.
		return minValue + (maxValue - minValue) * Float();
	}

	public virtual T Element<T>(IList<T> elements)
	{
		// The upper bound is exclusive, so the index runs 0..Count-1; an empty list makes the
		// index lookup throw.
		return elements[Int(0, elements.Count)];
	}
}
