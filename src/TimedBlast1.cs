using UnityEngine;

/// <summary>
/// The player's timed bomb: Blast1's blasts and direction rule, set off 3 seconds after it is
/// dropped, like EnemyBlast and dinamiteBlast. Remote bombs keep plain Blast1 and wait for
/// DetonateButton.
/// </summary>
[System.Serializable]
public class TimedBlast1 : Blast1
{
	public override void Start ()
	{
		base.Start ();
		Destroy (gameObject, 3);
	}

	public override void OnDisable ()
	{
		// Blast1 lowers the count of live remote bombs; a timed bomb was never in it.
		DropBombs.totalbombs++;
		base.OnDisable ();
	}
}
