using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BuyTests : LevelTest
{
    [Fact]
    public void A_stack_worth_the_cost_buys_iron_and_gets_its_change()
    {
        GameObject stack = Level.Stack(20, new Vector3(0, 0, 5));
        Engine.Collide(level.ironCounter, stack);

        Vector3 counter = level.ironCounter.transform.position;
        // Iron appears 1 unit in +z of the counter, and the change appears 1 above that.
        AssertNear(counter + new Vector3(0, 0, 1), Assert.Single(Level.Named("Iron(Clone)")).transform.position);
        GameObject change = Assert.Single(Level.Named("Money(Clone)"));
        Assert.Equal(20 - level.ironCounter.GetComponent<IronBuy>().cost, Level.Amount(change));
        AssertNear(counter + new Vector3(0, 1, 1), change.transform.position);
        // A destroyed Unity object compares false.
        Assert.False(stack);
    }

    [Fact]
    public void A_smaller_stack_stays_and_buys_nothing()
    {
        // 3 is below the cost.
        GameObject stack = Level.Stack(3, new Vector3(0, 0, 5));
        Engine.Collide(level.ironCounter, stack);

        Assert.True(stack);
        Assert.Same(stack, Assert.Single(Level.Named("Money(Clone)")));
        Assert.Empty(Level.Named("Iron(Clone)"));
    }

    [Fact]
    public void The_money_template_buys_nothing_whatever_it_holds()
    {
        // The unclonned "Money" object is skipped by name, whatever its text says.
        GameObject template = GameObject.Find("Money");
        template.GetComponentInChildren<Text>().text = "10";
        Engine.Collide(level.ironCounter, template);
        Assert.True(template);
        Assert.Empty(Level.Named("Iron(Clone)"));
    }
}
