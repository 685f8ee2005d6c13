/*
 * Swaps the mouse cursor while the pointer is over this object, choosing from the guy's left-hand
 * value and this object's FeedMe state; leaving restores the default.
 */
using UnityEngine;

public partial class MouseCursorCar : MonoBehaviour
{
    public Texture2D cursorDefault, cursorNote, cursorBag;
    public GameObject guy;
    private bool hovering;

    // Start is called before the first frame update
    void Start()
    {
        hovering = false;
    }

    public void UpdateState()
    {
        // Only acts while hovering; when neither case matches, the cursor is left as it was.
        if (hovering)
        {
            if (guy.GetComponent<GuyCollider>().readLHand() == 0 && GetComponent<FeedMe>().readCanOrder())
            {
                Cursor.SetCursor(cursorNote, Vector2.zero, CursorMode.Auto);
                return;
            }
            else if (guy.GetComponent<GuyCollider>().readLHand() == 2 && GetComponent<FeedMe>().readCanEat())
            {
                Cursor.SetCursor(cursorBag, Vector2.zero, CursorMode.Auto);
                return;
            }
        }
    }

    void OnMouseEnter()
    {
        hovering = true;
        UpdateState();
    }

    void OnMouseExit()
    {
        // Clearing the flag first makes later UpdateState calls do nothing until the pointer
        // enters again.
        hovering = false;
        Cursor.SetCursor(cursorDefault, Vector2.zero, CursorMode.Auto);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
