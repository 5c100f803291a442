using UnityEngine;

public abstract class objectEditor : MonoBehaviour
{
    public virtual void initiateObj() { }

    private void OnMouseDown()
    {
    }

    public void destroyObj()
    {
        Destroy(this);
    }

    public void destroyObj(float destroyTime)
    {
        Destroy(this, destroyTime);
    }
}
