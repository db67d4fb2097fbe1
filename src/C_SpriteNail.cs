/*
 * Loads the nail artwork from Resources into fixed-size arrays once, then serves it by index.
 * Nail-shape assets come from five folders, Finger_0 to Finger_4, with four variants each,
 * flattened into 20-slot arrays at index finger * 4 + variant. f_SpriteColor and f_NailDraw pick
 * that slot from their finger argument and the shared C_Variable.mc_this.m_idNail, write the
 * result into member fields and return those fields. The other getters index their arrays
 * directly. f_Init has to run before any getter, because the arrays are only created there.
 */
using UnityEngine;

public class C_SpriteNail : MonoBehaviour
{
    /// <summary>
    /// Reusable result buffer for f_SpriteColor: every call writes into and returns this same array
    /// instance, so a caller holding the array from an earlier call sees it change. Only indices 0
    /// to 2 (color, nail, glare) are written by this class; index 3 is left as it is.
    /// </summary>
    public Sprite[] ms_returnSprite = new Sprite[4];
    /// <summary>
    /// Filled from Sprite/NailStar by f_AddSprite.
    /// </summary>
    public Texture2D mt_nailStar;
    /// <summary>
    /// Texture2D versions of the 20 Color_N assets, in the same finger * 4 + variant order as
    /// ms_nailColor, so one index refers to the same artwork in both arrays.
    /// </summary>
    public Texture2D[] mt_nailColorTexture;
    /// <summary>
    /// Holds the last texture picked by f_NailDraw and keeps that value when a later call matches
    /// no case.
    /// </summary>
    public Texture2D mt_returnDrawTexture;
    /// <summary>
    /// 21 slots: Ornament_0 to Ornament_19 at indices 0 to 19, and OrnamentClear at index 20.
    /// </summary>
    public Texture2D[] mt_ornamentTexture;
    /// <summary>
    /// Seven textures, Abstract_0 to Abstract_6, at the matching indices.
    /// </summary>
    public Texture2D[] mt_abstractTexture;
    /// <summary>
    /// These three arrays run in parallel: for any index i from 0 to 19 they hold the Color, Nail
    /// and Glare sprites of the same finger and variant, with finger = i / 4 and variant = i % 4;
    /// for example i = 13 is Finger_3, variant 1.
    /// </summary>
    public Sprite[] ms_nailColor;
    public Sprite[] ms_nailNail;
    public Sprite[] ms_nailGlare;
    public Sprite ms_returnSpriteButton;
    /// <summary>
    /// 16 sprites, Decor_0 to Decor_15; the same assets are also loaded as textures into
    /// mt_nakleiciTexture.
    /// </summary>
    public Sprite[] ms_decorSprite;
    /// <summary>
    /// 17 slots: Decor_0 to Decor_15 as Texture2D at indices 0 to 15, and DecorClear at 16, so this
    /// array is one longer than ms_decorSprite and index 16 has no sprite counterpart.
    /// </summary>
    public Texture2D[] mt_nakleiciTexture;
    /// <summary>
    /// Static access point set by f_Init; the first instance to run f_Init keeps it, and later
    /// instances do not replace it.
    /// </summary>
    public static C_SpriteNail mc_this;

    /// <summary>
    /// Setup entry point: registers the static instance, then loads every asset. Calling it again
    /// reloads all arrays but leaves mc_this pointing at whichever instance registered first.
    /// </summary>
    public void f_Init()
    {
        if (C_SpriteNail.mc_this == null)
            C_SpriteNail.mc_this = this;
        // Runs even when mc_this was already set, so each instance that calls f_Init loads its own
        // full set of arrays.
        this.f_AddSprite();
    }

