using UnityEngine;
using System.Collections;

/// <summary>
/// Eases the target's localScale to the given scale over the given time.
/// </summary>
public class CScaleTo : CAction
{
	GameObject m_target;
	Vector3 m_scale;
	float m_duration;

	public void actionWith(GameObject target, Vector3 scale, float duration)
	{
		m_target = target;
		m_scale = scale;
		m_duration = duration;
	}

	public override IEnumerator run()
	{
		Vector3 from = m_target.transform.localScale;
		float start = Time.time;
		while (Time.time < start + m_duration)
		{
			m_target.transform.localScale = from + (m_scale - from) * ((Time.time - start) / m_duration);
			yield return null;
		}
		m_target.transform.localScale = m_scale;
	}
}
