/*
 * Sets the cursor when the pointer enters this object from the guy's left-hand value and this
 * object's Clock, and restores the default when it leaves.
 */
using UnityEngine;

public class MouseCursorDiner : MonoBehaviour
{
    public Texture2D cursorDefault, cursorNote, cursorBag;
    public GameObject guy;

    // Start is called before the first frame update
    void Start()
    {

    }

    public void UpdateState()
    {
        if (guy.GetComponent<GuyCollider>().readLHand() == 1)
        {
            Cursor.SetCursor(cursorNote, Vector2.zero, CursorMode.Auto);
            return;
        }
        else if (guy.GetComponent<GuyCollider>().readLHand() == 0 && GetComponent<Clock>().isReady())
        {
            Cursor.SetCursor(cursorBag, Vector2.zero, CursorMode.Auto);
            return;
        }
    }

    void OnMouseEnter()
    {
        UpdateState();
    }

    void OnMouseExit()
    {
        Cursor.SetCursor(cursorDefault, Vector2.zero, CursorMode.Auto);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
