/*
 * A MonoBehaviour whose Start and Update callbacks are both empty.
 */
using UnityEngine;

public class CombatComponent : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
