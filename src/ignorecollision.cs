/// <summary>
/// At start, asks the physics engine to ignore collisions between this object's collider and
/// itself.
/// </summary>
[System.Serializable]
public class ignorecollision : UnityEngine.MonoBehaviour
{
	public virtual void  Start (){
		UnityEngine.Physics.IgnoreCollision(this.collider, this.collider);
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  Main (){
	}
}
