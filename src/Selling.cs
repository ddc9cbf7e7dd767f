using UnityEngine;
using UnityEngine.UI;

public interface SellableInterface
{
    float getPrice();
}

/// <summary>
/// Pays out for sold items and keeps the running total that unlocks new objectives.
/// </summary>
public class Selling : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by all sell points and kept across scene loads until the game exits.
    /// </summary>
    public static float totalSoldFor = 0;

    // Use this for initialization
    ObjectiveHandler objHandle;
    void Start()
    {
        objHandle = GameObject.Find("ObjectiveBoard").GetComponentInChildren<ObjectiveHandler>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision col)
    {
        // The "Money" template that every payout copies is left alone, so that it is never destroyed.
        if (col.gameObject == GameObject.Find("Money")) return;
        float priceToPay = 0;
        if (col.gameObject.GetComponent<SellableInterface>() != null)
        {
            priceToPay = col.gameObject.GetComponent<SellableInterface>().getPrice();
            if (objHandle.matches(col.gameObject))
            {
                // A match pays 40% extra and moves on to the next objective.
                priceToPay *= 1.4f;
                objHandle.nextObjective();
            }
            // Only sold goods add to the total; money dropped here is just handed back as a new
            // stack.
            priceToPay = Mathf.Floor(priceToPay);
            Selling.totalSoldFor += priceToPay;
        }
        else if (col.gameObject.name.StartsWith("Money"))
        {
            Text amountText = col.gameObject.GetComponentInChildren<Text>();
            priceToPay = float.Parse(amountText.text);
        }
        if (priceToPay > 0)
        {
            GameObject money = GameObject.Instantiate(GameObject.Find("Money"));
            Text moneyText = money.GetComponentInChildren<Text>();
            moneyText.text = priceToPay.ToString();
            money.transform.position = this.gameObject.transform.position + new Vector3(1, 1, 0);
        }
        // Anything else that touches the seller is destroyed, even objects that pay nothing.
        Destroy(col.gameObject);
    }
}
