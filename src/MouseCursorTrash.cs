using UnityEngine;

public class MouseCursorTrash : MonoBehaviour
{
    public Texture2D cursorDefault, cursorTrash;
    public GameObject guy;

    // Start is called before the first frame update
    void Start()
    {
        // Puts the default cursor in place when this script starts.
        Cursor.SetCursor(cursorDefault, Vector2.zero, CursorMode.Auto);
    }

    void UpdateState()
    {
        // Any nonzero left-hand value shows the trash cursor. Zero leaves the cursor unchanged.
        if (guy.GetComponent<GuyCollider>().readLHand()+guy.GetComponent<GuyCollider>().readLHand() != 0)
        {
            Cursor.SetCursor(cursorTrash, Vector2.zero, CursorMode.Auto);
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
