/*
 * Loads and hands out game sprites through a lazily created singleton that survives scene loads.
 * Awake loads the player, enemy and tile-set sprites. Each TemaN ImageSetting method loads that
 * theme's start and goal sprites and fills the four public tile arrays from the theme's private
 * caches. Each cached sprite is loaded only on its first use. Tile file suffixes come from the
 * loop index: indices 0–5 become "1"–"6", and indices 6 and up go through ImageName, which writes
 * the shared names field that the loop then reads.
 */
using UnityEngine;

public class ImagesManager : MonoBehaviour
{
    /// <summary>
    /// Only the Instance getter assigns this. Awake does not, so Instance returns the object the
    /// getter itself created.
    /// </summary>
    static ImagesManager sInstance = null;

    /// <summary>
    /// The loops run to these public arrays' lengths but index the private caches, which are fixed
    /// at 24 and 23, so the public lengths must not exceed those.
    /// </summary>
    public Sprite[] SpriteImageBasicFront = new Sprite[24];
    public Sprite[] SpriteImageBasicBack = new Sprite[24];

    public Sprite[] SpriteImageLongFront = new Sprite[23];
    public Sprite[] SpriteImageLongBack = new Sprite[23];

    /// <summary>
    /// Theme 1 fills slots 0–2, theme 2 fills 0–3 and theme 3 fills 0–4. Slots a theme does not set
    /// keep whatever an earlier theme call loaded there.
    /// </summary>
    public Sprite[] StartAndGoal = new Sprite[5];


    public Sprite[] PlayerImage = new Sprite[4];
    public Sprite[] EnomyImage = new Sprite[4];

    
    public Sprite[] Tema1_tileSetImage = new Sprite[2];

    /// <summary>
    /// Scratch value: each loop iteration sets it, either directly or through ImageName, and reads
    /// it right away to build the path.
    /// </summary>
    public string names;

