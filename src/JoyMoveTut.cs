/// <summary>
/// Runs a simplified death and respawn for a tutorial player, with no lives, saved power-ups or
/// bomb cleanup. Start registers the instance, puts the object on layer 0, hides the detonator and
/// marks JoyMove alive. When alive2 turns false, FixedUpdate starts respawn once. Respawn holds
/// JoyMove.alive false for three seconds, then revives the player at the fixed spawn point.
/// </summary>
[System.Serializable]
public class JoyMoveTut : UnityEngine.MonoBehaviour
{
    public bool call;
    [System.NonSerialized]
    public static bool alive2 = true;
    public int PlayerHealth2 = 5;
    public UnityEngine.GameObject detonate;
    public UnityEngine.GameObject dinamite;
    private UnityEngine.CharacterController controller;

    [System.NonSerialized]
    public static JoyMoveTut instancejoytut;

    public int tempbomb;
    public JoyMoveTut() { call = true; }

    public virtual void Start()
    {
        instancejoytut = this;
        controller = (UnityEngine.CharacterController)GetComponent(typeof(UnityEngine.CharacterController));
        gameObject.layer = 0;
        detonate.SetActive(false);
        DropBombs.remote = false;
        JoyMove.alive = true;
    }
    public virtual void FixedUpdate()
    {
        if (call && alive2 == false)
        {
            // Cleared first so the respawn coroutine starts only once per death; respawn sets it again.
            call = false;
            StartCoroutine_Auto(respawn());
        }
    }
    public virtual void Update() { }
    public virtual System.Collections.IEnumerator respawn()
    {
        print("called");
        // JoyMove.alive mirrors the tutorial death for the three-second wait. Both flags and call
        // are restored before the move to the spawn point.
        JoyMove.alive = false;
        yield return new UnityEngine.WaitForSeconds(3);
        JoyMove.alive = true;
        alive2 = true;
        call = true;
        transform.position = new UnityEngine.Vector3 (-132.9983f, 0.0f, 49.63815f);
    }
    public virtual void remotedetonatebombs()
    {
        detonate.SetActive(true);
    }
}
