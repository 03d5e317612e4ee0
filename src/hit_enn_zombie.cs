using UnityEngine;

public class hit_enn_zombie : MonoBehaviour
{
	public int inert;
	/// <summary>
	/// Two bullets take a zombie down.
	/// </summary>
	public int vieti = 2;

	void OnTriggerEnter(Collider collision)
	{
		if (collision.tag == ("glont_ego") || collision.tag == ("glont_big"))
		{
			// Every bullet that enters counts once: it is destroyed here.
			vieti = vieti - 1;
			if (vieti <= 0)
			{
				inert = 1;
			}
			Destroy(collision.gameObject);
		}
	}

	void Update ()
	{
		// Set by two bullets or by melee_ego; the parent's enn_pawns_mini_move then ends the zombie.
		if (inert == 1)
		{
			transform.parent.GetComponent<enn_pawns_mini_move>().inert = 1;
		}
	}
}
