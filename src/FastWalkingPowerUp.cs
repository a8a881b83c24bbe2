/// <summary>
/// Spins a pickup at 40 degrees per second about its vertical axis; when an object named Player
/// enters its trigger, it raises JoyMove's shared walking speed, shows a message and destroys
/// itself.
/// </summary>
[System.Serializable]
public class FastWalkingPowerUp : UnityEngine.MonoBehaviour
{
    public FastWalkingPowerUp() {}
    public virtual void Update()
    {
        transform.Rotate( 0, 40 * UnityEngine.Time.deltaTime, 0);
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if(other.collider.gameObject.name == "Player" )
        {
            JoyMove.speedCount += 1;
            
            // The first pickup sets speed to 11 and the second to 13. From the third on,
            // speedCount keeps rising but speed stays where it is.
            switch (JoyMove.speedCount)
            {
                case 1:
                    notify.notifyins.displayMessage("Walking speed increased");
                    JoyMove.speed = 11;
                    break;
                case 2:
                    notify.notifyins.displayMessage("Walking speed increased to max");
                    JoyMove.speed = 13;
                    break;
                default:
                    notify.notifyins.displayMessage("Walking speed already at max");
                    break;
            }
            Destroy(gameObject);
        }
    }
}
