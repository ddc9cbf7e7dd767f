using UnityEngine;
using Xunit;

// The scene and Selling.totalSoldFor are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from the example's level, with nothing sold and the scripts started.</summary>
public abstract class LevelTest
{
    protected readonly Level level;

    protected LevelTest()
    {
        Selling.totalSoldFor = 0;
        level = new Level();
        Engine.Frame(1 / 60f);
    }

    protected static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }
}
