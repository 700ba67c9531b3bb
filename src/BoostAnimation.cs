/*
 * Plays a boost's finishing effects on a square: a firework tinted by the square item's color,
 * recolors nearby color items for a random-color boost or destroys the square's item for a bomb,
 * then starts a match search and an explosion sound.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoostAnimation : MonoBehaviour
{
    public Square square;

    public void ShowEffect()
	{
        GameObject firework = Instantiate(Resources.Load("Prefabs/Effects/Firework"), transform.position, Quaternion.identity)as GameObject;
        firework.GetComponent<ParticleSystem>().startColor = LevelManager.THIS.scoresColors[square.item.color];
        Destroy(firework, 1f);
    }

    public void OnFinished(BoostType boostType)
	{
        if (boostType == BoostType.Random_color)
		{
            List<Item> items = LevelManager.THIS.GetItemsAround(square);
            // Entries may be null; only plain color items are recolored.
            foreach (Item item in items)
                if (item != null && item.currentType == ItemType.Color)
                    item.GenColor(-1, true);
        }

        if (boostType == BoostType.Bomb)
		{
            square.item.DestroyItem(false, string.Empty, false);
        }

		// Started on LevelManager because destroying this object below would stop a coroutine it
		// owned.
		LevelManager.THIS.StartCoroutine (LevelManager.THIS.FindMatchDelay ());
		SoundBase.Instance.GetComponent<AudioSource> ().PlayOneShot (SoundBase.Instance.explosion);
        Destroy(gameObject);
    }
}
