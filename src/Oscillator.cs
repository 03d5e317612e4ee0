/*
 * Moves the object back and forth in a sine wave along m_Direction, around the position it had at
 * Start.
 */
using UnityEngine;

public class Oscillator : MonoBehaviour {
    Vector3 m_StartPosition;
    public float m_Amplitude = 1.0f;
    public float m_Period = 1.0f;
    public Vector3 m_Direction = Vector3.up;

    void Start() {
        m_StartPosition = transform.position;
    }

    void Update() {
        // With m_Period 2 and Time.time 0.5, the sine is sin(pi/2) = 1, so the offset is the full
        // m_Amplitude along m_Direction.
        var offset = m_Direction * m_Amplitude * Mathf.Sin(2 * Mathf.PI * Time.time / m_Period);
        transform.position = m_StartPosition + offset;
    }
}
