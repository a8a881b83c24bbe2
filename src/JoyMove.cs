/// <summary>
/// Holds the player's power-up state, lives and death handling in static fields that other scripts
/// read and write directly, and drives five health icons. Start registers the instance and restores
/// the detonator and dynamite tools from PlayerPrefs flags. Once alive turns false, FixedUpdate
/// starts respawn a single time. Respawn resets both the saved preferences and the statics to base
/// values and clears placed bombs. After three seconds it either spends a life and moves the player
/// back, or, with no lives left, shows the go object and reloads scene 0.
/// </summary>
[System.Serializable]
public class JoyMove : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject health1;
    public UnityEngine.GameObject health2;
    public UnityEngine.GameObject health3;
    public UnityEngine.GameObject health4;
    public UnityEngine.GameObject health5;
    public UnityEngine.GameObject  go;
    /// <summary>
    /// These statics are shared by every instance and read without a reference; respawn returns
    /// each range and bomb count to 1.
    /// </summary>
    [System.NonSerialized]
    public static int NBRange = 1;
    [System.NonSerialized]
    public static int DBRange = 1;
    [System.NonSerialized]
    public static int BNum = 1;
    [System.NonSerialized]
    public static bool fireproof;
    [System.NonSerialized]
    public static float speed = 9;
    [System.NonSerialized]
    public static int speedCount;
    [System.NonSerialized]
    public static bool alive = true;
    [System.NonSerialized]
    public static int PlayerHealth = 5;
    public bool call;
    public UnityEngine.GameObject detonate;
    public UnityEngine.GameObject dinamite;
    private UnityEngine.CharacterController controller;
    [System.NonSerialized]
    public static int walkthroughB;
    [System.NonSerialized]
    public static int walkthroughBk;
    [System.NonSerialized]
    public static JoyMove instancejoy;
    public int tempbomb;
    /// <summary>
    /// call starts true so the first death can start respawn.
    /// </summary>
    public JoyMove() { call = true; }
    public virtual void Start()
    {
        // Stores this object in a static so other scripts can reach the player directly.
        instancejoy = this;
        UpdateHealth();
        controller = (UnityEngine.CharacterController)GetComponent(typeof(UnityEngine.CharacterController));
        // walkthroughB is used as the physics layer index; its default 0 is Unity's Default layer.
        gameObject.layer = walkthroughB;
        // A saved DET of 1 re-enables the detonator object and sets DropBombs.remote; a saved DY
        // of 1 re-enables the dynamite object.
        if (UnityEngine.PlayerPrefs.GetInt("DET") == 1)
        {
            detonate.SetActive(true);
            DropBombs.remote = true;
        }
        if (UnityEngine.PlayerPrefs.GetInt("DY") == 1)
            dinamite.SetActive(true);
    }
    public virtual void FixedUpdate()
    {
        // call is cleared before the coroutine starts, so later physics steps during the wait
        // cannot start a second respawn.
        if (call && alive == false)
        {
            call = false;
            StartCoroutine_Auto(respawn());
        }
    }
    public virtual void Update() { }

    public virtual System.Collections.IEnumerator respawn()
    {
        // Base values are written and saved first and then read back into the statics, so saved
        // and live state both lose every power-up on death.
        UnityEngine.PlayerPrefs.SetInt("NBR", 1);
        UnityEngine.PlayerPrefs.SetInt("DBR", 1);
        UnityEngine.PlayerPrefs.SetInt("BNUM", 1);
        // Convert.ToInt16(false) stores 0, which reads back as fireproof false.
        UnityEngine.PlayerPrefs.SetInt("FP", System.Convert.ToInt16(false));
        UnityEngine.PlayerPrefs.SetInt("SP", 9);
        UnityEngine.PlayerPrefs.SetInt("SC", 0);
        UnityEngine.PlayerPrefs.SetInt("DET", 0);
        UnityEngine.PlayerPrefs.SetInt("DY", 0);
        UnityEngine.PlayerPrefs.SetInt("WB", 0);
        UnityEngine.PlayerPrefs.Save();
        
        NBRange = UnityEngine.PlayerPrefs.GetInt("NBR");
        DBRange = UnityEngine.PlayerPrefs.GetInt("DBR");
        BNum = UnityEngine.PlayerPrefs.GetInt("BNUM");
        fireproof = System.Convert.ToBoolean(UnityEngine.PlayerPrefs.GetInt("FP"));
        speed = UnityEngine.PlayerPrefs.GetInt("SP");
        speedCount = UnityEngine.PlayerPrefs.GetInt("SC");
        walkthroughB = UnityEngine.PlayerPrefs.GetInt("WB");
        gameObject.layer = walkthroughB;
        
        detonate.SetActive(false);
        dinamite.SetActive(false);
        DropBombs.remote = false;
        // Every non-null bomb object is destroyed and its slot set to null; empty slots are
        // skipped.
        tempbomb = DropBombs.instancedropbomb.bombs.Length;
        for(int i = 0; i < tempbomb; i++)
        {
            if( DropBombs.instancedropbomb.bombs[i] != null )
            {
                Destroy( DropBombs.instancedropbomb.bombs[i] );
                DropBombs.instancedropbomb.bombs[i] = null;
            }
        }
        yield return new UnityEngine.WaitForSeconds(3);
        // With a life left, the player returns to the fixed spawn point and loses one life. For
        // example, PlayerHealth 3 becomes 2, and UpdateHealth then shows two icons before alive
        // and call are restored.
        if (PlayerHealth > 0)
        {
            transform.position = new UnityEngine.Vector3 (-132.9983f, 0.0f, 49.63815f);
            PlayerHealth--;
            UpdateHealth();
            alive = true;
            call = true;
        }
        else
        {
            // Out of lives: the tool flags are saved as 0 and the go object shows for four
            // seconds. alive is set back to true before scene 0 loads, because statics keep their
            // values across the scene change.
            UnityEngine.PlayerPrefs.SetInt("DET", 0);
            UnityEngine.PlayerPrefs.SetInt("DY", 0);
            UnityEngine.PlayerPrefs.Save(); 
            go.SetActive(true);
            yield return new UnityEngine.WaitForSeconds(4);
            alive = true;
            UnityEngine.Application.LoadLevel(0);
        }
    }
    /// <summary>
    /// Enables the detonator and saves DET as 1 so Start restores it the next time this script
    /// starts.
    /// </summary>
    public virtual void remotedetonatebombs()
    {
        detonate.SetActive(true);
        UnityEngine.PlayerPrefs.SetInt("DET", 1);
        UnityEngine.PlayerPrefs.Save();
    }
    /// <summary>
    /// Enables the dynamite object and saves DY as 1 for the same restore in Start.
    /// </summary>
    public virtual void dropradialbombs()
    {
        dinamite.SetActive(true);
        UnityEngine.PlayerPrefs.SetInt("DY", 1);
        UnityEngine.PlayerPrefs.Save();
    }
    /// <summary>
    /// Shows the first PlayerHealth of the five icons and hides the rest; any value outside 0 to 5
    /// leaves the icons unchanged.
    /// </summary>
    public virtual void UpdateHealth()
    {
        if (PlayerHealth == 5)
        {
            health1.SetActive(true);
            health2.SetActive(true);
            health3.SetActive(true);
            health4.SetActive(true);
            health5.SetActive(true);
        }
        else if (PlayerHealth == 4)
        {
            health1.SetActive(true);
            health2.SetActive(true);
            health3.SetActive(true);
            health4.SetActive(true);
            health5.SetActive(false);
        }
        else if (PlayerHealth == 3)
        {
            health1.SetActive(true);
            health2.SetActive(true);
            health3.SetActive(true);
            health4.SetActive(false);
            health5.SetActive(false);
        }
        else if (PlayerHealth == 2)
        {
            health1.SetActive(true);
            health2.SetActive(true);
            health3.SetActive(false);
            health4.SetActive(false);
            health5.SetActive(false);
        }
        else if (PlayerHealth == 1)
        {
            health1.SetActive(true);
            health2.SetActive(false);
            health3.SetActive(false);
            health4.SetActive(false);
            health5.SetActive(false);
        }
        else if (PlayerHealth == 0)
        {
            health1.SetActive(false);
            health2.SetActive(false);
            health3.SetActive(false);
            health4.SetActive(false);
            health5.SetActive(false);
        }
    }
}
