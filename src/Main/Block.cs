/*
 * Lets the player drag a sprite block with the left mouse button: each frame it tests whether the
 * cursor is near the block, tints it grey on hover or while held, and moves it with the cursor,
 * clamped to fixed limits, until release.
 */
using UnityEngine;

public class block : MonoBehaviour
{
    /// <summary>
    /// ScreenSize converts world units to pixels; xExtra and yExtra are the hover box's half-width
    /// and half-height in world units.
    /// </summary>
    [SerializeField] float ScreenSize = 108f, xExtra = 1.0f, yExtra = 0.5f,
    XLLimit = -7.91f, XRLimit = 7.91f, YLLimit = -4.51f, YRLimit = 4.5f;

    /// <summary>
    /// currBlockX and currBlockY hold the block position in pixels measured from the screen centre.
    /// </summary>
    private float mouseXDiff, mouseYDiff, currBlockX, currBlockY, xDiff, yDiff;
    private bool isPicked;
    private Renderer rend;

    void Start()
    {   
        isPicked = false;
        rend = gameObject.GetComponent<SpriteRenderer>();
        currBlockX = gameObject.transform.position.x * ScreenSize;
        currBlockY = gameObject.transform.position.y * ScreenSize;
    }
    
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            QuitGame();
        }

        // Adding half the screen size turns the cursor into centre-origin pixels, so dividing by
        // ScreenSize gives a world-unit distance.
        mouseXDiff = Mathf.Abs((currBlockX - Input.mousePosition.x + Screen.width / 2f) / ScreenSize);
        mouseYDiff = Mathf.Abs((currBlockY - Input.mousePosition.y + Screen.height / 2f) / ScreenSize);

        if (!isPicked) {
            if(mouseXDiff <= xExtra && mouseYDiff <= yExtra) {
                rend.material.color = new Color(0.6981f, 0.6981f, 0.6981f);
                if (Input.GetKeyDown(KeyCode.Mouse0)) {
                    Debug.Log("CLicked" + gameObject.name);
                    Debug.Log(gameObject.transform.position);
                    PickUpBlock();
                }
            }
            else
            {
                rend.material.color = Color.white;
            }
        }
        else
        {
            // The block does not move on the release frame.
            if (Input.GetKeyUp(KeyCode.Mouse0))
            {
                isPicked = false;
                Debug.Log("Released" + gameObject.name);
            }
            else
            {
                rend.material.color = new Color(0.6981f, 0.6981f, 0.6981f);
                MoveBlock();
            }
        }
    }

    void QuitGame()
    {
        Application.Quit();
    }

    void PickUpBlock()
    {
        // Keeping this offset fixed stops the block jumping to the cursor: cursor x 1000 and block
        // 216 give 784, so the cursor later at 1108 places the block at (1108-784)/108 = 3.
        xDiff = Input.mousePosition.x - currBlockX;
        yDiff = Input.mousePosition.y - currBlockY;
        isPicked = true;
    }

    void MoveBlock()
    {
        Vector2 moveTo = new Vector2((Input.mousePosition.x - xDiff)/ScreenSize, (Input.mousePosition.y - yDiff)/ScreenSize);
        moveTo.x = Mathf.Clamp(moveTo.x, XLLimit, XRLimit);
        moveTo.y = Mathf.Clamp(moveTo.y, YLLimit, YRLimit);
        gameObject.transform.position = moveTo;
        // Stored from the clamped position, so the hover test matches where the block actually
        // sits.
        currBlockX = moveTo.x * ScreenSize;
        currBlockY = moveTo.y * ScreenSize;
    }
}
