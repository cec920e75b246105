/*
 * Runs a shop of ten colour slots. At start it restores from PlayerPrefs which slots are bought
 * and which one is chosen. Tapping an owned slot selects it. Tapping an unowned slot opens a
 * yes/no dialog, and confirming spends 250 coins. Each slot N has an array color_N: index 0 and 1
 * are its locked and unlocked views, and index 2 is its selection marker; each selection path
 * turns one marker on and the other nine off. A purchase takes two calls: Color_N_Tap records the
 * slot and opens the dialog, then Yes or No closes it. Every selection change writes colorCheck to
 * "checkColor", sets GUIManager.colorID and calls ColorState on the GUIManager on the same
 * GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Depends on a GUIManager component on the same GameObject. Several methods fetch it with
/// GetComponent and call ColorState, Outlay or nums.Add on it, and shared values are read and
/// written through its static colorID and circleMoneyValue.
/// </summary>
public class Shop : MonoBehaviour
{
    /// <summary>
    /// Slot number from the last tap on an unowned, affordable slot. Yes reads it to decide which
    /// purchase to apply. It keeps its value after Yes or No, and at its default 0 no purchase
    /// block in Yes matches.
    /// </summary>
    private int selectedColor;

    public GameObject confirmPurchase;
    /// <summary>
    /// Dialog backdrop whose ScreenFader state is set to 1 when the dialog opens and to 2 when Yes
    /// or No closes it.
    /// </summary>
    public GameObject confirmBackground;
    /// <summary>
    /// The text and both buttons are shown by setting their UI_Animation state to 1. Closing sets
    /// it back to 0 after re-enabling the component, so the closing animation runs even if the
    /// component had disabled itself.
    /// </summary>
    public GameObject confirmText;
    public GameObject confirmButton1;
    public GameObject confirmButton2;
    /// <summary>
    /// Switched on first when the dialog opens and off first when it closes. It is the only dialog
    /// object that Yes and No deactivate directly.
    /// </summary>
    public GameObject confirmRaycast;

    /// <summary>
    /// Per-slot UI objects. Slots 2 to 9 use indices 0, 1 and 2, and slots 0 and 1 use only index
    /// 2. Each array therefore needs at least three elements, or the indexing throws.
    /// </summary>
    public GameObject[] color_0;
    public GameObject[] color_1;
    public GameObject[] color_2;
    public GameObject[] color_3;
    public GameObject[] color_4;
    public GameObject[] color_5;
    public GameObject[] color_6;
    public GameObject[] color_7;
    public GameObject[] color_8;
    public GameObject[] color_9;

    [Header("Purchased Color")]
    public int color_0_Purchased = 0;
    public int color_1_Purchased = 0;
    public int color_2_Purchased = 0;
    public int color_3_Purchased = 0;
    public int color_4_Purchased = 0;
    public int color_5_Purchased = 0;
    public int color_6_Purchased = 0;
    public int color_7_Purchased = 0;
    public int color_8_Purchased = 0;
    public int color_9_Purchased = 0;

    [Header("Check Color")]
    public static int colorCheck = 0;

    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key. On a first run every purchase flag is
        // therefore 0 and slot 0 is selected.
        colorCheck                        = PlayerPrefs.GetInt("checkColor");

        // Reads the saved flags before any tap can be handled. The Color_N_Tap methods test these
        // fields, so reading them late would reopen the purchase dialog for slots already owned.
        color_1_Purchased = PlayerPrefs.GetInt("saveColor_1");
        color_2_Purchased = PlayerPrefs.GetInt("saveColor_2");
        color_3_Purchased = PlayerPrefs.GetInt("saveColor_3");
        color_4_Purchased = PlayerPrefs.GetInt("saveColor_4");
        color_5_Purchased = PlayerPrefs.GetInt("saveColor_5");
        color_6_Purchased = PlayerPrefs.GetInt("saveColor_6");
        color_7_Purchased = PlayerPrefs.GetInt("saveColor_7");
        color_8_Purchased = PlayerPrefs.GetInt("saveColor_8");
        color_9_Purchased = PlayerPrefs.GetInt("saveColor_9");

        // Only a saved value of exactly 1 counts as owned here. The locked view is hidden, the
        // unlocked view is shown, and the slot number is added to GUIManager.nums, as Yes does
        // after a purchase.
        if(color_2_Purchased == 1)
        {
            color_2[0].SetActive(false);
            color_2[1].SetActive(true);
            this.GetComponent<GUIManager>().nums.Add(2);
        }
        // Same restore steps as slot 2, applied to slot 3.
        if (color_3_Purchased == 1)
        {
            color_3[0].SetActive(false);
            color_3[1].SetActive(true);
            this.GetComponent<GUIManager>().nums.Add(3);
        }
        if (color_4_Purchased == 1)
        {
            color_4[0].SetActive(false);
            color_4[1].SetActive(true);
            this.GetComponent<GUIManager>().nums.Add(4);
        }
        if (color_5_Purchased == 1)
        {
            color_5[0].SetActive(false);
            color_5[1].SetActive(true);
            this.GetComponent<GUIManager>().nums.Add(5);
        }
        if (color_6_Purchased == 1)
        {
            color_6[0].SetActive(false);
            color_6[1].SetActive(true);
            this.GetComponent<GUIManager>().nums.Add(6);
        }
        if (color_7_Purchased == 1)
        {
            color_7[0].SetActive(false);
            color_7[1].SetActive(true);
            this.GetComponent<GUIManager>().nums.Add(7);
        }
        if (color_8_Purchased == 1)
        {
            color_8[0].SetActive(false);
            color_8[1].SetActive(true);
            this.GetComponent<GUIManager>().nums.Add(8);
        }
        // Slot 9 is the last one restored. Slots 0 and 1 have no locked view to swap, and neither
        // is added to nums here.
        if (color_9_Purchased == 1)
        {
            color_9[0].SetActive(false);
            color_9[1].SetActive(true);
            this.GetComponent<GUIManager>().nums.Add(9);
        }

        // For a saved 0 only the markers change and GUIManager.colorID is left at whatever value
        // it already has. A saved value outside 0 to 9 matches no branch, so the markers keep
        // their scene state and colorID is unchanged.
        if (colorCheck == 0)
        {
            color_0[2].SetActive(true);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }
        // Each branch from here on copies the saved slot into GUIManager.colorID before setting
        // the markers. Start does not call ColorState.
        if (colorCheck == 1)
        {
            GUIManager.colorID = 1;
            color_0[2].SetActive(false);
            color_1[2].SetActive(true);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }
        if (colorCheck == 2)
        {
            GUIManager.colorID = 2;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(true);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }
        if (colorCheck == 3)
        {
            GUIManager.colorID = 3;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(true);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }
        if (colorCheck == 4)
        {
            GUIManager.colorID = 4;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(true);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }
        if (colorCheck == 5)
        {
            GUIManager.colorID = 5;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(true);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }
        if (colorCheck == 6)
        {
            GUIManager.colorID = 6;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(true);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }
        if (colorCheck == 7)
        {
            GUIManager.colorID = 7;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(true);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }
        if (colorCheck == 8)
        {
            GUIManager.colorID = 8;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(true);
            color_9[2].SetActive(false);
        }
        // Last restore branch. The ten branches test colorCheck in turn, and a value can match
        // only one of them.
        if (colorCheck == 9)
        {
            GUIManager.colorID = 9;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(true);
        }
    }

    /// <summary>
    /// Switches back to colour 0, which has no purchase check. Like a saved colour 0 in
    /// GUIManager.Awake, it shows theme 1 until a restart picks a random owned theme.
    /// </summary>
    public void Color_0_Tap()
    {
        GUIManager.colorID = 1;
        color_0[2].SetActive(true);
        color_1[2].SetActive(false);
        color_2[2].SetActive(false);
        color_3[2].SetActive(false);
        color_4[2].SetActive(false);
        color_5[2].SetActive(false);
        color_6[2].SetActive(false);
        color_7[2].SetActive(false);
        color_8[2].SetActive(false);
        color_9[2].SetActive(false);
        // Saved at once, so a restart restores this choice through the "checkColor" read in Start.
        colorCheck = 0;
        PlayerPrefs.SetInt("checkColor", colorCheck);
        // Called last, after colorID and colorCheck are updated, so ColorState sees the new
        // selection.
        this.GetComponent<GUIManager>().ColorState();
    }

    /// <summary>
    /// Slot 1 has no purchase check and is always selectable. It is the only slot besides 0 that
    /// never opens the dialog.
    /// </summary>
    public void Color_1_Tap()
    {
        // Sets colorID to 1, the same value Color_0_Tap uses. Only colorCheck and the markers tell
        // slots 0 and 1 apart.
        GUIManager.colorID = 1;
        color_0[2].SetActive(false);
        color_1[2].SetActive(true);
        color_2[2].SetActive(false);
        color_3[2].SetActive(false);
        color_4[2].SetActive(false);
        color_5[2].SetActive(false);
        color_6[2].SetActive(false);
        color_7[2].SetActive(false);
        color_8[2].SetActive(false);
        color_9[2].SetActive(false);
        colorCheck = 1;
        PlayerPrefs.SetInt("checkColor", colorCheck);
        this.GetComponent<GUIManager>().ColorState();
    }
    /// <summary>
    /// Selects slot 2 if owned. Otherwise it opens the purchase dialog, provided the player can
    /// pay.
    /// </summary>
    public void Color_2_Tap()
    {
        // A flag of 0 means not bought; any other value takes the select branch.
        if(color_2_Purchased == 0)
        {
            // The test is strict, so exactly 250 coins is not enough. With 250 the tap does
            // nothing at all; with 251 the dialog opens, and confirming leaves 1. No message is
            // shown when the test fails.
            if (GUIManager.circleMoneyValue > 250)
            {
                // Stored before the dialog opens, because Yes has no other way to know which slot
                // was tapped.
                selectedColor = 2;
                // Activates every dialog object and starts its opening animation. No state here is
                // saved, so cancelling with No changes nothing persistent.
                confirmRaycast.SetActive(true);
                confirmBackground.SetActive(true);
                confirmBackground.GetComponent<ScreenFader>().state = 1;
                confirmText.SetActive(true);
                confirmText.GetComponent<UI_Animation>().state = 1;
                confirmButton1.SetActive(true);
                confirmButton1.GetComponent<UI_Animation>().state = 1;
                confirmButton2.SetActive(true);
                confirmButton2.GetComponent<UI_Animation>().state = 1;
            }
        }
        else
        {
            // Owned branch: the same selection steps as Color_1_Tap, for slot 2.
            GUIManager.colorID = 2;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(true);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
            colorCheck = 2;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
        }
    }

    /// <summary>
    /// Same flow as Color_2_Tap for slot 3: purchase dialog if unowned and affordable, otherwise
    /// select.
    /// </summary>
    public void Color_3_Tap()
    {
        if (color_3_Purchased == 0)
        {
            if (GUIManager.circleMoneyValue > 250)
            {
                selectedColor = 3;
                confirmRaycast.SetActive(true);
                confirmBackground.SetActive(true);
                confirmBackground.GetComponent<ScreenFader>().state = 1;
                confirmText.SetActive(true);
                confirmText.GetComponent<UI_Animation>().state = 1;
                confirmButton1.SetActive(true);
                confirmButton1.GetComponent<UI_Animation>().state = 1;
                confirmButton2.SetActive(true);
                confirmButton2.GetComponent<UI_Animation>().state = 1;
            }
        }
        else
        {
            GUIManager.colorID = 3;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(true);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
            colorCheck = 3;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
        }
    }

    /// <summary>
    /// Same flow for slot 4.
    /// </summary>
    public void Color_4_Tap()
    {
        if (color_4_Purchased == 0)
        {
            if (GUIManager.circleMoneyValue > 250)
            {
                selectedColor = 4;
                confirmRaycast.SetActive(true);
                confirmBackground.SetActive(true);
                confirmBackground.GetComponent<ScreenFader>().state = 1;
                confirmRaycast.SetActive(true);
                confirmText.SetActive(true);
                confirmText.GetComponent<UI_Animation>().state = 1;
                confirmButton1.SetActive(true);
                confirmButton1.GetComponent<UI_Animation>().state = 1;
                confirmButton2.SetActive(true);
                confirmButton2.GetComponent<UI_Animation>().state = 1;
            }
        }
        else
        {
            GUIManager.colorID = 4;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(true);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
            colorCheck = 4;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
        }
    }

    /// <summary>
    /// Same flow for slot 5.
    /// </summary>
    public void Color_5_Tap()
    {
        if (color_5_Purchased == 0)
        {
            if (GUIManager.circleMoneyValue > 250)
            {
                selectedColor = 5;
                confirmRaycast.SetActive(true);
                confirmBackground.SetActive(true);
                confirmBackground.GetComponent<ScreenFader>().state = 1;
                confirmText.SetActive(true);
                confirmText.GetComponent<UI_Animation>().state = 1;
                confirmButton1.SetActive(true);
                confirmButton1.GetComponent<UI_Animation>().state = 1;
                confirmButton2.SetActive(true);
                confirmButton2.GetComponent<UI_Animation>().state = 1;
            }
        }
        else
        {
            GUIManager.colorID = 5;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(true);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
            colorCheck = 5;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
        }
    }

    /// <summary>
    /// Same flow for slot 6.
    /// </summary>
    public void Color_6_Tap()
    {
        if (color_6_Purchased == 0)
        {
            if (GUIManager.circleMoneyValue > 250)
            {
                selectedColor = 6;
                confirmRaycast.SetActive(true);
                confirmBackground.SetActive(true);
                confirmBackground.GetComponent<ScreenFader>().state = 1;
                confirmText.SetActive(true);
                confirmText.GetComponent<UI_Animation>().state = 1;
                confirmButton1.SetActive(true);
                confirmButton1.GetComponent<UI_Animation>().state = 1;
                confirmButton2.SetActive(true);
                confirmButton2.GetComponent<UI_Animation>().state = 1;
            }
        }
        else
        {
            GUIManager.colorID = 6;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(true);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
            colorCheck = 6;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
        }
    }

    /// <summary>
    /// Same flow for slot 7.
    /// </summary>
    public void Color_7_Tap()
    {
        if (color_7_Purchased == 0)
        {
            if (GUIManager.circleMoneyValue > 250)
            {
                selectedColor = 7;
                confirmRaycast.SetActive(true);
                confirmBackground.SetActive(true);
                confirmBackground.GetComponent<ScreenFader>().state = 1;
                confirmText.SetActive(true);
                confirmText.GetComponent<UI_Animation>().state = 1;
                confirmButton1.SetActive(true);
                confirmButton1.GetComponent<UI_Animation>().state = 1;
                confirmButton2.SetActive(true);
                confirmButton2.GetComponent<UI_Animation>().state = 1;
            }
        }
        else
        {
            GUIManager.colorID = 7;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(true);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
            colorCheck = 7;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
        }
    }

    /// <summary>
    /// Same flow for slot 8.
    /// </summary>
    public void Color_8_Tap()
    {
        if (color_8_Purchased == 0)
        {
            if (GUIManager.circleMoneyValue > 250)
            {
                selectedColor = 8;
                confirmRaycast.SetActive(true);
                confirmBackground.SetActive(true);
                confirmBackground.GetComponent<ScreenFader>().state = 1;
                confirmText.SetActive(true);
                confirmText.GetComponent<UI_Animation>().state = 1;
                confirmButton1.SetActive(true);
                confirmButton1.GetComponent<UI_Animation>().state = 1;
                confirmButton2.SetActive(true);
                confirmButton2.GetComponent<UI_Animation>().state = 1;
            }
        }
        else
        {
            GUIManager.colorID = 8;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(true);
            color_9[2].SetActive(false);
            colorCheck = 8;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
        }
    }

    /// <summary>
    /// Same flow for slot 9, the last purchasable slot.
    /// </summary>
    public void Color_9_Tap()
    {
        if (color_9_Purchased == 0)
        {
            if (GUIManager.circleMoneyValue > 250)
            {
                selectedColor = 9;
                confirmRaycast.SetActive(true);
                confirmBackground.SetActive(true);
                confirmBackground.GetComponent<ScreenFader>().state = 1;
                confirmText.SetActive(true);
                confirmText.GetComponent<UI_Animation>().state = 1;
                confirmButton1.SetActive(true);
                confirmButton1.GetComponent<UI_Animation>().state = 1;
                confirmButton2.SetActive(true);
                confirmButton2.GetComponent<UI_Animation>().state = 1;
            }
        }
        else
        {
            GUIManager.colorID = 9;
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(true);
            colorCheck = 9;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
        }
    }

    /// <summary>
    /// Cancels the dialog. The objects are not deactivated here; the fader gets state 2 and the
    /// animations get state 0 to hide them. selectedColor, money and purchase flags are left
    /// untouched.
    /// </summary>
    public void No()
    {
        confirmRaycast.SetActive(false);
        confirmBackground.GetComponent<ScreenFader>().state = 2;
        confirmText.GetComponent<UI_Animation>().enabled = true;
        confirmText.GetComponent<UI_Animation>().state = 0;
        confirmButton1.GetComponent<UI_Animation>().enabled = true;
        confirmButton1.GetComponent<UI_Animation>().state = 0;
        confirmButton2.GetComponent<UI_Animation>().enabled = true;
        confirmButton2.GetComponent<UI_Animation>().state = 0;
    }
    /// <summary>
    /// Confirms the purchase of selectedColor. It first runs the same closing steps as No, then
    /// applies the purchase and calls Outlay.
    /// </summary>
    public void Yes()
    {
        confirmRaycast.SetActive(false);
        confirmBackground.GetComponent<ScreenFader>().state = 2;
        confirmText.GetComponent<UI_Animation>().enabled = true;
        confirmText.GetComponent<UI_Animation>().state = 0;
        confirmButton1.GetComponent<UI_Animation>().enabled = true;
        confirmButton1.GetComponent<UI_Animation>().state = 0;
        confirmButton2.GetComponent<UI_Animation>().enabled = true;
        confirmButton2.GetComponent<UI_Animation>().state = 0;

        // Purchase block, one for each slot from 2 to 9. It unlocks the view, saves the flag,
        // takes 250 coins and saves the balance, then selects the slot. Example: buying slot 2
        // with 600 coins saves "saveColor_2" = 1, "CircleMoneySave" = 350 and "checkColor" = 2.
        if (selectedColor == 2)
        {
            color_2[0].SetActive(false);
            color_2[1].SetActive(true);
            color_2_Purchased = 1;
            PlayerPrefs.SetInt("saveColor_2", color_2_Purchased);
            // The balance is not checked again here. Yes relies on the test made in Color_N_Tap
            // when the dialog was opened.
            GUIManager.circleMoneyValue -= 250;
            // Saved straight after the subtraction, so the stored balance always matches the
            // in-memory one once the block finishes.
            PlayerPrefs.SetInt("CircleMoneySave", GUIManager.circleMoneyValue);
            GUIManager.colorID = 2;
            colorCheck = 2;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            // Runs after colorID and colorCheck hold the new slot and before nums gets the slot
            // number.
            this.GetComponent<GUIManager>().ColorState();
            // Adds the slot to nums, as Start does for slots restored as owned.
            this.GetComponent<GUIManager>().nums.Add(2);

            // Moves the selection marker to the bought slot, as the owned branch of a tap would.
            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(true);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }
        // Same purchase steps for slot 3.
        if (selectedColor == 3)
        {
            color_3[0].SetActive(false);
            color_3[1].SetActive(true);
            color_3_Purchased = 1;
            PlayerPrefs.SetInt("saveColor_3", color_3_Purchased);
            GUIManager.circleMoneyValue -= 250;
            PlayerPrefs.SetInt("CircleMoneySave", GUIManager.circleMoneyValue);
            GUIManager.colorID = 3;
            colorCheck = 3;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
            this.GetComponent<GUIManager>().nums.Add(3);

            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(true);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }

        // Same purchase steps for slot 4.
        if (selectedColor == 4)
        {
            color_4[0].SetActive(false);
            color_4[1].SetActive(true);
            color_4_Purchased = 1;
            PlayerPrefs.SetInt("saveColor_4", color_4_Purchased);
            GUIManager.circleMoneyValue -= 250;
            PlayerPrefs.SetInt("CircleMoneySave", GUIManager.circleMoneyValue);
            GUIManager.colorID = 4;
            colorCheck = 4;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
            this.GetComponent<GUIManager>().nums.Add(4);

            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(true);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }
        // Same purchase steps for slot 5.
        if (selectedColor == 5)
        {
            color_5[0].SetActive(false);
            color_5[1].SetActive(true);
            color_5_Purchased = 1;
            PlayerPrefs.SetInt("saveColor_5", color_5_Purchased);
            GUIManager.circleMoneyValue -= 250;
            PlayerPrefs.SetInt("CircleMoneySave", GUIManager.circleMoneyValue);
            GUIManager.colorID = 5;
            colorCheck = 5;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
            this.GetComponent<GUIManager>().nums.Add(5);

            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(true);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }

        // Same purchase steps for slot 6.
        if (selectedColor == 6)
        {
            color_6[0].SetActive(false);
            color_6[1].SetActive(true);
            color_6_Purchased = 1;
            PlayerPrefs.SetInt("saveColor_6", color_6_Purchased);
            GUIManager.circleMoneyValue -= 250;
            PlayerPrefs.SetInt("CircleMoneySave", GUIManager.circleMoneyValue);
            GUIManager.colorID = 6;
            colorCheck = 6;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
            this.GetComponent<GUIManager>().nums.Add(6);

            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(true);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }

        // Same purchase steps for slot 7.
        if (selectedColor == 7)
        {
            color_7[0].SetActive(false);
            color_7[1].SetActive(true);
            color_7_Purchased = 1;
            PlayerPrefs.SetInt("saveColor_7", color_7_Purchased);
            GUIManager.circleMoneyValue -= 250;
            PlayerPrefs.SetInt("CircleMoneySave", GUIManager.circleMoneyValue);
            GUIManager.colorID = 7;
            colorCheck = 7;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
            this.GetComponent<GUIManager>().nums.Add(7);

            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(true);
            color_8[2].SetActive(false);
            color_9[2].SetActive(false);
        }

        // Same purchase steps for slot 8.
        if (selectedColor == 8)
        {
            color_8[0].SetActive(false);
            color_8[1].SetActive(true);
            color_8_Purchased = 1;
            PlayerPrefs.SetInt("saveColor_8", color_8_Purchased);
            GUIManager.circleMoneyValue -= 250;
            PlayerPrefs.SetInt("CircleMoneySave", GUIManager.circleMoneyValue);
            GUIManager.colorID = 8;
            colorCheck = 8;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
            this.GetComponent<GUIManager>().nums.Add(8);

            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(true);
            color_9[2].SetActive(false);
        }
        // Same purchase steps for slot 9. selectedColor can match at most one of these blocks, so
        // one Yes never charges twice.
        if (selectedColor == 9)
        {
            color_9[0].SetActive(false);
            color_9[1].SetActive(true);
            color_9_Purchased = 1;
            PlayerPrefs.SetInt("saveColor_9", color_9_Purchased);
            GUIManager.circleMoneyValue -= 250;
            PlayerPrefs.SetInt("CircleMoneySave", GUIManager.circleMoneyValue);
            GUIManager.colorID = 9;
            colorCheck = 9;
            PlayerPrefs.SetInt("checkColor", colorCheck);
            this.GetComponent<GUIManager>().ColorState();
            this.GetComponent<GUIManager>().nums.Add(9);

            color_0[2].SetActive(false);
            color_1[2].SetActive(false);
            color_2[2].SetActive(false);
            color_3[2].SetActive(false);
            color_4[2].SetActive(false);
            color_5[2].SetActive(false);
            color_6[2].SetActive(false);
            color_7[2].SetActive(false);
            color_8[2].SetActive(false);
            color_9[2].SetActive(true);
        }

        // Runs on every Yes, even when selectedColor matches no block and nothing was bought.
        this.GetComponent<GUIManager>().Outlay();
    }

    void Update()
    {
        
    }
}