    /// <summary>
    /// Replaces every asset array with a fresh one of fixed length, discarding anything assigned in
    /// the Inspector, then fills each slot from a hard-coded Resources path. Resources.Load returns
    /// null for a path that does not exist or holds an asset of another type, so a missing file
    /// leaves a null slot here and only shows up later when that slot is used.
    /// </summary>
    private void f_AddSprite()
    {
        // The lengths below must match the assignments that follow; a write past the end would
        // throw IndexOutOfRangeException and stop the rest of the loading.
        this.ms_nailColor = new Sprite[20];
        this.ms_nailNail = new Sprite[20];
        this.ms_nailGlare = new Sprite[20];
        this.mt_nailColorTexture = new Texture2D[20];
        this.mt_ornamentTexture = new Texture2D[21];
        this.mt_abstractTexture = new Texture2D[7];
        this.ms_decorSprite = new Sprite[16];
        this.mt_nakleiciTexture = new Texture2D[17];
        // Kept as a plain texture, with no sprite or per-finger counterpart.
        this.mt_nailStar = Resources.Load<Texture2D>("Sprite/NailStar");
        // Finger_0 fills indices 0 to 3 of the three sprite arrays; each later finger block starts
        // four slots further on, which is the layout f_SpriteColor relies on.
        this.ms_nailColor[0] = Resources.Load<Sprite>("Sprite/Finger_0/Color_0");
        this.ms_nailColor[1] = Resources.Load<Sprite>("Sprite/Finger_0/Color_1");
        this.ms_nailColor[2] = Resources.Load<Sprite>("Sprite/Finger_0/Color_2");
        this.ms_nailColor[3] = Resources.Load<Sprite>("Sprite/Finger_0/Color_3");
        this.ms_nailNail[0] = Resources.Load<Sprite>("Sprite/Finger_0/Nail_0");
        this.ms_nailNail[1] = Resources.Load<Sprite>("Sprite/Finger_0/Nail_1");
        this.ms_nailNail[2] = Resources.Load<Sprite>("Sprite/Finger_0/Nail_2");
        this.ms_nailNail[3] = Resources.Load<Sprite>("Sprite/Finger_0/Nail_3");
        this.ms_nailGlare[0] = Resources.Load<Sprite>("Sprite/Finger_0/Glare_0");
        this.ms_nailGlare[1] = Resources.Load<Sprite>("Sprite/Finger_0/Glare_1");
        this.ms_nailGlare[2] = Resources.Load<Sprite>("Sprite/Finger_0/Glare_2");
        this.ms_nailGlare[3] = Resources.Load<Sprite>("Sprite/Finger_0/Glare_3");
        // Finger_1: indices 4 to 7.
        this.ms_nailColor[4] = Resources.Load<Sprite>("Sprite/Finger_1/Color_0");
        this.ms_nailColor[5] = Resources.Load<Sprite>("Sprite/Finger_1/Color_1");
        this.ms_nailColor[6] = Resources.Load<Sprite>("Sprite/Finger_1/Color_2");
        this.ms_nailColor[7] = Resources.Load<Sprite>("Sprite/Finger_1/Color_3");
        this.ms_nailNail[4] = Resources.Load<Sprite>("Sprite/Finger_1/Nail_0");
        this.ms_nailNail[5] = Resources.Load<Sprite>("Sprite/Finger_1/Nail_1");
        this.ms_nailNail[6] = Resources.Load<Sprite>("Sprite/Finger_1/Nail_2");
        this.ms_nailNail[7] = Resources.Load<Sprite>("Sprite/Finger_1/Nail_3");
        this.ms_nailGlare[4] = Resources.Load<Sprite>("Sprite/Finger_1/Glare_0");
        this.ms_nailGlare[5] = Resources.Load<Sprite>("Sprite/Finger_1/Glare_1");
        this.ms_nailGlare[6] = Resources.Load<Sprite>("Sprite/Finger_1/Glare_2");
        this.ms_nailGlare[7] = Resources.Load<Sprite>("Sprite/Finger_1/Glare_3");
        // Finger_2: indices 8 to 11.
        this.ms_nailColor[8] = Resources.Load<Sprite>("Sprite/Finger_2/Color_0");
        this.ms_nailColor[9] = Resources.Load<Sprite>("Sprite/Finger_2/Color_1");
        this.ms_nailColor[10] = Resources.Load<Sprite>("Sprite/Finger_2/Color_2");
        this.ms_nailColor[11] = Resources.Load<Sprite>("Sprite/Finger_2/Color_3");
        this.ms_nailNail[8] = Resources.Load<Sprite>("Sprite/Finger_2/Nail_0");
        this.ms_nailNail[9] = Resources.Load<Sprite>("Sprite/Finger_2/Nail_1");
        this.ms_nailNail[10] = Resources.Load<Sprite>("Sprite/Finger_2/Nail_2");
        this.ms_nailNail[11] = Resources.Load<Sprite>("Sprite/Finger_2/Nail_3");
        this.ms_nailGlare[8] = Resources.Load<Sprite>("Sprite/Finger_2/Glare_0");
        this.ms_nailGlare[9] = Resources.Load<Sprite>("Sprite/Finger_2/Glare_1");
        this.ms_nailGlare[10] = Resources.Load<Sprite>("Sprite/Finger_2/Glare_2");
        this.ms_nailGlare[11] = Resources.Load<Sprite>("Sprite/Finger_2/Glare_3");
        // Finger_3: indices 12 to 15.
        this.ms_nailColor[12] = Resources.Load<Sprite>("Sprite/Finger_3/Color_0");
        this.ms_nailColor[13] = Resources.Load<Sprite>("Sprite/Finger_3/Color_1");
        this.ms_nailColor[14] = Resources.Load<Sprite>("Sprite/Finger_3/Color_2");
        this.ms_nailColor[15] = Resources.Load<Sprite>("Sprite/Finger_3/Color_3");
        this.ms_nailNail[12] = Resources.Load<Sprite>("Sprite/Finger_3/Nail_0");
        this.ms_nailNail[13] = Resources.Load<Sprite>("Sprite/Finger_3/Nail_1");
        this.ms_nailNail[14] = Resources.Load<Sprite>("Sprite/Finger_3/Nail_2");
        this.ms_nailNail[15] = Resources.Load<Sprite>("Sprite/Finger_3/Nail_3");
        this.ms_nailGlare[12] = Resources.Load<Sprite>("Sprite/Finger_3/Glare_0");
        this.ms_nailGlare[13] = Resources.Load<Sprite>("Sprite/Finger_3/Glare_1");
        this.ms_nailGlare[14] = Resources.Load<Sprite>("Sprite/Finger_3/Glare_2");
        this.ms_nailGlare[15] = Resources.Load<Sprite>("Sprite/Finger_3/Glare_3");
        // Finger_4: indices 16 to 19, the last slots of the 20-slot arrays.
        this.ms_nailColor[16] = Resources.Load<Sprite>("Sprite/Finger_4/Color_0");
        this.ms_nailColor[17] = Resources.Load<Sprite>("Sprite/Finger_4/Color_1");
        this.ms_nailColor[18] = Resources.Load<Sprite>("Sprite/Finger_4/Color_2");
        this.ms_nailColor[19] = Resources.Load<Sprite>("Sprite/Finger_4/Color_3");
        this.ms_nailNail[16] = Resources.Load<Sprite>("Sprite/Finger_4/Nail_0");
        this.ms_nailNail[17] = Resources.Load<Sprite>("Sprite/Finger_4/Nail_1");
        this.ms_nailNail[18] = Resources.Load<Sprite>("Sprite/Finger_4/Nail_2");
        this.ms_nailNail[19] = Resources.Load<Sprite>("Sprite/Finger_4/Nail_3");
        this.ms_nailGlare[16] = Resources.Load<Sprite>("Sprite/Finger_4/Glare_0");
        this.ms_nailGlare[17] = Resources.Load<Sprite>("Sprite/Finger_4/Glare_1");
        this.ms_nailGlare[18] = Resources.Load<Sprite>("Sprite/Finger_4/Glare_2");
        this.ms_nailGlare[19] = Resources.Load<Sprite>("Sprite/Finger_4/Glare_3");
        // The Color assets are loaded a second time as Texture2D, in the same index order as
        // ms_nailColor, for f_NailDraw, which returns a texture rather than a sprite.
        this.mt_nailColorTexture[0] = Resources.Load<Texture2D>("Sprite/Finger_0/Color_0");
        this.mt_nailColorTexture[1] = Resources.Load<Texture2D>("Sprite/Finger_0/Color_1");
        this.mt_nailColorTexture[2] = Resources.Load<Texture2D>("Sprite/Finger_0/Color_2");
        this.mt_nailColorTexture[3] = Resources.Load<Texture2D>("Sprite/Finger_0/Color_3");
        this.mt_nailColorTexture[4] = Resources.Load<Texture2D>("Sprite/Finger_1/Color_0");
        this.mt_nailColorTexture[5] = Resources.Load<Texture2D>("Sprite/Finger_1/Color_1");
        this.mt_nailColorTexture[6] = Resources.Load<Texture2D>("Sprite/Finger_1/Color_2");
        this.mt_nailColorTexture[7] = Resources.Load<Texture2D>("Sprite/Finger_1/Color_3");
        this.mt_nailColorTexture[8] = Resources.Load<Texture2D>("Sprite/Finger_2/Color_0");
        this.mt_nailColorTexture[9] = Resources.Load<Texture2D>("Sprite/Finger_2/Color_1");
        this.mt_nailColorTexture[10] = Resources.Load<Texture2D>("Sprite/Finger_2/Color_2");
        this.mt_nailColorTexture[11] = Resources.Load<Texture2D>("Sprite/Finger_2/Color_3");
        this.mt_nailColorTexture[12] = Resources.Load<Texture2D>("Sprite/Finger_3/Color_0");
        this.mt_nailColorTexture[13] = Resources.Load<Texture2D>("Sprite/Finger_3/Color_1");
        this.mt_nailColorTexture[14] = Resources.Load<Texture2D>("Sprite/Finger_3/Color_2");
        this.mt_nailColorTexture[15] = Resources.Load<Texture2D>("Sprite/Finger_3/Color_3");
        this.mt_nailColorTexture[16] = Resources.Load<Texture2D>("Sprite/Finger_4/Color_0");
        this.mt_nailColorTexture[17] = Resources.Load<Texture2D>("Sprite/Finger_4/Color_1");
        this.mt_nailColorTexture[18] = Resources.Load<Texture2D>("Sprite/Finger_4/Color_2");
        this.mt_nailColorTexture[19] = Resources.Load<Texture2D>("Sprite/Finger_4/Color_3");
        // For 0 to 19 the ornament index matches the number in the file name.
        this.mt_ornamentTexture[0] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_0");
        this.mt_ornamentTexture[1] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_1");
        this.mt_ornamentTexture[2] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_2");
        this.mt_ornamentTexture[3] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_3");
        this.mt_ornamentTexture[4] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_4");
        this.mt_ornamentTexture[5] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_5");
        this.mt_ornamentTexture[6] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_6");
        this.mt_ornamentTexture[7] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_7");
        this.mt_ornamentTexture[8] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_8");
        this.mt_ornamentTexture[9] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_9");
        this.mt_ornamentTexture[10] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_10");
        this.mt_ornamentTexture[11] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_11");
        this.mt_ornamentTexture[12] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_12");
        this.mt_ornamentTexture[13] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_13");
        this.mt_ornamentTexture[14] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_14");
        this.mt_ornamentTexture[15] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_15");
        this.mt_ornamentTexture[16] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_16");
        this.mt_ornamentTexture[17] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_17");
        this.mt_ornamentTexture[18] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_18");
        this.mt_ornamentTexture[19] = Resources.Load<Texture2D>("Sprite/Ornament/Ornament_19");
        // The clear entry goes after the numbered ones, at the last index, 20.
        this.mt_ornamentTexture[20] = Resources.Load<Texture2D>("Sprite/Ornament/OrnamentClear");
        // The abstract set has no clear entry; valid indices are 0 to 6.
        this.mt_abstractTexture[0] = Resources.Load<Texture2D>("Sprite/Abstract/Abstract_0");
        this.mt_abstractTexture[1] = Resources.Load<Texture2D>("Sprite/Abstract/Abstract_1");
        this.mt_abstractTexture[2] = Resources.Load<Texture2D>("Sprite/Abstract/Abstract_2");
        this.mt_abstractTexture[3] = Resources.Load<Texture2D>("Sprite/Abstract/Abstract_3");
        this.mt_abstractTexture[4] = Resources.Load<Texture2D>("Sprite/Abstract/Abstract_4");
        this.mt_abstractTexture[5] = Resources.Load<Texture2D>("Sprite/Abstract/Abstract_5");
        this.mt_abstractTexture[6] = Resources.Load<Texture2D>("Sprite/Abstract/Abstract_6");
        // Decor sprites 0 to 15 come from the same paths that are loaded as textures below.
        this.ms_decorSprite[0] = Resources.Load<Sprite>("Sprite/Decor/Decor_0");
        this.ms_decorSprite[1] = Resources.Load<Sprite>("Sprite/Decor/Decor_1");
        this.ms_decorSprite[2] = Resources.Load<Sprite>("Sprite/Decor/Decor_2");
        this.ms_decorSprite[3] = Resources.Load<Sprite>("Sprite/Decor/Decor_3");
        this.ms_decorSprite[4] = Resources.Load<Sprite>("Sprite/Decor/Decor_4");
        this.ms_decorSprite[5] = Resources.Load<Sprite>("Sprite/Decor/Decor_5");
        this.ms_decorSprite[6] = Resources.Load<Sprite>("Sprite/Decor/Decor_6");
        this.ms_decorSprite[7] = Resources.Load<Sprite>("Sprite/Decor/Decor_7");
        this.ms_decorSprite[8] = Resources.Load<Sprite>("Sprite/Decor/Decor_8");
        this.ms_decorSprite[9] = Resources.Load<Sprite>("Sprite/Decor/Decor_9");
        this.ms_decorSprite[10] = Resources.Load<Sprite>("Sprite/Decor/Decor_10");
        this.ms_decorSprite[11] = Resources.Load<Sprite>("Sprite/Decor/Decor_11");
        this.ms_decorSprite[12] = Resources.Load<Sprite>("Sprite/Decor/Decor_12");
        this.ms_decorSprite[13] = Resources.Load<Sprite>("Sprite/Decor/Decor_13");
        this.ms_decorSprite[14] = Resources.Load<Sprite>("Sprite/Decor/Decor_14");
        this.ms_decorSprite[15] = Resources.Load<Sprite>("Sprite/Decor/Decor_15");
        // Same Decor_N paths as the sprites above, loaded as Texture2D for f_ReturnNakleici.
        this.mt_nakleiciTexture[0] = Resources.Load<Texture2D>("Sprite/Decor/Decor_0");
        this.mt_nakleiciTexture[1] = Resources.Load<Texture2D>("Sprite/Decor/Decor_1");
        this.mt_nakleiciTexture[2] = Resources.Load<Texture2D>("Sprite/Decor/Decor_2");
        this.mt_nakleiciTexture[3] = Resources.Load<Texture2D>("Sprite/Decor/Decor_3");
        this.mt_nakleiciTexture[4] = Resources.Load<Texture2D>("Sprite/Decor/Decor_4");
        this.mt_nakleiciTexture[5] = Resources.Load<Texture2D>("Sprite/Decor/Decor_5");
        this.mt_nakleiciTexture[6] = Resources.Load<Texture2D>("Sprite/Decor/Decor_6");
        this.mt_nakleiciTexture[7] = Resources.Load<Texture2D>("Sprite/Decor/Decor_7");
        this.mt_nakleiciTexture[8] = Resources.Load<Texture2D>("Sprite/Decor/Decor_8");
        this.mt_nakleiciTexture[9] = Resources.Load<Texture2D>("Sprite/Decor/Decor_9");
        this.mt_nakleiciTexture[10] = Resources.Load<Texture2D>("Sprite/Decor/Decor_10");
        this.mt_nakleiciTexture[11] = Resources.Load<Texture2D>("Sprite/Decor/Decor_11");
        this.mt_nakleiciTexture[12] = Resources.Load<Texture2D>("Sprite/Decor/Decor_12");
        this.mt_nakleiciTexture[13] = Resources.Load<Texture2D>("Sprite/Decor/Decor_13");
        this.mt_nakleiciTexture[14] = Resources.Load<Texture2D>("Sprite/Decor/Decor_14");
        this.mt_nakleiciTexture[15] = Resources.Load<Texture2D>("Sprite/Decor/Decor_15");
        // DecorClear exists only in the texture array, at index 16.
        this.mt_nakleiciTexture[16] = Resources.Load<Texture2D>("Sprite/Decor/DecorClear");
    }

