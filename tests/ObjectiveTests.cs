/*
 * Tests the objective board: which handle, stock and barrel it asks for at a given
 * Selling.totalSoldFor, when a built weapon matches, and that selling a match after 80 s pays out.
 * The Board property fetches the ObjectiveHandler from the level's board object on each access.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ObjectiveTests : LevelTest
{
    ObjectiveHandler Board => level.board.GetComponent<ObjectiveHandler>();

    [Fact]
    public void With_nothing_sold_the_board_asks_for_an_iron_handle_alone()
    {
        Assert.Equal(("Iron", "none", "none"), (level.Slot("Handle"), level.Slot("Stock"), level.Slot("Barrel")));
    }

    [Fact]
    public void Above_350_sold_every_material_and_both_stock_and_barrel_are_asked_for_and_always_a_handle()
    {
        Selling.totalSoldFor = 400;
        var handles = new HashSet<string>();
        var stocks = new HashSet<string>();
        var barrels = new HashSet<string>();
        // With totalSoldFor at 400, 300 draws make it near certain that every allowed value
        // appears; handles must equal exactly the three materials, while stocks and barrels only
        // need to contain them and may hold extra values.
        for (int i = 0; i < 300; i++)
        {
            Board.nextObjective();
            handles.Add(level.Slot("Handle"));
            stocks.Add(level.Slot("Stock"));
            barrels.Add(level.Slot("Barrel"));
        }

        var materials = new HashSet<string> { "Iron", "Steel", "Admantium" };
        Assert.Equal(materials, handles);
        Assert.Superset(materials, stocks);
        Assert.Superset(materials, barrels);
    }

    [Fact]
    public void Matches_is_false_without_a_handle_and_for_a_stock_the_board_does_not_ask_for()
    {
        // A lone barrel has no handle, so it does not match; the handle with a stock is also false
        // because a fresh board asks for stock "none", as the first test shows.
        Assert.False(Board.matches(Level.Make("Barrel1", new Vector3(3, 0, 0))));
        GameObject handle = Level.Make("Handle1", new Vector3(3, 0, 2));
        Engine.Collide(handle, Level.Make("StockType1", new Vector3(3, 0, 1)));
        Assert.False(Board.matches(handle));
    }

    [Fact]
    public void A_match_after_the_first_80_s_is_paid_and_the_board_goes_on()
    {
        // At 80.5 s the sale comes after the first 80 s, and it must produce a single payout stack
        // of 7 and destroy the handle.
        Level.Play(80.5f);
        GameObject handle = Level.Make("Handle1", new Vector3(8, 0, 1));
        Engine.Collide(level.seller, handle);

        Assert.Equal(7, Level.Amount(Assert.Single(Level.Named("Money(Clone)"))));
        Assert.False(handle);
        // Playing on to 81 s checks that the board keeps running after a match.
        Level.Play(81);
    }
}
