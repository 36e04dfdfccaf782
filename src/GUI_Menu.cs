using System.Collections;
using UnityEngine;

[System.Serializable]
public class GUI_Menu : MonoBehaviour
{
    public GUISkin MenuSkin;
    private bool instructions, credits;
    private string currentSelection = "none";

    public virtual void OnMouseEnter()
    {
        gameObject.renderer.material.color = new Color32(175, 134, 52, 255);
        currentSelection = gameObject.name;
    }

    public virtual void OnMouseExit()
    {
        gameObject.renderer.material.color = Color.white;
        currentSelection = "none";
        this.instructions = false;
        this.credits = false;
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            switch (currentSelection)
            {
                case "txt_Play":
                    Application.LoadLevel("mainLevel");
                    break;
                case "txt_Instructions":
                    if (this.instructions) this.instructions = false;
                    else this.instructions = true;
                    if (this.credits) this.credits = false;
                    break;
                case "txt_Quit":
                    Application.Quit();
                    break;
                case "txt_Credits":
                    if (this.credits) this.credits = false;
                    else this.credits = true;
                    if (this.instructions) this.instructions = false;
                    break;
            };
        };
    }

    public virtual void OnGUI()
    {
        GUI.skin = MenuSkin;
        if (instructions)
        {
            GUI.Box(new Rect(870, 60, 432, 648), string.Empty);
        }
        if (this.credits)
        {
            GUI.Box(new Rect(870, 60, 432, 648), string.Empty);
        };   
    }

    public virtual IEnumerator LoadGame()
    {
        print("loading");
        yield return new WaitForSeconds(3);
    }
}
