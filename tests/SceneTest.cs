using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine's state is static: the tests run one at a time, each from an empty scene.
public abstract class SceneTest {
	protected SceneTest() {
		Engine.Reset();
	}

	protected static void Frames(int count) {
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	protected static GlobalData Launched() {
		GlobalData data = Scenes.Launch();
		Engine.Frame();
		return data;
	}

	protected static void Near(Vector3 expected, Vector3 actual) {
		Assert.True((expected - actual).sqrMagnitude < 1e-4f, "expected " + expected + ", was " + actual);
	}
}
