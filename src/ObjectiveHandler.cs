/*
 * Keeps the current sell objective: a random weapon recipe that names a resource for the handle
 * and, optionally, for the stock and barrel, shown on three child Texts. Which parts and resources
 * can appear grows with Selling.totalSoldFor. Each objective runs for 80 seconds on the child
 * MakerTimer, whose callback makes the next one. nextObjective finishes that timer early, so a new
 * objective is rolled at once.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ObjectiveHandler : MonoBehaviour
{

    Text BarrelText, StockText, HandleText;

    MakerTimer timer;

    /// <summary>
    /// NA means that part must be absent from a matching weapon; newObjective always sets the
    /// handle to a real resource.
    /// </summary>
    InGameResource handle = InGameResource.NA, stock = InGameResource.NA, barrel = InGameResource.NA;
    System.Random rnd = new System.Random();

    // Use this for initialization
    void Start()
    {
        BarrelText = this.gameObject.transform.Find("Barrel").gameObject.GetComponent<Text>();
        StockText = this.gameObject.transform.Find("Stock").gameObject.GetComponent<Text>();
        HandleText = this.gameObject.transform.Find("Handle").gameObject.GetComponent<Text>();
        timer = GetComponentInChildren<MakerTimer>();
        newObjective();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void nextObjective()
    {
        timer.forceFinnish();
    }

    void newObjective()
    {
        float totalSold = Selling.totalSoldFor;
        ArrayList possibleResources = new ArrayList();
        ArrayList possiblePart = new ArrayList();
        possibleResources.Add(InGameResource.Iron);
        possiblePart.Add(Part.Handle);

        // Thresholds unlock options. At a total of 60, the recipe can include a stock and a barrel
        // but uses only Iron; Steel joins above 90 and Admantium above 350.
        if (totalSold > 15)
        {
            possiblePart.Add(Part.Stock);
        }
        if (totalSold > 50)
        {
            possiblePart.Add(Part.Barrel);
        }
        if (totalSold > 90)
        {
            possibleResources.Add(InGameResource.Steel);
        }
        if (totalSold > 350)
        {
            possibleResources.Add(InGameResource.Admantium);
        }

        stock = InGameResource.NA;
        barrel = InGameResource.NA;
        handle = (InGameResource)possibleResources[rnd.Next(possibleResources.Count)];
        // A stock is requested with a 70% chance and a barrel with a 60% chance, and each gets its
        // own resource pick.
        if (possiblePart.Contains(Part.Stock) && rnd.NextDouble() < 0.7)
        {
            stock = (InGameResource)possibleResources[rnd.Next(possibleResources.Count)];
        }
        if (possiblePart.Contains(Part.Barrel) && rnd.NextDouble() < 0.6)
        {
            barrel = (InGameResource)possibleResources[rnd.Next(possibleResources.Count)];
        }

        BarrelText.text = barrel != InGameResource.NA ? barrel.ToString() : "none";
        HandleText.text = handle != InGameResource.NA ? handle.ToString() : "none";
        StockText.text = stock != InGameResource.NA ? stock.ToString() : "none";

        // This call is accepted when it comes from the timer's callback, because the timer clears
        // its state before calling it.
        timer.startTimer(80, delegate { newObjective(); });
    }

    /// <summary>
    /// Only an object with a HandleBase on itself or a child counts as a weapon, so a lone barrel
    /// or stock never matches.
    /// </summary>
    public bool matches(GameObject weaponSold)
    {
        if (weaponSold.GetComponentInChildren<HandleBase>() != null)
        {
            StockBase stockCheck = weaponSold.GetComponentInChildren<StockBase>();
            BarrelBase barrelCheck = weaponSold.GetComponentInChildren<BarrelBase>();

            bool matchesHandle = weaponSold.GetComponentInChildren<HandleBase>().getResource() == handle;
            // A missing part matches only when none was asked for. A present part must have
            // exactly the requested resource, so an extra part fails the match.
            bool matchesStock = stockCheck != null ? stock == stockCheck.getResource() : stock == InGameResource.NA;
            bool matchesBarrel = barrelCheck != null ? barrel == barrelCheck.getResource() : barrel == InGameResource.NA;

            return matchesBarrel && matchesStock && matchesHandle;
        }
        return false;

    }

}