    public static ImagesManager Instance
    {
        get
        {
            // Creates a host object on first access and adds this component to it. Its Awake then
            // loads the character sprites.
            if (sInstance == null)
            {
                var go = new GameObject();
                go.name = "_ImagesManager";
                sInstance = go.AddComponent<ImagesManager>();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// Per-theme caches that are filled on first load. A slot stays null if Resources.Load finds
    /// nothing, so a later call retries that path.
    /// </summary>
    private Sprite[] Tema1_Front = new Sprite[24];
    private Sprite[] Tema1_Back = new Sprite[24];

    private Sprite[] Tema1_LongFront = new Sprite[23];
    private Sprite[] Tema1_LongBack = new Sprite[23];


    private Sprite[] Tema2_Front = new Sprite[24];
    private Sprite[] Tema2_Back = new Sprite[24];

    private Sprite[] Tema2_LongFront = new Sprite[23];
    private Sprite[] Tema2_LongBack = new Sprite[23];


    private Sprite[] Tema3_Front = new Sprite[24];
    private Sprite[] Tema3_Back = new Sprite[24];

    private Sprite[] Tema3_LongFront = new Sprite[23];
    private Sprite[] Tema3_LongBack = new Sprite[23];


    private void Awake()
    {
        // Keeps the loaded sprites across scene changes.
        DontDestroyOnLoad(gameObject);

        // The four character sprites follow the order back-left, back-right, front-left,
        // front-right, as the asset paths read.
        PlayerImage[0] = Resources.Load("04.Images/Character/Player/character_sheep_back_left", typeof(Sprite)) as Sprite;
        PlayerImage[1] = Resources.Load("04.Images/Character/Player/character_sheep_back_right", typeof(Sprite)) as Sprite;
        PlayerImage[2] = Resources.Load("04.Images/Character/Player/character_sheep_front_left", typeof(Sprite)) as Sprite;
        PlayerImage[3] = Resources.Load("04.Images/Character/Player/character_sheep_front_right", typeof(Sprite)) as Sprite;

        EnomyImage[0] = Resources.Load("04.Images/Character/Enomy/character_wolf_back_left", typeof(Sprite)) as Sprite;
        EnomyImage[1] = Resources.Load("04.Images/Character/Enomy/character_wolf_back_right", typeof(Sprite)) as Sprite;
        EnomyImage[2] = Resources.Load("04.Images/Character/Enomy/character_wolf_front_left", typeof(Sprite)) as Sprite;
        EnomyImage[3] = Resources.Load("04.Images/Character/Enomy/character_wolf_front_right", typeof(Sprite)) as Sprite;

        // Slot 0 is the F tile image and slot 1 is the B tile image.
        Tema1_tileSetImage[0] = Resources.Load("04.Images/StageTile/stage_tile_F", typeof(Sprite)) as Sprite;
        Tema1_tileSetImage[1] = Resources.Load("04.Images/StageTile/stage_tile_B", typeof(Sprite)) as Sprite;
    }

    /// <summary>
    /// Loads the theme 1 (GL-prefixed) tile set into the public arrays.
    /// </summary>
    public void Tema1ImageSetting()
    {
        StartAndGoal[0] = Resources.Load("04.Images/Tile/start", typeof(Sprite)) as Sprite;
        StartAndGoal[1] = Resources.Load("04.Images/Tile/home_F_L", typeof(Sprite)) as Sprite;
        StartAndGoal[2] = Resources.Load("04.Images/Tile/home_F_R", typeof(Sprite)) as Sprite;

        for (int i = 0; i < SpriteImageBasicFront.Length; i++)
        {
            // For example, i=3 gives "4" and the path ".../GL_B_F_4". i=11 goes through ImageName
            // to "23", giving ".../GL_B_F_23".
            if (i < 6)
            {
                names = (i + 1).ToString();
            }
            else
            {
                ImageName(i);
            }

            string Path = "04.Images/Tile/GL_B_F_0/GL_B_F_" + names;
            // Loads only when not cached, so repeated theme switches reuse sprites already loaded.
            if (Tema1_Front[i] == null)
            {
                Tema1_Front[i] = Resources.Load(Path, typeof(Sprite)) as Sprite;
            }
            // The public slot is overwritten on every call, but the cache keeps its sprite for the
            // next time this theme is set.
            SpriteImageBasicFront[i] = Tema1_Front[i];
        }

        for (int i = 0; i < SpriteImageBasicBack.Length; i++)
        {
            if (i < 6)
            {
                names = (i + 1).ToString();
            }
            else
            {
                ImageName(i);
            }

            string Path = "04.Images/Tile/GL_B_B_0/GL_B_B_" + names;
            if (Tema1_Back[i] == null)
            {
                Tema1_Back[i] = Resources.Load(Path, typeof(Sprite)) as Sprite;
            }
            SpriteImageBasicBack[i] = Tema1_Back[i];
        }

        // The long arrays hold 23 entries, so i stops at 22, and ImageName's "none" case for 23 is
        // only reached by the basic arrays.
        for (int i = 0; i < SpriteImageLongFront.Length; i++)
        {
            if (i < 6)
            {
                names = (i + 1).ToString();
            }
            else
            {
                ImageName(i);
            }

            string Path = "04.Images/Tile/GL_L_F_0/GL_L_F_" + names;
            if (Tema1_LongFront[i] == null)
            {
                Tema1_LongFront[i] = Resources.Load(Path, typeof(Sprite)) as Sprite;
            }
            SpriteImageLongFront[i] = Tema1_LongFront[i];
        }

        for (int i = 0; i < SpriteImageLongBack.Length; i++)
        {
            if (i < 6)
            {
                names = (i + 1).ToString();
            }
            else
            {
                ImageName(i);
            }

            string Path = "04.Images/Tile/GL_L_B_0/GL_L_B_" + names;
            if (Tema1_LongBack[i] == null)
            {
                Tema1_LongBack[i] = Resources.Load(Path, typeof(Sprite)) as Sprite;
            }
            SpriteImageLongBack[i] = Tema1_LongBack[i];
        }
    }

    /// <summary>
    /// Same scheme as theme 1, using Gr-prefixed paths and a fourth start/goal sprite.
    /// </summary>
    public void Tema2ImageSetting()
    {
        StartAndGoal[0] = Resources.Load("04.Images/Tile/start_Gr", typeof(Sprite)) as Sprite;
        StartAndGoal[1] = Resources.Load("04.Images/Tile/home_F_L_Gr", typeof(Sprite)) as Sprite;
        StartAndGoal[2] = Resources.Load("04.Images/Tile/home_F_R_Gr", typeof(Sprite)) as Sprite;
        StartAndGoal[3] = Resources.Load("04.Images/Tile/home_B_R_Gr", typeof(Sprite)) as Sprite;

        for (int i = 0; i < SpriteImageBasicFront.Length; i++)
        {
            if (i < 6)
            {
                names = (i + 1).ToString();
            }
            else
            {
                ImageName(i);
            }

            // For example, i=20 goes through ImageName to "56", giving ".../Gr_B_F_56".
            string Path = "04.Images/Tile/Gr_B_F_0/Gr_B_F_" + names;
            if (Tema2_Front[i] == null)
            {
                Tema2_Front[i] = Resources.Load(Path, typeof(Sprite)) as Sprite;
            }
            SpriteImageBasicFront[i] = Tema2_Front[i];
        }
        for (int i = 0; i < SpriteImageBasicBack.Length; i++)
        {
            if (i < 6)
            {
                names = (i + 1).ToString();
            }
            else
            {
                ImageName(i);
            }

            string Path = "04.Images/Tile/Gr_B_B_0/Gr_B_B_" + names;
            if (Tema2_Back[i] == null)
            {
                Tema2_Back[i] = Resources.Load(Path, typeof(Sprite)) as Sprite;
            }
            SpriteImageBasicBack[i] = Tema2_Back[i];
        }

        for (int i = 0; i < SpriteImageLongFront.Length; i++)
        {
            if (i < 6)
            {
                names = (i + 1).ToString();
            }
            else
            {
                ImageName(i);
            }

            string Path = "04.Images/Tile/Gr_L_F_0/Gr_L_F_" + names;
            if (Tema2_LongFront[i] == null)
            {
                Tema2_LongFront[i] = Resources.Load(Path, typeof(Sprite)) as Sprite;
            }
            SpriteImageLongFront[i] = Tema2_LongFront[i];
        }
        for (int i = 0; i < SpriteImageLongBack.Length; i++)
        {
            if (i < 6)
            {
                names = (i + 1).ToString();
            }
            else
            {
                ImageName(i);
            }

            string Path = "04.Images/Tile/Gr_L_B_0/Gr_L_B_" + names;
            if (Tema2_LongBack[i] == null)
            {
                Tema2_LongBack[i] = Resources.Load(Path, typeof(Sprite)) as Sprite;
            }
            SpriteImageLongBack[i] = Tema2_LongBack[i];
        }
    }

    /// <summary>
    /// Same scheme, using Ds-prefixed paths and all five start/goal slots.
    /// </summary>
    public void Tema3ImageSetting()
    {
        StartAndGoal[0] = Resources.Load("04.Images/Tile/start_Ds", typeof(Sprite)) as Sprite;
        StartAndGoal[1] = Resources.Load("04.Images/Tile/home_F_L_Ds", typeof(Sprite)) as Sprite;
        StartAndGoal[2] = Resources.Load("04.Images/Tile/home_F_R_Ds", typeof(Sprite)) as Sprite;
        StartAndGoal[3] = Resources.Load("04.Images/Tile/home_B_R_Ds", typeof(Sprite)) as Sprite;
        StartAndGoal[4] = Resources.Load("04.Images/Tile/home_B_L_Ds", typeof(Sprite)) as Sprite;

        for (int i = 0; i < SpriteImageBasicFront.Length; i++)
        {
            if (i < 6)
            {
                names = (i + 1).ToString();
            }
            else
            {
                ImageName(i);
            }

            // For example, i=23 goes through ImageName to "none", giving ".../Ds_B_F_none".
            string Path = "04.Images/Tile/Ds_B_F_0/Ds_B_F_" + names;
            if (Tema3_Front[i] == null)
            {
                Tema3_Front[i] = Resources.Load(Path, typeof(Sprite)) as Sprite;
            }
            SpriteImageBasicFront[i] = Tema3_Front[i];
        }
        for (int i = 0; i < SpriteImageBasicBack.Length; i++)
        {
            if (i < 6)
            {
                names = (i + 1).ToString();
            }
            else
            {
                ImageName(i);
            }

            string Path = "04.Images/Tile/Ds_B_B_0/Ds_B_B_" + names;
            if (Tema3_Back[i] == null)
            {
                Tema3_Back[i] = Resources.Load(Path, typeof(Sprite)) as Sprite;
            }
            SpriteImageBasicBack[i] = Tema3_Back[i];
        }


        for (int i = 0; i < SpriteImageLongFront.Length; i++)
        {
            if (i < 6)
            {
                names = (i + 1).ToString();
            }
            else
            {
                ImageName(i);
            }

            string Path = "04.Images/Tile/Ds_L_F_0/Ds_L_F_" + names;
            if (Tema3_LongFront[i] == null)
            {
                Tema3_LongFront[i] = Resources.Load(Path, typeof(Sprite)) as Sprite;
            }
            SpriteImageLongFront[i] = Tema3_LongFront[i];
        }
        for (int i = 0; i < SpriteImageLongBack.Length; i++)
        {
            if (i < 6)
            {
                names = (i + 1).ToString();
            }
            else
            {
                ImageName(i);
            }

            string Path = "04.Images/Tile/Ds_L_B_0/Ds_L_B_" + names;
            if (Tema3_LongBack[i] == null)
            {
                Tema3_LongBack[i] = Resources.Load(Path, typeof(Sprite)) as Sprite;
            }
            SpriteImageLongBack[i] = Tema3_LongBack[i];
        }
    }

    /// <summary>
    /// Sets names to the suffix for indices 6–23, for example 6→"12", 15→"34", 21→"135", 22→"246".
    /// Any other number leaves names unchanged. The shown callers only pass values from 6 to 23, so
    /// every call hits a case.
    /// </summary>
    private void ImageName(int num)
    {
        switch (num)
        {
            case 6:
                names = "12";
                break;
            case 7:
                names = "13";
                break;
            case 8:
                names = "14";
                break;
            case 9:
                names = "15";
                break;
            case 10:
                names = "16";
                break;
            case 11:
                names = "23";
                break;
            case 12:
                names = "24";
                break;
            case 13:
                names = "25";
                break;
            case 14:
                names = "26";
                break;
            case 15:
                names = "34";
                break;
            case 16:
                names = "35";
                break;
            case 17:
                names = "36";
                break;
            case 18:
                names = "45";
                break;
            case 19:
                names = "46";
                break;
            case 20:
                names = "56";
                break;
            case 21:
                names = "135";
                break;
            case 22:
                names = "246";
                break;
            case 23:
                names = "none";
                break;
        }
    }
}