    /// <summary>
    /// Returns the color, nail and glare sprites for the finger idFinger (0 to 4), choosing the
    /// variant from C_Variable.mc_this.m_idNail (0 to 3). The nested switch works out to index
    /// idFinger * 4 + m_idNail: for idFinger 2 and m_idNail 3 it reads slot 11, the Finger_2
    /// Color_3, Nail_3 and Glare_3 sprites. If either value is outside its range, no case matches
    /// and the buffer comes back unchanged, holding the previous call's sprites, or its initial
    /// contents on the first call.
    /// </summary>
    public Sprite[] f_SpriteColor(int idFinger)
    {
        // Finger 0 maps to the first block, indices 0 to 3.
        switch (idFinger)
        {
            case 0:
                // The variant comes from shared game state rather than a parameter, so
                // C_Variable.mc_this must exist and be set before this is called.
                switch (C_Variable.mc_this.m_idNail)
                {
                    case 0:
                        // In each case, slots 0, 1 and 2 of the buffer take color, nail and glare,
                        // in that order.
                        this.ms_returnSprite[0] = this.ms_nailColor[0];
                        this.ms_returnSprite[1] = this.ms_nailNail[0];
                        this.ms_returnSprite[2] = this.ms_nailGlare[0];
                        break;
                    case 1:
                        this.ms_returnSprite[0] = this.ms_nailColor[1];
                        this.ms_returnSprite[1] = this.ms_nailNail[1];
                        this.ms_returnSprite[2] = this.ms_nailGlare[1];
                        break;
                    case 2:
                        this.ms_returnSprite[0] = this.ms_nailColor[2];
                        this.ms_returnSprite[1] = this.ms_nailNail[2];
                        this.ms_returnSprite[2] = this.ms_nailGlare[2];
                        break;
                    case 3:
                        this.ms_returnSprite[0] = this.ms_nailColor[3];
                        this.ms_returnSprite[1] = this.ms_nailNail[3];
                        this.ms_returnSprite[2] = this.ms_nailGlare[3];
                        break;
                }
                break;
            // Finger 1 uses the second block, indices 4 to 7.
            case 1:
                switch (C_Variable.mc_this.m_idNail)
                {
                    case 0:
                        this.ms_returnSprite[0] = this.ms_nailColor[4];
                        this.ms_returnSprite[1] = this.ms_nailNail[4];
                        this.ms_returnSprite[2] = this.ms_nailGlare[4];
                        break;
                    case 1:
                        this.ms_returnSprite[0] = this.ms_nailColor[5];
                        this.ms_returnSprite[1] = this.ms_nailNail[5];
                        this.ms_returnSprite[2] = this.ms_nailGlare[5];
                        break;
                    case 2:
                        this.ms_returnSprite[0] = this.ms_nailColor[6];
                        this.ms_returnSprite[1] = this.ms_nailNail[6];
                        this.ms_returnSprite[2] = this.ms_nailGlare[6];
                        break;
                    case 3:
                        this.ms_returnSprite[0] = this.ms_nailColor[7];
                        this.ms_returnSprite[1] = this.ms_nailNail[7];
                        this.ms_returnSprite[2] = this.ms_nailGlare[7];
                        break;
                }
                break;
            case 2:
                switch (C_Variable.mc_this.m_idNail)
                {
                    case 0:
                        this.ms_returnSprite[0] = this.ms_nailColor[8];
                        this.ms_returnSprite[1] = this.ms_nailNail[8];
                        this.ms_returnSprite[2] = this.ms_nailGlare[8];
                        break;
                    case 1:
                        this.ms_returnSprite[0] = this.ms_nailColor[9];
                        this.ms_returnSprite[1] = this.ms_nailNail[9];
                        this.ms_returnSprite[2] = this.ms_nailGlare[9];
                        break;
                    case 2:
                        this.ms_returnSprite[0] = this.ms_nailColor[10];
                        this.ms_returnSprite[1] = this.ms_nailNail[10];
                        this.ms_returnSprite[2] = this.ms_nailGlare[10];
                        break;
                    case 3:
                        this.ms_returnSprite[0] = this.ms_nailColor[11];
                        this.ms_returnSprite[1] = this.ms_nailNail[11];
                        this.ms_returnSprite[2] = this.ms_nailGlare[11];
                        break;
                }
                break;
            case 3:
                switch (C_Variable.mc_this.m_idNail)
                {
                    case 0:
                        this.ms_returnSprite[0] = this.ms_nailColor[12];
                        this.ms_returnSprite[1] = this.ms_nailNail[12];
                        this.ms_returnSprite[2] = this.ms_nailGlare[12];
                        break;
                    case 1:
                        this.ms_returnSprite[0] = this.ms_nailColor[13];
                        this.ms_returnSprite[1] = this.ms_nailNail[13];
                        this.ms_returnSprite[2] = this.ms_nailGlare[13];
                        break;
                    case 2:
                        this.ms_returnSprite[0] = this.ms_nailColor[14];
                        this.ms_returnSprite[1] = this.ms_nailNail[14];
                        this.ms_returnSprite[2] = this.ms_nailGlare[14];
                        break;
                    case 3:
                        this.ms_returnSprite[0] = this.ms_nailColor[15];
                        this.ms_returnSprite[1] = this.ms_nailNail[15];
                        this.ms_returnSprite[2] = this.ms_nailGlare[15];
                        break;
                }
                break;
            // Finger 4 uses the last block, indices 16 to 19.
            case 4:
                switch (C_Variable.mc_this.m_idNail)
                {
                    case 0:
                        this.ms_returnSprite[0] = this.ms_nailColor[16];
                        this.ms_returnSprite[1] = this.ms_nailNail[16];
                        this.ms_returnSprite[2] = this.ms_nailGlare[16];
                        break;
                    case 1:
                        this.ms_returnSprite[0] = this.ms_nailColor[17];
                        this.ms_returnSprite[1] = this.ms_nailNail[17];
                        this.ms_returnSprite[2] = this.ms_nailGlare[17];
                        break;
                    case 2:
                        this.ms_returnSprite[0] = this.ms_nailColor[18];
                        this.ms_returnSprite[1] = this.ms_nailNail[18];
                        this.ms_returnSprite[2] = this.ms_nailGlare[18];
                        break;
                    case 3:
                        this.ms_returnSprite[0] = this.ms_nailColor[19];
                        this.ms_returnSprite[1] = this.ms_nailNail[19];
                        this.ms_returnSprite[2] = this.ms_nailGlare[19];
                        break;
                }
                break;
        }
        // The buffer itself is returned, not a copy, so the next call overwrites what this caller
        // received.
        return this.ms_returnSprite;
    }

