using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MakerTests : LevelTest
{
    [Fact]
    public void Iron_on_the_handle_machine_becomes_an_iron_handle_after_5_s()
    {
        GameObject iron = Level.Make("Iron", new Vector3(-4, 1, -8));
        Engine.Collide(level.handleMachine, iron);
        // The machine uses up the material on contact.
        Assert.False(iron);

        // The part appears between 4.9 and 5.1 s.
        Level.Play(4.9f);
        Assert.Empty(Level.Named("Handle1(Clone)"));
        Level.Play(0.2f);
        GameObject handle = Assert.Single(Level.Named("Handle1(Clone)"));
        // The part comes out 1 unit in -z of the machine.
        AssertNear(level.handleMachine.transform.position + new Vector3(0, 0, -1), handle.transform.position);
        Assert.Equal(InGameResource.Iron, handle.GetComponent<Handle1>().resource);
    }

    [Fact]
    public void A_busy_machine_leaves_a_second_material_lying()
    {
        Engine.Collide(level.handleMachine, Level.Make("Iron", new Vector3(-4, 1, -8)));
        GameObject steel = Level.Make("Steel", new Vector3(-4, 1, -8));
        Engine.Collide(level.handleMachine, steel);

        Assert.True(steel);
        // 11 s covers two 5 s runs, so a second part would have had time to show.
        Level.Play(11);
        Assert.Single(Level.Named("Handle1(Clone)"));
        Assert.Empty(Level.Named("Handle2(Clone)"));
    }

    [Fact]
    public void Half_way_through_the_bar_is_half_wide()
    {
        Engine.Collide(level.barrelMachine, Level.Make("Steel", new Vector3(0, 1, -8)));
        Level.Play(5);

        // The width is the fraction of the run that is done.
        Assert.Equal(0.5f, level.barrelMachine.GetComponentsInChildren<RawImage>()[1].uvRect.width, 2);
    }

    [Fact]
    public void Interrupt_drops_the_pending_part()
    {
        GameObject iron = Level.Make("Iron", new Vector3(4, 1, -8));
        Engine.Collide(level.stockMachine, iron);
        Assert.False(iron);
        // The material is already used up, so interrupting loses it.
        level.stockMachine.GetComponent<MakerTimer>().interrupt();

        Level.Play(6);
        Assert.Empty(Level.Named("StockType1(Clone)"));
    }
}
