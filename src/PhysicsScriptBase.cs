/*
 * Empty MonoBehaviour base class that Ladder derives from.
 */
using UnityEngine;

public class PhysicsScriptBase : MonoBehaviour {

  public PhysicsScriptBase() {
  }
}
