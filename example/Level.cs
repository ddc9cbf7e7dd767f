using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lays out the level as the game's scene would: the templates that the scripts copy by name, the player,
/// the objective board, the counters, the machines, the seller and a rock.
/// </summary>
public class Level
{
    public readonly GameObject body, camera, board, ironCounter, steelCounter, admantiumCounter, handleMachine, barrelMachine, stockMachine, seller, rock;

    /// <summary>Empties the scene and lays out the level anew, as loading the scene would.</summary>
    public Level()
    {
        Engine.Clear();
        GameObject money = Place("Money", new Vector3(100, 0, 0));
        money.AddComponent<MergeStacks>();
        money.AddComponent<Rigidbody>();
        Place("Amount", money.transform.position, money).AddComponent<Text>().text = "0";
        Item<Iron>("Iron", InGameResource.Iron, 0);
        Item<Steel>("Steel", InGameResource.Steel, 1);
        Item<Admantium>("Admantium", InGameResource.Admantium, 2);
        Item<Handle1>("Handle1", InGameResource.Iron, 3);
        Item<Handle2>("Handle2", InGameResource.Steel, 4);
        Item<Handle3>("Handle3", InGameResource.Admantium, 5);
        Item<Barrel1>("Barrel1", InGameResource.Iron, 6);
        Item<Barrel2>("Barrel2", InGameResource.Steel, 7);
        Item<Barrel3>("Barrel3", InGameResource.Admantium, 8);
        Item<Stock1>("StockType1", InGameResource.Iron, 9);
        Item<Stock2>("StockType2", InGameResource.Steel, 10);
        Item<Stock3>("StockType3", InGameResource.Admantium, 11);

        body = Place("Body", new Vector3(0, 0, 0));
        body.AddComponent<CharacterController>();
        body.AddComponent<CameraPlayerMovement>();
        camera = Place("Camera", new Vector3(0, 0.8f, 0), body);
        camera.AddComponent<Camera>();
        camera.AddComponent<holdObject>();

        board = Place("ObjectiveBoard", new Vector3(-8, 2, 0));
        board.AddComponent<ObjectiveHandler>();
        foreach (string slot in new[] { "Barrel", "Stock", "Handle" })
        {
            Place(slot, board.transform.position, board).AddComponent<Text>();
        }
        Timer("Timer", board.transform.position, board);

        ironCounter = Place("IronCounter", new Vector3(-4, 0, 8));
        ironCounter.AddComponent<IronBuy>().cost = 4;
        steelCounter = Place("SteelCounter", new Vector3(0, 0, 8));
        steelCounter.AddComponent<SteelBuy>().cost = 40;
        admantiumCounter = Place("AdmantiumCounter", new Vector3(4, 0, 8));
        admantiumCounter.AddComponent<AdmantiumBuy>().cost = 160;

        handleMachine = Timer("HandleMachine", new Vector3(-4, 0, -8), null);
        handleMachine.AddComponent<HandleMakerIO>();
        barrelMachine = Timer("BarrelMachine", new Vector3(0, 0, -8), null);
        barrelMachine.AddComponent<BarrelMakerIO>();
        stockMachine = Timer("StockMachine", new Vector3(4, 0, -8), null);
        stockMachine.AddComponent<StockMakerIO>();

        seller = Place("Seller", new Vector3(8, 0, 0));
        seller.AddComponent<Selling>();
        rock = Place("Rock", new Vector3(6, 0, 3));
        rock.AddComponent<Rock>();
        rock.AddComponent<Rigidbody>();
    }

    static GameObject Place(string name, Vector3 at, GameObject parent = null)
    {
        var o = new GameObject(name);
        o.transform.SetParent(parent?.transform);
        o.transform.position = at;
        return o;
    }

    /// <summary>A template of a material or a part, out of the player's way.</summary>
    static void Item<T>(string name, InGameResource resource, int slot) where T : Component, new()
    {
        GameObject item = Place(name, new Vector3(100, 0, 2 * slot + 2));
        T script = item.AddComponent<T>();
        if (script is ResourceBase material) material.resource = resource;
        else (script as PartInterface).resource = resource;
        item.AddComponent<Rigidbody>();
    }

    /// <summary>A MakerTimer with a frame and, second, its bar.</summary>
    static GameObject Timer(string name, Vector3 at, GameObject parent)
    {
        GameObject timer = Place(name, at, parent);
        timer.AddComponent<MakerTimer>();
        Place("Frame", at, timer).AddComponent<RawImage>();
        Place("Bar", at, timer).AddComponent<RawImage>().texture = new Texture2D(100, 10);
        return timer;
    }

    /// <summary>A copy of the named template at the given place, as the scripts make them.</summary>
    public static GameObject Make(string template, Vector3 at)
    {
        GameObject copy = GameObject.Instantiate(GameObject.Find(template));
        copy.transform.position = at;
        return copy;
    }

    public static GameObject Stack(float amount, Vector3 at)
    {
        GameObject stack = Make("Money", at);
        stack.GetComponentInChildren<Text>().text = amount.ToString();
        return stack;
    }

    /// <summary>What the objective board shows in its "Handle", "Stock" or "Barrel" slot.</summary>
    public string Slot(string name) => board.transform.Find(name).GetComponent<Text>().text;

    public static float Amount(GameObject stack) => float.Parse(stack.GetComponentInChildren<Text>().text);

    public static GameObject[] Named(string name) => Engine.Objects.Where(o => o.name == name).ToArray();

    /// <summary>Frames of 1/60 s for the given time.</summary>
    public static void Play(float seconds)
    {
        for (int frame = (int)Math.Round(seconds * 60); frame > 0; frame--) Engine.Frame(1 / 60f);
    }
}
