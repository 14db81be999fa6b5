// Stand-in for a helper library's random pick: a random element of an array.
using System;

public static class ExtRandom<T> {
	static Random random = new Random();

	public static T Choice(T[] items) => items[random.Next(items.Length)];
}
