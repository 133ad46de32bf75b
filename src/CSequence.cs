using UnityEngine;
using System.Collections;

/// <summary>
/// Runs its actions one after another, each once the one before has ended.
/// </summary>
public class CSequence : MonoBehaviour
{
	CAction[] m_actions;

	public void actionWithActions(params CAction[] actions)
	{
		m_actions = actions;
	}

	public void runAction()
	{
		StartCoroutine(runActions());
	}

	IEnumerator runActions()
	{
		foreach (CAction action in m_actions)
		{
			IEnumerator step = action.run();
			while (step.MoveNext())
			{
				yield return step.Current;
			}
		}
	}
}
