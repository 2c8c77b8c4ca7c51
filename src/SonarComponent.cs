/*
 * Animates a one-shot sonar ring. Over m_duration seconds the sprite grows from 0.01 toward 1.5
 * times the main camera's orthographic size while fading, and then the object destroys itself.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class SonarComponent : MonoBehaviour
{
	public float m_duration = 1f;

	public float m_scale = 1f;

	private float m_maxRadius;

	private float m_elapsedTime;

	private float m_currentScale;

	private float m_currentAlpha;

	private float m_scalePerSecond;

	private float m_alphaPerSecond;

	private SpriteRenderer m_renderer;

	private void Awake()
	{
		m_maxRadius = Camera.main.orthographicSize * 1.5f;
		m_renderer = GetComponent<SpriteRenderer>();
		m_renderer.enabled = true;
		m_currentScale = 0.01f;
		m_scalePerSecond = (m_maxRadius - m_currentScale) / m_duration;
		m_elapsedTime = 0f;
		m_currentAlpha = 1f;
		// m_scale changes the fade, not the size. With m_duration 1 and m_scale 2, alpha drops 0.5
		// per second and ends near 0.5.
		m_alphaPerSecond = 1f / m_duration / m_scale;
	}

	private void Update()
	{
		if (m_elapsedTime < m_duration)
		{
			m_currentScale += m_scalePerSecond * Time.deltaTime;
			m_currentAlpha -= m_alphaPerSecond * Time.deltaTime;
			base.transform.localScale = new Vector3(m_currentScale, m_currentScale, 1f);
			m_renderer.color = new Color(m_renderer.color.r, m_renderer.color.g, m_renderer.color.b, m_currentAlpha);
			m_elapsedTime += Time.deltaTime;
		}
		else
		{
			Object.Destroy(base.gameObject);
		}
	}
}
