/*
 * Previews a theme's tiles and starts it. SelectTemas sets four tile sprites from the theme's
 * prefix and remembers the name. ChangeStage then stores that name, applies the images and loads
 * Stage, as SelectTemasClick does on a direct tap.
 */
using UnityEngine;

public class TemaInfo : MonoBehaviour {
    public UISprite[] TileImage;
    private string TemaName = "None";

    void Start()
    {
        for(int i = 0; i < TileImage.Length; i++)
        {
            TileImage[i].atlas = Resources.Load("05.Models/BasicUIAtlas/BasicUI", typeof(UIAtlas)) as UIAtlas;
        }
    }
    void Update()
    {
    }
	/// <summary>
	/// Nothing in this class calls it, so it is reached through SendMessage. TileImage needs at
	/// least four entries, and an unknown name is stored but leaves the sprites unchanged.
	/// </summary>
	private void SelectTemas(string name)
	{
        TemaName = name;
		if(name == "Tema_1")
		{
			TileImage[0].spriteName ="GL_B_F_4";
			TileImage[1].spriteName ="GL_B_B_4";
			TileImage[2].spriteName ="GL_L_F_4";
			TileImage[3].spriteName ="GL_L_B_4";
		}
		else if(name == "Tema_2")
		{
			TileImage[0].spriteName ="Gr_B_F_4";
			TileImage[1].spriteName ="Gr_B_B_4";
			TileImage[2].spriteName ="Gr_L_F_4";
			TileImage[3].spriteName ="Gr_L_B_4";
		}
		else if(name == "Tema_3")
		{
			TileImage[0].spriteName ="Ds_B_F_4";
			TileImage[1].spriteName ="Ds_B_B_4";
			TileImage[2].spriteName ="Ds_L_F_4";
			TileImage[3].spriteName ="Ds_L_B_4";
		}
	}
    public void ChangeStage()
    {
        // Without a prior SelectTemas call this is None, which applies no images but still loads
        // Stage with that name.
        PlayerManager.Instance.TemaName = TemaName;
        if (TemaName == "Tema_1")
        {
            ImagesManager.Instance.Tema1ImageSetting();
        }
        else if (TemaName == "Tema_2")
        {
            ImagesManager.Instance.Tema2ImageSetting();
        }
        else if (TemaName == "Tema_3")
        {
            ImagesManager.Instance.Tema3ImageSetting();
        }
		LoadingSceneManager.LoadScene("Stage", (TemaName));
    }
}
