using UnityEngine;

/// <summary>
/// While enabled, pulses its button's scale a little around the size it started with.
/// </summary>
public class ButtonAnimation1 : MonoBehaviour
{
	public float _pulse = 0.05f;
	public float _speed = 6f;
	Vector3 m_startScale;

	void Start()
	{
		m_startScale = transform.localScale;
	}

	void Update()
	{
		transform.localScale = m_startScale * (1f + _pulse * Mathf.Sin(Time.time * _speed));
	}
}
