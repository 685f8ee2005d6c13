/*
 * Switches the system cursor between a default and a button texture, with its hotspot at the
 * top-left corner, starting on the default.
 */
using UnityEngine;

public class MouseCursorButton : MonoBehaviour
{
    public Texture2D cursorDefault;
    public Texture2D cursorButton;

    void Start() {
        Cursor.SetCursor(cursorDefault, Vector2.zero, CursorMode.Auto);
    }
	
    public void setButton() {
        Cursor.SetCursor(cursorButton, Vector2.zero, CursorMode.Auto);
    }

    public void setDefault() {
        Cursor.SetCursor(cursorDefault, Vector2.zero, CursorMode.Auto);
    }
	
	void Update()
	{
	}
	
}
