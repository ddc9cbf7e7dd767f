/*
 * Tests that colliding two money stacks leaves one clone holding their summed amount at the first
 * stack's position, and that the scene's "Money" template never takes part in a merge.
 */
using UnityEngine;
using Xunit;

public class MergeTests : LevelTest
{
    [Fact]
    public void Two_touching_stacks_become_one_of_their_sum_where_the_first_stood()
    {
        GameObject first = Level.Stack(10, new Vector3(2, 0, 0)), second = Level.Stack(25, new Vector3(3, 0, 0));
        Engine.Collide(first, second);

        GameObject merged = Assert.Single(Level.Named("Money(Clone)"));
        Assert.Equal(35, Level.Amount(merged));
        AssertNear(new Vector3(2, 0, 0), merged.transform.position);
        // Unity objects compare false once destroyed, so these two asserts check that both source
        // stacks are gone.
        Assert.False(first);
        Assert.False(second);
    }

    [Fact]
    public void The_money_template_merges_with_no_stack()
    {
        GameObject template = GameObject.Find("Money"), stack = Level.Stack(10, new Vector3(100, 0, 1));
        Engine.Collide(stack, template);
        Assert.True(template);
        // The stack is still the only clone, so no merged stack was made and the stack itself
        // survived.
        Assert.Same(stack, Assert.Single(Level.Named("Money(Clone)")));
    }
}
