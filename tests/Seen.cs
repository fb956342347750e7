using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static and shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What the last frame drew.</summary>
static class Seen
{
	public static bool Drawn(string name)
	{
		return Host.screen.Any(d => d.name == name);
	}

	public static bool Text(string text)
	{
		return Host.screen.Any(d => d.text == text);
	}

	public static Host.Drawn Only(string name)
	{
		return Host.screen.Single(d => d.name == name);
	}
}
