/*
 * Holds a ControladorRunner reference assigned from outside and has no behaviour.
 */
using UnityEngine;

public class spawnSmoke : MonoBehaviour {

	public ControladorRunner runner;
}
