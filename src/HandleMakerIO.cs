/*
 * Turns a resource dropped onto this object into a handle after a delay. On a collision, the name
 * prefix of the incoming object picks a build time and a spawn action. Both go to the MakerTimer
 * on a parent, and the input is destroyed only if the timer accepts the job. When the time is up,
 * the action copies the scene object Handle1, Handle2 or Handle3 and places it one unit behind
 * this object along world z.
 */
using UnityEngine;
using UnityEngine.UI;

public class HandleMakerIO : MonoBehaviour
{
    MakerTimer progressbar;
    // Use this for initialization
    void Start()
    {
        progressbar = this.GetComponentInParent<MakerTimer>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision col)
    {
        string objectName = col.gameObject.name;
        System.Action Handle1 = delegate
                          {
                              GameObject Article = GameObject.Instantiate(GameObject.Find("Handle1"));
                              Article.transform.position = this.gameObject.transform.position + new Vector3(0, 0, -1F);
                          };
        System.Action Handle2 = delegate
                          {
                              GameObject Article = GameObject.Instantiate(GameObject.Find("Handle2"));
                              Article.transform.position = this.gameObject.transform.position + new Vector3(0, 0, -1F);
                          };
        System.Action Handle3 = delegate
                          {
                              GameObject Article = GameObject.Instantiate(GameObject.Find("Handle3"));
                              Article.transform.position = this.gameObject.transform.position + new Vector3(0, 0, -1F);
                          };
        if (objectName.StartsWith("Iron"))
        {
            // While another build is running, startTimer returns false and the input stays in the
            // world. Iron takes 5 s, Steel 10 s and Admantium 20 s.
            if (progressbar.startTimer(5, Handle1)) Destroy(col.gameObject);
        }
        else if (objectName.StartsWith("Steel"))
        {
            if (progressbar.startTimer(10, Handle2)) Destroy(col.gameObject);
        }
        else if (objectName.StartsWith("Admantium"))
        {
            if (progressbar.startTimer(20, Handle3)) Destroy(col.gameObject);
        }
    }
}
