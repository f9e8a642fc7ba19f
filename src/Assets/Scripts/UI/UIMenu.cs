/*
 * Slides a menu panel between its starting anchored position and a point 1200 units lower. Escape
 * or the close button toggles it, and the quit button exits the application. The menu starts open.
 * uiMenuMoving stops the open and close coroutines from overlapping, and uiMenuOpened chooses
 * which one Escape starts. Pointer-down handlers tint the button images, and pointer-up handlers
 * restore the tint and then act.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIMenu : MonoBehaviour
{
    private Vector2 uiMenuPosition0;
    private Vector2 uiMenuPosition1;
    private float uiMenuOffset = 1200f;
    private float uiTop0 = -0.5f;
    private float uiTop1 = 700f;
    private bool uiMenuMoving = false;
    private bool uiMenuOpened = true;

    public RectTransform uiMenu;
    public GameObject uiMenuOBJ;
    public GameObject quitImageObj;
    public Image closeImage;
    public Image quitImage;

    /// <summary>
    /// The idle and pressed tints both have alpha 70 out of 255.
    /// </summary>
    Color32 uiHighlight0 = new Color32(0, 0, 0, 70);
    Color32 uiHighlight1 = new Color32(118, 118, 118, 70);
    
    void Start()
    {
        uiMenuPosition0 = uiMenu.anchoredPosition;
        // The hidden position lies below the visible one, so y 0 gives -1200.
        uiMenuPosition1 = new Vector2(uiMenuPosition0.x, uiMenuPosition0.y - uiMenuOffset);
    }

    void Update()
    {
        // GetKey stays true on every frame the key is held, and the uiMenuMoving check makes
        // repeats during a slide do nothing.
        if (Input.GetKey(KeyCode.Escape))
        {
            if(uiMenuOpened)
            {
                CloseMenu();
            }
            else
            {
                OpenMenu();
            }
        }
    }

    void START_HideQuit()
    {
        quitImageObj.SetActive(false);
    }

    void OpenMenu()
    {
        StartCoroutine(OpenMenu_());
    }

    IEnumerator OpenMenu_()
    {
        // A call made while a slide is running ends at once, so animations never stack.
        if (!uiMenuMoving)
        {
            uiMenuMoving = true;
            // The panel is placed at the hidden position and activated before the slide, so it
            // enters from below.
            uiMenu.anchoredPosition = uiMenuPosition1;
            uiMenuOBJ.SetActive(true);

            // Steps of 0.01 give about 100 moves, each waiting at least 0.01 s.
            for (float i = 0; i < 1; i += 0.01f)
            {
                uiMenu.anchoredPosition = Vector2.Lerp(uiMenuPosition1, uiMenuPosition0, i);
                yield return new WaitForSeconds(0.01f);
            }

            uiMenuMoving = false;
            uiMenuOpened = true;
        }
    }

    void CloseMenu()
    {
        StartCoroutine(CloseMenu_());
    }

    IEnumerator CloseMenu_()
    {
        if (!uiMenuMoving)
        {
            uiMenuMoving = true;

            for (float i = 0; i < 1; i += 0.01f)
            {
                uiMenu.anchoredPosition = Vector2.Lerp(uiMenuPosition0, uiMenuPosition1, i);
                yield return new WaitForSeconds(0.01f);
            }

            // The panel is deactivated only after it has slid out of view.
            uiMenuOBJ.SetActive(false);


            uiMenuMoving = false;
            uiMenuOpened = false;
        }
    }

    public void CloseMenu_PointerDown()
    {
        closeImage.color = uiHighlight1;
    }

    public void CloseMenu_PointerUp()
    {
        closeImage.color = uiHighlight0;
        CloseMenu();
    }

    public void Quit_PointerDown()
    {
        quitImage.color = uiHighlight1;
    }

    public void Quit_PointerUp()
    {
        quitImage.color = uiHighlight0;
        // Application.Quit has no effect when run inside the editor.
        Application.Quit();
    }
}
