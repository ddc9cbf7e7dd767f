/*
 * Tests what the seller does with each object it touches: a weapon pays for its parts plus a bonus
 * and adds to Selling.totalSoldFor, money comes back as a stack of the same amount, a rock pays 3,
 * anything else is destroyed for nothing, and the Money template is ignored.
 */
using UnityEngine;
using Xunit;

public class SellingTests : LevelTest
{
    /// <summary>
    /// Sell collides the seller with the object, asserts that the object was destroyed, and returns
    /// the single money clone, or null if none appeared; Assert.Single fails if there are several.
    /// </summary>
    GameObject Sell(GameObject sold)
    {
        Engine.Collide(level.seller, sold);
        Assert.False(sold);
        return Level.Named("Money(Clone)").Length == 0 ? null : Assert.Single(Level.Named("Money(Clone)"));
    }

    [Fact]
    public void A_weapon_pays_its_parts_and_10_percent_for_each_beyond_the_handle()
    {
        GameObject handle = Level.Make("Handle1", new Vector3(8, 0, 2));
        GameObject barrel = Level.Make("Barrel2", new Vector3(8, 0, 3));
        Engine.Collide(handle, barrel);

        GameObject pay = Sell(handle);
        // The 60 includes the 10% bonus for the one barrel beyond the handle, and the payout
        // appears one unit right of and one unit above the seller.
        Assert.Equal(60, Level.Amount(pay));
        AssertNear(level.seller.transform.position + new Vector3(1, 1, 0), pay.transform.position);
        Assert.Equal(60, Selling.totalSoldFor);
        // The attached barrel is destroyed together with the handle it joined.
        Assert.False(barrel);
    }

    [Fact]
    public void Money_comes_back_as_a_stack_of_the_same_amount_and_adds_nothing_to_the_total()
    {
        Assert.Equal(25, Level.Amount(Sell(Level.Stack(25, new Vector3(8, 0, 2)))));
        Assert.Equal(0, Selling.totalSoldFor);
    }

    [Fact]
    public void A_rock_pays_3()
    {
        Assert.Equal(3, Level.Amount(Sell(level.rock)));
    }

    [Fact]
    public void What_is_neither_sellable_nor_money_is_destroyed_and_pays_nothing()
    {
        Assert.Null(Sell(new GameObject("Crate")));
        Assert.Equal(0, Selling.totalSoldFor);
    }

    [Fact]
    public void The_money_template_is_left_alone_so_later_payouts_still_work()
    {
        GameObject template = GameObject.Find("Money");
        Engine.Collide(level.seller, template);
        // The template survives the collision, and a rock sold afterwards still pays 3.
        Assert.True(template);
        Assert.Equal(3, Level.Amount(Sell(level.rock)));
    }
}
