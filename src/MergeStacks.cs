/*
 * Two money stacks that touch merge into one new stack. The new stack is a copy of the scene's
 * Money template, placed at this stack's position and showing the sum of both amounts. Both stacks
 * get the collision event, so the first to handle it marks the other as combined. This stops the
 * other from making a second merged stack before both are destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public interface Money
{
    void setCombined();

}

public class MergeStacks : MonoBehaviour, Money
{

    bool isCombined = false;


    void Money.setCombined()
    {
        isCombined = true;
    }

    void OnCollisionEnter(Collision col)
    {
        if (!isCombined)
        {


            // The "Money" template, which the new stack is copied from, merges with nothing.
            GameObject template = GameObject.Find("Money");
            if (col.gameObject.name.StartsWith("Money") && col.gameObject != template && gameObject != template)
            {
                Text otherAmount = col.gameObject.GetComponentInChildren<Text>();
                Text ownAmount = gameObject.GetComponentInChildren<Text>();
                // Both Texts must parse as floats; for example, 12 and 30 give a new stack showing
                // 42.
                float sum = float.Parse(ownAmount.text) + float.Parse(otherAmount.text);

                GameObject money = GameObject.Instantiate(template);
                Text moneyText = money.GetComponentInChildren<Text>();
                moneyText.text = sum.ToString();
                money.transform.position = this.gameObject.transform.position;
                Money combo = col.gameObject.GetComponent<Money>();
                combo.setCombined();
                Destroy(col.gameObject);
                Destroy(this.gameObject);
            }

        }
    }
}
