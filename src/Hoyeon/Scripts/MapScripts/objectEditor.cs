/*
 * Base for map objects: subclasses override initiateObj, and destroyObj removes the object at once
 * or after destroyTime seconds.
 */
using UnityEngine;

public abstract class objectEditor : MonoBehaviour
{
    public virtual void initiateObj() { }

    private void OnMouseDown()
    {
    }

    public void destroyObj()
    {
        Destroy(gameObject);
    }

    public void destroyObj(float destroyTime)
    {
        Destroy(gameObject, destroyTime);
    }
}
