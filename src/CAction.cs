using UnityEngine;
using System.Collections;

/// <summary>
/// An action on a holder object that a CSequence runs, one after another.
/// </summary>
public abstract class CAction : MonoBehaviour
{
	public abstract IEnumerator run();
}
