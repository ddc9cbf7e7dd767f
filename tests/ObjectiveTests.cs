using UnityEngine;
using Xunit;

public class ObjectiveTests : LevelTest
{
    [Fact]
    public void A_match_after_the_first_80_s_is_paid_and_the_board_goes_on()
    {
        Level.Play(80.5f);
        GameObject handle = Level.Make("Handle1", new Vector3(8, 0, 1));
        Engine.Collide(level.seller, handle);

        Assert.Equal(7, Level.Amount(Assert.Single(Level.Named("Money(Clone)"))));
        Assert.False(handle);
        Level.Play(81);
    }
}
