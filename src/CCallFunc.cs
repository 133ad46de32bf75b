using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Calls back when its turn in the sequence comes.
/// </summary>
public class CCallFunc : CAction
{
	Action m_callback;

	public void actionWithCallBack(Action callback)
	{
		m_callback = callback;
	}

	public override IEnumerator run()
	{
		m_callback();
		yield break;
	}
}
