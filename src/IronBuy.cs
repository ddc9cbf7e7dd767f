using UnityEngine;
using UnityEngine.UI;

public class IronBuy : MonoBehaviour
{
    public float cost;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Only objects whose name starts with "Money" can pay; the amount is read from the stack's
    /// child Text, so that text must parse as a float or Parse throws.
    /// The "Money" template itself, which change is copied from, never pays.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name.StartsWith("Money") && col.gameObject != GameObject.Find("Money"))
        {
            Text amountToPay = col.gameObject.GetComponentInChildren<Text>();
            float price = float.Parse(amountToPay.text);
            // A stack worth less than the cost is ignored and left where it is.
            if (price >= cost)
            {
                // Change is only spawned when something is left over, e.g. a 30 stack at cost 20
                // spawns a 10 stack.
                if (cost != price)
                {
                    GameObject money = GameObject.Instantiate(GameObject.Find("Money"));
                    Text moneyText = money.GetComponentInChildren<Text>();
                    moneyText.text = (price - cost).ToString();
                    money.transform.position = this.gameObject.transform.position + new Vector3(0, 1, 1);
                }
                GameObject Article = GameObject.Instantiate(GameObject.Find("Iron"));
                Article.transform.position = this.gameObject.transform.position + new Vector3(0, 0, 1);
                Destroy(col.gameObject);
            }
        }

    }
}