    /// <summary>
    /// Returns the Texture2D of the Color artwork for finger idFinger and variant
    /// C_Variable.mc_this.m_idNail, using the same idFinger * 4 + m_idNail mapping as
    /// f_SpriteColor; for idFinger 4 and m_idNail 1 it returns slot 17, Finger_4/Color_1. An
    /// out-of-range finger or variant matches no case, and the method returns whatever texture the
    /// previous call stored, or the field's initial value if there was no earlier call.
    /// </summary>
    public Texture2D f_NailDraw(int idFinger)
    {
        switch (idFinger)
        {
            case 0:
                switch (C_Variable.mc_this.m_idNail)
                {
                    case 0:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[0];
                        break;
                    case 1:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[1];
                        break;
                    case 2:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[2];
                        break;
                    case 3:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[3];
                        break;
                }
                break;
            case 1:
                switch (C_Variable.mc_this.m_idNail)
                {
                    case 0:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[4];
                        break;
                    case 1:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[5];
                        break;
                    case 2:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[6];
                        break;
                    case 3:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[7];
                        break;
                }
                break;
            case 2:
                switch (C_Variable.mc_this.m_idNail)
                {
                    case 0:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[8];
                        break;
                    case 1:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[9];
                        break;
                    case 2:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[10];
                        break;
                    case 3:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[11];
                        break;
                }
                break;
            case 3:
                switch (C_Variable.mc_this.m_idNail)
                {
                    case 0:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[12];
                        break;
                    case 1:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[13];
                        break;
                    case 2:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[14];
                        break;
                    case 3:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[15];
                        break;
                }
                break;
            case 4:
                switch (C_Variable.mc_this.m_idNail)
                {
                    case 0:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[16];
                        break;
                    case 1:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[17];
                        break;
                    case 2:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[18];
                        break;
                    case 3:
                        this.mt_returnDrawTexture = this.mt_nailColorTexture[19];
                        break;
                }
                break;
        }
        // The chosen texture is kept in mt_returnDrawTexture, which is why an unmatched call falls
        // back to the last result.
        return this.mt_returnDrawTexture;
    }

    /// <summary>
    /// Direct lookup with no range check: valid ids are 0 to 20, where 20 is OrnamentClear, and any
    /// other id throws IndexOutOfRangeException. A slot whose asset failed to load returns null.
    /// </summary>
    public Texture2D f_TextureOrnament(int _idOrnament)
    {
        return this.mt_ornamentTexture[_idOrnament];
    }

    /// <summary>
    /// Valid ids are 0 to 6; anything else throws IndexOutOfRangeException.
    /// </summary>
    public Texture2D f_TextureAbstract(int _idAbstract)
    {
        return this.mt_abstractTexture[_idAbstract];
    }

    /// <summary>
    /// Valid ids are 0 to 15; there is no clear sprite, so 16 throws here even though
    /// f_ReturnNakleici accepts it.
    /// </summary>
    public Sprite f_DecorSprite(int _id)
    {
        return this.ms_decorSprite[_id];
    }

    /// <summary>
    /// Valid ids are 0 to 16, with 16 the DecorClear texture; textures 0 to 15 share their Decor_N
    /// assets with f_DecorSprite.
    /// </summary>
    public Texture2D f_ReturnNakleici(int _id)
    {
        return this.mt_nakleiciTexture[_id];
    }
}
