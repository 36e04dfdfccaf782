using System.Collections;
using UnityEngine;

[System.Serializable]
public class PauseMenu : MonoBehaviour
{
    int groupWidth;
    Rect buttonRect;

    bool miniMenu, mainMenu, settingsMenu, confirmDialog, creditsScreen, menuMode;

    public PauseMenu()
    {
        groupWidth = 300;
        buttonRect = new Rect(0, 140, 150, 30);
    }

    public virtual void OnGUI()
    {

        if (miniMenu)
        {
            GUI.BeginGroup(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 160, groupWidth, 280));
            GUI.Box(new Rect(25, 0, 250, 280), "Options");

            Rect buttonRect = new Rect(groupWidth / 2 - this.buttonRect.width / 2, 50, this.buttonRect.width, this.buttonRect.height);
            if (GUI.Button(buttonRect, "Main Menu"))
            {
                Time.timeScale = 1;
                Application.LoadLevel(0);
            }
            buttonRect.y += 50;

            if (GUI.Button(buttonRect, "Settings"))
            {
                miniMenu = false;
                MenuMode(false);
                settingsMenu = true;
                Time.timeScale = 1;
            }
            buttonRect.y += 50;

            if (GUI.Button(buttonRect, "Resume"))
            {
                miniMenu = false;
                MenuMode(false);
                Time.timeScale = 1;
            }

            buttonRect.y += 50;

            if (GUI.Button(buttonRect, "Quit"))
            {
                miniMenu = false;
                confirmDialog = true;
                MenuMode(true);
            }

            GUI.EndGroup();
        }

        if (confirmDialog)
        {
            GUI.BeginGroup(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 75, 200, 150));
            GUI.Box(new Rect(0, 0, 200, 380), "Do you really want to quit?");

            Rect buttonRect = new Rect(25, 30, this.buttonRect.width, this.buttonRect.height);

            if (GUI.Button(buttonRect, "No, resume game"))
            {
                confirmDialog = false;
                MenuMode(false);
                Time.timeScale = 1;
            }

            buttonRect.y += 50;

            if (GUI.Button(buttonRect, " Yes, quit"))
            {
                confirmDialog = false;
                MenuMode(false);
                print("closing");
                Application.Quit();
            }

            GUI.EndGroup();
        }

    }

    public virtual IEnumerator LoadGame()
    {
        print("loading");
        yield return new WaitForSeconds(3);
    }

    public virtual void MenuMode(bool state)
    {
        if (state) this.menuMode = true;
        else this.menuMode = false;
    }
    public virtual void Update()
    {

        if (Input.GetKeyDown("p"))
        {

            if (miniMenu)
            {
                miniMenu = false;
                MenuMode(false);
                Time.timeScale = 1;
            }

            else if (!menuMode)
            {
                if (Time.timeScale == 0) Time.timeScale = 1;
                else Time.timeScale = 0;
                miniMenu = true;
                MenuMode(true);
            }

        }

        if (Input.GetKey("escape") && !menuMode)
        {
            confirmDialog = true;
            MenuMode(true);
            if (Time.timeScale == 0) Time.timeScale = 1;
            else Time.timeScale = 0;
        }


        Vector3 mousePosition = Input.mousePosition;
        if (mousePosition.y > Screen.height - 5f && mousePosition.x < 5f && !menuMode)
        {
            this.miniMenu = true;
            MenuMode(true);
            Time.timeScale = 0;
        }
    }
}
